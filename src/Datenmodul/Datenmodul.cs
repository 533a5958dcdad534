/*
 * Keeps one shared TDataModule1 reference in a static field, which is null until something assigns
 * it.
 */
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

using Borland.Vcl.Units;
using Hauptformular;

namespace Datenmodul {
namespace Units {
	public sealed class Datenmodul {
		
		public static TDataModule1 DataModule1;
	}

}
}
