using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using CrystalDecisions.Windows.Forms;
using Druckmodul.Units;

namespace Druckmodul
{
	[TUnitName("Druckmodul")]
	public class TDruckmodul : TDataModule
	{
		static TDruckmodul()
		{
			// Forces the Druckmodul unit's static initialization to run before any TDruckmodul
			// member is used, so unit-level state exists when the module is created.
			RuntimeHelpers.RunClassConstructor(typeof(Druckmodul.Units.Druckmodul).TypeHandle);
		}

		public TDruckmodul(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Exposed under the Delphi name CreateNew; Dummy and a are passed unchanged to the
		/// TDataModule base constructor.
		/// </summary>
		[TIdentifier("CreateNew")]
        public TDruckmodul(System.ComponentModel.Component AOwner, System.Int32 Dummy = 0, [In] TCreateNewDataModule a = 0)
            : base(AOwner, Dummy, a)
        {
        }

		/// <summary>
		/// Prints the main window as it stands, as VCL's TForm.Print does: the document on screen
		/// (booking, invoice, list) goes to the default printer on one page, scaled to fit.
		/// </summary>
		public void FormularDrucken()
		{
			System.Windows.Forms.Control fenster = Hauptformular.Units.Hauptformular.FHauptformular.Control;
			System.Drawing.Rectangle flaeche = fenster.RectangleToScreen(fenster.ClientRectangle);
			using (System.Drawing.Bitmap bild = new System.Drawing.Bitmap(flaeche.Width, flaeche.Height))
			using (System.Drawing.Graphics zeichnen = System.Drawing.Graphics.FromImage(bild))
			using (System.Drawing.Printing.PrintDocument dokument = new System.Drawing.Printing.PrintDocument())
			{
				// Mono's DrawToBitmap paints the window without its controls: the picture is taken
				// from the screen, where the window stands.
				zeichnen.CopyFromScreen(flaeche.Location, System.Drawing.Point.Empty, flaeche.Size);
				dokument.DocumentName = "SolnoRia";
				dokument.PrintPage += delegate(object sender, System.Drawing.Printing.PrintPageEventArgs e)
				{
					System.Drawing.Rectangle rand = e.MarginBounds;
					float faktor = System.Math.Min((float)rand.Width / bild.Width, (float)rand.Height / bild.Height);
					e.Graphics.DrawImage(bild, rand.Left, rand.Top, bild.Width * faktor, bild.Height * faktor);
				};
				try
				{
					dokument.Print();
				}
				catch (System.Drawing.Printing.InvalidPrinterException)
				{
					Borland.Vcl.Units.Dialogs.ShowMessage("Kein Drucker eingerichtet!");
				}
			}
		}

		public new class Meta : TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TDruckmodul).TypeHandle;
			}
		}
	}
}
