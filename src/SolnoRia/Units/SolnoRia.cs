/*
 * Starts the application. It initialises the VCL application object, creates one instance of each
 * listed form or module class through Application.CreateForm, and then hands control to the
 * message loop. Each instance is published through a static field on its holder class. Each field
 * is assigned only after its own CreateForm call returns. Because of that, code running while an
 * object is being constructed sees only the fields set by earlier blocks, so creation order
 * matters. The data module is created first, so its field is already set for every later object.
 */
using Anmeldung;
using AuswertungSummenSalden;
using BarverkaufModul;
using BarverkaufServiceentgeltNachbuchen;
using BarverkaufServiceentgeltZurueckbuchen;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Buchhaltung;
using BuchhaltungAuswertungen;
using Buchung_Serviceentgelt;
using Buchung_Serviceentgelt_Barverkauf;
using Datenmodul;
using Druckmodul;
using Duplizierung;
using Funktionsmodul;
using GDPDU;
using Hauptformular;
using ID_Berechnung;
using Kundenhauptmodul;
using Marketingaktion;
using ParameterAbreiseAnkunftslisteUnit;
using ParameterBuchhaltungBHAuswertungen;
using ParameterBuchhaltungOPListen;
using ParameterStatistikKontenblatt;
using ParameterStatistikMitKundenNrUnit;
using ParameterStatistikVeranstalter;
using ParamteterStatistikBuchungsart;
using ProgrammAbmeldenBeenden;
using Programminfo;
using Reportformular;
using Screenshotmodul;
using ServiceentgeltBetrageingabe;
using ServiceentgeltHauptmodul;
using ServiceentgeltNachbuchen;
using ServiceentgeltRueckbuchen;
using StatistikAuswertungen;
using System;
using UKundeNotiz;
using VerwaltungKunden;
using VerwaltungLeistungen;
using VerwaltungLeistungsarten;
using VerwaltungMarketing1;
using VerwaltungMerkmaleReisetypen;
using VerwaltungReiseziele;
using VorgangArchivieren;
using VorgangHauptmodul.Units;

namespace SolnoRia.Units
{
	/// <summary>
	/// The class holds only the static entry point; it has no state of its own.
	/// </summary>
	public sealed class SolnoRia
	{
		/// <summary>
		/// STAThread puts the main thread in a single-threaded COM apartment, which Windows UI code
		/// needs for OLE, drag and drop and common dialogs; without it those calls can fail at run
		/// time.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			// Initialize runs before any CreateForm call so that the application object is ready
			// before instances are created and registered with it.
			Forms.Application.Initialize();

			// A C# ref argument must be a variable of exactly the parameter's type, so the typed
			// static field cannot be passed to CreateForm directly; its current value is copied
			// into an object local that CreateForm can overwrite.
			object dataModule1 = Datenmodul.Units.Datenmodul.DataModule1;
			// CreateForm builds the instance from the metaclass in Meta.Instance, makes the
			// application its owner and writes the new object into the ref local. Because this
			// block comes first, construction code in every later object already finds DataModule1
			// set.
			Forms.Application.CreateForm(TDataModule1.Meta.Instance, ref dataModule1);
			// The as cast yields null instead of throwing when the created object is not a
			// TDataModule1, so a mismatched class shows up only later, as a null field.
			Datenmodul.Units.Datenmodul.DataModule1 = dataModule1 as TDataModule1;

			object startformular = Anmeldung.Units.Anmeldung.FStartformular;
			// Under VCL, the first form descendant created through CreateForm becomes
			// Application.MainForm, and closing it ends Run. If the data module above is not a
			// form descendant, this start form is that first form.
			Forms.Application.CreateForm(TFStartformular.Meta.Instance, ref startformular);
			Anmeldung.Units.Anmeldung.FStartformular = startformular as TFStartformular;

			// The main-form holder is third, so its construction code can use DataModule1 and
			// FStartformular. Every field assigned further down still holds its previous value at
			// that point.
			object hauptformular = Hauptformular.Units.Hauptformular.FHauptformular;
			Forms.Application.CreateForm(TFHauptformular.Meta.Instance, ref hauptformular);
			// The local is written back to the static field only now. Until this line, any code
			// that reads FHauptformular, including the new instance's own construction code, does
			// not see the new object.
			Hauptformular.Units.Hauptformular.FHauptformular = hauptformular as TFHauptformular;

			// Every remaining block repeats the same three steps: copy the holder field into an
			// object local, let CreateForm replace it, then store it back through a cast. A new
			// entry needs all three, because dropping the write-back leaves the field unset
			// although the instance exists.
			object form1 = Reportformular.Units.Reportformular.Form1;
			Forms.Application.CreateForm(TForm1.Meta.Instance, ref form1);
			Reportformular.Units.Reportformular.Form1 = form1 as TForm1;

