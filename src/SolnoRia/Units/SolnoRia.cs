using Anmeldung;
using BarverkaufServiceentgeltNachbuchen;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Buchung_Serviceentgelt;
using Buchung_Serviceentgelt_Barverkauf;
using Datenmodul;
using Hauptformular;
using Marketingaktion;
using ProgrammAbmeldenBeenden;
using Reportformular;
using ServiceentgeltBetrageingabe;
using ServiceentgeltNachbuchen;
using ServiceentgeltRueckbuchen;
using System;
using VerwaltungKunden;
using VerwaltungLeistungen;
using VerwaltungLeistungsarten;
using VerwaltungMarketing1;
using VerwaltungMerkmaleReisetypen;
using VerwaltungReiseziele;

namespace SolnoRia.Units
{
	public sealed class SolnoRia
	{
		/// <summary>
		/// VCL.NET forms and Office interop need a single-threaded apartment on the UI thread;
		/// removing this attribute breaks COM calls and dialogs.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			// This must run before any CreateForm call so the application object is ready to own
			// the created forms.
			Forms.Application.Initialize();

			// The data module is created before any form so that forms which bind to its datasets
			// or connections during creation already find it in place.
			object dataModule1 = Datenmodul.Units.Datenmodul.DataModule1;
			// CreateForm fills the object passed by ref with the new instance. The static field is
			// only written back on the next line, so nothing can read it through that field while
			// the data module is being constructed.
			Forms.Application.CreateForm(TDataModule1.Meta.Instance, ref dataModule1);
			// Other units reach the instance only through this static field. The "as" cast leaves
			// the field null if CreateForm returned another type, and the failure would show up
			// later at first use.
			Datenmodul.Units.Datenmodul.DataModule1 = dataModule1 as TDataModule1;

			object startformular = Anmeldung.Units.Anmeldung.FStartformular;
			// This is the first form created through CreateForm, so VCL makes the login form the
			// application's main form; closing it ends Run, and moving another form above it would
			// change which window the program lives on.
			Forms.Application.CreateForm(TFStartformular.Meta.Instance, ref startformular);
			Anmeldung.Units.Anmeldung.FStartformular = startformular as TFStartformular;

			// Every form below is created at start-up and kept alive until exit; each is shown or
			// hidden later rather than created on demand. Each step follows the same pattern of
			// creating through a local object and then writing the instance back into the unit's
			// static field.
			object hauptformular = Hauptformular.Units.Hauptformular.FHauptformular;
			Forms.Application.CreateForm(TFHauptformular.Meta.Instance, ref hauptformular);
			Hauptformular.Units.Hauptformular.FHauptformular = hauptformular as TFHauptformular;

			object form1 = Reportformular.Units.Reportformular.Form1;
			Forms.Application.CreateForm(TForm1.Meta.Instance, ref form1);
			Reportformular.Units.Reportformular.Form1 = form1 as TForm1;

			object abmeldenBeenden = ProgrammAbmeldenBeenden.Units.ProgrammAbmeldenBeenden.PragrammAbmeldenBeenden;
			Forms.Application.CreateForm(TPragrammAbmeldenBeenden.Meta.Instance, ref abmeldenBeenden);
			ProgrammAbmeldenBeenden.Units.ProgrammAbmeldenBeenden.PragrammAbmeldenBeenden = abmeldenBeenden as TPragrammAbmeldenBeenden;

			object barverkaufNachbuchen = BarverkaufServiceentgeltNachbuchen.Units.BarverkaufServiceentgeltNachbuchen.Barverkauf_Serviceentgelt_Nachbuchen;
			Forms.Application.CreateForm(TBarverkauf_Serviceentgelt_Nachbuchen.Meta.Instance, ref barverkaufNachbuchen);
			BarverkaufServiceentgeltNachbuchen.Units.BarverkaufServiceentgeltNachbuchen.Barverkauf_Serviceentgelt_Nachbuchen = barverkaufNachbuchen as TBarverkauf_Serviceentgelt_Nachbuchen;

