namespace VorgangArchivieren {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class VorgangArchivieren {
		public static TVorgangArchivieren Vorgang_Archivieren;
	}
}
}
