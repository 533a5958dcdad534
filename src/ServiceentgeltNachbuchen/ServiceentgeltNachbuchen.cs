namespace ServiceentgeltNachbuchen {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class ServiceentgeltNachbuchen {
		public static TServiceentgelt_Nachbuchen Serviceentgelt_Nachbuchen;
	}
}
}
