/*
 * Event handlers of the main form that tidy input when a field loses focus, react to a key and a
 * selection, and link records in bulk. Most handlers capitalize the first letter of a combo box's
 * trimmed text, and one left-pads an entry with zeros to four characters. The two bulk buttons
 * walk a dataset of the data module row by row. For each row they run a duplicate check and, if no
 * link exists yet, an insert, then reopen the dataset that lists the links. Both the check and the
 * insert go through the shared ADOQAllgemain query, so the count of existing links is read into
 * Lng before the query's SQL is replaced.
 */
namespace Hauptformular
{
	using System;
	using System.Drawing;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Windows.Forms;
	using Microsoft.Office.Interop.Word;
    using System.Windows.Forms;
	
    public partial class TFHauptformular : Borland.Vcl.TForm
	{
        /// <summary>
        /// On leaving the field, the trimmed text gets its first character uppercased with the
        /// current culture and the rest kept as typed, so "  giro " becomes "Giro". Empty or
        /// whitespace-only text is not written back and keeps its spaces.
        /// </summary>
        public void EKontoartExit(Object Sender)
        {
            int Lng;
            
            string S = Borland.Vcl.Units.SysUtils.Trim(EKontoart.Text);
            if (!string.IsNullOrEmpty(S))
            {
                string S1;
                string S3;
                // Lng is the trimmed length, so Substring(1, Lng - 1) takes everything after the
                // first character; for a single letter the count is zero and S3 is empty, giving
                // e.g. "a" → "A".
                Lng = Borland.Vcl.Units.SysUtils.Trim(S)?.Length ?? 0;
                S1 = S.Substring(0, 1);
                S3 = S.Substring(1, Lng - 1);
                EKontoart.Text = S1.ToUpper() + S3;
            }
        }
        
        /// <summary>
        /// Left-pads the trimmed entry with zeros to four characters: "7" becomes "0007", "42"
        /// becomes "0042", "123" becomes "0123". Entries of four or more characters, and empty
        /// ones, are only trimmed.
        /// </summary>
        public void EAuszugAuszugNRExit(Object Sender)
        {
            int Lng;
            
            string s = Borland.Vcl.Units.SysUtils.Trim(EAuszugAuszugNR.Text);
            string S1 = Borland.Vcl.Units.SysUtils.Trim(EAuszugAuszugNR.Text);
            Lng = S1?.Length ?? 0;
            if (Lng == 1)
            {
                s = "000" + s;
            }
            else if (Lng == 2)
            {
                s = "00" + s;
            }
            else if (Lng == 3)
            {
                s = "0" + s;
            }
            // The trimmed value is written back in every case, even when no padding applies.
            EAuszugAuszugNR.Text = s;
        }
        
        /// <summary>
        /// Shows the TSLeistung page when the key released in the grid has code 13, the Enter key;
        /// Key is compared through its decimal text, and Key and Shift are left as they are.
        /// </summary>
        public void DBGridVorgangLeistungenKeyUp(Object Sender, ref ushort Key, TShiftState Shift)
        {
            if (Key.ToString() == "13")
            {
                TSLeistung.Show();
            }
        }
        
        /// <summary>
        /// Colours the combo box text red when the trimmed selection is exactly "Ausgaben",
        /// case-sensitive, and black for any other choice, so picking something else resets the
        /// colour.
        /// </summary>
        public void ComBAuszugArt2Select(Object Sender)
        {
            string S = Borland.Vcl.Units.SysUtils.Trim(ComBAuszugArt2.Text);
            if (S == "Ausgaben")
            {
                ComBAuszugArt2.Font.Color = TColor.clRed;
            }
            else
            {
                ComBAuszugArt2.Font.Color = TColor.clBlack;
            }
        }
        
