/*
 * Event handlers for a main form's statistics and marketing area. Date fields for the statistics
 * range are rewritten on each key release and on leaving the field, through shared helpers in
 * another module. The OK button reads a group box caption, a from/to pair, a date and a combo
 * text, and picks a report routine by matching that caption exactly. Marketing list boxes take key
 * values from data-bound grids, and their grids are reloaded when a category is chosen. The rest
 * opens web and mail links, toggles grid sort order and sums a price. Lookups reuse the data
 * module's shared general-purpose query.
 */
namespace Hauptformular
{
    using System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Delphi;
    using System;
    public partial class TFHauptformular : TForm
    {
        /// <summary>
        /// Trims the customer number and passes it, with a result string that starts as null, to
        /// the external statistics routine by reference. Whatever the callee writes back into
        /// either variable is not read here, so any display or validation effect happens inside
        /// that routine.
        /// </summary>
        public void EStatistikKundeNrExit(object Sender) {
            string Kundennummer;
            string Erg = null;
            Kundennummer = Borland.Vcl.Units.SysUtils.Trim(EStatistikKundeNr.Text);
            ParameterStatistikMitKundenNrUnit.Units.ParameterStatistikMitKundenNrUnit.ParameterStatistik_MitKundenNr.AuswertungStatistikKundenNrExit(ref Kundennummer, ref Erg);
        } /* EStatistikKundeNrExit */
        
        /// <summary>
        /// On leaving the field, the trimmed text goes to the date helper's exit variant and its
        /// trimmed result replaces the field text. What that result looks like, for example a
        /// completed or rejected date, is decided entirely by the helper.
        /// </summary>
        public void EDatumBis2Exit(object Sender) {
            string Test;
            Test = Borland.Vcl.Units.SysUtils.Trim(EDatumBis2.Text);
            EDatumBis2.Text = Borland.Vcl.Units.SysUtils.Trim(Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Test));
        } /* EDatumBis2Exit */
        
