/*
 * Shows Crystal Reports on the form Form1 imported from Reportformular. For the operator revenue
 * comparison it first refills a work table, and for the customer CSV export it writes a file,
 * using the queries on DataModule1 in both cases. Most report methods follow one path: pick a
 * report class from the Auswertung text, wrap each input string in a named discrete parameter,
 * replace the viewer's parameter collection, assign the report, then set caption and viewer size,
 * show the form and zoom. The operator revenue method empties AUSWERTUNG_VERANSTALTER_UMSATZ and
 * inserts one computed row per operator before the comparison report is attached, so that data
 * step has to finish first. The methods share Form1 and the DataModule1 queries and keep no fields
 * of their own, so each call overwrites what the previous call left in the viewer and in the query
 * objects.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using static Reportformular.Units.Reportformular;

namespace ParameterAbreiseAnkunftslisteUnit
{
    /// <summary>
    /// Data module with no fields of its own. Each method reads its inputs from the ref strings and
    /// works only on Form1 and on DataModule1's queries, so calls do not depend on one another
    /// except through that shared form and those queries.
    /// </summary>
    [TUnitName("ParameterAbreiseAnkunftslisteUnit")]
    public class TParameterAbreise_Ankunftsliste : TDataModule
    {
        /// <summary>
        /// Prepares a value for use inside a single-quoted SQL literal by doubling every
        /// apostrophe, so O'Brien becomes O''Brien and the quote no longer ends the literal early.
        /// A null input is turned into an empty string instead of raising. Callers still add the
        /// surrounding quotes themselves, so the result must always be placed between two
        /// apostrophes.
        /// </summary>
        private static string SqlWert(string Wert)
        {
            if (Wert == null)
            {
                return "";
            }
            return Wert.Replace("'", "''");
        }

        /// <summary>
        /// Shows one of four date-range reports: departure list, arrival list, or the two case
        /// counts per employee by booking date or by travel date. DatumVon and DatumBis go to the
        /// report unchanged apart from trimming, under the names Von and Bis. Auswertung must
        /// exactly equal one of the four texts. Any other text builds no report, yet the parameters
        /// are still replaced and the form is still shown.
        /// </summary>
        public void AuswertungAbreiselisteAnkunftslisteAnzeigen(ref string Auswertung, ref string DatumVon, ref string DatumBis)
        {

            ParameterField Parameter1;
            ParameterField Parameter2;
            ParameterDiscreteValue Param1;
            ParameterDiscreteValue Param2;

            AbreiselisteUnit.Abreiseliste AbrList = default(AbreiselisteUnit.Abreiseliste);
            AnkunftslisteUnit.Ankunftsliste AnkList = default(AnkunftslisteUnit.Ankunftsliste);
            AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit.AnzahlVorgaengeNachBuchungsdatumMitarbeiter Abfrage1 = default(AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit.AnzahlVorgaengeNachBuchungsdatumMitarbeiter);
            AnzahlVorgaengeNachReisedatumMitarbeiterUnit.AnzahlVorgaengeNachReisedatumMitarbeiter Abfrage2 = default(AnzahlVorgaengeNachReisedatumMitarbeiterUnit.AnzahlVorgaengeNachReisedatumMitarbeiter);

            // Only the report that matches Auswertung is created; the other three variables stay
            // null. The same comparison chain is repeated below when the report is attached, so a
            // new option has to be added in both places, with the same text, or the viewer gets a
            // null source.
            if (Auswertung.CompareTo("Abreise") == 0)
            {
                AbrList = new AbreiselisteUnit.Abreiseliste();
            }
            else if (Auswertung.CompareTo("Ankunft") == 0)
            {
                AnkList = new AnkunftslisteUnit.Ankunftsliste();
            }
            else if (Auswertung.CompareTo("AnzahlVorgaengeB") == 0)
            {
                Abfrage1 = new AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit.AnzahlVorgaengeNachBuchungsdatumMitarbeiter();
            }
            else if (Auswertung.CompareTo("AnzahlVorgaengeR") == 0)
            {
                Abfrage2 = new AnzahlVorgaengeNachReisedatumMitarbeiterUnit.AnzahlVorgaengeNachReisedatumMitarbeiter();
            }

            Param1 = new ParameterDiscreteValue();
            Param2 = new ParameterDiscreteValue();

            Parameter1 = new ParameterField();
            Parameter2 = new ParameterField();

            // Dates are passed as trimmed text, not as date values, so the report receives exactly
            // the characters the caller typed. Trimming removes stray spaces from input fields,
            // for example " 01.03.2024 " becomes "01.03.2024".
            Param1.Value = SysUtils.Trim(DatumVon);
            Param2.Value = SysUtils.Trim(DatumBis);

            // The report looks its parameters up by these names, so they must match the parameter
            // names defined inside each of the four report classes.
            Parameter1.ParameterFieldName = "Von";
            Parameter2.ParameterFieldName = "Bis";

            Parameter1.CurrentValues.Add(Param1);
            Parameter2.CurrentValues.Add(Param2);

            // A fresh collection is assigned before adding, so parameters left on the shared
            // viewer by an earlier call, possibly with other names or more entries, do not carry
            // over into this report.
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new ParameterFields();

            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter1);
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter2);

            // Attaches the report created above and sets the window title. If Auswertung matched
            // none of the texts, neither ReportSource nor Caption is touched here, so the viewer
            // keeps the report and title of the previous call while its parameter collection has
            // already been replaced.
            if (Auswertung.CompareTo("Abreise") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = AbrList;
                Form1.Caption = "Abreiseliste";
            }
            else if (Auswertung.CompareTo("Ankunft") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = AnkList;
                Form1.Caption = "Ankunftsliste";
            }
            else if (Auswertung.CompareTo("AnzahlVorgaengeB") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage1;
                Form1.Caption = "Anzahl Vorgänge nach Buchungsdatum pro Mitarbeiter";
            }
            else if (Auswertung.CompareTo("AnzahlVorgaengeR") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage2;
                Form1.Caption = "Anzahl Vorgänge nach Reisedatum pro Mitarbeiter";
            }

            // The same viewer layout is applied in every method of this class: group tree hidden,
            // height 700 and width 1024, set before the form is shown.
            Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
            Form1.ImpCrystalReportViewer1.Height = 700;

            Form1.ImpCrystalReportViewer1.Width = 1024;
            Form1.Show();

            // The zoom is applied after Show, on the inner viewer control that the
            // ImpCrystalReportViewer1 wrapper exposes.
            Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);

        }

        /// <summary>
        /// Shows one of three case or payment reports. DatumVon and DatumBis become Von and Bis,
        /// and BDVom and BDBis become DatumVom and DatumBis. All three reports are created up front
        /// whichever one is picked. "Reisedatum" gets only the two travel-date parameters.
        /// "Zahlungen" gets all four. Any other text, including an empty one, falls into the last
        /// branch and shows the report by booking date and travel date with all four parameters.
        /// </summary>
        public void AuswertungVorgaengeNachReisedatum(ref string Auswertung, ref string DatumVon, ref string DatumBis, ref string BDVom, ref string BDBis)
        {

            //Abfrage nach Buchungsdatum und nach Reisedatum
            VorgaengeNachReisedatumUnit.VorgaengeNachReisedatum Abfrage1 = new VorgaengeNachReisedatumUnit.VorgaengeNachReisedatum();
            VorgaengeNachBuchungsdatumUndReisedatumUnit.VorgaengeNachBuchungsdatumUndReisedatum Abfrage2 = new VorgaengeNachBuchungsdatumUndReisedatumUnit.VorgaengeNachBuchungsdatumUndReisedatum();
            ZahlungenNachBuchungsdatumUndReisedatumUnit.ZahlungenNachBuchungsdatumUndReisedatum Abfrage3 = new ZahlungenNachBuchungsdatumUndReisedatumUnit.ZahlungenNachBuchungsdatumUndReisedatum();
            ParameterDiscreteValue Param1 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param2 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param3 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param4 = new ParameterDiscreteValue();
            ParameterField Parameter1 = new ParameterField();
            ParameterField Parameter2 = new ParameterField();
            ParameterField Parameter3 = new ParameterField();
            ParameterField Parameter4 = new ParameterField();

            // BDVom and BDBis are the booking-date range. They are only attached to the viewer for
            // the "Zahlungen" and fallback branches, but they are trimmed and wrapped here for
            // every call.
            Param1.Value = SysUtils.Trim(DatumVon);
            Param2.Value = SysUtils.Trim(DatumBis);
            Param3.Value = SysUtils.Trim(BDVom);
            Param4.Value = SysUtils.Trim(BDBis);

            Parameter1.ParameterFieldName = "Von";
            Parameter2.ParameterFieldName = "Bis";
            Parameter3.ParameterFieldName = "DatumVom";
            Parameter4.ParameterFieldName = "DatumBis";

            Parameter1.CurrentValues.Add(Param1);
            Parameter2.CurrentValues.Add(Param2);
            Parameter3.CurrentValues.Add(Param3);
            Parameter4.CurrentValues.Add(Param4);

            Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new ParameterFields();

            // Each branch adds its own set of parameters before assigning the report. Unlike the
            // other methods, Show is called before the caption is set, so the title changes on a
            // form that is already visible.
            if (Auswertung.CompareTo("Reisedatum") == 0)
            {
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter1);
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter2);
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage1;
                Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
                Form1.ImpCrystalReportViewer1.Height = 700;
                Form1.ImpCrystalReportViewer1.Width = 1024;
                Form1.Show();
                Form1.Caption = "Vorgänge nach Reisedatum";
                Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);
            }
            else if (Auswertung.CompareTo("Zahlungen") == 0)
            {

                // Payment report: both date ranges are attached, in the order travel range first,
                // then booking range.
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter1);
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter2);
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter3);
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter4);
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage3;
                Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
                Form1.ImpCrystalReportViewer1.Height = 700;
                Form1.ImpCrystalReportViewer1.Width = 1024;
                Form1.Show();
                Form1.Caption = "Zahlungsein/ausgänge Vorgänge nach Buchungsdatum und Reisedatum";
                Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);
            }
            else
            {

                // Fallback branch for every Auswertung other than "Reisedatum" and "Zahlungen". It
                // shows the cases by booking date and travel date, with the same four parameters
                // as the payment report.
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter1);
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter2);
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter3);
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter4);
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage2;
                Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
                Form1.ImpCrystalReportViewer1.Height = 700;
                Form1.ImpCrystalReportViewer1.Width = 1024;
                Form1.Show();
                Form1.Caption = "Vorgänge nach Buchungsdatum und Reisedatum";
                Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);
            }
        }

        /// <summary>
        /// Shows bookings by travel date ("Reisedatum") or by booking date ("Buchungsdatum") for
        /// the trimmed DatumVon and DatumBis. Only the report for the matched text is created. Any
        /// other text leaves both variables null, so nothing is assigned to the viewer.
        /// </summary>
        public void AuswertungBuchungenNachReisedatumBuchungsdatum(ref string Auswertung, ref string DatumVon, ref string DatumBis)
        {

            BuchungenNachReisedatumUnit.BuchungenNachReisedatum Abfrage1 = default(BuchungenNachReisedatumUnit.BuchungenNachReisedatum);
            BuchungenNachBuchungsdatum3Unit.BuchungenNachBuchungsdatum3 Abfrage2 = default(BuchungenNachBuchungsdatum3Unit.BuchungenNachBuchungsdatum3);

            if (Auswertung.CompareTo("Reisedatum") == 0)
            {
                Abfrage1 = new BuchungenNachReisedatumUnit.BuchungenNachReisedatum();
            }
            else if (Auswertung.CompareTo("Buchungsdatum") == 0)
            {
                Abfrage2 = new BuchungenNachBuchungsdatum3Unit.BuchungenNachBuchungsdatum3();
            }

            ParameterDiscreteValue Param1 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param2 = new ParameterDiscreteValue();
            ParameterField Parameter1 = new ParameterField();
            ParameterField Parameter2 = new ParameterField();

            Param1.Value = SysUtils.Trim(DatumVon);
            Param2.Value = SysUtils.Trim(DatumBis);

            // These two reports expect their range parameters under the names DatumVon and
            // DatumBis, not Von and Bis as in the other methods, so the names here must match
            // those report definitions.
            Parameter1.ParameterFieldName = "DatumVon";
            Parameter2.ParameterFieldName = "DatumBis";

            Parameter1.CurrentValues.Add(Param1);
            Parameter2.CurrentValues.Add(Param2);

            Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new ParameterFields();

            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter1);
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter2);

            if (Auswertung.CompareTo("Reisedatum") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage1;
                Form1.Caption = "Buchungen nach Reisedatum";
            }
            else if (Auswertung.CompareTo("Buchungsdatum") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage2;
                Form1.Caption = "Buchungen nach Buchungsdatum";
            }

            Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
            Form1.ImpCrystalReportViewer1.Height = 700;

            Form1.ImpCrystalReportViewer1.Width = 1024;
            Form1.Show();

            Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);

        }

        /// <summary>
        /// Shows the IATA list for the trimmed date range passed as Von and Bis. There is only one
        /// report, so no dispatch on Auswertung takes place and the report is always attached.
        /// </summary>
        public void AuswertungBuchungenIATAListe(ref string Auswertung, ref string DatumVon, ref string DatumBis)
        {

            IATAListeUnit.IATAListe Abfrage = new IATAListeUnit.IATAListe();
            ParameterDiscreteValue Param1 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param2 = new ParameterDiscreteValue();
            ParameterField Parameter1 = new ParameterField();
            ParameterField Parameter2 = new ParameterField();

            Param1.Value = SysUtils.Trim(DatumVon);
            Param2.Value = SysUtils.Trim(DatumBis);

            Parameter1.ParameterFieldName = "Von";
            Parameter2.ParameterFieldName = "Bis";

            Parameter1.CurrentValues.Add(Param1);
            Parameter2.CurrentValues.Add(Param2);

            Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new ParameterFields();

            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter1);
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter2);

            // The IATA report instance is created at the top of the method and assigned
            // unconditionally, so this method always replaces the viewer's report.
            Form1.ImpCrystalReportViewer1.ReportSource = Abfrage;
            Form1.Caption = "IATA Liste";

            Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
            Form1.ImpCrystalReportViewer1.Height = 700;

            Form1.ImpCrystalReportViewer1.Width = 1024;
            Form1.Show();

            Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);

        }

        /// <summary>
        /// Shows one of seven revenue reports: per employee or per branch and employee, by booking
        /// date or travel date, a branch variant limited by GebuchtAm, and monthly totals by
        /// booking or travel date. Auswertung must exactly equal one of the seven texts, for
        /// example "Fil Reisedatum Gebucht Am".
        /// </summary>
        public void AuswertungUmsatzMitarbeiterNachBuchungsdatumReisedatum(ref string Auswertung, ref string DatumVon, ref string DatumBis, ref string GebuchtAm)
        {

            UmsatzMitarbeiterNachBuchungsdatumUnit.UmsatzMitarbeiterNachBuchungsdatum Abfrage1 = default(UmsatzMitarbeiterNachBuchungsdatumUnit.UmsatzMitarbeiterNachBuchungsdatum);
            UmsatzMitarbeiterNachReisedatumUnit.UmsatzMitarbeiterNachReisedatum Abfrage2 = default(UmsatzMitarbeiterNachReisedatumUnit.UmsatzMitarbeiterNachReisedatum);
            UmsatzFilialeMitarbeiterNachBuchungsdatumUnit.UmsatzFilialeMitarbeiterNachBuchungsdatum Abfrage3 = default(UmsatzFilialeMitarbeiterNachBuchungsdatumUnit.UmsatzFilialeMitarbeiterNachBuchungsdatum);
            UmsatzFilialeMitarbeiterNachReisedatumUnit.UmsatzFilialeMitarbeiterNachReisedatum Abfrage4 = default(UmsatzFilialeMitarbeiterNachReisedatumUnit.UmsatzFilialeMitarbeiterNachReisedatum);
            UmsatzFilialeMitarbeiterNachReisedatumGebuchtAmUnit.UmsatzFilialeMitarbeiterNachReisedatumGebuchtAm Abfrage5 = default(UmsatzFilialeMitarbeiterNachReisedatumGebuchtAmUnit.UmsatzFilialeMitarbeiterNachReisedatumGebuchtAm);
            UmsatzNachBuchungsdatumMonatUnit.UmsatzNachBuchungsdatumMonat Abfrage6 = default(UmsatzNachBuchungsdatumMonatUnit.UmsatzNachBuchungsdatumMonat);
            UmsatzNachReisedatumMonatUnit.UmsatzNachReisedatumMonat Abfrage7 = default(UmsatzNachReisedatumMonatUnit.UmsatzNachReisedatumMonat);

            // Only the report matching Auswertung is instantiated. The texts are compared in full,
            // so "Reisedatum" does not match "Reisedatum Monat", and each option needs its own
            // branch here and in the chain that attaches the report.
            if (Auswertung.CompareTo("Buchungsdatum") == 0)
            {
                Abfrage1 = new UmsatzMitarbeiterNachBuchungsdatumUnit.UmsatzMitarbeiterNachBuchungsdatum();
            }
            else if (Auswertung.CompareTo("Reisedatum") == 0)
            {
                Abfrage2 = new UmsatzMitarbeiterNachReisedatumUnit.UmsatzMitarbeiterNachReisedatum();
            }
            else if (Auswertung.CompareTo("Fil Buchungsdatum") == 0)
            {
                Abfrage3 = new UmsatzFilialeMitarbeiterNachBuchungsdatumUnit.UmsatzFilialeMitarbeiterNachBuchungsdatum();
            }
            else if (Auswertung.CompareTo("Fil Reisedatum") == 0)
            {
                Abfrage4 = new UmsatzFilialeMitarbeiterNachReisedatumUnit.UmsatzFilialeMitarbeiterNachReisedatum();
            }
            else if (Auswertung.CompareTo("Fil Reisedatum Gebucht Am") == 0)
            {
                Abfrage5 = new UmsatzFilialeMitarbeiterNachReisedatumGebuchtAmUnit.UmsatzFilialeMitarbeiterNachReisedatumGebuchtAm();
            }
            else if (Auswertung.CompareTo("Buchungsdatum Monat") == 0)
            {
                Abfrage6 = new UmsatzNachBuchungsdatumMonatUnit.UmsatzNachBuchungsdatumMonat();
            }
            else if (Auswertung.CompareTo("Reisedatum Monat") == 0)
            {
                Abfrage7 = new UmsatzNachReisedatumMonatUnit.UmsatzNachReisedatumMonat();
            }

            ParameterDiscreteValue Param1 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param2 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param3 = new ParameterDiscreteValue();
            ParameterField Parameter1 = new ParameterField();
            ParameterField Parameter2 = new ParameterField();
            ParameterField Parameter3 = new ParameterField();

            Param1.Value = SysUtils.Trim(DatumVon);
            Param2.Value = SysUtils.Trim(DatumBis);
            Param3.Value = SysUtils.Trim(GebuchtAm);

            Parameter1.ParameterFieldName = "Von";
            Parameter2.ParameterFieldName = "Bis";
            // The third parameter Datum, filled from GebuchtAm, is added for every one of the
            // seven reports, not only for the "Gebucht Am" variant. This keeps the parameter
            // collection the same shape whichever report is chosen.
            Parameter3.ParameterFieldName = "Datum";

            Parameter1.CurrentValues.Add(Param1);
            Parameter2.CurrentValues.Add(Param2);
            Parameter3.CurrentValues.Add(Param3);

            Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new ParameterFields();

            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter1);
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter2);
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter3);

            // Mirrors the creation chain above. The caption text for "Fil Reisedatum Gebucht Am"
            // reads "Gebucht Bis", so the window title and the option text differ.
            if (Auswertung.CompareTo("Buchungsdatum") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage1;
                Form1.Caption = "Umsatz Mitarbeiter nach Buchungsdatum";
            }
            else if (Auswertung.CompareTo("Reisedatum") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage2;
                Form1.Caption = "Umsatz Mitarbeiter nach Reisedatum";
            }
            else if (Auswertung.CompareTo("Fil Buchungsdatum") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage3;
                Form1.Caption = "Umsatz Filiale Mitarbeiter nach Buchungsdatum";
            }
            else if (Auswertung.CompareTo("Fil Reisedatum") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage4;
                Form1.Caption = "Umsatz Filiale Mitarbeiter nach Reisedatum";
            }
            else if (Auswertung.CompareTo("Fil Reisedatum Gebucht Am") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage5;
                Form1.Caption = "Umsatz Filiale Mitarbeiter nach Reisedatum Gebucht Bis";
            }
            else if (Auswertung.CompareTo("Buchungsdatum Monat") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage6;
                Form1.Caption = "Umsatz nach Buchungsdatum nach Monat";
            }
            else if (Auswertung.CompareTo("Reisedatum Monat") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage7;
                Form1.Caption = "Umsatz nach Reisedatum nach Monat";
            }

            Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
            Form1.ImpCrystalReportViewer1.Height = 700;

            Form1.ImpCrystalReportViewer1.Width = 1024;
            Form1.Show();

            Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);

        }

        /// <summary>
        /// Builds the operator revenue comparison and then shows it. The method first derives
        /// prior-year dates as dd.mm.yyyy strings. It then empties AUSWERTUNG_VERANSTALTER_UMSATZ
        /// and, for each operator with qualifying bookings, sums four amounts: the chosen period,
        /// the same period one year earlier, the current fiscal year and the previous fiscal year.
        /// It also computes the two current/prior ratios in percent and inserts one row. The three
        /// branches differ only in the date column they filter on: DATUM for "Buchungsdatum", VOM
        /// for "Reisedatum", and VOM plus a DATUM cutoff for "GebuchtBis".
        /// </summary>
        public void AuswertungUmsatzVeranstalterNachBuchungsdatumReisedatum(ref string Auswertung, ref string DatumVon, ref string DatumBis, ref string GebuchtBis)
        {

            string Artikel;
            string Anzahl;
            string Anweisung;
            string Anweisung1;
            string Anweisung2;
            string Anweisung3;
            string Anweisung4;
            string VeranstalterId;
            string VeranstalterName;
            string PreisZeitraum;
            string PreisZeitraumVorj;
            string PreisGJAkt;
            string PreisGJVorj;
            string UmsatzAkt;
            string UmsatzVorj;
            string DifferenzZeitraum;
            string JahresumsatzAkt;
            string JahresumsatzVorj;
            string DifferenzJahr;
            string GJVonAkt;
            string GJBisAkt;
            string GJVonVorj;
            string GJBisVorj;
            string GebuchtVonVorj;
            string GebuchtBisVorj;
            string GebuchtVonAkt;
            string GebuchtBisAkt;

            // Today's day, month and year are read once here. Jahr keeps today's year for the
            // fiscal-year logic further down, while Datum, Tag and Monat are reused for each date
            // that gets parsed.
            TDateTime Datum = SysUtils.Now();
            int Tag = (int)Datum.Day();
            int Monat = (int)Datum.Month();
            int Jahr = (int)Datum.Year();
            int JahrTemp;

            // An empty or null GebuchtBis is replaced with today's date as text. Because the
            // parameter is ref, the caller's variable also receives this date, and the same value
            // later reaches the report as the Datum parameter.
            if (string.IsNullOrEmpty(GebuchtBis))
            {
                GebuchtBis = SysUtils.DateToStr(SysUtils.Now());
            }

            // Builds today's date as a zero-padded day.month.year string. The four branches cover
            // one-digit day and month, one-digit month only, one-digit day only, and neither. For
            // example, Tag 5, Monat 3, Jahr 2024 gives "05.03.2024", and Tag 12, Monat 11 gives
            // "12.11.2024". This value only serves to decide which fiscal year today falls in.
            if ((SysUtils.IntToStr((int)Tag).Length == 1) && (SysUtils.IntToStr((int)Monat).Length == 1))
            {
                GebuchtVonAkt = "0" + SysUtils.IntToStr((int)Tag) + ".0" + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr((int)Jahr);
            }
            else if ((SysUtils.IntToStr((int)Tag).Length != 1) && (SysUtils.IntToStr((int)Monat).Length == 1))
            {
                GebuchtVonAkt = SysUtils.IntToStr((int)Tag) + ".0" + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr((int)Jahr);
            }
            else if ((SysUtils.IntToStr((int)Tag).Length == 1) && (SysUtils.IntToStr((int)Monat).Length != 1))
            {
                GebuchtVonAkt = "0" + SysUtils.IntToStr((int)Tag) + "." + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr((int)Jahr);
            }
            else
            {
                GebuchtVonAkt = SysUtils.IntToStr((int)Tag) + "." + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr((int)Jahr);
            }

            // Parses GebuchtBis and rebuilds it one year earlier as GebuchtBisAkt, for example
            // "10.05.2024" becomes "10.05.2023". StrToDate follows the local short date format and
            // raises on unreadable text, before the work table has been touched.
            Datum = SysUtils.StrToDate(GebuchtBis);

            Tag = (int)(Datum.Day());
            Monat = (int)(Datum.Month());
            JahrTemp = (int)(Datum.Year());
            // A 29 February date is moved to 28 February, because the prior year has no 29
            // February and the resulting string would not parse later. For example, "29.02.2024"
            // gives "28.02.2023".
            if ((Tag == 29) && (Monat == 2)) { Tag = 28; }

            if ((SysUtils.IntToStr((int)Tag).Length == 1) && (SysUtils.IntToStr((int)Monat).Length == 1))
            {
                GebuchtBisAkt = "0" + SysUtils.IntToStr((int)Tag) + ".0" + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr(JahrTemp - 1);
            }
            else if ((SysUtils.IntToStr((int)Tag).Length != 1) && (SysUtils.IntToStr((int)Monat).Length == 1))
            {
                GebuchtBisAkt = SysUtils.IntToStr((int)Tag) + ".0" + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr(JahrTemp - 1);
            }
            else if ((SysUtils.IntToStr((int)Tag).Length == 1) && (SysUtils.IntToStr((int)Monat).Length != 1))
            {
                GebuchtBisAkt = "0" + SysUtils.IntToStr((int)Tag) + "." + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr(JahrTemp - 1);
            }
            else
            {
                GebuchtBisAkt = SysUtils.IntToStr((int)Tag) + "." + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr(JahrTemp - 1);
            }

            // DatumVon is shifted back one year into GebuchtVonVorj, which is the start of the
            // prior-year comparison period. For example, "01.03.2024" gives "01.03.2023". The
            // padding branches match the ones above.
            Datum = SysUtils.StrToDate(DatumVon);

            Tag = (int)(Datum.Day());
            Monat = (int)(Datum.Month());
            JahrTemp = (int)(Datum.Year());
            if ((Tag == 29) && (Monat == 2)) { Tag = 28; }

            if ((SysUtils.IntToStr((int)Tag).Length == 1) && (SysUtils.IntToStr((int)Monat).Length == 1))
            {
                GebuchtVonVorj = "0" + SysUtils.IntToStr((int)Tag) + ".0" + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr(JahrTemp - 1);
            }
            else if ((SysUtils.IntToStr((int)Tag).Length != 1) && (SysUtils.IntToStr((int)Monat).Length == 1))
            {
                GebuchtVonVorj = SysUtils.IntToStr((int)Tag) + ".0" + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr(JahrTemp - 1);
            }
            else if ((SysUtils.IntToStr((int)Tag).Length == 1) && (SysUtils.IntToStr((int)Monat).Length != 1))
            {
                GebuchtVonVorj = "0" + SysUtils.IntToStr((int)Tag) + "." + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr(JahrTemp - 1);
            }
            else
            {
                GebuchtVonVorj = SysUtils.IntToStr((int)Tag) + "." + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr(JahrTemp - 1);
            }

            // DatumBis moved back one year the same way. A 29 February date becomes 28 February,
            // since the prior year has no 29 February.
            Datum = SysUtils.StrToDate(DatumBis);

            // Same parsing as above, applied to DatumBis. The result GebuchtBisVorj is the end of
            // the prior-year comparison period.
            Tag = (int)(Datum.Day());
            Monat = (int)(Datum.Month());
            JahrTemp = (int)(Datum.Year());
            if ((Tag == 29) && (Monat == 2)) { Tag = 28; }

            if ((SysUtils.IntToStr((int)Tag).Length == 1) && (SysUtils.IntToStr((int)Monat).Length == 1))
            {
                GebuchtBisVorj = "0" + SysUtils.IntToStr((int)Tag) + ".0" + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr(JahrTemp - 1);
            }
            else if ((SysUtils.IntToStr((int)Tag).Length != 1) && (SysUtils.IntToStr((int)Monat).Length == 1))
            {
                GebuchtBisVorj = SysUtils.IntToStr((int)Tag) + ".0" + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr(JahrTemp - 1);
            }
            else if ((SysUtils.IntToStr((int)Tag).Length == 1) && (SysUtils.IntToStr((int)Monat).Length != 1))
            {
                GebuchtBisVorj = "0" + SysUtils.IntToStr((int)Tag) + "." + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr(JahrTemp - 1);
            }
            else
            {
                GebuchtBisVorj = SysUtils.IntToStr((int)Tag) + "." + SysUtils.IntToStr((int)Monat) + "." + SysUtils.IntToStr(JahrTemp - 1);
            }

            //Datenbankzugriff

            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
            // The work table is emptied before the branch is chosen. An Auswertung that matches
            // none of the three branches therefore leaves the table empty, while the report below
            // is still opened. Invalid dates have already raised in the parsing steps above, so
            // they never reach this delete.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Delete From \"AUSWERTUNG_VERANSTALTER_UMSATZ\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();

            // Booking-date branch: the chosen period and its prior-year copy are filtered on
            // VORGANG.DATUM.
            if (Auswertung.CompareTo("Buchungsdatum") == 0)
            {

                // The outer query lists each operator once, thanks to the GROUP BY, with its name
                // and fiscal-year start and end. Only operators with at least one service in a
                // case marked UMSATZ = 'X' fall within the period. Cases whose status is an option
                // booking, a reservation or an offer are excluded.
                Anweisung = "Select \"VERANSTALTER\".\"VERANSTALTER_ID_PK\", \"VERANSTALTER\".\"NAME1\",\"VERANSTALTER\".\"GESCHAEFTSJAHR_VON\", \"VERANSTALTER\".\"GESCHAEFTSJAHR_BIS\" From \"VERANSTALTER\", \"VORGANG\", \"VORGANG_LEISTUNGEN\",\"VORGANG_STATUS\"";
                Anweisung1 = " where (\"VERANSTALTER\".\"VERANSTALTER_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\") and (\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")";
                Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                Anweisung3 = " and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";
                Anweisung4 = " and (\"VORGANG\".\"DATUM\" >= '" + SqlWert(DatumVon) + "'" + " and \"VORGANG\".\"DATUM\" <= " + "'" + SqlWert(DatumBis) + "'" + ") Group by  \"VERANSTALTER\".\"VERANSTALTER_ID_PK\", \"VERANSTALTER\".\"NAME1\",\"VERANSTALTER\".\"GESCHAEFTSJAHR_VON\", \"VERANSTALTER\".\"GESCHAEFTSJAHR_BIS\"";

                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3 + Anweisung4);
                // ADOQAllgemain holds the operator list for the whole loop. The per-operator sums
                // all go through ADOQall, so the outer cursor stays on the current operator while
                // the inner queries run.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

                // One pass per operator. The fiscal-year columns are read from ADOQAllgemain
                // further down, after the inner queries, which only works because those queries
                // never touch ADOQAllgemain.
                while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
                {

                    VeranstalterId = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    VeranstalterName = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                    // Every total and ratio is reset to "0" for each operator, so amounts from the
                    // previous operator cannot leak into this row.
                    PreisZeitraum = "0";
                    UmsatzAkt = "0";
                    PreisZeitraumVorj = "0";
                    UmsatzVorj = "0";
                    PreisGJAkt = "0";
                    JahresumsatzAkt = "0";
                    PreisGJVorj = "0";
                    JahresumsatzVorj = "0";
                    DifferenzJahr = "0";
                    DifferenzZeitraum = "0";

                    // Sums the operator's services in the chosen period. The fields are read by
                    // index: PREIS is 0, ANZAHL_ZIMMER is 1, EPREIS_PAUSCHAL is 2, so the column
                    // order in this SELECT must not change.
                    Anweisung = "Select \"VORGANG_LEISTUNGEN\".\"PREIS\",\"VORGANG_LEISTUNGEN\".\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\" From \"VORGANG_LEISTUNGEN\",\"VORGANG\",\"VORGANG_STATUS\"";
                    Anweisung1 = "where (\"VORGANG\".\"VORGANG_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\") and (\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\" = '" + SqlWert(VeranstalterId) + "'" + ") and (\"VORGANG\".\"DATUM\" >= " + "'" + SqlWert(DatumVon) + "'" + " and \"VORGANG\".\"DATUM\" <= " + "'" + SqlWert(DatumBis) + "'" + ")";
                    Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                    Anweisung3 = " and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;

                    // Running totals are kept as strings and converted through StrToFloat and
                    // FloatToStr on each row, so they use the local decimal separator. An empty
                    // result set leaves UmsatzAkt at "0".
                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Eof)
                    {

                        Artikel = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(2).Text);
                        Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);

                        // When EPREIS_PAUSCHAL is "X" the price counts once. Otherwise it is
                        // multiplied by ANZAHL_ZIMMER. For example, PREIS 200 with ANZAHL_ZIMMER 3
                        // adds 200 when flagged and 600 when not.
                        if (Artikel.CompareTo("X") == 0)
                        {
                            PreisZeitraum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            UmsatzAkt = SysUtils.FloatToStr(SysUtils.StrToFloat(UmsatzAkt) + SysUtils.StrToFloat(PreisZeitraum));
                        }
                        else
                        {
                            PreisZeitraum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            UmsatzAkt = SysUtils.FloatToStr(SysUtils.StrToFloat(UmsatzAkt) + SysUtils.StrToFloat(PreisZeitraum) * SysUtils.StrToFloat(Anzahl));
                        }

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Next();

                    }

                    // Rounds the total to two decimals. Format pads to width 10, and Trim strips
                    // that padding, so 1234.5 becomes "1234,50" with a comma separator.
                    UmsatzAkt = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(UmsatzAkt)) }));

                    Anweisung = "Select \"VORGANG_LEISTUNGEN\".\"PREIS\",\"VORGANG_LEISTUNGEN\".\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\" From \"VORGANG_LEISTUNGEN\",\"VORGANG\",\"VORGANG_STATUS\"";
                    // Same sum for the prior-year copy of the period. The range is GebuchtVonVorj
                    // to GebuchtBisVorj, which were computed at the start from DatumVon and
                    // DatumBis minus one year.
                    Anweisung1 = "where (\"VORGANG\".\"VORGANG_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\") and (\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\" = '" + SqlWert(VeranstalterId) + "'" + ") and (\"VORGANG\".\"DATUM\" >= " + "'" + GebuchtVonVorj + "'" + " and \"VORGANG\".\"DATUM\" <= " + "'" + GebuchtBisVorj + "'" + ")";
                    Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                    Anweisung3 = " and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;

                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Eof)
                    {

                        Artikel = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(2).Text);
                        Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);

                        if (Artikel.CompareTo("X") == 0)
                        {
                            PreisZeitraumVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            UmsatzVorj = SysUtils.FloatToStr(SysUtils.StrToFloat(UmsatzVorj) + SysUtils.StrToFloat(PreisZeitraumVorj));
                        }
                        else
                        {
                            PreisZeitraumVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            UmsatzVorj = SysUtils.FloatToStr(SysUtils.StrToFloat(UmsatzVorj) + SysUtils.StrToFloat(PreisZeitraumVorj) * SysUtils.StrToFloat(Anzahl));
                        }

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Next();

                    }

                    UmsatzVorj = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(UmsatzVorj)) }));

                    // The percentage is only computed when the prior total is not zero. The test
                    // compares against "0,00", so it relies on Format producing a comma decimal
                    // separator. For example, 150 now against 120 before gives 100 * 150 / 120 =
                    // 125. A zero prior total yields a fixed 100.
                    if (UmsatzVorj.CompareTo("0,00") != 0)
                    {
                        DifferenzZeitraum = SysUtils.FloatToStr(100 * SysUtils.StrToFloat(UmsatzAkt) / SysUtils.StrToFloat(UmsatzVorj));
                    }
                    else
                    {
                        DifferenzZeitraum = "100";
                    }

                    // The percentage is rounded to two decimals like the totals, for example 125
                    // becomes "125,00".
                    DifferenzZeitraum = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(DifferenzZeitraum)) }));

                    // The fiscal-year start and end columns hold day and month only, because the
                    // code appends "." and a year to them. Both the current and the prior
                    // fiscal-year variables start from the same two values.
                    GJVonAkt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                    GJBisAkt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                    GJVonVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                    GJBisVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                    //Zur Ermittlung des richtigen GJ

                    if (SysUtils.StrToDate(GebuchtVonAkt) < SysUtils.StrToDate(GJVonAkt + "." + SysUtils.IntToStr((int)Jahr)))
                    {
                        // Today lies before this year's fiscal start, so the current fiscal year
                        // began last year. With a start of "01.11", an end of "31.10" and today
                        // 15.03.2024, the current year is 01.11.2023 to 31.10.2024 and the prior
                        // year is 01.11.2022 to 31.10.2023.
                        GJVonAkt = GJVonAkt + "." + SysUtils.IntToStr((int)(Jahr - 1));
                        GJBisAkt = GJBisAkt + "." + SysUtils.IntToStr((int)Jahr);
                        GJVonVorj = GJVonVorj + "." + SysUtils.IntToStr((int)(Jahr - 2));
                        GJBisVorj = GJBisVorj + "." + SysUtils.IntToStr((int)(Jahr - 1));
                    }
                    else
                    {
                        // Today lies on or after this year's fiscal start. GJVonAkt receives its
                        // year first, and the test on the next line compares against that
                        // completed date, so these two lines must stay in this order. With
                        // "01.11", "31.10" and today 20.11.2024, 31.10.2024 is not after
                        // 01.11.2024, so the end becomes 31.10.2025. With "01.01" and "31.12", the
                        // end stays in the same year.
                        GJVonAkt = GJVonAkt + "." + SysUtils.IntToStr((int)Jahr);
                        GJBisAkt = GJBisAkt + "." + SysUtils.IntToStr((int)(SysUtils.StrToDate(GJBisAkt + "." + SysUtils.IntToStr((int)Jahr)) > SysUtils.StrToDate(GJVonAkt) ? Jahr : Jahr + 1));
                        GJVonVorj = GJVonVorj + "." + SysUtils.IntToStr((int)(Jahr - 1));
                        // The prior fiscal year is derived the same way, one year earlier. For
                        // "01.11" and "31.10" in late 2024 it becomes 01.11.2023 to 31.10.2024.
                        GJBisVorj = GJBisVorj + "." + SysUtils.IntToStr((int)(SysUtils.StrToDate(GJBisVorj + "." + SysUtils.IntToStr((int)(Jahr - 1))) > SysUtils.StrToDate(GJVonVorj) ? Jahr - 1 : Jahr));

                    }

                    Anweisung = "Select \"VORGANG_LEISTUNGEN\".\"PREIS\",\"VORGANG_LEISTUNGEN\".\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\" From \"VORGANG_LEISTUNGEN\",\"VORGANG\",\"VORGANG_STATUS\"";
                    // Sums the operator's services over the current fiscal year, filtering on
                    // booking date DATUM like the period sums in this branch, with the same status
                    // filters and the same flat-rate rule.
                    Anweisung1 = "where (\"VORGANG\".\"VORGANG_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\") and (\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\" = '" + SqlWert(VeranstalterId) + "'" + ") and (\"VORGANG\".\"DATUM\" >= " + "'" + SqlWert(GJVonAkt) + "'" + " and \"VORGANG\".\"DATUM\" <= " + "'" + SqlWert(GJBisAkt) + "'" + ")";
                    Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                    Anweisung3 = " and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;

                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Eof)
                    {

                        Artikel = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(2).Text);
                        Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);

                        if (Artikel.CompareTo("X") == 0)
                        {
                            PreisGJAkt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            JahresumsatzAkt = SysUtils.FloatToStr(SysUtils.StrToFloat(JahresumsatzAkt) + SysUtils.StrToFloat(PreisGJAkt));
                        }
                        else
                        {
                            PreisGJAkt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            JahresumsatzAkt = SysUtils.FloatToStr(SysUtils.StrToFloat(JahresumsatzAkt) + SysUtils.StrToFloat(PreisGJAkt) * SysUtils.StrToFloat(Anzahl));
                        }

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Next();

                    }

                    JahresumsatzAkt = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(JahresumsatzAkt)) }));

                    Anweisung = "Select \"VORGANG_LEISTUNGEN\".\"PREIS\",\"VORGANG_LEISTUNGEN\".\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\" From \"VORGANG_LEISTUNGEN\",\"VORGANG\",\"VORGANG_STATUS\"";
                    // Sums the prior fiscal year on the same terms, between GJVonVorj and
                    // GJBisVorj.
                    Anweisung1 = "where (\"VORGANG\".\"VORGANG_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\") and (\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\" = '" + SqlWert(VeranstalterId) + "'" + ") and (\"VORGANG\".\"DATUM\" >= " + "'" + SqlWert(GJVonVorj) + "'" + " and \"VORGANG\".\"DATUM\" <= " + "'" + SqlWert(GJBisVorj) + "'" + ")";
                    Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                    Anweisung3 = " and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;

                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Eof)
                    {

                        Artikel = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(2).Text);
                        Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);

                        if (Artikel.CompareTo("X") == 0)
                        {
                            PreisGJVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            JahresumsatzVorj = SysUtils.FloatToStr(SysUtils.StrToFloat(JahresumsatzVorj) + SysUtils.StrToFloat(PreisGJVorj));
                        }
                        else
                        {
                            PreisGJVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            JahresumsatzVorj = SysUtils.FloatToStr(SysUtils.StrToFloat(JahresumsatzVorj) + SysUtils.StrToFloat(PreisGJVorj) * SysUtils.StrToFloat(Anzahl));
                        }

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Next();

                    }

                    JahresumsatzVorj = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(JahresumsatzVorj)) }));

                    // Fiscal-year percentage, with the same zero guard as the period percentage.
                    // For example, 80000 against 100000 gives "80,00", and a zero prior year gives
                    // "100,00".
                    if (JahresumsatzVorj.CompareTo("0,00") != 0)
                    {
                        DifferenzJahr = SysUtils.FloatToStr(100 * SysUtils.StrToFloat(JahresumsatzAkt) / SysUtils.StrToFloat(JahresumsatzVorj));
                    }
                    else
                    {
                        DifferenzJahr = "100";
                    }

                    DifferenzJahr = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(DifferenzJahr)) }));

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    // One row per operator is written. Each decimal comma is turned into a point,
                    // so "1234,50" is stored as '1234.50'. Only the current fiscal-year start and
                    // end are stored, in day.month.year form.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Insert into \"AUSWERTUNG_VERANSTALTER_UMSATZ\" (\"VERANSTALTER_ID_FK\",\"VERANSTALTER_NAME\",\"UMSATZ_GEW_ZEITRAUM\",\"UMSATZ_GEW_ZEITRAUM_VORJAHR\",\"DIFFERENZ_GEW_ZEITRAUM_PRO\",\"JAHRESUMSATZ_AKTUELL\",\"JAHRESUMSATZ_VORJAHR\",\"DIFFERENZ_JAHRESUMSATZ_PRO\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(",\"GESCHAEFTSJAHR_VON\",\"GESCHAEFTSJAHR_BIS\")");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("VALUES ('" + SqlWert(VeranstalterId) + "'" + ",'" + SqlWert(VeranstalterName) + "'" + ",'" + UmsatzAkt.Replace(',', '.') + "'" + ",'" + UmsatzVorj.Replace(',', '.') + "'" + ",'" + DifferenzZeitraum.Replace(',', '.') + "'" + ",'" + JahresumsatzAkt.Replace(',', '.') + "'" + ",'" + JahresumsatzVorj.Replace(',', '.') + "'" + ",'" + DifferenzJahr.Replace(',', '.') + "'");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(",'" + SqlWert(GJVonAkt) + "'" + ",'" + SqlWert(GJBisAkt) + "'" + ")");

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();

                    // Moves to the next operator. The inner ADOQall has been reopened several
                    // times in between, which does not affect the position of ADOQAllgemain.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();


                }

            }
            else if (Auswertung.CompareTo("Reisedatum") == 0)
            {

                // Travel-date branch: the same steps as the booking-date branch, but every date
                // range is applied to VORGANG.VOM instead of VORGANG.DATUM, including both
                // fiscal-year sums.
                Anweisung = "Select \"VERANSTALTER\".\"VERANSTALTER_ID_PK\", \"VERANSTALTER\".\"NAME1\",\"VERANSTALTER\".\"GESCHAEFTSJAHR_VON\", \"VERANSTALTER\".\"GESCHAEFTSJAHR_BIS\" From \"VERANSTALTER\", \"VORGANG\", \"VORGANG_LEISTUNGEN\",\"VORGANG_STATUS\"";
                Anweisung1 = "where (\"VERANSTALTER\".\"VERANSTALTER_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\") and (\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")";
                Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                Anweisung3 = " and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";
                Anweisung4 = " and (\"VORGANG\".\"VOM\" >= '" + SqlWert(DatumVon) + "'" + " and \"VORGANG\".\"VOM\" <= " + "'" + SqlWert(DatumBis) + "'" + ") Group by  \"VERANSTALTER\".\"VERANSTALTER_ID_PK\", \"VERANSTALTER\".\"NAME1\",\"VERANSTALTER\".\"GESCHAEFTSJAHR_VON\", \"VERANSTALTER\".\"GESCHAEFTSJAHR_BIS\"";

                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3 + Anweisung4);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

                // One pass per operator found by the travel-date query. The resets, sums, rounding
                // and percentages follow the booking-date branch step for step.
                while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
                {

                    VeranstalterId = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    VeranstalterName = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                    PreisZeitraum = "0";
                    UmsatzAkt = "0";
                    PreisZeitraumVorj = "0";
                    UmsatzVorj = "0";
                    PreisGJAkt = "0";
                    JahresumsatzAkt = "0";
                    PreisGJVorj = "0";
                    JahresumsatzVorj = "0";
                    DifferenzJahr = "0";
                    DifferenzZeitraum = "0";

                    Anweisung = "Select \"VORGANG_LEISTUNGEN\".\"PREIS\",\"VORGANG_LEISTUNGEN\".\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\" From \"VORGANG_LEISTUNGEN\",\"VORGANG\",\"VORGANG_STATUS\"";
                    // Current-period sum with the travel-date filter on VOM. The column order is
                    // the same, PREIS, ANZAHL_ZIMMER, EPREIS_PAUSCHAL, because the loop reads the
                    // fields by index.
                    Anweisung1 = "where (\"VORGANG\".\"VORGANG_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\") and (\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\" = '" + SqlWert(VeranstalterId) + "'" + ") and (\"VORGANG\".\"VOM\" >= " + "'" + SqlWert(DatumVon) + "'" + " and \"VORGANG\".\"VOM\" <= " + "'" + SqlWert(DatumBis) + "'" + ")";
                    Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                    Anweisung3 = " and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;

                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Eof)
                    {

                        Artikel = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(2).Text);
                        Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);

                        if (Artikel.CompareTo("X") == 0)
                        {
                            PreisZeitraum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            UmsatzAkt = SysUtils.FloatToStr(SysUtils.StrToFloat(UmsatzAkt) + SysUtils.StrToFloat(PreisZeitraum));
                        }
                        else
                        {
                            PreisZeitraum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            UmsatzAkt = SysUtils.FloatToStr(SysUtils.StrToFloat(UmsatzAkt) + SysUtils.StrToFloat(PreisZeitraum) * SysUtils.StrToFloat(Anzahl));

                        }

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Next();

                    }

                    UmsatzAkt = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(UmsatzAkt)) }));

                    Anweisung = "Select \"VORGANG_LEISTUNGEN\".\"PREIS\",\"VORGANG_LEISTUNGEN\".\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\" From \"VORGANG_LEISTUNGEN\",\"VORGANG\",\"VORGANG_STATUS\"";
                    // Prior-year period on VOM, using the shifted dates GebuchtVonVorj and
                    // GebuchtBisVorj.
                    Anweisung1 = "where (\"VORGANG\".\"VORGANG_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\") and (\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\" = '" + SqlWert(VeranstalterId) + "'" + ") and (\"VORGANG\".\"VOM\" >= " + "'" + GebuchtVonVorj + "'" + " and \"VORGANG\".\"VOM\" <= " + "'" + GebuchtBisVorj + "'" + ")";
                    Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                    Anweisung3 = " and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;

                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Eof)
                    {

                        Artikel = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(2).Text);
                        Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);

                        if (Artikel.CompareTo("X") == 0)
                        {
                            PreisZeitraumVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            UmsatzVorj = SysUtils.FloatToStr(SysUtils.StrToFloat(UmsatzVorj) + SysUtils.StrToFloat(PreisZeitraumVorj));

                        }
                        else
                        {
                            PreisZeitraumVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            UmsatzVorj = SysUtils.FloatToStr(SysUtils.StrToFloat(UmsatzVorj) + SysUtils.StrToFloat(PreisZeitraumVorj) * SysUtils.StrToFloat(Anzahl));

                        }

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Next();

                    }

                    UmsatzVorj = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(UmsatzVorj)) }));

                    if (UmsatzVorj.CompareTo("0,00") != 0)
                    {
                        DifferenzZeitraum = SysUtils.FloatToStr(100 * SysUtils.StrToFloat(UmsatzAkt) / SysUtils.StrToFloat(UmsatzVorj));
                    }
                    else
                    {
                        DifferenzZeitraum = "100";
                    }

                    DifferenzZeitraum = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(DifferenzZeitraum)) }));

                    // The fiscal-year boundaries are derived exactly as in the booking-date
                    // branch, from the current outer row and from today's date, not from the
                    // travel dates.
                    GJVonAkt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                    GJBisAkt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                    GJVonVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                    GJBisVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);

                    if (SysUtils.StrToDate(GebuchtVonAkt) < SysUtils.StrToDate(GJVonAkt + "." + SysUtils.IntToStr((int)Jahr)))
                    {
                        GJVonAkt = GJVonAkt + "." + SysUtils.IntToStr((int)(Jahr - 1));
                        GJBisAkt = GJBisAkt + "." + SysUtils.IntToStr((int)Jahr);
                        GJVonVorj = GJVonVorj + "." + SysUtils.IntToStr((int)(Jahr - 2));
                        GJBisVorj = GJBisVorj + "." + SysUtils.IntToStr((int)(Jahr - 1));
                    }
                    else
                    {
                        GJVonAkt = GJVonAkt + "." + SysUtils.IntToStr((int)Jahr);
                        GJBisAkt = GJBisAkt + "." + SysUtils.IntToStr((int)(SysUtils.StrToDate(GJBisAkt + "." + SysUtils.IntToStr((int)Jahr)) > SysUtils.StrToDate(GJVonAkt) ? Jahr : Jahr + 1));
                        GJVonVorj = GJVonVorj + "." + SysUtils.IntToStr((int)(Jahr - 1));
                        GJBisVorj = GJBisVorj + "." + SysUtils.IntToStr((int)(SysUtils.StrToDate(GJBisVorj + "." + SysUtils.IntToStr((int)(Jahr - 1))) > SysUtils.StrToDate(GJVonVorj) ? Jahr - 1 : Jahr));
                    }

                    Anweisung = "Select \"VORGANG_LEISTUNGEN\".\"PREIS\",\"VORGANG_LEISTUNGEN\".\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\" From \"VORGANG_LEISTUNGEN\",\"VORGANG\",\"VORGANG_STATUS\"";
                    // The fiscal-year sums in this branch filter on the travel date VOM, so a
                    // booking counts in the fiscal year in which the trip starts.
                    Anweisung1 = "where (\"VORGANG\".\"VORGANG_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\") and (\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\" = '" + SqlWert(VeranstalterId) + "'" + ") and (\"VORGANG\".\"VOM\" >= " + "'" + SqlWert(GJVonAkt) + "'" + " and \"VORGANG\".\"VOM\" <= " + "'" + SqlWert(GJBisAkt) + "'" + ")";
                    Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                    Anweisung3 = "and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;

                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Eof)
                    {

                        Artikel = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(2).Text);
                        Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);

                        if (Artikel.CompareTo("X") == 0)
                        {
                            PreisGJAkt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            JahresumsatzAkt = SysUtils.FloatToStr(SysUtils.StrToFloat(JahresumsatzAkt) + SysUtils.StrToFloat(PreisGJAkt));
                        }
                        else
                        {
                            PreisGJAkt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            JahresumsatzAkt = SysUtils.FloatToStr(SysUtils.StrToFloat(JahresumsatzAkt) + SysUtils.StrToFloat(PreisGJAkt) * SysUtils.StrToFloat(Anzahl));

                        }

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Next();
                    }

                    JahresumsatzAkt = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(JahresumsatzAkt)) }));

                    Anweisung = "Select \"VORGANG_LEISTUNGEN\".\"PREIS\",\"VORGANG_LEISTUNGEN\".\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\" From \"VORGANG_LEISTUNGEN\",\"VORGANG\",\"VORGANG_STATUS\"";
                    Anweisung1 = "where (\"VORGANG\".\"VORGANG_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\") and (\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\" = '" + SqlWert(VeranstalterId) + "'" + ") and (\"VORGANG\".\"VOM\" >= " + "'" + SqlWert(GJVonVorj) + "'" + " and \"VORGANG\".\"VOM\" <= " + "'" + SqlWert(GJBisVorj) + "'" + ")";
                    Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                    Anweisung3 = "and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;

                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Eof)
                    {

                        Artikel = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(2).Text);
                        Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);

                        if (Artikel.CompareTo("X") == 0)
                        {
                            PreisGJVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            JahresumsatzVorj = SysUtils.FloatToStr(SysUtils.StrToFloat(JahresumsatzVorj) + SysUtils.StrToFloat(PreisGJVorj));
                        }
                        else
                        {
                            PreisGJVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            JahresumsatzVorj = SysUtils.FloatToStr(SysUtils.StrToFloat(JahresumsatzVorj) + SysUtils.StrToFloat(PreisGJVorj) * SysUtils.StrToFloat(Anzahl));

                        }

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Next();
                    }

                    JahresumsatzVorj = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(JahresumsatzVorj)) }));

                    if (JahresumsatzVorj.CompareTo("0,00") != 0)
                    {
                        DifferenzJahr = SysUtils.FloatToStr(100 * SysUtils.StrToFloat(JahresumsatzAkt) / SysUtils.StrToFloat(JahresumsatzVorj));
                    }
                    else
                    {
                        DifferenzJahr = "100";
                    }

                    DifferenzJahr = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(DifferenzJahr)) }));

                    // Stores the operator row with the same column list and comma-to-point
                    // conversion as the booking-date branch.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Insert into \"AUSWERTUNG_VERANSTALTER_UMSATZ\" (\"VERANSTALTER_ID_FK\",\"VERANSTALTER_NAME\",\"UMSATZ_GEW_ZEITRAUM\",\"UMSATZ_GEW_ZEITRAUM_VORJAHR\",\"DIFFERENZ_GEW_ZEITRAUM_PRO\",\"JAHRESUMSATZ_AKTUELL\",\"JAHRESUMSATZ_VORJAHR\",\"DIFFERENZ_JAHRESUMSATZ_PRO\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(",\"GESCHAEFTSJAHR_VON\",\"GESCHAEFTSJAHR_BIS\")");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("VALUES ('" + SqlWert(VeranstalterId) + "'" + ",'" + SqlWert(VeranstalterName) + "'" + ",'" + UmsatzAkt.Replace(',', '.') + "'" + ",'" + UmsatzVorj.Replace(',', '.') + "'" + ",'" + DifferenzZeitraum.Replace(',', '.') + "'" + ",'" + JahresumsatzAkt.Replace(',', '.') + "'" + ",'" + JahresumsatzVorj.Replace(',', '.') + "'" + ",'" + DifferenzJahr.Replace(',', '.') + "'");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(",'" + SqlWert(GJVonAkt) + "'" + ",'" + SqlWert(GJBisAkt) + "'" + ")");

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                }

            }
            else if (Auswertung.CompareTo("GebuchtBis") == 0)
            {

                // "GebuchtBis" branch: travel date VOM in the chosen range, limited to cases whose
                // booking date DATUM is on or before GebuchtBis, which defaults to today when it
                // was passed empty.
                Anweisung = "Select \"VERANSTALTER\".\"VERANSTALTER_ID_PK\", \"VERANSTALTER\".\"NAME1\",\"VERANSTALTER\".\"GESCHAEFTSJAHR_VON\", \"VERANSTALTER\".\"GESCHAEFTSJAHR_BIS\" From \"VERANSTALTER\", \"VORGANG\", \"VORGANG_LEISTUNGEN\",\"VORGANG_STATUS\"";
                Anweisung1 = "where (\"VERANSTALTER\".\"VERANSTALTER_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\") and (\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")";
                Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                Anweisung3 = " and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";
                // Besides the range, this filter adds DATUM <= GebuchtBis and repeats the UMSATZ =
                // 'X' check, so only operators with bookings made by that cutoff appear in the
                // list.
                Anweisung4 = " and (\"VORGANG\".\"VOM\" >= '" + SqlWert(DatumVon) + "'" + " and \"VORGANG\".\"VOM\" <= " + "'" + SqlWert(DatumBis) + "'"
                    + ") and (\"VORGANG\".\"DATUM\" <= " + "'" + SqlWert(GebuchtBis) + "'" + ") and (\"VORGANG\".\"UMSATZ\" = 'X') Group by  \"VERANSTALTER\".\"VERANSTALTER_ID_PK\", \"VERANSTALTER\".\"NAME1\",\"VERANSTALTER\".\"GESCHAEFTSJAHR_VON\", \"VERANSTALTER\".\"GESCHAEFTSJAHR_BIS\"";

                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3 + Anweisung4);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

                while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
                {

                    VeranstalterId = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    VeranstalterName = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                    PreisZeitraum = "0";
                    UmsatzAkt = "0";
                    PreisZeitraumVorj = "0";
                    UmsatzVorj = "0";
                    PreisGJAkt = "0";
                    JahresumsatzAkt = "0";
                    PreisGJVorj = "0";
                    JahresumsatzVorj = "0";
                    DifferenzJahr = "0";
                    DifferenzZeitraum = "0";

                    Anweisung = "Select \"VORGANG_LEISTUNGEN\".\"PREIS\",\"VORGANG_LEISTUNGEN\".\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\" From \"VORGANG_LEISTUNGEN\",\"VORGANG\",\"VORGANG_STATUS\"";
                    // Current-period sum: travel date in DatumVon to DatumBis, booked on or before
                    // GebuchtBis. The UMSATZ check has moved into this part, so Anweisung2 only
                    // carries the status join.
                    Anweisung1 = "where (\"VORGANG\".\"VORGANG_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\") and (\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\" = '" + SqlWert(VeranstalterId) + "'" + ") and (\"VORGANG\".\"VOM\" >= " + "'" + SqlWert(DatumVon) + "'" + " and \"VORGANG\".\"VOM\" <= " + "'" + SqlWert(DatumBis) + "'"
                        + ") and (\"VORGANG\".\"DATUM\" <= " + "'" + SqlWert(GebuchtBis) + "'" + ") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                    Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\")";
                    Anweisung3 = " and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;

                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Eof)
                    {

                        Artikel = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(2).Text);
                        Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);

                        if (Artikel.CompareTo("X") == 0)
                        {
                            PreisZeitraum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            UmsatzAkt = SysUtils.FloatToStr(SysUtils.StrToFloat(UmsatzAkt) + SysUtils.StrToFloat(PreisZeitraum));

                        }
                        else
                        {
                            PreisZeitraum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            UmsatzAkt = SysUtils.FloatToStr(SysUtils.StrToFloat(UmsatzAkt) + SysUtils.StrToFloat(PreisZeitraum) * SysUtils.StrToFloat(Anzahl));

                        }

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Next();

                    }

                    UmsatzAkt = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(UmsatzAkt)) }));

                    Anweisung = "Select \"VORGANG_LEISTUNGEN\".\"PREIS\",\"VORGANG_LEISTUNGEN\".\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\" From \"VORGANG_LEISTUNGEN\",\"VORGANG\",\"VORGANG_STATUS\"";
                    // Prior-year period: travel date in the shifted range, booked on or before
                    // GebuchtBisAkt, which is GebuchtBis minus one year. For example, a cutoff of
                    // 10.05.2024 becomes 10.05.2023 here.
                    Anweisung1 = "where (\"VORGANG\".\"VORGANG_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\") and (\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\" = '" + SqlWert(VeranstalterId) + "'" + ") and (\"VORGANG\".\"VOM\" >= " + "'" + GebuchtVonVorj + "'" + " and \"VORGANG\".\"VOM\" <= " + "'" + GebuchtBisVorj + "'"
                    + ") and (\"VORGANG\".\"DATUM\" <= " + "'" + GebuchtBisAkt + "'" + ") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                    Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\")";
                    Anweisung3 = "and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;

                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Eof)
                    {

                        Artikel = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(2).Text);
                        Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);

                        if (Artikel.CompareTo("X") == 0)
                        {
                            PreisZeitraumVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            UmsatzVorj = SysUtils.FloatToStr(SysUtils.StrToFloat(UmsatzVorj) + SysUtils.StrToFloat(PreisZeitraumVorj));

                        }
                        else
                        {
                            PreisZeitraumVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            UmsatzVorj = SysUtils.FloatToStr(SysUtils.StrToFloat(UmsatzVorj) + SysUtils.StrToFloat(PreisZeitraumVorj) * SysUtils.StrToFloat(Anzahl));

                        }

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Next();

                    }

                    UmsatzVorj = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(UmsatzVorj)) }));

                    if (UmsatzVorj.CompareTo("0,00") != 0)
                    {
                        DifferenzZeitraum = SysUtils.FloatToStr(100 * SysUtils.StrToFloat(UmsatzAkt) / SysUtils.StrToFloat(UmsatzVorj));
                    }
                    else
                    {
                        DifferenzZeitraum = "100";
                    }

                    DifferenzZeitraum = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(DifferenzZeitraum)) }));

                    // The fiscal-year boundaries are again derived from the outer row and today's
                    // date, as in the other two branches.
                    GJVonAkt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                    GJBisAkt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                    GJVonVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                    GJBisVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);

                    if (SysUtils.StrToDate(GebuchtVonAkt) < SysUtils.StrToDate(GJVonAkt + "." + SysUtils.IntToStr((int)Jahr)))
                    {
                        GJVonAkt = GJVonAkt + "." + SysUtils.IntToStr((int)(Jahr - 1));
                        GJBisAkt = GJBisAkt + "." + SysUtils.IntToStr((int)Jahr);
                        GJVonVorj = GJVonVorj + "." + SysUtils.IntToStr((int)(Jahr - 2));
                        GJBisVorj = GJBisVorj + "." + SysUtils.IntToStr((int)(Jahr - 1));
                    }
                    else
                    {
                        GJVonAkt = GJVonAkt + "." + SysUtils.IntToStr((int)Jahr);
                        GJBisAkt = GJBisAkt + "." + SysUtils.IntToStr((int)(SysUtils.StrToDate(GJBisAkt + "." + SysUtils.IntToStr((int)Jahr)) > SysUtils.StrToDate(GJVonAkt) ? Jahr : Jahr + 1));
                        GJVonVorj = GJVonVorj + "." + SysUtils.IntToStr((int)(Jahr - 1));
                        GJBisVorj = GJBisVorj + "." + SysUtils.IntToStr((int)(SysUtils.StrToDate(GJBisVorj + "." + SysUtils.IntToStr((int)(Jahr - 1))) > SysUtils.StrToDate(GJVonVorj) ? Jahr - 1 : Jahr));
                    }

                    Anweisung = "Select \"VORGANG_LEISTUNGEN\".\"PREIS\",\"VORGANG_LEISTUNGEN\".\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\" From \"VORGANG_LEISTUNGEN\",\"VORGANG\",\"VORGANG_STATUS\"";
                    // Current fiscal year by travel date, counted only for bookings made on or
                    // before the unshifted GebuchtBis.
                    Anweisung1 = "where (\"VORGANG\".\"VORGANG_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\") and (\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\" = '" + SqlWert(VeranstalterId) + "'" + ") and (\"VORGANG\".\"VOM\" >= " + "'" + SqlWert(GJVonAkt) + "'" + " and \"VORGANG\".\"VOM\" <= " + "'" + SqlWert(GJBisAkt) + "'"
                        + ") and (\"VORGANG\".\"DATUM\" <= " + "'" + SqlWert(GebuchtBis) + "'" + ") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                    Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\")";
                    Anweisung3 = "and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;

                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Eof)
                    {

                        Artikel = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(2).Text);
                        Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);

                        if (Artikel.CompareTo("X") == 0)
                        {
                            PreisGJAkt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            JahresumsatzAkt = SysUtils.FloatToStr(SysUtils.StrToFloat(JahresumsatzAkt) + SysUtils.StrToFloat(PreisGJAkt));

                        }
                        else
                        {
                            PreisGJAkt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            JahresumsatzAkt = SysUtils.FloatToStr(SysUtils.StrToFloat(JahresumsatzAkt) + SysUtils.StrToFloat(PreisGJAkt) * SysUtils.StrToFloat(Anzahl));
                        }

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Next();

                    }

                    JahresumsatzAkt = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(JahresumsatzAkt)) }));

                    Anweisung = "Select \"VORGANG_LEISTUNGEN\".\"PREIS\",\"VORGANG_LEISTUNGEN\".\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\" From \"VORGANG_LEISTUNGEN\",\"VORGANG\",\"VORGANG_STATUS\"";
                    // Prior fiscal year by travel date, counted only for bookings made on or
                    // before GebuchtBisAkt, so both fiscal years are compared at the same point in
                    // their booking season.
                    Anweisung1 = "where (\"VORGANG\".\"VORGANG_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\") and (\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\" = '" + SqlWert(VeranstalterId) + "'" + ") and (\"VORGANG\".\"VOM\" >= " + "'" + SqlWert(GJVonVorj) + "'" + " and \"VORGANG\".\"VOM\" <= " + "'" + SqlWert(GJBisVorj) + "'"
                        + ") and (\"VORGANG\".\"DATUM\" <= " + "'" + GebuchtBisAkt + "'" + ") and (\"VORGANG\".\"UMSATZ\" = 'X')";
                    Anweisung2 = " and (\"VORGANG\".\"VORGANG_STATUS_ID_FK\" = \"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\")";
                    Anweisung3 = "and (\"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Optionsbuchung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Vormerkung' and \"VORGANG_STATUS\".\"STATUS_NAME\" <> 'Angebot')";

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;

                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Eof)
                    {

                        Artikel = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(2).Text);
                        Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);

                        if (Artikel.CompareTo("X") == 0)
                        {
                            PreisGJVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            JahresumsatzVorj = SysUtils.FloatToStr(SysUtils.StrToFloat(JahresumsatzVorj) + SysUtils.StrToFloat(PreisGJVorj));

                        }
                        else
                        {
                            PreisGJVorj = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                            JahresumsatzVorj = SysUtils.FloatToStr(SysUtils.StrToFloat(JahresumsatzVorj) + SysUtils.StrToFloat(PreisGJVorj) * SysUtils.StrToFloat(Anzahl));
                        }

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Next();

                    }

                    JahresumsatzVorj = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(JahresumsatzVorj)) }));

                    if (JahresumsatzVorj.CompareTo("0,00") != 0)
                    {
                        DifferenzJahr = SysUtils.FloatToStr(100 * SysUtils.StrToFloat(JahresumsatzAkt) / SysUtils.StrToFloat(JahresumsatzVorj));
                    }
                    else
                    {
                        DifferenzJahr = "100";
                    }

                    DifferenzJahr = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(DifferenzJahr)) }));

                    // The insert matches the other branches: ten columns, decimal commas turned
                    // into points, and the current fiscal-year bounds last.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Insert into \"AUSWERTUNG_VERANSTALTER_UMSATZ\" (\"VERANSTALTER_ID_FK\",\"VERANSTALTER_NAME\",\"UMSATZ_GEW_ZEITRAUM\",\"UMSATZ_GEW_ZEITRAUM_VORJAHR\",\"DIFFERENZ_GEW_ZEITRAUM_PRO\",\"JAHRESUMSATZ_AKTUELL\",\"JAHRESUMSATZ_VORJAHR\",\"DIFFERENZ_JAHRESUMSATZ_PRO\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(",\"GESCHAEFTSJAHR_VON\",\"GESCHAEFTSJAHR_BIS\")");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("VALUES ('" + SqlWert(VeranstalterId) + "'" + ",'" + SqlWert(VeranstalterName) + "'" + ",'" + UmsatzAkt.Replace(',', '.') + "'" + ",'" + UmsatzVorj.Replace(',', '.') + "'" + ",'" + DifferenzZeitraum.Replace(',', '.') + "'" + ",'" + JahresumsatzAkt.Replace(',', '.') + "'" + ",'" + JahresumsatzVorj.Replace(',', '.') + "'" + ",'" + DifferenzJahr.Replace(',', '.') + "'");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(",'" + SqlWert(GJVonAkt) + "'" + ",'" + SqlWert(GJBisAkt) + "'" + ")");

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                }
            }

            // One comparison report serves all three branches, and only the caption differs. Its
            // four parameters are the range Von and Bis, the chosen option as Art, and the booking
            // cutoff as Datum.
            VergleichsUmsaetzeNachVeranstalterUnit.VergleichsUmsaetzeNachVeranstalter Abfrage = new VergleichsUmsaetzeNachVeranstalterUnit.VergleichsUmsaetzeNachVeranstalter();
            ParameterDiscreteValue Param1 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param2 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param3 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param4 = new ParameterDiscreteValue();
            ParameterField Parameter1 = new ParameterField();
            ParameterField Parameter2 = new ParameterField();
            ParameterField Parameter3 = new ParameterField();
            ParameterField Parameter4 = new ParameterField();

            Param1.Value = SysUtils.Trim(DatumVon);
            Param2.Value = SysUtils.Trim(DatumBis);
            // The raw Auswertung text is passed as Art, so the report receives "Buchungsdatum",
            // "Reisedatum" or "GebuchtBis" exactly as the caller gave it.
            Param3.Value = SysUtils.Trim(Auswertung);
            // GebuchtBis is either the caller's value or today's date filled in at the start of
            // the method.
            Param4.Value = SysUtils.Trim(GebuchtBis);

            Parameter1.ParameterFieldName = "Von";
            Parameter2.ParameterFieldName = "Bis";
            Parameter3.ParameterFieldName = "Art";
            Parameter4.ParameterFieldName = "Datum";


            Parameter1.CurrentValues.Add(Param1);
            Parameter2.CurrentValues.Add(Param2);
            Parameter3.CurrentValues.Add(Param3);
            Parameter4.CurrentValues.Add(Param4);

            Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new ParameterFields();

            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter1);
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter2);
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter3);
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter4);

            // Unlike the other methods, the report instance always exists here. An unmatched
            // Auswertung skips only this assignment and leaves the viewer's previous report and
            // caption in place, after the work table has already been emptied.
            if (Auswertung.CompareTo("Buchungsdatum") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage;
                Form1.Caption = "Umsatz Veranstalter nach Buchungsdatum";
            }
            else if (Auswertung.CompareTo("Reisedatum") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage;
                Form1.Caption = "Umsatz Veranstalter nach Reisedatum";
            }
            else if (Auswertung.CompareTo("GebuchtBis") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage;
                Form1.Caption = "Umsatz Veranstalter nach Reisedatum Gebucht Bis";
            }

            Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
            Form1.ImpCrystalReportViewer1.Height = 700;

            Form1.ImpCrystalReportViewer1.Width = 1024;
            Form1.Show();

            Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);

        }

        /// <summary>
        /// Shows one of five reports: three budgeting variants and the customer lists by branch or
        /// by marketing campaign. The trimmed DatumVon and DatumBis become KundeSeitVon and
        /// KundeSeitBis, and MA feeds the Mitarbeiter, Filiale and Aktion parameters. Each report
        /// receives only the parameters it uses.
        /// </summary>
        public void AuswertungBudgetierung(ref string Auswertung, ref string DatumVon, ref string DatumBis, ref string MA)
        {

            BudgetierungUnit.Budgetierung Abfrage1 = default(BudgetierungUnit.Budgetierung);
            BudgetierungEingabedatumUnit.BudgetierungEingabedatum Abfrage2 = default(BudgetierungEingabedatumUnit.BudgetierungEingabedatum);
            BudgetierungEingabedatumMitarbeiterUnit.BudgetierungEingabedatumMitarbeiter Abfrage3 = default(BudgetierungEingabedatumMitarbeiterUnit.BudgetierungEingabedatumMitarbeiter);
            KundendatenNachFilialeUnit.KundendatenNachFiliale Abfrage4 = default(KundendatenNachFilialeUnit.KundendatenNachFiliale);
            KundendatenNachMarketingaktionUnit.KundendatenNachMarketingaktion Abfrage5 = default(KundendatenNachMarketingaktionUnit.KundendatenNachMarketingaktion);

            // Only the report for the matched text is instantiated. The texts must match exactly,
            // including spaces, as in "Kundendaten nach Filiale".
            if (Auswertung.CompareTo("Budgetierung") == 0)
            {
                Abfrage1 = new BudgetierungUnit.Budgetierung();
            }
            else if (Auswertung.CompareTo("BudgetierungEingabedatum") == 0)
            {
                Abfrage2 = new BudgetierungEingabedatumUnit.BudgetierungEingabedatum();
            }
            else if (Auswertung.CompareTo("BudgetierungEingabedatumMitarbeiter") == 0)
            {
                Abfrage3 = new BudgetierungEingabedatumMitarbeiterUnit.BudgetierungEingabedatumMitarbeiter();
            }
            else if (Auswertung.CompareTo("Kundendaten nach Filiale") == 0)
            {
                Abfrage4 = new KundendatenNachFilialeUnit.KundendatenNachFiliale();
            }
            else if (Auswertung.CompareTo("Kundendaten nach Marketingaktion") == 0)
            {
                Abfrage5 = new KundendatenNachMarketingaktionUnit.KundendatenNachMarketingaktion();
            }

            ParameterDiscreteValue Param1 = default(ParameterDiscreteValue);
            ParameterDiscreteValue Param2 = default(ParameterDiscreteValue);
            ParameterDiscreteValue Param3 = default(ParameterDiscreteValue);
            ParameterDiscreteValue Param4 = default(ParameterDiscreteValue);
            ParameterDiscreteValue Param5 = default(ParameterDiscreteValue);
            ParameterDiscreteValue Param6 = default(ParameterDiscreteValue);
            ParameterField Parameter1 = default(ParameterField);
            ParameterField Parameter2 = default(ParameterField);
            ParameterField Parameter3 = default(ParameterField);
            ParameterField Parameter4 = default(ParameterField);
            ParameterField Parameter5 = default(ParameterField);
            ParameterField Parameter6 = default(ParameterField);

            Param1 = new ParameterDiscreteValue();
            Param2 = new ParameterDiscreteValue();
            Param3 = new ParameterDiscreteValue();
            Param4 = new ParameterDiscreteValue();
            Param5 = new ParameterDiscreteValue();
            Param6 = new ParameterDiscreteValue();

            Parameter1 = new ParameterField();
            Parameter2 = new ParameterField();
            Parameter3 = new ParameterField();
            Parameter4 = new ParameterField();
            Parameter5 = new ParameterField();
            Parameter6 = new ParameterField();

            Param1.Value = SysUtils.Trim(DatumVon);
            Param2.Value = SysUtils.Trim(DatumBis);
            Param3.Value = SysUtils.Trim(MA);
            // The Aktion parameter gets MA in upper case, for example "sommer" becomes "SOMMER".
            // It is only attached for the marketing-campaign report.
            Param6.Value = SysUtils.Trim(MA.ToUpper());

            // For the branch report, MA is treated as a branch name and looked up in
            // VERWALTUNG_FILIALE by NAME1. The first row's FILIALE_ID_PK becomes the Filiale_ID
            // parameter. The lookup reuses ADOQAllgemain and leaves it open on that result.
            if (Auswertung.CompareTo("Kundendaten nach Filiale") == 0)
            {
                Param4.Value = SysUtils.Trim(MA);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
                    "Select \"FILIALE_ID_PK\" from \"VERWALTUNG_FILIALE\" where \"NAME1\"='"+ SqlWert(SysUtils.Trim(MA)) + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                Param5.Value = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                
            }

            // Six parameter names, not all of them used by every report. Which ones go to the
            // viewer is decided per report below.
            Parameter1.ParameterFieldName = "KundeSeitVon";
            Parameter2.ParameterFieldName = "KundeSeitBis";
            Parameter3.ParameterFieldName = "Mitarbeiter";
            Parameter4.ParameterFieldName = "Filiale";
            Parameter5.ParameterFieldName = "Filiale_ID";
            Parameter6.ParameterFieldName = "Aktion";

            Parameter1.CurrentValues.Add(Param1);
            Parameter2.CurrentValues.Add(Param2);
            Parameter3.CurrentValues.Add(Param3);
            Parameter4.CurrentValues.Add(Param3);
            Parameter5.CurrentValues.Add(Param5);
            Parameter6.CurrentValues.Add(Param6);

            Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new ParameterFields();

            // The parameter set for each report: both budgeting-by-date reports get the date
            // range, the employee variant also gets Mitarbeiter, the branch report gets Filiale
            // and Filiale_ID, and the campaign report gets only Aktion. An unmatched text adds
            // none.
            if (Auswertung.CompareTo("Budgetierung") == 0)
            {
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter1);
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter2);
            }
            else if (Auswertung.CompareTo("BudgetierungEingabedatum") == 0)
            {
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter1);
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter2);
            }
            else if (Auswertung.CompareTo("BudgetierungEingabedatumMitarbeiter") == 0)
            {
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter1);
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter2);
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter3);
            }
            else if (Auswertung.CompareTo("Kundendaten nach Filiale") == 0)
            {
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter4);
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter5);
            }
            else if (Auswertung.CompareTo("Kundendaten nach Marketingaktion") == 0)
            {
                Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter6);
            }


            // Attaches the report created above. This chain has to list the same five texts as the
            // creation chain and the parameter chain.
            if (Auswertung.CompareTo("Budgetierung") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage1;
                Form1.Caption = "Budgetierung";
            }
            else if (Auswertung.CompareTo("BudgetierungEingabedatum") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage2;
                Form1.Caption = "Budgetierung nach Eingabedatum";
            }
            else if (Auswertung.CompareTo("BudgetierungEingabedatumMitarbeiter") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage3;
                Form1.Caption = "Budgetierung nach Eingabedatum nach Mitarbeiter";
            }
            else if (Auswertung.CompareTo("Kundendaten nach Filiale") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage4;
                Form1.Caption = "Kundendaten nach Filiale";
            }
            else if (Auswertung.CompareTo("Kundendaten nach Marketingaktion") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage5;
                Form1.Caption = "Kundendaten nach Marketingaktion";
            }

            Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
            Form1.ImpCrystalReportViewer1.Height = 700;

            Form1.ImpCrystalReportViewer1.Width = 1024;
            Form1.Show();

            Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);

        }

        /// <summary>
        /// Exports the customers of one branch to a semicolon-separated file. Filiale is compared
        /// with FILIALE_ID_PK, so it has to hold a branch ID rather than a name. The save dialog
        /// opens in the template folder of the branch that the logged-in user, FHauptformular.User,
        /// belongs to. Nothing is queried or written if the dialog is cancelled.
        /// </summary>
        public void AuswertungKundendatenNachFilialeCSV(ref string Filiale)
        {

            // Finds the template folder through the user's employee row and its branch. The folder
            // from the first row becomes the dialog's starting directory, with a backslash
            // appended.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
                "Select \"PFAD_VORLAGEN\" from \"VERWALTUNG_FILIALE\",\"VERWALTUNG_MITARBEITER\" where " +
                "(\"VERWALTUNG_FILIALE\".\"FILIALE_ID_PK\"=\"VERWALTUNG_MITARBEITER\".\"FILIALE_ID_FK\") and " +
                "(\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\"='"+ SqlWert(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.User))+ "'" +")");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

            // The dialog preselects filter 2 of SaveDialog1's filter list and proposes the name
            // Kundendaten.csv.
            Hauptformular.Units.Hauptformular.FHauptformular.SaveDialog1.FilterIndex = 2;
            Hauptformular.Units.Hauptformular.FHauptformular.SaveDialog1.InitialDir = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)+"\\";
            Hauptformular.Units.Hauptformular.FHauptformular.SaveDialog1.FileName = "Kundendaten.csv";

            if (Hauptformular.Units.Hauptformular.FHauptformular.SaveDialog1.Execute())
            {

                string Anweisung, Anweisung1, Anweisung2, Anweisung3, Zeile, Speicherpfad;    
                TStringList Zahlliste;

                // Execute returned true, so FileName now holds the path the user chose, possibly a
                // different name or folder than the one proposed.
                Speicherpfad = Hauptformular.Units.Hauptformular.FHauptformular.SaveDialog1.FileName;

                // Eighteen columns in a fixed order, read back by index 0 to 17 below. NAME1,
                // NAME2 and NAME3 fill the header fields Name, Vorname and Firma in that order.
                Anweisung = "Select \"KUNDE\".\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"KUNDEN_TITEL\".\"KUNDEN_TITEL\",\"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"KUNDE\".\"NAME3\",\"KUNDE\".\"STRASSE\",\"KUNDE\".\"PLZ\",\"KUNDE\".\"ORT\",\"KUNDE\".\"GEB_DATUM\",\"KUNDE\".\"GEB_ORT\",\"KUNDE\".\"TEL_PRIVAT\"";
                Anweisung1 = ",\"KUNDE\".\"TEL_FIRMA\",\"KUNDE\".\"FAX\",\"KUNDE\".\"MOBIL\",\"KUNDE\".\"EMAIL\",\"KUNDE\".\"INTERNET\",\"VERWALTUNG_FILIALE\".\"NAME1\" from \"KUNDE\",\"KUNDEN_ANREDE\",\"KUNDEN_TITEL\",\"VERWALTUNG_MITARBEITER\",\"VERWALTUNG_FILIALE\"";
                // Blocked customers, those with SPERREN = 'X', are left out. Only customers
                // assigned to an employee of the chosen branch are included, and rows with an
                // empty USER_ID_FK are dropped. The result is sorted by NAME1 ascending.
                Anweisung2 = "where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\") and (\"KUNDE\".\"TITEL\"=\"KUNDEN_TITEL\".\"KUNDEN_TITEL_ID_PK\") and (\"KUNDE\".\"SPERREN\" <> 'X') and(\"KUNDE\".\"USER_ID_FK\" = \"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\")";
                Anweisung3 = "and (\"VERWALTUNG_FILIALE\".\"FILIALE_ID_PK\" = '"+ SqlWert(SysUtils.Trim(Filiale))+"'" + ") and (\"VERWALTUNG_MITARBEITER\".\"FILIALE_ID_FK\" = \"VERWALTUNG_FILIALE\".\"FILIALE_ID_PK\") and (\"KUNDE\".\"USER_ID_FK\" <> '') order By \"KUNDE\".\"NAME1\" ASC";

                Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add(Anweisung + Anweisung1 + Anweisung2 + Anweisung3);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;

                // Lines are collected in memory and written in one go in the finally block.
                Zahlliste = new TStringList();
                try
                {
                    // The header line is only added when there is at least one customer. With zero
                    // rows the list stays empty, and an empty file is still saved.
                    if (Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.RecordCount != 0)
                    {

                        Anweisung = "KdNr;Anrede;Titel;Name;Vorname;Firma;Strasse;PLZ;Ort;Geburtsdatum;Geburtsort;Telefon_Privat;Telefon_Firma;Fax;Mobil;E-Mail;Internet;Filiale";
                        Zahlliste.Add(Anweisung);

                        while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Eof)                             
                        {

                            // The first eleven fields, ID through place of birth, each trimmed and
                            // followed by a semicolon. The trailing semicolon joins them to the
                            // second half without a gap.
                            Anweisung1 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text) + ";" + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(1).Text) + ";" +
                                        SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(2).Text) + ";" + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(3).Text) + ";" +
                                        SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(4).Text) + ";" + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(5).Text) + ";" +
                                        SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(6).Text) + ";" + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(7).Text) + ";" +
                                        SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(8).Text) + ";" + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(9).Text) + ";" +
                                        SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(10).Text) + ";";

                            // The remaining seven fields, private phone through branch name. The
                            // last field has no trailing semicolon, so each line has 18 values and
                            // 17 separators, like the header.
                            Anweisung2 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(11).Text) + ";" + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(12).Text) + ";" +
                                        SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(13).Text) + ";" + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(14).Text) + ";" +
                                        SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(15).Text) + ";" + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(16).Text) + ";" + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(17).Text);

                            Zeile = Anweisung1 + Anweisung2;

                            Zahlliste.Add(Zeile);

                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Next();

                        }

                    }

                }  
                finally
                {

                    // Saving runs in finally, so the file is written even when reading a row
                    // raises. In that case it holds the lines gathered so far, the exception
                    // continues upward and the confirmation message is skipped.
                    Zahlliste.SaveToFile(Speicherpfad);
                    Zahlliste.Free();

                }

                // The confirmation shows the full path that was written.
                Dialogs.ShowMessage("Datei wurde in " + Speicherpfad + " erstellt!");

            }
        }

        /// <summary>
        /// Shows a birthday list for customers, contact persons, or contact persons grouped by
        /// customer. DatumVon and DatumBis are passed whole as GebVon and GebBis, and their day and
        /// month are also split out as separate numeric parameters. All three reports are created
        /// up front, and only the one matching Auswertung is attached.
        /// </summary>
        public void AuswertungGeburtstagsliste(ref string Auswertung, ref string DatumVon, ref string DatumBis)
        {

            ParameterField Parameter1;
            ParameterField Parameter2;
            ParameterField Parameter3;
            ParameterField Parameter4;
            ParameterField Parameter5;
            ParameterField Parameter6;
            string Tag1;
            string Tag2;
            string Monat1;
            string Monat2;
            int TagTemp;
            int MonatTemp;
            int TagTemp1;
            int MonatTemp1;
            GeburtstagslisteUnit.Geburtstagsliste Abfrage = new GeburtstagslisteUnit.Geburtstagsliste();
            GeburtstagslisteAPUnit.GeburtstagslisteAP Abfrage1 = new GeburtstagslisteAPUnit.GeburtstagslisteAP();
            GeburtstagslisteAP_KDUnit.GeburtstagslisteAP_KD Abfrage2 = new GeburtstagslisteAP_KDUnit.GeburtstagslisteAP_KD();
            ParameterDiscreteValue Param1 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param2 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param3 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param4 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param5 = new ParameterDiscreteValue();
            ParameterDiscreteValue Param6 = new ParameterDiscreteValue();

            Parameter1 = new ParameterField();
            Parameter2 = new ParameterField();
            Parameter3 = new ParameterField();
            Parameter4 = new ParameterField();
            Parameter5 = new ParameterField();
            Parameter6 = new ParameterField();

            // Tag1 and Tag2 both hold DatumVon, while Monat1 and Monat2 both hold DatumBis. Each
            // start date and each end date is then split into day and month below.
            Tag1 = SysUtils.Trim(DatumVon);
            Tag2 = SysUtils.Trim(DatumVon);
            Monat1 = SysUtils.Trim(DatumBis);
            Monat2 = SysUtils.Trim(DatumBis);

            // Expects dd.mm at the start of each date. Characters 0 to 1 are the day and 3 to 4
            // the month. For example, "05.03.1980" gives day 5 and month 3. A string shorter than
            // five characters makes Substring throw, and non-digits make StrToInt raise.
            TagTemp = SysUtils.StrToInt(Tag1.Substring(0, 2));
            MonatTemp = SysUtils.StrToInt(Tag2.Substring(3, 2));
            TagTemp1 = SysUtils.StrToInt(Monat1.Substring(0, 2));
            MonatTemp1 = SysUtils.StrToInt(Monat2.Substring(3, 2));

            Param1.Value = SysUtils.Trim(DatumVon);
            Param2.Value = SysUtils.Trim(DatumBis);
            // ToString drops the leading zero, so "05" reaches the report as "5". Tag1 and Monat1
            // come from DatumVon, and Tag2 and Monat2 come from DatumBis.
            Param3.Value = SysUtils.Trim(TagTemp.ToString());
            Param4.Value = SysUtils.Trim(MonatTemp.ToString());
            Param5.Value = SysUtils.Trim(TagTemp1.ToString());
            Param6.Value = SysUtils.Trim(MonatTemp1.ToString());

            Parameter1.ParameterFieldName = "GebVon";
            Parameter2.ParameterFieldName = "GebBis";
            Parameter3.ParameterFieldName = "Tag1";
            Parameter4.ParameterFieldName = "Monat1";
            Parameter5.ParameterFieldName = "Tag2";
            Parameter6.ParameterFieldName = "Monat2";

            Parameter1.CurrentValues.Add(Param1);
            Parameter2.CurrentValues.Add(Param2);
            Parameter3.CurrentValues.Add(Param3);
            Parameter4.CurrentValues.Add(Param4);
            Parameter5.CurrentValues.Add(Param5);
            Parameter6.CurrentValues.Add(Param6);

            Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new ParameterFields();

            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter1);
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter2);
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter3);
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter4);
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter5);
            Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter6);
            
            // The texts are "Kunde", "KundeAP" and "KundeAP_KD". All six parameters are attached
            // whichever report is chosen.
            if (Auswertung.CompareTo("Kunde") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage;
                Form1.Caption = "Geburtstagsliste";
            }
            else if (Auswertung.CompareTo("KundeAP") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage1;
                Form1.Caption = "Geburtstagsliste Ansprechpartner";
            }
            else if (Auswertung.CompareTo("KundeAP_KD") == 0)
            {
                Form1.ImpCrystalReportViewer1.ReportSource = Abfrage2;
                Form1.Caption = "Geburtstagsliste Ansprechpartner nach Kunden";
            }

            Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
            Form1.ImpCrystalReportViewer1.Height = 700;

            Form1.ImpCrystalReportViewer1.Width = 1024;
            Form1.Show();

            Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);

        }

        /// <summary>
        /// Standard data module constructor that passes the owner on to TDataModule.
        /// </summary>
        public TParameterAbreise_Ankunftsliste(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {

        }

        /// <summary>
        /// Constructor exposed under the Delphi name CreateNew. It forwards Dummy and the
        /// TCreateNewDataModule value unchanged to the base data module.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateNew")]
        public TParameterAbreise_Ankunftsliste(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCreateNewDataModule)0)] [System.Runtime.InteropServices.In] Borland.Vcl.TCreateNewDataModule a)
            : base(AOwner, Dummy, a)
        {

        }

    	/// <summary>
    	/// Metaclass for this data module. It lets the Delphi runtime treat
    	/// TParameterAbreise_Ankunftsliste as a class reference, the same way TDataModule.Meta does
    	/// for the base class.
    	/// </summary>
    	public new class Meta : TDataModule.Meta
    	{
    		/// <summary>
    		/// A single shared metaclass instance, created when the type is first used and hiding
    		/// the inherited Instance.
    		/// </summary>
    		public static new Meta Instance = new Meta();

    		public Meta()
    		{
    			// Points the metaclass at this concrete type, so creations through the class
    			// reference produce TParameterAbreise_Ankunftsliste and not the base data module.
    			FInstanceTypeHandle = typeof(TParameterAbreise_Ankunftsliste).TypeHandle;
    		}
    	}
    }
}
