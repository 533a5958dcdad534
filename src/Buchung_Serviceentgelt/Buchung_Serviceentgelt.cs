namespace Buchung_Serviceentgelt {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class Buchung_Serviceentgelt {
		public static TBuchungServiceentgelt BuchungServiceentgelt;
	}
}
}
