/*
 * Event handlers for the main form's start, customer and service-participant screens. Info1Click
 * hides every work panel and shows the start panel. The mail, web and Word handlers start external
 * programs, and the Exit handlers capitalise the first letter of single edit fields.
 * IKundeVorgangClick and IKundendetailClick switch the customer area between its detail and
 * process panels. The participant handlers and EVorgangReisetypExit all share the data module's
 * ADOQAllgemain query. Each of them clears and refills its SQL and parameters before running it,
 * so whatever the previous handler left in that query is replaced.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Microsoft.Win32;


namespace Hauptformular
{
    [Borland.Delphi.TUnitNameAttribute("Hauptformular")]
    public partial class TFHauptformular : TForm
    {




        /// <summary>
        /// Returns the form to its start state by hiding every work panel, clearing both
        /// process-display flags and showing PStartpanel.
        /// </summary>
        public void Info1Click(Object Sender)
        {
            PVorgangsverwaltung2.Visible = false;
            PKunden.Visible = false;
            PMerkmaleReisetypen.Visible = false;
            PVeranstalter.Visible = false;
            PBuchhaltungBuchhaltung.Visible = false;
            PKontenrahmen.Visible = false;
            PControlling.Visible = false;
            PKostenrahmen.Visible = false;
            PFiliale.Visible = false;
            PMitarbeiterverwaltung.Visible = false;
            PUnterkuenfte.Visible = false;
            PLeistungsartReiseziele.Visible = false;
            PTermine.Visible = false;
            PBarverkauf.Visible = false;
            PGebuehrenordnung.Visible = false;
            PMarketing2.Visible = false;
            PParameter.Visible = false;
            PKundeFahrzeug.Visible = false;

            TerminVorgangAnzeigen = false;
            VorgangAnzeigen = false;

            PStatistikAuswertungen.Visible = false;
            PKundeVerwaltung.Visible = false;

            PStartpanel.Visible = true;
            startpanel = true;
            // The shared query is closed and its SQL cleared before the version statement is
            // added, so the statement does not pile up behind SQL left by another handler. The
            // query stays open afterwards, but this method reads no field from it.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VERSION\" from \"VERWALTUNG_PARAMETER\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // Shows the primary screen's pixel size as width x height, for example "1920 x 1080".
            LAufloesung.Text = SysUtils.IntToStr(Screen.PrimaryScreen.Bounds.Width) + " x " + SysUtils.IntToStr(Screen.PrimaryScreen.Bounds.Height);
        }

        /// <summary>
        /// Opens the system's default mail handler with the trimmed label caption as the recipient.
        /// </summary>
        public void LEmailRenmeroClick(Object Sender)
        {
            String email;
            String Betreff, Text;

            email = SysUtils.Trim(LEmailRenmero.Caption);
            Betreff = "";
            Text = "";
            // Builds a mailto URL from the address followed by "?subject=" and the empty subject.
            // Show command 5 is the Win32 SW_SHOW value.
            ShellAPI.ShellExecute(0, "open", "mailto:" + email + "?subject=" + Betreff, "", "", 5);

        }

        /// <summary>
        /// Starts IEXPLORE.EXE through the shell, with the site host name as its only argument.
        /// </summary>
        public void Image1Click(Object Sender)
        {
            ShellAPI.ShellExecute(0, "open", "IEXPLORE.EXE", "www.booking-desk.example", "", 5);
        }


        /// <summary>
        /// Chooses the recipient by which customer view is active. The detail edit wins over the
        /// list edit, and when neither flag is set the address is empty. An empty address still
        /// opens a blank mail message.
        /// </summary>
        public void Image3Click(Object Sender)
        {
            String email;
            String Betreff, Text;

            if (Kunde_Detail == true)
            {
                email = SysUtils.Trim(this.EKundeEmail.Text);
            }
            else
                if (Kunde_Liste == true)
                {
                    email = SysUtils.Trim(this.EKundeLEmail.Text);
                }
                else
                {
                    email = "";
                }

            Betreff = "";
            Text = "";
            ShellAPI.ShellExecute(0, "open", "mailto:" + email + "?subject=" + Betreff, "", "", 5);


        }

        /// <summary>
        /// Starts Word through COM automation, makes it visible and adds one blank document.
        /// Missing.Value marks each of the four optional Documents.Add arguments as omitted.
        /// </summary>
        public void Image2Click(Object Sender)
        {
           
        Microsoft.Office.Interop.Word._Application WApp;
        Object missing;

            WApp = new Microsoft.Office.Interop.Word.ApplicationClass();
            missing = System.Reflection.Missing.Value;

            if (WApp == null)
            {
                Dialogs.ShowMessage("keine Verbindung!");
            }
            else
            {
               WApp.Visible = true;
               WApp.Documents.Add(ref missing, ref missing, ref missing, ref missing);

            }


        }


        /// <summary>
        /// Capitalises the first character of the trimmed text and leaves the rest unchanged, so
        /// nothing is lower-cased. Leading and trailing spaces are removed as a side effect. For
        /// example, " hauptstr 5 " becomes "Hauptstr 5". Empty or all-blank input leaves the field
        /// untouched.
        /// </summary>
        public void EAnsprechpartnerStrasseExit(Object Sender)
        {
            String Vorname;
            String tVorname;
            String Vor;
            Int32 Laenge;

            Vorname = SysUtils.Trim(this.EAnsprechpartnerStrasse.Text);

            if (Vorname != "")
            {
                Vor = SysUtils.Trim(Vorname);

                Laenge = Vor.Length;

                // Splitting into the first character and the remainder relies on the non-empty
                // check, which makes Laenge at least 1. For a one-character value the remainder is
                // empty, so "a" becomes "A".
                tVorname = Vorname.Substring(0, 1);
                Vor = Vorname.Substring(1, Laenge - 1);

                this.EAnsprechpartnerStrasse.Text = (tVorname.ToUpper()) + Vor;
            }
        }
        
        /// <summary>
        /// Applies the same first-letter capitalisation as EAnsprechpartnerStrasseExit to the
        /// contact person's first-name edit.
        /// </summary>
        public void EAnsprechpartnerVornameExit(Object Sender)
        {
            String Vorname;
            String tVorname;
            String Vor;
            Int32 Laenge;

            Vorname = SysUtils.Trim(this.EAnsprechpartnerVorname.Text);

            if (Vorname != "")
            {
                Vor = SysUtils.Trim(Vorname);

                Laenge = Vor.Length;

                tVorname = Vorname.Substring(0, 1);
                Vor = Vorname.Substring(1, Laenge - 1);

                this.EAnsprechpartnerVorname.Text = (tVorname.ToUpper()) + Vor;
            }
        }

        /// <summary>
        /// Applies the same first-letter capitalisation to the birthplace edit.
        /// </summary>
        public void EKundeGeburtsortExit(Object Sender)
        {
            String Vorname;
            String tVorname;
            String Vor;
            Int32 Laenge;

            Vorname = SysUtils.Trim(this.EKundeGeburtsort.Text);

            if (Vorname != "")
            {
                Vor = SysUtils.Trim(Vorname);

                Laenge = Vor.Length;

                tVorname = Vorname.Substring(0, 1);
                Vor = Vorname.Substring(1, Laenge - 1);

                this.EKundeGeburtsort.Text = (tVorname.ToUpper()) + Vor;
            }
        }

        /// <summary>
        /// Applies the same first-letter capitalisation to the customer street edit.
        /// </summary>
        public void EKundeStrasseExit(Object Sender)
        {
            String Vorname;
            String tVorname;
            String Vor;
            Int32 Laenge;

            Vorname = SysUtils.Trim(this.EKundeStrasse.Text);

            if (Vorname != "")
            {
                Vor = SysUtils.Trim(Vorname);

                Laenge = Vor.Length;

                tVorname = Vorname.Substring(0, 1);
                Vor = Vorname.Substring(1, Laenge - 1);

                this.EKundeStrasse.Text = (tVorname.ToUpper()) + Vor;
            }
        }
        /// <summary>
        /// Applies the same first-letter capitalisation to the company edit. Only the first letter
        /// changes, so "gmbh test" becomes "Gmbh test".
        /// </summary>
        public void EKundeFirmaExit(Object Sender)
        {
            String Vorname;
            String tVorname;
            String Vor;
            Int32 Laenge;

            Vorname = SysUtils.Trim(this.EKundeFirma.Text);

            if (Vorname != "")
            {
                Vor = SysUtils.Trim(Vorname);

                Laenge = Vor.Length;

                tVorname = Vorname.Substring(0, 1);
                Vor = Vorname.Substring(1, Laenge - 1);

                this.EKundeFirma.Text = (tVorname.ToUpper()) + Vor;
            }
        }

        /// <summary>
        /// Applies the same first-letter capitalisation to the customer first-name edit.
        /// </summary>
        public void EKundeVornameExit(Object Sender)
        {
            String Vorname;
            String tVorname;
            String Vor;
            Int32 Laenge;

            Vorname = SysUtils.Trim(this.EKundeVorname.Text);

            if (Vorname != "")
            {
                Vor = SysUtils.Trim(Vorname);

                Laenge = Vor.Length;

                tVorname = Vorname.Substring(0, 1);
                Vor = Vorname.Substring(1, Laenge - 1);

                this.EKundeVorname.Text = (tVorname.ToUpper()) + Vor;
            }
        }

        public void TSKostenrahmenShow(Object Sender)
        {
        }

        /// <summary>
        /// Lists the processes of the customer in DBGrid1's current row, then swaps the detail
        /// panel for the process panel.
        /// </summary>
        public void IKundeVorgangClick(Object Sender)
        {
            String VO;

            // Column 1 of the current grid row supplies the customer key that filters both halves
            // of the query.
            VO = SysUtils.Trim(this.DBGrid1.get_Fields(1).Text);



            // The UNION joins the live VORGANG table with VORGANG_ARCHIV, so current and archived
            // processes appear in one list, and UNION drops rows that are identical in both
            // halves. Each half has its own placeholder, KDID1 and KDID2, so the same key is bound
            // twice below.
            var str = "Select Distinct \"VORGANG\".\"LF_NR\",\"VORGANG_ID_PK\",\"VOM\",\"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"VORGANG_REISEZIEL\".\"REISEZIEL\",\"VORGANG_STATUS\".\"STATUS_NAME\"" +
                        "from \"VORGANG\", \"KUNDE\", \"VORGANG_REISEZIEL\", \"VORGANG_STATUS\" where (\"VORGANG\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\")" +
                        "and (\"VORGANG\".\"REISEZIEL_ID_FK_ZIEL\"=\"VORGANG_REISEZIEL\".\"VORGANG_REISEZIEL_ID_PK\")and(\"VORGANG\".\"VORGANG_STATUS_ID_FK\"=\"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\")and (\"VORGANG\".\"KD_ID_FK\"=:KDID1) UNION" +
                        " Select Distinct \"VORGANG_ARCHIV\".\"LF_NR\",\"VORGANG_ID_PK\",\"VOM\",\"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"VORGANG_REISEZIEL\".\"REISEZIEL\",\"VORGANG_STATUS\".\"STATUS_NAME\"" +
                        "from \"VORGANG_ARCHIV\", \"KUNDE\", \"VORGANG_REISEZIEL\", \"VORGANG_STATUS\" where (\"VORGANG_ARCHIV\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\")" +
                        "and (\"VORGANG_ARCHIV\".\"REISEZIEL_ID_FK_ZIEL\"=\"VORGANG_REISEZIEL\".\"VORGANG_REISEZIEL_ID_PK\")and(\"VORGANG_ARCHIV\".\"VORGANG_STATUS_ID_FK\"=\"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\")and (\"VORGANG_ARCHIV\".\"KD_ID_FK\"=:KDID2)";

            Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeVorgang.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeVorgang.CommandText = str;
            // The parameters are looked up by name only after CommandText is assigned, because the
            // ADO data set builds its parameter list from the command text. The data set is
            // reopened only after both values are set.
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeVorgang.Parameters.ParamByName("KDID1").Value = VO;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeVorgang.Parameters.ParamByName("KDID2").Value = VO;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeVorgang.Active = true;

            PKundendetail.Visible = false;
            PKundeVorgang.Visible = true;
        }

        /// <summary>
        /// Swaps back to the detail panel without reloading any data, which reverses
        /// IKundeVorgangClick.
        /// </summary>
        public void IKundendetailClick(Object Sender)
        {
            PKundendetail.Visible = true;
            PKundeVorgang.Visible = false;
        }

        /// <summary>
        /// Removes the participant row selected in the assigned-participants grid. It then reloads
        /// that grid for the current service.
        /// </summary>
        public void BitBtnLeistungReiseteilnehmerLoeschenClick(Object Sender)
        {
            String LR;
            TStrings Sl;

            // Column 0 of the selected assigned row holds LEISTUNG_REISENDE_ID_PK, the key the
            // delete statement matches.
            LR = SysUtils.Trim(this.DBGridLeistungReisendeZugeordnet.get_Fields(0).Text);

            // Nothing is deleted or reloaded while the service ID edit is blank.
            if (SysUtils.Trim(this.ELeistungLeistung_ID.Text) != "")
            {
                Sl = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL;
                Sl.Clear();
                Sl.Add("Delete from \"LEISTUNG_REISENDE\" where \"LEISTUNG_REISENDE_ID_PK\"=:LR");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LR").Value = LR;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();

                // The assigned-participants data set is reopened with the same service filter used
                // after an insert, so the deleted row disappears from the grid.
                Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.CommandText = "Select \"LEISTUNG_REISENDE_ID_PK\",\"NAME1\",\"NAME2\",\"KD_ID_FK\",\"KD_AP_FK\" from \"LEISTUNG_REISENDE\" where \"LEISTUNG_ID_FK\"=:LEISTUNG";
                Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Parameters.ParamByName("LEISTUNG").Value = SysUtils.Trim(this.ELeistungLeistung_ID.Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Active = true;
            }
        }
        /// <summary>
        /// Assigns the selected traveller of the current process to the current service as a new
        /// LEISTUNG_REISENDE row. A duplicate check first depends on whether the traveller is a
        /// customer, a contact person or a row marked "X".
        /// </summary>
        public void BitBtnLeistungReiseteilnehmerEinfuegenClick(Object Sender)
        {
            TADOQuery Q;
            TStrings Sl;
            // Anzahl starts at 0, which is the value that allows the insert.
            Int32 Anzahl = new Int32();
            String LeLeId;

            // When the process has no travellers, the handler does nothing.
            if (Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.RecordCount != 0)
            {
                String Kontaktperson;
                String Laufnummer;
                String Name1;
                String Name2;
                String KDID;
                String APID;

                LeLeId = SysUtils.Trim(this.ELeistungLeistung_ID.Text);
                Laufnummer = SysUtils.Trim(this.LVorgang3.Caption);
                // The process number is taken from the label caption after its first 8 characters.
                // For example, "Vorgang: 1234" gives " 1234", which trims to "1234". A caption
                // shorter than 8 characters makes Substring throw ArgumentOutOfRangeException.
                Laufnummer = SysUtils.Trim(Laufnummer.Substring(8));
                // Columns 1 to 5 of the traveller grid supply the two name parts, the customer
                // key, the contact person key and the marker column.
                Name1 = SysUtils.Trim(this.DBGridLeistungReisende.get_Fields(1).Text);
                Name2 = SysUtils.Trim(this.DBGridLeistungReisende.get_Fields(2).Text);
                KDID = SysUtils.Trim(this.DBGridLeistungReisende.get_Fields(3).Text);
                APID = SysUtils.Trim(this.DBGridLeistungReisende.get_Fields(4).Text);
                Kontaktperson = SysUtils.Trim(this.DBGridLeistungReisende.get_Fields(5).Text);

                if (LeLeId != "")
                {
                    // In the first two branches an existing row blocks the insert, as Anzahl takes
                    // the record count. The third forces Anzahl to 0. When no branch matches,
                    // Anzahl keeps its initial 0, so the insert also runs.
                    if (KDID != "" && APID == "" && Kontaktperson == "")
                    {
                        // Customer without a contact person: an existing row with this customer
                        // key for the same service counts as a duplicate.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LEISTUNG_REISENDE_ID_PK\" from \"LEISTUNG_REISENDE\" where \"LEISTUNG_ID_FK\"=:LEISTUNG"

                            + " and \"KD_ID_FK\"=:KDID");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LEISTUNG").Value = LeLeId;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KDID").Value = KDID;

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                        Anzahl = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
                    }
                    else
                        if (KDID != "" && APID != "" && Kontaktperson == "")
                        {
                            // Contact person: the duplicate check matches the contact key KD_AP_FK
                            // instead of the customer key.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LEISTUNG_REISENDE_ID_PK\" from \"LEISTUNG_REISENDE\" where \"LEISTUNG_ID_FK\"=:LEISTUNG"

                                + " and \"KD_AP_FK\"=:APID");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LEISTUNG").Value = LeLeId;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("APID").Value = APID;

                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                            Anzahl = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
                        }
                        else
                            if (KDID != "" && APID == "" && Kontaktperson == "X")
                            {
                                // Rows marked "X": the query is opened, but its record count is
                                // not used and Anzahl is set to 0. Such a traveller is therefore
                                // inserted even when rows already exist for the service.
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LEISTUNG_REISENDE_ID_PK\" from \"LEISTUNG_REISENDE\" where \"LEISTUNG_ID_FK\"=:LEISTUNG");
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LEISTUNG").Value = LeLeId;

                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                                Anzahl = 0;
                            }
                    // The insert runs only when the chosen check found no matching row, or when no
                    // check applied.
                    if (Anzahl == 0)
                    {
                        Q = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                        Sl = Q.SQL;
                        Sl.Clear();
                        Sl.Add("Insert into \"LEISTUNG_REISENDE\" (\"VORGANG_ID_FK\",\"KD_AP_FK\",\"KD_ID_FK\",\"NAME1\",\"NAME2\",\"LEISTUNG_ID_FK\")");
                        Sl.Add("VALUES (:VORGANG,:APID,:KDID,:NAME1,:NAME2,:LEISTUNG)");
                        // The process number read from the label caption is stored as
                        // VORGANG_ID_FK.
                        Q.Parameters.ParamByName("VORGANG").Value = Laufnummer;
                        Q.Parameters.ParamByName("APID").Value = APID;
                        Q.Parameters.ParamByName("KDID").Value = KDID;
                        Q.Parameters.ParamByName("NAME1").Value = Name1;
                        Q.Parameters.ParamByName("NAME2").Value = Name2;
                        Q.Parameters.ParamByName("LEISTUNG").Value = LeLeId;
                        Q.ExecSQL();
                    }

                    APID = "";
                    KDID = "";
                    Kontaktperson = "";

                    // The assigned-participants grid is reloaded whether or not a row was
                    // inserted, so it always shows the service's current rows.
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.CommandText = "Select \"LEISTUNG_REISENDE_ID_PK\",\"NAME1\",\"NAME2\",\"KD_ID_FK\",\"KD_AP_FK\" from \"LEISTUNG_REISENDE\" where \"LEISTUNG_ID_FK\"=:LEISTUNG";
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Parameters.ParamByName("LEISTUNG").Value = LeLeId;
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Active = true;
                }
            }
        }

        /// <summary>
        /// Validates the typed travel type against KUNDEN_REISETYP by exact name match.
        /// </summary>
        public void EVorgangReisetypExit(Object Sender)
        {
            if (SysUtils.Trim(this.EVorgangReisetyp.Text) != "")
            {
                String RT;
                String S;

                RT = SysUtils.Trim(this.EVorgangReisetyp.Text);

                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME\",\"KUNDEN_REISETYP_ID_PK\" from \"KUNDEN_REISETYP\" where \"NAME\"=:RT");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("RT").Value = RT;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

                // The record count is turned into a string and compared with "0", which has the
                // same effect as testing the count for zero.
                S = SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);

                if (S != "0")
                {
                    // On a match, the edit is reset to the stored name and the ID edit gets its
                    // primary key. If several rows share the name, the first row returned is used.
                    this.EVorgangReisetyp.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    this.EVorgang_Reisetyp_ID.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                }
                else
                    if (Vorgang == true)
                    {
                        Dialogs.ShowMessage("Reisetyp nicht vorhanden!");
                        this.EVorgangReisetyp.Text = "";
                        this.EVorgang_Reisetyp_ID.Text = "";
                        this.EVorgangReisetyp.SetFocus();
                    }
            }
        }
    }
}
