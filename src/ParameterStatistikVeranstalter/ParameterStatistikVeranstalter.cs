namespace ParameterStatistikVeranstalter {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class ParameterStatistikVeranstalter {
		public static TParameterStatistik_Veranstalter ParameterStatistik_Veranstalter;
	}
}
}
