/*
 * Handles key releases in the process-list grid of the main form. Enter, while a statement booking
 * is pending, copies the selected process and its customer into the statement panel, works out
 * total price, received payments, collection amount, office share and remaining balance from a
 * chain of queries, loads organizer payment and commission figures, switches panels and offers to
 * book service fees not yet booked. F5 either clears a set of view flags or, if none is set,
 * reopens the process list through a stored procedure. Every query step reuses shared data-module
 * datasets: ADOQAllgemain for the main steps, and ADOQall and ADOQuery1 for lookups nested inside
 * its loops. Amounts travel between steps as strings that are parsed, summed and formatted again
 * each time.
 */
namespace Hauptformular {
using System;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Vcl.Units;
    
    
    public partial class TFHauptformular : Borland.Vcl.TForm {
        /// <summary>
        /// Event handler for key release on DBGridVorgaenge_Liste. It reads the current grid row,
        /// the form flags AuszugKonto1 and Vorgang_Liste and six view flags, and writes only edit
        /// texts, panel visibility and those flags; Key itself is never changed. There is no try
        /// block here, so a database error or a StrToFloat/StrToInt conversion error stops the
        /// handler at that step, leaving the edits filled so far and the flags and panels as they
        /// were at that moment.
        /// </summary>
        public void DBGridVorgaenge_ListeKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift) {
            // einnahme and ausgabe act as first-row markers in the statement-line loop further
            // down, which compares them with the empty string before giving them a value.
            string einnahme = default;
            string ausgabe = default;
            // wahr is a fixed true, so every "flag == wahr" test below is the same as testing the
            // flag itself, and "!= wahr" the same as testing its negation.
            bool wahr = true;
            System.Windows.Forms.DialogResult antwort;
            string vorgangId;
            // All amount variables from here on hold numbers as text: each step parses them with
            // StrToFloat and stores the result with FloatToStr, so every value follows the current
            // decimal separator, for example "12,5" rather than "12.5" where that separator is a
            // comma.
            string summeEinnahmen;
            string summeAusgaben;
            string zahlungErhalten;
            string inkassoPreis;
            string gesamtpreis;
            string auszugId;
            string zahlungsartId;
            string inkassoSumme;
            string restbetrag;
            string kontoZahlungKunde;
            string kundenId;
            string entgelt;
            string entgeltSumme;
            string inkassoEntgelt;
            string inkassoEntgeltSumme;
            string inkassoEntgeltBetrag;
            string inkassoAnzahl;
            string anzahl;
            string entgeltBetrag;
            string serviceentgeltSumme;
            string anzahlVorgaenge;
            string letzteNummer;
            string parameterName;
            string entgeltName;
            string entgeltNamen;
            string ergebnis1;
            string ergebnis2;
            // The key is compared through its decimal text; 13 is the Enter key code. Any other
            // key goes to the else branch, where only 116 is acted on.
            if ((Borland.Delphi.Units.System.CompareStr(Key.ToString(), "13") == 0)) {
                // The whole booking part runs only while AuszugKonto1 is set. Both of its exits,
                // the early return for a closed process and the normal end, clear the flag again,
                // so pressing Enter a second time does not repeat these steps.
                if (AuszugKonto1 == wahr) {
                    // Field 10 of the current grid row holding "X" after trimming marks the
                    // process as closed. In that case the message is shown, the same flags and
                    // panels as at the normal end are set, and the handler returns before any edit
                    // of the statement panel is touched, so they keep their previous content.
                    if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TCustomDBGrid)(DBGridVorgaenge_Liste)).get_Fields(10).Text), "X") == 0)) {
                        Borland.Vcl.Units.Dialogs.ShowMessage("Vergang kann nicht gebucht werden! Vorgang ist abgeschlossen!");
                        AuszugSuchen = true;
                        AuszugKonto1 = false;
                        Auszug_Detail = true;
                        PVorgangsverwaltung2.Visible = false;
                        PBuchhaltungBuchhaltung.Visible = true;
                        return;
                    }
                    // Field 1 of the row is the process id: the edit gets the raw text, while the
                    // trimmed copy in vorgangId is what every later query uses as its VORGANG_ID
                    // parameter. Field 7 is handled the same way for the customer id.
                    EAuszugVorgang.Text = ((Borland.Vcl.TCustomDBGrid)(DBGridVorgaenge_Liste)).get_Fields(1).Text;
                    vorgangId = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TCustomDBGrid)(DBGridVorgaenge_Liste)).get_Fields(1).Text);
                    EAuszugVorgangKD_ID.Text = ((Borland.Vcl.TCustomDBGrid)(DBGridVorgaenge_Liste)).get_Fields(7).Text;
                    kundenId = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TCustomDBGrid)(DBGridVorgaenge_Liste)).get_Fields(7).Text);
                    // The customer lookup runs only for a non-empty id; with an empty id the
                    // number, salutation, title and name edits keep whatever text they showed
                    // before.
                    if ((Borland.Delphi.Units.System.CompareStr(kundenId, "") != 0)) {
                        ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                        // Each query step follows the same order: deactivate, clear the SQL, add
                        // its lines, set parameters, activate. Parameters are assigned only after
                        // the last SQL.Add because the ADO parameter list is rebuilt from the SQL
                        // text whenever it changes; values set earlier would be lost.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        // Inner join of the customer with the salutation and title lookup tables,
                        // so a customer whose salutation or title id has no matching lookup row
                        // yields no result row at all.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"KUNDEN_TITEL\"." +
                                "\"KUNDEN_TITEL\" from \"KUNDE\",\"KUNDEN_ANREDE\",\"KUNDEN_TITEL\" where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANRE" +
                                "DE\".\"KUNDEN_ANREDE_ID_PK\")");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(" and (\"KUNDE\".\"TITEL\"=\"KUNDEN_TITEL\".\"KUNDEN_TITEL_ID_PK\") and (\"KUNDE\".\"KD_ID_PK\"=:KD_ID)");
                        // The SQL is written across several Add calls; the pieces are joined as
                        // separate lines of one statement, which is why each continuation starts
                        // with "and" or "From".
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KD_ID").Value = kundenId;
                        ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                        ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugKDNR)).Text = Borland.Vcl.Units.SysUtils.Trim(kundenId);
                        // Field 2 is the salutation text and field 3 the title text; a stored
                        // value of "Auswahl" is shown as an empty edit, any other value is shown
                        // trimmed. Fields 0 and 1 then go into the name and first-name edits.
                        if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2).Text), "Auswahl") == 0)) {
                            ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugAnrede)).Text = "";
                        }
                        else {
                            ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugAnrede)).Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2).Text);
                        }
                        if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(3).Text), "Auswahl") == 0)) {
                            ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugTitel)).Text = "";
                        }
                        else {
                            ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugTitel)).Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(3).Text);
                        }
                        ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugName)).Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text);
                        ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugVorname)).Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1).Text);
                    }
                    ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                    // Service fees attached to any service of this process, reached through
                    // VORGANG_LEISTUNGEN; the result is walked once to build entgeltSumme.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ," +
                            "\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIG" +
                            "EN\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG\",\"VORGANG" +
                            "_LEISTUNGEN\" where (\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK" +
                            "\")");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\"." +
                            "\"LEISTUNG_ID_FK\") and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_" +
                            "SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and(\"VORGANG\".\"VORGANG_ID_PK\"=:VORGANG_ID)");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = vorgangId;
                    ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                    // "0" is both the starting value and the marker for "no row added yet" in the
                    // loop below.
                    entgelt = "0";
                    entgeltSumme = "0";
                    // With no fee rows the loop is skipped and entgeltSumme stays "0".
                    if ((((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).RecordCount != 0)) {
                        for (
                        ; !(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Eof); 
                        ) {
                            // Field 0 is the fee amount and field 1 the count. An empty amount
                            // counts as 0 and an empty count as 1, so a fee row without a count is
                            // taken once.
                            entgeltBetrag = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text);
                            anzahl = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1).Text);
                            if ((Borland.Delphi.Units.System.CompareStr(entgeltBetrag, "") == 0)) {
                                entgeltBetrag = "0";
                            }
                            if ((Borland.Delphi.Units.System.CompareStr(anzahl, "") == 0)) {
                                anzahl = "1";
                            }
                            // Trace with rows (12,5; 2) and (3; empty): first row, sum is "0", so
                            // entgelt = 25 and the sum becomes 25; second row, count 1, entgelt =
                            // 3 and the sum becomes 28. If a product is 0 the sum stays "0" and
                            // the next row simply starts it again, which gives the same total.
                            if ((Borland.Delphi.Units.System.CompareStr(entgeltSumme, "0") == 0)) {
                                entgelt = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(entgeltBetrag)) * Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(anzahl))));
                                entgeltSumme = entgelt;
                            }
                            else {
                                entgelt = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(entgeltBetrag)) * Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(anzahl))));
                                entgeltSumme = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(entgelt) + Borland.Vcl.Units.SysUtils.StrToFloat(entgeltSumme)));
                            }
                            ((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Next();
                        }
                    }
                    // inkassoSumme collects the prices of collection services, and
                    // serviceentgeltSumme their fees across all such services of the process; both
                    // start at "0", which the later test also uses to mean "no collection found".
                    inkassoSumme = "0";
                    serviceentgeltSumme = "0";
                    summeEinnahmen = "0";
                    summeAusgaben = "0";
                    // The five result edits are reset before any calculation so that a process
                    // whose steps are skipped does not show figures of the previously selected
                    // one. Format with %10.2f pads to width 10 with two decimals and Trim drops
                    // the padding: 0 becomes "0,00" where the decimal separator is a comma.
                    EAuszugReisepreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                    EAuszugInkasso.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                    EAuszugZahlungErhalten.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                    EAuszugRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                    EAuszugBuero.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                    ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Total price of the process as the SQL SUM of PREIS1. For a process without
                    // services SUM returns NULL, the field text is empty and the whole calculation
                    // block below is skipped: the five edits stay at zero and the organizer and
                    // commission edits keep their previous text.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Sum(\"PREIS1\") Gesamtpreis from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VORGANG_ID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = Borland.Vcl.Units.SysUtils.Trim(vorgangId);
                    ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                    if ((Borland.Delphi.Units.System.CompareStr(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text, "") != 0)) {
                        // A price text of only blanks falls back to zero. gesamtpreis is kept in
                        // its formatted two-decimal form, for example 1234,5 becomes "1234,50",
                        // and is parsed again with StrToFloat in the later subtractions.
                        if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text), "") != 0)) {
                            gesamtpreis = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                        Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text))}));
                        }
                        else {
                            gesamtpreis = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                        Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                        }
                        // EAuszugReisepreis receives the same formatted value as gesamtpreis,
                        // chosen by the same trimmed-empty test.
                        if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text), "") != 0)) {
                            EAuszugReisepreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                        Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text))}));
                        }
                        else {
                            EAuszugReisepreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                        Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                        }
                        ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        // The highest statement id of this process is used only as a test whether
                        // any statement line exists; without lines MAX returns NULL, the text is
                        // empty and the else branch further down runs instead.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"=:VORGANG_ID");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = Borland.Vcl.Units.SysUtils.Trim(vorgangId);
                        ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                        auszugId = ((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text;
                        if ((Borland.Delphi.Units.System.CompareStr(auszugId, "") != 0)) {
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            // The customer-payment account id comes from VERWALTUNG_PARAMETER;
                            // only the field of the first returned row is read and used to filter
                            // the statement lines.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_KUNDE_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                            kontoZahlungKunde = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text);
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            // Income and expense of all statement lines of this process booked on
                            // that account.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"EINNAHME\",\"AUSGABE\" from \"BANK_AUSZUG\" where \"VORGANG_" +
                                    "ID_FK\"=:VORGANG_ID and \"KONTENRAHMEN_ID_FK\" =:KONTENRAHMEN_ID");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = vorgangId;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KONTENRAHMEN_ID").Value = kontoZahlungKunde;
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                            // If no line matches, the loop body never runs and both sums stay "0",
                            // so the received payment shown is 0,00.
                            for (
                            ; !(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Eof); 
                            ) {
                                // The first row is recognised by einnahme still being empty; after
                                // it, einnahme holds the trimmed field or "0" and is never empty
                                // again, so every later row is added. Trace with rows (100; empty)
                                // and (50; 20): income 100 then 150, expense 0 then 20.
                                if ((Borland.Delphi.Units.System.CompareStr(einnahme, "") == 0)) {
                                    einnahme = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text);
                                    if ((Borland.Delphi.Units.System.CompareStr(einnahme, "") == 0)) {
                                        einnahme = "0";
                                    }
                                    summeEinnahmen = einnahme;
                                }
                                else {
                                    einnahme = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text);
                                    if ((Borland.Delphi.Units.System.CompareStr(einnahme, "") == 0)) {
                                        einnahme = "0";
                                    }
                                    summeEinnahmen = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(summeEinnahmen) + Borland.Vcl.Units.SysUtils.StrToFloat(einnahme)));
                                }
                                // Same first-row pattern for the expense column, driven by its own
                                // marker ausgabe, so the two columns are counted independently.
                                if ((Borland.Delphi.Units.System.CompareStr(ausgabe, "") == 0)) {
                                    ausgabe = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1).Text);
                                    if ((Borland.Delphi.Units.System.CompareStr(ausgabe, "") == 0)) {
                                        ausgabe = "0";
                                    }
                                    summeAusgaben = ausgabe;
                                }
                                else {
                                    ausgabe = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1).Text);
                                    if ((Borland.Delphi.Units.System.CompareStr(ausgabe, "") == 0)) {
                                        ausgabe = "0";
                                    }
                                    summeAusgaben = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(summeAusgaben) + Borland.Vcl.Units.SysUtils.StrToFloat(ausgabe)));
                                }
                                ((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Next();
                            }
                            // Net payment received = income minus expense; with the trace above
                            // 150 − 20 = 130, shown as "130,00".
                            zahlungErhalten = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(summeEinnahmen) - Borland.Vcl.Units.SysUtils.StrToFloat(summeAusgaben)));
                            EAuszugZahlungErhalten.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                        Borland.Vcl.Units.SysUtils.StrToFloat(zahlungErhalten)}));
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            // Walks every service of the process with its price, payment-method id
                            // and service id to find the services paid by collection.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS1\", \"ZAHLUNGSART_ID_FK\",\"VORGANG_LEISTUNGEN_ID_PK\" from \"VORGANG_" +
                                    "LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VORGANG_ID");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = Borland.Vcl.Units.SysUtils.Trim(vorgangId);
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                            for (
                            ; !(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Eof); 
                            ) {
                                // The payment-method lookup runs on ADOQall rather than
                                // ADOQAllgemain because ADOQAllgemain is the dataset this loop is
                                // iterating; reopening it would lose the loop position.
                                zahlungsartId = ((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1).Text;
                                ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQall)).Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"ZAHLUNGSART_ID_PK\"=:ZAHLUNGSART_ID");
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("ZAHLUNGSART_ID").Value = Borland.Vcl.Units.SysUtils.Trim(zahlungsartId);
                                ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQall)).Active = true;
                                // Only services whose payment-method abbreviation, trimmed, equals
                                // "Inkasso" exactly are counted; CompareStr is case-sensitive, so
                                // other spellings are skipped.
                                if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQall)).Fields.get_Fields(0).Text), "Inkasso") == 0)) {
                                    // The price is rounded to two decimals through Format before
                                    // it is added, for example 199,999 becomes "200,00"; an empty
                                    // price counts as 0,00.
                                    if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text), "") != 0)) {
                                        object[] args = new object[] {
                                                        Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text))};
                                        inkassoPreis = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", args));
                                    }
                                    else {
                                        inkassoPreis = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                        Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                                    }
                                    ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).Active = false;
                                    // Fees of this one service are loaded into ADOQuery1, a third
                                    // dataset, so that ADOQAllgemain keeps its position on the
                                    // current service.
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ," +
                                                "\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG_LEISTUNGEN\" where(\"VORGANG_LEISTUNGEN\".\"VOR" +
                                                "GANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\")");
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\"=:LEISTUNG_ID)");
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Parameters.ParamByName("LEISTUNG_ID").Value = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2).Text);
                                    ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).Active = true;
                                    // inkassoEntgeltSumme restarts for each collection service,
                                    // while serviceentgeltSumme keeps a running total across all
                                    // of them; the per-service sum uses the same "0" first-row
                                    // marker as the fee loop above.
                                    inkassoEntgelt = "0";
                                    inkassoEntgeltSumme = "0";
                                    if ((((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).RecordCount != 0)) {
                                        for (
                                        ; !(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).Eof); 
                                        ) {
                                            inkassoEntgeltBetrag = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).Fields.get_Fields(0).Text);
                                            inkassoAnzahl = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).Fields.get_Fields(1).Text);
                                            if ((Borland.Delphi.Units.System.CompareStr(inkassoEntgeltBetrag, "") == 0)) {
                                                inkassoEntgeltBetrag = "0";
                                            }
                                            if ((Borland.Delphi.Units.System.CompareStr(inkassoAnzahl, "") == 0)) {
                                                inkassoAnzahl = "1";
                                            }
                                            if ((Borland.Delphi.Units.System.CompareStr(inkassoEntgeltSumme, "0") == 0)) {
                                                inkassoEntgelt = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(inkassoEntgeltBetrag)) * Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(inkassoAnzahl))));
                                                inkassoEntgeltSumme = inkassoEntgelt;
                                            }
                                            else {
                                                inkassoEntgelt = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(inkassoEntgeltBetrag)) * Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(inkassoAnzahl))));
                                                inkassoEntgeltSumme = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(inkassoEntgelt) + Borland.Vcl.Units.SysUtils.StrToFloat(inkassoEntgeltSumme)));
                                            }
                                            // Every fee row of a collection service is added to
                                            // the process-wide total. Trace: service A with fee 10
                                            // × 2 and service B with fee 5 × 1 give 20 + 5 = 25.
                                            serviceentgeltSumme = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(serviceentgeltSumme) + Borland.Vcl.Units.SysUtils.StrToFloat(inkassoEntgelt)));
                                            ((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).Next();
                                        }
                                    }
                                    // The formatted price of each collection service is added to
                                    // the running collection total.
                                    inkassoSumme = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(inkassoSumme) + Borland.Vcl.Units.SysUtils.StrToFloat(inkassoPreis)));
                                }
                                ((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Next();
                            }
                            // FloatToStr of zero gives "0", so this branch is taken only when
                            // collection prices were found and sum to something other than zero.
                            // Trace: total 1000, one collection service priced 400 with fees 20,
                            // received 130: collection 400 − 20 = 380, office share 1000 − 380 =
                            // 620, remaining 620 − 130 = 490.
                            if ((Borland.Delphi.Units.System.CompareStr(inkassoSumme, "0") != 0)) {
                                inkassoSumme = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(inkassoSumme) - Borland.Vcl.Units.SysUtils.StrToFloat(serviceentgeltSumme)));
                                EAuszugInkasso.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(inkassoSumme))}));
                                restbetrag = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(gesamtpreis) - Borland.Vcl.Units.SysUtils.StrToFloat(inkassoSumme)));
                            }
                            else {
                                // Without collection services the office share is the whole total
                                // price and EAuszugInkasso stays at its reset value of 0,00.
                                restbetrag = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(gesamtpreis));
                            }
                            EAuszugBuero.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                            Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(restbetrag))}));
                            // The received payment is subtracted only for the remaining balance;
                            // the office share is shown before that subtraction.
                            restbetrag = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(restbetrag) - Borland.Vcl.Units.SysUtils.StrToFloat(zahlungErhalten)));
                            EAuszugRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                            Borland.Vcl.Units.SysUtils.StrToFloat(restbetrag)}));
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            // Organizer payment, organizer remaining payment and two commission
                            // values of the process; only the first returned row is read.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VERANSTALTER_ZAHLUNG\", \"VERANSTALTER_RESTZAHLUNG\",\"PROVISION_EUR\",\"PROVISI" +
                                    "ON_STEUERFREI\" from \"VORGANG_ZAHLUNGEN\" where \"VORGANG_ID_FK\"=:VORGANG_ID");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = Borland.Vcl.Units.SysUtils.Trim(vorgangId);
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                            // Each of the four values is shown with two decimals, or 0,00 when
                            // empty. Field 2 goes to DBEInkassoProv_Steuer and field 3 to
                            // DBEInkassoProv.
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text), "") != 0)) {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugVeranstalterZahlung)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text))}));
                            }
                            else {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugVeranstalterZahlung)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                            }
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1).Text), "") != 0)) {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugVeranstalterRestzahlung)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1).Text))}));
                            }
                            else {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugVeranstalterRestzahlung)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                            }
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2).Text), "") != 0)) {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEInkassoProv_Steuer)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2).Text))}));
                            }
                            else {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEInkassoProv_Steuer)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                            }
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(3).Text), "") != 0)) {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEInkassoProv)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(3).Text))}));
                            }
                            else {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEInkassoProv)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                            }
                        }
                        else {
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            // Branch for a process with no statement lines: the same walk over its
                            // services, but no payments are read, so EAuszugZahlungErhalten keeps
                            // the 0,00 set by the reset.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS1\", \"ZAHLUNGSART_ID_FK\",\"VORGANG_LEISTUNGEN_ID_PK\" from \"VORGANG_" +
                                    "LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VORGANG_ID");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = Borland.Vcl.Units.SysUtils.Trim(vorgangId);
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                            for (
                            ; !(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Eof); 
                            ) {
                                // As in the branch with statement lines, ADOQall does the
                                // payment-method lookup so the cursor of ADOQAllgemain is kept.
                                zahlungsartId = ((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1).Text;
                                ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQall)).Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"ZAHLUNGSART_ID_PK\"=:ZAHLUNGSART_ID");
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("ZAHLUNGSART_ID").Value = Borland.Vcl.Units.SysUtils.Trim(zahlungsartId);
                                ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQall)).Active = true;
                                // Same exact, case-sensitive "Inkasso" test as in the branch with
                                // statement lines.
                                if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQall)).Fields.get_Fields(0).Text), "Inkasso") == 0)) {
                                    ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).Active = false;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ," +
                                                "\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG_LEISTUNGEN\" where(\"VORGANG_LEISTUNGEN\".\"VOR" +
                                                "GANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\")");
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\"=:LEISTUNG_ID)");
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Parameters.ParamByName("LEISTUNG_ID").Value = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2).Text);
                                    ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).Active = true;
                                    // Per-service fee sum and process-wide fee total work exactly
                                    // as in the branch with statement lines.
                                    inkassoEntgelt = "0";
                                    inkassoEntgeltSumme = "0";
                                    if ((((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).RecordCount != 0)) {
                                        for (
                                        ; !(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).Eof); 
                                        ) {
                                            inkassoEntgeltBetrag = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).Fields.get_Fields(0).Text);
                                            inkassoAnzahl = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).Fields.get_Fields(1).Text);
                                            if ((Borland.Delphi.Units.System.CompareStr(inkassoEntgeltBetrag, "") == 0)) {
                                                inkassoEntgeltBetrag = "0";
                                            }
                                            if ((Borland.Delphi.Units.System.CompareStr(inkassoAnzahl, "") == 0)) {
                                                inkassoAnzahl = "1";
                                            }
                                            if ((Borland.Delphi.Units.System.CompareStr(inkassoEntgeltSumme, "0") == 0)) {
                                                inkassoEntgelt = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(inkassoEntgeltBetrag)) * Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(inkassoAnzahl))));
                                                inkassoEntgeltSumme = inkassoEntgelt;
                                            }
                                            else {
                                                inkassoEntgelt = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(inkassoEntgeltBetrag)) * Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(inkassoAnzahl))));
                                                inkassoEntgeltSumme = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(inkassoEntgelt) + Borland.Vcl.Units.SysUtils.StrToFloat(inkassoEntgeltSumme)));
                                            }
                                            serviceentgeltSumme = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(serviceentgeltSumme) + Borland.Vcl.Units.SysUtils.StrToFloat(inkassoEntgelt)));
                                            ((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1)).Next();
                                        }
                                    }
                                    // Here the raw PREIS1 text is added unformatted, unlike the
                                    // branch with statement lines. An empty price adds nothing.
                                    inkassoSumme = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(inkassoSumme) + Borland.Vcl.Units.SysUtils.StrToFloatDef(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text), 0)));
                                }
                                ((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Next();
                            }
                            // With no payments received, office share and remaining balance are
                            // the same value. Trace: total 1000, collection price 400, fees 20:
                            // collection 380, and both edits show 620.
                            if ((Borland.Delphi.Units.System.CompareStr(inkassoSumme, "0") != 0)) {
                                inkassoSumme = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(inkassoSumme) - Borland.Vcl.Units.SysUtils.StrToFloat(serviceentgeltSumme)));
                                EAuszugInkasso.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(inkassoSumme))}));
                                restbetrag = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(gesamtpreis) - Borland.Vcl.Units.SysUtils.StrToFloat(inkassoSumme)));
                                EAuszugBuero.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(restbetrag))}));
                                EAuszugRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(restbetrag))}));
                            }
                            else {
                                // Without collection services both edits show the total price, or
                                // 0,00 for an empty gesamtpreis. The organizer edits zeroed after
                                // this are set again by the query that follows, either to its
                                // values or to 0,00.
                                if ((Borland.Delphi.Units.System.CompareStr(gesamtpreis, "") == 0)) {
                                    EAuszugRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                    Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                                    EAuszugZahlungErhalten.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                    Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                                }
                                else {
                                    EAuszugRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                    Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(gesamtpreis))}));
                                    EAuszugBuero.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                    Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(gesamtpreis))}));
                                }
                                EAuszugInkasso.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                                ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugVeranstalterZahlung)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                                ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugVeranstalterRestzahlung)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                            }
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            // Same load of organizer payments and commission as in the branch with
                            // statement lines, first row only, empty values shown as 0,00.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VERANSTALTER_ZAHLUNG\", \"VERANSTALTER_RESTZAHLUNG\",\"PROVISION_EUR\",\"PROVISI" +
                                    "ON_STEUERFREI\" from \"VORGANG_ZAHLUNGEN\" where \"VORGANG_ID_FK\"=:VORGANG_ID");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = Borland.Vcl.Units.SysUtils.Trim(vorgangId);
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text), "") != 0)) {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugVeranstalterZahlung)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text))}));
                            }
                            else {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugVeranstalterZahlung)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                            }
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1).Text), "") != 0)) {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugVeranstalterRestzahlung)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1).Text))}));
                            }
                            else {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEAuszugVeranstalterRestzahlung)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                            }
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2).Text), "") != 0)) {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEInkassoProv_Steuer)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2).Text))}));
                            }
                            else {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEInkassoProv_Steuer)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                            }
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(3).Text), "") != 0)) {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEInkassoProv)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(3).Text))}));
                            }
                            else {
                                ((Borland.Vcl.TCustomMaskEdit)(DBEInkassoProv)).Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
                            }
                        }
                    }
                    // Leaves the selection mode: the statement panel is shown again and the list
                    // panel hidden, the same state as the early return for a closed process.
                    AuszugSuchen = true;
                    AuszugKonto1 = false;
                    Auszug_Detail = true;
                    PVorgangsverwaltung2.Visible = false;
                    PBuchhaltungBuchhaltung.Visible = true;
                    ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSGABE\" from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"=:VORGANG_ID and \"TEXT\"=\'Serviceentgelt\'");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = Borland.Vcl.Units.SysUtils.Trim(vorgangId);
                    ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                    ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Fees of this process whose VERBUCHT holds a value other than 'X', with the
                    // fee name in field 4. Under SQL comparison rules a row with NULL in VERBUCHT
                    // does not match either.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ," +
                                "\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIG" +
                                "EN\",\"LEISTUNG_SERVICEENTGELT\".\"NAME\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"L" +
                                "EISTUNG_SERVICEENTGELT\",\"VORGANG\",\"VORGANG_LEISTUNGEN\" where (\"VORGANG\".\"VOR" +
                                "GANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_LEISTUNGEN\".\"V" +
                                "ORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\") and (\"" +
                                "VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"" +
                                "LEISTUNG_SERVICEENTGELT_ID_PK\")");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGE" +
                                "LT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\") and(\"VO" +
                                "RGANG\".\"VORGANG_ID_PK\"=:VORGANG_ID) and \"VORGANG_SERVICE_RELATION\".\"VERBUCHT\" " +
                            "<>\'X\'");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = vorgangId;
                    ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                    // With no unbooked fees nothing is asked, and the focus stays where it was.
                    if ((((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).RecordCount != 0)) {
                        // Names are joined with a carriage return so each shows on its own line in
                        // the dialog: names N1 and N2 give "N1\rN2". An empty first name keeps
                        // entgeltNamen empty, so the next row starts the list again.
                        entgeltNamen = "";
                        entgeltName = "";
                        for (
                        ; !(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Eof); 
                        ) {
                            if ((Borland.Delphi.Units.System.CompareStr(entgeltNamen, "") == 0)) {
                                entgeltName = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(4).Text);
                                entgeltNamen = entgeltName;
                            }
                            else {
                                entgeltName = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(4).Text);
                                entgeltNamen = string.Concat(string.Concat(entgeltNamen, "\r"), entgeltName);
                            }
                            ((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Next();
                        }
                        if ((((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).RecordCount != 0)) {
                            // Yes/No question with the fee names listed under the prompt text;
                            // only Yes books.
                            antwort = System.Windows.Forms.MessageBox.Show(string.Concat("Serviceentgelt für diesen Vorgang jetzt verbuchen?\r", entgeltNamen), "Programm ohne Namen", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information);
                            if ((antwort == System.Windows.Forms.DialogResult.Yes)) {
                                ergebnis1 = "";
                                ergebnis2 = "";
                                // Booking is handed to ServiceentgeltBuchen with two empty strings
                                // passed by reference; the confirmation message is shown after it
                                // returns, whatever it left in them. Afterwards the focus moves to
                                // the statement account edit of the global FHauptformular instance
                                // and its text is selected.
                                Buchung_Serviceentgelt.Units.Buchung_Serviceentgelt.BuchungServiceentgelt.ServiceentgeltBuchen(ref ergebnis1, ref ergebnis2);
                                Borland.Vcl.Units.Dialogs.ShowMessage("Serviceentgelte wurden verbucht!");
                            }
                            else {
                                Borland.Vcl.Units.Dialogs.ShowMessage("Serviceentgelte werden nicht verbucht!");
                            }
                        }
                        ((Borland.Vcl.TWinControl)(Hauptformular.Units.Hauptformular.FHauptformular.EAuszugKonto1_1)).SetFocus();
                        ((Borland.Vcl.TCustomEdit)(Hauptformular.Units.Hauptformular.FHauptformular.EAuszugKonto1_1)).SelectAll();
                    }
                }
                // The non-short-circuit & evaluates both flags. Since the booking path has just
                // cleared AuszugKonto1, the process tab is also shown after a completed booking
                // whenever Vorgang_Liste is set; only the early return for a closed process skips
                // this.
                if ((Vorgang_Liste == wahr & AuszugKonto1 != wahr)) {
                    this.TSVorgang.Show();
                }
            }
            else {
                // 116 is the F5 key code; all other non-Enter keys do nothing.
                if ((Key == 116)) {
                    // The non-short-circuit | tests all six flags. If any is set, F5 only clears
                    // all six and does not reload, so a second F5 is needed to refresh the list.
                    if ((Vorgang == wahr | VorgangReisende == wahr | Vorgang_Leistung == wahr | Leistung_Liste == wahr | Abfahrt_Liste == wahr | Abfahrt_Detail == wahr)) {
                        Vorgang = false;
                        VorgangReisende = false;
                        Vorgang_Leistung = false;
                        Leistung_Liste = false;
                        Abfahrt_Liste = false;
                        Abfahrt_Detail = false;
                    }
                    else {
                        ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        // The highest running number LF_NR over all processes decides how the list
                        // is reloaded.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"VORGANG\".\"LF_NR\") \"LF_NR\" from \"VORGANG\"");
                        ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                        // The search text is emptied here, before the test on ESuchen further
                        // down, so that test always finds it empty when reached from this path.
                        ESuchen.Text = "";
                        // With no processes MAX returns NULL and the empty text becomes "0".
                        // StrToInt below needs integer text, so a non-integer LF_NR would raise a
                        // conversion error.
                        anzahlVorgaenge = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text);
                        letzteNummer = ((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text;
                        if ((Borland.Delphi.Units.System.CompareStr(anzahlVorgaenge, "") == 0)) {
                            anzahlVorgaenge = "0";
                        }
                        // The grid's data source is pointed at the stored procedure before the
                        // procedure is reopened, so the grid shows its result set.
                        Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = ((Borland.Vcl.TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE));
                        // For a highest number above 60 the ANZAHL parameter is that number minus
                        // 30, for example 100 gives 70; for 60 or less it is 0, for example 45
                        // gives 0.
                        if ((Borland.Vcl.Units.SysUtils.StrToInt(anzahlVorgaenge) > 60)) {
                            anzahlVorgaenge = Borland.Vcl.Units.SysUtils.IntToStr((Borland.Vcl.Units.SysUtils.StrToInt(anzahlVorgaenge) - 30));
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(ESuchen.Text), "") == 0)) {
                                parameterName = "ANZAHL";
                                ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE)).Active = false;
                                // The parameter is set while the procedure is closed, then it is
                                // prepared and reopened so the new value takes effect.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Parameters.ParamByName(parameterName).Value = Borland.Vcl.VariantHelper.op_Implicit(anzahlVorgaenge);
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Prepared = true;
                                ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE)).Active = true;
                            }
                        }
                        else {
                            anzahlVorgaenge = "0";
                            // Same reopen sequence as above, but with ANZAHL fixed at "0".
                            parameterName = "ANZAHL";
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE)).Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Parameters.ParamByName(parameterName).Value = Borland.Vcl.VariantHelper.op_Implicit(anzahlVorgaenge);
                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Prepared = true;
                            ((Borland.Vcl.TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE)).Active = true;
                        }
                    }
                }
            }
        }
    }
}
