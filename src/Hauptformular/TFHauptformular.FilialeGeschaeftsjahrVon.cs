/*
 * Event handlers of the main form for these jobs: checking a "day.month" entry as it is typed into
 * the branch's fiscal-year-from field, linking and unlinking banks for an employee, flipping the
 * sign of a cash amount into the income/expense choice, the accommodation display flag and list,
 * and an F5 reload of the bank grid that depends on the user's role. The database handlers share
 * the data module's general query objects. They clear the SQL text, add new text and only then set
 * parameters by name. Every list they refresh is closed, given its command text and parameters,
 * and opened again so the grid bound to it shows the new rows.
 */
using System;
using static Hauptformular.Units.Hauptformular;
using static Datenmodul.Units.Datenmodul;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Hauptformular
{
    public partial class TFHauptformular : TForm
    {
        /// <summary>
        /// Runs after each key release in the field and reacts only to the trimmed length of its
        /// text: 2 characters is a day, 3 is a day plus a dot or a third digit, 5 is a full
        /// "dd.mm". Lengths 1, 4 and 6 or more pass without any check. All comparisons are ordinal
        /// string comparisons, which order values correctly only because both sides are two
        /// characters long.
        /// </summary>
        public void EFilialeGeJahrVonKeyUp(Object Sender, ref UInt16 Key, TShiftState Shift)
        {
            int Length, P;
            String Monat, GeJahr;
            TDateTime Datum = SysUtils.Now();
            int GeJahrAnzeigen = Datum.Year();
            GeJahr = SysUtils.IntToStr(GeJahrAnzeigen).Substring(0, 2);
            // Trimmed length is used, so leading or trailing blanks do not change which branch
            // runs; an empty field gives 0 and nothing happens.
            Length = (SysUtils.Trim(FHauptformular.EFilialeGeJahrVon.Text) ?? "").Length;
            if (Length == 2)
            {
                // Ordinal comparison of the two typed characters, e.g. "32" > "31" is rejected,
                // while "31" and "05" pass; the field is emptied so the day has to be typed again.
                if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(FHauptformular.EFilialeGeJahrVon.Text), "31") > 0)
                {
                    Dialogs.ShowMessage("Tage überprüfen!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    return;
                }

                // Appends the separator for the user, e.g. "15" becomes "15.", and the caret is
                // then moved behind it so the month can be typed next.
                FHauptformular.EFilialeGeJahrVon.Text = SysUtils.Trim(FHauptformular.EFilialeGeJahrVon.Text) + ".";
                FHauptformular.EFilialeGeJahrVon.SelStart = Length + 2;
            }
            if (Length == 3)
            {
                // GeJahr is reused here to hold the whole trimmed entry; the first two characters
                // are the day, and the checks below compare those.
                GeJahr = SysUtils.Trim(FHauptformular.EFilialeGeJahrVon.Text);
                // Pos is 1-based, so for "15." P is 3, and Substring(P) in C# starts right after
                // the dot, giving an empty month; with no dot P is 0 and Monat is the whole entry.
                P = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(FHauptformular.EFilialeGeJahrVon.Text));
                Monat = GeJahr.Substring(P);
                // On a rejected month the field keeps only its first three characters and the
                // caret is placed behind them, so only the month has to be retyped.
                if (Borland.Delphi.Units.System.CompareStr(Monat, "12") > 0)
                {
                    Dialogs.ShowMessage("Monat überprüfen!");
                    FHauptformular.EFilialeGeJahrVon.Text = GeJahr.Substring(0, 3);
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    FHauptformular.EFilialeGeJahrVon.SelStart = 4;
                    return;
                }

                // Each month is checked against its own day limit, in the same way as this January
                // check: the day is the first two characters of the entry, compared as a string,
                // and a day over the limit clears the whole field. Example: "31.04" has month "04"
                // and day "31" > "30", so it is rejected.
                if (Borland.Delphi.Units.System.CompareStr(Monat, "01") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    return;
                }

                // February allows up to day 29 whatever the year, so "29.02" is always accepted.
                if (Borland.Delphi.Units.System.CompareStr(Monat, "02") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "29") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 29!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    return;
                }

                if (Borland.Delphi.Units.System.CompareStr(Monat, "03") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    return;
                }

                if (Borland.Delphi.Units.System.CompareStr(Monat, "04") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "30") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    return;
                }

                if (Borland.Delphi.Units.System.CompareStr(Monat, "05") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    return;
                }

                if (Borland.Delphi.Units.System.CompareStr(Monat, "06") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "30") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    return;
                }

                if (Borland.Delphi.Units.System.CompareStr(Monat, "07") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    return;
                }

                if (Borland.Delphi.Units.System.CompareStr(Monat, "08") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    return;
                }

                if (Borland.Delphi.Units.System.CompareStr(Monat, "09") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "30") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    return;
                }

                if (Borland.Delphi.Units.System.CompareStr(Monat, "10") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    return;
                }
                
                if (Borland.Delphi.Units.System.CompareStr(Monat, "11") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "30") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    return;
                }

                if (Borland.Delphi.Units.System.CompareStr(Monat, "12") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    return;
                }


                // With no dot among the three characters, e.g. "111", the entry is rebuilt as
                // "11.1" so the separator sits after the day, and the caret is moved to the end.
                if (P == 0)
                {
                    FHauptformular.EFilialeGeJahrVon.Text = GeJahr.Substring(0, 2) + "." + GeJahr.Substring(2, 1);
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    FHauptformular.EFilialeGeJahrVon.SelStart = 5;

                }
            }
            // Full "dd.mm" entry: the same month and day-limit checks as for length 3 run again,
            // now as an else-if chain without early returns, because nothing follows the chain.
            if (Length == 5)
            {
                GeJahr = SysUtils.Trim(FHauptformular.EFilialeGeJahrVon.Text);
                P = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(FHauptformular.EFilialeGeJahrVon.Text));
                // For "30.02" P is 3 and Monat is "02", which selects the February check below,
                // where "30" > "29".
                Monat = GeJahr.Substring(P);
                if (Borland.Delphi.Units.System.CompareStr(Monat, "12") > 0)
                {
                    Dialogs.ShowMessage("Monat überprüfen!");
                    // Substring(0, 5) is the whole five-character entry, so a month such as "13"
                    // stays in the field and only the message and the caret position at 4 mark it.
                    FHauptformular.EFilialeGeJahrVon.Text = GeJahr.Substring(0, 5);
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                    FHauptformular.EFilialeGeJahrVon.SelStart = 4;
                }
                else if (Borland.Delphi.Units.System.CompareStr(Monat, "01") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                }
                else if (Borland.Delphi.Units.System.CompareStr(Monat, "02") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "29") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 29!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                }
                else if (Borland.Delphi.Units.System.CompareStr(Monat, "03") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                }
                else if (Borland.Delphi.Units.System.CompareStr(Monat, "04") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "30") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                }
                else if (Borland.Delphi.Units.System.CompareStr(Monat, "05") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                }
                else if (Borland.Delphi.Units.System.CompareStr(Monat, "06") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "30") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                }
                else if (Borland.Delphi.Units.System.CompareStr(Monat, "07") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                }
                else if (Borland.Delphi.Units.System.CompareStr(Monat, "08") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                }
                else if (Borland.Delphi.Units.System.CompareStr(Monat, "09") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "30") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                }
                else if (Borland.Delphi.Units.System.CompareStr(Monat, "10") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                }
                else if (Borland.Delphi.Units.System.CompareStr(Monat, "11") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "30") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                }
                else if (Borland.Delphi.Units.System.CompareStr(Monat, "12") == 0 && Borland.Delphi.Units.System.CompareStr(GeJahr.Substring(0, 2), "31") > 0)
                {
                    Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    FHauptformular.EFilialeGeJahrVon.Text = "";
                    FHauptformular.EFilialeGeJahrVon.SetFocus();
                }
            }
        }

        /// <summary>
        /// Deletes the employee–bank link selected in the grid of linked banks and reloads that
        /// grid for the employee in the ID field.
        /// </summary>
        public void IMitarbeiterBankEntfernenClick(Object Sender)
        {
            TADOQuery ADOQuery;   
            TStrings SQL;    
            // The first field of the linked-banks grid is the link's own primary key, the first
            // column selected by the reload query below.
            String Id = SysUtils.Trim(DBGMitarbeiterBankZuge.get_Fields(0).Text);
            String Mitarbeiter_ID = SysUtils.Trim(EMitarbeiter_ID.Text);
            // An empty ID means no row is selected, and then nothing is deleted or reloaded.
            if (Borland.Delphi.Units.System.CompareStr(Id, "") != 0)
            {
                ADOQuery = DataModule1.ADOQAllgemain;
                SQL = ADOQuery.SQL;
                // The shared general query still holds the SQL of its last use, so the text is
                // cleared before the DELETE is added.
                SQL.Clear();
                SQL.Add("Delete from  \"MITARBEITER_BANK_RELATION\" where \"MITARBEITER_BANK_RELATION_ID_PK\"=:Id");
                // The :Id parameter is set after the SQL text is added, because the query builds
                // its parameter list from that text.
                ADOQuery.Parameters.ParamByName("Id").Value = Id;
                ADOQuery.ExecSQL();
                
                // Reload query: the link ID, the bank ID and the bank name for each link of this
                // employee, joined to BANK and sorted by bank name.
                String Auswahl = "Select \"MITARBEITER_BANK_RELATION\".\"MITARBEITER_BANK_RELATION_ID_PK\",\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\",\"BANK\".\"BANKNAME\"";
                String FQuery = "from \"MITARBEITER_BANK_RELATION\",\"BANK\" where (\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\"=\"BANK\".\"BANK_ID_PK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"=:Mitarbeiter_ID) order by \"BANKNAME\" ASC";
                // Closing first lets the new command text and parameter take effect when the data
                // set is opened again.
                DataModule1.ADODSMitarbeiterBankZuge.Active = false;
                DataModule1.ADODSMitarbeiterBankZuge.CommandText = Auswahl + FQuery;
                DataModule1.ADODSMitarbeiterBankZuge.Parameters.ParamByName("Mitarbeiter_ID").Value = Mitarbeiter_ID;
                DataModule1.ADODSMitarbeiterBankZuge.Active = true;
            }

        }

        /// <summary>
        /// Links the bank selected in the grid of available banks to the employee in the ID field,
        /// unless that link already exists, and then reloads the grid of linked banks.
        /// </summary>
        public void IMitarbeiterBankHinzufuegenClick(Object Sender)
        {
            TADOQuery ADOQuery;   
            TStrings SQL;    
            // The first field of the available-banks grid is written into BANK_ID_FK, so it is
            // used as a bank ID here.
            String Id = SysUtils.Trim(DBGridMitarbeiterBankVerf.get_Fields(0).Text);
            String Mitarbeiter_ID = SysUtils.Trim(EMitarbeiter_ID.Text);
            // Unlike the delete handler, this guard is on the employee ID: without an employee
            // there is nothing to link to.
            if (Borland.Delphi.Units.System.CompareStr(Mitarbeiter_ID, "") != 0)
            {
                // Looks for an existing link with the same employee and bank, so the same pair is
                // never inserted twice by this handler.
                String SQLAbfrage = "Select \"MITARBEITER_BANK_RELATION_ID_PK\" from \"MITARBEITER_BANK_RELATION\" where \"MITARBEITER_ID_FK\"=:Mitarbeiter_ID" + " and \"BANK_ID_FK\"=" + ":Id";
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                DataModule1.ADOQAllgemain.SQL.Add(SQLAbfrage);
                DataModule1.ADOQAllgemain.Parameters.ParamByName("Mitarbeiter_ID").Value = Mitarbeiter_ID;
                DataModule1.ADOQAllgemain.Parameters.ParamByName("Id").Value = Id;
                DataModule1.ADOQAllgemain.Active = true;
                // Zero rows means the pair is new; the same shared query object is then loaded
                // with the INSERT, and the link's primary key is not supplied by this statement.
                if (DataModule1.ADOQAllgemain.RecordCount == 0)
                {
                    ADOQuery = DataModule1.ADOQAllgemain;
                    SQL = ADOQuery.SQL;
                    SQL.Clear();
                    SQL.Add("Insert into  \"MITARBEITER_BANK_RELATION\" (\"MITARBEITER_ID_FK\",\"BANK_ID_FK\") values (:Mitarbeiter_ID" + "," + ":Id" + ")");
                    ADOQuery.Parameters.ParamByName("Mitarbeiter_ID").Value = Mitarbeiter_ID;
                    ADOQuery.Parameters.ParamByName("Id").Value = Id;
                    ADOQuery.ExecSQL();
                }
                
                // The same reload as in the delete handler, so the new link appears in the grid
                // sorted by bank name; it also runs when the link already existed.
                String Auswahl = "Select \"MITARBEITER_BANK_RELATION\".\"MITARBEITER_BANK_RELATION_ID_PK\",\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\",\"BANK\".\"BANKNAME\"";
                String FQuery = "from \"MITARBEITER_BANK_RELATION\",\"BANK\" where (\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\"=\"BANK\".\"BANK_ID_PK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"=:Mitarbeiter_ID) order by \"BANKNAME\" ASC";
                DataModule1.ADODSMitarbeiterBankZuge.Active = false;
                DataModule1.ADODSMitarbeiterBankZuge.CommandText = Auswahl + FQuery;
                DataModule1.ADODSMitarbeiterBankZuge.Parameters.ParamByName("Mitarbeiter_ID").Value = Mitarbeiter_ID;
                DataModule1.ADODSMitarbeiterBankZuge.Active = true;
            }

        }
        
        /// <summary>
        /// When the cash amount field loses focus, a minus sign is taken as a direction: the sign
        /// is removed and the income/expense choice is switched instead. Example: "-12.5" with
        /// "Ausgaben" selected gives "Einnahmen" and the amount 12.50, written with the locale's
        /// decimal separator.
        /// </summary>
        public void EBarZahlungExit(Object Sender)
        {
              String WBetrag;                                                                                                    
              WBetrag=SysUtils.Trim(EBarZahlung.Text);
              // Text without a '-' is left exactly as typed and is not reformatted.
              if (WBetrag.IndexOf('-')!=-1)                             
              {
                        // Keeps only what follows the first '-', so "5-3" becomes "3"; a remainder
                        // that is not a number makes StrToFloat raise.
                        WBetrag=WBetrag.Substring(WBetrag.IndexOf('-')+1);
                        String WComboBox=SysUtils.Trim(CBBarverkaufZahlung.Text);
                        // Any value other than "Ausgaben", including an empty box, is switched to
                        // "Ausgaben".
                        if (Borland.Delphi.Units.System.CompareStr(WComboBox,"Ausgaben")==0)  
                               CBBarverkaufZahlung.Text="Einnahmen";                                                                                     
                        else
                               CBBarverkaufZahlung.Text="Ausgaben";
                        // "%8.2f" pads to eight characters with two decimals, and Trim removes the
                        // leading blanks, so 12.5 becomes "12.50".
                        EBarZahlung.Text=SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(WBetrag) }));
                    }
        }

        /// <summary>
        /// Stores the box as the display flag of the accommodation shown: only those marked "X" are
        /// offered by the service picker and the typed-name lookup. The list is read again so that
        /// its flag column, which DSUnterkunftVerwaltungDataChange reads, stays current.
        /// </summary>
        public void CBUnterkunftAnzeigenClick(Object Sender)
        {
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Update \"VORGANG_UNTERKUNFT\" set \"UNTERKUNFT_ANZEIGEN\"=:ANZEIGEN where \"UNTERKUNFT_ID_PK\"=:ID");
            // An unchecked box writes an empty string rather than leaving the column untouched, so
            // the flag is then something other than "X".
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("ANZEIGEN").Value = CBUnterkunftAnzeigen.Checked ? "X" : "";
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("ID").Value = SysUtils.Trim(EUnterkunftVerwaltung_ID.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
            Datenmodul.Units.Datenmodul.DataModule1.ADODSUnterkunftVerwaltung.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSUnterkunftVerwaltung.Active = true;
        }

        /// <summary>
        /// Runs when the accommodation administration tab is shown: it switches the shared search
        /// box into accommodation mode and loads the full accommodation list.
        /// </summary>
        public void TSVerwaltungLeistungShow(Object Sender)
        {
            // The search flags listed here are set false so that only the accommodation
            // administration flag below stays set.
            FHauptformular.Kundensuche = false;
            FHauptformular.VeranstalterSuchen = false;
            FHauptformular.VorgangSuchen = false;
            FHauptformular.KundeAPSuche = false;
            FHauptformular.Leistung_Suchen = false;
            FHauptformular.VeranstalterAPSuchen = false;
            FHauptformular.LeistungsartSuchen = false;
            FHauptformular.ReisezielSuchen = false;
            FHauptformular.UnterkunftSuchen = false;
            FHauptformular.MitarbeiterSuchen = false;
            FHauptformular.FilialeSuchen = false;
            FHauptformular.TerminSuchen = false;
            FHauptformular.BarverkaufSuchen = false;
            FHauptformular.BankSuchen = false;

            FHauptformular.KontenrahmenSuchen = false;

            FHauptformular.AuszugSuchen = false;
            FHauptformular.VorgangReisendeSuchen = false;
            UnterkunftVerwaltungSuchen = true;
            // The search field choice is reduced to the single column NAME, and the search text is
            // emptied.
            FHauptformular.ComBSuche.Items.Clear();
            FHauptformular.ComBSuche.Items.Add("NAME");
            FHauptformular.ComBSuche.Text = "NAME";
            FHauptformular.ESuchen.Text = "";
            // The ID field is cleared, so no accommodation is selected until a row of the reloaded
            // list is picked.
            EUnterkunftVerwaltung_ID.Text = "";
            // Loads every accommodation with its ID, name and display flag, sorted by name; the
            // flag column is what the checkbox handler above writes.
            String Auswahl = "Select \"UNTERKUNFT_ID_PK\",\"NAME1\",\"UNTERKUNFT_ANZEIGEN\" from \"VORGANG_UNTERKUNFT\" order by \"NAME1\" ASC";
            DataModule1.ADODSUnterkunftVerwaltung.Active = false;
            DataModule1.ADODSUnterkunftVerwaltung.CommandText = Auswahl;
            DataModule1.ADODSUnterkunftVerwaltung.Active = true;
        }
        /// <summary>
        /// F5 in the accounting bank grid reloads the bank list. Which banks are shown depends on
        /// the role held in Rolle.
        /// </summary>
        public void DBGridBuchhaltungBankKeyUp(Object Sender, ref UInt16 Key, TShiftState Shift)
        {
            
             String Auswahl2 = null, FQuery = null;
             bool MitUser = false;
             // 116 is the Windows virtual-key code of F5; every other key is ignored.
             if (Key==116)                                                                                            
             {
               if (Borland.Delphi.Units.System.CompareStr(Rolle, "Administrator") ==0)
               {
                 // Administrators see every bank whose BANK_ANZEIGEN is not "X", with its account
                 // type name from the join on KONTOART_ID_FK.
                 Auswahl2="Select \"LF_NR\", \"BANK_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"SALDO\",\"AUSZUG\",\"KASSE\",\"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"KONTOART_ID_FK\" from \"BANK\",\"BANK_KONTOART\"";
                 FQuery="where (\"BANK\".\"KONTOART_ID_FK\"=\"BANK_KONTOART\".\"KONTOART_ID_PK\")and (\"BANK\".\"BANK_ANZEIGEN\" <>'X') order by \"BANKNAME\" ASC";
               }
               else if (Borland.Delphi.Units.System.CompareStr(Rolle,"Benutzer") ==0 && Borland.Delphi.Units.System.CompareStr(MKasse, "X") ==0)                                                             
               {
                 // A "Benutzer" with MKasse set to "X" sees only the banks linked to the current
                 // user through MITARBEITER_BANK_RELATION.
                 Auswahl2="Select \"LF_NR\", \"BANK_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"SALDO\",\"AUSZUG\",\"KASSE\",\"BANK\".\"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"KONTOART_ID_FK\" from \"BANK\",\"BANK_KONTOART\",\"VERWALTUNG_MITARBEITER\",\"MITARBEITER_BANK_RELATION\"";
                 // The Group by lists every selected column, so each bank appears only once, even
                 // where the joined tables give several rows for it.
                 FQuery="where (\"BANK\".\"KONTOART_ID_FK\"=\"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK\".\"BANK_ANZEIGEN\" <>'X') and (\"BANK\".\"BANK_ID_PK\" = \"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\" = :User) Group by \"BANK_ID_PK\",\"LF_NR\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"SALDO\",\"AUSZUG\",\"KASSE\",\"BANK\".\"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"KONTOART_ID_FK\" order by \"BANKNAME\" ASC";
                 // Marks that this query contains :User, so the parameter is set only when the
                 // command text has it.
                 MitUser = true;
               }
               // The data set is closed before its command text is replaced, and it is reopened
               // after the parameter is set.
               DataModule1.ADODSBank.Active=false;
                 DataModule1.ADODSBank.CommandText=Auswahl2+FQuery;
               if (MitUser)
                 DataModule1.ADODSBank.Parameters.ParamByName("User").Value = User;
               DataModule1.ADODSBank.Active=true;
             }
        }
    }
}
