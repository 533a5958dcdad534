/*
 * Exports bookkeeping data for a date range into four semicolon-separated text files (journal,
 * totals and balances, chart of accounts, client details) in a transfer folder on a server share,
 * then shows a message naming that folder. BuchhaltungAuswertungGDPDU drives the whole export: for
 * each file it deletes any earlier copy, fills a TStringList from database queries and saves it.
 * It reuses two query components owned by the data module: Allgemein mostly drives an outer loop
 * while Abfrage runs the per-row lookups, so reopening Allgemein inside such a loop would reset
 * the loop's position. The private helpers handle the shared mechanics: Abfragen sets and opens
 * SQL, Feld reads trimmed field text, Zweistellig formats to two decimals, SqlWert escapes quotes,
 * and Summieren totals incoming and outgoing amounts.
 */
using System;
using Borland.Vcl;
using static Borland.Vcl.Units.SysUtils;

namespace GDPDU {
    [Borland.Delphi.TUnitNameAttribute("GDPDU")]
    public class TGDPDU : TDataModule {

        #region 生成的构造函数
        /// <summary>
        /// Passes the owner to the data module base; the class has no fields of its own to set up.
        /// </summary>
        public TGDPDU(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// CreateNew-style overload that forwards all three arguments unchanged to the base
        /// constructor.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TGDPDU(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.TCreateNewDataModule TypeInfo = default(Borland.Vcl.TCreateNewDataModule))
            : base(AOwner, Dummy, TypeInfo)
        {
        }

        #endregion

        #region 生成的方法
        /// <summary>
        /// DatumVon and DatumBis are date texts: they are pasted into SQL as literals compared with
        /// DATUM, and DatumVon is also parsed with StrToDate, so it must be in the current locale's
        /// date format. Neither is reassigned despite being passed by ref.
        /// </summary>
        public void BuchhaltungAuswertungGDPDU(ref string DatumVon, ref string DatumBis)
        {
            string User, Verzeichnis, server0, Z, s;
            string Datum, BelegNr, KontoNr, Betrag, EinnahmeAusgabe, Buchungstext, MwstSatz, Mwst, Netto, Gegenkonto;
            string VorsteuerVoll, VorsteuerHalb, UmsatzsteuerVoll, UmsatzsteuerHalb, Umsatzsteuer16, Vorsteuer16;
            string BankId, AuszugId, Kontoname, Anfangssaldo, Einnahmen, Ausgaben, Differenz, Endsaldo, LetzteBuchung;
            string SummeEinnahmen, SummeAusgaben;
            string Art, Kontoart, Kategorie, AuswertungGuv;
            string Mandantenname, Strasse, Plz, Ort, Telefon, Fax, Email, Internet, Waehrung, Grundkontenplan;
            bool Steuerkonto;
            Borland.Delphi.TDateTime Vortag;
            TStringList Datei;

            // The trimmed user id later selects the branch whose address goes into the client
            // file.
            User = Trim(Hauptformular.Units.Hauptformular.FHauptformular.User);
            Verzeichnis = System.IO.Directory.GetCurrentDirectory();
            // The ini file is looked up in the current working directory, not the executable's
            // folder.
            TIniFile Reader = new TIniFile(Verzeichnis + "\\BBOffice.ini");
            try
            {
                // If the key is missing, the default "0" becomes the server name in every path
                // below.
                server0 = Reader.ReadString("Programm", "Server1", "0");
            }
            finally
            {
                // The reader is freed even if reading throws.
                Reader.Free();
            }

            // Both queries belong to the shared data module, so whatever SQL they held before is
            // replaced here.
            var Allgemein = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
            var Abfrage = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;

            // Removes the previous export so the new file does not mix with old content.
            if ( FileExists("\\\\" + server0 + "\\bb-reiseoffice\\TRANSFER\\GDPDU\\Journal.txt")  )
            {
                 Borland.Vcl.Units.Windows.DeleteFile("\\\\" + server0 + "\\bb-reiseoffice\\TRANSFER\\GDPDU\\Journal.txt") ;
            }
            // Z holds the target path of the file currently being built and is reassigned for each
            // of the four files.
            Z = "\\\\" + server0 + "\\bb-reiseoffice\\TRANSFER\\GDPDU\\Journal.txt";
            // Journal rows are bookings in the range whose account's category is neither Vorsteuer
            // nor Umsatzsteuer, reached via account number, account type and category; ordered by
            // booking id. Column 0 (the id) is selected for ordering but never read, so Feld
            // indices 1 to 10 line up with the ten output columns.
            Abfragen(Allgemein,
                "SELECT \"BANK_AUSZUG\".\"AUSZUG_ID_PK\",\"BANK_AUSZUG\".\"DATUM\",\"BANK_AUSZUG\".\"BELEG_NR\",\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\",\"BANK_AUSZUG\".\"BETRAG\",\"BANK_AUSZUG\".\"EINNAHME_AUSGABE\",\"BANK_AUSZUG\".\"TEXT\",\"BANK_AUSZUG\".\"MWST_PRO\",",
                "\"BANK_AUSZUG\".\"MWST_EUR\",\"BANK_AUSZUG\".\"BETRAG_NETTO\",\"BANK_AUSZUG\".\"BANK_ID_FK\" FROM \"BANK_AUSZUG\",\"BANK_KONTOART\",\"BANK_KATEGORIE\",\"BANK_KONTENRAHMEN\"",
                "WHERE (\"BANK_KONTOART\".\"KATEGORIE_ID_FK\"=\"BANK_KATEGORIE\".\"KATEGORIE_ID_PK\")and (\"BANK_KONTOART\".\"KONTOART_ID_PK\"=\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\")",
                "and (\"BANK_KONTENRAHMEN\".\"KONTO_NR\"=\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\")and (\"BANK_KATEGORIE\".\"KATEGORIE_NAME\" <> 'Vorsteuer') and (\"BANK_KATEGORIE\".\"KATEGORIE_NAME\" <> 'Umsatzsteuer')",
                "and (\"BANK_AUSZUG\".\"DATUM\">= '" + SqlWert(DatumVon) + "' and \"BANK_AUSZUG\".\"DATUM\"<= '" + SqlWert(DatumBis) + "') order by \"BANK_AUSZUG\".\"AUSZUG_ID_PK\" ASC");
            // The list is saved in the finally block, so lines added before an exception are still
            // written.
            Datei = new TStringList();
            try
            {
                // With no matching rows not even the header is added, and an empty file is saved.
                if ( Allgemein.RecordCount != 0  )
                {
                    s = "DATUM;BELEG_NR;KONTONUMMER;BETRAG;EINNAHME_AUSGABE;BUCHUNGSTEXT;MEHRWERTSTEUERSATZ;MWST;NETTO;GEGENKONTO";
                    Datei.Add(s);
                    while (!Allgemein.Eof)
                    {
                        Datum = Feld(Allgemein, 1);
                        BelegNr = Feld(Allgemein, 2);
                        KontoNr = Feld(Allgemein, 3);
                        Betrag = Feld(Allgemein, 4);
                        EinnahmeAusgabe = Feld(Allgemein, 5);
                        Buchungstext = Feld(Allgemein, 6);
                        MwstSatz = Feld(Allgemein, 7);
                        Mwst = Feld(Allgemein, 8);
                        Netto = Feld(Allgemein, 9);
                        Gegenkonto = Feld(Allgemein, 10);
                        // Empty tax texts are normalised before formatting, because Zweistellig
                        // cannot parse an empty string.
                        if ( Vergleich(MwstSatz, "") == 0  )
                        {
                            MwstSatz = "0";
                        }
                        // Without a tax amount the net equals the gross. Example: Betrag "119",
                        // Mwst "", Netto "" gives Netto "119" and, below, Mwst "0".
                        if ( Vergleich(Mwst, "") == 0 || Vergleich(Mwst, "0") == 0  )
                        {
                            Netto = Betrag;
                        }
                        if ( Vergleich(Mwst, "") == 0  )
                        {
                            Mwst = "0";
                        }
                        // Only the three amount columns are reformatted; the rate and other fields
                        // are written as read.
                        Betrag = Zweistellig(Betrag);
                        Mwst = Zweistellig(Mwst);
                        Netto = Zweistellig(Netto);
                        // Commas in the formatted amounts are swapped for points so that a comma
                        // decimal separator does not leak into the output, e.g. "1234,50" becomes
                        // "1234.50".
                        s = Datum + ";" + BelegNr + ";" + KontoNr + ";" + Betrag.Replace(',', '.') + ";" + EinnahmeAusgabe + ";" + Buchungstext + ";" + MwstSatz + ";" + Mwst.Replace(',', '.') + ";" + Netto.Replace(',', '.') + ";" + Gegenkonto;
                        Datei.Add(s);
                        Allgemein.Next();
                    }
                }
            }
            finally
            {
                Datei.SaveToFile(Z);
                Datei.Free();
            }

            if ( FileExists("\\\\" + server0 + "\\bb-reiseoffice\\TRANSFER\\GDPDU\\SummenSalden.txt")  )
            {
                 Borland.Vcl.Units.Windows.DeleteFile("\\\\" + server0 + "\\bb-reiseoffice\\TRANSFER\\GDPDU\\SummenSalden.txt") ;
            }
            Z = "\\\\" + server0 + "\\bb-reiseoffice\\TRANSFER\\GDPDU\\SummenSalden.txt";
            // Reads the six tax account numbers from the first row of the parameter table; they
            // mark tax accounts in the second loop of the totals file.
            Abfragen(Allgemein, "select \"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\",\"UST_VOLL\",\"UST_HALB\",\"UST_16\",\"VST_16\" from \"VERWALTUNG_PARAMETER\"");
            VorsteuerVoll = Feld(Allgemein, 0);
            VorsteuerHalb = Feld(Allgemein, 1);
            UmsatzsteuerVoll = Feld(Allgemein, 2);
            UmsatzsteuerHalb = Feld(Allgemein, 3);
            Umsatzsteuer16 = Feld(Allgemein, 4);
            Vorsteuer16 = Feld(Allgemein, 5);
            Anfangssaldo = "0";
            // Day before the range start; it ends the window used for opening balances.
            Vortag = StrToDate(DatumVon) - 1d;
            Datei = new TStringList();
            s = "KontoNr;Kontoname;Anfangssaldo;Einnahmen;Ausgaben;Differenz;Endsaldo;LetzteBuchung";
            Datei.Add(s);
            // One row per bank id that has bookings inside the range.
            Abfragen(Allgemein, "Select \"BANK_AUSZUG\".\"BANK_ID_FK\" from \"BANK_AUSZUG\" Where (\"BANK_AUSZUG\".\"DATUM\" >= '" + SqlWert(DatumVon) + "' and \"BANK_AUSZUG\".\"DATUM\" <= '" + SqlWert(DatumBis) + "') Group by \"BANK_AUSZUG\".\"BANK_ID_FK\"");
            while (!Allgemein.Eof)
            {
                BankId = Feld(Allgemein, 0);
                // The opening balance of a bank is the SALDO of its highest booking id dated on or
                // before the day before the range. The date is formatted by DateToStr, so it
                // follows the current locale like the other date literals.
                Abfragen(Abfrage, "Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"BANK_ID_FK\"='" + SqlWert(BankId) + "') and (\"BANK_AUSZUG\".\"DATUM\"<='" + SqlWert(Trim(DateToStr(Vortag))) + "')");
                AuszugId = Feld(Abfrage, 0);
                // MAX over no rows yields a null, which Feld returns as an empty string; the
                // opening balance then falls back to "0".
                if ( Vergleich(AuszugId, "") != 0  )
                {
                    Abfragen(Abfrage, "Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + SqlWert(AuszugId) + "'");
                    Anfangssaldo = Feld(Abfrage, 0);
                    if ( Vergleich(Anfangssaldo, "") == 0  )
                    {
                        Anfangssaldo = "0";
                    }
                }
                else
                {
                    Anfangssaldo = "0";
                }
                // Sums incoming and outgoing amounts of this bank within the range, leaving out
                // bookings posted to any of the six tax accounts named in the parameter table; the
                // third column is their difference computed by the database.
                Abfragen(Abfrage,
                    "SELECT  SUM(\"BANK_AUSZUG\".\"EINNAHME\"), Sum(\"BANK_AUSZUG\".\"AUSGABE\"), SUM(\"BANK_AUSZUG\".\"EINNAHME\")- Sum(\"BANK_AUSZUG\".\"AUSGABE\") FROM \"BANK_AUSZUG\",\"VERWALTUNG_PARAMETER\" where (\"BANK_AUSZUG\".\"BANK_ID_FK\"='" + SqlWert(BankId) + "')",
                    "and (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\" <> \"VERWALTUNG_PARAMETER\".\"ABZIEH_VORST_VOLL_KONTO_ID_FK\" and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"<>\"VERWALTUNG_PARAMETER\".\"ABZIEH_VORST_HALB_KONTO_ID_FK\" ",
                    "and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"<>\"VERWALTUNG_PARAMETER\".\"UST_VOLL\" and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"<>\"VERWALTUNG_PARAMETER\".\"UST_HALB\" and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"<>\"VERWALTUNG_PARAMETER\".\"UST_16\"",
                    "and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"<>\"VERWALTUNG_PARAMETER\".\"VST_16\") and (\"BANK_AUSZUG\".\"DATUM\" >= '" + SqlWert(DatumVon) + "' and \"BANK_AUSZUG\".\"DATUM\" <= '" + SqlWert(DatumBis) + "')");
                Einnahmen = Feld(Abfrage, 0);
                Ausgaben = Feld(Abfrage, 1);
                Differenz = Feld(Abfrage, 2);
                if ( Vergleich(Einnahmen, "") == 0  )
                {
                    Einnahmen = "0";
                }
                if ( Vergleich(Ausgaben, "") == 0  )
                {
                    Ausgaben = "0";
                }
                if ( Vergleich(Differenz, "") == 0  )
                {
                    Differenz = "0";
                }
                // The closing balance is the SALDO of the highest booking id dated on or before
                // DatumBis, found the same way as the opening balance.
                Abfragen(Abfrage, "Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"BANK_ID_FK\"='" + SqlWert(BankId) + "') and (\"BANK_AUSZUG\".\"DATUM\" <='" + SqlWert(Trim(DatumBis)) + "')");
                AuszugId = Feld(Abfrage, 0);
                if ( Vergleich(AuszugId, "") != 0  )
                {
                    Abfragen(Abfrage, "Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + SqlWert(AuszugId) + "'");
                    Endsaldo = Feld(Abfrage, 0);
                    if ( Vergleich(Endsaldo, "") == 0  )
                    {
                        Endsaldo = "0";
                    }
                }
                else
                {
                    Endsaldo = "0";
                }
                // The date of the last booking is written as the database returns it, without
                // reformatting.
                Abfragen(Abfrage, "Select Max(\"DATUM\") from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"BANK_ID_FK\"='" + SqlWert(BankId) + "') and (\"BANK_AUSZUG\".\"DATUM\" <='" + SqlWert(Trim(DatumBis)) + "')");
                LetzteBuchung = Feld(Abfrage, 0);
                // KontoNr is taken from the BANK row, so bank lines carry the bank id as their
                // account number.
                Abfragen(Abfrage, "Select \"BANK\".\"BANKNAME\",\"BANK\".\"BANK_ID_PK\" from \"BANK\" where \"BANK_ID_PK\"='" + SqlWert(BankId) + "'");
                Kontoname = Feld(Abfrage, 0);
                KontoNr = Feld(Abfrage, 1);
                // Formatting happens only after every value has its "0" fallback, since
                // Zweistellig cannot parse an empty string.
                Anfangssaldo = Zweistellig(Anfangssaldo);
                Einnahmen = Zweistellig(Einnahmen);
                Ausgaben = Zweistellig(Ausgaben);
                Differenz = Zweistellig(Differenz);
                Endsaldo = Zweistellig(Endsaldo);
                s = KontoNr + ";" + Kontoname + ";" + Anfangssaldo.Replace(',', '.') + ";" + Einnahmen.Replace(',', '.') + ";" + Ausgaben.Replace(',', '.') + ";" + Differenz.Replace(',', '.') + ";" + Endsaldo.Replace(',', '.') + ";" + LetzteBuchung;
                Datei.Add(s);
                Allgemein.Next();
            }
            // Second section of the totals file: one row per account number used by bookings in
            // the range, ordered by that number.
            Abfragen(Allgemein, "Select \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\" from \"BANK_AUSZUG\" Left Join \"BANK\" on \"BANK\".\"KONTENRAHMEN_ID_FK\"<>\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\" Where (\"BANK_AUSZUG\".\"DATUM\" >= '" + SqlWert(DatumVon) + "' and \"BANK_AUSZUG\".\"DATUM\" <= '" + SqlWert(DatumBis) + "')Group by \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\" order by \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"");
            while (!Allgemein.Eof)
            {
                KontoNr = Feld(Allgemein, 0);
                // A tax account is any of the six parameter accounts; for these Summieren keeps
                // the booked amounts instead of substituting net amounts.
                Steuerkonto = Vergleich(KontoNr, VorsteuerVoll) == 0 || Vergleich(KontoNr, Vorsteuer16) == 0 || Vergleich(KontoNr, VorsteuerHalb) == 0 || Vergleich(KontoNr, UmsatzsteuerVoll) == 0 || Vergleich(KontoNr, Umsatzsteuer16) == 0 || Vergleich(KontoNr, UmsatzsteuerHalb) == 0;

                // Opening balance of the account: bookings from a fixed start date up to the day
                // before the range. Example: totals "150" in and "40" out give "110".
                Abfragen(Abfrage, "Select \"BANK_AUSZUG\".\"EINNAHME\",\"BANK_AUSZUG\".\"AUSGABE\",\"BANK_AUSZUG\".\"BETRAG_NETTO\",\"BANK_AUSZUG\".\"MWST_PRO\" from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"='" + SqlWert(KontoNr) + "') and (\"BANK_AUSZUG\".\"DATUM\">='01.01.2007' and \"BANK_AUSZUG\".\"DATUM\"<='" + SqlWert(Trim(DateToStr(Vortag))) + "')");
                Summieren(Abfrage, Steuerkonto, out SummeEinnahmen, out SummeAusgaben);
                Anfangssaldo = FloatToStr(StrToFloat(SummeEinnahmen) - StrToFloat(SummeAusgaben));
                if ( Vergleich(Anfangssaldo, "") == 0  )
                {
                    Anfangssaldo = "0";
                }

                // Movement within the range; the two totals are written as they are and their
                // difference becomes Differenz.
                Abfragen(Abfrage, "Select \"BANK_AUSZUG\".\"EINNAHME\",\"BANK_AUSZUG\".\"AUSGABE\",\"BANK_AUSZUG\".\"BETRAG_NETTO\",\"BANK_AUSZUG\".\"MWST_PRO\" from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"='" + SqlWert(KontoNr) + "') and (\"BANK_AUSZUG\".\"DATUM\">='" + SqlWert(Trim(DatumVon)) + "' and \"BANK_AUSZUG\".\"DATUM\"<='" + SqlWert(Trim(DatumBis)) + "')");
                Summieren(Abfrage, Steuerkonto, out SummeEinnahmen, out SummeAusgaben);
                Einnahmen = SummeEinnahmen;
                Ausgaben = SummeAusgaben;
                Differenz = FloatToStr(StrToFloat(SummeEinnahmen) - StrToFloat(SummeAusgaben));
                if ( Vergleich(Einnahmen, "") == 0  )
                {
                    Einnahmen = "0";
                }
                if ( Vergleich(Ausgaben, "") == 0  )
                {
                    Ausgaben = "0";
                }
                if ( Vergleich(Differenz, "") == 0  )
                {
                    Differenz = "0";
                }

                // Closing balance: bookings from the same fixed start date up to DatumBis, so it
                // equals the opening balance plus the movement when no bookings fall between those
                // windows.
                Abfragen(Abfrage, "Select \"BANK_AUSZUG\".\"EINNAHME\",\"BANK_AUSZUG\".\"AUSGABE\",\"BANK_AUSZUG\".\"BETRAG_NETTO\",\"BANK_AUSZUG\".\"MWST_PRO\" from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"='" + SqlWert(KontoNr) + "') and (\"BANK_AUSZUG\".\"DATUM\" >= '01.01.2007' and \"BANK_AUSZUG\".\"DATUM\" <='" + SqlWert(Trim(DatumBis)) + "')");
                Summieren(Abfrage, Steuerkonto, out SummeEinnahmen, out SummeAusgaben);
                Endsaldo = FloatToStr(StrToFloat(SummeEinnahmen) - StrToFloat(SummeAusgaben));
                if ( Vergleich(Endsaldo, "") == 0  )
                {
                    Endsaldo = "0";
                }

                Abfragen(Abfrage, "Select Max(\"DATUM\") from \"BANK_AUSZUG\" where (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"='" + SqlWert(KontoNr) + "') and (\"BANK_AUSZUG\".\"DATUM\" <='" + SqlWert(Trim(DatumBis)) + "')");
                LetzteBuchung = Feld(Abfrage, 0);
                // Only the first column, the account name, is read from this lookup.
                Abfragen(Abfrage,
                    "SELECT \"BANK_KONTENRAHMEN\".\"NAME\", \"BANK_KONTENRAHMEN\".\"ART\", \"BANK_KATEGORIE\".\"KATEGORIE_NAME\", \"BANK_KONTOART\".\"KONTOART_NAME\" FROM \"BANK_KONTOART\", \"BANK_KATEGORIE\",\"BANK_KONTENRAHMEN\"",
                    " where (\"BANK_KONTOART\".\"KONTOART_ID_PK\"=\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\") and  (\"BANK_KATEGORIE\".\"KATEGORIE_ID_PK\"=\"BANK_KONTOART\".\"KATEGORIE_ID_FK\") and (\"BANK_KONTENRAHMEN\".\"KONTO_NR\"='" + SqlWert(KontoNr) + "')");
                Kontoname = Feld(Abfrage, 0);
                Anfangssaldo = Zweistellig(Anfangssaldo);
                Einnahmen = Zweistellig(Einnahmen);
                Ausgaben = Zweistellig(Ausgaben);
                Differenz = Zweistellig(Differenz);
                Endsaldo = Zweistellig(Endsaldo);
                s = KontoNr + ";" + Kontoname + ";" + Anfangssaldo.Replace(',', '.') + ";" + Einnahmen.Replace(',', '.') + ";" + Ausgaben.Replace(',', '.') + ";" + Differenz.Replace(',', '.') + ";" + Endsaldo.Replace(',', '.') + ";" + LetzteBuchung;
                Datei.Add(s);
                Allgemein.Next();
            }
            // Unlike the journal, this list is saved and freed without a try/finally.
            Datei.SaveToFile(Z);
            Datei.Free();

            if ( FileExists("\\\\" + server0 + "\\bb-reiseoffice\\TRANSFER\\GDPDU\\Kontenplan.txt")  )
            {
                 Borland.Vcl.Units.Windows.DeleteFile("\\\\" + server0 + "\\bb-reiseoffice\\TRANSFER\\GDPDU\\Kontenplan.txt") ;
            }
            Z = "\\\\" + server0 + "\\bb-reiseoffice\\TRANSFER\\GDPDU\\Kontenplan.txt";
            // Chart of accounts with account type, category and profit-and-loss group; these are
            // inner joins, so an account missing any of those links is not listed. Column 0, the
            // key, is not written, and the fields are read in a different order than selected.
            Abfragen(Abfrage,
                "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"KONTO_NR\",\"MWST_PRO\", \"BANK_KONTENRAHMEN\".\"ART\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KATEGORIE\".\"KATEGORIE_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\"",
                "from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\",\"BANK_KATEGORIE\" Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") ",
                "and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\") and (\"BANK_KONTOART\".\"KATEGORIE_ID_FK\"=\"BANK_KATEGORIE\".\"KATEGORIE_ID_PK\")order by \"BANK_KONTENRAHMEN\".\"KONTO_NR\"");
            Datei = new TStringList();
            s = "KontoNr;Konto;Mehrwertsteuersatz;Art;Kontoart;Kategorie;Auswertung_GUV";
            Datei.Add(s);
            while (!Abfrage.Eof)
            {
                KontoNr = Feld(Abfrage, 2);
                Kontoname = Feld(Abfrage, 1);
                MwstSatz = Feld(Abfrage, 3);
                Art = Feld(Abfrage, 4);
                Kontoart = Feld(Abfrage, 5);
                Kategorie = Feld(Abfrage, 6);
                AuswertungGuv = Feld(Abfrage, 7);
                s = KontoNr + ";" + Kontoname + ";" + MwstSatz + ";" + Art + ";" + Kontoart + ";" + Kategorie + ";" + AuswertungGuv;
                Datei.Add(s);
                Abfrage.Next();
            }
            // Banks are appended as extra rows in the same seven-column layout. Example: id "3",
            // name "X", type "T" gives "3;X;;;T;;".
            Abfragen(Abfrage,
                "Select \"BANK_ID_PK\",\"BANKNAME\",\"BANK_KONTOART\".\"KONTOART_NAME\" from \"BANK\",\"BANK_KONTOART\"",
                "where (\"BANK\".\"KONTOART_ID_FK\"=\"BANK_KONTOART\".\"KONTOART_ID_PK\") order by \"BANK_ID_PK\" ASC");
            while (!Abfrage.Eof)
            {
                KontoNr = Feld(Abfrage, 0);
                Kontoname = Feld(Abfrage, 1);
                Kontoart = Feld(Abfrage, 2);
                s = KontoNr + ";" + Kontoname + ";" + "" + ";" + "" + ";" + Kontoart + ";" + "" + ";" + "";
                Datei.Add(s);
                Abfrage.Next();
            }
            Datei.SaveToFile(Z);
            Datei.Free();

            if ( FileExists("\\\\" + server0 + "\\bb-reiseoffice\\TRANSFER\\GDPDU\\Mandanten.txt")  )
            {
                 Borland.Vcl.Units.Windows.DeleteFile("\\\\" + server0 + "\\bb-reiseoffice\\TRANSFER\\GDPDU\\Mandanten.txt") ;
            }
            Z = "\\\\" + server0 + "\\bb-reiseoffice\\TRANSFER\\GDPDU\\Mandanten.txt";
            // Client details come from the branch of the employee whose id equals the current
            // user; with no match only the header is written.
            Abfragen(Abfrage,
                "Select \"VERWALTUNG_FILIALE\".\"NAME1\", \"VERWALTUNG_FILIALE\".\"STRASSE\", \"VERWALTUNG_FILIALE\".\"PLZ\",\"VERWALTUNG_FILIALE\".\"ORT\", \"VERWALTUNG_FILIALE\".\"TEL_1\",\"VERWALTUNG_FILIALE\".\"FAX\",\"VERWALTUNG_FILIALE\".\"EMAIL\",\"VERWALTUNG_FILIALE\".\"INTERNET\"",
                "from \"VERWALTUNG_FILIALE\",\"VERWALTUNG_MITARBEITER\" Where (\"VERWALTUNG_FILIALE\".\"FILIALE_ID_PK\" = \"VERWALTUNG_MITARBEITER\".\"FILIALE_ID_FK\") ",
                "and (\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\" = '" + SqlWert(User) + "')");
            Datei = new TStringList();
            s = "Mandantenname;Strasse;PLZ;Ort;Telefon;Fax;Email;Internet;Währung;Grundkontenplan";
            Datei.Add(s);
            while (!Abfrage.Eof)
            {
                Mandantenname = Feld(Abfrage, 0);
                Strasse = Feld(Abfrage, 1);
                Plz = Feld(Abfrage, 2);
                Ort = Feld(Abfrage, 3);
                Telefon = Feld(Abfrage, 4);
                Fax = Feld(Abfrage, 5);
                Email = Feld(Abfrage, 6);
                Internet = Feld(Abfrage, 7);
                // Currency and base chart of accounts are fixed texts repeated on every row.
                Waehrung = "EUR";
                Grundkontenplan = "SKR-03";
                s = Mandantenname + ";" + Strasse + ";" + Plz + ";" + Ort + ";" + Telefon + ";" + Fax + ";" + Email + ";" + Internet + ";" + Waehrung + ";" + Grundkontenplan;
                Datei.Add(s);
                Abfrage.Next();
            }
            Datei.SaveToFile(Z);
            Datei.Free();
            // Reports the target folder once all four files are saved.
            Borland.Vcl.Units.Dialogs.ShowMessage("Auswertungsdateien in: \\\\" + server0 + "\\bb-reiseoffice\\TRANSFER\\GDPDU " + "erstellt!");
        }

        /// <summary>
        /// Totals the rows of an already opened query from its current position to the end,
        /// expecting columns in the order incoming, outgoing, net, tax rate. Sums are kept as text
        /// and round-tripped through StrToFloat and FloatToStr each row, so they follow the
        /// locale's number format.
        /// </summary>
        private static void Summieren(TDataSet Query, bool Steuerkonto, out string SummeEinnahmen, out string SummeAusgaben)
        {
            string Einnahme, Ausgabe;
            SummeEinnahmen = "0";
            SummeAusgaben = "0";
            while (!Query.Eof)
            {
                Einnahme = Feld(Query, 0);
                Ausgabe = Feld(Query, 1);
                // For ordinary accounts a taxed booking is counted with its net amount. Example:
                // in "0", out "119", net "100", rate "19" counts out 100; in "238", out "0", net
                // "200", rate "19" counts in 200.
                if ( !Steuerkonto  )
                {
                    // The comparisons are exact text matches, so "0,00" or an empty rate do not
                    // count as "0"; an empty rate therefore still leads to the net amount being
                    // used.
                    if ( Vergleich(Einnahme, "0") == 0 && Vergleich(Ausgabe, "0") != 0  )
                    {
                        if ( Vergleich(Feld(Query, 3), "0") != 0  )
                        {
                            Ausgabe = Feld(Query, 2);
                        }
                    }
                    else if ( Vergleich(Feld(Query, 3), "0") != 0  )
                    {
                        Einnahme = Feld(Query, 2);
                    }
                }
                // Empty values, e.g. a null net amount, count as zero so that StrToFloat does not
                // fail.
                if ( Vergleich(Einnahme, "") == 0  )
                {
                    Einnahme = "0";
                }
                if ( Vergleich(Ausgabe, "") == 0  )
                {
                    Ausgabe = "0";
                }
                SummeEinnahmen = FloatToStr(StrToFloat(SummeEinnahmen) + StrToFloat(Einnahme));
                SummeAusgaben = FloatToStr(StrToFloat(SummeAusgaben) + StrToFloat(Ausgabe));
                Query.Next();
            }
        }

        /// <summary>
        /// Closes the query, replaces its SQL with the given lines and opens it, leaving it on the
        /// first row. Each fragment becomes its own SQL line, and the line breaks separate tokens
        /// such as ")and" across fragments.
        /// </summary>
        private static void Abfragen(TADOQuery Query, params string[] Zeilen)
        {
            Query.Active = false;
            Query.SQL.Clear();
            foreach (string Zeile in Zeilen)
            {
                Query.SQL.Add(Zeile);
            }
            Query.Active = true;
        }

        /// <summary>
        /// Reads a field by its position in the select list; Text gives the display text, so a null
        /// comes back as an empty string and numbers and dates are formatted as the dataset formats
        /// them.
        /// </summary>
        private static string Feld(TDataSet Query, int Index)
        {
            return Trim(Query.Fields.get_Fields(Index).Text);
        }

        /// <summary>
        /// Parses the value, formats it with two decimals in a width of ten and trims the padding.
        /// Example: "12,5" gives "12,50" with a comma decimal separator. StrToFloat raises an
        /// exception on empty or unparsable text.
        /// </summary>
        private static string Zweistellig(string Wert)
        {
            return Trim(Format("%10.2f", new object[] { StrToFloat(Trim(Wert)) }));
        }

        /// <summary>
        /// Case-sensitive comparison that returns 0 only for equal strings.
        /// </summary>
        private static int Vergleich(string Links, string Rechts)
        {
            return Borland.Delphi.Units.System.CompareStr(Links, Rechts);
        }

        private static string SqlWert(string Wert)
        {
            // Doubles single quotes for use inside an SQL string literal, e.g. "a'b" becomes
            // "a''b"; null is returned unchanged.
            return Wert == null ? Wert : Wert.Replace("'", "''");
        }
        #endregion

    	/// <summary>
    	/// Metaclass for TGDPDU; its constructor records TGDPDU's type handle, and Instance holds
    	/// one shared object of it.
    	/// </summary>
    	public new class Meta : TDataModule.Meta
    	{
    		public static new Meta Instance = new Meta();

    		public Meta()
    		{
    			FInstanceTypeHandle = typeof(TGDPDU).TypeHandle;
    		}
    	}
    }
}
