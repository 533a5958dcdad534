using Borland.Delphi;
using Borland.Vcl;

namespace Anmeldung {
namespace Units {
	/// <summary>
	/// Static holder for the login form, reached through this class.
	/// </summary>
	public sealed class Anmeldung {
		
		/// <summary>
		/// Assigned by SolnoRia.Main; the logout hands control back to this instance.
		/// </summary>
		public static TFStartformular FStartformular;
	}

}
}
