namespace Druckmodul {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class Druckmodul {
		public static TDruckmodul Druckmodul_Formular;
	}
}
}
