/*
 * Keeps a shared TVorgang reference in one static field, which defaults to null until assigned.
 */
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

using Borland.Vcl.Units;
using Hauptformular;

namespace VorgangHauptmodul {
namespace Units {
	public sealed class VorgangHauptmodul {
		
		public static TVorgang Vorgang_Hauptmodul;
	}

}
}
