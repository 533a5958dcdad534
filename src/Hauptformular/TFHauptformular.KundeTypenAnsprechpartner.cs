/*
 * Event handlers on the main form link customers to customer types and travel types, copy the
 * selected passport, vehicle and bank rows into edit boxes, and prepare the contact-person tab.
 * Writes and lookups all share the single query object DataModule1.ADOQAllgemain: each handler
 * closes it or clears its SQL, puts in new text, and then opens or executes it, so whatever text
 * it held before is lost. After an insert or delete, the matching relation dataset (ADODataSet17
 * or ADODataSet19) is closed, given a fresh CommandText filtered on the form field KdNummer, and
 * reopened, so its grid shows the stored rows. Every value placed inside a quoted SQL literal
 * passes through SqlText first.
 */
namespace Hauptformular
{
    using System;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public partial class TFHauptformular : TForm
    {
        /// <summary>
        /// Deletes the customer-type relation row whose key is in column 0 of the selected
        /// DBGridKundentypRelation row, then reloads ADODataSet17 so the grid lists the types still
        /// linked to the customer held in KdNummer.
        /// </summary>
        public  void  BitBtnKundenKundentypLoeschenClick(Object Sender)
        {
            TADOQuery ADOQAllgemain;
            TStrings ADOQAllgemainSQL;
            string Kundennummeri;
            string zaehlerkt;
            Kundennummeri = SysUtils.Trim(EKundeNummer.Text);
            zaehlerkt = DBGridKundentypRelation.get_Fields(0).Text;
            ADOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
            ADOQAllgemainSQL = ADOQAllgemain.SQL;
            ADOQAllgemainSQL.Clear();
            // The key is read from the grid as text and compared as a quoted literal; SqlText
            // doubles any single quote so the value stays inside one literal.
            ADOQAllgemainSQL.Add("Delete from \"KUNDEMERKMALE_MERKMALE_RELATION\"" + "where \"KD_MERKMALE_RELATION_ID_PK\" ='" + SqlText(zaehlerkt) + "'");
            ADOQAllgemain.ExecSQL();
            // The dataset is deactivated, given new text and activated again, which runs the query
            // again and refreshes the bound grid with the rows left after the delete.
            ADODataSet17.Active = false;
            ADODataSet17.CommandText = "Select \"KD_MERKMALE_RELATION_ID_PK\", \"MERKMALE_ID_FK\", \"KUNDEN_MERKMAL\" from \"KUNDEMERKMALE_MERKMALE_RELATION\"" + "Join \"KUNDEN_MERKMAL\"" + "on \"KUNDEMERKMALE_MERKMALE_RELATION\".\"MERKMALE_ID_FK\"=\"KUNDEN_MERKMAL\".\"KUNDEN_MERKMAL_ID_PK\"" + "where \"KD_ID_FK\"='" + SqlText(KdNummer) + "'";
            ADODataSet17.Active = true;
        }

        /// <summary>
        /// Links the customer type selected in DBGridKundenKundentyp to the customer in
        /// EKundeNummer, but only when no relation row for that pair exists yet, and then refreshes
        /// ADODataSet17 either way.
        /// </summary>
        public  void  BitBtnKundenKundentypHinzufuegenClick(Object Sender)
        {
            TStrings ADOQAllgemainSQL;
            int recc;
            TADOQuery ADOQAllgemain;
            string ktypeid;
            string Kundennummeri;
            Kundennummeri = SysUtils.Trim(EKundeNummer.Text);
            ktypeid = DBGridKundenKundentyp.get_Fields(0).Text;
            // The shared query is closed before its SQL is replaced, and opening it afterwards
            // runs the existence check as a fresh select.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_MERKMALE_RELATION_ID_PK\" from" +
              "\"KUNDEMERKMALE_MERKMALE_RELATION\" where \"MERKMALE_ID_FK\" ='" + SqlText(ktypeid) + "'" + "and \"KD_ID_FK\"=" + "'" + SqlText(Kundennummeri) + "'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // RecordCount is the number of existing relation rows for this type and customer; for
            // example, if type 7 is already linked to customer 1001, the select returns 1 and the
            // insert is skipped, so the pair is never stored twice by this handler.
            recc = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            if (recc == 0)
            {
                // The same query object now receives the insert text; ExecSQL is used because an
                // insert returns no result set.
                ADOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                ADOQAllgemainSQL = ADOQAllgemain.SQL;
                ADOQAllgemainSQL.Clear();
                // The two Add calls make two lines of SQL text; the relation key column is not
                // listed, so its value is left to the database.
                ADOQAllgemainSQL.Add("Insert into \"KUNDEMERKMALE_MERKMALE_RELATION\" (\"KD_ID_FK\",\"MERKMALE_ID_FK\")");
                ADOQAllgemainSQL.Add("VALUES ('" + SqlText(Kundennummeri) + "'" + "," + "'" + SqlText(ktypeid) + "'" + ")");
                ADOQAllgemain.ExecSQL();
            }
            // This refresh runs whether or not a row was inserted, and it filters on KdNummer, not
            // on the trimmed EKundeNummer text used for the insert.
            ADODataSet17.Active = false;
            ADODataSet17.CommandText = "Select \"KD_MERKMALE_RELATION_ID_PK\", \"MERKMALE_ID_FK\", \"KUNDEN_MERKMAL\" from \"KUNDEMERKMALE_MERKMALE_RELATION\"" + "Join \"KUNDEN_MERKMAL\"" + "on \"KUNDEMERKMALE_MERKMALE_RELATION\".\"MERKMALE_ID_FK\"=\"KUNDEN_MERKMAL\".\"KUNDEN_MERKMAL_ID_PK\"" + "where \"KD_ID_FK\"='" + SqlText(KdNummer) + "'";
            ADODataSet17.Active = true;
        }

        /// <summary>
        /// Inserts the text of Edit3 as a new travel-type name when it is not empty, then in every
        /// case reloads the full travel-type list in ADODataSet18 and clears Edit3.
        /// </summary>
        public  void  BitBtnKundenReisetypenAddClick(Object Sender)
        {
            TStrings ADOQAllgemainSQL;

            // Only null or empty text is skipped; text made of spaces passes this check and is
            // inserted as it stands.
            if (!string.IsNullOrEmpty(Edit3.Text))
            {
                TADOQuery ADOQAllgemain;
                ADOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                ADOQAllgemainSQL = ADOQAllgemain.SQL;
                ADOQAllgemainSQL.Clear();
                ADOQAllgemainSQL.Add("Insert into \"KUNDEN_REISETYP\" (\"NAME\")");
                ADOQAllgemainSQL.Add("VALUES ('" + SqlText(Edit3.Text) + "'" + ")");
                ADOQAllgemain.ExecSQL();
            }

            ADODataSet18.Active = false;
            ADODataSet18.CommandText = "Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\"";
            ADODataSet18.Active = true;
            Edit3.Text = "";
        }

        /// <summary>
        /// Deletes the travel-type relation row whose key is in column 0 of the selected
        /// DBGridReisetypRelation row, then reloads ADODataSet19 for the customer in KdNummer.
        /// </summary>
        public  void  BitBtnKundenReisetypenLoeschenClick(Object Sender)
        {
            TADOQuery ADOQAllgemain;
            TStrings ADOQAllgemainSQL;
            string Kundennummeri;
            string zaehlerrt;
            Kundennummeri = SysUtils.Trim(EKundeNummer.Text);
            zaehlerrt = DBGridReisetypRelation.get_Fields(0).Text;
            ADOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
            ADOQAllgemainSQL = ADOQAllgemain.SQL;
            ADOQAllgemainSQL.Clear();
            ADOQAllgemainSQL.Add("Delete from \"KUNDEREISETYP_REISETYP_RELATION\"" + "where \"KD_REISETYP_RELATION_ID_PK\" ='" + SqlText(zaehlerrt) + "'");
            ADOQAllgemain.ExecSQL();
            ADODataSet19.Active = false;
            ADODataSet19.CommandText = "Select \"KD_REISETYP_RELATION_ID_PK\", \"REISETYP_ID_FK\", \"NAME\" from \"KUNDEREISETYP_REISETYP_RELATION\"" + "Join \"KUNDEN_REISETYP\"" + "on \"KUNDEREISETYP_REISETYP_RELATION\".\"REISETYP_ID_FK\"=\"KUNDEN_REISETYP\".\"KUNDEN_REISETYP_ID_PK\"" + "where \"KD_ID_FK\"='" + SqlText(KdNummer) + "'";
            ADODataSet19.Active = true;
        }

        /// <summary>
        /// Links the travel type selected in DBGridKundenReisetypen to the customer in EKundeNummer
        /// only if that pair is not stored yet, then refreshes ADODataSet19; it follows the same
        /// check-then-insert steps as the customer-type handler.
        /// </summary>
        public  void  BitBtnKundenReisetypenHinzufuegenClick(Object Sender)
        {
            TStrings ADOQAllgemainSQL;
            int recc;
            TADOQuery ADOQAllgemain;
            string ktypeid;
            string Kundennummeri;
            Kundennummeri = SysUtils.Trim(EKundeNummer.Text);
            ktypeid = DBGridKundenReisetypen.get_Fields(0).Text;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;

            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_REISETYP_RELATION_ID_PK\" from" +
              "\"KUNDEREISETYP_REISETYP_RELATION\" where \"REISETYP_ID_FK\" ='" + SqlText(ktypeid) + "'" + "and \"KD_ID_FK\"=" + "'" + SqlText(Kundennummeri) + "'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

            // Zero rows means the pair is new; any other count skips the insert.
            recc = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;

            if (recc == 0)
            {
                ADOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                ADOQAllgemainSQL = ADOQAllgemain.SQL;
                ADOQAllgemainSQL.Clear();
                ADOQAllgemainSQL.Add("Insert into \"KUNDEREISETYP_REISETYP_RELATION\" (\"KD_ID_FK\",\"REISETYP_ID_FK\")");
                ADOQAllgemainSQL.Add("VALUES ('" + SqlText(Kundennummeri) + "'" + "," + "'" + SqlText(ktypeid) + "'" + ")");
                ADOQAllgemain.ExecSQL();

            }

            ADODataSet19.Active = false;
            ADODataSet19.CommandText = "Select \"KD_REISETYP_RELATION_ID_PK\", \"REISETYP_ID_FK\", \"NAME\" from \"KUNDEREISETYP_REISETYP_RELATION\"" + "Join \"KUNDEN_REISETYP\"" + "on \"KUNDEREISETYP_REISETYP_RELATION\".\"REISETYP_ID_FK\"=\"KUNDEN_REISETYP\".\"KUNDEN_REISETYP_ID_PK\"" + "where \"KD_ID_FK\"='" + SqlText(KdNummer) + "'";
            ADODataSet19.Active = true;
        }

        /// <summary>
        /// Whenever DataSource14 reports a change, copies the current passport grid row into the
        /// edit boxes, or blanks them when ADODataSet14 has no rows, so values from an earlier
        /// record do not stay on screen.
        /// </summary>
        public  void  DataSource14DataChange(Object Sender, TField Field)
        {
            int rec;

            rec = ADODataSet14.RecordCount;
            if (rec != 0)
            {
                // Grid columns are read by position: 0 is the ID, 1 the number, 2 the place of
                // issue and 3 goes to EReisepass, so changing the grid's column order changes
                // which value lands in which box.
                EReisepassID.Text = SysUtils.Trim(DBGridREISEPASS.get_Fields(0).Text);
                EReisepassNummer.Text = SysUtils.Trim(DBGridREISEPASS.get_Fields(1).Text);
                EReisepassAusstellungsort.Text = SysUtils.Trim(DBGridREISEPASS.get_Fields(2).Text);

                EReisepass.Text = SysUtils.Trim(DBGridREISEPASS.get_Fields(3).Text);
            }
            else
            {
                EReisepassID.Text = "";
                EReisepassNummer.Text = "";
                EReisepassAusstellungsort.Text = "";
                EReisepass.Text = "";

            }

        }

        /// <summary>
        /// Mirrors the current vehicle grid row into the vehicle edit boxes and the rental
        /// checkbox, or clears all of them when ADODataSet12 is empty.
        /// </summary>
        public  void  DataSource12DataChange(Object Sender, TField Field)
        {
            int rec;

            rec = ADODataSet12.RecordCount;
            if (rec != 0)
            {
                EFahrzeugFahrzeugtyp.Text = SysUtils.Trim(DBGridKFZ.get_Fields(1).Text);
                EFahrzeugKennzeichen.Text = SysUtils.Trim(DBGridKFZ.get_Fields(2).Text);
                EFahrzeugLaenge.Text = SysUtils.Trim(DBGridKFZ.get_Fields(3).Text);
                EFahrzeugHoehe.Text = SysUtils.Trim(DBGridKFZ.get_Fields(4).Text);
                EFahrzeugBreite.Text = SysUtils.Trim(DBGridKFZ.get_Fields(5).Text);
                EFahrzeugID.Text = SysUtils.Trim(DBGridKFZ.get_Fields(0).Text);
                // Any non-blank text in column 6 checks CBMietwagen; for example "X" checks it,
                // while "  " trims to empty and leaves it unchecked.
                if (!string.IsNullOrEmpty(SysUtils.Trim(DBGridKFZ.get_Fields(6).Text)))
                {
                    CBMietwagen.Checked = true;

                }
                else
                {
                    CBMietwagen.Checked = false;
                }

            }
            else
            {
                EFahrzeugFahrzeugtyp.Text = "";
                EFahrzeugKennzeichen.Text = "";
                EFahrzeugLaenge.Text = "";
                EFahrzeugHoehe.Text = "";
                EFahrzeugBreite.Text = "";
                EFahrzeugID.Text = "";
                CBMietwagen.Checked = false;
            }
        }

        /// <summary>
        /// Mirrors the current bank-data grid row into the bank edit boxes, or clears them when
        /// ADODataSet5 has no rows.
        /// </summary>
        public  void  DataSource5DataChange(Object Sender, TField Field)
        {
            int rec;
            string Kundennummeri;
            
            rec = ADODataSet5.RecordCount;
            Kundennummeri = SysUtils.Trim(EKundeNummer.Text);
            if (rec != 0)
            {
                // The columns are not read in box order: column 3 fills EBank1, column 1 the
                // account box and column 2 the bank code box.
                EBank_ID.Text = SysUtils.Trim(DBGridKunden_Bankdaten.get_Fields(0).Text);
                EBank1.Text = SysUtils.Trim(DBGridKunden_Bankdaten.get_Fields(3).Text);
                EBankKonto1.Text = SysUtils.Trim(DBGridKunden_Bankdaten.get_Fields(1).Text);
                EBankBlz1.Text = SysUtils.Trim(DBGridKunden_Bankdaten.get_Fields(2).Text);
                EBankBIC1.Text = SysUtils.Trim(DBGridKunden_Bankdaten.get_Fields(4).Text);
                EBankIBAN1.Text = SysUtils.Trim(DBGridKunden_Bankdaten.get_Fields(5).Text);
                EBankInhaber.Text = SysUtils.Trim(DBGridKunden_Bankdaten.get_Fields(6).Text);
            }
            else
            {
                EBank_ID.Text = "";
                EBank1.Text = "";
                EBankKonto1.Text = "";
                EBankBlz1.Text = "";
                EBankBIC1.Text = "";
                EBankIBAN1.Text = "";
                EBankInhaber.Text = "";
            }
        }

        /// <summary>
        /// Runs when the contact-person tab is shown: it takes the customer number from whichever
        /// view was active, resets the view flags to mark this view, sets up the search choices,
        /// loads the customer's contact persons into ADODataSet4, and fills the salutation, title
        /// and country combo boxes.
        /// </summary>
        public  void  TSAnprechpartnerShow(Object Sender)
        {
            // Kunde_Detail is checked before Kunde_Liste, and Kunde_Liste before Kunde_Notiz; when
            // none is true, KdNummer, KD_LFNR and EKunde_ID keep their earlier values, and the
            // Kunde_Notiz branch leaves KD_LFNR unchanged.
            if (Kunde_Detail == true)
            {
                KdNummer = SysUtils.Trim(EKundeNummer.Text);
                KD_LFNR = SysUtils.Trim(EKundeLF_NR.Text);
                EKunde_ID.Text = SysUtils.Trim(EKundeNummer.Text);
            }

            else if (Kunde_Liste == true)
            {
                // In the customer list grid, column 1 holds the customer number and column 0 holds
                // LF_NR.
                KdNummer = SysUtils.Trim(DBGrid1.get_Fields(1).Text);
                KD_LFNR = SysUtils.Trim(DBGrid1.get_Fields(0).Text);
                EKunde_ID.Text = SysUtils.Trim(DBGrid1.get_Fields(1).Text);

            }

            else if (Kunde_Notiz == true)
            {
                KdNummer = SysUtils.Trim(EKunde_ID4.Text);
                EKunde_ID.Text = SysUtils.Trim(EKunde_ID4.Text);

            }

            // Every listed view flag is set to false except Kunde_AP and KundeAPSuche, so other
            // handlers that test these flags see the contact-person view as the active one; a flag
            // not named here keeps its previous value.
            Filiale = false;
            Kunde_Detail = false;
            Kunde_AP = true;
            Kunde_Notiz = false;
            Unterkunft = false;
            Termin = false;
            Vorgang = false;
            Veranstalter_AP = false;
            Veranstalter = false;
            Veranstalter_Detail = false;
            Bank = false;
            Auszug_Detail = false;
            Parameter = false;

            Kunde_Liste = false;
            Vorgang_Liste = false;
            Vorgang_Leistung = false;
            VorgangReisende = false;
            Veranstalter_Liste = false;
            Veranstalter_Prov = false;
            LeistungsartDetail = false;
            ReisezielDetail = false;
            UntekunftListe = false;
            Leistung_Liste = false;
            Mitarbeiter_Liste = false;
            Kontenrahmen = false;
            AuszugListe = false;
            TerminVorgangAnzeigen = false;
            VorgangAnzeigen = false;
            Barverkauf = false;
            Serviceentgelt = false;
            Mitarbeiter_Detail = false;
            Barverkauf_Liste = false;
            KontorahmenKategorie = false;
            VorgangAbbrechen = false;
            Abfahrt_Liste = false;
            Abfahrt_Detail = false;
            ParamUStVoll = false;
            ParamUStHalb = false;
            ParamEntgelt100 = false;
            ParamEntgelt25 = false;
            ParamEntgelt5 = false;
            ParamEntgeltSteuerfrei = false;
            ParamUmbuchungskonto = false;

            VorgangSuchen = false;
            Kundensuche = false;
            KundeAPSuche = true;
            Leistung_Suchen = false;
            VeranstalterSuchen = false;
            VeranstalterAPSuchen = false;
            LeistungsartSuchen = false;
            ReisezielSuchen = false;
            UnterkunftSuchen = false;
            MitarbeiterSuchen = false;
            FilialeSuchen = false;
            TerminSuchen = false;
            BarverkaufSuchen = false;
            BankSuchen = false;
            KontenrahmenSuchen = false;
            AuszugSuchen = false;
            VorgangReisendeSuchen = false;


            startpanel = false;
            VorgangSuchenDetail = false;
            UnterkunftVerwaltungSuchen = false;
            
            // The search column choices are the contact-person columns NAME1, NAME2, STRASSE, PLZ
            // and ORT, with NAME1 preselected.
            ComBSuche.Items.Clear();
            ComBSuche.Items.Add("NAME1");
            ComBSuche.Items.Add("NAME2");
            ComBSuche.Items.Add("STRASSE");
            ComBSuche.Items.Add("PLZ");
            ComBSuche.Items.Add("ORT");

            ComBSuche.Text = "NAME1";
            // ESuchen is emptied right before the check below, so the contact-person query always
            // runs when the tab is shown.
            ESuchen.Text = "";
            
            if (string.IsNullOrEmpty(ESuchen.Text))
            {
                
                string newVar;
                string newVar2;
                string newVar3;
                string newVar4;

                // The select joins KUNDE_AP to the salutation, country and title tables through
                // WHERE conditions, which act like inner joins: a contact whose ANREDE, LAND or
                // TITEL has no match in its lookup table does not appear in the list.
                newVar = ("Select \"LF_NR\",\"KD_AP_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\"");
                newVar2 = (",\"KUNDEN_TITEL\".\"KUNDEN_TITEL\",\"GEB_DATUM\",\"GEB_ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"REISEPASS_NR\",\"AUSSTELLUNGSORT\",\"GUELTIG_BIS\",\"ADRESSE_VERWENDEN\",\"NOTIZ\",\"SPERREN\"");
                newVar3 = ("from \"KUNDE_AP\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\",\"KUNDEN_TITEL\" Where (\"KUNDE_AP\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")");
                newVar4 = ("and(\"KUNDE_AP\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\") and (\"KUNDE_AP\".\"TITEL\"=\"KUNDEN_TITEL\".\"KUNDEN_TITEL_ID_PK\") and (\"KD_ID_FK\" ='" + SqlText(KdNummer) + "'" + ") order by \"LF_NR\"");
                ADODataSet4.Active = false;
                // The four pieces are joined without extra spacing, so each piece relies on the
                // quotes or brackets at its edges to separate the tokens.
                ADODataSet4.CommandText = newVar + newVar2 + newVar3 + newVar4;
                ADODataSet4.Active = true;
                // DataSource4 is pointed at ADODataSet4 again so the contact grid shows the rows
                // just loaded.
                DataSource4.DataSet = ADODataSet4;

            }


            // Each lookup list reuses the shared query: close, replace the SQL, open, then walk
            // the rows with Eof and Next; the combo receives only the trimmed names, not the ID
            // keys.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDEN_ANREDE_ID_PK\",\"KUNDEN_ANREDE\" from \"KUNDEN_ANREDE\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            ComBAnsprechpartnerAnrede.Items.Clear();

            while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
            {
                ComBAnsprechpartnerAnrede.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("KUNDEN_ANREDE").AsString));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
            }

            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDEN_TITEL_ID_PK\",\"KUNDEN_TITEL\" from \"KUNDEN_TITEL\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            ComBAnsprechpartnerTitel.Items.Clear();

            while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
            {
                ComBAnsprechpartnerTitel.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("KUNDEN_TITEL").AsString));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
            }

            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Countries are sorted by LAND_BZG, while salutations and titles come back in whatever
            // order the database returns, since their selects have no ORDER BY.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LAND_BZG\" from \"VORGANG_LAND\" order by \"LAND_BZG\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            ComBKundeAPLand.Items.Clear();

            while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
            {
                ComBKundeAPLand.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("LAND_BZG").AsString));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
            }

        }
        
        /// <summary>
        /// Hands display of the customer detail to Kunden_Hauptmodul.KundeDetailAnzeigen, passing
        /// the form's User field by ref so the callee may assign a new value to it.
        /// </summary>
        public  void  TSKundeShow(Object Sender)
        {
            
            Kundenhauptmodul.Units.Kundenhauptmodul.Kunden_Hauptmodul.KundeDetailAnzeigen(ref User);
            
        }

        /// <summary>
        /// Makes text fit inside a single-quoted SQL literal by doubling each single quote; for
        /// example "D'Arc" becomes "D''Arc", and null becomes an empty string, so the query then
        /// compares against ''.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("'", "''");
        }

    }
}
