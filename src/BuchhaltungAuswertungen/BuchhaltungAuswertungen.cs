namespace BuchhaltungAuswertungen {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class BuchhaltungAuswertungen {
		public static TBuchhaltung_Auswertungen Buchhaltung_Auswertungen;
	}
}
}