        /// <summary>
        /// Reformats the date field after every key release. The current trimmed text and the key
        /// code are handed to the date helper. The key code is passed as its decimal digits, so the
        /// code 49 arrives as "49". The helper's result becomes the new text. The caret is then put
        /// at the result's length, so typing continues at the end. A null result gives a caret
        /// position of 0.
        /// </summary>
        public void EDatumBis2KeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            string Test;
            string Test2;
            string Ergebnis;
            int Anzahl;
            Test = Borland.Vcl.Units.SysUtils.Trim(EDatumBis2.Text);
            Test2 = Key.ToString();
            Ergebnis = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Test, ref Test2);
            // The length is measured before trimming, so leading or trailing blanks in the
            // helper's result still count toward the caret position.
            Anzahl =  Ergebnis?.Length ?? 0;
            EDatumBis2.Text = Borland.Vcl.Units.SysUtils.Trim(Ergebnis);
            EDatumBis2.SelStart = Anzahl;
        } /* EDatumBis2KeyUp */
        
        /// <summary>
        /// Same exit handling as the other date fields: the helper's exit variant rewrites the
        /// trimmed text of the second from-date field.
        /// </summary>
        public void EDatumVon2Exit(object Sender) {
            string Test;
            Test = Borland.Vcl.Units.SysUtils.Trim(EDatumVon2.Text);
            EDatumVon2.Text = Borland.Vcl.Units.SysUtils.Trim(Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Test));
        } /* EDatumVon2Exit */
        
        /// <summary>
        /// Key-up counterpart for the second from-date field. It follows the same steps as the
        /// to-date field: the text and key code go to the helper, the result replaces the text and
        /// the caret moves to the end of the untrimmed result.
        /// </summary>
        public void EDatumVon2KeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            string Test;
            string Test2;
            string Ergebnis;
            int Anzahl;
            Test = Borland.Vcl.Units.SysUtils.Trim(EDatumVon2.Text);
            Test2 = Key.ToString();
            Ergebnis = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Test, ref Test2);
            Anzahl =  Ergebnis?.Length ?? 0;
            EDatumVon2.Text = Borland.Vcl.Units.SysUtils.Trim(Ergebnis);
            EDatumVon2.SelStart = Anzahl;
        } /* EDatumVon2KeyUp */
        
        /// <summary>
        /// Runs one report, chosen by the group box caption and the output-type radio group. With
        /// index 0, the caption is compared to a fixed list of captions from top to bottom. The
        /// first exact match sets a mode string and calls the report routine that goes with it. A
        /// caption that matches nothing does nothing. With index 1, only the branch-customer
        /// caption leads to work, an export by branch key. Any other index, including none selected
        /// (-1), does nothing.
        /// </summary>
        public void BTOKClick(object Sender) {
            string Parameter;
            string VadeMecum;
            string Bis;
            string Datum;
            string Ausgabeart;
            string Mitarbeiter;
            string Ergebnis;
            string Ergebnis2;
            // The caption text is the only selector. The comparisons are ordinal, so they are
            // case- and accent-sensitive. Changing a caption's wording without changing the
            // matching string here makes that report unreachable.
            Parameter = Borland.Vcl.Units.SysUtils.Trim(GBStatistikParameterAuswertungen.Caption);
            // Holds the trimmed text of the from field. It is passed by reference, together with
            // the to field, to every report routine except the index-1 export.
            VadeMecum = Borland.Vcl.Units.SysUtils.Trim(EStatistikVon.Text);
            Bis = Borland.Vcl.Units.SysUtils.Trim(EStatistikBis.Text);
            Datum = Borland.Vcl.Units.SysUtils.Trim(EStatistikDatum.Text);
            // Starts empty. Each branch sets its own mode before calling, and the IATA branch
            // deliberately leaves it empty. The value is passed by reference, so a callee may
            // change it.
            Ausgabeart =  "";
            // The combo text serves different purposes depending on the branch. It is an employee
            // in the budgeting branches, a branch name in the branch-customer branches and a
            // campaign name in the marketing-action branch, as the empty-value messages show.
            Mitarbeiter = Borland.Vcl.Units.SysUtils.Trim(ComBStatistikMitarbeiter.Text);
            // Only index 0 enters the dispatch chain. Every other index, including -1, falls to
            // the else branch, which additionally requires index 1.
            if ((RGStatistikAusgabeart.ItemIndex == 0)) {
                // The departure and arrival lists, and the two per-employee case counts, share one
                // report routine. They differ only in the mode string passed in: "Abreise",
                // "Ankunft", "AnzahlVorgaengeB" or "AnzahlVorgaengeR".
                if ((string.CompareOrdinal(Parameter, "Parameter Abreiseliste") == 0)) {
                    Ausgabeart = "Abreise";
                    ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungAbreiselisteAnkunftslisteAnzeigen(ref Ausgabeart, ref VadeMecum, ref Bis);
                }
                else {
                    if ((string.CompareOrdinal(Parameter, "Parameter Ankunftsliste") == 0)) {
                        Ausgabeart = "Ankunft";
                        ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungAbreiselisteAnkunftslisteAnzeigen(ref Ausgabeart, ref VadeMecum, ref Bis);
                    }
                    else {
                        if ((string.CompareOrdinal(Parameter, "Parameter Anzahl Vorgänge nach Buchungsdatum pro Mitarbeiter") == 0)) {
                            Ausgabeart = "AnzahlVorgaengeB";
                            ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungAbreiselisteAnkunftslisteAnzeigen(ref Ausgabeart, ref VadeMecum, ref Bis);
                        }
                        else {
                            if ((string.CompareOrdinal(Parameter, "Parameter Anzahl Vorgänge nach Reisedatum pro Mitarbeiter") == 0)) {
                                Ausgabeart = "AnzahlVorgaengeR";
                                ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungAbreiselisteAnkunftslisteAnzeigen(ref Ausgabeart, ref VadeMecum, ref Bis);
                            }
                            else {
                                if ((string.CompareOrdinal(Parameter, "Parameter Vorgänge nach Reisedatum") == 0)) {
                                    Ausgabeart = "Reisedatum";
                                    // Both result strings are reset to empty before the
                                    // by-reference call. Nothing reads them afterwards, so this
                                    // branch ignores any values the callee returns in them.
                                    Ergebnis = "";
                                    Ergebnis2 = "";
                                    ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungVorgaengeNachReisedatum(ref Ausgabeart, ref VadeMecum, ref Bis, ref Ergebnis, ref Ergebnis2);
                                }
                                else {
                                    // This branch passes the mode "Reisedatum", the same mode as
                                    // the case branch above, but to a different routine. The
                                    // routine, not the mode string alone, decides which report is
                                    // produced.
                                    if ((string.CompareOrdinal(Parameter, "Parameter Buchungen nach Reisedatum") == 0)) {
                                        Ausgabeart = "Reisedatum";
                                        ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungBuchungenNachReisedatumBuchungsdatum(ref Ausgabeart, ref VadeMecum, ref Bis);
                                    }
                                    else {
                                        if ((string.CompareOrdinal(Parameter, "Parameter Buchungen nach Buchungsdatum") == 0)) {
                                            Ausgabeart = "Buchungsdatum";
                                            ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungBuchungenNachReisedatumBuchungsdatum(ref Ausgabeart, ref VadeMecum, ref Bis);
                                        }
                                        else {
                                            // The IATA list is called with an empty mode string.
                                            // It receives only the from/to range.
                                            if ((string.CompareOrdinal(Parameter, "Parameter IATA Liste") == 0)) {
                                                Ausgabeart = "";
                                                ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungBuchungenIATAListe(ref Ausgabeart, ref VadeMecum, ref Bis);
                                            }
                                            else {
                                                // The revenue reports are the only ones that also
                                                // receive the separate date field as a fourth
                                                // argument. Seven captions share the employee
                                                // revenue routine. They differ only in the mode
                                                // passed: monthly by booking or travel date, by
                                                // employee, or by branch and employee.
                                                if ((string.CompareOrdinal(Parameter, "Parameter Umsatz nach Buchungsdatum nach Monat") == 0)) {
                                                    Ausgabeart = "Buchungsdatum Monat";
                                                    ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungUmsatzMitarbeiterNachBuchungsdatumReisedatum(ref Ausgabeart, ref VadeMecum, ref Bis, ref Datum);
                                                }
                                                else {
                                                    if ((string.CompareOrdinal(Parameter, "Parameter Umsatz nach Reisedatum nach Monat") == 0)) {
                                                        Ausgabeart = "Reisedatum Monat";
                                                        ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungUmsatzMitarbeiterNachBuchungsdatumReisedatum(ref Ausgabeart, ref VadeMecum, ref Bis, ref Datum);
                                                    }
                                                    else {
                                                        if ((string.CompareOrdinal(Parameter, "Parameter Umsatz Mitarbeiter nach Buchungsdatum") == 0)) {
                                                            Ausgabeart = "Buchungsdatum";
                                                            ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungUmsatzMitarbeiterNachBuchungsdatumReisedatum(ref Ausgabeart, ref VadeMecum, ref Bis, ref Datum);
                                                        }
                                                        else {
                                                            if ((string.CompareOrdinal(Parameter, "Parameter Umsatz Mitarbeiter nach Reisedatum") == 0)) {
                                                                Ausgabeart = "Reisedatum";
                                                                ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungUmsatzMitarbeiterNachBuchungsdatumReisedatum(ref Ausgabeart, ref VadeMecum, ref Bis, ref Datum);
                                                            }
                                                            else {
                                                                if ((string.CompareOrdinal(Parameter, "Parameter Umsatz Filiale Mitarbeiter nach Buchungsdatum") == 0)) {
                                                                    Ausgabeart = "Fil Buchungsdatum";
                                                                    ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungUmsatzMitarbeiterNachBuchungsdatumReisedatum(ref Ausgabeart, ref VadeMecum, ref Bis, ref Datum);
                                                                }
                                                                else {
                                                                    if ((string.CompareOrdinal(Parameter, "Parameter Umsatz Filiale Mitarbeiter nach Reisedatum") == 0)) {
                                                                        Ausgabeart = "Fil Reisedatum";
                                                                        ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungUmsatzMitarbeiterNachBuchungsdatumReisedatum(ref Ausgabeart, ref VadeMecum, ref Bis, ref Datum);
                                                                    }
                                                                    else {
                                                                        // The mode passed here is the literal "Fil
                                                                        // Reisedatum Gebucht Am". The routine sees only this
                                                                        // string, not the caption, so its wording must match
                                                                        // what the routine checks for.
                                                                        if ((string.CompareOrdinal(Parameter, "Parameter Umsatz Filiale Mitarbeiter nach Reisedatum Gebucht Bis") == 0)) {
                                                                            Ausgabeart = "Fil Reisedatum Gebucht Am";
                                                                            ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungUmsatzMitarbeiterNachBuchungsdatumReisedatum(ref Ausgabeart, ref VadeMecum, ref Bis, ref Datum);
                                                                        }
                                                                        else {
                                                                            // The three organizer revenue reports use their own
                                                                            // routine. Two of them reuse the mode strings
                                                                            // "Buchungsdatum" and "Reisedatum" from the employee
                                                                            // branches, and the third uses "GebuchtBis".
                                                                            if ((string.CompareOrdinal(Parameter, "Parameter Umsatz Veranstalter nach Buchungsdatum") == 0)) {
                                                                                Ausgabeart = "Buchungsdatum";
                                                                                ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungUmsatzVeranstalterNachBuchungsdatumReisedatum(ref Ausgabeart, ref VadeMecum, ref Bis, ref Datum);
                                                                            }
                                                                            else {
                                                                                if ((string.CompareOrdinal(Parameter, "Parameter Umsatz Veranstalter nach Reisedatum") == 0)) {
                                                                                    Ausgabeart = "Reisedatum";
                                                                                    ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungUmsatzVeranstalterNachBuchungsdatumReisedatum(ref Ausgabeart, ref VadeMecum, ref Bis, ref Datum);
                                                                                }
                                                                                else {
                                                                                    if ((string.CompareOrdinal(Parameter, "Parameter Umsatz Veranstalter nach Reisedatum Gebucht Bis") == 0)) {
                                                                                        Ausgabeart = "GebuchtBis";
                                                                                        ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungUmsatzVeranstalterNachBuchungsdatumReisedatum(ref Ausgabeart, ref VadeMecum, ref Bis, ref Datum);
                                                                                    }
                                                                                    else {
                                                                                        // The plain budgeting reports pass the combo text
                                                                                        // through unchecked. An empty text reaches the
                                                                                        // routine as an empty string, unlike the
                                                                                        // per-employee variant below.
                                                                                        if ((string.CompareOrdinal(Parameter, "Parameter Budgetierung") == 0)) {
                                                                                            Ausgabeart = "Budgetierung";
                                                                                            ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungBudgetierung(ref Ausgabeart, ref VadeMecum, ref Bis, ref Mitarbeiter);
                                                                                        }
                                                                                        else {
                                                                                            if ((string.CompareOrdinal(Parameter, "Parameter Budgetierung nach Eingabedatum") == 0)) {
                                                                                                Ausgabeart = "BudgetierungEingabedatum";
                                                                                                ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungBudgetierung(ref Ausgabeart, ref VadeMecum, ref Bis, ref Mitarbeiter);
                                                                                            }
                                                                                            else {
                                                                                                if ((string.CompareOrdinal(Parameter, "Parameter Budgetierung nach Eingabedatum nach Mitarbeiter") == 0)) {
                                                                                                    // The per-employee budgeting report needs a
                                                                                                    // non-empty combo text. An empty one only shows a
                                                                                                    // message and runs no report.
                                                                                                    if (string.IsNullOrEmpty(Mitarbeiter)) {
                                                                                                        Borland.Vcl.Units.Dialogs.ShowMessage("Mitarbeiter darf nicht Leer sein!");
                                                                                                    }
                                                                                                    else {
                                                                                                        // The literal "Alle" is passed through unchanged.
                                                                                                        // Any other name is replaced by that user's primary
                                                                                                        // key, so the routine receives either "Alle" or a
                                                                                                        // key. For example, a user name whose row has key 17
                                                                                                        // makes the value "17".
                                                                                                        if ((!string.IsNullOrEmpty(Mitarbeiter) 
                                                                                                                    && (string.CompareOrdinal(Mitarbeiter, "Alle") != 0))) {
                                                                                                            // The shared query must be closed before its SQL is
                                                                                                            // replaced and reopened. Any result set another
                                                                                                            // caller had open on it is discarded at this point.
                                                                                                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                                                                                                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                                                                                                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"MITARBEITER_ID_PK\" from \"VERWALTUNG_MITARBEITER\" where \"USER_NAME\"=:UserName");
                                                                                                            // The user name is bound as a parameter, not
                                                                                                            // concatenated into the SQL text. Quotes or other
                                                                                                            // special characters in the name therefore cannot
                                                                                                            // change the statement.
                                                                                                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("UserName").Value = Mitarbeiter;
                                                                                                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                                                                                                            // After opening, the current record is the first
                                                                                                            // row. If several rows share the user name, the key
                                                                                                            // comes from that first row.
                                                                                                            if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount > 0)) {
                                                                                                                Mitarbeiter = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
                                                                                                            }
                                                                                                            else {
                                                                                                                Borland.Vcl.Units.Dialogs.ShowMessage("Mitarbeiter nicht vorhanden!");
                                                                                                                // An unknown user name stops the whole click
                                                                                                                // handler, so no budgeting report runs.
                                                                                                                return;
                                                                                                            }
                                                                                                        }
                                                                                                        Ausgabeart = "BudgetierungEingabedatumMitarbeiter";
                                                                                                        ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungBudgetierung(ref Ausgabeart, ref VadeMecum, ref Bis, ref Mitarbeiter);
                                                                                                    }
                                                                                                }
                                                                                                else {
                                                                                                    // On the index-0 path, the branch name text goes
                                                                                                    // unchanged to the budgeting routine, with no key
                                                                                                    // lookup. The index-1 path below looks up the branch
                                                                                                    // key and calls a different export instead.
                                                                                                    if ((string.CompareOrdinal(Parameter, "Parameter Kundendaten nach Filiale") == 0)) {
                                                                                                        if (string.IsNullOrEmpty(Mitarbeiter)) {
                                                                                                            Borland.Vcl.Units.Dialogs.ShowMessage("Filiale darf nicht Leer sein!");
                                                                                                        }
                                                                                                        else {
                                                                                                            Ausgabeart = "Kundendaten nach Filiale";
                                                                                                            ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungBudgetierung(ref Ausgabeart, ref VadeMecum, ref Bis, ref Mitarbeiter);
                                                                                                        }
                                                                                                    }
                                                                                                    else {
                                                                                                        // The campaign report requires a non-empty combo
                                                                                                        // text. The name is passed as typed to the budgeting
                                                                                                        // routine under its own mode string.
                                                                                                        if ((string.CompareOrdinal(Parameter, "Parameter Kundendaten nach Marketingaktion") == 0)) {
                                                                                                            if (string.IsNullOrEmpty(Mitarbeiter)) {
                                                                                                                Borland.Vcl.Units.Dialogs.ShowMessage("Aktion darf nicht Leer sein!");
                                                                                                            }
                                                                                                            else {
                                                                                                                Ausgabeart = "Kundendaten nach Marketingaktion";
                                                                                                                ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungBudgetierung(ref Ausgabeart, ref VadeMecum, ref Bis, ref Mitarbeiter);
                                                                                                            }
                                                                                                        }
                                                                                                        else {
                                                                                                            // The three birthday list captions share one
                                                                                                            // routine. They pass the modes "Kunde", "KundeAP"
                                                                                                            // and "KundeAP_KD" in that order. This is the last
                                                                                                            // caption in the chain, and a caption that matches
                                                                                                            // none of them does nothing.
                                                                                                            if ((string.CompareOrdinal(Parameter, "Parameter Geburtstagsliste") == 0)) {
                                                                                                                Ausgabeart = "Kunde";
                                                                                                                ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungGeburtstagsliste(ref Ausgabeart, ref VadeMecum, ref Bis);
                                                                                                            }
                                                                                                            else {
                                                                                                                if ((string.CompareOrdinal(Parameter, "Parameter Geburtstagsliste AP") == 0)) {
                                                                                                                    Ausgabeart = "KundeAP";
                                                                                                                    ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungGeburtstagsliste(ref Ausgabeart, ref VadeMecum, ref Bis);
                                                                                                                }
                                                                                                                else {
                                                                                                                    if ((string.CompareOrdinal(Parameter, "Parameter Geburtstagsliste AP nach Kunde") == 0)) {
                                                                                                                        Ausgabeart = "KundeAP_KD";
                                                                                                                        ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungGeburtstagsliste(ref Ausgabeart, ref VadeMecum, ref Bis);
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else {
                // Index 1 requires the caption to be none of the eleven listed captions. The inner
                // test then also requires the branch-customer caption, which is not in that list.
                // As a result, that caption is the only one that produces anything for index 1.
                if (((RGStatistikAusgabeart.ItemIndex == 1) 
                            && (((((((((((((((string.CompareOrdinal(Parameter, "Parameter Abreiseliste") != 0) 
                            && (string.CompareOrdinal(Parameter, "Parameter Ankunftsliste") != 0)) 
                            && (string.CompareOrdinal(Parameter, "Parameter Vorgänge nach Reisedatum") != 0)) 
                            && (string.CompareOrdinal(Parameter, "Parameter Buchungen nach Reisedatum") != 0)) 
                            && (string.CompareOrdinal(Parameter, "Parameter Buchungen nach Buchungsdatum") != 0)) 
                            && (string.CompareOrdinal(Parameter, "Parameter IATA Liste") != 0)) 
                            && (string.CompareOrdinal(Parameter, "Parameter Umsatz Mitarbeiter nach Buchungsdatum") != 0)) 
                            && (string.CompareOrdinal(Parameter, "Parameter Umsatz Mitarbeiter nach Reisedatum") != 0)) 
                            && (string.CompareOrdinal(Parameter, "Parameter Umsatz Filiale Mitarbeiter nach Buchungsdatum") != 0)) 
                            && (string.CompareOrdinal(Parameter, "Parameter Umsatz Filiale Mitarbeiter nach Reisedatum") != 0)) 
                            && (string.CompareOrdinal(Parameter, "Parameter Budgetierung") != 0)))))))) {
                    if ((string.CompareOrdinal(Parameter, "Parameter Kundendaten nach Filiale") == 0)) {
                        // An empty branch name only shows a message. No lookup or export takes
                        // place.
                        if (string.IsNullOrEmpty(Mitarbeiter)) {
                            Borland.Vcl.Units.Dialogs.ShowMessage("Filiale darf nicht Leer sein!");
                        }
                        else {
                            // The same shared query is reused, this time to look up the branch key
                            // by the branch's first name line. The name is trimmed again before it
                            // is bound.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"FILIALE_ID_PK\" from \"VERWALTUNG_FILIALE\" where \"NAME1\"=:Name1");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Name1").Value = Borland.Vcl.Units.SysUtils.Trim(Mitarbeiter);
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                            // The branch key is read from the first returned row and stored in the
                            // mode variable. The CSV export receives this as its only argument.
                            // For example, a branch row with key 3 passes "3".
                            Ausgabeart = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                            ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungKundendatenNachFilialeCSV(ref Ausgabeart);
                        }
                    }
                }
            }
        } /* BTOKClick */
        
        /// <summary>
        /// Exit handler for the statistics to-date. Like the other date fields, it replaces the
        /// trimmed text with the helper's exit result.
        /// </summary>
        public void EStatistikBisExit(object Sender) {
            string Test;
            Test = Borland.Vcl.Units.SysUtils.Trim(EStatistikBis.Text);
            EStatistikBis.Text = Borland.Vcl.Units.SysUtils.Trim(Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Test));
        } /* EStatistikBisExit */
        
        /// <summary>
        /// Key-up handler for the statistics to-date. The result of this rewrite is what the OK
        /// button later reads as the upper bound.
        /// </summary>
        public void EStatistikBisKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            string Test;
            string Test2;
            string Ergebnis;
            int Anzahl;
            Test = Borland.Vcl.Units.SysUtils.Trim(EStatistikBis.Text);
            Test2 = Key.ToString();
            Ergebnis = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Test, ref Test2);
            Anzahl =  Ergebnis?.Length ?? 0;
            EStatistikBis.Text = Borland.Vcl.Units.SysUtils.Trim(Ergebnis);
            EStatistikBis.SelStart = Anzahl;
        } /* EStatistikBisKeyUp */
        
        /// <summary>
        /// Exit handler for the statistics from-date. It applies the same exit formatting before
        /// the OK button reads the value.
        /// </summary>
        public void EStatistikVonExit(object Sender) {
            string Test;
            Test = Borland.Vcl.Units.SysUtils.Trim(EStatistikVon.Text);
            EStatistikVon.Text = Borland.Vcl.Units.SysUtils.Trim(Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Test));
        } /* EStatistikVonExit */
        
        /// <summary>
        /// Key-up handler for the statistics from-date. It follows the same steps: text and key
        /// code go to the helper, and the caret is placed at the end of the result.
        /// </summary>
        public void EStatistikVonKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            string Test;
            string Test2;
            string Ergebnis;
            int Anzahl;
            Test = Borland.Vcl.Units.SysUtils.Trim(EStatistikVon.Text);
            Test2 = Key.ToString();
            Ergebnis = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Test, ref Test2);
            Anzahl =  Ergebnis?.Length ?? 0;
            EStatistikVon.Text = Borland.Vcl.Units.SysUtils.Trim(Ergebnis);
            EStatistikVon.SelStart = Anzahl;
        } /* EStatistikVonKeyUp */
        
        /// <summary>
        /// A mouse click on the evaluations list refreshes the evaluation display for the new
        /// selection.
        /// </summary>
        public void LBStatistikAuswertungenClick(object Sender) {
            StatistikAuswertungen.Units.StatistikAuswertungen.Statistik_Auswertungen.StatistikAuswertungenAnzeigen();
        } /* LBStatistikAuswertungenClick */
        
        /// <summary>
        /// The key codes 40 and 38 are the Windows down and up arrow keys. Arrow keys change the
        /// selection without a click, so the display is refreshed for them too. Other keys leave it
        /// as it is.
        /// </summary>
        public void LBStatistikAuswertungenKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            if (((Key == 40) 
                        || (Key == 38))) {
                StatistikAuswertungen.Units.StatistikAuswertungen.Statistik_Auswertungen.StatistikAuswertungenAnzeigen();
            }
        } /* LBStatistikAuswertungenKeyUp */
        
        /// <summary>
        /// A click on the main category list refreshes the area display.
        /// </summary>
        public void LBStatistikHauptkategorienClick(object Sender) {
            StatistikAuswertungen.Units.StatistikAuswertungen.Statistik_Auswertungen.StatistikHauptbereicheAnzeigen();
        } /* LBStatistikHauptkategorienClick */
        
        /// <summary>
        /// Up and down arrows change the category selection, so they trigger the same refresh as a
        /// click.
        /// </summary>
        public void LBStatistikHauptkategorienKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            if (((Key == 40) 
                        || (Key == 38))) {
                StatistikAuswertungen.Units.StatistikAuswertungen.Statistik_Auswertungen.StatistikHauptbereicheAnzeigen();
            }
        } /* LBStatistikHauptkategorienKeyUp */
        
        /// <summary>
        /// Removes every selected entry from the customer-type list. If nothing is selected, the
        /// list stays unchanged.
        /// </summary>
        public void IMarketingKundentypEntfernenClick(object Sender) {
            LBMarketingKundentypen.DeleteSelected();
        } /* IMarketingKundentypEntfernenClick */
        
        /// <summary>
        /// Adds the trimmed first column of the grid's current row. Given the query column order
        /// set when the customer-type panel is opened, that is the characteristic's key. The same
        /// key can be added more than once.
        /// </summary>
        public void IMarketingKundentypHinzufuegenClick(object Sender) {
            LBMarketingKundentypen.Items.Add(Borland.Vcl.Units.SysUtils.Trim(DBGridMarketingKundentyp.get_Fields(0).Text));
        } /* IMarketingKundentypHinzufuegenClick */
        
        /// <summary>
        /// Shows the customer-type panel and hides the travel-type panel. The dataset must be
        /// inactive before its command text is replaced and reopened. After that, the data source
        /// is bound to it, and the grid lists characteristics sorted by name.
        /// </summary>
        public void IMarketingKundentypClick(object Sender) {
            PMarketingKundentyp.Visible = true;
            PMarketingReisetyp.Visible = false;
            ADODataSet16.Active = false;
            ADODataSet16.CommandText = "Select \"KUNDEN_MERKMAL_ID_PK\",\"KUNDEN_MERKMAL\" from \"KUNDEN_MERKMAL\" order By \"KUNDEN_MERKMAL\" ASC";
            ADODataSet16.Active = true;
            DataSource16.DataSet = ADODataSet16;
        } /* IMarketingKundentypClick */
        
        /// <summary>
        /// Removes the selected travel types. Removing with nothing selected leaves the list
        /// unchanged.
        /// </summary>
        public void IMarketingReisetypEntfernenClick(object Sender) {
            LBMarketingReisetypen.DeleteSelected();
        } /* IMarketingReisetypEntfernenClick */
        
        public void IMarketingReisetypHinzufuegenClick(object Sender) {
            // Takes the first grid column of the selected row, the id in the reopened query's
            // column order, as for customer types. Duplicates are not filtered.
            LBMarketingReisetypen.Items.Add(Borland.Vcl.Units.SysUtils.Trim(DBGridMarketingReisetypen.get_Fields(0).Text));
        } /* IMarketingReisetypHinzufuegenClick */
        
        /// <summary>
        /// Mirrors the customer-type handler. It swaps the panels the other way and reloads the
        /// travel-type grid with the key first and the name second, sorted by name.
        /// </summary>
        public void IMarketingReisetypClick(object Sender) {
            PMarketingKundentyp.Visible = false;
            PMarketingReisetyp.Visible = true;
            ADODataSet18.Active = false;
            ADODataSet18.CommandText = "Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\" order By \"NAME\" ASC";
            ADODataSet18.Active = true;
            DataSource18.DataSet = ADODataSet18;
        } /* IMarketingReisetypClick */
        
        /// <summary>
        /// A double click opens the trimmed web address in Internet Explorer through the Win32
        /// ShellExecute call. An empty field does nothing, and the call's return value is ignored.
        /// </summary>
        public void EKundeLInternetDblClick(object Sender) {
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(EKundeLInternet.Text))) {
                Borland.Vcl.Units.ShellAPI.ShellExecute(0, "open", "IEXPLORE.EXE", Borland.Vcl.Units.SysUtils.Trim(EKundeLInternet.Text), "", Borland.Vcl.Units.Windows.SW_SHOW);
            }
        } /* EKundeLInternetDblClick */
        
        /// <summary>
        /// Builds a mailto link with an empty subject. A field text X becomes "mailto:X?subject=",
        /// which the shell hands to the default mail program.
        /// </summary>
        public void EKundeLEmailDblClick(object Sender) {
            string Test;
            string Test2;
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(EKundeLEmail.Text))) {
                Test = Borland.Vcl.Units.SysUtils.Trim(EKundeLEmail.Text);
                Test2 = "";
                Borland.Vcl.Units.ShellAPI.ShellExecute(0, "open", ("mailto:" + (Test + ("?subject=" + Test2))), "", "", Borland.Vcl.Units.Windows.SW_SHOW);
            }
        } /* EKundeLEmailDblClick */
        
        /// <summary>
        /// The same mailto launch for the customer's own address field. The local variables just
        /// hold the trimmed address and the empty subject.
        /// </summary>
        public void EKundeEmailDblClick(object Sender) {
            string Strasse;
            string parameter;
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(EKundeEmail.Text))) {
                Strasse = Borland.Vcl.Units.SysUtils.Trim(EKundeEmail.Text);
                parameter = "";
                Borland.Vcl.Units.ShellAPI.ShellExecute(0, "open", ("mailto:" + (Strasse + ("?subject=" + parameter))), "", "", Borland.Vcl.Units.Windows.SW_SHOW);
            }
        } /* EKundeEmailDblClick */
        
        /// <summary>
        /// The customer web address opens in Internet Explorer in the same way. A blank field is
        /// ignored.
        /// </summary>
        public void EKundeInternetDblClick(object Sender) {
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(EKundeInternet.Text))) {
                Borland.Vcl.Units.ShellAPI.ShellExecute(0, "open", "IEXPLORE.EXE", Borland.Vcl.Units.SysUtils.Trim(EKundeInternet.Text), "", Borland.Vcl.Units.Windows.SW_SHOW);
            }
        } /* EKundeInternetDblClick */
        
        /// <summary>
        /// A title click toggles the sort of an ADO-backed dataset. Pos is 1-based and returns 0
        /// when the text is missing. If the current sort string starts with the clicked field's
        /// name and contains no " DESC", the sort switches to descending. Otherwise it becomes
        /// ascending. For example, "NAME ASC" becomes "NAME DESC" and then "NAME ASC" again.
        /// Clicking a different column starts it ascending. A field name that is a prefix of the
        /// sorted field, such as NAME against NAME1, also counts as a match. Datasets that are not
        /// ADO are left alone.
        /// </summary>
        public void DBGridVorgangAPTitleClick(TColumn Column) {
            if ((DBGridVorgangAP.DataSource.DataSet is TCustomADODataSet)) {
                TCustomADODataSet datensatz;
                datensatz = ((TCustomADODataSet)(DBGridVorgangAP.DataSource.DataSet));
                if (((Borland.Delphi.Units.System.Pos(Column.Field.FieldName, datensatz.Sort) == 1) 
                            && (Borland.Delphi.Units.System.Pos(" DESC", datensatz.Sort) == 0))) {
                    datensatz.Sort = (Column.Field.FieldName + " DESC");
                }
                else {
                    datensatz.Sort = (Column.Field.FieldName + " ASC");
                }
            }
        } /* DBGridVorgangAPTitleClick */
        
        /// <summary>
        /// Puts the sum of the unit price and the service fee into the amount field. An empty input
        /// counts as "0", so a price of 100 with an empty fee gives 100.
        /// </summary>
        public void EBarEinzelpreisExit(object Sender) {
            string Wert;
            string Wert2;
            string Ausgabe;
            object[] Argumente;
            Wert = Borland.Vcl.Units.SysUtils.Trim(EBarEinzelpreis.Text);
            Wert2 = Borland.Vcl.Units.SysUtils.Trim(EBarServiceentgelt.Text);
            if (string.IsNullOrEmpty(Wert)) {
                Wert = "0";
            }
            if (string.IsNullOrEmpty(Wert2)) {
                Wert2 = "0";
            }
            Argumente = new object[1];
            // StrToFloat parses with the current locale's decimal separator. Text it cannot parse
            // raises a conversion exception, and the amount field is then left unchanged.
            Argumente[0] = (Borland.Vcl.Units.SysUtils.StrToFloat(Wert) + Borland.Vcl.Units.SysUtils.StrToFloat(Wert2));
            // The format pads to a width of 10 with two decimals, so 105 becomes "    105.00"
            // (with the locale separator). The Trim on the next line then removes the padding.
            Ausgabe = Borland.Vcl.Units.SysUtils.Format("%10.2f", Argumente);
            EBarBetrag.Text = Borland.Vcl.Units.SysUtils.Trim(Ausgabe);
        } /* EBarEinzelpreisExit */
    }
}
