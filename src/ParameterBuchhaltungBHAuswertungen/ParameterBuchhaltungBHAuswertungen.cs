namespace ParameterBuchhaltungBHAuswertungen {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class ParameterBuchhaltungBHAuswertungen {
		public static TParameter_BuchhaltungBHAuswertungen Parameter_BuchhaltungBHAuswertungen;
	}
}
}
