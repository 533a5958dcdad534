/*
 * Books the reversal of service fees as rows of BANK_AUSZUG on the transfer account
 * (UMBUCHUNGSKONTO) taken from VERWALTUNG_PARAMETER. NachbuchenAbzug books one fee whose amounts
 * the caller passes in. NachbuchenAbzug_All takes every VORGANG_SERVICE_RELATION row of a service
 * that is flagged VERBUCHT='X' and books each one in turn. Both draw receipt and internal numbers
 * from the parameter table and take statement number, sheet and running balance from the latest
 * statement row. They then write an income row and expense rows that bring the balance back to its
 * start, and store the advanced counters. All SQL runs through DataModule1's shared query
 * components.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using static Borland.Vcl.Units.SysUtils;
namespace ServiceentgeltRueckbuchen
{
    /// <summary>
    /// Data module that holds the booking routines; it keeps no fields of its own, and all state
    /// lives in locals, in DataModule1's query components and in the database.
    /// </summary>
    [TUnitName("ServiceentgeltRueckbuchen")]
    public class TServiceentgelt_Rueckbuchen : TDataModule
    {
        //----------------------------
        //  Hochkommas für SQL-Texte verdoppeln
        //----------------------------
        private static string SqlText(string Wert)
        {
            // Escapes a value for use inside a single-quoted SQL literal by doubling each quote,
            // so a'b becomes a''b; a null value becomes an empty string, so an unset variable is
            // written as ''. Each variable value concatenated into the SQL below goes through
            // here.
            if (Wert == null)
            {
                return "";
            }
            return Wert.Replace("'", "''");
        }
        //----------------------------
        //  Ergebnis einer Berechnung muss endlich sein
        //----------------------------
        private static double Endlich(double Wert)
        {
            // Checks each floating-point result before it is turned back into text: NaN or
            // positive or negative infinity raises OverflowException, which stops the booking at
            // that step, and any finite value passes through unchanged.
            if (double.IsNaN(Wert) || double.IsInfinity(Wert))
            {
                throw new OverflowException();
            }
            return Wert;
        }
        //----------------------------
        //  Rückbuchung des Servcieentgelts in der Banktabelle
        //----------------------------
        public void NachbuchenAbzug(ref string MwSt, ref string Entgelt, ref string Vorgang_ID, ref string Berueck, ref string MwStPro, ref string MwStArt)
        {
            // Books one fee reversal. Entgelt is the gross fee, Berueck the percentage of it
            // booked to a fee account ("100", "25", "5" or "0" select an account), MwSt the tax
            // contained in that share, MwStPro the tax rate and MwStArt "VOLL" or "HALB". The
            // parameters are ref but are only read, never written back. The order matters:
            // counters, statement state, income row, fee row, optional tax row, optional remainder
            // row, then the counters are stored, because InterneNr changes between the inserts.
            TStrings slist;
            TADOQuery Q;
            // Several names do not match their content: Ausgabe holds AUSZUG_NR, Ausgabe_Betrag
            // AUSZUG_BLATT, Ausgabe_MWST the year slice of the latest row's DATUM, and
            // Rechnung_nummer the running balance.
            string ADatum, Bank_ID, Ausgabe_Betrag = default, Ausgabe_MWST = default, InterneNr;
            string Text1 = default, KD_ID = default, Belegnr2 = default, IHN2 = default, x = default;
            string MwStVoll = default, MwStHalb = default, InkassoMWSt = default, InkassoAnteil = default;
            string Zahlung_Veranstalter_id = default, Zahlung_Kunde_id = default;
            string Serviceentgelt100 = default, Servicentgelt25 = default, Servicentgelt5 = default, Umbuchung = default, Servicentgelt0 = default;
            string Mwst, MwstArt = default, MwStHoehe = default, MwStEur, Restbetrag, Konto_ID = default;
            string MwSt16 = default, MwSt16ID = default, Servicentgelt0_ses2 = default, Rechnung_nummer = default;
            // Today's date as DateToStr text in the current short date format; it goes into DATUM
            // on every row, and its characters from index 6 on are compared as a number with the
            // latest row's date.
            ADatum = Trim(DateToStr(Now()));
            string Ausgabe = default;
            // The trimmed id goes into VORGANG_ID_FK on every row, while the customer lookup just
            // below uses the parameter as given.
            string VorgangID = Trim(Vorgang_ID);
            // Kundendaten laden
            // Banklisteeeeeeeeeeeeeeeeeeeeeeeee
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_ID_FK\"" + " from \"VORGANG\"" + " where \"VORGANG_ID_PK\"='" + SqlText(Vorgang_ID) + "'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // Customer of the process, written to KD_ID_FK on every row of this booking.
            KD_ID = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Loads the account setup from VERWALTUNG_PARAMETER without a where clause, so only
            // the first row counts. Field indexes follow the select list: Fields[1] to [3] are not
            // read, InkassoMWSt gets ABZIEH_VORST_VOLL_KONTO_ID_FK, InkassoAnteil gets
            // ABZIEH_VORST_HALB_KONTO_ID_FK and Servicentgelt0_ses2 gets VST_16. Any change to the
            // column list has to shift these indexes with it.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_VERANSTALTER_KT_ID_FK\", \"ZAHLUNG_KUNDE_ID_FK\",\"INKASSO_PROV_MWST_KONTO_ID_FK\"," + "\"INKASSO_PROV_KONTO_ID_FK\"" + ",\"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\"," + "\"UST_VOLL\",\"UST_HALB\",\"SERVICEENTGELT_100\",\"SERVICEENTGELT_25\"," + "\"SERVICEENTGELT_5\",\"UMBUCHUNGSKONTO\",\"SERVICEENTGELT_0\",\"UST_16\",\"VST_16\"" + " from \"VERWALTUNG_PARAMETER\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // The organizer account becomes KONTENRAHMEN_ID_FK of the income row.
            Zahlung_Veranstalter_id = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
            InkassoMWSt = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[4].Text);
            InkassoAnteil = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[5].Text);
            MwStVoll = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[6].Text);
            MwStHalb = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[7].Text);
            Serviceentgelt100 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[8].Text);
            Servicentgelt25 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[9].Text);
            Servicentgelt5 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[10].Text);
            // The transfer account is BANK_ID_FK of every row written here and the BANK row whose
            // SALDO is updated after the expense rows.
            Umbuchung = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[11].Text);
            Servicentgelt0 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[12].Text);
            MwSt16 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[13].Text);
            Servicentgelt0_ses2 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[14].Text);
            //  Kundendaten
            if (CompareStr(MwStArt, "VOLL") == 0)
            {
                // "VOLL" picks the UST_VOLL account and "HALB" the UST_HALB account; any other
                // MwStArt leaves MwSt16ID null.
                MwSt16ID = MwStVoll;
            }
            else if (CompareStr(MwStArt, "HALB") == 0)
            {
                MwSt16ID = MwStHalb;
            }
            //  Belegenummer holen
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BELEG_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // Current value of the receipt number counter, which is the starting point for this
            // booking's BELEG_NR.
            Belegnr2 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
            // Checks whether the counter value already appears as BELEG_NR in BANK_AUSZUG. ADOQall
            // is used here so that ADOQAllgemain keeps its parameter result until this check is
            // done.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"BELEG_NR\" from \"BANK_AUSZUG\" where \"BELEG_NR\"='" + SqlText(Belegnr2) + "'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
            // x is "0" when no statement row carries the counter value and "1" otherwise; it is
            // passed to IdBerechnen together with the counter.
            if (Datenmodul.Units.Datenmodul.DataModule1.ADOQall.RecordCount == 0)
            {
                x = "0";
            }
            else
            {
                x = "1";
            }
            // IdBerechnen's result is the receipt number on every row of this booking, and it is
            // stored in BELEG_NR_KREIS at the end, so the next booking starts from it.
            Belegnr2 = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref Belegnr2,ref x);
            // InternenNummernKreis holen
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"INTERN_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // An empty or "0" INTERN_NR_KREIS means the internal numbering starts at "1";
            // otherwise IdBerechnen derives it from the stored counter with x set to "1".
            // InterneNr must be integer text, because it is later incremented with StrToInt, which
            // raises EConvertError on anything else.
            if ((CompareStr(Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text), "") != 0) && (CompareStr(Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text), "0") != 0))
            {
                IHN2 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                x = "1";
                InterneNr = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref IHN2,ref x);
            }
            else
            {
                InterneNr = "1";
            }
            // 
            // Banktabelle schreiben-----------------------------------
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // The highest AUSZUG_ID_PK on the transfer account identifies the latest statement
            // row, which supplies statement number, sheet and balance.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") from \"BANK_AUSZUG\" where \"BANK_ID_FK\"='" + SqlText(Umbuchung) + "'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            if (CompareStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text, "") != 0)
            {
                Bank_ID = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
            }
            else
            {
                Bank_ID = "0";
            }
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // The same maximum is read again and replaces Bank_ID with its untrimmed Text. When
            // the account has no rows yet, the NULL aggregate gives empty Text, so Bank_ID ends up
            // empty rather than "0", and the two blocks below keep their defaults.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"BANK_ID_FK\"='" + SqlText(Umbuchung) + "'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // 
            // letztes Kontouz holen---------------------------
            Bank_ID = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
            if (CompareStr(Bank_ID, "") != 0)
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Statement number, sheet and date of the latest row; the new rows continue on the
                // same statement and sheet.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSZUG_NR\",\"AUSZUG_BLATT\",\"DATUM\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + SqlText(Bank_ID) + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                Ausgabe = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                Ausgabe_Betrag = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
                // Substring(6) drops the first six characters of the date text; with a
                // day.month.year format such as dd.mm.yyyy, only the year digits remain. A DATUM
                // shorter than six characters throws ArgumentOutOfRangeException, and a
                // non-numeric slice makes StrToInt throw.
                Ausgabe_MWST = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text.Substring(6));
                Text1 = ADatum.Substring(6);
                // If today's year slice is larger than that of the latest row, the statement
                // number restarts at "0001" and the sheet at "1"; otherwise both are taken over.
                // With no previous row both stay null and are written as ''.
                if (StrToInt(Text1) > StrToInt(Ausgabe_MWST))
                {
                    Ausgabe = "0001";
                    Ausgabe_Betrag = "1";
                }
            }
            // Start balance: the SALDO of the latest statement row, or "0" when there is no such
            // row.
            Rechnung_nummer = "0";
            if (CompareStr(Bank_ID, "") != 0)
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + SqlText(Bank_ID) + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                {
                    // Raw field text in the locale's number format; StrToFloat parses it below.
                    Rechnung_nummer = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
                }
                else
                {
                    Rechnung_nummer = "0";
                }
            }
            else
            {
                Rechnung_nummer = "0";
            }
            // Entsprechenden Eintrag aus VORGANG_SERVICE_RELATION holen
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" " + ",\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"" + ",\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_MWST\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("From " + " \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG\",\"VORGANG_LEISTUNGEN\" where " + "(\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" " + "= \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\") " + "and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" " + "= \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and(\"VORGANG\".\"VORGANG_ID_PK\"='" + SqlText(VorgangID) + "'" + ")");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // 
            // es— werden immer die Beträge inkl. MwSt gebucht
            // 
            // Einnahmeeintrag schreiben in Bankauszug_______________
            Rechnung_nummer = FloatToStr(Endlich(StrToFloat(Rechnung_nummer) + StrToFloat(Trim(Entgelt))));
            // Q and slist are aliases of ADOQall and its SQL list. Each write clears the list,
            // builds one statement and runs it with ExecSQL, which returns no result set.
            Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
            slist = Q.SQL;
            slist.Clear();
            // Twenty-one columns; the VALUES list must keep the same order. On the income row,
            // BETRAG and EINNAHME carry the gross fee, ZAHLUNGSART_ID_FK is empty, and AUSGABE,
            // MWST_PRO, BETRAG_NETTO and MWST_EUR are "0".
            slist.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\"," + "\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
            slist.Add(",\"AUSGABE\",\"MWST_PRO\"," + "\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
            slist.Add("VALUES ('" + SqlText(Umbuchung) + "'" + "," + "'" + SqlText(VorgangID) + "'" + "," + "'" + SqlText(KD_ID) + "'" + "," + "'" + "" + "'" + "," + "'" + SqlText(Zahlung_Veranstalter_id) + "'" + "," + "'" + SqlText(ADatum) + "'" + "," + "'" + ("Einnahmen") + "'" + "," + "'" + SqlText(Entgelt.Replace(',','.')) + "'");
            slist.Add(",'" + SqlText(Entgelt.Replace(',','.')) + "'," + "'" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + "," + "'" + SqlText(Ausgabe) + "'" + "," + "'" + SqlText(Ausgabe_Betrag) + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + "," + "'" + SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User) + "'" + "," + "'" + SqlText(Belegnr2) + "'" + "," + "'" + SqlText(InterneNr) + "'" + ")");
            Q.ExecSQL();
            // Advances the internal number so the fee row gets the next one after the income row.
            InterneNr = IntToStr(StrToInt(InterneNr) + 1);
            Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
            slist = Q.SQL;
            slist.Clear();
            slist.Add("Update \"BANK\" Set \"SALDO\"='" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + " where \"BANK_ID_PK\"=" + "'" + SqlText(Zahlung_Kunde_id) + "'");
            Q.ExecSQL();
            // MwSt berechnen___________________________________
            if (CompareStr(Berueck, "0") != 0)
            {
                // Splits the fee. Example with Entgelt 20, Berueck 25 and MwSt 0,80: Mwst (the
                // share) = 20 × 25 / 100 = 5, MwStEur = 0.80, MwstArt (share without tax) = 4.2,
                // and Restbetrag = 20 − 5 = 15. MwStHoehe carries the rate here.
                Mwst = FloatToStr(Endlich(StrToFloat(Trim(Entgelt)) * StrToFloat(Berueck) / 100));
                MwStEur = Trim(MwSt);
                MwstArt = FloatToStr(Endlich(StrToFloat(Mwst) - StrToFloat(MwStEur)));
                MwStHoehe = Trim(MwStPro);
                // Only a rate of exactly "16" selects the UST_16 account; every other rate,
                // including an empty one, selects the UST_VOLL account whatever MwStArt was.
                if (CompareStr(MwStHoehe, "16") == 0)
                {
                    MwSt16ID = MwSt16;
                }
                else
                {
                    MwSt16ID = MwStVoll;
                }
                Restbetrag = FloatToStr(Endlich(StrToFloat(Entgelt) - StrToFloat(Mwst)));
            }
            else
            {
                // With "0" the whole fee counts as the share and carries no tax, so the later tax
                // row and the remainder row are not written.
                Mwst = Trim(Entgelt);
                MwStEur = "0,00";
                MwstArt = Mwst;
                MwStHoehe = "0";
                Restbetrag = Mwst;
            }
            // Subtracts the share from the balance: 120 − 5 = 115 in the example above, or 120 −
            // 20 = 100 when Berueck is "0".
            Rechnung_nummer = FloatToStr(Endlich(StrToFloat(Rechnung_nummer) - StrToFloat(Trim(Mwst))));
            //  Sevicentgelt in entsprechende Steuerkonto buchen_______
            if (CompareStr(Trim(Berueck), "100") == 0)
            {
                Konto_ID = Serviceentgelt100;
            }
            else if (CompareStr(Trim(Berueck), "25") == 0)
            {
                Konto_ID = Servicentgelt25;
            }
            else if (CompareStr(Trim(Berueck), "5") == 0)
            {
                Konto_ID = Servicentgelt5;
            }
            else if (CompareStr(Trim(Berueck), "0") == 0)
            {
                Konto_ID = Servicentgelt0;
            }
            Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
            slist = Q.SQL;
            slist.Clear();
            // Fee row: BETRAG and AUSGABE are the share, EINNAHME is 0, SALDO is the reduced
            // balance, MWST_PRO the rate, BETRAG_NETTO the share without tax and MWST_EUR the tax.
            // InterneNr is not advanced after this row, so a following tax row carries the same
            // number.
            slist.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\"," + "\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
            slist.Add(",\"AUSGABE\",\"MWST_PRO\"," + "\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
            slist.Add("VALUES ('" + SqlText(Umbuchung) + "'" + "," + "'" + SqlText(VorgangID) + "'" + "," + "'" + SqlText(KD_ID) + "'" + "," + "'" + "" + "'" + "," + "'" + SqlText(Konto_ID) + "'" + "," + "'" + SqlText(ADatum) + "'" + "," + "'" + ("Ausgaben") + "'" + "," + "'" + SqlText(Mwst.Replace(',','.')) + "'");
            slist.Add(",'0','" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + SqlText(Mwst.Replace(',','.')) + "'" + "," + "'" + SqlText(MwStHoehe.Replace(',','.')) + "'" + "," + "'" + SqlText(Ausgabe) + "'" + "," + "'" + SqlText(Ausgabe_Betrag) + "'" + "," + "'" + SqlText(MwstArt.Replace(',','.')) + "'" + "," + "'" + SqlText(MwStEur.Replace(',','.')) + "'" + "," + "'" + SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User) + "'" + "," + "'" + SqlText(Belegnr2) + "'" + "," + "'" + SqlText(InterneNr) + "'" + ")");
            Q.ExecSQL();
            // The tax row goes to the account picked by rate. BETRAG is the share again, but
            // AUSGABE is only the tax amount, and SALDO repeats the fee row's balance without
            // reducing it further.
            if (CompareStr(Berueck, "0") != 0)
            {
                // MwSt auf Konto buchen_____________________________
                Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
                slist = Q.SQL;
                slist.Clear();
                slist.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\"," + "\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
                slist.Add(",\"AUSGABE\",\"MWST_PRO\"," + "\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
                slist.Add("VALUES ('" + SqlText(Umbuchung) + "'" + "," + "'" + SqlText(VorgangID) + "'" + "," + "'" + SqlText(KD_ID) + "'" + "," + "'" + "" + "'" + "," + "'" + SqlText(MwSt16ID) + "'" + "," + "'" + SqlText(ADatum) + "'" + "," + "'" + ("Ausgaben") + "'" + "," + "'" + SqlText(Mwst.Replace(',','.')) + "'");
                slist.Add(",'0','" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + SqlText(MwStEur.Replace(',','.')) + "'" + "," + "'" + SqlText(MwStHoehe.Replace(',','.')) + "'" + "," + "'" + SqlText(Ausgabe) + "'" + "," + "'" + SqlText(Ausgabe_Betrag) + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + "," + "'" + SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User) + "'" + "," + "'" + SqlText(Belegnr2) + "'" + "," + "'" + SqlText(InterneNr) + "'" + ")");
                Q.ExecSQL();
                // Advanced only after the tax row; the income row, the fee and tax rows, and the
                // remainder row therefore get three consecutive numbers. With Berueck "0" only two
                // are used.
                InterneNr = IntToStr(StrToInt(InterneNr) + 1);
            }
            Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
            slist = Q.SQL;
            slist.Clear();
            // Stores the balance after the share on the transfer account's BANK row: 115 in the
            // example.
            slist.Add("Update \"BANK\" Set \"SALDO\"='" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + " where \"BANK_ID_PK\"=" + "'" + SqlText(Umbuchung) + "'");
            Q.ExecSQL();
            // ENTGELT und MWST Konten buchen--------------
            // Ausgabe im Bankauszug speichern____
            if (CompareStr(Berueck, "0") != 0)
            {
                // Subtracts the remainder: 115 − 15 = 100, so the balance is back where it
                // started. With "100" the remainder is 20 − 20 = 0 and this block writes nothing.
                Rechnung_nummer = FloatToStr(Endlich(StrToFloat(Rechnung_nummer) - StrToFloat(Trim(Restbetrag))));
                if (CompareStr(Berueck, "100") != 0)
                {
                    Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
                    slist = Q.SQL;
                    slist.Clear();
                    slist.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\"," + "\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
                    slist.Add(",\"AUSGABE\",\"MWST_PRO\"," + "\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
                    // The remainder row books the rest of the fee to the SERVICEENTGELT_0 account,
                    // with BETRAG and AUSGABE equal to the rest and no tax values.
                    slist.Add("VALUES ('" + SqlText(Umbuchung) + "'" + "," + "'" + SqlText(VorgangID) + "'" + "," + "'" + SqlText(KD_ID) + "'" + "," + "'" + "" + "'" + "," + "'" + SqlText(Servicentgelt0) + "'" + "," + "'" + SqlText(ADatum) + "'" + "," + "'" + ("Ausgaben") + "'" + "," + "'" + SqlText(Restbetrag.Replace(',','.')) + "'");
                    slist.Add(",'0','" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + SqlText(Restbetrag.Replace(',','.')) + "'" + "," + "'" + "0" + "'" + "," + "'" + SqlText(Ausgabe) + "'" + "," + "'" + SqlText(Ausgabe_Betrag) + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + "," + "'" + SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User) + "'" + "," + "'" + SqlText(Belegnr2) + "'" + "," + "'" + SqlText(InterneNr) + "'" + ")");
                    Q.ExecSQL();
                    Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
                    slist = Q.SQL;
                    slist.Clear();
                    // BANK SALDO returns to the start balance: 100 in the example.
                    slist.Add("Update \"BANK\" Set \"SALDO\"='" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + " where \"BANK_ID_PK\"=" + "'" + SqlText(Umbuchung) + "'");
                    Q.ExecSQL();
                }
            }
            // incrementieren von Beleg und Interner Nummerkreis
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VERWALTUNG_PARAMETER\" Set \"BELEG_NR_KREIS\"='" + SqlText(Belegnr2) + "'" + ", \"INTERN_NR_KREIS\"=" + "'" + SqlText(InterneNr) + "'" + " where \"PARAMETER_ID_PK\"=" + "'" + "1" + "'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
        }
        //----------------------------------------------------------
        //Alle zum Rückbuchen hinterlegten Entgelte auf die Bank buchen-----------------
        //----------------------------------------------------------
        public void NachbuchenAbzug_All(ref string Vorgang_ID, ref string Leistung_ID)
        {
            // Books every fee of the service Leistung_ID that carries VERBUCHT='X', one
            // VORGANG_SERVICE_RELATION row per pass, with the same row sequence as
            // NachbuchenAbzug. Fee, tax, percentage and tax rate come from the database instead of
            // parameters. Each pass re-reads the counters and the latest statement row, so it
            // continues from the rows the previous pass wrote. It ends by storing the counters and
            // clearing VERBUCHT, so a later call skips rows already booked. Both parameters are
            // only read.
            TStrings slist;
            TADOQuery Q;
            string ADatum, Bank_ID, Ausgabe_Betrag = default, Ausgabe_MWST = default, InterneNr;
            string Text1 = default, KD_ID = default, Belegnr2 = default, IHN2 = default, x = default;
            string MwSt_ID = default, MwStVoll = default, MwStHalb = default, InkassoMWSt = default, InkassoAnteil = default;
            string Zahlung_Veranstalter_id = default, Zahlung_Kunde_id = default;
            string Serviceentgelt100 = default, Servicentgelt25 = default, Servicentgelt5 = default, Umbuchung = default, Servicentgelt0 = default;
            // The roles differ from NachbuchenAbzug: MwStTmp is the share, MwStSatz the share
            // without tax, MwStPro the rate and MwStHoehe the remainder.
            string Mwst, Berueck, Anzahl, MwStHoehe = default, MwStEur, Konto_ID = default;
            string TMPstr = default, TMPstr1 = default, MwSt16 = default, MwSt16ID = default, Servicentgelt0_ses2 = default, Rechnung_nummer = default;
            string MwStTmp = default, MwStSatz = default, MwStPro = default;
            string id_pk_2 = default, Serviceentgelt_id_fk = default, entgelt_2 = default;
            ADatum = Trim(DateToStr(Now()));
            string Ausgabe = default;
            string VorgangID = Trim(Vorgang_ID);
            // Kundendaten laden
            // Banklisteeeeeeeeeeeeeeeeeeeeeeeee
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_ID_FK\"" + " from \"VORGANG\"" + " where \"VORGANG_ID_PK\"='" + SqlText(Vorgang_ID) + "'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            KD_ID = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // The same setup columns and indexes as in NachbuchenAbzug; only the first parameter
            // row is read.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_VERANSTALTER_KT_ID_FK\", \"ZAHLUNG_KUNDE_ID_FK\",\"INKASSO_PROV_MWST_KONTO_ID_FK\"," + "\"INKASSO_PROV_KONTO_ID_FK\"" + ",\"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\"," + "\"UST_VOLL\",\"UST_HALB\",\"SERVICEENTGELT_100\",\"SERVICEENTGELT_25\"," + "\"SERVICEENTGELT_5\",\"UMBUCHUNGSKONTO\",\"SERVICEENTGELT_0\",\"UST_16\",\"VST_16\"" + " from \"VERWALTUNG_PARAMETER\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            Zahlung_Veranstalter_id = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
            InkassoMWSt = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[4].Text);
            InkassoAnteil = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[5].Text);
            MwStVoll = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[6].Text);
            MwStHalb = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[7].Text);
            Serviceentgelt100 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[8].Text);
            Servicentgelt25 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[9].Text);
            Servicentgelt5 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[10].Text);
            Umbuchung = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[11].Text);
            Servicentgelt0 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[12].Text);
            MwSt16 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[13].Text);
            Servicentgelt0_ses2 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[14].Text);
            // Kundendaten
            Datenmodul.Units.Datenmodul.DataModule1.ADOQSEntgelt_Rueck.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQSEntgelt_Rueck.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQSEntgelt_Rueck.SQL.Add("Select \"VORGANG_SERVICE_RELATION_ID_PK\",\"SERVICEENTGELT_ID_FK\",\"ENTGELT\",\"SERVICEENTGELT_MWST\",\"ANZAHL\",\"VERBUCHT\" from \"VORGANG_SERVICE_RELATION\" where \"LEISTUNG_ID_FK\"='" + SqlText(Leistung_ID) + "'" + " and \"VERBUCHT\"='X'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQSEntgelt_Rueck.Active = true;
            // With no flagged rows the loop body never runs, and nothing is written, not even the
            // counters.
            while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQSEntgelt_Rueck.Eof)
            {
                id_pk_2 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQSEntgelt_Rueck.Fields[0].Text);
                Serviceentgelt_id_fk = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQSEntgelt_Rueck.Fields[1].Text);
                entgelt_2 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQSEntgelt_Rueck.Fields[2].Text);
                Mwst = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQSEntgelt_Rueck.Fields[3].Text);
                Anzahl = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQSEntgelt_Rueck.Fields[4].Text);
                // Fee and tax on the relation row are per unit and are multiplied by ANZAHL: 2.5 ×
                // 3 = 7.5 and 0.4 × 3 = 1.2.
                entgelt_2 = FloatToStr(Endlich(StrToFloat(entgelt_2) * StrToFloat(Anzahl)));
                Mwst = FloatToStr(Endlich(StrToFloat(Mwst) * StrToFloat(Anzahl)));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // The fee definition supplies MWST_SATZ and PRO_BERUECKSICHTIGEN; the latter takes
                // the place of the Berueck parameter of NachbuchenAbzug.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"MWST_SATZ\",\"PRO_BERUECKSICHTIGEN\" from \"LEISTUNG_SERVICEENTGELT\" where \"LEISTUNG_SERVICEENTGELT_ID_PK\"='" + SqlText(Serviceentgelt_id_fk) + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                MwSt_ID = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                Berueck = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
                // The same VOLL/HALB choice as in NachbuchenAbzug; other values keep MwSt16ID from
                // the previous pass, or null on the first pass.
                if (CompareStr(MwSt_ID, "VOLL") == 0)
                {
                    MwSt16ID = MwStVoll;
                }
                else if (CompareStr(MwSt_ID, "HALB") == 0)
                {
                    MwSt16ID = MwStHalb;
                }
                // MwSt-Satz von Vorgang
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Finds the tax rates valid at the process date: VORGANG.DATUM, then the highest
                // MWST_ID_PK among MWST_SAETZE rows whose DATUM is not after it. It takes the
                // highest id, not the latest date.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"DATUM\" from \"VORGANG\" where \"VORGANG_ID_PK\"='" + SqlText(Vorgang_ID) + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                TMPstr = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"MWST_ID_PK\") from \"MWST_SAETZE\" where \"DATUM\" <= '" + SqlText(TMPstr) + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                TMPstr = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select" + "\"MWST_VOLL\",\"MWST_HALB\" from \"MWST_SAETZE\" where \"MWST_ID_PK\" = '" + SqlText(TMPstr) + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // TMPstr1 takes MWST_VOLL and becomes the rate of this booking whatever the fee's
                // MWST_SATZ says.
                TMPstr1 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                // Belegenummer holen
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BELEG_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                Belegnr2 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"BELEG_NR\" from \"BANK_AUSZUG\" where \"BELEG_NR\"='" + SqlText(Belegnr2) + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
                if (Datenmodul.Units.Datenmodul.DataModule1.ADOQall.RecordCount == 0)
                {
                    x = "0";
                }
                else
                {
                    x = "1";
                }
                Belegnr2 = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref Belegnr2,ref x);
                // InternenNummernKreis holen
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"INTERN_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                if ((CompareStr(Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text), "") != 0) && (CompareStr(Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text), "0") != 0))
                {
                    IHN2 = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                    x = "1";
                    InterneNr = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref IHN2,ref x);
                }
                else
                {
                    InterneNr = "1";
                }
                // --------------------------------
                // Banktabelle schreiben-----------------------------------
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // The latest statement row is looked up on each pass, so the balance, statement
                // and sheet include the rows the previous pass inserted.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") from \"BANK_AUSZUG\" where \"BANK_ID_FK\"='" + SqlText(Umbuchung) + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                if (CompareStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text, "") != 0)
                {
                    Bank_ID = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                }
                else
                {
                    Bank_ID = "0";
                }
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"BANK_ID_FK\"='" + SqlText(Umbuchung) + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // 
                // letztes Kontouz holen---------------------------
                Bank_ID = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
                if (CompareStr(Bank_ID, "") != 0)
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSZUG_NR\",\"AUSZUG_BLATT\",\"DATUM\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + SqlText(Bank_ID) + "'");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    Ausgabe = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                    Ausgabe_Betrag = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
                    Ausgabe_MWST = Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text.Substring(6));
                    Text1 = ADatum.Substring(6);
                    if (StrToInt(Text1) > StrToInt(Ausgabe_MWST))
                    {
                        Ausgabe = "0001";
                        Ausgabe_Betrag = "1";
                    }
                }
                Rechnung_nummer = "0";
                if (CompareStr(Bank_ID, "") != 0)
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + SqlText(Bank_ID) + "'");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                    {
                        Rechnung_nummer = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
                    }
                    else
                    {
                        Rechnung_nummer = "0";
                    }
                }
                else
                {
                    Rechnung_nummer = "0";
                }
                // Entsprechenden Eintrag aus VORGANG_SERVICE_RELATION holen
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" " + ",\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"" + ",\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_MWST\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("From " + " \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG\",\"VORGANG_LEISTUNGEN\" where " + "(\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" " + "= \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\") " + "and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" " + "= \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and(\"VORGANG\".\"VORGANG_ID_PK\"='" + SqlText(VorgangID) + "'" + ")");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // 
                // es— werden immer die Beträge inkl. MwSt gebucht
                // Einnahmeeintrag schreiben in Bankauszug_______________
                Rechnung_nummer = FloatToStr(Endlich(StrToFloat(Rechnung_nummer) + StrToFloat(Trim(entgelt_2))));
                Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
                slist = Q.SQL;
                slist.Clear();
                slist.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\"," + "\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
                slist.Add(",\"AUSGABE\",\"MWST_PRO\"," + "\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
                slist.Add("VALUES ('" + SqlText(Umbuchung) + "'" + "," + "'" + SqlText(VorgangID) + "'" + "," + "'" + SqlText(KD_ID) + "'" + "," + "'" + "" + "'" + "," + "'" + SqlText(Zahlung_Veranstalter_id) + "'" + "," + "'" + SqlText(ADatum) + "'" + "," + "'" + ("Einnahmen") + "'" + "," + "'" + SqlText(entgelt_2.Replace(',','.')) + "'");
                slist.Add(",'" + SqlText(entgelt_2.Replace(',','.')) + "'," + "'" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + "," + "'" + SqlText(Ausgabe) + "'" + "," + "'" + SqlText(Ausgabe_Betrag) + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + "," + "'" + SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User) + "'" + "," + "'" + SqlText(Belegnr2) + "'" + "," + "'" + SqlText(InterneNr) + "'" + ")");
                Q.ExecSQL();
                InterneNr = IntToStr(StrToInt(InterneNr) + 1);
                Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
                slist = Q.SQL;
                slist.Clear();
                slist.Add("Update \"BANK\" Set \"SALDO\"='" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + " where \"BANK_ID_PK\"=" + "'" + SqlText(Zahlung_Kunde_id) + "'");
                Q.ExecSQL();
                // MwSt berechnen___________________________________
                if (CompareStr(Berueck, "0") != 0)
                {
                    // The same split as in NachbuchenAbzug. Example with entgelt_2 7.5, Berueck
                    // "100" and Mwst 1.2: MwStTmp 7.5, MwStSatz 6.3 and MwStHoehe 0, so the
                    // balance gains 7.5 and loses 7.5.
                    MwStTmp = FloatToStr(Endlich(StrToFloat(Trim(entgelt_2)) * StrToFloat(Berueck) / 100));
                    MwStEur = Trim(Mwst);
                    MwStSatz = FloatToStr(Endlich(StrToFloat(MwStTmp) - StrToFloat(MwStEur)));
                    MwStPro = Trim(TMPstr1);
                    // The rate from MWST_SAETZE decides between the UST_16 and UST_VOLL accounts.
                    if (CompareStr(MwStPro, "16") == 0)
                    {
                        MwSt16ID = MwSt16;
                    }
                    else
                    {
                        MwSt16ID = MwStVoll;
                    }
                    MwStHoehe = FloatToStr(Endlich(StrToFloat(entgelt_2) - StrToFloat(MwStTmp)));
                }
                else
                {
                    // The whole fee counts as the share and carries no tax, so only the income and
                    // fee rows are written on this pass.
                    MwStTmp = Trim(entgelt_2);
                    MwStEur = "0,00";
                    MwStSatz = MwStTmp;
                    MwStPro = "0";
                    MwStHoehe = MwStTmp;
                }
                // Subtracts the share from the balance before the fee row is written.
                Rechnung_nummer = FloatToStr(Endlich(StrToFloat(Rechnung_nummer) - StrToFloat(Trim(MwStTmp))));
                //  Sevicentgelt in entsprechende Steuerkonto buchen_______
                if (CompareStr(Trim(Berueck), "100") == 0)
                {
                    Konto_ID = Serviceentgelt100;
                }
                else if (CompareStr(Trim(Berueck), "25") == 0)
                {
                    Konto_ID = Servicentgelt25;
                }
                else if (CompareStr(Trim(Berueck), "5") == 0)
                {
                    Konto_ID = Servicentgelt5;
                }
                else if (CompareStr(Trim(Berueck), "0") == 0)
                {
                    Konto_ID = Servicentgelt0;
                }
                Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
                slist = Q.SQL;
                slist.Clear();
                // Fee row as in NachbuchenAbzug, carrying the share, the rate, the net share and
                // the tax.
                slist.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\"," + "\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
                slist.Add(",\"AUSGABE\",\"MWST_PRO\"," + "\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
                slist.Add("VALUES ('" + SqlText(Umbuchung) + "'" + "," + "'" + SqlText(VorgangID) + "'" + "," + "'" + SqlText(KD_ID) + "'" + "," + "'" + "" + "'" + "," + "'" + SqlText(Konto_ID) + "'" + "," + "'" + SqlText(ADatum) + "'" + "," + "'" + ("Ausgaben") + "'" + "," + "'" + SqlText(MwStTmp.Replace(',','.')) + "'");
                slist.Add(",'0','" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + SqlText(MwStTmp.Replace(',','.')) + "'" + "," + "'" + SqlText(MwStPro.Replace(',','.')) + "'" + "," + "'" + SqlText(Ausgabe) + "'" + "," + "'" + SqlText(Ausgabe_Betrag) + "'" + "," + "'" + SqlText(MwStSatz.Replace(',','.')) + "'" + "," + "'" + SqlText(MwStEur.Replace(',','.')) + "'" + "," + "'" + SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User) + "'" + "," + "'" + SqlText(Belegnr2) + "'" + "," + "'" + SqlText(InterneNr) + "'" + ")");
                Q.ExecSQL();
                // The tax row shares its internal number with the fee row and leaves SALDO
                // unchanged.
                if (CompareStr(Berueck, "0") != 0)
                {
                    // MwSt auf Konto buchen_____________________________
                    Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
                    slist = Q.SQL;
                    slist.Clear();
                    slist.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\"," + "\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
                    slist.Add(",\"AUSGABE\",\"MWST_PRO\"," + "\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
                    slist.Add("VALUES ('" + SqlText(Umbuchung) + "'" + "," + "'" + SqlText(VorgangID) + "'" + "," + "'" + SqlText(KD_ID) + "'" + "," + "'" + "" + "'" + "," + "'" + SqlText(MwSt16ID) + "'" + "," + "'" + SqlText(ADatum) + "'" + "," + "'" + ("Ausgaben") + "'" + "," + "'" + SqlText(MwStTmp.Replace(',','.')) + "'");
                    slist.Add(",'0','" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + SqlText(MwStEur.Replace(',','.')) + "'" + "," + "'" + SqlText(MwStPro.Replace(',','.')) + "'" + "," + "'" + SqlText(Ausgabe) + "'" + "," + "'" + SqlText(Ausgabe_Betrag) + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + "," + "'" + SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User) + "'" + "," + "'" + SqlText(Belegnr2) + "'" + "," + "'" + SqlText(InterneNr) + "'" + ")");
                    Q.ExecSQL();
                    // The number moves on only after the tax row, as in NachbuchenAbzug.
                    InterneNr = IntToStr(StrToInt(InterneNr) + 1);
                }
                Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
                slist = Q.SQL;
                slist.Clear();
                // Stores the balance after the share on the transfer account's BANK row.
                slist.Add("Update \"BANK\" Set \"SALDO\"='" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + " where \"BANK_ID_PK\"=" + "'" + SqlText(Umbuchung) + "'");
                Q.ExecSQL();
                // ENTGELT und MWST Konten buchen--------------
                // Ausgabe im Bankauszug speichern____
                if (CompareStr(Berueck, "0") != 0)
                {
                    // The remainder brings the balance back to its value at the start of this
                    // pass; with "100" it is zero and no row follows.
                    Rechnung_nummer = FloatToStr(Endlich(StrToFloat(Rechnung_nummer) - StrToFloat(Trim(MwStHoehe))));
                    if (CompareStr(Berueck, "100") != 0)
                    {
                        Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
                        slist = Q.SQL;
                        slist.Clear();
                        slist.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\"," + "\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
                        slist.Add(",\"AUSGABE\",\"MWST_PRO\"," + "\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
                        // The remainder row goes to the SERVICEENTGELT_0 account, without tax
                        // values.
                        slist.Add("VALUES ('" + SqlText(Umbuchung) + "'" + "," + "'" + SqlText(VorgangID) + "'" + "," + "'" + SqlText(KD_ID) + "'" + "," + "'" + "" + "'" + "," + "'" + SqlText(Servicentgelt0) + "'" + "," + "'" + SqlText(ADatum) + "'" + "," + "'" + ("Ausgaben") + "'" + "," + "'" + SqlText(MwStHoehe.Replace(',','.')) + "'");
                        slist.Add(",'0','" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + "Serviceentgelt" + "'" + "," + "'" + SqlText(MwStHoehe.Replace(',','.')) + "'" + "," + "'" + "0" + "'" + "," + "'" + SqlText(Ausgabe) + "'" + "," + "'" + SqlText(Ausgabe_Betrag) + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + "," + "'" + SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User) + "'" + "," + "'" + SqlText(Belegnr2) + "'" + "," + "'" + SqlText(InterneNr) + "'" + ")");
                        Q.ExecSQL();
                        Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
                        slist = Q.SQL;
                        slist.Clear();
                        slist.Add("Update \"BANK\" Set \"SALDO\"='" + SqlText(Rechnung_nummer.Replace(',','.')) + "'" + " where \"BANK_ID_PK\"=" + "'" + SqlText(Umbuchung) + "'");
                        Q.ExecSQL();
                    }
                }
                // incrementieren von Beleg und Interner Nummerkreis
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Stores the counters after each pass, because the next pass reads its starting
                // numbers from here.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VERWALTUNG_PARAMETER\" Set \"BELEG_NR_KREIS\"='" + SqlText(Belegnr2) + "'" + ", \"INTERN_NR_KREIS\"=" + "'" + SqlText(InterneNr) + "'" + " where \"PARAMETER_ID_PK\"=" + "'" + "1" + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Clears the flag of the row just booked, by its id, so it drops out of the
                // VERBUCHT='X' selection. Next then moves to the following row; without it the
                // loop would not end.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VORGANG_SERVICE_RELATION\" Set \"VERBUCHT\"='' where \"VORGANG_SERVICE_RELATION_ID_PK\"='" + SqlText(id_pk_2) + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQSEntgelt_Rueck.Next();
            }
        }
        /// <summary>
        /// Hands the owner to TDataModule; nothing else is set up.
        /// </summary>
        public TServiceentgelt_Rueckbuchen(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Metadata class with a shared Instance created once for the type; its constructor stores
        /// this data module's type handle in the inherited FInstanceTypeHandle.
        /// </summary>
        public new class Meta : TDataModule.Meta
        {
            public static new Meta Instance = new Meta();

            public Meta()
            {
                FInstanceTypeHandle = typeof(TServiceentgelt_Rueckbuchen).TypeHandle;
            }
        }
    }
}
