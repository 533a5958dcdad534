namespace VerwaltungMarketing1 {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class VerwaltungMarketing1 {
		public static TVerwaltungMarketing1_1 VerwaltungMarketing1_1;
	}
}
}
