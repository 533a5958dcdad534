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

			// Barverkauf

			// Buchhaltung

			// Verwaltung
		}
	}
}
