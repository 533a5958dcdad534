namespace ParamteterStatistikBuchungsart {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class ParamteterStatistikBuchungsart {
		public static TParameterStatistik_Buchungsart ParameterStatistik_Buchungsart;
	}
}
}
