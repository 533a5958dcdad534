namespace VerwaltungReiseziele {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class VerwaltungReiseziele {
		public static TVerwaltungReiseziel VerwaltungReiseziel;
	}
}
}
