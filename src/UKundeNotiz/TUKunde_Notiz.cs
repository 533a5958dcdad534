/*
 * Drives the customer-notes panel of the main form: it switches the form into note mode, fills its
 * pick lists, shows the newest note's category and author, and reads, creates and updates rows of
 * KUNDE_NOTIZ_RELATION. All state lives elsewhere, in the main form's controls and flags and in
 * two shared datasets of the data module. ADOQAllgemain is reused for every lookup and write, each
 * time by closing it, replacing its SQL, setting parameters and reopening it. ADODSKundeNotiz
 * backs the notes list. Notiz_Detail runs first to set KdNummer and EKunde_ID4. Notiz_Neu or
 * Notiz_Bearbeiten unlock the editors, then Notiz_Speichern or Notiz_Abbrechen lock them again.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace UKundeNotiz
{
	[TUnitNameAttribute("UKundeNotiz")]
	public class TUKunde_Notiz : TDataModule
	{
        /// <summary>
        /// Prepares the notes view for one customer. It takes the customer ID from whichever view
        /// was active, makes note mode the only active view flag, blanks the editor fields and
        /// reloads the author and category lists. It then finds the customer's newest note to
        /// preset the category and author boxes and open the notes list.
        /// </summary>
        public void Notiz_Detail()
        {
            bool on = true;
            // The search box is reset so that the only search criterion offered in note mode is
            // the subject ("Betreff").
            Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Clear();
            Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("Betreff");
            Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text = "Betreff";
            string strLFNR;
            // The source of the customer ID depends on which view was active before. In the detail
            // view it comes from the edit boxes, in the list view from grid columns 1 (ID) and 0,
            // and in the contact-person view from EKunde_ID. If none of the three flags is set,
            // KdNummer and EKunde_ID4 keep their earlier values. These flags must be read here,
            // before the block below clears them.
            if(Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Detail == on)
            {
                Hauptformular.Units.Hauptformular.FHauptformular.KdNummer = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeNummer.Text);
                strLFNR = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeLF_NR.Text);
                // EKunde_ID4 holds the customer ID that Notiz_Anzeigen and Notiz_Speichern later
                // use to reload the list, so it is set in step with KdNummer.
                Hauptformular.Units.Hauptformular.FHauptformular.EKunde_ID4.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeNummer.Text);
            }
            else if(Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Liste == on)
            {
                Hauptformular.Units.Hauptformular.FHauptformular.KdNummer = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGrid1.get_Fields(1).Text);
                strLFNR = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGrid1.get_Fields(0).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EKunde_ID4.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGrid1.get_Fields(1).Text);
            }
            else if(Hauptformular.Units.Hauptformular.FHauptformular.Kunde_AP == on)
            {
                Hauptformular.Units.Hauptformular.FHauptformular.KdNummer = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKunde_ID.Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EKunde_ID4.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKunde_ID.Text);
            }
            // Every view flag except Kunde_Notiz is cleared, so the main form treats note mode as
            // the single active view. A new view flag on the form would need to be added to this
            // list as well.
            Hauptformular.Units.Hauptformular.FHauptformular.Filiale = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Detail = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Kunde_AP = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Notiz = on;
            Hauptformular.Units.Hauptformular.FHauptformular.Unterkunft = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Termin = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter_AP = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter_Detail = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Bank = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Auszug_Detail = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Parameter = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Liste = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Vorgang_Liste = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Vorgang_Leistung = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangReisende = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter_Liste = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter_Prov = false;
            Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartDetail = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = false;
            Hauptformular.Units.Hauptformular.FHauptformular.UntekunftListe = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Leistung_Liste = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Kontenrahmen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.AuszugListe = false;
            Hauptformular.Units.Hauptformular.FHauptformular.startpanel = false;
            Hauptformular.Units.Hauptformular.FHauptformular.TerminVorgangAnzeigen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangAnzeigen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Barverkauf = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Serviceentgelt = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Barverkauf_Liste = false;
            Hauptformular.Units.Hauptformular.FHauptformular.KontorahmenKategorie = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangAbbrechen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Abfahrt_Liste = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Abfahrt_Detail = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamUStVoll = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamUStHalb = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgelt100 = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgelt25 = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgelt5 = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgeltSteuerfrei = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamUmbuchungskonto = false;

            // The editor starts empty with today's date. An empty EKD_Notiz_ID is what makes
            // Notiz_Speichern insert rather than update.
            Hauptformular.Units.Hauptformular.FHauptformular.REKD_Notiz.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Betreff.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Notiz_ID.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Notiz_Datum.Text = SysUtils.DateToStr(SysUtils.Now());

            // The notes dataset is closed up front and reopened only when the customer has at
            // least one note, so a customer without notes leaves it closed.
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.Active = false;

            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            // On every reuse of ADOQAllgemain, parameters are assigned only after the new SQL text
            // is added, because the Parameters collection is built from that text.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Items.Clear();
            // Fills the author drop-down with every user name from VERWALTUNG_MITARBEITER, in the
            // order the database returns them.
            while(!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
            {
                Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("USER_NAME").AsString));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
            }
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KATEGORIE_ID_PK\",\"KATEGORIENAME\"from \"KUNDE_NOTIZ_KATEGORIE\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            Hauptformular.Units.Hauptformular.FHauptformular.ComBKundeNotizKategorie.Items.Clear();
            while(!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
            {
                // Only column 1, the category name, is shown in the list. The ID in column 0 is
                // looked up again by name when saving.
                Hauptformular.Units.Hauptformular.FHauptformular.ComBKundeNotizKategorie.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
            }
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Finding the newest note takes two steps: first the latest DATUM for this customer,
            // then the highest LF_NR on that date. For example, notes 7 on one day and 9 and 12 on
            // a later day give the later date first and then LF_NR 12.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"DATUM\") from \"KUNDE_NOTIZ_RELATION\" where \"KD_ID_FK\"=:KD_ID");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KD_ID").Value = Hauptformular.Units.Hauptformular.FHauptformular.KdNummer;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // With no notes, MAX returns NULL, so this text is empty and the following query
            // matches no rows.
            string strdatum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"LF_NR\") from \"KUNDE_NOTIZ_RELATION\" where \"KD_ID_FK\"=:KD_ID" + " and \"DATUM\" =" + ":DATUM");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KD_ID").Value = Hauptformular.Units.Hauptformular.FHauptformular.KdNummer;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("DATUM").Value = strdatum;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            string strLF_NR = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
            // An empty result means the customer has no notes. The category box, the author box
            // and the notes list are then left as cleared above.
            if(strLF_NR != "")
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // The category name of the note found above is fetched through its
                // KATEGORIE_ID_FK. Only LF_NR restricts the join.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDE_NOTIZ_KATEGORIE\".\"KATEGORIENAME\" from \"KUNDE_NOTIZ_KATEGORIE\",\"KUNDE_NOTIZ_RELATION\" where (\"KUNDE_NOTIZ_KATEGORIE\".\"KATEGORIE_ID_PK\" = \"KUNDE_NOTIZ_RELATION\".\"KATEGORIE_ID_FK\") and (\"KUNDE_NOTIZ_RELATION\".\"LF_NR\"=:LF_NR" + ")");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LF_NR").Value = strLF_NR;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                string strkategoriename = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.ComBKundeNotizKategorie.Text = strkategoriename;
                // Same list query as in Notiz_Anzeigen and Notiz_Speichern: date, number, subject,
                // author ID, category name and user name, joined across three tables and ordered
                // newest number first. The inner joins drop any note whose category or author has
                // no matching row.
                string strSQL1 = "Select \"KUNDE_NOTIZ_RELATION\".\"DATUM\",\"KUNDE_NOTIZ_RELATION\".\"LF_NR\",\"KUNDE_NOTIZ_RELATION\".\"BETREFF\",\"KUNDE_NOTIZ_RELATION\".\"USER_ID_FK\",\"KUNDE_NOTIZ_KATEGORIE\".\"KATEGORIENAME\",\"VERWALTUNG_MITARBEITER\".\"USER_NAME\"";
                string strCommand2 = "  from \"KUNDE_NOTIZ_RELATION\",\"KUNDE_NOTIZ_KATEGORIE\",\"VERWALTUNG_MITARBEITER\" where (\"KUNDE_NOTIZ_RELATION\".\"KATEGORIE_ID_FK\" = \"KUNDE_NOTIZ_KATEGORIE\".\"KATEGORIE_ID_PK\") and ";
                string strCommand3 = "(\"KUNDE_NOTIZ_RELATION\".\"USER_ID_FK\" =\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\") and (\"KUNDE_NOTIZ_RELATION\".\"KD_ID_FK\" = :KD_ID" + ") order by \"KUNDE_NOTIZ_RELATION\".\"LF_NR\" DESC";
                Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.CommandText = strSQL1 + strCommand2 + strCommand3;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.Parameters.ParamByName("KD_ID").Value = Hauptformular.Units.Hauptformular.FHauptformular.KdNummer;
                // After opening, the current record is the first row, the one with the highest
                // LF_NR. The field checks below therefore refer to that row.
                Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.Active = true;
                // Field index 3 is USER_ID_FK in the select list above. An empty value leaves the
                // author box blank.
                if(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.Fields.get_Fields(3).Text) != "")
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_PK\"=:MITARBEITER_ID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MITARBEITER_ID").Value = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.Fields.get_Fields(3).Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // If no user matches that ID, the author box is cleared instead of keeping a
                    // stale name.
                    if(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                    {
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    }
                    else
                    {
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Text = "";
                    }
                }
                else
                {
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Text = "";
                }
            }
        }

        /// <summary>
        /// Reloads the notes list for the customer ID held in EKunde_ID4. Any exception raised
        /// while setting up or opening the dataset is caught and ignored, so the caller gets no
        /// signal if loading fails.
        /// </summary>
        public void Notiz_Anzeigen(ref string Kategorie, ref string KD_ID)
        {
            // Works on the shared list dataset itself, not on a copy, so grids bound to
            // ADODSKundeNotiz show the new result.
            TADODataSet adoquery = Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz;
            try
            {
                adoquery.Active = false;
                string strSQL1 = "Select \"KUNDE_NOTIZ_RELATION\".\"DATUM\",\"KUNDE_NOTIZ_RELATION\".\"LF_NR\",\"KUNDE_NOTIZ_RELATION\".\"BETREFF\",\"KUNDE_NOTIZ_RELATION\".\"USER_ID_FK\",\"KUNDE_NOTIZ_KATEGORIE\".\"KATEGORIENAME\",\"VERWALTUNG_MITARBEITER\".\"USER_NAME\"";
                string strCommand2 = "  from \"KUNDE_NOTIZ_RELATION\",\"KUNDE_NOTIZ_KATEGORIE\",\"VERWALTUNG_MITARBEITER\" where (\"KUNDE_NOTIZ_RELATION\".\"KATEGORIE_ID_FK\" = \"KUNDE_NOTIZ_KATEGORIE\".\"KATEGORIE_ID_PK\") and ";
                string strCommand3 = "(\"KUNDE_NOTIZ_RELATION\".\"USER_ID_FK\" =\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\") and (\"KUNDE_NOTIZ_RELATION\".\"KD_ID_FK\" = :KD_ID" + ") order by \"KUNDE_NOTIZ_RELATION\".\"LF_NR\" DESC";
                adoquery.CommandText = strSQL1 + strCommand2 + strCommand3;
                adoquery.Parameters.ParamByName("KD_ID").Value = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKunde_ID4.Text);
                adoquery.Active = true;
            }
            catch (System.Exception)
            {
            }

        }
        /// <summary>
        /// Starts a new note. It unlocks subject, text and category, clears the editor and the note
        /// ID so that saving inserts, and stamps today's date. The author is fixed to the logged-in
        /// user: the box is disabled and filled by looking up FHauptformular.User as a
        /// MITARBEITER_ID_PK.
        /// </summary>
        public void Notiz_Neu()
        {
            Hauptformular.Units.Hauptformular.FHauptformular.KundeNotizBearbeiten = true;
            Hauptformular.Units.Hauptformular.FHauptformular.REKD_Notiz.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Betreff.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ComBKundeNotizKategorie.Enabled = true;
            Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Enabled = false;
            Hauptformular.Units.Hauptformular.FHauptformular.REKD_Notiz.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Betreff.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Notiz_ID.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Notiz_Datum.Text = SysUtils.DateToStr(SysUtils.Now());
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_PK\"=:MITARBEITER_ID");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MITARBEITER_ID").Value = Hauptformular.Units.Hauptformular.FHauptformular.User;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // If no user row matches, the dataset is empty and the author text becomes empty,
            // which Notiz_Speichern rejects with its "Mitarbeiter" message.
            Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
        }
        /// <summary>
        /// Validates the editor and then inserts or updates one note. The checks run in this order:
        /// a subject is present, the category name resolves to an ID, an author name is selected,
        /// and that name resolves to a user ID. The first failure shows a message and returns
        /// without writing anything. Afterwards the editors are locked again and the notes list is
        /// reloaded.
        /// </summary>
        public void Notiz_Speichern(ref string Kategorie, ref string KD_ID)
        {
            string strValue1 = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.REKD_Notiz.Text);
            string strValue2 = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKD_Betreff.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // The category lookup runs before the subject check, so ADOQAllgemain is reopened even
            // when the subject turns out to be missing.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KATEGORIE_ID_PK\" from \"KUNDE_NOTIZ_KATEGORIE\" where \"KATEGORIENAME\"=:KATEGORIENAME");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KATEGORIENAME").Value = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBKundeNotizKategorie.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            if(strValue2 == "")
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Keine Betreff angegeben!");
                Hauptformular.Units.Hauptformular.FHauptformular.EKD_Betreff.SetFocus();
                return;
            }
            // A typed category name that matches no row leaves the dataset empty, and field 0 then
            // reads as an empty string. This covers both an empty box and an unknown name.
            if(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) == "")
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Keine Kategorie angegeben!");
                return;
            }
            string strKategorieID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
            if(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Text) == "")
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Mitarbeiter muß ausgewählt werden!");
                Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.SetFocus();
                return;
            }
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // The author is stored by ID, so the selected user name is mapped back to
            // MITARBEITER_ID_PK. If two users share a name, the first row returned is used.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"MITARBEITER_ID_PK\" from \"VERWALTUNG_MITARBEITER\" where \"USER_NAME\"=:USER_NAME");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("USER_NAME").Value = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            if(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Keine Mitarbeiter angegeben!");
                return;
            }
            string strMitarbeiterID = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
            // An empty note ID marks a new note: Notiz_Neu and Notiz_Detail clear it. Otherwise
            // the field holds the LF_NR of the note being edited.
            if(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKD_Notiz_ID.Text) == "")
            {
                string strDatum = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKD_Notiz_Datum.Text);
                TADOQuery adoquery = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                TStrings queryText = adoquery.SQL;
                queryText.Clear();
                // LF_NR is not in the column list, so the database supplies it for new rows. KD_ID
                // comes from the caller's parameter, not from KdNummer or EKunde_ID4, so the
                // caller must pass the same customer the list is showing.
                queryText.Add("Insert Into \"KUNDE_NOTIZ_RELATION\" (\"KD_ID_FK\",\"DATUM\",\"KATEGORIE_ID_FK\",\"BETREFF\",\"NOTIZ\",\"GEAENDERT\",\"USER_ID_FK\") values (:KD_ID,:DATUM,:KATEGORIE_ID,:BETREFF,:NOTIZ,:GEAENDERT,:USER_ID)");
                adoquery.Parameters.ParamByName("KD_ID").Value = KD_ID;
                adoquery.Parameters.ParamByName("DATUM").Value = strDatum;
                adoquery.Parameters.ParamByName("KATEGORIE_ID").Value = strKategorieID;
                adoquery.Parameters.ParamByName("BETREFF").Value = strValue2;
                adoquery.Parameters.ParamByName("NOTIZ").Value = strValue1;
                // On insert the change date equals the note date taken from the date field, not
                // the moment of saving.
                adoquery.Parameters.ParamByName("GEAENDERT").Value = strDatum;
                adoquery.Parameters.ParamByName("USER_ID").Value = strMitarbeiterID;
                adoquery.ExecSQL();
            }
            else
            {
                string strLFNR = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKD_Notiz_ID.Text);
                TADOQuery adoquery = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                TStrings queryText = adoquery.SQL;
                queryText.Clear();
                // On update the change date is today's date, written into the SQL as a quoted
                // literal in the session's date format, while every other value is passed as a
                // parameter. DATUM and KD_ID_FK are left unchanged.
                queryText.Add("Update \"KUNDE_NOTIZ_RELATION\" Set \"BETREFF\"=:BETREFF" + ",\"NOTIZ\"=:NOTIZ" + ",\"GEAENDERT\"=" + "'" + SysUtils.DateToStr(SysUtils.Now()) + "'" + ",\"USER_ID_FK\"=:USER_ID" + ",\"KATEGORIE_ID_FK\"=:KATEGORIE_ID");
                // The update is keyed only on LF_NR, so it affects exactly the note whose number
                // is in EKD_Notiz_ID.
                queryText.Add("where \"LF_NR\"=:LF_NR");
                adoquery.Parameters.ParamByName("BETREFF").Value = strValue2;
                adoquery.Parameters.ParamByName("NOTIZ").Value = strValue1;
                adoquery.Parameters.ParamByName("USER_ID").Value = strMitarbeiterID;
                adoquery.Parameters.ParamByName("KATEGORIE_ID").Value = strKategorieID;
                adoquery.Parameters.ParamByName("LF_NR").Value = strLFNR;
                adoquery.ExecSQL();
            }
            // The locked state here matches Notiz_Abbrechen, so after a successful save the form
            // is back in read mode.
            Hauptformular.Units.Hauptformular.FHauptformular.KundeNotizBearbeiten = false;
            Hauptformular.Units.Hauptformular.FHauptformular.REKD_Notiz.ReadOnly = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Betreff.ReadOnly = true;
            Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Enabled = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ComBKundeNotizKategorie.Enabled = false;
            string strSQL1 = "Select \"KUNDE_NOTIZ_RELATION\".\"DATUM\",\"KUNDE_NOTIZ_RELATION\".\"LF_NR\",\"KUNDE_NOTIZ_RELATION\".\"BETREFF\",\"KUNDE_NOTIZ_RELATION\".\"USER_ID_FK\",\"KUNDE_NOTIZ_KATEGORIE\".\"KATEGORIENAME\",\"VERWALTUNG_MITARBEITER\".\"USER_NAME\"";
            string strCommand2 = "  from \"KUNDE_NOTIZ_RELATION\",\"KUNDE_NOTIZ_KATEGORIE\",\"VERWALTUNG_MITARBEITER\" where (\"KUNDE_NOTIZ_RELATION\".\"KATEGORIE_ID_FK\" = \"KUNDE_NOTIZ_KATEGORIE\".\"KATEGORIE_ID_PK\") and ";
            string strCommand3 = "(\"KUNDE_NOTIZ_RELATION\".\"USER_ID_FK\" =\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\") and (\"KUNDE_NOTIZ_RELATION\".\"KD_ID_FK\" = :KD_ID" + ") order by \"KUNDE_NOTIZ_RELATION\".\"LF_NR\" DESC";
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.CommandText = strSQL1 + strCommand2 + strCommand3;
            // The list is reloaded with EKunde_ID4, the ID that Notiz_Detail set, so the newly
            // saved or changed row shows up.
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.Parameters.ParamByName("KD_ID").Value = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKunde_ID4.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeNotiz.Active = true;
        }
        /// <summary>
        /// Unlocks subject, text and category for the note already loaded, keeping its content and
        /// its LF_NR so that saving updates it. The author box is overwritten with the logged-in
        /// user's name, so a saved edit records the editing user as USER_ID_FK. Unlike Notiz_Neu,
        /// it does not change the author box's Enabled state.
        /// </summary>
        public void Notiz_Bearbeiten()
        {
            Hauptformular.Units.Hauptformular.FHauptformular.KundeNotizBearbeiten = true;
            Hauptformular.Units.Hauptformular.FHauptformular.REKD_Notiz.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Betreff.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ComBKundeNotizKategorie.Enabled = true;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_PK\"=:MITARBEITER_ID");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MITARBEITER_ID").Value = Hauptformular.Units.Hauptformular.FHauptformular.User;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
        }
        /// <summary>
        /// Leaves edit mode and locks the editors. Typed changes are not reverted and nothing is
        /// reloaded, so the fields keep showing the unsaved text until another note is loaded.
        /// </summary>
        public void Notiz_Abbrechen()
        {
            Hauptformular.Units.Hauptformular.FHauptformular.KundeNotizBearbeiten = false;
            Hauptformular.Units.Hauptformular.FHauptformular.REKD_Notiz.ReadOnly = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Betreff.ReadOnly = true;
            Hauptformular.Units.Hauptformular.FHauptformular.ComBKundeNotizKategorie.Enabled = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Enabled = false;
        }
        public void Notiz_Loeschen()
        {
        }
        
        /// <summary>
        /// Forces the class constructor of UKundeNotiz.Units.UKundeNotiz to run before this type is
        /// first used, so that unit's static state is set up first.
        /// </summary>
        static TUKunde_Notiz()
        {
            RuntimeHelpers.RunClassConstructor(typeof(UKundeNotiz.Units.UKundeNotiz).TypeHandle);
        }
        /// <summary>
        /// Plain owner constructor. All setup is left to the TDataModule base.
        /// </summary>
        public TUKunde_Notiz(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// Maps to the CreateNew constructor of the base data module and passes both extra
		/// arguments through unchanged.
		/// </summary>
		[Borland.Delphi.TIdentifier("CreateNew")]
		public TUKunde_Notiz(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((TCreateNewDataModule) 0)] TCreateNewDataModule a) : base(AOwner, Dummy, a)
		{
		}

		/// <summary>
		/// Metaclass object for TUKunde_Notiz, used where the runtime creates or identifies the
		/// type through its class reference rather than by a direct constructor call.
		/// </summary>
		public new class Meta : TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				// Records the type handle, so this metaclass describes TUKunde_Notiz and not the
				// base TDataModule.
				FInstanceTypeHandle = typeof(TUKunde_Notiz).TypeHandle;
			}
		}
	}
}
