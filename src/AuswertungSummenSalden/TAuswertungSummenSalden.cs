/*
 * Builds a sums-and-balances report in the table AUSWERTUNG_SUMMEN_SALDEN for a date range and
 * exports it as a semicolon-separated file. AuswertungSummenSaldenErstellen first empties the
 * table. It then inserts one row per bank that has statement rows in the range, marked FINANZKONTO
 * 'X'. After that it inserts one row per ledger account booked in the range, or only the account
 * passed in. AuswertungSummenSaldenCSVErstellen reads those rows back and writes them in two
 * sections. Both methods drive shared query components on DataModule1, so the report must be built
 * before it is exported.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Hauptformular.Units;
using Datenmodul.Units;
using static Datenmodul.Units.Datenmodul;
using static Hauptformular.Units.Hauptformular;

namespace AuswertungSummenSalden
{
    /// <summary>
    /// Data module that holds the report logic. It has no state of its own: every value travels
    /// through local strings and the shared DataModule1 queries.
    /// </summary>
    [TUnitName("AuswertungSummenSalden")]
    public class TAuswertungSummenSalden : TDataModule
    {
        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal by doubling each apostrophe, so
        /// "O'Neil" becomes "O''Neil"; null yields an empty literal. Bank ids, LIDZ, lidzw and the
        /// formatted amounts are concatenated without it.
        /// </summary>
        private static string SqlWert(string Wert)
        {
            if (Wert == null)
                return "";
            return Wert.Replace("'", "''");
        }

        /// <summary>
        /// Computes, per bank and per ledger account, the opening balance, income, expense,
        /// difference, closing balance and last booking date, and stores them as rows. Dates are
        /// strings parsed with StrToDate, so they must match the current date format; DatumVon also
        /// needs at least 10 characters, or Substring(6,4) throws. The ref parameters are only
        /// read. ADOQAllgemain is the outer cursor whose Fields[0] is read again inside each loop
        /// pass, so every inner query must use ADOQall.
        /// </summary>
        public void AuswertungSummenSaldenErstellen(ref string DatumVon, ref string DatumBis, ref string Konto)
        {
            string Kontonr, VorsaldoZw, Einnahmezw, Ausgabezw, Differenzzw, Salzw = "", lidzw, Kontoname;
            string EinnahmeSumme, AusgabeSumme;
            string S, N, UST_NAMEN_WOHNUNG_E, UST_NAMEN_WOHNUNG_A,
                UST_NAMEN_HAUS_E, UST_NAMEN_HAUS_A, UST16_E, VST16_A;
            string LIDZ, STARTDATUM, STARTDATUM_FIBU,ERGEBNIS,JAHRStr, ART, KATEGORIE, KONTOART;
            int JAHR;
            TDateTime DATUMZW;
            // Removes all earlier report rows before anything is computed, so each run replaces
            // the whole report rather than adding to it.
            DataModule1.ADOQall.SQL.Clear();
            DataModule1.ADOQall.SQL.Add("Delete from \"AUSWERTUNG_SUMMEN_SALDEN\"");
            DataModule1.ADOQall.ExecSQL();
            // Fields[0] is the business-year start; it becomes the lower bound of every opening
            // and closing balance sum in the account phase.
            DataModule1.ADOQAllgemain.Active = false;
            DataModule1.ADOQAllgemain.SQL.Clear();
            DataModule1.ADOQAllgemain.SQL.Add("Select \"GESCHAEFTSJAHR_VON\",\"GESCHAEFTSJAHR_BIS\" from \"VERWALTUNG_PARAMETER\"");
            DataModule1.ADOQAllgemain.Active = true;
            STARTDATUM = DataModule1.ADOQAllgemain.Fields[0].Text.Trim();
            STARTDATUM_FIBU = DataModule1.ADOQAllgemain.Fields[1].Text.Trim();
            // Keeps DatumVon from index 5 on, the separator and year, so for DatumVon "15.03.2024"
            // the suffix is ".2024" and the business-year start is placed in the year of the
            // period.
            STARTDATUM = STARTDATUM + DatumVon.Substring(5);
            // The day before the period start, as text; it closes the opening-balance range in the
            // account phase. For "01.04.2024" it is "31.03.2024".
            ERGEBNIS = SysUtils.DateToStr(SysUtils.StrToDate(DatumVon) - 1);
            DataModule1.ADOQAllgemain.Active = false;
            DataModule1.ADOQAllgemain.SQL.Clear();
            // Loads the six account ids kept in VERWALTUNG_PARAMETER. In the account phase, ledger
            // accounts equal to one of them are summed gross, while all other accounts may use the
            // net amount.
            DataModule1.ADOQAllgemain.SQL.Add("select \"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\",\"UST_VOLL\",\"UST_HALB\",\"UST_16\",\"VST_16\" from \"VERWALTUNG_PARAMETER\"");
            DataModule1.ADOQAllgemain.Active = true;
            UST_NAMEN_WOHNUNG_E = DataModule1.ADOQAllgemain.Fields[0].Text.Trim();
            UST_NAMEN_WOHNUNG_A = DataModule1.ADOQAllgemain.Fields[1].Text.Trim();
            UST_NAMEN_HAUS_E = DataModule1.ADOQAllgemain.Fields[2].Text.Trim();
            UST_NAMEN_HAUS_A = DataModule1.ADOQAllgemain.Fields[3].Text.Trim();
            UST16_E = DataModule1.ADOQAllgemain.Fields[4].Text.Trim();
            VST16_A = DataModule1.ADOQAllgemain.Fields[5].Text.Trim();
            VorsaldoZw = "0";
            // Same day-before value as ERGEBNIS, kept as a TDateTime and formatted again inside
            // the bank loop for the opening-balance lookup.
            DATUMZW = SysUtils.StrToDate(DatumVon) - 1;
            JAHRStr = DatumVon.Substring(0,6);
            JAHR = SysUtils.StrToInt(DatumVon.Substring(6,4));
            JAHRStr = JAHRStr + SysUtils.IntToStr(JAHR - 1);
            DataModule1.ADOQAllgemain.Active = false;
            DataModule1.ADOQAllgemain.SQL.Clear();
            // Yields each bank that has at least one statement row inside the range, once, because
            // of GROUP BY. Banks without movement in the range get no report row.
            DataModule1.ADOQAllgemain.SQL.Add("Select \"BANK_AUSZUG\".\"BANK_ID_FK\" from \"BANK_AUSZUG\" Where (\"BANK_AUSZUG\".\"DATUM\" >= '" + SqlWert(DatumVon) + "'" + " and \"BANK_AUSZUG\".\"DATUM\" <= " + "'" + SqlWert(DatumBis) + "'" + ") Group by \"BANK_AUSZUG\".\"BANK_ID_FK\"");
            DataModule1.ADOQAllgemain.Active = true; 
            // Bank phase: one INSERT per bank id, using statement balances (SALDO) rather than
            // summed bookings for the opening and closing figures.
            while (!DataModule1.ADOQAllgemain.Eof){
                VorsaldoZw = "";
                // ' Vorsaldo vor Beginn des Zeitraums holen
                DataModule1.ADOQall.Active = false;
                DataModule1.ADOQall.SQL.Clear();
                // The opening balance is the SALDO of the statement row with the highest
                // AUSZUG_ID_PK dated on or before the day before DatumVon. When the bank has no
                // such row, MAX returns NULL, LIDZ is empty, and the opening balance stays "0".
                DataModule1.ADOQall.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"BANK_ID_FK\"='" + SysUtils.Trim(DataModule1.ADOQAllgemain.Fields[0].Text) + "'" + ") and (\"BANK_AUSZUG\".\"DATUM\"<=" + "'" + SysUtils.Trim(SysUtils.DateToStr(DATUMZW)) + "'" + ")");
                DataModule1.ADOQall.Active = true;
                LIDZ = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                if (LIDZ != ""){
                    DataModule1.ADOQall.Active = false;
                    DataModule1.ADOQall.SQL.Clear();
                    DataModule1.ADOQall.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + SysUtils.Trim(LIDZ) + "'");
                    DataModule1.ADOQall.Active = true;
                    // StrToFloat raises if SALDO is empty or not a number. %10.2f pads to ten
                    // characters and uses the locale separator, so 1234.5 becomes "   1234,50"
                    // with a comma locale. The INSERT later swaps the comma for a dot.
                    VorsaldoZw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text)) });
                    if (VorsaldoZw == ""){
                        VorsaldoZw = "0";
                    }
                }
                else 
                    if (VorsaldoZw == ""){
                        VorsaldoZw = "0";
                    }
                DataModule1.ADOQall.Active = false;
                DataModule1.ADOQall.SQL.Clear();
                // The comma join with VERWALTUNG_PARAMETER lets the WHERE compare each statement
                // row's account against the six parameter columns. Rows booked to any of those
                // accounts are left out of the bank's income, expense and difference for the
                // range.
                DataModule1.ADOQall.SQL.Add("SELECT  SUM(\"BANK_AUSZUG\".\"EINNAHME\"), Sum(\"BANK_AUSZUG\".\"AUSGABE\"), SUM(\"BANK_AUSZUG\".\"EINNAHME\")- Sum(\"BANK_AUSZUG\".\"AUSGABE\") FROM \"BANK_AUSZUG\",\"VERWALTUNG_PARAMETER\" where " + "(\"BANK_AUSZUG\".\"BANK_ID_FK\"=" + "'" + SysUtils.Trim(DataModule1.ADOQAllgemain.Fields[0].Text) + "'" + ")");
                DataModule1.ADOQall.SQL.Add("and (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\" <> \"VERWALTUNG_PARAMETER\".\"ABZIEH_VORST_VOLL_KONTO_ID_FK\" and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"<>\"VERWALTUNG_PARAMETER\".\"ABZIEH_VORST_HALB_KONTO_ID_FK\" ");
                DataModule1.ADOQall.SQL.Add("and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"<>\"VERWALTUNG_PARAMETER\".\"UST_VOLL\" and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"<>\"VERWALTUNG_PARAMETER\".\"UST_HALB\" and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"<>\"VERWALTUNG_PARAMETER\".\"UST_16\"");
                DataModule1.ADOQall.SQL.Add("and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"<>\"VERWALTUNG_PARAMETER\".\"VST_16\"" + ") and (\"BANK_AUSZUG\".\"DATUM\" >= " + "'" + SqlWert(DatumVon) + "'" + " and \"BANK_AUSZUG\".\"DATUM\" <= " + "'" + SqlWert(DatumBis) + "'" + ")");
                DataModule1.ADOQall.Active = true;
                // SUM over no rows gives NULL, and its empty text is taken as 0.
                Einnahmezw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloatDef(SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text), 0) });
                Ausgabezw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloatDef(SysUtils.Trim(DataModule1.ADOQall.Fields[1].Text), 0) });
                Differenzzw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloatDef(SysUtils.Trim(DataModule1.ADOQall.Fields[2].Text), 0) });
                if (Einnahmezw == ""){
                    Einnahmezw = "0";
                }
                if (Ausgabezw == ""){
                    Ausgabezw = "0";
                }
                if (Differenzzw == ""){
                    Differenzzw = "0";
                }
                // ' letzter Auszug an dem Saldo holen
                DataModule1.ADOQall.Active = false;
                DataModule1.ADOQall.SQL.Clear();
                // The closing balance is the SALDO of the highest AUSZUG_ID_PK dated on or before
                // DatumBis. Because this bank has rows in the range, the lookup normally finds
                // one. The else branch only sets "0" while Salzw is still empty.
                DataModule1.ADOQall.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"BANK_ID_FK\"='" + SysUtils.Trim(DataModule1.ADOQAllgemain.Fields[0].Text) + "'" + ") and (\"BANK_AUSZUG\".\"DATUM\" <=" + "'" + SqlWert(SysUtils.Trim(DatumBis)) + "'" + ")");
                DataModule1.ADOQall.Active = true;
                LIDZ = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                if (LIDZ != ""){
                    DataModule1.ADOQall.Active = false;
                    DataModule1.ADOQall.SQL.Clear();
                    DataModule1.ADOQall.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + SysUtils.Trim(LIDZ) + "'");
                    DataModule1.ADOQall.Active = true;
                    Salzw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text)) });
                    if (Salzw == ""){
                        Salzw = "0";
                    }
                }
                else 
                    if (Salzw == ""){
                        Salzw = "0";
                    }
                // ' letzten Auszugstag holen
                DataModule1.ADOQall.Active = false;
                DataModule1.ADOQall.SQL.Clear();
                // The latest statement date up to DatumBis, stored unformatted as LETZTE_BUCHUNG.
                DataModule1.ADOQall.SQL.Add("Select Max(\"DATUM\") from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"BANK_ID_FK\"='" + SysUtils.Trim(DataModule1.ADOQAllgemain.Fields[0].Text) + "'" + ") and (\"BANK_AUSZUG\".\"DATUM\" <=" + "'" + SqlWert(SysUtils.Trim(DatumBis)) + "'" + ")");
                DataModule1.ADOQall.Active = true;
                lidzw = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                DataModule1.ADOQall.Active = false;
                DataModule1.ADOQall.SQL.Clear();
                // Name and ledger account of the bank. The account id, not the bank id, is what
                // the report row is keyed by.
                DataModule1.ADOQall.SQL.Add("Select \"BANK\".\"BANKNAME\",\"BANK\".\"KONTENRAHMEN_ID_FK\" from \"BANK\" where \"BANK_ID_PK\"='" + SysUtils.Trim(DataModule1.ADOQAllgemain.Fields[0].Text) + "'");
                DataModule1.ADOQall.Active = true;
                Kontoname = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                Kontonr = SysUtils.Trim(DataModule1.ADOQall.Fields[1].Text);
                DataModule1.ADOQall.SQL.Clear();
                DataModule1.ADOQall.SQL.Add("Insert into \"AUSWERTUNG_SUMMEN_SALDEN\" (\"KONTENRAHMEN_ID_FK\",\"KONTONAME\",\"VORSALDO\",\"EINNAHME\",\"AUSGABE\",\"DIFFERENZ\",\"SALDO_AM\",\"LETZTE_BUCHUNG\",\"KONTOART\",\"KATEGORIE\",\"ART\",\"FINANZKONTO\")");
                // Bank rows carry FINANZKONTO 'X' and empty KONTOART, KATEGORIE and ART; the
                // export uses the 'X' to split the two sections. Commas in the formatted amounts
                // become dots before they enter the SQL text.
                DataModule1.ADOQall.SQL.Add("VALUES ('" + SqlWert(Kontonr) + "'" + "," + "'" + SqlWert(Kontoname) + "'" + "," + "'" + VorsaldoZw.Replace(',', '.') + "'" + "," + "'" + Einnahmezw.Replace(',', '.') + "'" + "," + "'" + Ausgabezw.Replace(',', '.') + "'" + "," + "'" + Differenzzw.Replace(',', '.') + "'" + "," + "'" + Salzw.Replace(',', '.') + "'" + "," + "'" + lidzw + "'" + "," + "'" + "" + "'" + "," + "'" + "" + "'" + "," + "'" + "" + "'" + "," + "'" + "X" + "'" + ")");
                DataModule1.ADOQall.ExecSQL();
                DataModule1.ADOQAllgemain.Next();
            }
            // An empty Konto selects every ledger account booked in the range; otherwise only that
            // account, which then yields at most one row.
            if (string.IsNullOrEmpty(Konto)){
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                // A LEFT JOIN keeps every matching BANK_AUSZUG row whatever the ON condition
                // gives, and GROUP BY then returns each account id once, in ascending order.
                DataModule1.ADOQAllgemain.SQL.Add("Select \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\" from \"BANK_AUSZUG\" Left Join \"BANK\" on \"BANK\".\"KONTENRAHMEN_ID_FK\"<>\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\" " + "Where (\"BANK_AUSZUG\".\"DATUM\" >= " + "'" + SqlWert(DatumVon) + "'" + " and \"BANK_AUSZUG\".\"DATUM\" <= " + "'" + SqlWert(DatumBis) + "'" + ")Group by \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"" + " order by \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"");
                DataModule1.ADOQAllgemain.Active = true;
            }
            else{
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                // Same selection as above, with the extra KONTENRAHMEN_ID_FK filter on Konto.
                DataModule1.ADOQAllgemain.SQL.Add("Select \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\" from \"BANK_AUSZUG\" Left Join \"BANK\" on \"BANK\".\"KONTENRAHMEN_ID_FK\"<>\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\" " + "Where (\"BANK_AUSZUG\".\"DATUM\" >= " + "'" + SqlWert(DatumVon) + "'" + " and \"BANK_AUSZUG\".\"DATUM\" <= " + "'" + SqlWert(DatumBis) + "'" + " and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"=" + "'" + SqlWert(Konto) + "'" + ")Group by \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"" + " order by \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"");
                DataModule1.ADOQAllgemain.Active = true;
            }
            EinnahmeSumme = "0";
            AusgabeSumme = "0";
            VorsaldoZw = "0";
            // Account phase: for each account, three summing passes over BANK_AUSZUG cover the
            // time before the period, the period itself, and the span from the business-year start
            // to the period end. A last-date lookup and a name lookup follow, then one INSERT.
            while (!DataModule1.ADOQAllgemain.Eof){
                Kontonr = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields[0].Text);
                VorsaldoZw = "0";
                EinnahmeSumme = "0";
                AusgabeSumme = "0";
                S = "0";
                N = "0";
                // A period that starts exactly on the business-year start has nothing before it in
                // the year, so the opening balance is 0 without a query. The comparison is a plain
                // string equality.
                if (DatumVon == STARTDATUM){
                    VorsaldoZw = "0";
                }
                else{
                    DataModule1.ADOQall.Active = false;
                    DataModule1.ADOQall.SQL.Clear();
                    // Opening balance: every row of this account from the business-year start
                    // through the day before DatumVon.
                    DataModule1.ADOQall.SQL.Add("Select \"BANK_AUSZUG\".\"EINNAHME\",\"BANK_AUSZUG\".\"AUSGABE\",\"BANK_AUSZUG\".\"BETRAG_NETTO\",\"BANK_AUSZUG\".\"MWST_PRO\" from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"=" + "'" + SqlWert(Kontonr) + "'" + ") and (\"BANK_AUSZUG\".\"DATUM\">=" + "'" + SqlWert(STARTDATUM) + "'" + " and \"BANK_AUSZUG\".\"DATUM\"<=" + "'" + ERGEBNIS + "'" + ")");
                    DataModule1.ADOQall.Active = true;
                    // Accounts other than the six parameter accounts may be summed net. Each
                    // parameter account takes the else branch, which adds the gross EINNAHME and
                    // AUSGABE as they stand.
                    if (Kontonr != UST_NAMEN_WOHNUNG_E && Kontonr != UST_NAMEN_WOHNUNG_A && Kontonr != UST_NAMEN_HAUS_E && Kontonr != UST_NAMEN_HAUS_A && Kontonr != UST16_E && Kontonr != VST16_A){
                        while (!DataModule1.ADOQall.Eof){
                            S = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                            N = SysUtils.Trim(DataModule1.ADOQall.Fields[1].Text);
                            // A row with EINNAHME "0" and a nonzero AUSGABE counts as an expense;
                            // every other row counts as income. On the chosen side, BETRAG_NETTO
                            // replaces the gross amount when MWST_PRO is not "0". Example: AUSGABE
                            // "119", BETRAG_NETTO "100", MWST_PRO "19" adds 100 to expenses. The
                            // tests compare field text, so only a value that shows exactly as "0"
                            // counts as zero.
                            if (S == "0" && N != "0"){
                                if (SysUtils.Trim(DataModule1.ADOQall.Fields[3].Text) != "0"){
                                    N = SysUtils.Trim(DataModule1.ADOQall.Fields[2].Text);
                                }
                                else{
                                    N = SysUtils.Trim(DataModule1.ADOQall.Fields[1].Text);
                                }
                            }
                            else 
                                if (SysUtils.Trim(DataModule1.ADOQall.Fields[3].Text) != "0"){
                                    S = SysUtils.Trim(DataModule1.ADOQall.Fields[2].Text);
                                }
                                else{
                                    S = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                                }
                            if (S == "")
                                S = "0";
                            if (N == "")
                                N = "0";
                            // Running totals are kept as strings and parsed and reformatted on
                            // each row with the locale's decimal separator. Empty fields were
                            // already turned into "0", so StrToFloat gets a number for NULL
                            // amounts.
                            EinnahmeSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(EinnahmeSumme) + SysUtils.StrToFloat(S));
                            AusgabeSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(AusgabeSumme) + SysUtils.StrToFloat(N));
                            DataModule1.ADOQall.Next();
                        }
                        // Opening balance equals income minus expense before the period. Example:
                        // 500 in and 200 out gives "    300,00" with a comma locale.
                        VorsaldoZw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.FloatToStr(SysUtils.StrToFloat(EinnahmeSumme) - SysUtils.StrToFloat(AusgabeSumme))) });
                        if (VorsaldoZw == ""){
                            VorsaldoZw = "0";
                        }
                    }
                    else{
                        // Parameter accounts: gross income and expense are added unchanged, with
                        // no net substitution.
                        while (!DataModule1.ADOQall.Eof){
                            S = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                            N = SysUtils.Trim(DataModule1.ADOQall.Fields[1].Text);
                            if (S == ""){
                                S = "0";
                            }
                            if (N == ""){
                                N = "0";
                            }
                            EinnahmeSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(EinnahmeSumme) + SysUtils.StrToFloat(S));
                            AusgabeSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(AusgabeSumme) + SysUtils.StrToFloat(N));
                            DataModule1.ADOQall.Next();
                        }
                        VorsaldoZw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.FloatToStr(SysUtils.StrToFloat(EinnahmeSumme) - SysUtils.StrToFloat(AusgabeSumme))) });
                        if (VorsaldoZw == ""){
                            VorsaldoZw = "0";
                        }
                    }
                }
                EinnahmeSumme = "0";
                AusgabeSumme = "0";
                S = "0";
                N = "0";
                Einnahmezw = "0";
                Ausgabezw = "0";
                Salzw = "0";
                DataModule1.ADOQall.Active = false;
                DataModule1.ADOQall.SQL.Clear();
                // Period sums for DatumVon through DatumBis. The totals are reset first, so
                // nothing from the opening-balance pass carries over.
                DataModule1.ADOQall.SQL.Add("Select \"BANK_AUSZUG\".\"EINNAHME\",\"BANK_AUSZUG\".\"AUSGABE\",\"BANK_AUSZUG\".\"BETRAG_NETTO\",\"BANK_AUSZUG\".\"MWST_PRO\" from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"=" + "'" + SqlWert(Kontonr) + "'" + ") and (\"BANK_AUSZUG\".\"DATUM\">=" + "'" + SqlWert(SysUtils.Trim(DatumVon)) + "'" + " and \"BANK_AUSZUG\".\"DATUM\"<=" + "'" + SqlWert(SysUtils.Trim(DatumBis)) + "'" + ")");
                DataModule1.ADOQall.Active = true;
                // Same net-or-gross rules as the opening-balance pass, but the results go to
                // Einnahmezw, Ausgabezw and Differenzzw.
                if (Kontonr != UST_NAMEN_WOHNUNG_E && Kontonr != UST_NAMEN_WOHNUNG_A && Kontonr != UST_NAMEN_HAUS_E && Kontonr != UST_NAMEN_HAUS_A && Kontonr != UST16_E && Kontonr != VST16_A){
                    while (!DataModule1.ADOQall.Eof){
                        S = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                        N = SysUtils.Trim(DataModule1.ADOQall.Fields[1].Text);
                        if (S == "0" && N != "0"){
                            if (SysUtils.Trim(DataModule1.ADOQall.Fields[3].Text) != "0"){
                                N = SysUtils.Trim(DataModule1.ADOQall.Fields[2].Text);
                            }
                            else{
                                N = SysUtils.Trim(DataModule1.ADOQall.Fields[1].Text);
                            }
                        }
                        else 
                            if (SysUtils.Trim(DataModule1.ADOQall.Fields[3].Text) != "0"){
                                S = SysUtils.Trim(DataModule1.ADOQall.Fields[2].Text);
                            }
                            else{
                                S = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                            }
                        if (S == ""){
                            S = "0";
                        }
                        if (N == ""){
                            N = "0";
                        }
                        EinnahmeSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(EinnahmeSumme) + SysUtils.StrToFloat(S));
                        AusgabeSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(AusgabeSumme) + SysUtils.StrToFloat(N));
                        DataModule1.ADOQall.Next();
                    }
                    // Income, expense and their difference for the period, each formatted with two
                    // decimals, for example 1200 and 450 giving a difference of 750,00.
                    Einnahmezw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(EinnahmeSumme) });
                    Ausgabezw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(AusgabeSumme) });
                    Differenzzw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.FloatToStr(SysUtils.StrToFloat(EinnahmeSumme) - SysUtils.StrToFloat(AusgabeSumme))) });
                    if (Einnahmezw == ""){
                        Einnahmezw = "0";
                    }
                    if (Ausgabezw == ""){
                        Ausgabezw = "0";
                    }
                    if (Differenzzw == ""){
                        Differenzzw = "0";
                    }
                }
                else{
                    // Parameter accounts: the period sums use the gross amounts.
                    while (!DataModule1.ADOQall.Eof){
                        S = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                        N = SysUtils.Trim(DataModule1.ADOQall.Fields[1].Text);
                        if (S == ""){
                            S = "0";
                        }
                        if (N == ""){
                            N = "0";
                        }
                        EinnahmeSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(EinnahmeSumme) + SysUtils.StrToFloat(S));
                        AusgabeSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(AusgabeSumme) + SysUtils.StrToFloat(N));
                        DataModule1.ADOQall.Next();
                    }
                    Einnahmezw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(EinnahmeSumme) });
                    Ausgabezw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(AusgabeSumme) });
                    Differenzzw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.FloatToStr(SysUtils.StrToFloat(EinnahmeSumme) - SysUtils.StrToFloat(AusgabeSumme))) });
                    if (Einnahmezw == ""){
                        Einnahmezw = "0";
                    }
                    if (Ausgabezw == ""){
                        Ausgabezw = "0";
                    }
                    if (Differenzzw == "")
                        Differenzzw = "0";
                }
                EinnahmeSumme = "0";
                AusgabeSumme = "0";
                S = "0";
                N = "0";
                Salzw = "0";
                DataModule1.ADOQall.Active = false;
                DataModule1.ADOQall.SQL.Clear();
                // Closing balance from the business-year start through DatumBis. When DatumVon is
                // after the business-year start, this span joins the opening-balance span and the
                // period span, so with the same row rules Salzw equals VorsaldoZw plus
                // Differenzzw. Example: 300 plus 750 gives 1050.
                DataModule1.ADOQall.SQL.Add("Select \"BANK_AUSZUG\".\"EINNAHME\",\"BANK_AUSZUG\".\"AUSGABE\",\"BANK_AUSZUG\".\"BETRAG_NETTO\",\"BANK_AUSZUG\".\"MWST_PRO\" from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"=" + "'" + SqlWert(Kontonr) + "'" + ") and (\"BANK_AUSZUG\".\"DATUM\" >= " + "'" + SqlWert(STARTDATUM) + "'" + " and \"BANK_AUSZUG\".\"DATUM\" <=" + "'" + SqlWert(SysUtils.Trim(DatumBis)) + "'" + ")");
                DataModule1.ADOQall.Active = true;
                if (Kontonr != UST_NAMEN_WOHNUNG_E && Kontonr != UST_NAMEN_WOHNUNG_A && Kontonr != UST_NAMEN_HAUS_E && Kontonr != UST_NAMEN_HAUS_A && Kontonr != UST16_E && Kontonr != VST16_A){
                    while (!DataModule1.ADOQall.Eof){
                        S = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                        N = SysUtils.Trim(DataModule1.ADOQall.Fields[1].Text);
                        if (S == "0" && N != "0"){
                            if (SysUtils.Trim(DataModule1.ADOQall.Fields[3].Text) != "0"){
                                N = SysUtils.Trim(DataModule1.ADOQall.Fields[2].Text);
                            }
                            else{
                                N = SysUtils.Trim(DataModule1.ADOQall.Fields[1].Text);
                            }
                        }
                        else 
                            if (SysUtils.Trim(DataModule1.ADOQall.Fields[3].Text) != "0"){
                                S = SysUtils.Trim(DataModule1.ADOQall.Fields[2].Text);
                            }
                            else{
                                S = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                            }
                        if (S == ""){
                            S = "0";
                        }
                        if (N == ""){
                            N = "0";
                        }
                        EinnahmeSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(EinnahmeSumme) + SysUtils.StrToFloat(S));
                        AusgabeSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(AusgabeSumme) + SysUtils.StrToFloat(N));
                        DataModule1.ADOQall.Next();
                    }
                    // Closing balance equals total income minus total expense since the
                    // business-year start.
                    Salzw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.FloatToStr(SysUtils.StrToFloat(EinnahmeSumme) - SysUtils.StrToFloat(AusgabeSumme))) });
                    if (Salzw == ""){
                        Salzw = "0";
                    }
                }
                else{
                    while (!DataModule1.ADOQall.Eof){
                        S = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                        N = SysUtils.Trim(DataModule1.ADOQall.Fields[1].Text);
                        if (S == ""){
                            S = "0";
                        }
                        if (N == ""){
                            N = "0";
                        }
                        EinnahmeSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(EinnahmeSumme) + SysUtils.StrToFloat(S));
                        AusgabeSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(AusgabeSumme) + SysUtils.StrToFloat(N));
                        DataModule1.ADOQall.Next();
                    }
                    Salzw = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.FloatToStr(SysUtils.StrToFloat(EinnahmeSumme) - SysUtils.StrToFloat(AusgabeSumme))) });
                    if (Salzw == ""){
                        Salzw = "0";
                    }
                }
                // ' letzten Auszugstag holen
                DataModule1.ADOQall.Active = false;
                DataModule1.ADOQall.SQL.Clear();
                // The latest booking date of this account up to DatumBis. It is empty only if the
                // account has no rows up to then.
                DataModule1.ADOQall.SQL.Add("Select Max(\"DATUM\") from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"=" + "'" + SqlWert(Kontonr) + "'" + ") and (\"BANK_AUSZUG\".\"DATUM\" <=" + "'" + SqlWert(SysUtils.Trim(DatumBis)) + "'" + ")");
                DataModule1.ADOQall.Active = true;
                lidzw = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                DataModule1.ADOQall.Active = false;
                DataModule1.ADOQall.SQL.Clear();
                // Name, ART, category name and account type name come from the chart of accounts
                // through KONTOART and KATEGORIE, matched on KONTO_NR equal to the account id.
                DataModule1.ADOQall.SQL.Add("SELECT \"BANK_KONTENRAHMEN\".\"NAME\", \"BANK_KONTENRAHMEN\".\"ART\", \"BANK_KATEGORIE\".\"KATEGORIE_NAME\", \"BANK_KONTOART\".\"KONTOART_NAME\" FROM \"BANK_KONTOART\", \"BANK_KATEGORIE\",\"BANK_KONTENRAHMEN\"");
                DataModule1.ADOQall.SQL.Add(" where (\"BANK_KONTOART\".\"KONTOART_ID_PK\"=\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\") and  (\"BANK_KATEGORIE\".\"KATEGORIE_ID_PK\"=\"BANK_KONTOART\".\"KATEGORIE_ID_FK\") and (\"BANK_KONTENRAHMEN\".\"KONTO_NR\"=" + "'" + SqlWert(Kontonr) + "'" + ")");
                DataModule1.ADOQall.Active = true;
                Kontoname = SysUtils.Trim(DataModule1.ADOQall.Fields[0].Text);
                ART = SysUtils.Trim(DataModule1.ADOQall.Fields[1].Text);
                KATEGORIE = SysUtils.Trim(DataModule1.ADOQall.Fields[2].Text);
                KONTOART = SysUtils.Trim(DataModule1.ADOQall.Fields[3].Text);
                if (Einnahmezw == ""){
                    Einnahmezw = "0";
                }
                if (Ausgabezw == ""){
                    Ausgabezw = "0";
                }
                if (Differenzzw == ""){
                    Differenzzw = "0";
                }
                if (Salzw == ""){
                    Salzw = "0";
                }
                DataModule1.ADOQall.SQL.Clear();
                DataModule1.ADOQall.SQL.Add("Insert into \"AUSWERTUNG_SUMMEN_SALDEN\" (\"KONTENRAHMEN_ID_FK\",\"KONTONAME\",\"VORSALDO\",\"EINNAHME\",\"AUSGABE\",\"DIFFERENZ\",\"SALDO_AM\",\"LETZTE_BUCHUNG\",\"KONTOART\",\"KATEGORIE\",\"ART\",\"FINANZKONTO\")");
                // Account rows carry an empty FINANZKONTO, which places them in the second section
                // of the export, along with the looked-up KONTOART, KATEGORIE and ART.
                DataModule1.ADOQall.SQL.Add("VALUES ('" + SqlWert(Kontonr) + "'" + "," + "'" + SqlWert(Kontoname) + "'" + "," + "'" + VorsaldoZw.Replace(',', '.') + "'" + "," + "'" + Einnahmezw.Replace(',', '.') + "'" + "," + "'" + Ausgabezw.Replace(',', '.') + "'" + "," + "'" + Differenzzw.Replace(',', '.') + "'" + "," + "'" + Salzw.Replace(',', '.') + "'" + "," + "'" + lidzw + "'" + "," + "'" + SqlWert(KONTOART) + "'" + "," + "'" + SqlWert(KATEGORIE) + "'" + "," + "'" + SqlWert(ART) + "'" + "," + "'" + "" + "'" + ")");
                DataModule1.ADOQall.ExecSQL();
                DataModule1.ADOQAllgemain.Next();
            }
        }

        /// <summary>
        /// Writes the rows that AuswertungSummenSaldenErstellen left in AUSWERTUNG_SUMMEN_SALDEN to
        /// a file the user picks. Nothing is written if the dialog is cancelled.
        /// </summary>
        public void AuswertungSummenSaldenCSVErstellen()
        {
            DataModule1.ADOQAllgemain.Active = false;
            DataModule1.ADOQAllgemain.SQL.Clear();
            // Looks up the template folder of the branch linked to the current user,
            // FHauptformular.User, to serve as the dialog's starting folder.
            DataModule1.ADOQAllgemain.SQL.Add("Select \"PFAD_VORLAGEN\" from \"VERWALTUNG_FILIALE\",\"VERWALTUNG_MITARBEITER\" where (\"VERWALTUNG_FILIALE\".\"FILIALE_ID_PK\"=\"VERWALTUNG_MITARBEITER\".\"FILIALE_ID_FK\") and (\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\"=" + "'" + SqlWert(SysUtils.Trim(FHauptformular.User)) + "'" + ")");
            DataModule1.ADOQAllgemain.Active = true;
            FHauptformular.SaveDialog1.FilterIndex = 2;
            // A trailing backslash is appended to the folder read from the first result row.
            FHauptformular.SaveDialog1.InitialDir = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields[0].Text) + "\\";
            FHauptformular.SaveDialog1.FileName = "SummenSalden.csv";
            // Execute returns false when the user cancels; then no query runs and no file is
            // written.
            if (FHauptformular.SaveDialog1.Execute()){
                object strpfad = FHauptformular.SaveDialog1.FileName;
                string ZS, tmp;
                string TDOpath = FHauptformular.SaveDialog1.FileName;
                DataModule1.ADOQuery1.Active = false;
                DataModule1.ADOQuery1.SQL.Clear();
                // First section: the bank rows marked 'X', with eight columns.
                DataModule1.ADOQuery1.SQL.Add("Select \"KONTENRAHMEN_ID_FK\",\"KONTONAME\",\"VORSALDO\",\"EINNAHME\",\"AUSGABE\",\"DIFFERENZ\",\"SALDO_AM\",\"LETZTE_BUCHUNG\"");
                DataModule1.ADOQuery1.SQL.Add(" from \"AUSWERTUNG_SUMMEN_SALDEN\" where \"FINANZKONTO\" ='X'");
                DataModule1.ADOQuery1.Active = true;
                TStringList file = new TStringList();
                try{
                    // A section, including its bracketed title and header line, is written only
                    // when its query returns rows. An empty report therefore gives an empty file.
                    if (DataModule1.ADOQuery1.RecordCount != 0){
                        tmp = "[Finanzkonten]";
                        file.Add(tmp);
                        tmp = "KontoNr;Bankname;Vorsaldo;Einnahmen;Ausgaben;Differenz;SaldoAm;LetzteBuchung";
                        file.Add(tmp);
                        while (!DataModule1.ADOQuery1.Eof){
                            ZS = SysUtils.Trim(DataModule1.ADOQuery1.Fields[0].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[1].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[2].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[3].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[4].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[5].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[6].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[7].Text);
                            file.Add(ZS);
                            DataModule1.ADOQuery1.Next();
                        }
                    }
                    DataModule1.ADOQuery1.Active = false;
                    DataModule1.ADOQuery1.SQL.Clear();
                    // Second section: all other rows, with three extra columns in the order
                    // KATEGORIE, ART and KONTOART, matching the header labels Kategorie,
                    // Einnahme/Ausgabe and Kontoart.
                    DataModule1.ADOQuery1.SQL.Add("Select \"KONTENRAHMEN_ID_FK\",\"KONTONAME\",\"VORSALDO\",\"EINNAHME\",\"AUSGABE\",\"DIFFERENZ\",\"SALDO_AM\",\"LETZTE_BUCHUNG\",\"KATEGORIE\",\"ART\",\"KONTOART\"");
                    DataModule1.ADOQuery1.SQL.Add(" from \"AUSWERTUNG_SUMMEN_SALDEN\" where \"FINANZKONTO\" <>'X'");
                    DataModule1.ADOQuery1.Active = true;
                    if (DataModule1.ADOQuery1.RecordCount != 0){
                        tmp = "[Buchungskonten]";
                        file.Add(tmp);
                        tmp = "KontoNr;Bankname;Vorsaldo;Einnahmen;Ausgaben;Differenz;SaldoAm;LetzteBuchung;Kategorie;Einnahme/Ausgabe;Kontoart";
                        file.Add(tmp);
                        while (!DataModule1.ADOQuery1.Eof){
                            // Values are trimmed, which removes the %10.2f padding, and joined
                            // with semicolons without any quoting.
                            ZS = SysUtils.Trim(DataModule1.ADOQuery1.Fields[0].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[1].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[2].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[3].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[4].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[5].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[6].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[7].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[8].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[9].Text) + ";" + SysUtils.Trim(DataModule1.ADOQuery1.Fields[10].Text);
                            file.Add(ZS);
                            DataModule1.ADOQuery1.Next();
                        }
                    }
                }
                finally{
                    // Saving happens in the finally block, so the lines gathered so far are
                    // written to the chosen file even when a query fails part way. The list is
                    // then freed.
                    file.SaveToFile(TDOpath);
                    file.Free();
                }
            }
        }

        /// <summary>
        /// Passes the owner to TDataModule; the class sets up nothing of its own.
        /// </summary>
        public TAuswertungSummenSalden(Component AOwner) 
            : base(AOwner)
        {
        }

    	/// <summary>
    	/// Metaclass object for this data module. The static Instance is created once, and its
    	/// constructor records this class's type handle in FInstanceTypeHandle.
    	/// </summary>
    	public new class Meta : TDataModule.Meta
    	{
    		public static new Meta Instance = new Meta();

    		public Meta()
    		{
    			FInstanceTypeHandle = typeof(TAuswertungSummenSalden).TypeHandle;
    		}
    	}
    }
}
