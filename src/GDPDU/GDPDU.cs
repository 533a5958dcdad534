namespace GDPDU {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class GDPDU {
		public static TGDPDU Auswertung_GDPDU;
	}
}
}
