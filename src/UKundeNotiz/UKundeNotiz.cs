namespace UKundeNotiz {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class UKundeNotiz {
		public static TUKunde_Notiz UKunde_Notiz;
	}
}
}
