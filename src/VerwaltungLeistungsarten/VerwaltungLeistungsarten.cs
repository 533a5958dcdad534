namespace VerwaltungLeistungsarten {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class VerwaltungLeistungsarten {
		public static TVerwaltungLeistungsart VerwaltungLeistungsart;
	}
}
}
