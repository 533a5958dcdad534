namespace ParameterStatistikMitKundenNrUnit {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class ParameterStatistikMitKundenNrUnit {
		public static TParameterStatistik_MitKundenNr ParameterStatistik_MitKundenNr;
	}
}
}
