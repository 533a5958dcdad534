/*
 * Captures a region of the screen that starts at the top-left corner into a 24-bit bitmap and lets
 * the user save it as a file. The save dialog starts in the template folder of the current user's
 * branch, which is read through the shared data module query. After saving, the file can be
 * opened. The screen device context is taken before the try and released in its finally. Any
 * exception makes the method return null.
 */
using System;
using Datenmodul.Units;
using Hauptformular.Units;
namespace Screenshotmodul
{
	//-------------------------------
	// Klasse TScreenshotmodul              /
	//-------------------------------
	[Borland.Delphi.TUnitNameAttribute("Screenshotmodul")]
	public class TScreenshotmodul : Borland.Vcl.TDataModule
	{
		public Borland.Vcl.TBitmap GetScreenShot( string Anzeige,int Hoehe,int Weite)
		{
			Borland.Vcl.TBitmap Screenshotmodul1 = new Borland.Vcl.TBitmap();
			// The screen's device context stays held until the inner finally, which runs on every
			// exit path, including the early return when the dialog is cancelled.
			uint hdc = Borland.Vcl.Units.Windows.GetDC(0);
			try
			{
				try
				{
					Screenshotmodul1.PixelFormat = Borland.Vcl.TPixelFormat.pf24bit;
					Screenshotmodul1.Width = Weite;
					Screenshotmodul1.Height = Hoehe;
					// The copy starts at screen origin (0,0), so Weite=800 and Hoehe=600 capture
					// only the top-left 800×600 pixels.
					Borland.Vcl.Units.Windows.BitBlt(Screenshotmodul1.Canvas.Handle, 0, 0, Screenshotmodul1.Width, Screenshotmodul1.Height, hdc, 0, 0, 0x00CC0020u);
					Screenshotmodul1.Modified = true;				
					// ADOQAllgemain is shared with other modules, so it is closed before its SQL
					// is replaced and reopened with the new parameter.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PFAD_VORLAGEN\" from \"VERWALTUNG_FILIALE\",\"VERWALTUNG_MITARBEITER\" where (\"VERWALTUNG_FILIALE\".\"FILIALE_ID_PK\"=\"VERWALTUNG_MITARBEITER\".\"FILIALE_ID_FK\") and (\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\"=:MITARBEITER)");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MITARBEITER").Value = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.User);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					Hauptformular.Units.Hauptformular.FHauptformular.SaveDialog1.InitialDir = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) + "\\";
					Hauptformular.Units.Hauptformular.FHauptformular.SaveDialog1.FileName = "Screenshot.bmp";
					string Screenshotname;
					if(Hauptformular.Units.Hauptformular.FHauptformular.SaveDialog1.Execute())
					{
						Screenshotname = Hauptformular.Units.Hauptformular.FHauptformular.SaveDialog1.FileName;
					}
					else
					{
						// On cancel the captured bitmap is returned but nothing is written to
						// disk.
						return Screenshotmodul1;
					}
					
					Screenshotmodul1.SaveToFile( Screenshotname);
					// Only the exact text "JA" opens the saved file; the comparison is
					// case-sensitive and untrimmed.
					if ((System.String) Anzeige == (System.String) "JA")
					{
						Borland.Vcl.Units.ShellAPI.ShellExecute(0, "open", Screenshotname, "", "", 5);
					}
				}
				finally
				{
					Borland.Vcl.Units.Windows.ReleaseDC(0, hdc);
				}
			}
			catch (Exception)
			{
				// Any exception from capturing, querying, the dialog or saving ends up here, so
				// callers must be ready for a null result.
				Screenshotmodul1.Free();
				Screenshotmodul1 = null;
			}
			return Screenshotmodul1;
		}

		public TScreenshotmodul(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TScreenshotmodul(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCreateNewDataModule)0)] Borland.Vcl.TCreateNewDataModule a) : base(AOwner, Dummy, a)
		{
		}

		static TScreenshotmodul()
		{
			// Runs the static constructor of Screenshotmodul.Units.Screenshotmodul before this
			// type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Screenshotmodul.Units.Screenshotmodul).TypeHandle);
		}

		public new class Meta : Borland.Vcl.TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TScreenshotmodul).TypeHandle;
			}
		}
	}

}
