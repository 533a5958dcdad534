namespace AuswertungSummenSalden {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class AuswertungSummenSalden {
		public static TAuswertungSummenSalden AuswertungSummen_Salden;
	}
}
}
