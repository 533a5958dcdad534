namespace ParameterBuchhaltungOPListen {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class ParameterBuchhaltungOPListen {
		public static TParameter_BuchhaltungOPListen Parameter_BuchhaltungOPListen;
	}
}
}