			object abmeldenBeenden = ProgrammAbmeldenBeenden.Units.ProgrammAbmeldenBeenden.PragrammAbmeldenBeenden;
			Forms.Application.CreateForm(TPragrammAbmeldenBeenden.Meta.Instance, ref abmeldenBeenden);
			ProgrammAbmeldenBeenden.Units.ProgrammAbmeldenBeenden.PragrammAbmeldenBeenden = abmeldenBeenden as TPragrammAbmeldenBeenden;

			// CreateForm does not display what it creates unless the object's Visible property is
			// already set. Run shows the main form, and the other instances stay hidden until they
			// are shown through these fields.
			object barverkaufNachbuchen = BarverkaufServiceentgeltNachbuchen.Units.BarverkaufServiceentgeltNachbuchen.Barverkauf_Serviceentgelt_Nachbuchen;
			Forms.Application.CreateForm(TBarverkauf_Serviceentgelt_Nachbuchen.Meta.Instance, ref barverkaufNachbuchen);
			BarverkaufServiceentgeltNachbuchen.Units.BarverkaufServiceentgeltNachbuchen.Barverkauf_Serviceentgelt_Nachbuchen = barverkaufNachbuchen as TBarverkauf_Serviceentgelt_Nachbuchen;

			object buchungenBarverkauf = Buchung_Serviceentgelt_Barverkauf.Units.Buchung_Serviceentgelt_Barverkauf.BuchungenServiceentgeltBarverkauf;
			Forms.Application.CreateForm(TBuchungenServiceentgeltBarverkauf.Meta.Instance, ref buchungenBarverkauf);
			Buchung_Serviceentgelt_Barverkauf.Units.Buchung_Serviceentgelt_Barverkauf.BuchungenServiceentgeltBarverkauf = buchungenBarverkauf as TBuchungenServiceentgeltBarverkauf;

			object reiseziel = VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel;
			Forms.Application.CreateForm(TVerwaltungReiseziel.Meta.Instance, ref reiseziel);
			VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel = reiseziel as TVerwaltungReiseziel;

			// There is no exception handling around these calls. An exception from any constructor
			// leaves Main, so no object after it is created and Run is never reached.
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

			// All instances are created eagerly at startup and stay alive for the whole run, since
			// the application owns them. Each added block costs startup time and memory.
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

			// The modules below are reached only through their holders' static fields, so they are created
			// here as well, after the forms whose controls they fill.
			object funktionenPruefmodul = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul;
			// CreateForm accepts any component class, not only forms, so the remaining entries use
			// the same call; only a form descendant can become the main form.
			Forms.Application.CreateForm(TFunktionsmodul.Meta.Instance, ref funktionenPruefmodul);
			Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul = funktionenPruefmodul as TFunktionsmodul;

			object idBerechnung = ID_Berechnung.Units.ID_Berechnung.IdBerechnung;
			// The static field is null or its earlier value until the write-back on the next line.
			// Any code in TIDBerechnung's construction that reads
			// ID_Berechnung.Units.ID_Berechnung.IdBerechnung therefore does not see this instance.
			Forms.Application.CreateForm(TIDBerechnung.Meta.Instance, ref idBerechnung);
			ID_Berechnung.Units.ID_Berechnung.IdBerechnung = idBerechnung as TIDBerechnung;

			object parameterAbreise_Ankunftsliste = ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste;
			Forms.Application.CreateForm(TParameterAbreise_Ankunftsliste.Meta.Instance, ref parameterAbreise_Ankunftsliste);
			ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste = parameterAbreise_Ankunftsliste as TParameterAbreise_Ankunftsliste;

			object parameter_BuchhaltungBHAuswertungen = ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen;
			Forms.Application.CreateForm(TParameter_BuchhaltungBHAuswertungen.Meta.Instance, ref parameter_BuchhaltungBHAuswertungen);
			ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen = parameter_BuchhaltungBHAuswertungen as TParameter_BuchhaltungBHAuswertungen;

			object parameter_BuchhaltungOPListen = ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen;
			Forms.Application.CreateForm(TParameter_BuchhaltungOPListen.Meta.Instance, ref parameter_BuchhaltungOPListen);
			ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen = parameter_BuchhaltungOPListen as TParameter_BuchhaltungOPListen;

			object parameterStatistik_Buchungsart = ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart.ParameterStatistik_Buchungsart;
			Forms.Application.CreateForm(TParameterStatistik_Buchungsart.Meta.Instance, ref parameterStatistik_Buchungsart);
			ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart.ParameterStatistik_Buchungsart = parameterStatistik_Buchungsart as TParameterStatistik_Buchungsart;

