namespace StatistikAuswertungen {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class StatistikAuswertungen {
		public static TStatistik_Auswertungen Statistik_Auswertungen;
	}
}
}
