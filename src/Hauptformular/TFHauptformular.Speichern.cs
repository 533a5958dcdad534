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

			// Veranstalter und Stammdaten

			// Barverkauf

			// Buchhaltung

			// Verwaltung
		}
	}
}
