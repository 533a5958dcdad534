namespace Buchung_Serviceentgelt_Barverkauf {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class Buchung_Serviceentgelt_Barverkauf {
		public static TBuchungenServiceentgeltBarverkauf BuchungenServiceentgeltBarverkauf;
	}
}
}