			object vorgang_Hauptmodul = VorgangHauptmodul.Units.VorgangHauptmodul.Vorgang_Hauptmodul;
			// The metaclass passed here and the type in the cast on the next line must name the
			// same class. If they differ, the cast yields null and the field stays empty, while
			// the created instance still exists, owned by the application.
			Forms.Application.CreateForm(TVorgang.Meta.Instance, ref vorgang_Hauptmodul);
			VorgangHauptmodul.Units.VorgangHauptmodul.Vorgang_Hauptmodul = vorgang_Hauptmodul as TVorgang;

			object serviceentgelt_Hauptmodul = ServiceentgeltHauptmodul.Units.ServiceentgeltHauptmodul.Serviceentgelt_Hauptmodul;
			Forms.Application.CreateForm(TServiceentgelt.Meta.Instance, ref serviceentgelt_Hauptmodul);
			ServiceentgeltHauptmodul.Units.ServiceentgeltHauptmodul.Serviceentgelt_Hauptmodul = serviceentgelt_Hauptmodul as TServiceentgelt;

			object parameterStatistik_Veranstalter = ParameterStatistikVeranstalter.Units.ParameterStatistikVeranstalter.ParameterStatistik_Veranstalter;
			Forms.Application.CreateForm(TParameterStatistik_Veranstalter.Meta.Instance, ref parameterStatistik_Veranstalter);
			ParameterStatistikVeranstalter.Units.ParameterStatistikVeranstalter.ParameterStatistik_Veranstalter = parameterStatistik_Veranstalter as TParameterStatistik_Veranstalter;

			object statistik_Auswertungen = StatistikAuswertungen.Units.StatistikAuswertungen.Statistik_Auswertungen;
			Forms.Application.CreateForm(TStatistik_Auswertungen.Meta.Instance, ref statistik_Auswertungen);
			StatistikAuswertungen.Units.StatistikAuswertungen.Statistik_Auswertungen = statistik_Auswertungen as TStatistik_Auswertungen;

			object buchhaltung_Auswertungen = BuchhaltungAuswertungen.Units.BuchhaltungAuswertungen.Buchhaltung_Auswertungen;
			Forms.Application.CreateForm(TBuchhaltung_Auswertungen.Meta.Instance, ref buchhaltung_Auswertungen);
			BuchhaltungAuswertungen.Units.BuchhaltungAuswertungen.Buchhaltung_Auswertungen = buchhaltung_Auswertungen as TBuchhaltung_Auswertungen;

			object uKunde_Notiz = UKundeNotiz.Units.UKundeNotiz.UKunde_Notiz;
			Forms.Application.CreateForm(TUKunde_Notiz.Meta.Instance, ref uKunde_Notiz);
			UKundeNotiz.Units.UKundeNotiz.UKunde_Notiz = uKunde_Notiz as TUKunde_Notiz;

			object auswertungSummen_Salden = AuswertungSummenSalden.Units.AuswertungSummenSalden.AuswertungSummen_Salden;
			// Objects created earlier, such as UKunde_Notiz above, are already reachable through
			// their fields while this one is constructed. Objects created below, such as
			// ParameterStatistik_Kontenblatt, are not.
			Forms.Application.CreateForm(TAuswertungSummenSalden.Meta.Instance, ref auswertungSummen_Salden);
			AuswertungSummenSalden.Units.AuswertungSummenSalden.AuswertungSummen_Salden = auswertungSummen_Salden as TAuswertungSummenSalden;

			object parameterStatistik_Kontenblatt = ParameterStatistikKontenblatt.Units.ParameterStatistikKontenblatt.ParameterStatistik_Kontenblatt;
			Forms.Application.CreateForm(TParameterStatistik_Kontenblatt.Meta.Instance, ref parameterStatistik_Kontenblatt);
			ParameterStatistikKontenblatt.Units.ParameterStatistikKontenblatt.ParameterStatistik_Kontenblatt = parameterStatistik_Kontenblatt as TParameterStatistik_Kontenblatt;

			object parameterStatistik_MitKundenNr = ParameterStatistikMitKundenNrUnit.Units.ParameterStatistikMitKundenNrUnit.ParameterStatistik_MitKundenNr;
			Forms.Application.CreateForm(TParameterStatistik_MitKundenNr.Meta.Instance, ref parameterStatistik_MitKundenNr);
			ParameterStatistikMitKundenNrUnit.Units.ParameterStatistikMitKundenNrUnit.ParameterStatistik_MitKundenNr = parameterStatistik_MitKundenNr as TParameterStatistik_MitKundenNr;

