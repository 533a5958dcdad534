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