        /// <summary>
        /// Adds each row of ADODSVorgangReisendeAP as a traveller of the process named in LVorgang,
        /// skipping rows already linked to it, then reopens ADODSVorgangReisende on that process.
        /// Each new row gets the number after the current highest NR_REISENDE, written with at
        /// least two digits.
        /// </summary>
        public void BitBtnVorgangReisendeAlleClick(Object Sender)
        {
            int Lng;
            int i;
            int i1;
            int i2;
            
            TStrings Sl;
            int I3;
            int I4;
            string S = default(string);
            string S1;
            string s2;
            string S3;
            string S4;
            string s6;
            string S5 = default(string), S6 = default(string);
            
            // Runs only when the contact-person dataset has rows; every row is walked from the
            // first, whichever the grid shows, and the cursor is left at Eof afterwards.
            if (Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.RecordCount != 0)
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.First();
                // The process id is the caption text from its ninth character on, trimmed; the
                // caption must be at least eight characters long, or Substring throws.
                S = Borland.Vcl.Units.SysUtils.Trim(LVorgang.Caption);
                S = Borland.Vcl.Units.SysUtils.Trim(S.Substring(8));
                while (!Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Eof)
                {
                    // Field 2 is stored as NAME1, field 3 as NAME2, field 4 as the customer id and
                    // field 1 as the contact-person id; a contact-person id of "0" makes the row
                    // be matched and stored by its customer id instead.
                    S1 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Fields.get_Fields(2).Text);
                    s2 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Fields.get_Fields(3).Text);
                    S3 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Fields.get_Fields(4).Text);
                    S4 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Fields.get_Fields(1).Text);
                    // Duplicate check: a row with a contact person is looked up by KD_AP_FK, any
                    // other by KD_ID_FK. Lng receives the number of existing links and has to be
                    // read before ADOQAllgemain is reused for the insert.
                    if (S4 != "0")
                    {
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_REISENDE_ID_PK\" from \"VORGANG_REISENDE\" where \"VORGANG_ID_FK\"=:VORGANG_ID and \"KD_AP_FK\"=:KD_AP_ID");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = S ?? "";
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KD_AP_ID").Value = S4 ?? "";
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                        Lng = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
                    }
                    else
                    {
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_REISENDE_ID_PK\" from \"VORGANG_REISENDE\" where \"VORGANG_ID_FK\"=:VORGANG_ID and \"KD_ID_FK\"=:KD_ID");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = S ?? "";
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KD_ID").Value = S3 ?? "";
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                        Lng = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
                    }
                    // Only one id goes into the insert: a row with a contact person stores an
                    // empty customer id, and a "0" row stores an empty contact-person id rather
                    // than "0".
                    if (S4 != "0")
                    {
                        S3 = "";
                    }
                    if (S4 == "0")
                    {
                        S4 = "";
                    }
                    // Only rows with no existing link reach the numbering and the insert.
                    if (Lng == 0)
                    {
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAuswaehlen.Active = false;
                        // The maximum is read again for each row, so rows inserted earlier in this
                        // loop count: with a stored maximum of "03" the next two new rows get "04"
                        // and "05". An empty result, or one with an empty value, leads to "01".
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAuswaehlen.CommandText = "Select max(\"NR_REISENDE\") \"NR\" from" + "\"VORGANG_REISENDE\" where \"VORGANG_ID_FK\" =:VORGANG_ID";
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAuswaehlen.Parameters.ParamByName("VORGANG_ID").Value = S ?? "";
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAuswaehlen.Active = true;
                        int It = Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAuswaehlen.RecordCount;
                        if (It != 0)
                        {
                            s6 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAuswaehlen.Fields.get_Fields(0).Text);
                            if (!string.IsNullOrEmpty(s6))
                            {
                                string A = Borland.Vcl.Units.SysUtils.Trim(s6);
                                i = A?.Length ?? 0;
                                i1 = i;
                                if (i > 0)
                                {
                                    do
                                    {
                                        s6 = s6.Substring(0, i - 1) + s6[i - 1] + s6.Substring(i);
                                        i--;
                                    }
                                    while (i > 0);
                                }
                                // Scans positions 1 to the length: if the first digit is not zero,
                                // S5 is the whole number; if it is zero and the second is not, S5
                                // drops that one zero. "07" gives "7" and "12" gives "12". Each
                                // character tested must be a digit, as StrToInt throws otherwise.
                                int I = 1;
                                i2 = i1;
                                I3 = I;
                                if (i2 >= I3)
                                {
                                    i2 += 1;
                                    do
                                    {
                                        if ((I3 == 1) && (SysUtils.StrToInt(new string(s6[0], 1)) != 0))
                                        {
                                            I4 = I3 - 1;
                                            S5 = s6.Substring(I4);
                                        }
                                        else if ((I3 == 2) && (SysUtils.StrToInt(new string(s6[0], 1)) == 0) && (SysUtils.StrToInt(new string(s6[1], 1)) != 0))
                                        {
                                            I4 = I3 - 1;
                                            S5 = s6.Substring(I4);
                                        }
                                        I3 += 1;
                                    }
                                    while (I3 != i2);
                                }
                                // Increments numerically, so "7" becomes "8" and "99" becomes
                                // "100".
                                S5 = SysUtils.IntToStr(SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.Trim(S5)) + 1);
                                
                                // A one-digit result gets a leading zero, "8" being stored as
                                // "08"; longer results are stored unchanged.
                                I3 = S5?.Length ?? 0;
                                if (I3 == 1)
                                {
                                    S6 = "0" + S5;
                                }
                                else if (I3 > 1)
                                {
                                    S6 = S5;
                                }
                            }
                            else
                            {
                                S6 = "01";
                            }
                        }
                        else
                        {
                            S6 = "01";
                        }
                        // ADOQAllgemain is reused for the insert with its check SQL replaced;
                        // every value, NR_REISENDE included, is passed as a string.
                        TADOQuery ZProc2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                        Sl = ZProc2.SQL;
                        Sl.Clear();
                        Sl.Add("Insert into \"VORGANG_REISENDE\" (\"VORGANG_ID_FK\",\"KD_ID_FK\",\"NR_REISENDE\",\"NAME1\",\"NAME2\",\"KD_AP_FK\")");
                        Sl.Add("VALUES (:VORGANG_ID,:KD_ID,:NR_REISENDE,:NAME1,:NAME2,:KD_AP_ID)");
                        ZProc2.Parameters.ParamByName("VORGANG_ID").Value = S ?? "";
                        ZProc2.Parameters.ParamByName("KD_ID").Value = S3 ?? "";
                        ZProc2.Parameters.ParamByName("NR_REISENDE").Value = S6 ?? "";
                        ZProc2.Parameters.ParamByName("NAME1").Value = S1 ?? "";
                        ZProc2.Parameters.ParamByName("NAME2").Value = s2 ?? "";
                        ZProc2.Parameters.ParamByName("KD_AP_ID").Value = S4 ?? "";
                        ZProc2.ExecSQL();
                    }
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Next();
                }
            }
            // The traveller list is reopened even when nothing was inserted; if
            // ADODSVorgangReisendeAP was empty, S was never set and the parameter is the empty
            // string.
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.CommandText = "Select \"VORGANG_REISENDE_ID_PK\",\"NAME1\",\"NAME2\",\"KD_ID_FK\",\"KD_AP_FK\" from \"VORGANG_REISENDE\" where \"VORGANG_ID_FK\"=:VORGANG_ID";
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Parameters.ParamByName("VORGANG_ID").Value = S ?? "";
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Active = true;
        }
        
        /// <summary>
        /// Links each traveller of ADODSVorgangReisende to the service whose id is in
        /// ELeistungLeistung_ID by inserting into LEISTUNG_REISENDE, skipping existing links, then
        /// reopens ADODSLeistungReisendeZugeordnet on that service. Nothing happens when the
        /// traveller dataset is empty or the service id is blank.
        /// </summary>
        public void BitBtnLeistungReiseteilnehmerAlleClick(Object Sender)
        {
            bool BVorgang = true;
            TStrings Sl;
            int Lng = default(int);
            TADOQuery ZProc2;
            string leistung_id, S = default(string);
            
            if (Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.RecordCount != 0)
            {
                leistung_id = Borland.Vcl.Units.SysUtils.Trim(ELeistungLeistung_ID.Text);
                // The process caption comes from LVorgang2 when Leistung_Liste is true, otherwise
                // from LVorgang3 when Vorgang_Leistung is true; BVorgang only stands for the
                // constant true. One of the two must hold, as S is otherwise null when Substring
                // runs.
                if (Leistung_Liste == BVorgang)
                {
                    S = Borland.Vcl.Units.SysUtils.Trim(LVorgang2.Caption);
                }
                else if (Vorgang_Leistung == BVorgang)
                {
                    S = Borland.Vcl.Units.SysUtils.Trim(LVorgang3.Caption);
                }
                S = Borland.Vcl.Units.SysUtils.Trim(S.Substring(8));
                if (!string.IsNullOrEmpty(leistung_id))
                {
                    // The walk starts at the dataset's current record, since no First call
                    // precedes it, and leaves the cursor at Eof.
                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Eof)
                    {
                        // Field 3 is stored as NAME1, field 4 as NAME2, field 1 as KD_ID_FK and
                        // field 2 as KD_AP_FK; field 5 equal to "X" selects the third case below.
                        string nachname = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Fields.get_Fields(3).Text);
                        string vorname = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Fields.get_Fields(4).Text);
                        string kd_ap_id = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Fields.get_Fields(1).Text);
                        string s = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Fields.get_Fields(2).Text);
                        string zimmer = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Fields.get_Fields(5).Text);
                        // Which check runs depends on fields 1, 2 and 5. With field 1 empty, or
                        // with field 2 filled and field 5 "X", no branch runs and Lng keeps the
                        // previous row's value, which starts at 0.
                        if ((!string.IsNullOrEmpty(kd_ap_id)) && (string.IsNullOrEmpty(s)) && (zimmer != "X"))
                        {
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LEISTUNG_REISENDE_ID_PK\" from \"LEISTUNG_REISENDE\" where \"LEISTUNG_ID_FK\"=:LEISTUNG_ID and \"KD_ID_FK\"=:KD_ID");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LEISTUNG_ID").Value = leistung_id ?? "";
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KD_ID").Value = kd_ap_id ?? "";
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                            // A customer without a contact person already linked to the service is
                            // not inserted again.
                            Lng = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
                        }
                        else if ((!string.IsNullOrEmpty(kd_ap_id)) && (!string.IsNullOrEmpty(s)) && (zimmer != "X"))
                        {
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LEISTUNG_REISENDE_ID_PK\" from \"LEISTUNG_REISENDE\" where \"LEISTUNG_ID_FK\"=:LEISTUNG_ID and \"KD_AP_FK\"=:KD_AP_ID");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LEISTUNG_ID").Value = leistung_id ?? "";
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KD_AP_ID").Value = s ?? "";
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                            // Likewise for a contact person.
                            Lng = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
                        }
                        else if ((!string.IsNullOrEmpty(kd_ap_id)) && (string.IsNullOrEmpty(s)) && (zimmer == "X"))
                        {
                            // A row with field 5 "X" and no contact person is inserted every time:
                            // the query runs but its result is not consulted, as Lng is set to 0.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LEISTUNG_REISENDE_ID_PK\" from \"LEISTUNG_REISENDE\" where \"LEISTUNG_ID_FK\"=:LEISTUNG_ID");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LEISTUNG_ID").Value = leistung_id ?? "";
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                            Lng = 0;
                        }
                        if (Lng == 0)
                        {
                            // The check SQL of ADOQAllgemain is replaced here, which is why the
                            // count had to be in Lng already; the process id comes from the
                            // caption read above.
                            ZProc2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                            Sl = ZProc2.SQL;
                            Sl.Clear();
                            Sl.Add("Insert into \"LEISTUNG_REISENDE\" (\"VORGANG_ID_FK\",\"KD_AP_FK\",\"KD_ID_FK\",\"NAME1\",\"NAME2\",\"LEISTUNG_ID_FK\")");
                            Sl.Add("VALUES (:VORGANG_ID,:KD_AP_ID,:KD_ID,:NAME1,:NAME2,:LEISTUNG_ID)");
                            ZProc2.Parameters.ParamByName("VORGANG_ID").Value = S ?? "";
                            ZProc2.Parameters.ParamByName("KD_AP_ID").Value = s ?? "";
                            ZProc2.Parameters.ParamByName("KD_ID").Value = kd_ap_id ?? "";
                            ZProc2.Parameters.ParamByName("NAME1").Value = nachname ?? "";
                            ZProc2.Parameters.ParamByName("NAME2").Value = vorname ?? "";
                            ZProc2.Parameters.ParamByName("LEISTUNG_ID").Value = leistung_id ?? "";
                            ZProc2.ExecSQL();
                        }
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Next();
                    }
                    // Reopened once after all rows, and only when a service id was given, so the
                    // list shows the links just inserted along with older ones.
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.CommandText = "Select \"LEISTUNG_REISENDE_ID_PK\",\"NAME1\",\"NAME2\",\"KD_ID_FK\",\"KD_AP_FK\" from \"LEISTUNG_REISENDE\" where \"LEISTUNG_ID_FK\"=:LEISTUNG_ID";
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Parameters.ParamByName("LEISTUNG_ID").Value = leistung_id ?? "";
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Active = true;
                }
            }
        }
        
        /// <summary>
        /// Same first-letter capitalization for CBKontenrahmenArt: the text is trimmed and its
        /// first character uppercased, "soll" becoming "Soll"; blank text stays as it is.
        /// </summary>
        public void CBKontenrahmenArtExit(Object Sender)
        {
            int Lng;
            
            string S = Borland.Vcl.Units.SysUtils.Trim(CBKontenrahmenArt.Text);
            if (!string.IsNullOrEmpty(S))
            {
                string S1;
                string S3;
                Lng = Borland.Vcl.Units.SysUtils.Trim(S)?.Length ?? 0;
                S1 = S.Substring(0, 1);
                S3 = S.Substring(1, Lng - 1);
                CBKontenrahmenArt.Text = S1.ToUpper() + S3;
            }
        }
        
        /// <summary>
        /// Capitalizes the first letter of the trimmed ComBVeranstalterAP_Titel text, so typed
        /// lowercase entries match the capitalized form; blank text is left unchanged.
        /// </summary>
        public void ComBVeranstalterAP_TitelExit(Object Sender)
        {
            int Lng;
            
            string S = Borland.Vcl.Units.SysUtils.Trim(ComBVeranstalterAP_Titel.Text);
            if (!string.IsNullOrEmpty(S))
            {
                string S1;
                string S3;
                Lng = Borland.Vcl.Units.SysUtils.Trim(S)?.Length ?? 0;
                S1 = S.Substring(0, 1);
                S3 = S.Substring(1, Lng - 1);
                ComBVeranstalterAP_Titel.Text = S1.ToUpper() + S3;
            }
        }
        
        /// <summary>
        /// Trims ComBVeranstalterAP_Anrede and uppercases its first character, leaving the rest as
        /// typed; nothing is written back for blank text.
        /// </summary>
        public void ComBVeranstalterAP_AnredeExit(Object Sender)
        {
            int Lng;
            
            string S = Borland.Vcl.Units.SysUtils.Trim(ComBVeranstalterAP_Anrede.Text);
            if (!string.IsNullOrEmpty(S))
            {
                string S1;
                string S3;
                Lng = Borland.Vcl.Units.SysUtils.Trim(S)?.Length ?? 0;
                S1 = S.Substring(0, 1);
                S3 = S.Substring(1, Lng - 1);
                ComBVeranstalterAP_Anrede.Text = S1.ToUpper() + S3;
            }
        }
        
        /// <summary>
        /// Applies the trim-and-capitalize rule to ComBVeranstalterZahlungsart when it loses focus;
        /// a single character is simply uppercased.
        /// </summary>
        public void ComBVeranstalterZahlungsartExit(Object Sender)
        {
            int Lng;
            
            string S = Borland.Vcl.Units.SysUtils.Trim(ComBVeranstalterZahlungsart.Text);
            if (!string.IsNullOrEmpty(S))
            {
                string S1;
                string S3;
                Lng = Borland.Vcl.Units.SysUtils.Trim(S)?.Length ?? 0;
                S1 = S.Substring(0, 1);
                S3 = S.Substring(1, Lng - 1);
                ComBVeranstalterZahlungsart.Text = S1.ToUpper() + S3;
            }
        }
        
        /// <summary>
        /// Trims ComBUnterkunftZahlungsvereinbahrung and uppercases the first character with the
        /// current culture; empty text is not touched.
        /// </summary>
        public void ComBUnterkunftZahlungsvereinbahrungExit(Object Sender)
        {
            int Lng;
            
            string S = Borland.Vcl.Units.SysUtils.Trim(ComBUnterkunftZahlungsvereinbahrung.Text);
            if (!string.IsNullOrEmpty(S))
            {
                string S1;
                string S3;
                Lng = Borland.Vcl.Units.SysUtils.Trim(S)?.Length ?? 0;
                S1 = S.Substring(0, 1);
                S3 = S.Substring(1, Lng - 1);
                ComBUnterkunftZahlungsvereinbahrung.Text = S1.ToUpper() + S3;
            }
        }
        
        /// <summary>
        /// First-letter capitalization for ComBLeistungZahlungsart, e.g. "bar" becomes "Bar"; only
        /// the first character changes case.
        /// </summary>
        public void ComBLeistungZahlungsartExit(Object Sender)
        {
            int Lng;
            
            string S = Borland.Vcl.Units.SysUtils.Trim(ComBLeistungZahlungsart.Text);
            if (!string.IsNullOrEmpty(S))
            {
                string S1;
                string S3;
                Lng = Borland.Vcl.Units.SysUtils.Trim(S)?.Length ?? 0;
                S1 = S.Substring(0, 1);
                S3 = S.Substring(1, Lng - 1);
                ComBLeistungZahlungsart.Text = S1.ToUpper() + S3;
            }
        }
        
        /// <summary>
        /// Trims ComBLeistungZimmer and uppercases its first character. A later uppercase "X" in
        /// field 5 of the traveller dataset decides a case in the service linking; whether that
        /// field is filled from this box is not settled here.
        /// </summary>
        public void ComBLeistungZimmerExit(Object Sender)
        {
            int Lng;
            
            string S = Borland.Vcl.Units.SysUtils.Trim(ComBLeistungZimmer.Text);
            if (!string.IsNullOrEmpty(S))
            {
                string S1;
                string S3;
                Lng = Borland.Vcl.Units.SysUtils.Trim(S)?.Length ?? 0;
                S1 = S.Substring(0, 1);
                S3 = S.Substring(1, Lng - 1);
                ComBLeistungZimmer.Text = S1.ToUpper() + S3;
            }
        }
        
        /// <summary>
        /// Same rule for ComBVorgangZahlungsart: leading and trailing spaces are removed and the
        /// first character uppercased, only when text remains.
        /// </summary>
        public void ComBVorgangZahlungsartExit(Object Sender)
        {
            int Lng;
            
            string S = Borland.Vcl.Units.SysUtils.Trim(ComBVorgangZahlungsart.Text);
            if (!string.IsNullOrEmpty(S))
            {
                string S1;
                string S3;
                Lng = Borland.Vcl.Units.SysUtils.Trim(S)?.Length ?? 0;
                S1 = S.Substring(0, 1);
                S3 = S.Substring(1, Lng - 1);
                ComBVorgangZahlungsart.Text = S1.ToUpper() + S3;
            }
        }
        
        /// <summary>
        /// Capitalizes the first letter of the trimmed ComBVorgangZahlung text; the remaining
        /// characters keep their case.
        /// </summary>
        public void ComBVorgangZahlungExit(Object Sender)
        {
            int Lng;
            
            string S = Borland.Vcl.Units.SysUtils.Trim(ComBVorgangZahlung.Text);
            if (!string.IsNullOrEmpty(S))
            {
                string S1;
                string S3;
                Lng = Borland.Vcl.Units.SysUtils.Trim(S)?.Length ?? 0;
                S1 = S.Substring(0, 1);
                S3 = S.Substring(1, Lng - 1);
                ComBVorgangZahlung.Text = S1.ToUpper() + S3;
            }
        }
        
        /// <summary>
        /// Trims ComBVorgangBuchungsart and uppercases its first character on exit; whitespace-only
        /// text is left with its spaces.
        /// </summary>
        public void ComBVorgangBuchungsartExit(Object Sender)
        {
            int Lng;
            
            string S = Borland.Vcl.Units.SysUtils.Trim(ComBVorgangBuchungsart.Text);
            if (!string.IsNullOrEmpty(S))
            {
                string S1;
                string S3;
                Lng = Borland.Vcl.Units.SysUtils.Trim(S)?.Length ?? 0;
                S1 = S.Substring(0, 1);
                S3 = S.Substring(1, Lng - 1);
                ComBVorgangBuchungsart.Text = S1.ToUpper() + S3;
            }
        }
        
        /// <summary>
        /// Normalizes ComBTerminStatus the same way, so "offen" is stored as "Offen"; blank text is
        /// skipped.
        /// </summary>
        public void ComBTerminStatusExit(Object Sender)
        {
            int Lng;
            
            string S = Borland.Vcl.Units.SysUtils.Trim(ComBTerminStatus.Text);
            if (!string.IsNullOrEmpty(S))
            {
                string S1;
                string S3;
                Lng = Borland.Vcl.Units.SysUtils.Trim(S)?.Length ?? 0;
                S1 = S.Substring(0, 1);
                S3 = S.Substring(1, Lng - 1);
                ComBTerminStatus.Text = S1.ToUpper() + S3;
            }
        }
        
        /// <summary>
        /// Last of the capitalizing handlers, for ComBbuchZahlungsart: trimmed text with its first
        /// character uppercased, blank text unchanged.
        /// </summary>
        public void ComBbuchZahlungsartExit(Object Sender)
        {
            int Lng;
            
            string S = Borland.Vcl.Units.SysUtils.Trim(ComBbuchZahlungsart.Text);
            if (!string.IsNullOrEmpty(S))
            {
                string S1;
                string S3;
                Lng = Borland.Vcl.Units.SysUtils.Trim(S)?.Length ?? 0;
                S1 = S.Substring(0, 1);
                S3 = S.Substring(1, Lng - 1);
                ComBbuchZahlungsart.Text = S1.ToUpper() + S3;
            }
        }
        
	}
}
