namespace ParameterStatistikKontenblatt {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class ParameterStatistikKontenblatt {
		public static TParameterStatistik_Kontenblatt ParameterStatistik_Kontenblatt;
	}
}
}
