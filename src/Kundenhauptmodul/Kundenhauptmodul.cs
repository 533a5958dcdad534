/*
 * Stores a shared TKundenmodul reference in a static field, which stays null until something
 * assigns it.
 */
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Hauptformular;
using ID_Berechnung.Units;

namespace Kundenhauptmodul {
namespace Units {
	public sealed class Kundenhauptmodul {
		
		public static TKundenmodul Kunden_Hauptmodul;
	}

}
}
