/*
 * Keeps a shared TScreenshotmodul reference in one static field, which is null until assigned.
 */
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

using Borland.Vcl.Units;
using Hauptformular;

namespace Screenshotmodul {
namespace Units {
	public sealed class Screenshotmodul {
		
		public static TScreenshotmodul Screenshot_Formular;
	}

}
}
