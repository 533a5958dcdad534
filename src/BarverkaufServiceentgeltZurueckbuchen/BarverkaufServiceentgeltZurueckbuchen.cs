namespace BarverkaufServiceentgeltZurueckbuchen {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class BarverkaufServiceentgeltZurueckbuchen {
		public static TBarverkaufServiceentgelt_Zurueckbuchen BarverkaufServiceentgelt_Zuruckbuchen;
	}
}
}
