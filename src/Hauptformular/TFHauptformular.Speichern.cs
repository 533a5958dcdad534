using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Hauptformular
{
	public partial class TFHauptformular : TForm
	{
		/// <summary>
		/// The Save image and the menu's Speichern: saves what INeuClick and IBearbeitenClick opened,
		/// chosen by the same view flags that those handlers and IAbbrechenClick test. Each area
		/// has its own branch below.
		/// </summary>
		public void ISpeichernClick(object Sender)
		{
			bool ja = true;

			// Kunden

			// Vorgänge, Leistungen und Termine

			// Veranstalter und Stammdaten

			// Barverkauf
			// The module checks the entries, writes the sale (and its till posting) and locks the
			// fields itself; it clears BarverkaufBearbeiten only when it saved, so only then is
			// the list reloaded.
			if (BarverkaufBearbeiten == ja && Barverkauf == ja)
			{
				BarverkaufModul.Units.BarverkaufModul.BarverkaufHauptmodul.BarverkaufSpeichern(ref User);
				if (BarverkaufBearbeiten == false)
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
				}
			}

			// Barverkauf-Auswahl: IBearbeitenClick frees only the account of the article.
			if (VerwaltungBarAuswahl == ja)
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VORGANG_BARVERKAUF_AUSWAHL\" Set \"KONTENRAHMEN_ID_FK\"=:Konto where \"BAR_AUSWAHL_ID_PK\"=:AuswahlID");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Konto").Value = SysUtils.Trim(EVerwaltungBarAuswahlKonto.Text);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("AuswahlID").Value = SysUtils.Trim(EVerwaltungBarAuswahlID.Text);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
				EVerwaltungBarAuswahlKonto.ReadOnly = true;
				IVerwaltungBarAuswahlKonto.Enabled = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADODSBarAuswahl.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADODSBarAuswahl.Active = true;
			}

			// Buchhaltung

			// Verwaltung
		}
	}
}
