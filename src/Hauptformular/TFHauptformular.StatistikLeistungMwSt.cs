/*
 * Event handlers of the main form for statistics, bookkeeping evaluations and service price entry.
 * Most handlers read trimmed control texts and turn the caption of a parameter group box into
 * fixed key strings. They pass everything by reference to a static display method in another unit,
 * so the caption text selects the report and only an exact match triggers one. The date edit boxes
 * share one pattern: each key release reformats the text through Datum_Erzeugen, and each exit
 * finalizes it through Datum_Erzeugen_Exit. The two price exit handlers are a pair of mutually
 * exclusive VAT modes, and each clears the other's checkbox and result field before computing its
 * own.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Hauptformular
{
    public partial class TFHauptformular : TForm
    {
        /// <summary>
        /// Runs a bookkeeping open-items report chosen by the caption of
        /// GBBuchhaltungAuswertungParameter. Anything happens only when the first option of
        /// RGStatistikAusgabeart is selected, and only for the five captions tested below; any
        /// other caption or option leaves the handler with no effect. All values go by reference,
        /// so the callee may change them, but the locals are discarded afterwards.
        /// </summary>
        public void BtBuchhaltungAuswertungOKClick(object Sender)
        {
            string Parameter_Auswertung = SysUtils.Trim(GBBuchhaltungAuswertungParameter.Caption);
            string Datum_Von = SysUtils.Trim(EAuswertungBHVon.Text);
            string Datum_Bis = SysUtils.Trim(EAuswertungBHBis.Text);
            string Parameter_Datum;
            string Abgrenzungspositionen;
            // The accrual checkbox becomes a one-character flag: "X" when checked, empty
            // otherwise. The callee receives it as a string, not a bool.
            if (CBAuswertungBHAbg.Checked == true)
            {
                Abgrenzungspositionen = "X";
            }
            else
            {
                Abgrenzungspositionen = "";
            }
            string Sortierung;
            // Index 0 sorts by customer; every other index, including -1 when nothing is selected,
            // sorts by "RDatum".
            if (RGSortierung2.ItemIndex == 0)
                Sortierung = "Kunde";
            else
                Sortierung = "RDatum";

            string Kundennummer = SysUtils.Trim(EAuswertungBHKundeNr.Text);
            if (RGStatistikAusgabeart.ItemIndex == 0)
            {
                // Each branch differs only in the key stored in Parameter_Datum, which
                // AuswertungOPListenAnzeigen receives. The captions must match the group box text
                // exactly after trimming, including case.
                if (Parameter_Auswertung == "Parameter OP Direktinkasso")
                {
                    Parameter_Datum = "InkassoOP";
                    ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen.AuswertungOPListenAnzeigen(ref Parameter_Datum, ref Datum_Von, ref Datum_Bis, ref Abgrenzungspositionen, ref Sortierung);
                }
                else if (Parameter_Auswertung == "Parameter OP Barverkauf")
                {
                    Parameter_Datum = "BarverkaufOP";
                    ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen.AuswertungOPListenAnzeigen(ref Parameter_Datum, ref Datum_Von, ref Datum_Bis, ref Abgrenzungspositionen, ref Sortierung);
                }
                else if (Parameter_Auswertung == "Parameter Offene Posten Kunden")
                {
                    Parameter_Datum = "KundenOP";
                    ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen.AuswertungOPListenAnzeigen(ref Parameter_Datum, ref Datum_Von, ref Datum_Bis, ref Abgrenzungspositionen, ref Sortierung);
                }
                else if (Parameter_Auswertung == "Parameter Offene Posten Veranstalter")
                {
                    Parameter_Datum = "VeranstalterOP";
                    ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen.AuswertungOPListenAnzeigen(ref Parameter_Datum, ref Datum_Von, ref Datum_Bis, ref Abgrenzungspositionen, ref Sortierung);
                }
                else if (Parameter_Auswertung == "Parameter Offene Posten Kunde\\Veranstalter")
                {
                    Parameter_Datum = "KundenVeranstalterOP";
                    ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen.AuswertungOPListenAnzeigen(ref Parameter_Datum, ref Datum_Von, ref Datum_Bis, ref Abgrenzungspositionen, ref Sortierung);
                }
            }
        }
        /// <summary>
        /// Key codes 40 and 38 are the Windows virtual-key codes for Down and Up arrow. Moving the
        /// selection by keyboard therefore refreshes the shown evaluations just as a mouse click
        /// does in the handler below.
        /// </summary>
        public void LBBuchhaltungAuswertungListenKeyUp(object Sender, ref ushort Key, TShiftState Shift)
        {
            if (Key == 40 || Key == 38)
            {
                BuchhaltungAuswertungen.Units.BuchhaltungAuswertungen.Buchhaltung_Auswertungen.BuchhaltungAuswertungenAnzeigen();
            }
        }
        public void LBBuchhaltungAuswertungListenClick(object Sender)
        {
            BuchhaltungAuswertungen.Units.BuchhaltungAuswertungen.Buchhaltung_Auswertungen.BuchhaltungAuswertungenAnzeigen();
        }
        /// <summary>
        /// Same arrow-key rule as for the evaluation list, but this list refreshes through
        /// BuchhaltungHauptbereicheAnzeigen.
        /// </summary>
        public void LBBuchhaltungAuswertungKategorieKeyUp(object Sender, ref ushort Key, TShiftState Shift)
        {
            if (Key == 40 || Key == 38)
            {
                BuchhaltungAuswertungen.Units.BuchhaltungAuswertungen.Buchhaltung_Auswertungen.BuchhaltungHauptbereicheAnzeigen();
            }           
        }
        public void LBBuchhaltungAuswertungKategorieClick(object Sender)
        {
            BuchhaltungAuswertungen.Units.BuchhaltungAuswertungen.Buchhaltung_Auswertungen.BuchhaltungHauptbereicheAnzeigen();
        }
        /// <summary>
        /// Computes a net price plus VAT when the rate field is left. Nothing happens unless
        /// CBLeistungPlusMwSt is checked; then the inclusive mode is switched off and its result
        /// cleared. Example with quantity 2, unit price 50, fee 5, rate 19 and neither flat-rate
        /// box checked: fee 10, price 100, VAT 100 × 19 / 100 = 19, shown as 19.00, total 119 + 10
        /// = 129.00.
        /// </summary>
        public void ELeistungPlusMwSt1Exit(object Sender)
        {
            if (CBLeistungPlusMwSt.Checked == true)
            {
                CBLeistungInklusiveMwSt.Checked = false;
                ELeistungInklusiveMwSt2.Text = "";

                string gesamtpreis1;
                string mwstbetrag;
                string gebuehr;
                string mwstsatz;
                string anzahl;
                string einzelpreis;
                gebuehr = SysUtils.Trim(ELeistungGebuehr.Text);
                mwstsatz = SysUtils.Trim(EServiceMwSt.Text);
                einzelpreis = SysUtils.Trim(ELeistungEinzelpreis.Text);
                anzahl = SysUtils.Trim(ELeistungAnzahl.Text);

                // An empty or zero quantity is replaced by 1, both locally and in the edit box.
                // The multiplications below then never zero out the amounts, and the user sees the
                // quantity that was used.
                if (anzahl == "" || anzahl == "0")
                {
                    anzahl = "1";
                    ELeistungAnzahl.Text = "1";
                }
                // The two flat-rate checkboxes decide which amounts scale with the quantity.
                // CBEPreisPauschal keeps the unit price as entered, and CBLeistungPauschal keeps
                // the fee as entered. The four exclusive combinations are handled one by one, and
                // products go through Ueberlaufpruefung before being turned back into strings.
                if (CBEPreisPauschal.Checked == false && CBLeistungPauschal.Checked == false)
                {
                    gebuehr = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(gebuehr) * SysUtils.StrToFloat(anzahl)));
                    mwstsatz = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(mwstsatz) * SysUtils.StrToFloat(anzahl)));
                    einzelpreis = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(einzelpreis) * SysUtils.StrToFloat(anzahl)));
                }
                if (CBEPreisPauschal.Checked == true && CBLeistungPauschal.Checked == false)
                {
                    gebuehr = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(gebuehr) * SysUtils.StrToFloat(anzahl)));
                    mwstsatz = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(mwstsatz) * SysUtils.StrToFloat(anzahl)));
                    einzelpreis = SysUtils.FloatToStr(SysUtils.StrToFloat(einzelpreis));
                }
                // When only the service is flat-rate, mwstsatz keeps the raw EServiceMwSt text
                // instead of being multiplied.
                if (CBEPreisPauschal.Checked == false && CBLeistungPauschal.Checked == true)
                {
                    gebuehr = SysUtils.FloatToStr(SysUtils.StrToFloat(gebuehr));
                    einzelpreis = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(einzelpreis) * SysUtils.StrToFloat(anzahl)));
                }
                if (CBEPreisPauschal.Checked == true && CBLeistungPauschal.Checked == true)
                {
                    gebuehr = SysUtils.FloatToStr(SysUtils.StrToFloat(gebuehr));
                    einzelpreis = SysUtils.FloatToStr(SysUtils.StrToFloat(einzelpreis));
                }
                // Round-trips the price through float and back, so einzelpreis holds FloatToStr's
                // formatting of the value.
                einzelpreis = SysUtils.FloatToStr(SysUtils.StrToFloat(einzelpreis));

                if (CBLeistungPlusMwSt.Checked == true)
                {
                    // The VAT rate is read from ELeistungPlusMwSt1, not from mwstsatz. The
                    // percentage is applied to the price only, and the fee is added afterwards
                    // without VAT.
                    mwstbetrag = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(einzelpreis) * SysUtils.StrToFloat(ELeistungPlusMwSt1.Text) / 100d));
                    // Format with "%8.2f" pads to eight characters with two decimals. Trim strips
                    // the leading padding before the text goes into the edit box.
                    ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(mwstbetrag) }));
                    gesamtpreis1 = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(einzelpreis) + SysUtils.StrToFloat(mwstbetrag)));
                    ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(gesamtpreis1) + SysUtils.StrToFloat(gebuehr) }));
                    // The other VAT field is zeroed, here and in the similar lines below.
                    ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { 0d }));
                }
                // If the checkbox reads unchecked at this point, no VAT is shown and the total is
                // just price plus fee.
                if (CBLeistungPlusMwSt.Checked == false)
                {
                    ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { 0d }));
                    ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(einzelpreis) + SysUtils.StrToFloat(gebuehr) }));
                    ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { 0d }));
                }
            }
        }
        /// <summary>
        /// Mirror of ELeistungPlusMwSt1Exit for prices that already contain VAT. It runs only when
        /// CBLeistungInklusiveMwSt is checked, switches the plus-VAT mode off, and scales fee and
        /// price the same way. It then extracts the VAT contained in the price. The total is price
        /// plus fee, because the VAT is already inside the price.
        /// </summary>
        public void ELeistungInklusiveMwSt1Exit(object Sender)
        {
            if (CBLeistungInklusiveMwSt.Checked == true)
            {
                CBLeistungPlusMwSt.Checked = false;
                ELeistungPlusMwSt2.Text = "";

                string mwstbetrag;
                string gebuehr;
                string mwstsatz;
                string anzahl;
                string einzelpreis;

                gebuehr = SysUtils.Trim(ELeistungGebuehr.Text);
                mwstsatz = SysUtils.Trim(EServiceMwSt.Text);
                einzelpreis = SysUtils.Trim(ELeistungEinzelpreis.Text);
                anzahl = SysUtils.Trim(ELeistungAnzahl.Text);
                // Same quantity default as in the plus-VAT handler: empty or "0" becomes 1 and is
                // written back.
                if (anzahl == "" || anzahl == "0")
                {
                    anzahl = "1";
                    ELeistungAnzahl.Text = "1";
                }
                if (CBEPreisPauschal.Checked == false && CBLeistungPauschal.Checked == false)
                {
                    gebuehr = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(gebuehr) * SysUtils.StrToFloat(anzahl)));
                    mwstsatz = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(mwstsatz) * SysUtils.StrToFloat(anzahl)));
                    einzelpreis = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(einzelpreis) * SysUtils.StrToFloat(anzahl)));
                }
                if (CBEPreisPauschal.Checked == true && CBLeistungPauschal.Checked == false)
                {
                    gebuehr = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(gebuehr) * SysUtils.StrToFloat(anzahl)));
                    mwstsatz = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(mwstsatz) * SysUtils.StrToFloat(anzahl)));
                    einzelpreis = SysUtils.FloatToStr(SysUtils.StrToFloat(einzelpreis));
                }
                if (CBEPreisPauschal.Checked == false && CBLeistungPauschal.Checked == true)
                {
                    gebuehr = SysUtils.FloatToStr(SysUtils.StrToFloat(gebuehr));
                    einzelpreis = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(einzelpreis) * SysUtils.StrToFloat(anzahl)));
                }
                if (CBEPreisPauschal.Checked == true && CBLeistungPauschal.Checked == true)
                {
                    gebuehr = SysUtils.FloatToStr(SysUtils.StrToFloat(gebuehr));
                    einzelpreis = SysUtils.FloatToStr(SysUtils.StrToFloat(einzelpreis));
                }
                einzelpreis = SysUtils.FloatToStr(SysUtils.StrToFloat(einzelpreis));

                if (CBLeistungInklusiveMwSt.Checked == true)
                {
                    // Gross to net: price × 100 / (100 + rate). With price 119 and rate 19 this
                    // gives 100; with price 10 and rate 19 it gives 8.4033...
                    mwstbetrag = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(einzelpreis) * 100d / (100d + SysUtils.StrToFloat(ELeistungInklusiveMwSt1.Text))));
                    // The net amount is rounded to two decimals as text before the subtraction, so
                    // net plus VAT adds up exactly to the gross price. For price 10 and rate 19
                    // the net becomes 8.40 and the VAT 10 − 8.40 = 1.60.
                    mwstbetrag = SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(mwstbetrag) });
                    mwstbetrag = SysUtils.FloatToStr(Ueberlaufpruefung(SysUtils.StrToFloat(einzelpreis) - SysUtils.StrToFloat(mwstbetrag)));
                    ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(mwstbetrag) }));
                    ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(einzelpreis) + SysUtils.StrToFloat(gebuehr) }));
                    ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { 0d }));
                }
                // If the checkbox reads unchecked at this point, both VAT fields show zero and the
                // total is price plus fee.
                if (CBLeistungInklusiveMwSt.Checked == false)
                {
                    ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { 0d }));
                    ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(einzelpreis) + SysUtils.StrToFloat(gebuehr) }));
                    ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { 0d }));
                }
            }
        }
        /// <summary>
        /// Runs a booking statistic chosen by the caption of GBStatistikParameterAuswertungen, only
        /// when the first option of RGStatistikAusgabeart is selected. Each of the ten captions
        /// maps to a date basis in Datum_Text and a grouping in Sortierung. All branches call the
        /// same AuswertungBuchungsartAnzeigen, and unmatched captions do nothing.
        /// </summary>
        public void Button1Click(object Sender)
        {
            string Datum_Von;
            string Datum_Bis;
            string Datum_Text;
            string Statistik_Buchungsart;
            string Statistik_Status;
            string Sortierung;
            string Arbeitsfeld = SysUtils.Trim(GBStatistikParameterAuswertungen.Caption);
            Datum_Von = SysUtils.Trim(EDatumVon4.Text);
            Datum_Bis = SysUtils.Trim(EDatumBis4.Text);
            Statistik_Buchungsart = SysUtils.Trim(CBStatistikBuchungsart.Text);
            // A checked "all" status box sends the flag "X"; unchecked sends an empty string.
            if (CBStatistikStatusAlle.Checked == true)
            {
                Statistik_Status = "X";
            }
            else
            {
                Statistik_Status = "";
            }
            if (RGStatistikAusgabeart.ItemIndex == 0)
            {
                if (Arbeitsfeld == "Parameter Vorgänge Buchungsarten nach Buchungsdatum")
                {
                    Datum_Text = "Buchungsdatum";
                    Sortierung = "Buchungsart";
                    ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart.ParameterStatistik_Buchungsart.AuswertungBuchungsartAnzeigen(ref Datum_Text, ref Statistik_Buchungsart, ref Datum_Von, ref Datum_Bis, ref Sortierung, ref Statistik_Status);
                }
                else if (Arbeitsfeld == "Parameter Vorgänge Buchungsarten nach Reisedatum")
                {
                    Datum_Text = "Reisedatum";
                    Sortierung = "Buchungsart";
                    ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart.ParameterStatistik_Buchungsart.AuswertungBuchungsartAnzeigen(ref Datum_Text, ref Statistik_Buchungsart, ref Datum_Von, ref Datum_Bis, ref Sortierung, ref Statistik_Status);
                }
                else if (Arbeitsfeld == "Parameter Vorgänge Status nach Buchungsdatum")
                {
                    Datum_Text = "Buchungsdatum";
                    Sortierung = "Status";
                    ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart.ParameterStatistik_Buchungsart.AuswertungBuchungsartAnzeigen(ref Datum_Text, ref Statistik_Buchungsart, ref Datum_Von, ref Datum_Bis, ref Sortierung, ref Statistik_Status);
                }
                else if (Arbeitsfeld == "Parameter Vorgänge Status nach Reisedatum")
                {
                    Datum_Text = "Reisedatum";
                    Sortierung = "Status";
                    ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart.ParameterStatistik_Buchungsart.AuswertungBuchungsartAnzeigen(ref Datum_Text, ref Statistik_Buchungsart, ref Datum_Von, ref Datum_Bis, ref Sortierung, ref Statistik_Status);
                }
                else if (Arbeitsfeld == "Parameter Umsatz Reisetyp nach Buchungsdatum")
                {
                    Datum_Text = "Buchungsdatum";
                    Sortierung = "Reisetyp";
                    ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart.ParameterStatistik_Buchungsart.AuswertungBuchungsartAnzeigen(ref Datum_Text, ref Statistik_Buchungsart, ref Datum_Von, ref Datum_Bis, ref Sortierung, ref Statistik_Status);
                }
                else if (Arbeitsfeld == "Parameter Umsatz Reisetyp nach Reisedatum")
                {
                    Datum_Text = "Reisedatum";
                    Sortierung = "Reisetyp";
                    ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart.ParameterStatistik_Buchungsart.AuswertungBuchungsartAnzeigen(ref Datum_Text, ref Statistik_Buchungsart, ref Datum_Von, ref Datum_Bis, ref Sortierung, ref Statistik_Status);
                }
                else if (Arbeitsfeld == "Parameter Umsatz Reisetyp nach Buchungsdatum inkl. Inkasso")
                {
                    Datum_Text = "BuchungsdatumInkasso";
                    Sortierung = "Reisetyp";
                    ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart.ParameterStatistik_Buchungsart.AuswertungBuchungsartAnzeigen(ref Datum_Text, ref Statistik_Buchungsart, ref Datum_Von, ref Datum_Bis, ref Sortierung, ref Statistik_Status);
                }
                else if (Arbeitsfeld == "Parameter Umsatz Reisetyp nach Reisedatum inkl. Inkasso")
                {
                    Datum_Text = "ReisedatumInkasso";
                    Sortierung = "Reisetyp";
                    ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart.ParameterStatistik_Buchungsart.AuswertungBuchungsartAnzeigen(ref Datum_Text, ref Statistik_Buchungsart, ref Datum_Von, ref Datum_Bis, ref Sortierung, ref Statistik_Status);
                }
                else if (Arbeitsfeld == "Parameter Umsatz Serviceentgelt nach Buchungsdatum")
                {
                    // For service fee revenue, the booking type chosen in CBStatistikBuchungsart
                    // is overwritten with "BDatum" here and "RDatum" in the next branch. The
                    // selected booking type therefore has no effect on these two reports.
                    Datum_Text = "Buchungsdatum";
                    Sortierung = "Serviceentgelt";
                    Statistik_Buchungsart = "BDatum";
                    ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart.ParameterStatistik_Buchungsart.AuswertungBuchungsartAnzeigen(ref Datum_Text, ref Statistik_Buchungsart, ref Datum_Von, ref Datum_Bis, ref Sortierung, ref Statistik_Status);
                }
                else if (Arbeitsfeld == "Parameter Umsatz Serviceentgelt nach Reisedatum")
                {
                    Datum_Text = "Reisedatum";
                    Sortierung = "Serviceentgelt";
                    Statistik_Buchungsart = "RDatum";
                    ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart.ParameterStatistik_Buchungsart.AuswertungBuchungsartAnzeigen(ref Datum_Text, ref Statistik_Buchungsart, ref Datum_Von, ref Datum_Bis, ref Sortierung, ref Statistik_Status);
                }
            }
        }

        /// <summary>
        /// Leaving the field hands the trimmed text to Datum_Erzeugen_Exit and writes its result
        /// back trimmed. EDatumVon4, EDatumBis3 and EDatumVon3 repeat this pattern.
        /// </summary>
        public void EDatumBis4Exit(object Sender)
        {
            string Datumfeld_Text = SysUtils.Trim(EDatumBis4.Text);
            string Datum1_Text = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumfeld_Text);
            EDatumBis4.Text = SysUtils.Trim(Datum1_Text);

        }
        /// <summary>
        /// After each key release, the current text and the key code go to Datum_Erzeugen, and its
        /// result replaces the field content. The key code is converted to its decimal digits, such
        /// as "48".
        /// </summary>
        public void EDatumBis4KeyUp(object Sender, ref ushort Key, TShiftState Shift)
        {
            int Puffer;
            string Datum_Inhalt = SysUtils.Trim(EDatumBis4.Text);
            String Zeichen_Text = Convert.ToString(Key);
            string Datum_Zeichenkette = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datum_Inhalt, ref Zeichen_Text);
            // The caret position is the length of the returned string before trimming, or 0 when
            // the result is null. It is set after Text is replaced, so typing continues at the end
            // of the rebuilt date.
            Puffer = Datum_Zeichenkette?.Length ?? 0;
            EDatumBis4.Text = SysUtils.Trim(Datum_Zeichenkette);
            EDatumBis4.SelStart = Puffer;

        }
        public void EDatumVon4Exit(object Sender)
        {
            string Datumfeld_Text = SysUtils.Trim(EDatumVon4.Text);
            string Datum1_Text = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumfeld_Text);           
            EDatumVon4.Text = SysUtils.Trim(Datum1_Text);
        }
        /// <summary>
        /// Same keystroke handling as EDatumBis4KeyUp, for the start date of the range.
        /// </summary>
        public void EDatumVon4KeyUp(object Sender, ref ushort Key, TShiftState Shift)
        {
            int Puffer;
            string Datum_Inhalt = SysUtils.Trim(EDatumVon4.Text);
            String Zeichen_Text = Convert.ToString(Key);
            string Datum_Zeichenkette = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datum_Inhalt, ref Zeichen_Text);
            Puffer = Datum_Zeichenkette?.Length ?? 0;
            EDatumVon4.Text = SysUtils.Trim(Datum_Zeichenkette);
            EDatumVon4.SelStart = Puffer;
        }
        /// <summary>
        /// Builds an account sheet from the bank account combo box, the account number and the date
        /// range. Unlike the other report buttons, it does not check RGStatistikAusgabeart.
        /// </summary>
        public void BtOK3Click(object Sender)
        {
            string Bankkonto = SysUtils.Trim(CBBank.Text);
            string Kontennummer = SysUtils.Trim(EStatistikKontoNr2.Text);
            string Datum_Von = SysUtils.Trim(EDatumVon3.Text);
            string Datum_Bis = SysUtils.Trim(EDatumBis3.Text);

            ParameterStatistikKontenblatt.Units.ParameterStatistikKontenblatt.ParameterStatistik_Kontenblatt.AuswertungKontenblattAnzeigen(ref Bankkonto, ref Kontennummer, ref Datum_Von, ref Datum_Bis);
        }
        /// <summary>
        /// The callee receives two empty strings by reference, and the handler does nothing with
        /// them after the call. What the exit check does is left to
        /// AuswertungKontenblattKonto2Exit.
        /// </summary>
        public void EStatistikKontoNr2Exit(object Sender)
        {
            string Bankkonto = "";
            string Kontonummer = "";
            ParameterStatistikKontenblatt.Units.ParameterStatistikKontenblatt.ParameterStatistik_Kontenblatt.AuswertungKontenblattKonto2Exit(ref Bankkonto, ref Kontonummer);


        }
        /// <summary>
        /// Counterpart for the first account number field, delegating to
        /// AuswertungKontenblattKonto1Exit with the same two empty strings.
        /// </summary>
        public void EStatistikKontoNrExit(object Sender)
        {
            string Bankkonto = "";
            string Kontonummer = "";
            ParameterStatistikKontenblatt.Units.ParameterStatistikKontenblatt.ParameterStatistik_Kontenblatt.AuswertungKontenblattKonto1Exit(ref Bankkonto, ref Kontonummer);
        }

        public void EDatumBis3Exit(object Sender)
        {
            string Datumfeld_Text = SysUtils.Trim(EDatumBis3.Text);
            string Datum1_Text = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumfeld_Text);
            EDatumBis3.Text = SysUtils.Trim(Datum1_Text);
        }
        /// <summary>
        /// Keystroke handling for the end date of the account-sheet range, with the same caret rule
        /// as EDatumBis4KeyUp.
        /// </summary>
        public void EDatumBis3KeyUp(object Sender, ref ushort Key, TShiftState Shift)
        {
            int Puffer;
            string Datum_Inhalt = SysUtils.Trim(EDatumBis3.Text);
            String Zeichen_Text = Convert.ToString(Key);
            string Datum_Zeichenkette = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datum_Inhalt, ref Zeichen_Text);
            Puffer = Datum_Zeichenkette?.Length ?? 0;
            EDatumBis3.Text = SysUtils.Trim(Datum_Zeichenkette);
            EDatumBis3.SelStart = Puffer;
        }
        /// <summary>
        /// Exit handling for the start date of the account-sheet range, following the same pattern
        /// as EDatumBis4Exit.
        /// </summary>
        public void EDatumVon3Exit(object Sender)
        {
            string Datumfeld_Text = SysUtils.Trim(EDatumVon3.Text);
            string Datum1_Text = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumfeld_Text);
            EDatumVon3.Text = SysUtils.Trim(Datum1_Text);

        }
        public void EDatumVon3KeyUp(object Sender, ref ushort Key, TShiftState Shift)
        {
            int Puffer;
            string Datum_Inhalt = SysUtils.Trim(EDatumVon3.Text);
            String Zeichen_Text = Convert.ToString(Key);
            string Datum_Zeichenkette = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datum_Inhalt, ref Zeichen_Text);
            Puffer = Datum_Zeichenkette?.Length ?? 0;
            EDatumVon3.Text = SysUtils.Trim(Datum_Zeichenkette);
            EDatumVon3.SelStart = Puffer;
        }
        /// <summary>
        /// Runs a customer-related statistic for the customer number and date range, only for the
        /// first option of RGStatistikAusgabeart. Both known captions call the same method and
        /// differ only in the key in Datum_Text: "Kundenbezogen" or "Kundendaten".
        /// </summary>
        public void BtOK2Click(object Sender)
        {
            string Arbeitsfeld = SysUtils.Trim(GBStatistikParameterAuswertungen.Caption);
            string Datum_Von = SysUtils.Trim(EDatumVon2.Text);
            string Datum_Bis = SysUtils.Trim(EDatumBis2.Text);
            string Datum_Text;
            string Kundennummer = SysUtils.Trim(EStatistikKundeNr.Text);
            if (RGStatistikAusgabeart.ItemIndex == 0)
            {
                if (Arbeitsfeld == "Parameter Vorgänge für Kunden")
                {
                    Datum_Text = "Kundenbezogen";
                    ParameterStatistikMitKundenNrUnit.Units.ParameterStatistikMitKundenNrUnit.ParameterStatistik_MitKundenNr.AuswertungStatistikBuchungenKundenbezogen(ref Kundennummer, ref Datum_Von, ref Datum_Bis, ref Datum_Text);
                }
                else if (Arbeitsfeld == "Parameter Kundendaten")
                {
                    Datum_Text = "Kundendaten";
                    ParameterStatistikMitKundenNrUnit.Units.ParameterStatistikMitKundenNrUnit.ParameterStatistik_MitKundenNr.AuswertungStatistikBuchungenKundenbezogen(ref Kundennummer, ref Datum_Von, ref Datum_Bis, ref Datum_Text);
                }
            }
        }
    }
}
