/*
 * Rebuilds and reopens the data behind whichever list views are flagged for searching, each time a
 * key is released in the search box ESuchen. ESuchenKeyUp reads the column label from ComBSuche
 * and the trimmed text from ESuchen, maps the label to a database column for each view, and then
 * does one of three things: it builds SQL text, with values passed through SqlText and identifiers
 * through SqlName; it fills the named parameters of stored procedures on the shared data module;
 * or it hands the search to another module. Each dataset is closed, given its new command or
 * parameters, and reopened, and for some views a data source is pointed back at it. Empty text
 * usually restores a view's unfiltered list or its most recent rows. Date columns are parsed with
 * the locale's short date format and are often pre-checked with a count query on ADOQAllgemain.
 * The form field newInhalt carries the recased, padded or replaced text from one flagged block to
 * the next and keeps it after the call.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;

namespace Hauptformular
{
    public partial class TFHauptformular : Borland.Vcl.TForm
    {
        /// <summary>
        /// Key-up handler of the search box. The column chosen in ComBSuche and the trimmed text in
        /// ESuchen select and rebuild the query of every view whose search flag is set. The flag
        /// blocks are separate ifs, not an else chain, so if several flags are set, several
        /// datasets are requeried on one key press. Every key release triggers a query, including
        /// arrow keys and Shift, because Key and Shift are never read.
        /// </summary>
        public void ESuchenKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
        {
            // Stays null unless one of the two service-list flags below supplies a caption.
            string vorgangNr = null;
            bool ja;
            // Each view flag is compared with this true value, so a block runs only when its flag
            // is true.
            ja = true;
            // The label is trimmed so that it compares equal to the literal labels tested below
            // even with surrounding spaces. NewFieldName starts out as the label and is
            // overwritten with a database column name inside whichever block recognises it. After
            // that, the later label checks in the same block compare against the mapped name.
            string NewFieldName = SysUtils.Trim(ComBSuche.Text);
            // newInhalt is a form field, not a local. Its value after this handler (padded,
            // recased or replaced by today's date) stays visible to other code on the form.
            newInhalt = SysUtils.Trim(ESuchen.Text);
            // Without a chosen column nothing is queried; focus goes back to the column box so the
            // user can pick one.
            if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "") == 0)
            {
                // ShowMessage is modal, so the focus change below happens only after the user has
                // closed the message.
                Dialogs.ShowMessage("Spalte auswählen!");
                ComBSuche.SetFocus();
            }
            else
            {
                // These locals are shared by all blocks. A value set in one block, such as
                // inhaltVariante, is not reset before the next block reads it.
                int laenge;
                string inhaltVariante;
                // SQL fragments that are concatenated in order as teil1 + teil2, plus teil3 and
                // teil4 where used. Every block assigns each fragment it concatenates before using
                // it, so a fragment from an earlier block never leaks into a later statement.
                string teil1;
                string teil2;
                string teil3;
                string teil4;
                // Text result of a MAX() query, reused as the lower id bound for the most-recent
                // lists. Because it is text, every arithmetic step goes through StrToInt and
                // IntToStr.
                string maxNr;
                // Ids read from grid rows or controls. They are placed into SQL only through
                // SqlText.
                string kundeId;
                string vorgangId;
                string veranstalterId;
                string bankId;
                // Passed by reference to the module calls and set to "Suchen" immediately before
                // each call.
                string modus;
                string vorname;
                string nachname;
                string vornameVariante;
                string nachnameVariante;
                // Names of stored-procedure parameters. paramInhalt1 is reassigned to "ANZAHL" in
                // the empty-text booking list, because that procedure uses a different parameter
                // name.
                string paramInhalt1;
                string paramInhalt2;
                string paramBuchstabe1;
                string paramBuchstabe2;
                // In the booking date searches datum is the upper bound and datumVon the lower
                // bound of the window. Elsewhere only datum is used, holding the parsed date.
                Borland.Delphi.TDateTime datum;
                Borland.Delphi.TDateTime datumVon;

                // Travellers for a booking: contact persons (KUNDE_AP) of the customer whose id is
                // in EVorgangAPKD_ID.
                if (VorgangReisendeSuchen == ja)
                {
                    // Empty text lists all contact persons of that customer with no name filter.
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        // From here on NewFieldName holds the database column, so later checks in
                        // this block compare against the mapped name, not the label.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "NAME") == 0)
                        {
                            // The label "NAME" maps to the surname column NAME1. Only the labels
                            // NAME and VORNAME are handled in this view, so any other label with
                            // non-empty text leaves ADODSVorgangReisendeAP as it was.
                            NewFieldName = "NAME1";
                            // Two spellings are searched because a plain LIKE may be
                            // case-sensitive. newInhalt gets a lower-case first letter and
                            // inhaltVariante an upper-case one. Example: typed "schmidt" gives
                            // "schmidt%" (matched against UPPER(NAME1) after upper-casing) and
                            // "Schmidt%". Substring(0, 1) is safe here because the text was
                            // checked non-empty.
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            // Built from newInhalt after its first letter was lowered, so only the
                            // first character differs between the two spellings.
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            // The dataset is closed before its CommandText changes and reopened
                            // afterwards, so the new statement is the one that runs.
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Active = false;
                            // The customer id and the typed text go through SqlText, which doubles
                            // single quotes so that a name like O'Neill cannot end the literal
                            // early. NewFieldName is a fixed column name set just above.
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.CommandText = "Select \"LF_NR\",\"KD_AP_ID_PK\",\"NAME1\",\"NAME2\",\"KD_ID_FK\" from \"KUNDE_AP\" where \"KD_ID_FK\"='" + SqlText(SysUtils.Trim(EVorgangAPKD_ID.Text)) + "'" + "and (UPPER(\"NAME1\") Like" + "'" + SqlText(newInhalt.ToUpper()) + "%" + "'" + " or \"" + NewFieldName + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ")";
                            // Reopening runs the new statement. Trace: customer id "000042" and
                            // typed "schmidt" give KD_ID_FK='000042' and (UPPER(NAME1) Like
                            // 'SCHMIDT%' or NAME1 Like 'Schmidt%'). The brackets keep the OR from
                            // escaping the customer filter.
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Active = true;
                        }
                        else
                        {
                            // Nested inside the else branch, so this check runs only when the
                            // label was not NAME.
                            if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "VORNAME") == 0)
                            {
                                // First names are stored in NAME2, surnames in NAME1, as the two
                                // branches map them.
                                NewFieldName = "NAME2";
                                // Same two-spelling scheme as the surname branch: typed "anna"
                                // gives newInhalt "anna" and inhaltVariante "Anna".
                                inhaltVariante = newInhalt.Substring(0, 1);
                                newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                                inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Active = false;
                                // Compares UPPER(NAME2) with the fully upper-cased text and NAME2
                                // itself with the upper-first spelling. The OR is bracketed, so
                                // both alternatives stay tied to this customer's id.
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.CommandText = "Select \"LF_NR\",\"KD_AP_ID_PK\",\"NAME1\",\"NAME2\",\"KD_ID_FK\" from \"KUNDE_AP\" where \"KD_ID_FK\"='" + SqlText(SysUtils.Trim(EVorgangAPKD_ID.Text)) + "'" + "and (UPPER(\"NAME2\") Like" + "'" + SqlText(newInhalt.ToUpper()) + "%" + "'" + " or \"" + NewFieldName + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ")";
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Active = true;
                            }
                        }
                    }
                    else
                    {
                        // Reached for empty text whatever label is chosen, so clearing the box
                        // always restores the full contact list of the current customer.
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Active = false;
                        // Unfiltered list, still restricted to the current customer.
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.CommandText = "Select \"LF_NR\",\"KD_AP_ID_PK\",\"NAME1\",\"NAME2\",\"KD_ID_FK\" from \"KUNDE_AP\" where \"KD_ID_FK\"='" + SqlText(SysUtils.Trim(EVorgangAPKD_ID.Text)) + "'";
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Active = true;
                    }
                }

                // Chart of accounts. BarverkaufKonto decides whether only accounts flagged for
                // cash sales (BARVERKAUF_ANZEIGEN = 'X') are offered.
                if (KontenrahmenSuchen == ja)
                {
                    // Normal mode: all accounts except hidden ones (KONTO_ANZEIGEN = 'X' excludes
                    // a row).
                    if (BarverkaufKonto != ja)
                    {
                        // Empty text skips the label checks and goes to the unfiltered account
                        // list in the else branch below.
                        if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                        {
                            // An account number is matched by prefix, so "84" finds 8400, 8401 and
                            // so on. No case handling is needed for digits.
                            if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "NUMMER") == 0)
                            {
                                // The label NUMMER maps to the account-number column KONTO_NR,
                                // which teil3 inserts as a quoted identifier.
                                NewFieldName = "KONTO_NR";
                                // teil1 and teil2 hold the shared select and join. Only teil3
                                // differs between the branches, and it must start with " and"
                                // because it is appended straight after the closing bracket of
                                // teil2.
                                teil1 = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"BANK_KONTENRAHMEN\".\"ART\", \"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"";
                                // teil2 joins BANK_KONTOART and AUSWERTUNG_GUV through equality
                                // conditions in the WHERE, which act as inner joins. An account
                                // without a matching row in either table is therefore never
                                // listed. teil2 starts with a comma because it continues the
                                // column list that teil1 ends.
                                teil2 = ",\"GESPERRT\",\"0_KONTO\" from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\")";
                                // Trace: typed "84" gives and ("KONTO_NR" Like'84%')and
                                // ("BANK_KONTENRAHMEN"."KONTO_ANZEIGEN"<> 'X') order by
                                // "BANK_KONTENRAHMEN"."KONTO_NR". The closing quote before "and"
                                // separates the tokens without a space.
                                teil3 = "  and (\"" + NewFieldName + "\" Like" + "'" + SqlText(newInhalt) + "%" + "'" + ")and (\"BANK_KONTENRAHMEN\".\"KONTO_ANZEIGEN\"" + "<> 'X') order by \"BANK_KONTENRAHMEN\".\"KONTO_NR\"";
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
                                // The three fragments are joined with no separator added, so each
                                // fragment must carry its own leading comma, space or keyword.
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = teil1 + teil2 + teil3;
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
                            }

                            // This is a separate if, not an else. It still runs after the NUMMER
                            // branch, but by then NewFieldName is "KONTO_NR" and cannot match.
                            if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "BEZEICHNUNG") == 0)
                            {
                                // The label BEZEICHNUNG maps to the account's NAME column.
                                NewFieldName = "NAME";
                                // Trace: typed "kasse" gives newInhalt "kasse" and inhaltVariante
                                // "Kasse". The UPPER comparison then uses 'KASSE%' and the plain
                                // comparison uses 'Kasse%'.
                                inhaltVariante = newInhalt.Substring(0, 1);
                                newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                                inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                                teil1 = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"BANK_KONTENRAHMEN\".\"ART\", \"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"";
                                teil2 = ",\"GESPERRT\",\"0_KONTO\" from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\")";
                                // Matches the upper-cased name or the upper-first spelling, then
                                // removes hidden accounts and sorts by account number.
                                teil3 = "  and (UPPER(\"NAME\") Like'" + SqlText(newInhalt.ToUpper()) + "%" + "'" + " or \"" + NewFieldName + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ")and (\"BANK_KONTENRAHMEN\".\"KONTO_ANZEIGEN\"" + "<> 'X') order by \"BANK_KONTENRAHMEN\".\"KONTO_NR\"";
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
                                // The shared select and join from teil1 and teil2 stay the same,
                                // so both branches return identical columns for the grid.
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = teil1 + teil2 + teil3;
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
                            }
                        }
                        else
                        {
                            // Reached whenever the text is empty, whatever label is selected.
                            teil1 = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"BANK_KONTENRAHMEN\".\"ART\", \"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"";
                            teil2 = ",\"GESPERRT\",\"0_KONTO\" from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\")";
                            // Empty text: every visible account, ordered by number.
                            teil3 = "and (\"BANK_KONTENRAHMEN\".\"KONTO_ANZEIGEN\"" + "<> 'X') order by \"BANK_KONTENRAHMEN\".\"KONTO_NR\"";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = teil1 + teil2 + teil3;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
                        }
                    }
                    else
                    {
                        // Cash-sale mode: the same queries with the extra condition
                        // BARVERKAUF_ANZEIGEN = 'X'.
                        if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                        {
                            // Same label handling as normal mode. The only difference is the
                            // BARVERKAUF_ANZEIGEN condition added in each teil3.
                            if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "NUMMER") == 0)
                            {
                                NewFieldName = "KONTO_NR";
                                teil1 = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"BANK_KONTENRAHMEN\".\"ART\", \"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"";
                                teil2 = ",\"GESPERRT\",\"0_KONTO\" from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\")";
                                // Trace: typed "12" gives ("KONTO_NR" Like'12%') and
                                // ("BARVERKAUF_ANZEIGEN"='X') and KONTO_ANZEIGEN <> 'X', so an
                                // account needs both flags in the right state to be listed.
                                teil3 = "  and (\"" + NewFieldName + "\" Like" + "'" + SqlText(newInhalt) + "%" + "'" + ") and (\"BARVERKAUF_ANZEIGEN\"='X')" + "and (\"BANK_KONTENRAHMEN\".\"KONTO_ANZEIGEN\"" + "<> 'X') order by \"BANK_KONTENRAHMEN\".\"KONTO_NR\"";
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = teil1 + teil2 + teil3;
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
                            }

                            if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "BEZEICHNUNG") == 0)
                            {
                                NewFieldName = "NAME";
                                // Because newInhalt is upper-cased again inside the SQL, the
                                // first-letter recasing has no effect on what this branch matches.
                                inhaltVariante = newInhalt.Substring(0, 1);
                                newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                                inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                                teil1 = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"BANK_KONTENRAHMEN\".\"ART\", \"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"";
                                teil2 = ",\"GESPERRT\",\"0_KONTO\" from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\")";
                                // In this variant only the upper-cased name comparison is used.
                                // The cash-sale condition sits inside the same bracket, so both
                                // must hold.
                                teil3 = "  and (UPPER(\"NAME\") Like'" + SqlText(newInhalt.ToUpper()) + "%" + "'" + "and \"BARVERKAUF_ANZEIGEN\"='X')and (\"BANK_KONTENRAHMEN\".\"KONTO_ANZEIGEN\"" + "<> 'X') order by \"BANK_KONTENRAHMEN\".\"KONTO_NR\"";
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = teil1 + teil2 + teil3;
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
                            }
                        }
                        else
                        {
                            teil1 = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"BANK_KONTENRAHMEN\".\"ART\", \"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"";
                            teil2 = ",\"GESPERRT\",\"0_KONTO\" from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\")";
                            // Empty text in cash-sale mode: every visible account usable for cash
                            // sales.
                            teil3 = "and (\"BARVERKAUF_ANZEIGEN\"='X')and (\"BANK_KONTENRAHMEN\".\"KONTO_ANZEIGEN\"" + "<> 'X') order by \"BANK_KONTENRAHMEN\".\"KONTO_NR\"";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = teil1 + teil2 + teil3;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
                        }
                    }
                }

                // Bank accounts. Rows with BANK_ANZEIGEN = 'X' are never listed.
                if (BankSuchen == ja)
                {
                    // Empty text falls to the else branch, which also adds a descending sort by
                    // bank name. The filtered query has no ORDER BY.
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        // Only the "NAME" column is searchable here. Any other column with
                        // non-empty text leaves the list unchanged.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "NAME") == 0)
                        {
                            // The label NAME maps to the column BANKNAME.
                            NewFieldName = "BANKNAME";
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            // teil1 ends with the table list and teil2 starts with "where" with no
                            // space between them. The closing double quote of "BANK_KONTOART"
                            // separates the two tokens.
                            teil1 = "Select \"LF_NR\", \"BANK_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"SALDO\",\"AUSZUG\",\"KASSE\",\"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"KONTOART_ID_FK\" from \"BANK\",\"BANK_KONTOART\"";
                            // The OR sits inside brackets so the join condition and the
                            // BANK_ANZEIGEN filter apply to both spellings.
                            teil2 = "where (\"BANK\".\"KONTOART_ID_FK\"=\"BANK_KONTOART\".\"KONTOART_ID_PK\") and (UPPER(\"BANKNAME\") Like'" + SqlText(newInhalt.ToUpper()) + "%" + "'" + " or \"" + NewFieldName + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ") and (\"BANK_ANZEIGEN\"" + "<> 'X')";
                            // Trace: typed "spar" gives (UPPER("BANKNAME") Like'SPAR%' or
                            // "BANKNAME" Like'Spar%') together with the join and the BANK_ANZEIGEN
                            // filter.
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.CommandText = teil1 + teil2;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = true;
                        }
                    }
                    else
                    {
                        teil1 = "Select \"LF_NR\", \"BANK_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"SALDO\",\"AUSZUG\",\"KASSE\",\"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"KONTOART_ID_FK\" from \"BANK\",\"BANK_KONTOART\"";
                        // The unfiltered list is sorted by bank name, descending.
                        teil2 = "where (\"BANK\".\"KONTOART_ID_FK\"=\"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK_ANZEIGEN\"" + "<> 'X') order by \"BANKNAME\" DESC";
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.CommandText = teil1 + teil2;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = true;
                    }
                }

                // Cash sales (VORGANG_BARVERKAUF). Most searches union two selects: sales linked
                // to a customer, which show the customer's NAME1, and sales with an empty
                // KD_ID_FK, which show the stored KD_NAME1 under the alias NAME1. Both halves must
                // keep the same column count and order for the UNION to work.
                if (BarverkaufSuchen == ja)
                {
                    // Empty text goes to the most-recent-sales branch at the end of this block.
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        // Travel date is stored in BEGINN.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "REISEDATUM") == 0)
                        {
                            NewFieldName = "BEGINN";
                            // Only EConvertError is caught. Any other exception raised inside, for
                            // example while opening a query, is not handled here and leaves the
                            // handler.
                            try
                            {
                                // StrToDate uses the current locale's short date format. Text that
                                // does not parse raises EConvertError, which is caught below and
                                // only returns focus to the search box; the list then stays
                                // unchanged.
                                datum = SysUtils.StrToDate(newInhalt);
                                // A cheap count query runs first. The visible list is replaced
                                // only if at least one sale has that date, so a date with no hits
                                // leaves the previous results on screen.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                                // SQL is a string list, and Add appends a line. Without Clear, the
                                // new statement would be appended to whatever statement the
                                // previous user of ADOQAllgemain left there.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                                // The date is written back with DateToStr, so the literal follows
                                // the same locale format the user typed in, and the database must
                                // accept that format.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BARVERKAUF_ID_PK\" from \"VORGANG_BARVERKAUF\" where \"BEGINN\" ='" + SysUtils.DateToStr(datum) + "'");
                                // The query is opened only so that its RecordCount can be read
                                // below; its rows are not shown.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                                // RecordCount is turned into text and compared with "0", which
                                // means "at least one row".
                                if (Borland.Delphi.Units.System.CompareStr(SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount), "0") != 0)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
                                    // Exact match on the date in both halves of the union. The
                                    // second half adds KD_ID_FK = '' so that sales without a
                                    // customer appear once, with their stored name.
                                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = "Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" " + "from \"VORGANG_BARVERKAUF\",\"KUNDE\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\")and (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"BEGINN\" ='" + SysUtils.DateToStr(datum) + "'" + ") UNION" + " Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"VORGANG_BARVERKAUF\".\"KD_NAME1\" NAME1,\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\"" + ",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" from \"VORGANG_BARVERKAUF\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"BEGINN\" ='" + SysUtils.DateToStr(datum) + "'" + " and \"KD_ID_FK\"='')";
                                    // Reopening with the union statement replaces the list shown
                                    // through ADODSBarverkauf only on this path, after the count
                                    // found at least one row.
                                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
                                }
                            }
                            catch (Borland.Delphi.EConvertError)
                            {
                                ESuchen.SetFocus();
                            }
                        }

                        // A separate if: after the REISEDATUM branch NewFieldName is "BEGINN", so
                        // this one does not run as well.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "DATUM") == 0)
                        {
                            // The label and the column name are both "DATUM", so this assignment
                            // leaves the value as it is.
                            NewFieldName = "DATUM";
                            try
                            {
                                // Same parse, pre-check and union pattern as the travel-date
                                // search, here on the sale date.
                                datum = SysUtils.StrToDate(newInhalt);
                                // ADOQAllgemain is shared by several blocks of this handler. Each
                                // use closes it and clears its SQL first, so no earlier statement
                                // remains.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BARVERKAUF_ID_PK\" from \"VORGANG_BARVERKAUF\" where \"DATUM\" ='" + SysUtils.DateToStr(datum) + "'");
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                                if (Borland.Delphi.Units.System.CompareStr(SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount), "0") != 0)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = "Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" " + "from \"VORGANG_BARVERKAUF\",\"KUNDE\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\")and (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"DATUM\" ='" + SysUtils.DateToStr(datum) + "'" + ") UNION" + " Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"VORGANG_BARVERKAUF\".\"KD_NAME1\" NAME1,\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\"" + ",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" from \"VORGANG_BARVERKAUF\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"DATUM\" ='" + SysUtils.DateToStr(datum) + "'" + " and \"KD_ID_FK\"='')";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
                                }
                            }
                            catch (Borland.Delphi.EConvertError)
                            {
                                ESuchen.SetFocus();
                            }
                        }

                        // Searches the linked customer's name.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "KUNDENNAME") == 0)
                        {
                            // The label KUNDENNAME maps to NAME1, which teil3 uses unqualified.
                            NewFieldName = "NAME1";
                            // Trace: "müller" stays "müller" in newInhalt and becomes "Müller" in
                            // inhaltVariante. Unlike most name searches here, neither comparison
                            // in this branch goes through UPPER.
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
                            // This select has no DISTINCT, unlike the union searches of this view.
                            teil1 = "Select \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" ";
                            // Uses explicit joins and no union, so sales without a linked customer
                            // never appear in this search.
                            teil2 = "from \"VORGANG_BARVERKAUF\" Right Join \"KUNDE\" on (\"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") Inner Join \"VORGANG_BARVERKAUF_AUSWAHL\" on (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") ";
                            // NAME1 is compared unqualified. Both spellings, lower-first and
                            // upper-first, are matched by prefix.
                            teil3 = "where (\"" + NewFieldName + "\" Like" + "'" + SqlText(newInhalt) + "%" + "'" + " or \"" + NewFieldName + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ")";
                            // Three fragments in order: columns, explicit joins, then the WHERE on
                            // both spellings.
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = teil1 + teil2 + teil3;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
                        }

                        // Searches the name stored on the sale itself (KD_NAME1), which also
                        // covers sales without a linked customer through the second union half.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "KUNDENNAME Barv.") == 0)
                        {
                            // The label "KUNDENNAME Barv." maps to KD_NAME1, the name stored on
                            // the sale row.
                            NewFieldName = "KD_NAME1";
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
                            teil1 = "Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" ";
                            // The join with KUNDE limits this first half to sales that have a
                            // matching customer. The OR is bracketed, so both spellings share the
                            // join conditions. teil2 ends with UNION so that teil3 can start the
                            // second select.
                            teil2 = "from \"VORGANG_BARVERKAUF\",\"KUNDE\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\")and (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"" + NewFieldName + "\" Like" + "'" + SqlText(newInhalt) + "%" + "'" + " or \"" + NewFieldName + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ") UNION";
                            // UNION without ALL also removes rows that come out identical in both
                            // halves.
                            teil3 = " Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"VORGANG_BARVERKAUF\".\"KD_NAME1\" NAME1,\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\"";
                            // Restricted to sales whose KD_ID_FK is empty, so sales with a
                            // customer are not listed twice.
                            teil4 = ",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" from \"VORGANG_BARVERKAUF\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"" + NewFieldName + "\" Like" + "'" + SqlText(newInhalt) + "%" + "'" + " or \"" + NewFieldName + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ") and (\"KD_ID_FK\"='')";
                            // Four fragments in order: the first select, its FROM and WHERE ending
                            // in UNION, the second select's columns, and the second FROM and
                            // WHERE.
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = teil1 + teil2 + teil3 + teil4;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
                        }

                        // The price is matched as text by prefix. Example: "12" finds 12, 120 and
                        // 12.50, depending on how the database renders the number as text.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "PREIS") == 0)
                        {
                            // The label and the column are both PREIS. No recasing is done.
                            NewFieldName = "PREIS";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
                            teil1 = "Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" ";
                            teil2 = "from \"VORGANG_BARVERKAUF\",\"KUNDE\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\")and (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"PREIS\" Like '" + SqlText(newInhalt) + "%" + "'" + ") UNION";
                            teil3 = " Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"VORGANG_BARVERKAUF\".\"KD_NAME1\" NAME1,\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\"";
                            // The KD_ID_FK = '' condition shares the bracket with the price
                            // condition; both must hold.
                            teil4 = ",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" from \"VORGANG_BARVERKAUF\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"PREIS\" Like '" + SqlText(newInhalt) + "%" + "'" + " and \"KD_ID_FK\"='')";
                            // Both halves carry the same eleven columns in the same order, which
                            // the UNION needs.
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = teil1 + teil2 + teil3 + teil4;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
                        }

                        // The document number is stored in the POLICE column.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "DOKUMENTENNUMMER") == 0)
                        {
                            // The label DOKUMENTENNUMMER maps to POLICE. The text is used as
                            // typed, with no padding or recasing.
                            NewFieldName = "POLICE";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
                            teil1 = "Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" ";
                            // Only one spelling is matched. Letters in a stored number must
                            // therefore match the typed case unless the database compares without
                            // regard to case.
                            teil2 = "from \"VORGANG_BARVERKAUF\",\"KUNDE\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\")and (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"POLICE\" Like '" + SqlText(newInhalt) + "%" + "'" + ") UNION";
                            teil3 = " Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"VORGANG_BARVERKAUF\".\"KD_NAME1\" NAME1,\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\"";
                            teil4 = ",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" from \"VORGANG_BARVERKAUF\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"POLICE\" Like '" + SqlText(newInhalt) + "%" + "'" + " and \"KD_ID_FK\"='')";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = teil1 + teil2 + teil3 + teil4;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
                        }

                        // Searches the chosen cash-sale type by its text in
                        // VORGANG_BARVERKAUF_AUSWAHL.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "AUSWAHL") == 0)
                        {
                            // The label AUSWAHL maps to BAR_AUSWAHL, the type text joined from
                            // VORGANG_BARVERKAUF_AUSWAHL.
                            NewFieldName = "BAR_AUSWAHL";
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
                            teil1 = "Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" ";
                            // In both halves the type is reached through the AUSWAHL_ID_FK
                            // equality, so a sale with no matching type row is not found by this
                            // search.
                            teil2 = "from \"VORGANG_BARVERKAUF\",\"KUNDE\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\")and (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"" + NewFieldName + "\" Like" + "'" + SqlText(newInhalt) + "%" + "'" + " or \"" + NewFieldName + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ") UNION";
                            teil3 = " Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"VORGANG_BARVERKAUF\".\"KD_NAME1\" NAME1,\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\"";
                            teil4 = ",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" from \"VORGANG_BARVERKAUF\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"" + NewFieldName + "\" Like" + "'" + SqlText(newInhalt) + "%" + "'" + " or \"" + NewFieldName + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ") and (\"KD_ID_FK\"='')";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = teil1 + teil2 + teil3 + teil4;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
                        }

                        // The sale number is matched by prefix, with no zero padding, unlike the
                        // booking-number searches.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "BARVERKAUF NR.") == 0)
                        {
                            // The label "BARVERKAUF NR." maps to the sale id column
                            // BARVERKAUF_ID_PK.
                            NewFieldName = "BARVERKAUF_ID_PK";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
                            teil1 = "Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" ";
                            teil2 = "from \"VORGANG_BARVERKAUF\",\"KUNDE\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\")and (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"BARVERKAUF_ID_PK\" Like '" + SqlText(newInhalt) + "%" + "'" + ") UNION";
                            teil3 = " Select Distinct \"BARVERKAUF_ID_PK\", \"KD_ID_FK\", \"VORGANG_BARVERKAUF\".\"KD_NAME1\" NAME1,\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"DATUM\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\"";
                            teil4 = ",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" from \"VORGANG_BARVERKAUF\",\"VORGANG_BARVERKAUF_AUSWAHL\" where (\"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\") and (\"BARVERKAUF_ID_PK\" Like '" + SqlText(newInhalt) + "%" + "'" + " and \"KD_ID_FK\"='')";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = teil1 + teil2 + teil3 + teil4;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
                        }
                    }
                    else
                    {
                        // Empty text shows only the most recent sales. The highest sale id is read
                        // first.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        // MAX returns exactly one row, even for an empty table, so Fields[0] below
                        // always has a row to read.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\") from \"VORGANG_BARVERKAUF\"");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                        // The field text is empty when the table has no rows (MAX returns NULL);
                        // it then becomes "0" so that StrToInt does not fail.
                        maxNr = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                        if (Borland.Delphi.Units.System.CompareStr(maxNr, "") == 0)
                        {
                            maxNr = "0";
                        }
                        // Above 60 sales, only the newest 30 ids are listed. Example: max 250
                        // gives the filter id > '220', which is ids 221 to 250.
                        if (SysUtils.StrToInt(maxNr) > 60)
                        {
                            maxNr = SysUtils.IntToStr(SysUtils.StrToInt(maxNr) - 30);
                            // ESuchen is read again here. It was already empty to reach this
                            // branch, so this check always passes.
                            if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(ESuchen.Text), "") == 0)
                            {
                                // This query has no ORDER BY, so the database decides the row
                                // order.
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
                                teil1 = "Select \"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\", \"VORGANG_BARVERKAUF\".\"KD_ID_FK\", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"VORGANG_BARVERKAUF\".\"DATUM\",\"VORGANG_BARVERKAUF\".\"POLICE\",\"VORGANG_BARVERKAUF\".\"BEZEICHNUNG\",";
                                teil2 = "\"VORGANG_BARVERKAUF\".\"PREIS\",\"VORGANG_BARVERKAUF\".\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" from \"VORGANG_BARVERKAUF\" Left Join \"KUNDE\" on \"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\"";
                                // maxNr is compared as a quoted literal, so whether the comparison
                                // is numeric or textual depends on the column type in the
                                // database.
                                teil3 = "Left Join \"VORGANG_BARVERKAUF_AUSWAHL\" on \"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\" where \"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\" > '" + maxNr + "'";
                                // teil2 ends with the quoted KD_ID_PK and teil3 starts with "Left
                                // Join" with no space between them. The closing quote separates
                                // the tokens.
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = teil1 + teil2 + teil3;
                                Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
                            }
                        }
                        else
                        {
                            // 60 or fewer sales: all are listed. Left joins keep sales that have
                            // no customer or no type.
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
                            // Same select and left joins as the capped list, only without the id
                            // bound.
                            teil1 = "Select \"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\", \"VORGANG_BARVERKAUF\".\"KD_ID_FK\", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"VORGANG_BARVERKAUF\".\"DATUM\",\"VORGANG_BARVERKAUF\".\"POLICE\",\"VORGANG_BARVERKAUF\".\"BEZEICHNUNG\",";
                            teil2 = "\"VORGANG_BARVERKAUF\".\"PREIS\",\"VORGANG_BARVERKAUF\".\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" from \"VORGANG_BARVERKAUF\" Left Join \"KUNDE\" on \"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\"";
                            teil3 = "Left Join \"VORGANG_BARVERKAUF_AUSWAHL\" on \"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\"";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = teil1 + teil2 + teil3;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
                        }
                    }
                }

                // Appointments (TERMIN). Every branch also sets DSTermine to ADOSTermine, because
                // the grid's data source may point at another dataset when this view opens.
                if (TerminSuchen == ja)
                {
                    // Each label check below is a separate if. A branch that rewrites NewFieldName
                    // can therefore trigger a later check, and the HEUTE branch does exactly that.
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        // "HEUTE" (today) ignores the typed text, apart from requiring it to be
                        // non-empty, and searches today's date.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "HEUTE") == 0)
                        {
                            // NewFieldName becomes "DATUM" and newInhalt becomes today's date
                            // text. The next check therefore also matches and runs the DATUM
                            // search with today's date.
                            NewFieldName = "DATUM";
                            // Example: with a German locale, 14 March gives "14.03.2025"-style
                            // text, which StrToDate in the next block reads back.
                            newInhalt = SysUtils.DateToStr(SysUtils.Now());
                            try
                            {
                                // Now() includes the time of day, but DateToStr keeps only the
                                // date part, so the filter compares whole days.
                                datum = SysUtils.Now();
                                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
                                // The filter uses NewFieldName, which is "DATUM" at this point.
                                // The statement ends with where "DATUM" = followed by today's date
                                // in DateToStr form.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select \"LF_NR\",\"TERMIN_ID_PK\",\"VORGANG_ID_FK\",\"DAUER\",\"ORT\",\"STATUS\",\"DATUM\",\"NOTIZ\",\"USER_ID_FK\" from \"TERMIN\" where \"" + NewFieldName + "\" =" + "'" + SysUtils.DateToStr(datum) + "'";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
                                Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
                            }
                            catch (Borland.Delphi.EConvertError)
                            {
                                ESuchen.SetFocus();
                            }
                        }

                        // Also reached from the HEUTE branch with today's date text. On that path
                        // the appointments are queried a second time, this time behind the count
                        // check.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "DATUM") == 0)
                        {
                            NewFieldName = "DATUM";
                            try
                            {
                                // The count query below returns the full rows, but only its
                                // RecordCount is used. The list is replaced only when the date has
                                // appointments.
                                datum = SysUtils.StrToDate(newInhalt);
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LF_NR\",\"TERMIN_ID_PK\",\"VORGANG_ID_FK\",\"DAUER\",\"ORT\",\"STATUS\",\"DATUM\",\"NOTIZ\",\"USER_ID_FK\" from \"TERMIN\" where \"DATUM\" ='" + SysUtils.DateToStr(datum) + "'");
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                                if (Borland.Delphi.Units.System.CompareStr(SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount), "0") != 0)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select \"LF_NR\",\"TERMIN_ID_PK\",\"VORGANG_ID_FK\",\"DAUER\",\"ORT\",\"STATUS\",\"DATUM\",\"NOTIZ\",\"USER_ID_FK\" from \"TERMIN\" where \"DATUM\" ='" + SysUtils.DateToStr(datum) + "'";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
                                }
                            }
                            catch (Borland.Delphi.EConvertError)
                            {
                                ESuchen.SetFocus();
                            }
                        }

                        // The note is matched anywhere in the text ('%' on both sides), not only
                        // at the start, and case is ignored through UPPER.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "NOTIZ") == 0)
                        {
                            NewFieldName = "NOTIZ";
                            // Nothing in this try parses a date, so the EConvertError handler
                            // below has nothing to catch from this branch.
                            try
                            {
                                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
                                // Trace: typed "arzt" gives UPPER("NOTIZ") Like '%ARZT%', which
                                // matches notes containing the word anywhere.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select \"LF_NR\",\"TERMIN_ID_PK\",\"VORGANG_ID_FK\",\"DAUER\",\"ORT\",\"STATUS\",\"DATUM\",\"NOTIZ\",\"USER_ID_FK\" from \"TERMIN\" where UPPER(\"NOTIZ\") Like '%" + SqlText(newInhalt.ToUpper()) + "%" + "'";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
                                Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
                            }
                            catch (Borland.Delphi.EConvertError)
                            {
                                ESuchen.SetFocus();
                            }
                        }

                        // Booking numbers are stored as six-character text with leading zeros, so
                        // short input is padded before the prefix match.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "VORGANGS-NR") == 0)
                        {
                            // The label maps to VORGANG_ID_FK, the booking reference on each
                            // appointment.
                            NewFieldName = "VORGANG_ID_FK";
                            int textLaenge;
                            // newInhalt was checked non-empty and is already trimmed on this path,
                            // so the length is at least 1. A length of 6 or more matches none of
                            // the cases below and leaves the text unchanged.
                            if (newInhalt == null) textLaenge = 0; else textLaenge = SysUtils.Trim(newInhalt).Length;
                            laenge = textLaenge;
                            // Padding to six characters: "7" becomes "000007", "1234" becomes
                            // "001234". Input of six or more characters is used as typed.
                            if (laenge == 1)
                            {
                                // Each case adds six minus the length in zeros. One character gets
                                // five zeros.
                                newInhalt = "00000" + newInhalt;
                            }
                            else
                            {
                                if (laenge == 2)
                                {
                                    newInhalt = "0000" + newInhalt;
                                }
                                else
                                {
                                    if (laenge == 3)
                                    {
                                        newInhalt = "000" + newInhalt;
                                    }
                                    else
                                    {
                                        if (laenge == 4)
                                        {
                                            newInhalt = "00" + newInhalt;
                                        }
                                        else
                                        {
                                            if (laenge == 5)
                                            {
                                                // A length of 5 gets one zero: "12345" becomes
                                                // "012345".
                                                newInhalt = "0" + newInhalt;
                                            }
                                        }
                                    }
                                }
                            }
                            try
                            {
                                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
                                // The padded value is still matched with LIKE 'value%', so a full
                                // six-digit number matches itself and longer ids starting with it.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select \"LF_NR\",\"TERMIN_ID_PK\",\"VORGANG_ID_FK\",\"DAUER\",\"ORT\",\"STATUS\",\"DATUM\",\"NOTIZ\",\"USER_ID_FK\" from \"TERMIN\" where \"" + NewFieldName + "\" Like " + "'" + SqlText(newInhalt) + "%" + "'";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
                                Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
                            }
                            catch (Borland.Delphi.EConvertError)
                            {
                                ESuchen.SetFocus();
                            }
                        }
                    }
                    else
                    {
                        // Empty text lists all appointments, newest date first.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
                        // Reached for empty text whatever label is chosen.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select \"LF_NR\",\"TERMIN_ID_PK\",\"VORGANG_ID_FK\",\"DAUER\",\"ORT\",\"STATUS\",\"DATUM\",\"NOTIZ\",\"USER_ID_FK\" from \"TERMIN\" order by \"DATUM\" DESC";
                        Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
                        Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
                    }
                }

                // Branches. The name search filters on NAME1, the name the list shows.
                if (FilialeSuchen == ja)
                {
                    // Empty text restores the full list. Non-empty text with any label other than
                    // NAME leaves ADODSFiliale unchanged.
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "NAME") == 0)
                        {
                            // Trace: typed "zentrale" gives UPPER("NAME1") Like'ZENTRALE%' or
                            // "NAME1" Like'Zentrale%'.
                            NewFieldName = "NAME1";
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSFiliale.Active = false;
                            // No brackets around the OR: this WHERE has no other condition, so
                            // none are needed.
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSFiliale.CommandText = "Select \"LF_NR\",\"FILIALE_ID_PK\",\"NAME1\",\"STRASSE\",\"ORT\",\"INTERNET\" from \"VERWALTUNG_FILIALE\" where UPPER(\"NAME1\") Like'" + SqlText(newInhalt.ToUpper()) + "%" + "'" + " or \"" + NewFieldName + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSFiliale.Active = true;
                        }
                    }
                    else
                    {
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSFiliale.Active = false;
                        // Empty text lists all branches.
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSFiliale.CommandText = "Select \"LF_NR\",\"FILIALE_ID_PK\",\"NAME1\",\"STRASSE\",\"ORT\",\"INTERNET\" from \"VERWALTUNG_FILIALE\"";
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSFiliale.Active = true;
                    }
                }

                // Staff, joined to their branch and their form of address. The branch name is
                // selected under the alias FILIALE because both tables have NAME1.
                if (MitarbeiterSuchen == ja)
                {
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "NAME") == 0)
                        {
                            // The label NAME maps to NAME1. teil3 writes the qualified name out in
                            // full instead of using this variable.
                            NewFieldName = "NAME1";
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            teil1 = "Select \"MITARBEITER_ID_PK\",\"VERWALTUNG_FILIALE\".\"NAME1\" FILIALE,\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"VERWALTUNG_MITARBEITER\".\"NAME1\",\"VERWALTUNG_MITARBEITER\".\"NAME2\"";
                            // teil1 ends with the quoted NAME2 and teil2 starts with "from" with
                            // no space; the closing quote separates them. The condition on
                            // KUNDEN_ANREDE in teil3 acts as an inner join, so staff without a
                            // matching form of address are not listed.
                            teil2 = "from \"VERWALTUNG_MITARBEITER\",\"VERWALTUNG_FILIALE\",\"KUNDEN_ANREDE\" Where (\"VERWALTUNG_MITARBEITER\".\"FILIALE_ID_FK\"=\"VERWALTUNG_FILIALE\".\"FILIALE_ID_PK\")";
                            // NAME1 is qualified with VERWALTUNG_MITARBEITER because the branch
                            // table also has a NAME1 column, which would make the reference
                            // ambiguous.
                            teil3 = "and (\"VERWALTUNG_MITARBEITER\".\"ANREDE_ID_FK\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")and(UPPER(\"VERWALTUNG_MITARBEITER\".\"NAME1\") Like '" + SqlText(newInhalt.ToUpper()) + "%" + "'" + " or \"VERWALTUNG_MITARBEITER\".\"NAME1\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ")";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiter.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiter.CommandText = teil1 + teil2 + teil3;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiter.Active = true;
                            // The grid's data source is pointed back at this dataset after
                            // reopening.
                            Datenmodul.Units.Datenmodul.DataModule1.DSMitarbeiter.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiter;
                        }
                    }
                    else
                    {
                        // Empty text: the same joins without a name filter, so every staff member
                        // with a branch and a form of address is listed.
                        teil1 = "Select \"MITARBEITER_ID_PK\",\"VERWALTUNG_FILIALE\".\"NAME1\" FILIALE,\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"VERWALTUNG_MITARBEITER\".\"NAME1\",\"VERWALTUNG_MITARBEITER\".\"NAME2\"";
                        teil2 = "from \"VERWALTUNG_MITARBEITER\",\"VERWALTUNG_FILIALE\",\"KUNDEN_ANREDE\" Where (\"VERWALTUNG_MITARBEITER\".\"FILIALE_ID_FK\"=\"VERWALTUNG_FILIALE\".\"FILIALE_ID_PK\")";
                        teil3 = "and (\"VERWALTUNG_MITARBEITER\".\"ANREDE_ID_FK\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")";
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiter.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiter.CommandText = teil1 + teil2 + teil3;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiter.Active = true;
                        Datenmodul.Units.Datenmodul.DataModule1.DSMitarbeiter.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiter;
                    }
                }

                // Customers. Column and text are read again from the controls, so changes made to
                // NewFieldName and newInhalt by earlier blocks in this call do not carry over.
                if (Kundensuche == ja)
                {
                    NewFieldName = SysUtils.Trim(ComBSuche.Text);
                    newInhalt = SysUtils.Trim(ESuchen.Text);
                    // Empty text goes to the most-recent-customers list in the else branch below.
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        // Customer numbers use the same six-character zero padding as booking
                        // numbers: "42" becomes "000042".
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "NUMMER") == 0)
                        {
                            NewFieldName = "KD_ID_PK";
                            int textLaenge;
                            if (newInhalt == null) textLaenge = 0; else textLaenge = SysUtils.Trim(newInhalt).Length;
                            laenge = textLaenge;
                            if (laenge == 1)
                            {
                                newInhalt = "00000" + newInhalt;
                            }
                            else
                            {
                                if (laenge == 2)
                                {
                                    newInhalt = "0000" + newInhalt;
                                }
                                else
                                {
                                    if (laenge == 3)
                                    {
                                        newInhalt = "000" + newInhalt;
                                    }
                                    else
                                    {
                                        if (laenge == 4)
                                        {
                                            newInhalt = "00" + newInhalt;
                                        }
                                        else
                                        {
                                            if (laenge == 5)
                                            {
                                                newInhalt = "0" + newInhalt;
                                            }
                                        }
                                    }
                                }
                            }
                            // "Select" and "from" are joined to the next part with no space. This
                            // works only because the next token starts with a double quote.
                            teil1 = "Select" + "\"LF_NR\",\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"NAME3\",\"SPERREN\"";
                            // teil2 also runs "from" and "where" straight into quoted names with
                            // no spaces, and each of teil2 and teil3 starts with a keyword right
                            // after a closing bracket or quote.
                            teil2 = "from" + "\"KUNDE\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\"" + "where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")" + "and (\"KUNDE\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\")";
                            // Trace: typed "42", padded to "000042", gives and ("KD_ID_PK"
                            // Like'000042%').
                            teil3 = "and (\"" + NewFieldName + "\" Like" + "'" + SqlText(newInhalt) + "%" + "'" + ")";
                            // ADODataSet1 belongs to this form, not to the data module, and
                            // DataSource1 is re-pointed at it after each search.
                            ADODataSet1.Active = false;
                            ADODataSet1.CommandText = teil1 + teil2 + teil3;
                            ADODataSet1.Active = true;
                            DataSource1.DataSet = ADODataSet1;
                        }

                        // "NAME, VORNAME" means surname, optionally followed by a comma and a
                        // first name.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "NAME, VORNAME") == 0)
                        {
                            // The label maps to NAME1, and the position of the first comma decides
                            // between a surname-only search and a surname-plus-first-name search.
                            NewFieldName = "NAME1";
                            // IndexOf returns -1 when there is no comma; the text is then treated
                            // as a surname only.
                            if (Borland.Delphi.Units.System.CompareStr(SysUtils.IntToStr(newInhalt.IndexOf(',')), "-1") == 0)
                            {
                                // Without a comma the whole text is used as the surname prefix.
                                inhaltVariante = newInhalt.Substring(0, 1);
                                newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                                inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                                teil1 = "Select" + "\"LF_NR\",\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"NAME3\",\"SPERREN\"";
                                teil2 = "from" + "\"KUNDE\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\"" + "where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")" + "and (\"KUNDE\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\")";
                                // Results are sorted by surname, then first name.
                                teil3 = "and (UPPER(\"NAME1\") Like'" + SqlText(newInhalt.ToUpper()) + "%" + "'" + " or \"" + NewFieldName + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ") order by \"NAME1\",\"NAME2\"";
                                ADODataSet1.Active = false;
                                ADODataSet1.CommandText = teil1 + teil2 + teil3;
                                ADODataSet1.Active = true;
                                DataSource1.DataSet = ADODataSet1;
                            }
                            else
                            {
                                // Text after the comma is the first name, text before it the
                                // surname. Example: "Meier, Anna" gives vorname "Anna" and
                                // nachname "Meier".
                                vorname = SysUtils.Trim(newInhalt.Substring(newInhalt.IndexOf(',') + 1));
                                // IndexOf is evaluated again and returns the same index, so both
                                // Substrings split at the first comma. Text after a second comma
                                // stays in the first name: "a, b, c" gives nachname "a" and
                                // vorname "b, c".
                                nachname = SysUtils.Trim(newInhalt.Substring(0, newInhalt.IndexOf(',')));
                                // With a trailing comma and no first name ("Meier,"), only the
                                // surname is searched.
                                if (Borland.Delphi.Units.System.CompareStr(vorname, "") == 0)
                                {
                                    // nachname.Substring(0, 1) needs at least one character before
                                    // the comma. Input that starts with a comma leaves nachname
                                    // empty.
                                    nachnameVariante = SysUtils.Trim(nachname.Substring(0, 1));
                                    // Trimming the remainder drops a space that directly follows
                                    // the first letter: "a b" becomes "ab".
                                    nachname = nachnameVariante.ToLower() + SysUtils.Trim(nachname.Substring(1));
                                    nachnameVariante = nachnameVariante.ToUpper() + SysUtils.Trim(nachname.Substring(1));
                                    teil1 = "Select" + "\"LF_NR\",\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"NAME3\",\"SPERREN\"";
                                    teil2 = "from" + "\"KUNDE\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\"" + "where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")" + "and (\"KUNDE\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\")";
                                    // Both spellings of the surname are matched by prefix against
                                    // NAME1.
                                    teil3 = "and (UPPER(\"NAME1\") Like'" + SqlText(nachname.ToUpper()) + "%" + "'" + " or \"NAME1\" Like" + "'" + SqlText(nachnameVariante) + "%" + "'" + ") order by \"NAME1\",\"NAME2\"";
                                    ADODataSet1.Active = false;
                                    ADODataSet1.CommandText = teil1 + teil2 + teil3;
                                    ADODataSet1.Active = true;
                                    DataSource1.DataSet = ADODataSet1;
                                }
                                else
                                {
                                    // Both parts get the two-spelling treatment. A row must match
                                    // the surname in NAME1 and the first name in NAME2.
                                    vornameVariante = SysUtils.Trim(vorname.Substring(0, 1));
                                    // Trace: "meier, anna" gives vorname "anna", vornameVariante
                                    // "Anna", nachname "meier" and nachnameVariante "Meier".
                                    vorname = vornameVariante.ToLower() + SysUtils.Trim(vorname.Substring(1));
                                    vornameVariante = vornameVariante.ToUpper() + SysUtils.Trim(vorname.Substring(1));
                                    nachnameVariante = SysUtils.Trim(nachname.Substring(0, 1));
                                    nachname = nachnameVariante.ToLower() + SysUtils.Trim(nachname.Substring(1));
                                    nachnameVariante = nachnameVariante.ToUpper() + SysUtils.Trim(nachname.Substring(1));
                                    teil1 = "Select" + "\"LF_NR\",\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"NAME3\",\"SPERREN\"";
                                    teil2 = "from" + "\"KUNDE\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\"" + "where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")" + "and (\"KUNDE\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\")";
                                    // With the example above this gives (UPPER(NAME1) Like'MEIER%'
                                    // or NAME1 Like'Meier%') and (UPPER(NAME2) Like'ANNA%' or
                                    // NAME2 Like'Anna%'), sorted by surname and then first name.
                                    teil3 = "and (UPPER(\"NAME1\") Like'" + SqlText(nachname.ToUpper()) + "%" + "'" + " or \"NAME1\" Like" + "'" + SqlText(nachnameVariante) + "%" + "'" + ")and (UPPER(\"NAME2\") Like" + "'" + SqlText(vorname.ToUpper()) + "%" + "'" + " or \"NAME2\" Like" + "'" + SqlText(vornameVariante) + "%" + "'" + ") order by \"NAME1\",\"NAME2\"";
                                    ADODataSet1.Active = false;
                                    ADODataSet1.CommandText = teil1 + teil2 + teil3;
                                    ADODataSet1.Active = true;
                                    DataSource1.DataSet = ADODataSet1;
                                }
                            }
                        }

                        // The company name is stored in NAME3. Results are sorted by it.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "FIRMA") == 0)
                        {
                            // The label FIRMA maps to NAME3, the company column.
                            NewFieldName = "NAME3";
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            teil1 = "Select" + "\"LF_NR\",\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"NAME3\",\"SPERREN\"";
                            teil2 = "from" + "\"KUNDE\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\"" + "where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")" + "and (\"KUNDE\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\")";
                            // Trace: typed "reise" gives UPPER("NAME3") Like'REISE%' or "NAME3"
                            // Like'Reise%'.
                            teil3 = "and (UPPER(\"NAME3\") Like'" + SqlText(newInhalt.ToUpper()) + "%" + "'" + " or \"" + NewFieldName + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ") order by \"NAME3\"";
                            ADODataSet1.Active = false;
                            ADODataSet1.CommandText = teil1 + teil2 + teil3;
                            ADODataSet1.Active = true;
                            DataSource1.DataSet = ADODataSet1;
                        }

                        // The postcode is matched by prefix as typed. Example: "80" finds every
                        // postcode starting with 80.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "PLZ") == 0)
                        {
                            NewFieldName = "PLZ";
                            teil1 = "Select" + "\"LF_NR\",\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"NAME3\",\"SPERREN\"";
                            teil2 = "from" + "\"KUNDE\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\"" + "where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")" + "and (\"KUNDE\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\")";
                            // Digits have no case, so a single prefix comparison is enough.
                            teil3 = "and (\"" + NewFieldName + "\" Like" + "'" + SqlText(newInhalt) + "%" + "'" + ")";
                            ADODataSet1.Active = false;
                            ADODataSet1.CommandText = teil1 + teil2 + teil3;
                            ADODataSet1.Active = true;
                            DataSource1.DataSet = ADODataSet1;
                        }

                        // Finds customers through the name of one of their contact persons
                        // (KUNDE_AP.NAME1). A customer with several matching contacts appears once
                        // per contact.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "ANSPRECHPARTNER") == 0)
                        {
                            NewFieldName = "NAME1";
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            // KUNDE_AP is listed first in the FROM. Most selected columns are
                            // qualified with KUNDE, so the customer's own data is returned for
                            // each matching contact person.
                            teil1 = "Select" + "\"KUNDE\".\"LF_NR\",\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"KUNDE\".\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"KUNDE\".\"PLZ\",\"KUNDE\".\"ORT\",\"KUNDE\".\"TEL_PRIVAT\",\"KUNDE\".\"TEL_FIRMA\",\"KUNDE\".\"FAX\",\"KUNDE\".\"MOBIL\",\"KUNDE\".\"EMAIL\",\"KUNDE\".\"INTERNET\",\"NAME3\",\"KUNDE\".\"SPERREN\" from \"KUNDE_AP\",\"KUNDE\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\"";
                            teil2 = "where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")" + "and (\"KUNDE\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\")";
                            // KUNDE_AP.NAME1 is qualified because KUNDE also has NAME1.
                            teil3 = "and (\"KUNDE_AP\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\")and (UPPER(\"KUNDE_AP\".\"NAME1\") Like'" + SqlText(newInhalt.ToUpper()) + "%" + "'" + " or \"KUNDE_AP\".\"NAME1\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ")";
                            ADODataSet1.Active = false;
                            ADODataSet1.CommandText = teil1 + teil2 + teil3;
                            ADODataSet1.Active = true;
                            DataSource1.DataSet = ADODataSet1;
                        }

                        // Birth date, exact match. Unparsable text only returns focus to the
                        // search box.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "GEBURTSDATUM") == 0)
                        {
                            NewFieldName = "GEB_DATUM";
                            try
                            {
                                // A count pre-check on GEB_DATUM comes first, so an unknown birth
                                // date leaves the current list unchanged.
                                datum = SysUtils.StrToDate(newInhalt);
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                                // Only LF_NR is selected for the count. The closing quote before
                                // "from" separates the tokens, so no space is needed.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LF_NR\"from \"KUNDE\" where \"GEB_DATUM\" ='" + SysUtils.DateToStr(datum) + "'");
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                                if (Borland.Delphi.Units.System.CompareStr(SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount), "0") != 0)
                                {
                                    teil1 = "Select" + "\"LF_NR\",\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"NAME3\",\"SPERREN\"";
                                    teil2 = "from" + "\"KUNDE\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\"" + "where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")" + "and (\"KUNDE\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\")";
                                    // Exact equality on the DateToStr text, the same form used by
                                    // the pre-check.
                                    teil3 = "and (\"" + NewFieldName + "\" =" + "'" + SysUtils.DateToStr(datum) + "'" + ")";
                                    ADODataSet1.Active = false;
                                    ADODataSet1.CommandText = teil1 + teil2 + teil3;
                                    ADODataSet1.Active = true;
                                    DataSource1.DataSet = ADODataSet1;
                                }
                            }
                            catch (Borland.Delphi.EConvertError)
                            {
                                ESuchen.SetFocus();
                            }
                        }
                    }
                    else
                    {
                        // Empty text shows only the most recently added customers, based on the
                        // highest LF_NR.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"KUNDE\".\"LF_NR\") from \"KUNDE\"");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                        // The MAX text is trimmed before the empty check, so a value with
                        // surrounding spaces still parses in StrToInt.
                        maxNr = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                        if (Borland.Delphi.Units.System.CompareStr(maxNr, "") == 0)
                        {
                            maxNr = "0";
                        }
                        // Above 100 customers, the newest 50 by LF_NR are listed. Example: max 430
                        // gives LF_NR > '380', which is rows 381 to 430, newest first.
                        if (SysUtils.StrToInt(maxNr) > 100)
                        {
                            maxNr = SysUtils.IntToStr(SysUtils.StrToInt(maxNr) - 50);
                            // Already known to be empty on this path, so this check always passes.
                            if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(ESuchen.Text), "") == 0)
                            {
                                teil1 = "Select" + "\"LF_NR\",\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"NAME3\",\"SPERREN\"";
                                teil2 = "from\"KUNDE\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\" Where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")";
                                // The bound is quoted as text, as in the cash-sale list, and rows
                                // are sorted by descending LF_NR.
                                teil3 = "and (\"KUNDE\".\"LAND\"= \"VORGANG_LAND\".\"LAND_ID_PK\") and (\"KUNDE\".\"LF_NR\" > '" + maxNr + "'" + ") order by \"LF_NR\" DESC";
                                // This path does not reassign DataSource1.DataSet, unlike the
                                // filtered searches above.
                                ADODataSet1.Active = false;
                                ADODataSet1.CommandText = teil1 + teil2 + teil3;
                                ADODataSet1.Active = true;
                            }
                        }
                        else
                        {
                            // 100 or fewer customers: all are listed, newest LF_NR first.
                            teil1 = "Select" + "\"LF_NR\",\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"NAME3\",\"SPERREN\"";
                            // Same select and joins as the capped list, without the LF_NR bound.
                            teil2 = "from\"KUNDE\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\" Where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")";
                            teil3 = "and (\"KUNDE\".\"LAND\"= \"VORGANG_LAND\".\"LAND_ID_PK\") order by \"LF_NR\" DESC";
                            ADODataSet1.Active = false;
                            ADODataSet1.CommandText = teil1 + teil2 + teil3;
                            ADODataSet1.Active = true;
                        }
                    }
                }

                // Contact persons of the customer whose id is taken from the second field of the
                // current row in DBGrid1.
                if (KundeAPSuche == ja)
                {
                    // kundeId comes from whichever row is current in DBGrid1, so the result
                    // depends on the selection there.
                    kundeId = SysUtils.Trim(DBGrid1.get_Fields(1).Text);
                    // Like the customer block, this one starts from the raw control values, not
                    // from the mapped or recased values left by earlier blocks.
                    NewFieldName = SysUtils.Trim(ComBSuche.Text);
                    newInhalt = SysUtils.Trim(ESuchen.Text);
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        // Both spellings are derived before the SQL is built. The UPPER comparison
                        // ignores the first-letter case, so only the second comparison depends on
                        // it.
                        inhaltVariante = newInhalt.Substring(0, 1);
                        newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                        inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                        // The form of address, the country and the title are joined through
                        // conditions in the WHERE, so a contact person without a matching row in
                        // any one of those tables is not listed.
                        teil1 = "Select \"LF_NR\",\"KD_AP_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\"";
                        teil2 = ",\"KUNDEN_TITEL\".\"KUNDEN_TITEL\",\"GEB_DATUM\",\"GEB_ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"REISEPASS_NR\",\"AUSSTELLUNGSORT\",\"GUELTIG_BIS\",\"ADRESSE_VERWENDEN\",\"NOTIZ\"";
                        teil3 = "from \"KUNDE_AP\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\",\"KUNDEN_TITEL\" Where (\"KUNDE_AP\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")";
                        // The chosen column label is used directly as the column name. SqlName
                        // doubles any double quote in it so that it stays one quoted identifier.
                        // SqlText does the same for single quotes in the values.
                        teil4 = "and(\"KUNDE_AP\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\") and (\"KUNDE_AP\".\"TITEL\"=\"KUNDEN_TITEL\".\"KUNDEN_TITEL_ID_PK\") and (\"KD_ID_FK\" ='" + SqlText(kundeId) + "'" + ") and (UPPER(\"" + SqlName(NewFieldName) + "\") Like" + "'" + SqlText(newInhalt.ToUpper()) + "%" + "'" + " or \"" + SqlName(NewFieldName) + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ")";
                        ADODataSet4.Active = false;
                        ADODataSet4.CommandText = teil1 + teil2 + teil3 + teil4;
                        ADODataSet4.Active = true;
                        DataSource4.DataSet = ADODataSet4;
                    }
                    else
                    {
                        // Empty text: all contact persons of that customer.
                        teil1 = "Select \"LF_NR\",\"KD_AP_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\"";
                        teil2 = ",\"KUNDEN_TITEL\".\"KUNDEN_TITEL\",\"GEB_DATUM\",\"GEB_ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"REISEPASS_NR\",\"AUSSTELLUNGSORT\",\"GUELTIG_BIS\",\"ADRESSE_VERWENDEN\",\"NOTIZ\"";
                        teil3 = "from \"KUNDE_AP\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\",\"KUNDEN_TITEL\" Where (\"KUNDE_AP\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")";
                        // Only the join conditions and the customer filter remain, so every
                        // contact person of that customer is shown.
                        teil4 = "and(\"KUNDE_AP\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\") and (\"KUNDE_AP\".\"TITEL\"=\"KUNDEN_TITEL\".\"KUNDEN_TITEL_ID_PK\") and (\"KD_ID_FK\" ='" + SqlText(kundeId) + "'" + ")";
                        ADODataSet4.Active = false;
                        ADODataSet4.CommandText = teil1 + teil2 + teil3 + teil4;
                        ADODataSet4.Active = true;
                        DataSource4.DataSet = ADODataSet4;
                    }
                }

                // Bookings. The searches run stored procedures with named parameters instead of
                // concatenated SQL. RGVorgangArchiv chooses the current set (ItemIndex 0) or the
                // archive (1); any other index runs nothing.
                if (VorgangSuchen == ja)
                {
                    NewFieldName = SysUtils.Trim(ComBSuche.Text);
                    newInhalt = SysUtils.Trim(ESuchen.Text);
                    // These are the parameter names the stored procedures declare. They must match
                    // the procedure definitions exactly, or ParamByName fails.
                    paramInhalt1 = "Inhalt1";
                    paramInhalt2 = "Inhalt2";
                    paramBuchstabe1 = "Buchstabe1";
                    paramBuchstabe2 = "Buchstabe2";
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "NAME, VORNAME") == 0)
                        {
                            NewFieldName = "NAME1";
                            // Converting IndexOf to text and comparing it with "-1" has the same
                            // effect as testing IndexOf(',') == -1.
                            if (Borland.Delphi.Units.System.CompareStr(SysUtils.IntToStr(newInhalt.IndexOf(',')), "-1") == 0)
                            {
                                // Here the case handling is the reverse of the other views:
                                // newInhalt gets an upper-case first letter and inhaltVariante a
                                // lower-case one. Example: "müller" becomes "Müller". Inhalt1
                                // receives the fully upper-cased form and Inhalt2 the form as
                                // recased.
                                inhaltVariante = SysUtils.Trim(newInhalt.Substring(0, 1));
                                // Trace: "müller" gives newInhalt "Müller" and inhaltVariante
                                // "müller". Inhalt1 then receives "MÜLLER%" and Inhalt2 "Müller%".
                                newInhalt = inhaltVariante.ToUpper() + SysUtils.Trim(newInhalt.Substring(1));
                                inhaltVariante = inhaltVariante.ToLower() + SysUtils.Trim(newInhalt.Substring(1));
                                if (RGVorgangArchiv.ItemIndex == 0)
                                {
                                    // The grid's data source is switched to the procedure being
                                    // run. Current and archive use different procedure components,
                                    // so the switch must happen on each search.
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1;
                                    // The procedure is closed before its parameters change, so the
                                    // following open runs with the new values.
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1.Active = false;
                                    // The trailing '%' makes each value a prefix pattern. The
                                    // wildcard travels inside the parameter value, so the
                                    // procedure must compare with LIKE for it to act as one.
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1.Parameters.ParamByName(paramInhalt2).Value = newInhalt + "%";
                                    // Prepared is set before Active so the procedure is prepared
                                    // with its new parameter values before it opens.
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1.Active = true;
                                }
                                else
                                {
                                    if (RGVorgangArchiv.ItemIndex == 1)
                                    {
                                        // The archive branch mirrors the current one, using the
                                        // components with the _A suffix.
                                        Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1_A;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1_A.Active = false;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1_A.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1_A.Parameters.ParamByName(paramInhalt2).Value = newInhalt + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1_A.Prepared = true;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1_A.Active = true;
                                    }
                                }
                            }
                            else
                            {
                                // As in the customer search: the surname comes before the comma
                                // and the first name after it.
                                vorname = SysUtils.Trim(newInhalt.Substring(newInhalt.IndexOf(',') + 1));
                                nachname = SysUtils.Trim(newInhalt.Substring(0, newInhalt.IndexOf(',')));
                                if (Borland.Delphi.Units.System.CompareStr(vorname, "") == 0)
                                {
                                    // Trace: "meier," gives nachname "meier" and nachnameVariante
                                    // "Meier", so Inhalt1 receives "MEIER%" and Inhalt2 "Meier%".
                                    nachnameVariante = SysUtils.Trim(nachname.Substring(0, 1));
                                    nachname = nachnameVariante.ToLower() + SysUtils.Trim(nachname.Substring(1));
                                    nachnameVariante = nachnameVariante.ToUpper() + SysUtils.Trim(nachname.Substring(1));
                                    if (RGVorgangArchiv.ItemIndex == 0)
                                    {
                                        Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1.Active = false;
                                        // With only a surname, the single-name procedure is used,
                                        // getting the upper-cased surname and the upper-first
                                        // spelling.
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1.Parameters.ParamByName(paramInhalt1).Value = nachname.ToUpper() + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1.Parameters.ParamByName(paramInhalt2).Value = nachnameVariante + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1.Prepared = true;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1.Active = true;
                                    }
                                    else
                                    {
                                        if (RGVorgangArchiv.ItemIndex == 1)
                                        {
                                            Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1_A;
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1_A.Active = false;
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1_A.Parameters.ParamByName(paramInhalt1).Value = nachname.ToUpper() + "%";
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1_A.Parameters.ParamByName(paramInhalt2).Value = nachnameVariante + "%";
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1_A.Prepared = true;
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE1_A.Active = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // Trace: "meier, anna" gives Inhalt1 "ANNA%", Buchstabe1
                                    // "Anna%", Inhalt2 "MEIER%" and Buchstabe2 "Meier%".
                                    vornameVariante = SysUtils.Trim(vorname.Substring(0, 1));
                                    vorname = vornameVariante.ToLower() + SysUtils.Trim(vorname.Substring(1));
                                    vornameVariante = vornameVariante.ToUpper() + SysUtils.Trim(vorname.Substring(1));
                                    nachnameVariante = SysUtils.Trim(nachname.Substring(0, 1));
                                    nachname = nachnameVariante.ToLower() + SysUtils.Trim(nachname.Substring(1));
                                    nachnameVariante = nachnameVariante.ToUpper() + SysUtils.Trim(nachname.Substring(1));
                                    if (RGVorgangArchiv.ItemIndex == 0)
                                    {
                                        // With both names, the two-name procedure is used: Inhalt1
                                        // and Buchstabe1 carry the first name (upper-cased and
                                        // upper-first), Inhalt2 and Buchstabe2 the surname.
                                        Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2.Active = false;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2.Parameters.ParamByName(paramInhalt1).Value = vorname.ToUpper() + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2.Parameters.ParamByName(paramBuchstabe1).Value = vornameVariante + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2.Parameters.ParamByName(paramInhalt2).Value = nachname.ToUpper() + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2.Parameters.ParamByName(paramBuchstabe2).Value = nachnameVariante + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2.Prepared = true;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2.Active = true;
                                    }
                                    else
                                    {
                                        if (RGVorgangArchiv.ItemIndex == 1)
                                        {
                                            Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2_A;
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2_A.Active = false;
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2_A.Parameters.ParamByName(paramInhalt1).Value = vorname.ToUpper() + "%";
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2_A.Parameters.ParamByName(paramBuchstabe1).Value = vornameVariante + "%";
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2_A.Parameters.ParamByName(paramInhalt2).Value = nachname.ToUpper() + "%";
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2_A.Parameters.ParamByName(paramBuchstabe2).Value = nachnameVariante + "%";
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2_A.Prepared = true;
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_KUNDE2_A.Active = true;
                                        }
                                    }
                                }
                            }
                        }

                        // Company search on NAME3, with the same upper-first recasing as the name
                        // search.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "FIRMA") == 0)
                        {
                            NewFieldName = "NAME3";
                            // Trace: "reisebüro" becomes "Reisebüro". Inhalt1 receives
                            // "REISEBÜRO%" and Inhalt2 "Reisebüro%".
                            inhaltVariante = SysUtils.Trim(newInhalt.Substring(0, 1));
                            newInhalt = inhaltVariante.ToUpper() + SysUtils.Trim(newInhalt.Substring(1));
                            inhaltVariante = inhaltVariante.ToLower() + SysUtils.Trim(newInhalt.Substring(1));
                            if (RGVorgangArchiv.ItemIndex == 0)
                            {
                                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FIRMA;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FIRMA.Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FIRMA.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FIRMA.Parameters.ParamByName(paramInhalt2).Value = newInhalt + "%";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FIRMA.Prepared = true;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FIRMA.Active = true;
                            }
                            else
                            {
                                if (RGVorgangArchiv.ItemIndex == 1)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FIRMA_A;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FIRMA_A.Active = false;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FIRMA_A.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FIRMA_A.Parameters.ParamByName(paramInhalt2).Value = newInhalt + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FIRMA_A.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FIRMA_A.Active = true;
                                }
                            }
                        }

                        // Booking numbers are padded to six characters before the search. Example:
                        // "315" becomes "000315".
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "VORGANGS-NR") == 0)
                        {
                            // The label VORGANGS-NR maps to the booking id VORGANG_ID_PK. The
                            // padding below uses the same six-character scheme as the appointment
                            // search.
                            NewFieldName = "VORGANG_ID_PK";
                            int textLaenge;
                            if (newInhalt == null) textLaenge = 0; else textLaenge = SysUtils.Trim(newInhalt).Length;
                            laenge = textLaenge;
                            if (laenge == 1)
                            {
                                newInhalt = "00000" + newInhalt;
                            }
                            else
                            {
                                if (laenge == 2)
                                {
                                    newInhalt = "0000" + newInhalt;
                                }
                                else
                                {
                                    if (laenge == 3)
                                    {
                                        newInhalt = "000" + newInhalt;
                                    }
                                    else
                                    {
                                        if (laenge == 4)
                                        {
                                            newInhalt = "00" + newInhalt;
                                        }
                                        else
                                        {
                                            if (laenge == 5)
                                            {
                                                newInhalt = "0" + newInhalt;
                                            }
                                        }
                                    }
                                }
                            }
                            if (RGVorgangArchiv.ItemIndex == 0)
                            {
                                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VORGANG_NR;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VORGANG_NR.Active = false;
                                // The padded number is passed as is, without a trailing '%'.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VORGANG_NR.Parameters.ParamByName(paramInhalt1).Value = newInhalt;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VORGANG_NR.Prepared = true;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VORGANG_NR.Active = true;
                            }
                            else
                            {
                                if (RGVorgangArchiv.ItemIndex == 1)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VORGANG_NR_A;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VORGANG_NR_A.Active = false;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VORGANG_NR_A.Parameters.ParamByName(paramInhalt1).Value = newInhalt;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VORGANG_NR_A.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VORGANG_NR_A.Active = true;
                                }
                            }
                        }

                        // Invoice numbers use the same six-character padding: "9" becomes
                        // "000009".
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "RECHNUNGSNUMMER") == 0)
                        {
                            NewFieldName = "RECHNUNGS_NR";
                            int textLaenge;
                            if (newInhalt == null) textLaenge = 0; else textLaenge = SysUtils.Trim(newInhalt).Length;
                            laenge = textLaenge;
                            if (laenge == 1)
                            {
                                newInhalt = "00000" + newInhalt;
                            }
                            else
                            {
                                if (laenge == 2)
                                {
                                    newInhalt = "0000" + newInhalt;
                                }
                                else
                                {
                                    if (laenge == 3)
                                    {
                                        newInhalt = "000" + newInhalt;
                                    }
                                    else
                                    {
                                        if (laenge == 4)
                                        {
                                            newInhalt = "00" + newInhalt;
                                        }
                                        else
                                        {
                                            if (laenge == 5)
                                            {
                                                newInhalt = "0" + newInhalt;
                                            }
                                        }
                                    }
                                }
                            }
                            if (RGVorgangArchiv.ItemIndex == 0)
                            {
                                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_RECHNUNG_NR;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_RECHNUNG_NR.Active = false;
                                // Like the booking number, the padded invoice number is passed
                                // without a wildcard.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_RECHNUNG_NR.Parameters.ParamByName(paramInhalt1).Value = newInhalt;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_RECHNUNG_NR.Prepared = true;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_RECHNUNG_NR.Active = true;
                            }
                            else
                            {
                                if (RGVorgangArchiv.ItemIndex == 1)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_RECHNUNG_NR_A;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_RECHNUNG_NR_A.Active = false;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_RECHNUNG_NR_A.Parameters.ParamByName(paramInhalt1).Value = newInhalt;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_RECHNUNG_NR_A.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_RECHNUNG_NR_A.Active = true;
                                }
                            }
                        }

                        // Travel date search. It runs only when the text is exactly ten characters
                        // long (for example "14.03.2025"), so partial input while typing does not
                        // reach StrToDate.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "REISEDATUM") == 0)
                        {
                            NewFieldName = "VOM";
                            int textLaenge;
                            // This length is taken without Trim, unlike the padding branches, but
                            // newInhalt was already trimmed when this block started.
                            if (newInhalt == null) textLaenge = 0; else textLaenge = newInhalt.Length;
                            // Any other length, such as a date that is still being typed, leaves
                            // the booking list unchanged.
                            if (textLaenge == 10)
                            {
                                // Searches a window of 15 days either side. Example: 14.03 gives
                                // 27.02 to 29.03 in a non-leap year. TDateTime counts days, so
                                // adding 15 adds 15 days.
                                datum = SysUtils.StrToDate(newInhalt) + 15;
                                datumVon = SysUtils.StrToDate(newInhalt) - 15;
                                if (RGVorgangArchiv.ItemIndex == 0)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISEDATUM;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISEDATUM.Active = false;
                                    // The date bounds are passed as locale-formatted text, not as
                                    // date values.
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISEDATUM.Parameters.ParamByName(paramInhalt1).Value = SysUtils.DateToStr(datumVon);
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISEDATUM.Parameters.ParamByName(paramInhalt2).Value = SysUtils.DateToStr(datum);
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISEDATUM.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISEDATUM.Active = true;
                                }
                                else
                                {
                                    if (RGVorgangArchiv.ItemIndex == 1)
                                    {
                                        Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISEDATUM_A;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISEDATUM_A.Active = false;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISEDATUM_A.Parameters.ParamByName(paramInhalt1).Value = SysUtils.DateToStr(datumVon);
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISEDATUM_A.Parameters.ParamByName(paramInhalt2).Value = SysUtils.DateToStr(datum);
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISEDATUM_A.Prepared = true;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISEDATUM_A.Active = true;
                                    }
                                }
                            }
                        }

                        // Booking date search, with the same length check and the same ±15 day
                        // window as the travel date.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "BUCHUNGSDATUM") == 0)
                        {
                            NewFieldName = "DATUM";
                            int textLaenge;
                            if (newInhalt == null) textLaenge = 0; else textLaenge = newInhalt.Length;
                            if (textLaenge == 10)
                            {
                                datum = SysUtils.StrToDate(newInhalt) + 15;
                                datumVon = SysUtils.StrToDate(newInhalt) - 15;
                                if (RGVorgangArchiv.ItemIndex == 0)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM.Active = false;
                                    // The lower bound goes to Inhalt1 and the upper bound to
                                    // Inhalt2, as in the travel date search.
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM.Parameters.ParamByName(paramInhalt1).Value = SysUtils.DateToStr(datumVon);
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM.Parameters.ParamByName(paramInhalt2).Value = SysUtils.DateToStr(datum);
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM.Active = true;
                                }
                                else
                                {
                                    if (RGVorgangArchiv.ItemIndex == 1)
                                    {
                                        Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM_A;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM_A.Active = false;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM_A.Parameters.ParamByName(paramInhalt1).Value = SysUtils.DateToStr(datumVon);
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM_A.Parameters.ParamByName(paramInhalt2).Value = SysUtils.DateToStr(datum);
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM_A.Prepared = true;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM_A.Active = true;
                                    }
                                }
                            }
                        }

                        // Traveller search. The name handling matches the customer name search,
                        // but uses the REISENDE procedures.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "REISETEILNEHMER") == 0)
                        {
                            NewFieldName = "NAME1";
                            if (Borland.Delphi.Units.System.CompareStr(SysUtils.IntToStr(newInhalt.IndexOf(',')), "-1") == 0)
                            {
                                // Same upper-first recasing as the customer-name booking search
                                // without a comma.
                                inhaltVariante = SysUtils.Trim(newInhalt.Substring(0, 1));
                                newInhalt = inhaltVariante.ToUpper() + SysUtils.Trim(newInhalt.Substring(1));
                                inhaltVariante = inhaltVariante.ToLower() + SysUtils.Trim(newInhalt.Substring(1));
                                if (RGVorgangArchiv.ItemIndex == 0)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1.Active = false;
                                    // Inhalt1 receives the fully upper-cased prefix and Inhalt2
                                    // the upper-first prefix.
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1.Parameters.ParamByName(paramInhalt2).Value = newInhalt + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1.Active = true;
                                }
                                else
                                {
                                    if (RGVorgangArchiv.ItemIndex == 1)
                                    {
                                        Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1_A;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1_A.Active = false;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1_A.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1_A.Parameters.ParamByName(paramInhalt2).Value = newInhalt + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1_A.Prepared = true;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1_A.Active = true;
                                    }
                                }
                            }
                            else
                            {
                                vorname = SysUtils.Trim(newInhalt.Substring(newInhalt.IndexOf(',') + 1));
                                nachname = SysUtils.Trim(newInhalt.Substring(0, newInhalt.IndexOf(',')));
                                if (Borland.Delphi.Units.System.CompareStr(vorname, "") == 0)
                                {
                                    nachnameVariante = SysUtils.Trim(nachname.Substring(0, 1));
                                    nachname = nachnameVariante.ToLower() + SysUtils.Trim(nachname.Substring(1));
                                    nachnameVariante = nachnameVariante.ToUpper() + SysUtils.Trim(nachname.Substring(1));
                                    if (RGVorgangArchiv.ItemIndex == 0)
                                    {
                                        Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1.Active = false;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1.Parameters.ParamByName(paramInhalt1).Value = nachname.ToUpper() + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1.Parameters.ParamByName(paramInhalt2).Value = nachnameVariante + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1.Prepared = true;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1.Active = true;
                                    }
                                    else
                                    {
                                        if (RGVorgangArchiv.ItemIndex == 1)
                                        {
                                            Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1_A;
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1_A.Active = false;
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1_A.Parameters.ParamByName(paramInhalt1).Value = nachname.ToUpper() + "%";
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1_A.Parameters.ParamByName(paramInhalt2).Value = nachnameVariante + "%";
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1_A.Prepared = true;
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE1_A.Active = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // Both names are recased lower-first for the Inhalt values and
                                    // upper-first for the Buchstabe values, as in the two-name
                                    // customer search.
                                    vornameVariante = SysUtils.Trim(vorname.Substring(0, 1));
                                    vorname = vornameVariante.ToLower() + SysUtils.Trim(vorname.Substring(1));
                                    vornameVariante = vornameVariante.ToUpper() + SysUtils.Trim(vorname.Substring(1));
                                    nachnameVariante = SysUtils.Trim(nachname.Substring(0, 1));
                                    nachname = nachnameVariante.ToLower() + SysUtils.Trim(nachname.Substring(1));
                                    nachnameVariante = nachnameVariante.ToUpper() + SysUtils.Trim(nachname.Substring(1));
                                    if (RGVorgangArchiv.ItemIndex == 0)
                                    {
                                        // REISENDE2 receives the first name in Inhalt1 and
                                        // Buchstabe1 and the surname in Inhalt2 and Buchstabe2.
                                        Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2.Active = false;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2.Parameters.ParamByName(paramInhalt1).Value = vorname.ToUpper() + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2.Parameters.ParamByName(paramBuchstabe1).Value = vornameVariante + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2.Parameters.ParamByName(paramInhalt2).Value = nachname.ToUpper() + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2.Parameters.ParamByName(paramBuchstabe2).Value = nachnameVariante + "%";
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2.Prepared = true;
                                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2.Active = true;
                                    }
                                    else
                                    {
                                        if (RGVorgangArchiv.ItemIndex == 1)
                                        {
                                            Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2_A;
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2_A.Active = false;
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2_A.Parameters.ParamByName(paramInhalt1).Value = vorname.ToUpper() + "%";
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2_A.Parameters.ParamByName(paramBuchstabe1).Value = vornameVariante + "%";
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2_A.Parameters.ParamByName(paramInhalt2).Value = nachname.ToUpper() + "%";
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2_A.Parameters.ParamByName(paramBuchstabe2).Value = nachnameVariante + "%";
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2_A.Prepared = true;
                                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_REISENDE2_A.Active = true;
                                        }
                                    }
                                }
                            }
                        }

                        // Tour operator name, with lower-first recasing as in the other views.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "VERANSTALTER") == 0)
                        {
                            NewFieldName = "NAME1";
                            // Trace: "sonne" stays "sonne" and inhaltVariante becomes "Sonne".
                            // Inhalt1 receives "SONNE%", and Inhalt2 receives newInhalt, the
                            // lower-first form, not inhaltVariante.
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            if (RGVorgangArchiv.ItemIndex == 0)
                            {
                                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VERANSTALTER;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VERANSTALTER.Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VERANSTALTER.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VERANSTALTER.Parameters.ParamByName(paramInhalt2).Value = newInhalt + "%";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VERANSTALTER.Prepared = true;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VERANSTALTER.Active = true;
                            }
                            else
                            {
                                if (RGVorgangArchiv.ItemIndex == 1)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VERANSTALTER_A;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VERANSTALTER_A.Active = false;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VERANSTALTER_A.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VERANSTALTER_A.Parameters.ParamByName(paramInhalt2).Value = newInhalt + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VERANSTALTER_A.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_VERANSTALTER_A.Active = true;
                                }
                            }
                        }

                        // Status, matched by its name text.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "STATUS") == 0)
                        {
                            // The label STATUS maps to STATUS_NAME.
                            NewFieldName = "STATUS_NAME";
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            if (RGVorgangArchiv.ItemIndex == 0)
                            {
                                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Suche_Status;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Suche_Status.Active = false;
                                // Trace: typed "offen" gives Inhalt1 "OFFEN%" and Inhalt2
                                // "offen%".
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Suche_Status.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Suche_Status.Parameters.ParamByName(paramInhalt2).Value = newInhalt + "%";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Suche_Status.Prepared = true;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Suche_Status.Active = true;
                            }
                            else
                            {
                                if (RGVorgangArchiv.ItemIndex == 1)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Suche_Status_A;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Suche_Status_A.Active = false;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Suche_Status_A.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Suche_Status_A.Parameters.ParamByName(paramInhalt2).Value = newInhalt + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Suche_Status_A.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Suche_Status_A.Active = true;
                                }
                            }
                        }

                        // The label "VERANSTALTER NUMMER" searches the operator's booking number
                        // (BUCHUNGS_NR).
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "VERANSTALTER NUMMER") == 0)
                        {
                            NewFieldName = "BUCHUNGS_NR";
                            if (RGVorgangArchiv.ItemIndex == 0)
                            {
                                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR.Active = false;
                                // The text is not recased in this branch, so Inhalt2 carries it
                                // exactly as typed.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR.Parameters.ParamByName(paramInhalt2).Value = newInhalt + "%";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR.Prepared = true;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR.Active = true;
                            }
                            else
                            {
                                if (RGVorgangArchiv.ItemIndex == 1)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR_A;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR_A.Active = false;
                                    // The archive procedure here gets only Inhalt1, set to the
                                    // text as typed, while the current-set branch also fills
                                    // Inhalt2.
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR_A.Parameters.ParamByName(paramInhalt1).Value = newInhalt + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR_A.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR_A.Active = true;
                                }
                            }
                        }

                        // Amounts are passed as text with a trailing '%', so "99" also finds 990
                        // and 99.50 if the procedure compares text.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "BETRAG") == 0)
                        {
                            NewFieldName = "PREIS";
                            if (RGVorgangArchiv.ItemIndex == 0)
                            {
                                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_PREIS;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_PREIS.Active = false;
                                // The amount procedures receive only Inhalt1.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_PREIS.Parameters.ParamByName(paramInhalt1).Value = newInhalt + "%";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_PREIS.Prepared = true;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_PREIS.Active = true;
                            }
                            else
                            {
                                if (RGVorgangArchiv.ItemIndex == 1)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_PREIS_A;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_PREIS_A.Active = false;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_PREIS_A.Parameters.ParamByName(paramInhalt1).Value = newInhalt + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_PREIS_A.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_PREIS_A.Active = true;
                                }
                            }
                        }

                        // NewFieldName is not remapped here. This label runs the same BUCHUNGS_NR
                        // procedures after lower-first recasing.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "BUCHUNGS-NR VERANSTALTER") == 0)
                        {
                            // Trace: "Ab12" becomes "ab12", so Inhalt1 receives "AB12%" and
                            // Inhalt2 "ab12%".
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            if (RGVorgangArchiv.ItemIndex == 0)
                            {
                                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR.Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR.Parameters.ParamByName(paramInhalt2).Value = newInhalt + "%";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR.Prepared = true;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR.Active = true;
                            }
                            else
                            {
                                if (RGVorgangArchiv.ItemIndex == 1)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR_A;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR_A.Active = false;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR_A.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR_A.Parameters.ParamByName(paramInhalt2).Value = newInhalt + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR_A.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR_A.Active = true;
                                }
                            }
                        }

                        // Ticket numbers are upper-cased, because the procedure gets only the
                        // upper-cased prefix.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "TICKET-NR") == 0)
                        {
                            NewFieldName = "TICKET_NR";
                            if (RGVorgangArchiv.ItemIndex == 0)
                            {
                                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_TICKET_NR;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_TICKET_NR.Active = false;
                                // Trace: typed "x9k" gives Inhalt1 "X9K%".
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_TICKET_NR.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_TICKET_NR.Prepared = true;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_TICKET_NR.Active = true;
                            }
                            else
                            {
                                if (RGVorgangArchiv.ItemIndex == 1)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_TICKET_NR_A;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_TICKET_NR_A.Active = false;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_TICKET_NR_A.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_TICKET_NR_A.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_TICKET_NR_A.Active = true;
                                }
                            }
                        }

                        // FILEKEY runs its own procedure. The NewFieldName assignment does not
                        // affect it.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "FILEKEY") == 0)
                        {
                            NewFieldName = "TICKET_NR";
                            if (RGVorgangArchiv.ItemIndex == 0)
                            {
                                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FILEKEY;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FILEKEY.Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FILEKEY.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FILEKEY.Prepared = true;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FILEKEY.Active = true;
                            }
                            else
                            {
                                if (RGVorgangArchiv.ItemIndex == 1)
                                {
                                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FILEKEY_A;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FILEKEY_A.Active = false;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FILEKEY_A.Parameters.ParamByName(paramInhalt1).Value = newInhalt.ToUpper() + "%";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FILEKEY_A.Prepared = true;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SUCHE_FILEKEY_A.Active = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Empty text lists the newest bookings through
                        // ADOStoredProc_VORGANG_LISTE, driven by the highest LF_NR.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        // The MAX column is aliased as LF_NR, but the code below reads it by
                        // position through Fields[0].
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"VORGANG\".\"LF_NR\") \"LF_NR\" from \"VORGANG\"");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                        // Not trimmed, unlike the other maximum reads. An empty result still
                        // becomes "0" below.
                        maxNr = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
                        if (Borland.Delphi.Units.System.CompareStr(maxNr, "") == 0)
                        {
                            maxNr = "0";
                        }
                        // The grid is pointed at the list procedure before it opens on either
                        // path.
                        Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE;
                        // Above 60 bookings, ANZAHL gets max minus 30. Example: max 500 passes
                        // "470", and the procedure receives that value. Otherwise ANZAHL gets "0".
                        if (SysUtils.StrToInt(maxNr) > 60)
                        {
                            maxNr = SysUtils.IntToStr(SysUtils.StrToInt(maxNr) - 30);
                            if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(ESuchen.Text), "") == 0)
                            {
                                // The list procedure's parameter is named ANZAHL, so the name
                                // variable is reassigned before ParamByName.
                                paramInhalt1 = "ANZAHL";
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Parameters.ParamByName(paramInhalt1).Value = maxNr;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Prepared = true;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = true;
                            }
                        }
                        else
                        {
                            maxNr = "0";
                            paramInhalt1 = "ANZAHL";
                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Parameters.ParamByName(paramInhalt1).Value = maxNr;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Prepared = true;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = true;
                        }
                    }
                }

                // Opens a single booking in the booking module instead of filtering a list.
                if (VorgangSuchenDetail == ja)
                {
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        // Only the booking-number column does anything here. Other columns with
                        // non-empty text are ignored.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "VORGANGS-NR") == 0)
                        {
                            NewFieldName = "VORGANG_ID_PK";
                            int textLaenge;
                            if (newInhalt == null) textLaenge = 0; else textLaenge = SysUtils.Trim(newInhalt).Length;
                            laenge = textLaenge;
                            // Same six-character padding as the booking-number search: "7" becomes
                            // "000007".
                            if (laenge == 1)
                            {
                                newInhalt = "00000" + newInhalt;
                            }
                            else
                            {
                                if (laenge == 2)
                                {
                                    newInhalt = "0000" + newInhalt;
                                }
                                else
                                {
                                    if (laenge == 3)
                                    {
                                        newInhalt = "000" + newInhalt;
                                    }
                                    else
                                    {
                                        if (laenge == 4)
                                        {
                                            newInhalt = "00" + newInhalt;
                                        }
                                        else
                                        {
                                            if (laenge == 5)
                                            {
                                                newInhalt = "0" + newInhalt;
                                            }
                                        }
                                    }
                                }
                            }
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            // Existence check before opening, so an unknown number shows a message
                            // instead of an empty booking form.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG\".\"LF_NR\" from \"VORGANG\" where \"VORGANG\".\"VORGANG_ID_PK\"='" + SqlText(newInhalt) + "'");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                            // Here RecordCount is compared as an integer, whereas the date
                            // pre-checks compare its text with "0". Both tests mean the same
                            // thing.
                            if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)
                            {
                                Dialogs.ShowMessage("Vorgang nicht vorhanden!");
                                // Returning here skips every later block in this handler,
                                // including the services, operator, statement and note searches.
                                return;
                            }
                            // VorgangAnzeigen receives the padded id and the mode "Suchen".
                            modus = "Suchen";
                            // newInhalt is passed by reference and may be changed by
                            // VorgangAnzeigen. Since it is a form field, the change stays after
                            // this call.
                            VorgangHauptmodul.Units.VorgangHauptmodul.Vorgang_Hauptmodul.VorgangAnzeigen(ref newInhalt, ref modus);
                        }
                    }
                    else
                    {
                        // Empty text reopens the booking whose original id is shown in
                        // EVorgang_ID_ori.
                        vorgangId = SysUtils.Trim(EVorgang_ID_ori.Text);
                        modus = "Suchen";
                        // vorgangId is trimmed first. An empty EVorgang_ID_ori still reaches
                        // VorgangAnzeigen, as empty text.
                        VorgangHauptmodul.Units.VorgangHauptmodul.Vorgang_Hauptmodul.VorgangAnzeigen(ref vorgangId, ref modus);
                    }
                }

                // Services of one booking. The booking id is taken from a label caption, depending
                // on which service view is active.
                if (Leistung_Suchen == ja)
                {
                    NewFieldName = SysUtils.Trim(ComBSuche.Text);
                    newInhalt = SysUtils.Trim(ESuchen.Text);
                    // If Leistung_Liste is set, LVorgang2 is used even when Vorgang_Leistung is
                    // set as well.
                    if (Leistung_Liste == ja)
                    {
                        vorgangNr = SysUtils.Trim(LVorgang2.Caption);
                    }
                    else
                    {
                        if (Vorgang_Leistung == ja)
                        {
                            vorgangNr = SysUtils.Trim(LVorgang3.Caption);
                        }
                    }
                    // The first eight characters of the caption are cut off before the rest is
                    // used as the booking id. The caption must therefore have at least eight
                    // characters, or Substring throws.
                    vorgangNr = SysUtils.Trim(vorgangNr.Substring(8));
                    // The "PREIS" label maps to the column PREIS1.
                    if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "PREIS") == 0)
                    {
                        // Only PREIS is remapped. Every other label is used as the column name
                        // through SqlName.
                        NewFieldName = "PREIS1";
                    }
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        teil1 = "Select \"LF_NR\", \"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_LEISTUNGSART\".\"NAME\",\"BUCHUNGS_NR\",\"VON\",\"BIS\",\"PREIS1\"";
                        // "VORGANG_LEISTUNGSART"Where has no space between the name and the
                        // keyword; the closing quote separates them.
                        teil2 = "from \"VORGANG_LEISTUNGEN\",\"VORGANG_LEISTUNGSART\"Where (\"VORGANG_LEISTUNGSART\".\"LEISTUNGSART_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"LEISTUNG_ID_FK\")";
                        // The chosen column is upper-cased and matched by prefix, with the label
                        // used as the column name through SqlName.
                        teil3 = "and (\"VORGANG_ID_FK\"=" + "'" + SqlText(vorgangNr) + "'" + ") and (UPPER(\"" + SqlName(NewFieldName) + "\") Like" + "'" + SqlText(newInhalt.ToUpper()) + "%" + "'" + ")";
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.CommandText = teil1 + teil2 + teil3;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = true;
                        // The services grid is pointed back at this dataset after it reopens.
                        Datenmodul.Units.Datenmodul.DataModule1.DSVorgangLeistungen.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung;
                    }
                    else
                    {
                        teil1 = "Select \"LF_NR\", \"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_LEISTUNGSART\".\"NAME\",\"BUCHUNGS_NR\",\"VON\",\"BIS\",\"PREIS1\"";
                        teil2 = "from \"VORGANG_LEISTUNGEN\",\"VORGANG_LEISTUNGSART\"Where (\"VORGANG_LEISTUNGSART\".\"LEISTUNGSART_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"LEISTUNG_ID_FK\")";
                        // Empty text: all services of that booking.
                        teil3 = "and (\"VORGANG_ID_FK\"=" + "'" + SqlText(vorgangNr) + "'" + ")";
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.CommandText = teil1 + teil2 + teil3;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = true;
                        Datenmodul.Units.Datenmodul.DataModule1.DSVorgangLeistungen.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung;
                    }
                }

                // Tour operators.
                if (VeranstalterSuchen == ja)
                {
                    NewFieldName = SysUtils.Trim(ComBSuche.Text);
                    newInhalt = SysUtils.Trim(ESuchen.Text);
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        // The five label checks are separate ifs, but no label maps to a name that
                        // a later check compares against, so at most one of them runs per key
                        // press.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "NAME") == 0)
                        {
                            NewFieldName = "NAME1";
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = false;
                            // "or" follows the closing quote with no space. SQL accepts this
                            // because the quote ends the literal.
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.CommandText = "Select \"LF_NR\",\"VERANSTALTER_ID_PK\",\"AGENTUR_NR\",\"NAME1\",\"TEL_1\",\"FAX\",\"VERANST\" from \"VERANSTALTER\" where UPPER(\"" + NewFieldName + "\") Like" + "'" + SqlText(newInhalt.ToUpper()) + "%" + "'" + "or \"" + NewFieldName + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = true;
                        }

                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "AGENTURNUMMER") == 0)
                        {
                            NewFieldName = "AGENTUR_NR";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = false;
                            // "where" is directly followed by the quoted column name; a quoted
                            // identifier needs no separating space.
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.CommandText = "Select \"LF_NR\",\"VERANSTALTER_ID_PK\",\"AGENTUR_NR\",\"NAME1\",\"TEL_1\",\"FAX\",\"VERANST\" from \"VERANSTALTER\" where\"" + NewFieldName + "\" Like" + "'" + SqlText(newInhalt) + "%" + "'";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = true;
                        }

                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "NUMMER") == 0)
                        {
                            NewFieldName = "VERANSTALTER_ID_PK";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = false;
                            // Operator numbers are matched by prefix as typed, with no zero
                            // padding.
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.CommandText = "Select \"LF_NR\",\"VERANSTALTER_ID_PK\",\"AGENTUR_NR\",\"NAME1\",\"TEL_1\",\"FAX\",\"VERANST\" from \"VERANSTALTER\" where\"" + NewFieldName + "\" Like" + "'" + SqlText(newInhalt) + "%" + "'";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = true;
                        }

                        // Finds operators through their travel types by the type name. An operator
                        // with several matching types appears once per type.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "REISETYP") == 0)
                        {
                            NewFieldName = "NAME";
                            inhaltVariante = newInhalt.Substring(0, 1);
                            newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                            inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                            teil1 = "Select \"LF_NR\",\"VERANSTALTER_ID_PK\",\"AGENTUR_NR\",\"NAME1\",\"TEL_1\",\"FAX\",\"VERANST\" from \"KUNDEN_REISETYP\",\"VERANSTALTER_REISETYP_RELATION\",\"VERANSTALTER\"";
                            teil2 = "where (\"KUNDEN_REISETYP\".\"KUNDEN_REISETYP_ID_PK\"=\"VERANSTALTER_REISETYP_RELATION\".\"REISETYP_ID_FK\")";
                            // Trace: typed "bade" gives UPPER("KUNDEN_REISETYP"."NAME") Like
                            // 'BADE%' or "KUNDEN_REISETYP"."NAME" Like'Bade%', joined through the
                            // relation table.
                            teil3 = "and (\"VERANSTALTER\".\"VERANSTALTER_ID_PK\"=\"VERANSTALTER_REISETYP_RELATION\".\"VERANSTALTER_ID_FK\")and(UPPER(\"KUNDEN_REISETYP\".\"NAME\") Like '" + SqlText(newInhalt.ToUpper()) + "%" + "'" + "or \"KUNDEN_REISETYP\".\"NAME\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ")";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.CommandText = teil1 + teil2 + teil3;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = true;
                        }

                        // The abbreviation is matched only upper-cased, with no second spelling.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "ABKÜRZUNG") == 0)
                        {
                            NewFieldName = "VERANST";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = false;
                            // Trace: typed "ab" gives UPPER("VERANST") Like'AB%'.
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.CommandText = "Select \"LF_NR\",\"VERANSTALTER_ID_PK\",\"AGENTUR_NR\",\"NAME1\",\"TEL_1\",\"FAX\",\"VERANST\" from \"VERANSTALTER\" where UPPER(\"" + NewFieldName + "\") Like" + "'" + SqlText(newInhalt.ToUpper()) + "%" + "'";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = true;
                        }
                    }
                    else
                    {
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = false;
                        // Empty text: all operators, ordered by name.
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.CommandText = "Select \"LF_NR\",\"VERANSTALTER_ID_PK\",\"AGENTUR_NR\",\"NAME1\",\"TEL_1\",\"FAX\",\"VERANST\"" + " from \"VERANSTALTER\" order By \"NAME1\"";
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = true;
                    }
                }

                // Contact persons of the operator in the current row of DBGridListeVeranstalter.
                if (VeranstalterAPSuchen == ja)
                {
                    NewFieldName = SysUtils.Trim(ComBSuche.Text);
                    newInhalt = SysUtils.Trim(ESuchen.Text);
                    // Not trimmed, unlike kundeId. The value reaches the WHERE only through
                    // SqlText.
                    veranstalterId = DBGridListeVeranstalter.get_Fields(1).Text;
                    // Two labels map to different columns. Any other label is used as the column
                    // name directly.
                    if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "TELEFON") == 0)
                    {
                        // The label TELEFON maps to the company phone column.
                        NewFieldName = "TEL_FIRMA";
                    }
                    // "ANREDE" searches the form-of-address text from the joined KUNDEN_ANREDE
                    // table. It is not qualified, so it must stay unique across both tables.
                    if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "ANREDE") == 0)
                    {
                        NewFieldName = "KUNDEN_ANREDE";
                    }
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        inhaltVariante = newInhalt.Substring(0, 1);
                        newInhalt = inhaltVariante.ToLower() + newInhalt.Substring(1);
                        inhaltVariante = inhaltVariante.ToUpper() + newInhalt.Substring(1);
                        teil1 = "Select \"VERANSTALTER_AP\".\"VERANSTALTER_AP_ID_PK\",\"VERANSTALTER_AP\".\"NAME1\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"VERANSTALTER_AP\".\"NAME2\",\"VERANSTALTER_AP\".\"ABTEILUNG\",";
                        // Most columns are qualified with VERANSTALTER_AP here, but the searched
                        // column is not, so it must be unique across the two joined tables.
                        teil2 = "\"VERANSTALTER_AP\".\"TEL_FIRMA\",\"VERANSTALTER_AP\".\"FAX\",\"VERANSTALTER_AP\".\"MOBIL\",\"VERANSTALTER_AP\".\"EMAIL\" from \"VERANSTALTER_AP\", \"KUNDEN_ANREDE\" where (\"VERANSTALTER_AP\".\"ANREDE_ID_FK\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\") and (\"VERANSTALTER_ID_FK\" ='" + SqlText(veranstalterId) + "'" + ") and (UPPER(\"" + SqlName(NewFieldName) + "\") Like" + "'" + SqlText(newInhalt.ToUpper()) + "%" + "'" + "or \"" + SqlName(NewFieldName) + "\" Like" + "'" + SqlText(inhaltVariante) + "%" + "'" + ")";
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.Active = false;
                        // Only two fragments here: teil2 carries the rest of the columns, the FROM
                        // and the whole WHERE.
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.CommandText = teil1 + teil2;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.Active = true;
                    }
                    else
                    {
                        // The unfiltered select leaves the columns unqualified.
                        teil1 = "Select \"VERANSTALTER_AP_ID_PK\",\"NAME1\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME2\",\"ABTEILUNG\",";
                        teil2 = "\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\" from \"VERANSTALTER_AP\", \"KUNDEN_ANREDE\" where (\"VERANSTALTER_AP\".\"ANREDE_ID_FK\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\") and (\"VERANSTALTER_ID_FK\" ='" + SqlText(veranstalterId) + "'" + ")";
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.CommandText = teil1 + teil2;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.Active = true;
                    }
                }

                // These views search through their own modules; only the mode "Suchen" is passed
                // and the text is not.
                if (LeistungsartSuchen == ja)
                {
                    // The module receives modus by reference. It is set again before every call,
                    // so no value left by an earlier call is reused.
                    modus = "Suchen";
                    VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.VerwaltungLeistungsartSuchen(ref modus);
                }

                if (ReisezielSuchen == ja)
                {
                    modus = "Suchen";
                    VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielSuchen(ref modus);
                }

                if (UnterkunftSuchen == ja)
                {
                    // UnterkunftSuchen and UnterkunftVerwaltungSuchen both call into
                    // VerwaltungLeistung, each through its own method.
                    modus = "Suchen";
                    VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungSuchen(ref modus);
                }

                if (UnterkunftVerwaltungSuchen == ja)
                {
                    modus = "Suchen";
                    VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungAnzeigenSuchen(ref modus);
                }

                // Bank statement lines for the bank in the current row of DBGridBuchhaltungBank.
                if (AuszugSuchen == ja)
                {
                    NewFieldName = SysUtils.Trim(ComBSuche.Text);
                    newInhalt = SysUtils.Trim(ESuchen.Text);
                    // Not trimmed. The bank id reaches the WHERE only through SqlText.
                    bankId = DBGridBuchhaltungBank.get_Fields(1).Text;
                    // Label-to-column mapping. "BETRAG" maps to itself; any other label except
                    // DATUM is used as the column name directly.
                    if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "KONTO-NR") == 0)
                    {
                        // The label KONTO-NR maps to the account foreign key on the statement
                        // line.
                        NewFieldName = "KONTENRAHMEN_ID_FK";
                    }
                    if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "VORGANG-NR") == 0)
                    {
                        NewFieldName = "VORGANG_ID_FK";
                    }
                    if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "BETRAG") == 0)
                    {
                        NewFieldName = "BETRAG";
                    }
                    if (Borland.Delphi.Units.System.CompareStr(newInhalt, "") != 0)
                    {
                        // Every column except the date is matched by text prefix.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "DATUM") != 0)
                        {
                            teil1 = "Select \"BANK_AUSZUG\".\"DATUM\",\"BANK_AUSZUG\".\"AUSZUG_ID_PK\",\"BANK_AUSZUG\".\"AUSZUG_NR\",\"BANK_AUSZUG\".\"AUSZUG_BLATT\",\"BANK_AUSZUG\".\"VORGANG_ID_FK\",\"BANK_AUSZUG\".\"TEXT\",\"BANK_KONTENRAHMEN\".\"KONTO_NR\",";
                            // The inner join on KONTO_NR = KONTENRAHMEN_ID_FK leaves out statement
                            // lines whose account is not in BANK_KONTENRAHMEN. The left join keeps
                            // lines that have no matching user.
                            teil2 = "\"BANK_KONTENRAHMEN\".\"NAME\",\"BANK_AUSZUG\".\"EINNAHME\",\"BANK_AUSZUG\".\"AUSGABE\",\"BANK_AUSZUG\".\"SALDO\",\"VERWALTUNG_MITARBEITER\".\"USER_NAME\",\"BANK_AUSZUG\".\"BELEG_NR\" from \"BANK_AUSZUG\" inner join \"BANK_KONTENRAHMEN\" on (\"BANK_KONTENRAHMEN\".\"KONTO_NR\" =";
                            // The WHERE keeps the lines of this bank that match the column filter.
                            teil3 = " \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\") Left join \"VERWALTUNG_MITARBEITER\" on (\"BANK_AUSZUG\".\"USER_ID_FK\"=\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\") where (\"BANK_AUSZUG\".\"BANK_ID_FK\" ='" + SqlText(bankId) + "'" + ") and (\"BANK_AUSZUG\"." + "\"" + SqlName(NewFieldName) + "\" Like" + "'" + SqlText(newInhalt) + "%" + "'" + ") order by \"AUSZUG_ID_PK\" DESC";
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.CommandText = teil1 + teil2 + teil3;
                            Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Active = true;
                        }

                        // The date is matched exactly after parsing, with the usual count
                        // pre-check. Unparsable text only returns focus to the search box.
                        if (Borland.Delphi.Units.System.CompareStr(NewFieldName, "DATUM") == 0)
                        {
                            NewFieldName = "DATUM";
                            try
                            {
                                // The count pre-check covers the statement lines of every bank,
                                // while the list itself is limited to bankId.
                                datum = SysUtils.StrToDate(newInhalt);
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSZUG_ID_PK\" from \"BANK_AUSZUG\" where \"DATUM\" ='" + SysUtils.DateToStr(datum) + "'");
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                                if (Borland.Delphi.Units.System.CompareStr(SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount), "0") != 0)
                                {
                                    teil1 = "Select \"BANK_AUSZUG\".\"DATUM\",\"BANK_AUSZUG\".\"AUSZUG_ID_PK\",\"BANK_AUSZUG\".\"AUSZUG_NR\",\"BANK_AUSZUG\".\"AUSZUG_BLATT\",\"BANK_AUSZUG\".\"VORGANG_ID_FK\",\"BANK_AUSZUG\".\"TEXT\",\"BANK_KONTENRAHMEN\".\"KONTO_NR\",";
                                    teil2 = "\"BANK_KONTENRAHMEN\".\"NAME\",\"BANK_AUSZUG\".\"EINNAHME\",\"BANK_AUSZUG\".\"AUSGABE\",\"BANK_AUSZUG\".\"SALDO\",\"VERWALTUNG_MITARBEITER\".\"USER_NAME\",\"BANK_AUSZUG\".\"BELEG_NR\" from \"BANK_AUSZUG\" inner join \"BANK_KONTENRAHMEN\" on (\"BANK_KONTENRAHMEN\".\"KONTO_NR\" =";
                                    // As above, the bank and date conditions are in the WHERE.
                                    teil3 = " \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\") Left join \"VERWALTUNG_MITARBEITER\" on (\"BANK_AUSZUG\".\"USER_ID_FK\"=\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\") where (\"BANK_AUSZUG\".\"BANK_ID_FK\" ='" + SqlText(bankId) + "'" + ") and (\"BANK_AUSZUG\"." + "\"" + NewFieldName + "\" =" + "'" + SysUtils.DateToStr(datum) + "'" + ")  order by \"AUSZUG_ID_PK\" DESC";
                                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Active = false;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.CommandText = teil1 + teil2 + teil3;
                                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Active = true;
                                }
                            }
                            catch (Borland.Delphi.EConvertError)
                            {
                                ESuchen.SetFocus();
                            }
                        }
                    }
                    else
                    {
                        // Empty text: the same select without a column filter, newest line first.
                        teil1 = "Select \"BANK_AUSZUG\".\"DATUM\",\"BANK_AUSZUG\".\"AUSZUG_ID_PK\",\"BANK_AUSZUG\".\"AUSZUG_NR\",\"BANK_AUSZUG\".\"AUSZUG_BLATT\",\"BANK_AUSZUG\".\"VORGANG_ID_FK\",\"BANK_AUSZUG\".\"TEXT\",\"BANK_KONTENRAHMEN\".\"KONTO_NR\",";
                        teil2 = "\"BANK_KONTENRAHMEN\".\"NAME\",\"BANK_AUSZUG\".\"EINNAHME\",\"BANK_AUSZUG\".\"AUSGABE\",\"BANK_AUSZUG\".\"SALDO\",\"VERWALTUNG_MITARBEITER\".\"USER_NAME\",\"BANK_AUSZUG\".\"BELEG_NR\" from \"BANK_AUSZUG\" inner join \"BANK_KONTENRAHMEN\" on (\"BANK_KONTENRAHMEN\".\"KONTO_NR\" =";
                        teil3 = " \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\") Left join \"VERWALTUNG_MITARBEITER\" on (\"BANK_AUSZUG\".\"USER_ID_FK\"=\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\") where (\"BANK_AUSZUG\".\"BANK_ID_FK\" ='" + SqlText(bankId) + "'" + ") order by \"AUSZUG_ID_PK\" DESC";
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.CommandText = teil1 + teil2 + teil3;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Active = true;
                    }
                }

                // Customer notes. The subject is matched anywhere in the text and case is ignored.
                // Empty text gives '%%', which lists every note of the customer shown in
                // EKunde_ID4.
                if (Kunde_Notiz == ja)
                {
                    // This block runs on every key press while its flag is set and has no separate
                    // empty-text branch.
                    teil1 = "Select \"KUNDE_NOTIZ_RELATION\".\"DATUM\",\"KUNDE_NOTIZ_RELATION\".\"LF_NR\",\"KUNDE_NOTIZ_RELATION\".\"BETREFF\",\"KUNDE_NOTIZ_RELATION\".\"USER_ID_FK\",\"KUNDE_NOTIZ_KATEGORIE\".\"KATEGORIENAME\",\"VERWALTUNG_MITARBEITER\".\"USER_NAME\"";
                    // EKunde_ID4 is read through the global form instance FHauptformular, not
                    // through this, so the value comes from that instance.
                    teil2 = "  from \"KUNDE_NOTIZ_RELATION\",\"KUNDE_NOTIZ_KATEGORIE\",\"VERWALTUNG_MITARBEITER\" where (\"KUNDE_NOTIZ_RELATION\".\"KATEGORIE_ID_FK\" = \"KUNDE_NOTIZ_KATEGORIE\".\"KATEGORIE_ID_PK\") and " + "(\"KUNDE_NOTIZ_RELATION\".\"USER_ID_FK\" =\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\") and (\"KUNDE_NOTIZ_RELATION\".\"KD_ID_FK\" = '" + SqlText(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKunde_ID4.Text)) + "'" + ") and (Upper(\"KUNDE_NOTIZ_RELATION\".\"BETREFF\")  Like " + "'" + "%" + SqlText(newInhalt.ToUpper()) + "%" + "'" + ") order by \"KUNDE_NOTIZ_RELATION\".\"LF_NR\" DESC";
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.CommandText = teil1 + teil2;
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.Active = true;
                }
            }
        }

        /// <summary>
        /// Makes a value usable inside a double-quoted SQL identifier by doubling each double
        /// quote, so the name cannot end the quotes early. Null is returned unchanged.
        /// </summary>
        private static string SqlName(string value)
        {
            if (value == null)
            {
                return value;
            }
            // Trace: a"b becomes a""b, which inside the surrounding double quotes reads back as
            // the single name a"b.
            return value.Replace("\"", "\"\"");
        }
    }
}
