using Borland.Delphi;
using Borland.Vcl;

namespace VerwaltungLeistungen {
namespace Units {
	/// <summary>
	/// Static holder for the accommodation data module, reached through this class.
	/// </summary>
	public sealed class VerwaltungLeistungen {
		
		/// <summary>
		/// Assigned by SolnoRia.Main; every user shares this one reference.
		/// </summary>
		public static TVerwaltungLeistung VerwaltungLeistung;
	}

}
}
