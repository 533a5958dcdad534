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
			if (KundeBearbeiten == ja && Kunde_Detail == ja)
			{
				KundeSpeichern();
			}
			if (KundeAPBearbeiten == ja && Kunde_AP == ja)
			{
				KundeAPSpeichern();
			}
			// The notes unit checks subject, category and author itself and saves for the
			// customer the notes page shows (EKunde_ID4).
			if (KundeNotizBearbeiten == ja && Kunde_Notiz == ja)
			{
				string kategorie = SysUtils.Trim(ComBKundeNotizKategorie.Text);
				string kdId = SysUtils.Trim(EKunde_ID4.Text);
				UKundeNotiz.Units.UKundeNotiz.UKunde_Notiz.Notiz_Speichern(ref kategorie, ref kdId);
			}

			// Vorgänge, Leistungen und Termine
			if (LeistungBearbeiten && Vorgang_Leistung)
			{
				LeistungSpeichern(Sender);
				return;
			}
			if (TerminBearbeiten && Termin)
			{
				TerminSpeichern(Sender);
				return;
			}
			if (VorgangBearbeiten && Vorgang && !Termin && !KundeVorgangAnzeigen && !KundeVorgangAnzeigen2)
			{
				VorgangSpeichern(Sender);
				return;
			}

			// Veranstalter und Stammdaten
			// New and Edit set VeranstalterBearbeiten for the operator itself; a contact person open
			// at the same time is not the operator.
			if (VeranstalterBearbeiten == ja && Veranstalter_AP != ja)
			{
				VeranstalterSpeichern();
			}
			if (VeranstalterAPBearbeiten == ja && Veranstalter_AP == ja)
			{
				VeranstalterAPSpeichern();
			}
			if (VernastalterProvBearbeiten == ja && Veranstalter_Prov == ja)
			{
				VeranstalterProvisionSpeichern();
			}
			if (LeistungsartBearbeiten == ja && LeistungsartDetail == ja)
			{
				string leistungsart = "Speichern";
				VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.VerwaltungLeistungsartSpeichern(ref leistungsart);
			}
			if (ReisezielBearbeiten == ja && ReisezielDetail == ja)
			{
				string reiseziel = "Speichern";
				VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielSpeichern(ref reiseziel);
			}
			if (UnterkunftBearbeiten == ja && Unterkunft == ja)
			{
				string unterkunft = "Speichern";
				VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungSpeichern(ref unterkunft);
			}
			if (ServiceentgeltBearbeiten == ja && Serviceentgelt == ja)
			{
				ServiceentgeltHauptmodul.Units.ServiceentgeltHauptmodul.Serviceentgelt_Hauptmodul.Serviceentgelt_Speichern(ref User);
			}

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
			if (BankBearbeiten == ja && Bank == ja)
			{
				BankSpeichern(Sender);
			}
			if (AuszugBearbeiten == ja && Auszug_Detail == ja)
			{
				AuszugSpeichern(Sender);
			}
			if (KontenrahmenBearbeiten == ja && Kontenrahmen == ja)
			{
				KontenrahmenSpeichern(Sender);
			}
			// INeuClick and IBearbeitenClick open the account type for typing by lifting ReadOnly.
			if (KontorahmenKategorie == ja && EKontoart.ReadOnly == false)
			{
				KontoartSpeichern(Sender);
			}

			// Verwaltung
			// The edit flags are set only for the administrator (INeuClick, IBearbeitenClick). After
			// a save the area is left as Abbrechen leaves it, with the list or row read anew.
			if (MitarbeiterBearbeiten && Mitarbeiter_Detail && MitarbeiterSpeichern())
			{
				IAbbrechenClick(Sender);
				TSListeMitarbeiter.Show();
			}
			if (FilialeBearbeiten && Filiale && FilialeSpeichern())
			{
				IAbbrechenClick(Sender);
				TSFilialeShow(Sender);
			}
			if (ParameterBearbeiten && Parameter)
			{
				ParameterSpeichern();
				IAbbrechenClick(Sender);
				IParameterClick(Sender);
			}
		}
	}
}
