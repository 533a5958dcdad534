namespace ServiceentgeltRueckbuchen {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class ServiceentgeltRueckbuchen {
		public static TServiceentgelt_Rueckbuchen Serviceentgelt_Rueckbuchen;
	}
}
}
