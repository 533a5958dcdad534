namespace ProgrammAbmeldenBeenden {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class ProgrammAbmeldenBeenden {
		public static TPragrammAbmeldenBeenden PragrammAbmeldenBeenden;
	}
}
}
