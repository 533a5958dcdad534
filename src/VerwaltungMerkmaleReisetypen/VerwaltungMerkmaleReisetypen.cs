namespace VerwaltungMerkmaleReisetypen {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class VerwaltungMerkmaleReisetypen {
		public static TVerwaltungMerkmalReisetyp VerwaltungMerkmalReisetyp;
	}
}
}
