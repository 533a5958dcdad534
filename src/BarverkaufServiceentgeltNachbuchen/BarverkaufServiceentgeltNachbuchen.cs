namespace BarverkaufServiceentgeltNachbuchen {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class BarverkaufServiceentgeltNachbuchen {
		public static TBarverkauf_Serviceentgelt_Nachbuchen Barverkauf_Serviceentgelt_Nachbuchen;
	}
}
}
