/*
 * Holds one shared TIDBerechnung reference in a static field, which is initially null.
 */
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

using Borland.Vcl.Units;
using Hauptformular;

namespace ID_Berechnung {
namespace Units {
	public sealed class ID_Berechnung {
		
		public static TIDBerechnung IdBerechnung;
	}

}
}
