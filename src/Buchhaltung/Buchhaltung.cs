namespace Buchhaltung {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class Buchhaltung {
		public static TBuchhaltung Buchhaltung_Modul;
	}
}
}
