/*
 * Books a cash sale's service fee through the transfer account from UMBUCHUNGSKONTO. It writes
 * rows to BANK_AUSZUG and keeps BANK.SALDO in step with them. Zurueckbuchen reads its accounts
 * from VERWALTUNG_PARAMETER and takes the running balance and statement numbers from the last
 * statement row of that account. It then draws a voucher number and an internal number through
 * IdBerechnen and posts, in order, the fee coming in, the Berueck share going out with its tax
 * part, and the rest going out. The statements run one after another on three query components of
 * DataModule1, each cleared, refilled and then opened or executed, so their order matters. The two
 * numbers are written back to VERWALTUNG_PARAMETER as the last step.
 */
namespace BarverkaufServiceentgeltZurueckbuchen {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    /// <summary>
    /// Represents the Delphi class TBarverkaufServiceentgelt_Zurueckbuchen.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("BarverkaufServiceentgeltZurueckbuchen")]
    public class TBarverkaufServiceentgelt_Zurueckbuchen : Borland.Vcl.TDataModule {
        
        /// <summary>
        /// Posts the fee Entgelt of cash sale Bar_ID; none of the ref parameters is assigned, so
        /// the caller's variables come back unchanged. Entgelt, MwSt and Berueck must be text that
        /// StrToFloat accepts, and Berueck is a percentage that also picks the revenue account. The
        /// balance ends where it started: the fee is added once, then removed as the Berueck share
        /// and the rest. For example, a saldo of 100 with Entgelt 20 and Berueck 25 goes 120, 115,
        /// 100. Any conversion or database error propagates out of the method.
        /// </summary>
        public void Zurueckbuchen(ref string MwSt, ref string Entgelt, ref string Police, ref string Berueck, ref string MwStArt, ref string MwStPro, ref string Bar_ID, ref string Kd_ID) {
            string Erfasst;
            // Booking date for every row written below, in the locale short date format. Later the
            // characters from index 6 on are read as the year, which holds for a dd.mm.yyyy
            // layout.
            Erfasst = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now()));
            // ADOQAllgemain is closed before its SQL is replaced; the same close, clear, add, open
            // pattern repeats for each lookup below.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Only the first row is read, and by column position, so adding or moving a column in
            // this select list shifts every index used below.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_VERANSTALTER_KT_ID_FK\", \"ZAHLUNG_KUNDE_ID_FK\",\"INKASSO_PROV_MWST_KONTO_ID_FK\",\"INKASSO_PROV_KONTO_ID_FK\",\"ABZIEH_VORST_VOLL_KONTO_" +
                    "ID_FK\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\",");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("\"UST_VOLL\",\"UST_HALB\",\"SERVICEENTGELT_100\",\"SERVICEENTGELT_25\",\"SERVICEENTGELT_5\",\"UMBUCHUNGSK" +
                    "ONTO\",\"SERVICEENTGELT_0\" from \"VERWALTUNG_PARAMETER\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            string VK_Konto;
            string VK_Konto_MwSt = "";
            // Index 0 (ZAHLUNG_VERANSTALTER_KT_ID_FK) becomes the Kontenrahmen account of the
            // first inserted row.
            VK_Konto = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
            string UstVoll;
            // Indexes 6 and 7 (UST_VOLL, UST_HALB) are the tax accounts for MwStArt VOLL and HALB.
            UstVoll = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text);
            string UstHalb;
            UstHalb = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text);
            string ServiceKon100;
            // Indexes 8, 9, 10 and 12 are the revenue accounts that Berueck 100, 25, 5 and 0
            // select further down.
            ServiceKon100 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(8).Text);
            string ServiceKon25;
            ServiceKon25 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(9).Text);
            string ServiceKon5;
            ServiceKon5 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(10).Text);
            string ServiceKonUmb;
            // Index 11 is the bank whose statement rows and BANK.SALDO every later statement reads
            // or writes.
            ServiceKonUmb = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(11).Text);
            string ServiceKon;
            ServiceKon = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(12).Text);
            // Preliminary tax account; any MwStArt other than VOLL or HALB leaves it empty. It is
            // only used when Berueck is not 0, and that branch sets it again for VOLL, HALB and
            // KEINE.
            if (string.CompareOrdinal(MwStArt, "VOLL") == 0) {
                VK_Konto_MwSt = UstVoll;
            }
            else if (string.CompareOrdinal(MwStArt, "HALB") == 0) {
                VK_Konto_MwSt = UstHalb;
            }
            // Banknummer holen
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Max over no matching rows still yields one row with empty field text, which the
            // check below maps to "0".
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") from \"BANK_AUSZUG\" where \"BANK_ID_FK\"=:BANK_ID_FK");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BANK_ID_FK").Value = ServiceKonUmb;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            string OldBankNr;
            if (string.CompareOrdinal(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text, "") != 0) {
                OldBankNr = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
            }
            else {
                OldBankNr = "0";
            }
            // Belegnummer holen
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // The stored voucher range is looked up in BANK_AUSZUG before IdBerechnen derives the
            // voucher number.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BELEG_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            string StBelegnummer;
            StBelegnummer = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
            // ADOQall is opened here as a select; the same component later runs the inserts and
            // updates with ExecSQL.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"BELEG_NR\" from \"BANK_AUSZUG\" where \"BELEG_NR\"=:BELEG_NR");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BELEG_NR").Value = StBelegnummer;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
            string Belegnummer;
            string NeueBelegnummer;
            // Flag for IdBerechnen: "0" when no statement row carries the stored number yet, "1"
            // when it is already used. Both strings go in by ref, so the call may change them.
            if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQall.RecordCount == 0)) {
                NeueBelegnummer = "0";
            }
            else {
                NeueBelegnummer = "1";
            }
            // Belegnummer is the same on every row inserted here and is stored back as
            // BELEG_NR_KREIS at the end.
            Belegnummer = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref StBelegnummer, ref NeueBelegnummer);
            // Interne Nummerkreis holen
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"INTERN_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            string StbNr;
            string Belnr;
            // An empty or "0" internal range starts at "1" without calling IdBerechnen; otherwise
            // IdBerechnen gets the stored value with flag "1". Belnr must be integer text, since
            // it is later incremented with StrToInt.
            if (((string.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "") != 0) 
                        && (string.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "0") != 0))) {
                StbNr = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                NeueBelegnummer = "1";
                Belnr = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref StbNr, ref NeueBelegnummer);
            }
            else {
                Belnr = "1";
            }
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Same Max lookup as the bank number, run again to find the latest statement row of
            // the transfer account; its id is kept untrimmed.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"BANK_ID_FK\"=:BANK_ID_FK");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BANK_ID_FK").Value = ServiceKonUmb;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            string AuszugID;
            AuszugID = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
            string AuszugNr = "";
            string AuszugBlatt = "";
            string alteBetrag;
            // When the account has no earlier row, AuszugNr and AuszugBlatt stay empty and are
            // inserted as empty strings.
            if ((string.CompareOrdinal(AuszugID, "") != 0)) {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSZUG_NR\",\"AUSZUG_BLATT\",\"DATUM\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=:AUSZUG_ID_PK");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("AUSZUG_ID_PK").Value = AuszugID;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                AuszugNr = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                AuszugBlatt = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                string OldDatumJJJ;
                string NewDatumJJJ;
                // Compares the year of the last row's DATUM with the current year. If the year has
                // moved on, for example a last row in year N and a booking in year N+1, numbering
                // restarts at statement "0001", sheet "1"; otherwise the last row's numbers are
                // reused. Substring(6) throws on text shorter than 6 characters, and StrToInt
                // raises on a non-numeric year.
                OldDatumJJJ = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text.Substring(6));
                NewDatumJJJ = Erfasst.Substring(6);
                if ((Borland.Vcl.Units.SysUtils.StrToInt(NewDatumJJJ) > Borland.Vcl.Units.SysUtils.StrToInt(OldDatumJJJ))) {
                    AuszugNr = "0001";
                    AuszugBlatt = "1";
                }
            }
            // alteBetrag is the running balance: the SALDO of the latest statement row, or "0"
            // when there is none. Each inserted row stores the value it has at that moment.
            alteBetrag = "0";
            if ((string.CompareOrdinal(AuszugID, "") != 0)) {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=:AUSZUG_ID_PK");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("AUSZUG_ID_PK").Value = AuszugID;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // If the row returns nothing, the balance stays "0".
                if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)) {
                    alteBetrag = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
                }
                else {
                    alteBetrag = "0";
                }
            }
            else {
                alteBetrag = "0";
            }
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // The sale's remaining fee rows; the tax lookups below run on ADOQuery1 so this result
            // stays open.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select ""LEISTUNG_SERVICEENTGELT"".""NAME"", ""BARVERKAUF_SERVICE_RELATION"".""SERVICEENTGELT_ID_FK"", ""BARVERKAUF_SERVICE_RELATION"".""ENTGELT"",""BARVERKAUF_SERVICE_RELATION"".""SERVICEENTGELT_MWST"",""LEISTUNG_SERVICEENTGELT"".""MWST_SATZ"",");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\" from \"BARVERKAUF_SERVICE_RELATION\",\"LEISTUNG_SERVICEENTGELT\" Where (\"BARVERKAUF_SERVICE_RELATION\".\"SERVICEENT" +
                    "GELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\") and (\"BARVERKAUF_ID_FK\"=:BARVERKAUF_ID_FK)");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BARVERKAUF_ID_FK").Value = Borland.Vcl.Units.SysUtils.Trim(Bar_ID);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            string NEGAlt;
            string NEGEu;
            NEGEu = "0";
            string STERUABBUCH;
            string Entgeltabzug;
            string MWSTBERECHNET;
            // First step of the balance: the fee is added, so 100 plus an Entgelt of 20 gives 120.
            // FloatToStr and StrToFloat use the locale decimal separator, which is why each amount
            // passes through Replace(',', '.') before it is bound.
            alteBetrag = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(alteBetrag) + Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Entgelt)));
            // EINNAHME SERVICEENTGELT
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
            // Fee row, booked to VK_Konto: the amount goes into EINNAHME, while BETRAG gets NEGEu,
            // which is "0" at this point. SALDO already includes the fee.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"POLICE\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINN" +
                    "AHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(",\"AUSGABE\",\"MWST_PRO\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR" +
                    "\")");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("VALUES (:BANK_ID_FK,:POLICE,:KD_ID_FK,\'\',:KONTENRAHMEN_ID_FK,:DATUM,\'Ausgaben\',:BETRAG");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(",:EINNAHME,:SALDO,\'Serviceentgelt\',\'Serviceentgelt\',\'0\',\'0\',:AUSZUG_NR,:AUSZUG_BLATT,\'0\',\'0\',:USER_ID_FK,:BELEG_NR,:INTERN_NR)");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BANK_ID_FK").Value = ServiceKonUmb;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("POLICE").Value = Police;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("KD_ID_FK").Value = Kd_ID;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("KONTENRAHMEN_ID_FK").Value = VK_Konto;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("DATUM").Value = Erfasst;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BETRAG").Value = NEGEu.Replace(',', '.');
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("EINNAHME").Value = Entgelt.Replace(',', '.');
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("SALDO").Value = alteBetrag.Replace(',', '.');
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("AUSZUG_NR").Value = AuszugNr;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("AUSZUG_BLATT").Value = AuszugBlatt;
            // The user id is taken from the main form and written on every row.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("USER_ID_FK").Value = Hauptformular.Units.Hauptformular.FHauptformular.User;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BELEG_NR").Value = Belegnummer;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("INTERN_NR").Value = Belnr;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
            // Belnr advances only after this row and after the tax row. Starting from 7 with
            // Berueck 25, the fee row gets 7, the share and tax rows both get 8, the rest row gets
            // 9, and 9 is saved. With Berueck 0, the fee row gets 7, the share row gets 8, and 8
            // is saved.
            Belnr = Borland.Vcl.Units.SysUtils.IntToStr((Borland.Vcl.Units.SysUtils.StrToInt(Belnr) 
                            + 1));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
            // BANK.SALDO is set after each change of the balance, so it matches the SALDO of the
            // last row written.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Update \"BANK\" Set \"SALDO\"=:SALDO where \"BANK_ID_PK\"=:BANK_ID_PK");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("SALDO").Value = alteBetrag.Replace(',', '.');
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BANK_ID_PK").Value = ServiceKonUmb;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
            // NEGEu is reused as the tax rate for the MWST_PRO column of the later rows; it stays
            // "0" when no rate is chosen below.
            NEGEu = "0";
            // Steurftechtliche Behandlung ermitteln und abbuchen
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
            // The tax rate is looked up as of the sale's own date, not the booking date Erfasst.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select \"DATUM\" from \"VORGANG_BARVERKAUF\" where \"BARVERKAUF_ID_PK\"=:BARVERKAUF_ID_PK");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Parameters.ParamByName("BARVERKAUF_ID_PK").Value = Bar_ID;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
            string Datum;
            Datum = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);
            // Mehrwst ID Finden
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
            // Picks the highest MWST_SAETZE id whose DATUM is on or before the sale date.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select Max(\"MWST_ID_PK\") from \"MWST_SAETZE\" where \"DATUM\" <= :DATUM");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Parameters.ParamByName("DATUM").Value = Datum;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
            string MwStid;
            MwStid = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
            // Field 0 is MWST_VOLL and field 1 is MWST_HALB; both are read in the branch below
            // while this result is still open.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select\"MWST_VOLL\",\"MWST_HALB\" from \"MWST_SAETZE\" where \"MWST_ID_PK\" = :MWST_ID_PK");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Parameters.ParamByName("MWST_ID_PK").Value = MwStid;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
            // Berueck is compared untrimmed. If it is non-zero, only that percent of the fee is
            // taken out: Entgelt 20 at 25 gives STERUABBUCH 5, and with MwSt 0,80 the net
            // MWSTBERECHNET is 4,2. If it is "0", the whole fee is taken out with no tax part.
            if ((string.CompareOrdinal(Berueck, "0") != 0)) {
                STERUABBUCH = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Entgelt)) * Borland.Vcl.Units.SysUtils.StrToFloat(Berueck) / 100);
                Entgeltabzug = Borland.Vcl.Units.SysUtils.Trim(MwSt);
                MWSTBERECHNET = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(STERUABBUCH) - Borland.Vcl.Units.SysUtils.StrToFloat(Entgeltabzug));
                if ((string.CompareOrdinal(MwStArt, "VOLL") == 0)) {
                    // The rate text is used as it stands for MWST_PRO. Only a rate text exactly
                    // "16" leaves the tax account empty; any other VOLL rate books to UstVoll.
                    // Text such as "16,00" does not match.
                    NEGEu = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);
                    if ((string.CompareOrdinal(NEGEu, "16") == 0)) {
                        VK_Konto_MwSt = "";
                    }
                    else {
                        VK_Konto_MwSt = UstVoll;
                    }
                }
                else if ((string.CompareOrdinal(MwStArt, "HALB") == 0)) {
                    // HALB takes field 1 and UstHalb for every rate.
                    NEGEu = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(1).Text);
                    VK_Konto_MwSt = UstHalb;
                }
                else if ((string.CompareOrdinal(MwStArt, "KEINE") == 0)) {
                    NEGEu = "0";
                    VK_Konto_MwSt = ServiceKon;
                }
                // NEGAlt is the removed fee minus the deducted share. For example, an Entgelt of
                // 20 minus a share of 5 gives 15. It is the amount posted to ServiceKon further
                // down. (The caller has already deleted the fee's relation row, so the sale's
                // remaining rows cannot give its amount.)
                NEGAlt = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Entgelt)) 
                            - Borland.Vcl.Units.SysUtils.StrToFloat(STERUABBUCH));
            }
            else {
                // With Berueck 0 nothing is kept back: STERUABBUCH and the net are the full fee,
                // and no tax is split off. NEGAlt is not booked, because the later rows need a
                // Berueck other than 0.
                STERUABBUCH = Borland.Vcl.Units.SysUtils.Trim(Entgelt);
                Entgeltabzug = "0,00";
                MWSTBERECHNET = STERUABBUCH;
                NEGEu = "0";
                NEGAlt = STERUABBUCH;
            }
            // Second step: the share comes off, so 120 minus 5 gives 115; with Berueck 0 it is 120
            // minus 20, which is back to 100.
            alteBetrag = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(alteBetrag) - Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(STERUABBUCH)));
            string ServiceEntgeltKonto = "";
            // Revenue account by percentage, compared after Trim. Only 100, 25, 5 and 0 map to an
            // account; any other value leaves it empty.
            if ((string.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(Berueck), "100") == 0)) {
                ServiceEntgeltKonto = ServiceKon100;
            }
            else if ((string.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(Berueck), "25") == 0)) {
                ServiceEntgeltKonto = ServiceKon25;
            }
            else if ((string.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(Berueck), "5") == 0)) {
                ServiceEntgeltKonto = ServiceKon5;
            }
            else if ((string.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(Berueck), "0") == 0)) {
                ServiceEntgeltKonto = ServiceKon;
            }
            // EINNAHME
            string StrTemp1;
            // Share row, written for every Berueck: BETRAG and AUSGABE hold STERUABBUCH,
            // BETRAG_NETTO holds the net, MWST_EUR holds the MwSt amount, and SALDO is already
            // lowered. Belnr is not advanced after it, so the tax row shares its internal number.
            StrTemp1 = "Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"POLICE\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"KONTENRAHMEN_ID_FK\"," + "\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\",\"AUSGABE\",\"MWST_PRO\",\"AUSZUG_" +
                            "NR\"," + "\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\") ";
            string StrTemp2;
            StrTemp2 = "VALUES (:BANK_ID_FK,:POLICE,:KD_ID_FK,\'0\',:KONTENRAHMEN_ID_FK,:DATUM,\'Einnahmen\',:BETRAG,\'0\',:SALDO,\'Serviceentgelt\',\'Serviceentgelt\'," 
                            + ":AUSGABE,:MWST_PRO,:AUSZUG_NR,:AUSZUG_BLATT,:BETRAG_NETTO,:MWST_EUR,:USER_ID_FK,:BELEG_NR,:INTERN_NR)";
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add((StrTemp1 + StrTemp2));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BANK_ID_FK").Value = ServiceKonUmb;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("POLICE").Value = Police;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("KD_ID_FK").Value = Kd_ID;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("KONTENRAHMEN_ID_FK").Value = ServiceEntgeltKonto;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("DATUM").Value = Erfasst;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BETRAG").Value = STERUABBUCH.Replace(',', '.');
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("SALDO").Value = alteBetrag.Replace(',', '.');
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("AUSGABE").Value = STERUABBUCH.Replace(',', '.');
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("MWST_PRO").Value = NEGEu.Replace(',', '.');
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("AUSZUG_NR").Value = AuszugNr;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("AUSZUG_BLATT").Value = AuszugBlatt;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BETRAG_NETTO").Value = MWSTBERECHNET.Replace(',', '.');
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("MWST_EUR").Value = Entgeltabzug.Replace(',', '.');
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("USER_ID_FK").Value = Hauptformular.Units.Hauptformular.FHauptformular.User;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BELEG_NR").Value = Belegnummer;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("INTERN_NR").Value = Belnr;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
            // Tax row, only for a non-zero Berueck. It is booked to the tax account with the MwSt
            // amount as AUSGABE and the same SALDO as the share row, because the balance does not
            // change here.
            if ((string.CompareOrdinal(Berueck, "0") != 0)) {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"POLICE\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EIN" +
                                "NAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(",\"AUSGABE\",\"MWST_PRO\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR" +
                                "\")");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("VALUES (:BANK_ID_FK,:POLICE,:KD_ID_FK,\'\',:KONTENRAHMEN_ID_FK,:DATUM,\'Einnahmen\',:BETRAG");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(",\'0\',:SALDO,\'Serviceentgelt\',\'Serviceentgelt\',:AUSGABE,:MWST_PRO,:AUSZUG_NR,:AUSZUG_BLATT,\'0\',\'0\',:USER_ID_FK,:BELEG_NR,:INTERN_NR)");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BANK_ID_FK").Value = ServiceKonUmb;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("POLICE").Value = Police;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("KD_ID_FK").Value = Kd_ID;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("KONTENRAHMEN_ID_FK").Value = VK_Konto_MwSt;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("DATUM").Value = Erfasst;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BETRAG").Value = STERUABBUCH.Replace(',', '.');
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("SALDO").Value = alteBetrag.Replace(',', '.');
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("AUSGABE").Value = Entgeltabzug.Replace(',', '.');
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("MWST_PRO").Value = NEGEu.Replace(',', '.');
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("AUSZUG_NR").Value = AuszugNr;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("AUSZUG_BLATT").Value = AuszugBlatt;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("USER_ID_FK").Value = Hauptformular.Units.Hauptformular.FHauptformular.User;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BELEG_NR").Value = Belegnummer;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("INTERN_NR").Value = Belnr;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
                Belnr = Borland.Vcl.Units.SysUtils.IntToStr((Borland.Vcl.Units.SysUtils.StrToInt(Belnr) 
                                + 1));
            }
            // Stores the balance after the share, 115 in the example.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Update \"BANK\" Set \"SALDO\"=:SALDO where \"BANK_ID_PK\"=:BANK_ID_PK");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("SALDO").Value = alteBetrag.Replace(',', '.');
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BANK_ID_PK").Value = ServiceKonUmb;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
            if ((string.CompareOrdinal(Berueck, "0") != 0)) {
                // Third step: the rest NEGAlt comes off, so 115 minus 15 gives 100, the balance
                // before the fee was added. With Berueck "100" the rest is 0, so no row or update
                // follows.
                alteBetrag = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(alteBetrag) - Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(NEGAlt)));
                if ((string.CompareOrdinal(Berueck, "100") != 0)) {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    // Rest row to ServiceKon, with MWST_PRO "0" and the final balance, followed by
                    // the matching BANK.SALDO update.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"POLICE\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_" +
                            "FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(",\"AUSGABE\",\"MWST_PRO\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"U" +
                            "SER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("VALUES (:BANK_ID_FK,:POLICE,:KD_ID_FK,\'\',:KONTENRAHMEN_ID_FK,:DATUM,\'Einnahmen\',:BETRAG");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(",\'0\',:SALDO,\'Serviceentgelt\',\'Serviceentgelt\',:AUSGABE,\'0\',:AUSZUG_NR,:AUSZUG_BLATT,\'0\',\'0\',:USER_ID_FK,:BELEG_NR,:INTERN_NR)");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BANK_ID_FK").Value = ServiceKonUmb;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("POLICE").Value = Police;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("KD_ID_FK").Value = Kd_ID;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("KONTENRAHMEN_ID_FK").Value = ServiceKon;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("DATUM").Value = Erfasst;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BETRAG").Value = NEGAlt.Replace(',', '.');
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("SALDO").Value = alteBetrag.Replace(',', '.');
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("AUSGABE").Value = NEGAlt.Replace(',', '.');
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("AUSZUG_NR").Value = AuszugNr;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("AUSZUG_BLATT").Value = AuszugBlatt;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("USER_ID_FK").Value = Hauptformular.Units.Hauptformular.FHauptformular.User;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BELEG_NR").Value = Belegnummer;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("INTERN_NR").Value = Belnr;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Update \"BANK\" Set \"SALDO\"=:SALDO where \"BANK_ID_PK\"=:BANK_ID_PK");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("SALDO").Value = alteBetrag.Replace(',', '.');
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BANK_ID_PK").Value = ServiceKonUmb;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
                }
            }
            // Stores both number ranges in the parameter row with PARAMETER_ID_PK '1'. This runs
            // last, so an exception in any earlier statement skips it.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VERWALTUNG_PARAMETER\" Set \"BELEG_NR_KREIS\"=:BELEG_NR_KREIS, \"INTERN_NR_KREIS\"=:INTERN_NR_KREIS where \"PARAMETER_ID_PK\"=\'1\'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BELEG_NR_KREIS").Value = Belegnummer;
            // Belnr here is the value after the last increment, 9 in the example above.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("INTERN_NR_KREIS").Value = Belnr;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
        }
        
        /// <summary>
        /// Data module constructor that passes the owner on to TDataModule.
        /// </summary>
        public TBarverkaufServiceentgelt_Zurueckbuchen(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
        
        /// <summary>
        /// CreateNew variant, mapped through TIdentifierAttribute; Dummy and a default to 0 and are
        /// passed on unchanged.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TBarverkaufServiceentgelt_Zurueckbuchen(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue(((Borland.Vcl.TCreateNewDataModule)(0)))] [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TCreateNewDataModule a) : 
                base(AOwner, Dummy, a) {
        }

    	/// <summary>
    	/// Class metadata for the Delphi runtime, holding the type handle of this data module.
    	/// </summary>
    	public new class Meta : Borland.Vcl.TDataModule.Meta
    	{
    		/// <summary>
    		/// Shared metadata object, created by the static field initializer.
    		/// </summary>
    		public static new Meta Instance = new Meta();

    		public Meta()
    		{
    			// Ties the metadata to this class rather than to TDataModule.
    			FInstanceTypeHandle = typeof(TBarverkaufServiceentgelt_Zurueckbuchen).TypeHandle;
    		}
    	}
    }
}
