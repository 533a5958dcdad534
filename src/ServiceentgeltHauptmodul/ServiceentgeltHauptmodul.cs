namespace ServiceentgeltHauptmodul {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class ServiceentgeltHauptmodul {
		public static TServiceentgelt Serviceentgelt_Hauptmodul;
	}
}
}