			object buchungenBarverkauf = Buchung_Serviceentgelt_Barverkauf.Units.Buchung_Serviceentgelt_Barverkauf.BuchungenServiceentgeltBarverkauf;
			Forms.Application.CreateForm(TBuchungenServiceentgeltBarverkauf.Meta.Instance, ref buchungenBarverkauf);
			Buchung_Serviceentgelt_Barverkauf.Units.Buchung_Serviceentgelt_Barverkauf.BuchungenServiceentgeltBarverkauf = buchungenBarverkauf as TBuchungenServiceentgeltBarverkauf;

			object reiseziel = VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel;
			Forms.Application.CreateForm(TVerwaltungReiseziel.Meta.Instance, ref reiseziel);
			VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel = reiseziel as TVerwaltungReiseziel;

			object kunde = VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde;
			Forms.Application.CreateForm(TVerwaltungKunde.Meta.Instance, ref kunde);
			VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde = kunde as TVerwaltungKunde;

			object leistung = VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung;
			Forms.Application.CreateForm(TVerwaltungLeistung.Meta.Instance, ref leistung);
			VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung = leistung as TVerwaltungLeistung;

			object leistungsart = VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart;
			Forms.Application.CreateForm(TVerwaltungLeistungsart.Meta.Instance, ref leistungsart);
			VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart = leistungsart as TVerwaltungLeistungsart;

			object marketing1 = VerwaltungMarketing1.Units.VerwaltungMarketing1.VerwaltungMarketing1_1;
			Forms.Application.CreateForm(TVerwaltungMarketing1_1.Meta.Instance, ref marketing1);
			VerwaltungMarketing1.Units.VerwaltungMarketing1.VerwaltungMarketing1_1 = marketing1 as TVerwaltungMarketing1_1;

			object merkmalReisetyp = VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp;
			Forms.Application.CreateForm(TVerwaltungMerkmalReisetyp.Meta.Instance, ref merkmalReisetyp);
			VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp = merkmalReisetyp as TVerwaltungMerkmalReisetyp;

			object rueckbuchen = ServiceentgeltRueckbuchen.Units.ServiceentgeltRueckbuchen.Serviceentgelt_Rueckbuchen;
			Forms.Application.CreateForm(TServiceentgelt_Rueckbuchen.Meta.Instance, ref rueckbuchen);
			ServiceentgeltRueckbuchen.Units.ServiceentgeltRueckbuchen.Serviceentgelt_Rueckbuchen = rueckbuchen as TServiceentgelt_Rueckbuchen;

			object buchungServiceentgelt = Buchung_Serviceentgelt.Units.Buchung_Serviceentgelt.BuchungServiceentgelt;
			Forms.Application.CreateForm(TBuchungServiceentgelt.Meta.Instance, ref buchungServiceentgelt);
			Buchung_Serviceentgelt.Units.Buchung_Serviceentgelt.BuchungServiceentgelt = buchungServiceentgelt as TBuchungServiceentgelt;

			object betrageingabe = ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe;
			Forms.Application.CreateForm(TFServiceentgeltBetrageingabe.Meta.Instance, ref betrageingabe);
			ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe = betrageingabe as TFServiceentgeltBetrageingabe;

			object nachbuchen = ServiceentgeltNachbuchen.Units.ServiceentgeltNachbuchen.Serviceentgelt_Nachbuchen;
			Forms.Application.CreateForm(TServiceentgelt_Nachbuchen.Meta.Instance, ref nachbuchen);
			ServiceentgeltNachbuchen.Units.ServiceentgeltNachbuchen.Serviceentgelt_Nachbuchen = nachbuchen as TServiceentgelt_Nachbuchen;

			object marketingaktion = Marketingaktion.Units.Marketingaktion.FMarketingaktion;
			Forms.Application.CreateForm(TFMarketingaktion.Meta.Instance, ref marketingaktion);
			Marketingaktion.Units.Marketingaktion.FMarketingaktion = marketingaktion as TFMarketingaktion;

			// Run blocks in the message loop until the main form closes; the owned forms and the
			// data module are released after that.
			Forms.Application.Run();
		}
	}
}