			object buchhaltung_Modul = Buchhaltung.Units.Buchhaltung.Buchhaltung_Modul;
			Forms.Application.CreateForm(TBuchhaltung.Meta.Instance, ref buchhaltung_Modul);
			Buchhaltung.Units.Buchhaltung.Buchhaltung_Modul = buchhaltung_Modul as TBuchhaltung;

			object auswertung_GDPDU = GDPDU.Units.GDPDU.Auswertung_GDPDU;
			Forms.Application.CreateForm(TGDPDU.Meta.Instance, ref auswertung_GDPDU);
			GDPDU.Units.GDPDU.Auswertung_GDPDU = auswertung_GDPDU as TGDPDU;

			object kunden_Hauptmodul = Kundenhauptmodul.Units.Kundenhauptmodul.Kunden_Hauptmodul;
			// The field Kunden_Hauptmodul receives a TKundenmodul. The holder field name and the
			// class name differ, so the cast must name the class created, not the field.
			Forms.Application.CreateForm(TKundenmodul.Meta.Instance, ref kunden_Hauptmodul);
			Kundenhauptmodul.Units.Kundenhauptmodul.Kunden_Hauptmodul = kunden_Hauptmodul as TKundenmodul;

			object screenshot_Formular = Screenshotmodul.Units.Screenshotmodul.Screenshot_Formular;
			Forms.Application.CreateForm(TScreenshotmodul.Meta.Instance, ref screenshot_Formular);
			Screenshotmodul.Units.Screenshotmodul.Screenshot_Formular = screenshot_Formular as TScreenshotmodul;

			object vorgang_Archivieren = VorgangArchivieren.Units.VorgangArchivieren.Vorgang_Archivieren;
			Forms.Application.CreateForm(TVorgangArchivieren.Meta.Instance, ref vorgang_Archivieren);
			VorgangArchivieren.Units.VorgangArchivieren.Vorgang_Archivieren = vorgang_Archivieren as TVorgangArchivieren;

			object barverkaufHauptmodul = BarverkaufModul.Units.BarverkaufModul.BarverkaufHauptmodul;
			Forms.Application.CreateForm(TBarverkauf.Meta.Instance, ref barverkaufHauptmodul);
			BarverkaufModul.Units.BarverkaufModul.BarverkaufHauptmodul = barverkaufHauptmodul as TBarverkauf;

			object barverkaufServiceentgelt_Zuruckbuchen = BarverkaufServiceentgeltZurueckbuchen.Units.BarverkaufServiceentgeltZurueckbuchen.BarverkaufServiceentgelt_Zuruckbuchen;
			// The local and field are spelled BarverkaufServiceentgelt_Zuruckbuchen while the
			// class is TBarverkaufServiceentgelt_Zurueckbuchen. Both must be used exactly as
			// declared in their unit.
			Forms.Application.CreateForm(TBarverkaufServiceentgelt_Zurueckbuchen.Meta.Instance, ref barverkaufServiceentgelt_Zuruckbuchen);
			BarverkaufServiceentgeltZurueckbuchen.Units.BarverkaufServiceentgeltZurueckbuchen.BarverkaufServiceentgelt_Zuruckbuchen = barverkaufServiceentgelt_Zuruckbuchen as TBarverkaufServiceentgelt_Zurueckbuchen;

			object druckmodul_Formular = Druckmodul.Units.Druckmodul.Druckmodul_Formular;
			Forms.Application.CreateForm(TDruckmodul.Meta.Instance, ref druckmodul_Formular);
			Druckmodul.Units.Druckmodul.Druckmodul_Formular = druckmodul_Formular as TDruckmodul;

			object duplizieren = Duplizierung.Units.Duplizierung.Duplizieren;
			Forms.Application.CreateForm(TDuplizierung.Meta.Instance, ref duplizieren);
			// Duplizieren is assigned before Programm_Info is created, so it is one of the fields
			// already set while the last object is constructed.
			Duplizierung.Units.Duplizierung.Duplizieren = duplizieren as TDuplizierung;

			object programm_Info = Programminfo.Units.Programminfo.Programm_Info;
			// Programm_Info is the last object created, so its construction code can see every
			// field assigned above it.
			Forms.Application.CreateForm(TProgramminfo.Meta.Instance, ref programm_Info);
			Programminfo.Units.Programminfo.Programm_Info = programm_Info as TProgramminfo;

			// Run enters the message loop and returns only when the application terminates,
			// normally when the main form closes. Main then ends, and the instances owned by the
			// application are freed with it.
			Forms.Application.Run();
		}
	}
}
