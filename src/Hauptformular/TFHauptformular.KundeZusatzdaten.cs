/*
 * Handles menu clicks on the main form for customer extras, travel types, characteristics, bank
 * data, appointments and the customer lookup inside a booking. Many handlers only pass an action
 * label by reference to a management unit, and that unit does the work. The others close a
 * dataset, set a new SQL command, bind parameters, reopen it and point a data source at it. They
 * also switch panels and search-mode flags on the form. The customer panel handlers store the
 * trimmed customer number in KdNummer, and the bank delete handler later reuses that value. The
 * passport and bank handlers share DataModule1.ADOQAllgemain for their write statements.
 */
namespace Hauptformular {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    
    public partial class TFHauptformular : TForm {
        
        /// <summary>
        /// Passes the label "Löschen" by reference to the travel-type delete routine; the value of
        /// Ausfuehrung after the call is never read here, so only the routine's own use of the
        /// label matters.
        /// </summary>
        public void IKundenreisetypLoeschenClick(object Sender) {
            string Ausfuehrung = "Löschen";
            VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungReisetypLoeschen(ref Ausfuehrung);
        }
        
        public void IKundenreisetypSpeichernClick(object Sender) {
            string Ausfuehrung = "Speichern";
            VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungReisetypSpeichern(ref Ausfuehrung);
        }
        
        public void IKundenreisetypBearbeitenClick(object Sender) {
            string Ausfuehrung = "Bearbeiten";
            VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungReisetypBearbeiten(ref Ausfuehrung);
        }
        
        /// <summary>
        /// All four travel-type handlers and the four characteristic handlers below follow one
        /// pattern: each calls a separate routine in the same unit and passes a label matching its
        /// own action.
        /// </summary>
        public void IKundenreisetypNeuClick(object Sender) {
            string Ausfuehrung = "Neu";
            VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungReisetypNeu(ref Ausfuehrung);
        }
        
        public void IKundenmerkmakeLoeschenClick(object Sender) {
            string Ausfuehrung = "Löschen";
            VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungMerkmalLoeschen(ref Ausfuehrung);
        }
        
        public void IKundenmerkmaleSpeichernClick(object Sender) {
            string Ausfuehrung = "Speichern";
            VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungMerkmalSpeichern(ref Ausfuehrung);
        }
        
        public void IKundenmerkmaleBearbeitenClick(object Sender) {
            string Ausfuehrung = "Bearbeiten";
            VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungMerkmalBearbeiten(ref Ausfuehrung);
        }
        
        public void IKundenmerkmaleNeuClick(object Sender) {
            string Ausfuehrung = "Neu";
            VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungMerkmalNeu(ref Ausfuehrung);
        }
        
        /// <summary>
        /// The accommodation bank-data handlers call the services unit, and their labels carry the
        /// "LeistungBank" prefix rather than the plain action words used for travel types.
        /// </summary>
        public void IUnterkunftBankdatenLoeschenClick(object Sender) {
            string Ausfuehrung = "LeistungBankLöschen";
            VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungBankLoeschen(ref Ausfuehrung);
        }
        
        public void IUnterkunftBankdatenSpeichernClick(object Sender) {
            string Ausfuehrung = "LeistungBankSpeichern";
            VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungBankSpeichern(ref Ausfuehrung);
        }
        
        public void IUnterkunftBankdatenBearbeitenClick(object Sender) {
            string Ausfuehrung = "LeistungBankBearbeiten";
            VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungBankBearbeiten(ref Ausfuehrung);
        }
        
        public void IUnterkunftBankdatenNeuClick(object Sender) {
            string Ausfuehrung = "LeistungBankNeu";
            VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungBankNeu(ref Ausfuehrung);
        }
        
        public void IKostenrahmenSpeichernClick(object Sender) {
        }
        
        public void IKontenrahmenBearbeitenClick(object Sender) {
        }
        
        public void IKontenrahmenNeuClick(object Sender) {
        }
        
        /// <summary>
        /// Opens the service-type selection with the label "Auswahl"; the same label is also used
        /// for travel-type selection in IVorgangReisetypClick, but that goes to a different unit.
        /// </summary>
        public void ILeistungLeistungsartClick(object Sender) {
            string Ausfuehrung = "Auswahl";
            VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.VerwaltungLeistungsartAuswahl(ref Ausfuehrung);
        }
        
        /// <summary>
        /// Switches the search area to tour operators: it sets the operator flags, hides the second
        /// booking panel, reloads the operator list and shows the operator panel.
        /// </summary>
        public void ILeistungVeranstalterClick(object Sender) {
            this.LeistungVeranstalter = true;
            this.Vorgang_Leistung = false;
            this.LeistungVeranstalter2 = false;
            this.PVorgangsverwaltung2.Visible = false;
            // The dataset is deactivated before CommandText is replaced and reactivated
            // afterwards, so the grid shows the newly set statement.
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.CommandText = "Select \"LF_NR\",\"VERANSTALTER_ID_PK\",\"AGENTUR_NR\",\"NAME1\",\"TEL_1\",\"FAX\",\"VERANST\" from \"VERANSTALTER\"";
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = true;
            this.PVeranstalter.Visible = true;
            // Of the search-mode flags set here, only VeranstalterSuchen is true, so a later
            // search can tell from the flags which list it is working on.
            this.VeranstalterSuchen = true;
            this.VorgangSuchen = false;
            this.Kundensuche = false;
            this.KundeAPSuche = false;
            this.Leistung_Suchen = false;
            this.VeranstalterAPSuchen = false;
            this.LeistungsartSuchen = false;
            this.ReisezielSuchen = false;
            this.UnterkunftSuchen = false;
            this.MitarbeiterSuchen = false;
            this.FilialeSuchen = false;
            this.TerminSuchen = false;
            this.BarverkaufSuchen = false;
            this.BankSuchen = false;
            this.KontenrahmenSuchen = false;
            this.AuszugSuchen = false;
            this.VorgangReisendeSuchen = false;
            this.VorgangSuchenDetail = false;
            this.UnterkunftVerwaltungSuchen = false;
            // Refills the search-field combo with operator fields, preselects "NAME" and clears
            // the search box so no old term from another search mode carries over.
            this.ComBSuche.Items.Clear();
            this.ComBSuche.Items.Add("NAME");
            this.ComBSuche.Items.Add("AGENTURNUMMER");
            this.ComBSuche.Items.Add("REISETYP");
            this.ComBSuche.Items.Add("NUMMER");
            this.ComBSuche.Items.Add("ABKÜRZUNG");
            this.ComBSuche.Text = "NAME";
            this.ESuchen.Text = "";
        }
        
        /// <summary>
        /// Opens accommodation selection through the services unit with the label
        /// "LeistungAuswählen".
        /// </summary>
        public void ILeistungUnterkunftClick(object Sender) {
            string Ausfuehrung = "LeistungAuswählen";
            VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungAuswaehlen(ref Ausfuehrung);
        }
        
        /// <summary>
        /// Shows the appointment panel for a booking. An empty appointment field lists all
        /// appointments; otherwise only the one with that ID is listed.
        /// </summary>
        public void IVorgangTerminClick(object Sender) {
            this.VorgangTermin = true;
            this.PVorgangsverwaltung2.Visible = false;
            // Trim makes a field that holds only spaces count as empty, so it falls into the
            // list-all branch, where rows are sorted newest date first.
            if ((Borland.Vcl.Units.SysUtils.Trim(this.EVorgangTermin.Text) == "")) {
                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select \"LF_NR\",\"TERMIN_ID_PK\",\"VORGANG_ID_FK\",\"DAUER\",\"ORT\",\"STATUS\",\"DATUM\",\"NOTIZ\",\"USER_ID_FK\" from \"TERMIN\"" +
                    " order by \"DATUM\" DESC";
                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
                Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
            }
            else {
                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select \"LF_NR\",\"TERMIN_ID_PK\",\"VORGANG_ID_FK\",\"DAUER\",\"ORT\",\"STATUS\",\"DATUM\",\"NOTIZ" +
                        "\",\"USER_ID_FK\" from \"TERMIN\" where \"TERMIN_ID_PK\"=:TerminID";
                // The trimmed text is bound as the :TerminID parameter, not pasted into the SQL;
                // for example, "  17 " is bound as "17".
                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Parameters.ParamByName("TerminID").Value = Borland.Vcl.Units.SysUtils.Trim(this.EVorgangTermin.Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
                // Both branches reassign DSTermine.DataSet, so the appointment grid is bound to
                // ADOSTermine whichever branch runs.
                Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
            }
            this.Termin = true;
            this.VorgangAbbrechen = true;
            this.Vorgang = false;
            this.Vorgang1 = true;
            this.PTermine.Visible = true;
            this.PCTermine.ActivePage = this.TSTermine;
        }
        
        /// <summary>
        /// Opens destination selection with the label "VorgangAn"; IVorgangReiseziel_AbClick calls
        /// the same routine with "VorgangAb", so only the label distinguishes the two cases.
        /// </summary>
        public void IVorgang_Reiseziel_ZielClick(object Sender) {
            string Ausfuehrung = "VorgangAn";
            VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielAuswahl(ref Ausfuehrung);
        }
        
        public void IVorgangReiseziel_AbClick(object Sender) {
            string Ausfuehrung = "VorgangAb";
            VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielAuswahl(ref Ausfuehrung);
        }
        
        public void IVorgangReisetypClick(object Sender) {
            string Ausfuehrung = "Auswahl";
            VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungReisetypAuswahl(ref Ausfuehrung);
        }
        
        /// <summary>
        /// Opens the customer list for picking a customer into a booking. When the highest LF_NR is
        /// above 100, only customers with LF_NR above that maximum minus 50 are loaded.
        /// </summary>
        public void IVorgangKunden_IDClick(object Sender) {
            this.PVorgangsverwaltung2.Visible = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Max over an empty KUNDE table yields no value; Fields[0].Text is then empty, which
            // the next check turns into "0".
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"KUNDE\".\"LF_NR\") from \"KUNDE\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            string zeile;
            string zeile2;
            string zeile3;
            string NummerText = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
            if ((NummerText == "")) {
                NummerText = "0";
            }
            // StrToInt raises an exception if the field text is not an integer. Example: a maximum
            // of 230 gives 180, and the query then loads rows with LF_NR above 180, which is at
            // most 50 customers (181 to 230).
            if ((Borland.Vcl.Units.SysUtils.StrToInt(NummerText) > 100)) {
                NummerText = Borland.Vcl.Units.SysUtils.IntToStr((Borland.Vcl.Units.SysUtils.StrToInt(NummerText) - 50));
                // The SQL pieces are joined without spaces, and the double-quoted identifiers keep
                // the tokens apart. A piece that begins or ends with an unquoted word would need
                // an explicit space.
                zeile = ("Select" +
                        "\"LF_NR\",\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAN" +
                            "D\".\"LAND_BZG\",\"PLZ\",\"ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"" +
                            "NAME3\"");
                // These are implicit inner joins to salutation and country, so a customer whose
                // ANREDE or LAND has no matching row does not appear in the list.
                zeile2 = ("from\"KUNDE\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\" Where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANRED" +
                            "E\".\"KUNDEN_ANREDE_ID_PK\")");
                zeile3 = (("and (\"KUNDE\".\"LAND\"= \"VORGANG_LAND\".\"LAND_ID_PK\")and (\"KUNDE\".\"LF_NR\" > \'" + NummerText) 
                            + "\'") + ") order by \"LF_NR\" DESC";
                this.ADODataSet1.Active = false;
                this.ADODataSet1.CommandText = ((zeile + zeile2) 
                            + zeile3);
                this.ADODataSet1.Active = true;
            }
            else {
                // For a maximum of 100 or less (including an empty table treated as 0), the same
                // columns and joins are used with no LF_NR limit.
                zeile = ("Select" +
                        "\"LF_NR\",\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAN" +
                            "D\".\"LAND_BZG\",\"PLZ\",\"ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"" +
                            "NAME3\"");
                zeile2 = ("from\"KUNDE\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\" Where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANRED" +
                            "E\".\"KUNDEN_ANREDE_ID_PK\")");
                zeile3 = "and (\"KUNDE\".\"LAND\"= \"VORGANG_LAND\".\"LAND_ID_PK\") order by \"LF_NR\" DESC";
                this.ADODataSet1.Active = false;
                this.ADODataSet1.CommandText = ((zeile + zeile2) 
                            + zeile3);
                this.ADODataSet1.Active = true;
            }
            // Replaces the search-field choices with customer fields and preselects "NAME,
            // VORNAME" for the following customer search.
            this.ComBSuche.Items.Clear();
            this.ComBSuche.Items.Add("NUMMER");
            this.ComBSuche.Items.Add("NAME, VORNAME");
            this.ComBSuche.Items.Add("FIRMA");
            this.ComBSuche.Items.Add("PLZ");
            this.ComBSuche.Items.Add("ANSPRECHPARTNER");
            this.ComBSuche.Items.Add("GEBURTSDATUM");
            this.ComBSuche.Text = "NAME, VORNAME";
            this.ESuchen.Text = "";
            this.VorgangAbbrechen = true;
            this.Vorgang1 = true;
            this.Vorgang = false;
            this.Kunde_Liste = true;
            // The panel is made visible before ESuchen.SetFocus, because VCL raises an error when
            // focus is set on a control inside a hidden panel.
            this.PKunden.Visible = true;
            this.PCKunden.ActivePage = this.TSKunden;
            this.TSKunden.Show();
            this.Kundensuche = true;
            this.ESuchen.SetFocus();
        }
        
        /// <summary>
        /// Shows the customer history panel in place of the other customer detail panels and loads
        /// the customer's bookings from the live and archive tables.
        /// </summary>
        public void IKundeHistorieClick(object Sender) {
            this.PReisepass.Visible = false;
            this.PFahrzeuge.Visible = false;
            this.PBankdaten.Visible = false;
            this.PKundentyp.Visible = false;
            this.PReisetyp.Visible = false;
            this.PKundeKundenhistorie.Visible = true;
            this.KUNDE_KREDITKARTE = false;
            this.PKreditkarte.Visible = false;
            // Stores the trimmed customer number in KdNummer and the running number in KD_LFNR;
            // other handlers in this file read KdNummer later.
            KdNummer = Borland.Vcl.Units.SysUtils.Trim(this.EKundeNummer.Text);
            this.KD_LFNR = Borland.Vcl.Units.SysUtils.Trim(this.EKundeLF_NR.Text);
            string zeile;
            string zeile2;
            string zeile3;
            string zeile4;
            string zeile5;
            string zeile6;
            zeile = "Select Distinct " +
                "\"VORGANG\".\"LF_NR\",\"VORGANG_ID_PK\",\"VOM\",\"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"VORGANG_REISEZIEL\".\"RE" +
                    "ISEZIEL\",\"VORGANG_STATUS\".\"STATUS_NAME\"";
            zeile2 = "from " +
                "\"VORGANG\", \"KUNDE\", \"VORGANG_REISEZIEL\", \"VORGANG_STATUS\" where (\"VORGANG\".\"KD_ID_FK\"=\"KUND" +
                    "E\".\"KD_ID_PK\")";
            zeile3 = "and (\"VORGANG\".\"REISEZIEL_ID_FK_ZIEL\"=\"VORGANG_REISEZIEL\".\"VORGANG_REISEZIEL_ID_" +
                        "PK\")and(\"VORGANG\".\"VORGANG_STATUS_ID_FK\"=\"VORGANG_STATUS\".\"VORGANG_STATUS_ID_PK\")an" +
                        "d (\"VORGANG\".\"KD_ID_FK\"=:KdNummer1) UNION";
            zeile4 = " Select Distinct " +
                "\"VORGANG_ARCHIV\".\"LF_NR\",\"VORGANG_ID_PK\",\"VOM\",\"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"VORGANG_REISEZIEL\".\"RE" +
                    "ISEZIEL\",\"VORGANG_STATUS\".\"STATUS_NAME\"";
            zeile5 = "from " +
                "\"VORGANG_ARCHIV\", \"KUNDE\", \"VORGANG_REISEZIEL\", \"VORGANG_STATUS\" where (\"VORGANG_ARCHIV\".\"KD" +
                    "_ID_FK\"=\"KUNDE\".\"KD_ID_PK\")";
            zeile6 = "and (\"VORGANG_ARCHIV\".\"REISEZIEL_ID_FK_ZIEL\"=\"VORGANG_REISEZIEL\".\"VORGANG_REISEZI" +
                        "EL_ID_PK\")and(\"VORGANG_ARCHIV\".\"VORGANG_STATUS_ID_FK\"=\"VORGANG_STATUS\".\"VORGANG_STATUS_" +
                        "ID_PK\")and (\"VORGANG_ARCHIV\".\"KD_ID_FK\"=:KdNummer2)";
            this.ADODataSet16.Active = false;
            this.ADODataSet16.CommandText = ((((((zeile + zeile2) 
                        + zeile3) 
                        + zeile4) 
                        + zeile5) 
                        + zeile6));
            // The same customer number is bound twice because the statement names two separate
            // parameters, one for each half of the UNION.
            this.ADODataSet16.Parameters.ParamByName("KdNummer1").Value = KdNummer;
            this.ADODataSet16.Parameters.ParamByName("KdNummer2").Value = KdNummer;
            this.ADODataSet16.Active = true;
            // ADODataSet16 and DataSource16 are also used by IKundeKundentypClick, so the grid
            // shows whichever of the two queries ran last.
            this.DataSource16.DataSet = this.ADODataSet16;
        }
        
        /// <summary>
        /// Shows the travel-type panel with two lists: all travel types sorted by name, and the
        /// travel types assigned to this customer.
        /// </summary>
        public void IKundeReisetypClick(object Sender) {
            this.PReisepass.Visible = false;
            this.PFahrzeuge.Visible = false;
            this.PBankdaten.Visible = false;
            this.PKundentyp.Visible = false;
            this.PKundeKundenhistorie.Visible = false;
            this.PReisetyp.Visible = true;
            this.KUNDE_KREDITKARTE = false;
            this.PKreditkarte.Visible = false;
            KdNummer = Borland.Vcl.Units.SysUtils.Trim(this.EKundeNummer.Text);
            this.KD_LFNR = Borland.Vcl.Units.SysUtils.Trim(this.EKundeLF_NR.Text);
            this.ADODataSet18.Active = false;
            this.ADODataSet18.CommandText = ("Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\" order B" +
                "y \"NAME\" ASC");
            this.ADODataSet18.Active = true;
            this.DataSource18.DataSet = this.ADODataSet18;
            this.ADODataSet19.Active = false;
            // The assigned list joins the relation table to KUNDEN_REISETYP to get the names,
            // filtered on KD_ID_FK for the stored customer number.
            this.ADODataSet19.CommandText = "Select \"KD_REISETYP_RELATION_ID_PK\", \"REISETYP_ID_FK\", \"NAME\" from" +
                    " \"KUNDEREISETYP_REISETYP_RELATION\"Join \"KUNDEN_REISETYP\"on \"KUNDEREISETYP_REISETYP_RELATION\"" +
                    ".\"REISETYP_ID_FK\"=\"KUNDEN_REISETYP\".\"KUNDEN_REISETYP_ID_PK\"where \"KD_ID_FK\"=:KdNummer";
            this.ADODataSet19.Parameters.ParamByName("KdNummer").Value = KdNummer;
            this.ADODataSet19.Active = true;
            this.DataSource19.DataSet = this.ADODataSet19;
        }
        
        /// <summary>
        /// Shows the characteristic panel with all customer characteristics sorted by name, plus
        /// those linked to this customer through the relation table.
        /// </summary>
        public void IKundeKundentypClick(object Sender) {
            this.PReisetyp.Visible = false;
            this.PReisepass.Visible = false;
            this.PFahrzeuge.Visible = false;
            this.PBankdaten.Visible = false;
            this.PKundeKundenhistorie.Visible = false;
            this.PKundentyp.Visible = true;
            this.KUNDE_KREDITKARTE = false;
            this.PKreditkarte.Visible = false;
            KdNummer = Borland.Vcl.Units.SysUtils.Trim(this.EKundeNummer.Text);
            this.KD_LFNR = Borland.Vcl.Units.SysUtils.Trim(this.EKundeLF_NR.Text);
            // This reuses ADODataSet16, the history dataset, so opening this panel replaces
            // whatever history query it held.
            this.ADODataSet16.Active = false;
            this.ADODataSet16.CommandText = "Select \"KUNDEN_MERKMAL_ID_PK\",\"KUNDEN_MERKMAL\" from \"KUNDEN_MERKMAL\" order By" +
                " \"KUNDEN_MERKMAL\" ASC";
            this.ADODataSet16.Active = true;
            this.DataSource16.DataSet = this.ADODataSet16;
            this.ADODataSet17.Active = false;
            this.ADODataSet17.CommandText = "Select \"KD_MERKMALE_RELATION_ID_PK\", \"MERKMALE_ID_FK\", \"KUNDEN_MERKMA" +
                    "L\" from \"KUNDEMERKMALE_MERKMALE_RELATION\"Join \"KUNDEN_MERKMAL\"on \"KUNDEMERKMALE_MERKMALE_" +
                    "RELATION\".\"MERKMALE_ID_FK\"=\"KUNDEN_MERKMAL\".\"KUNDEN_MERKMAL_ID_PK\"where \"KD_ID_FK\"=:KdNummer";
            this.ADODataSet17.Parameters.ParamByName("KdNummer").Value = KdNummer;
            this.ADODataSet17.Active = true;
            this.DataSource17.DataSet = this.ADODataSet17;
        }
        
        /// <summary>
        /// Sets KUNDE_BANKDATEN as the only true flag among the four detail-mode flags, shows only
        /// the bank panel and loads the customer's bank accounts.
        /// </summary>
        public void IKundeBankdatenClick(object Sender) {
            this.KUNDE_KFZ = false;
            this.KUNDE_REISEPASSDATEN = false;
            this.KUNDE_BANKDATEN = true;
            this.KUNDE_KREDITKARTE = false;
            this.PKreditkarte.Visible = false;
            this.PKundentyp.Visible = false;
            this.PReisetyp.Visible = false;
            this.PReisepass.Visible = false;
            this.PFahrzeuge.Visible = false;
            this.PKundeKundenhistorie.Visible = false;
            this.PBankdaten.Visible = true;
            // IKundeBankdatenLoeschenClick reuses this stored KdNummer when it reloads the list,
            // so the bank panel must have been opened through this handler or another one that
            // sets it.
            KdNummer = Borland.Vcl.Units.SysUtils.Trim(this.EKundeNummer.Text);
            this.KD_LFNR = Borland.Vcl.Units.SysUtils.Trim(this.EKundeLF_NR.Text);
            this.ADODataSet5.Active = false;
            this.ADODataSet5.CommandText = "Select \"KD_BANKDATEN_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"IBAN\",\"BIC\",\"IN" +
                    "HABER\" from \"KUNDE_BANKDATEN\" where \"KD_ID_FK\" =:KdNummer";
            this.ADODataSet5.Parameters.ParamByName("KdNummer").Value = KdNummer;
            this.ADODataSet5.Active = true;
            this.DataSource5.DataSet = this.ADODataSet5;
        }
        
        /// <summary>
        /// Vehicle counterpart of the bank handler: KUNDE_KFZ is the only true mode flag, and the
        /// vehicles are loaded for the trimmed customer number.
        /// </summary>
        public void IKundeFahrzeugClick(object Sender) {
            this.KUNDE_REISEPASSDATEN = false;
            this.KUNDE_BANKDATEN = false;
            this.KUNDE_KFZ = true;
            this.KUNDE_KREDITKARTE = false;
            this.PKreditkarte.Visible = false;
            this.PBankdaten.Visible = false;
            this.PKundentyp.Visible = false;
            this.PReisetyp.Visible = false;
            this.PReisepass.Visible = false;
            this.PKundeKundenhistorie.Visible = false;
            this.PFahrzeuge.Visible = true;
            KdNummer = Borland.Vcl.Units.SysUtils.Trim(this.EKundeNummer.Text);
            this.KD_LFNR = Borland.Vcl.Units.SysUtils.Trim(this.EKundeLF_NR.Text);
            this.ADODataSet12.Active = false;
            this.ADODataSet12.CommandText = "Select \"KD_KFZ_ID_PK\",\"FAHRZEUGTYP\",\"KENNZEICHEN\",\"LAENGE\",\"BREITE\",\"HO" +
                    "EHE\",\"MIETWAGEN\",\"KD_KFZ_ID_PK\" from \"KUNDE_KFZ\" where \"KD_ID_FK\" =:KdNummer";
            this.ADODataSet12.Parameters.ParamByName("KdNummer").Value = KdNummer;
            this.ADODataSet12.Active = true;
            this.DataSource12.DataSet = this.ADODataSet12;
        }
        
        /// <summary>
        /// Passport counterpart: KUNDE_REISEPASSDATEN is the only true mode flag, and the passports
        /// are loaded into ADODataSet14 for the customer.
        /// </summary>
        public void IKundeReisepassClick(object Sender) {
            this.KUNDE_KFZ = false;
            this.KUNDE_BANKDATEN = false;
            this.KUNDE_REISEPASSDATEN = true;
            this.KUNDE_KREDITKARTE = false;
            this.PKreditkarte.Visible = false;
            this.PFahrzeuge.Visible = false;
            this.PBankdaten.Visible = false;
            this.PKundentyp.Visible = false;
            this.PReisetyp.Visible = false;
            this.PKundeKundenhistorie.Visible = false;
            this.PReisepass.Visible = true;
            KdNummer = Borland.Vcl.Units.SysUtils.Trim(this.EKundeNummer.Text);
            this.KD_LFNR = Borland.Vcl.Units.SysUtils.Trim(this.EKundeLF_NR.Text);
            this.ADODataSet14.Active = false;
            this.ADODataSet14.CommandText = "Select \"KD_REISEPASS_ID_PK\",\"REISEPASS_NR\",\"AUSSTELLUNGSORT\",\"GUELTIG_BIS\"" +
                    " from \"KUNDE_REISEPASSDATEN\" where \"KD_ID_FK\" =:KdNummer";
            this.ADODataSet14.Parameters.ParamByName("KdNummer").Value = Borland.Vcl.Units.SysUtils.Trim(KdNummer);
            this.ADODataSet14.Active = true;
            this.DataSource14.DataSet = this.ADODataSet14;
        }
        
        /// <summary>
        /// Deletes the selected passport by its ID, if one is shown, then reloads the customer's
        /// passport list and locks the entry fields.
        /// </summary>
        public void IKundeReisepassdatenLoeschenClick(object Sender) {
            //Loscht Reisepass in Tabelle
            TADOQuery ADOQLoeschen;
            TStrings SQLLoeschen;
            string KundenIDText = Borland.Vcl.Units.SysUtils.Trim(this.EKundeNummer.Text);
            if ((this.EReisepassID.Text != "")) {
                // ADOQAllgemain is shared by several handlers, so its SQL is cleared before the
                // new statement is added; otherwise the earlier text would remain in front.
                ADOQLoeschen = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                SQLLoeschen = ADOQLoeschen.SQL;
                SQLLoeschen.Clear();
                SQLLoeschen.Add("Delete from \"KUNDE_REISEPASSDATEN\" where \"KD_REISEPASS_ID_PK\"=:ReisepassID");
                ADOQLoeschen.Parameters.ParamByName("ReisepassID").Value = Borland.Vcl.Units.SysUtils.Trim(this.EReisepassID.Text);
                // ExecSQL is used because DELETE returns no result set; the list is then reloaded
                // separately into ADODataSet14.
                ADOQLoeschen.ExecSQL();
            }
            // The reload runs even when no ID was shown and nothing was deleted. It filters on the
            // current EKundeNummer text, not on KdNummer.
            this.ADODataSet14.Active = false;
            this.ADODataSet14.CommandText = "Select \"KD_REISEPASS_ID_PK\",\"REISEPASS_NR\",\"AUSSTELLUNGSORT\",\"GUELTIG_BIS\" from " +
                "\"KUNDE_REISEPASSDATEN\" where \"KD_ID_FK\" =:KdNummer";
            this.ADODataSet14.Parameters.ParamByName("KdNummer").Value = KundenIDText;
            this.ADODataSet14.Active = true;
            this.DataSource14.DataSet = this.ADODataSet14;
            this.EReisepassNummer.Enabled = false;
            this.EReisepassAusstellungsort.Enabled = false;
            this.EReisepass.Enabled = false;
        }
        
        /// <summary>
        /// Saves the passport fields. An empty ID field means a new record is inserted; otherwise
        /// the record with that ID is updated. Afterwards the list is reloaded and the fields are
        /// locked.
        /// </summary>
        public void IKundeReisepassdatenSpeichernClick(object Sender) {
            //Speichert Reisepass in Tabelle
            TADOQuery ADOQSpeichern;
            TStrings SQLSpeichern;
            TADOQuery ADOQAendern;
            TStrings SQLAendern;
            string ReisepassNummer = Borland.Vcl.Units.SysUtils.Trim(this.EReisepassNummer.Text);
            string ReisepassAusstellungsOrt = Borland.Vcl.Units.SysUtils.Trim(this.EReisepassAusstellungsort.Text);
            string ReisepassGueltigBis = Borland.Vcl.Units.SysUtils.Trim(this.EReisepass.Text);
            string KundenIDText = Borland.Vcl.Units.SysUtils.Trim(this.EKundeNummer.Text);
            // Defaults are applied before writing: an empty passport number becomes "0" and an
            // empty place of issue becomes a single space. The validity date is written as typed.
            if ((ReisepassNummer == "")) {
                ReisepassNummer = "0";
            }
            if ((ReisepassAusstellungsOrt == "")) {
                ReisepassAusstellungsOrt = " ";
            }
            // IKundeReisepassdatenNeuClick clears EReisepassID, so after "Neu" this branch runs
            // and inserts a new row for the customer in EKundeNummer.
            if ((Borland.Vcl.Units.SysUtils.Trim(this.EReisepassID.Text) == "")) {
                ADOQSpeichern = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                SQLSpeichern = ADOQSpeichern.SQL;
                SQLSpeichern.Clear();
                SQLSpeichern.Add("Insert into \"KUNDE_REISEPASSDATEN\" (\"KD_ID_FK\",\"REISEPASS_NR\",\"AUSSTELLUNGSORT" +
                                "\",\"GUELTIG_BIS\")");
                SQLSpeichern.Add("VALUES (:KundenID,:ReisepassNummer,:Ausstellungsort,:GueltigBis)");
                ADOQSpeichern.Parameters.ParamByName("KundenID").Value = KundenIDText;
                ADOQSpeichern.Parameters.ParamByName("ReisepassNummer").Value = ReisepassNummer;
                ADOQSpeichern.Parameters.ParamByName("Ausstellungsort").Value = ReisepassAusstellungsOrt;
                ADOQSpeichern.Parameters.ParamByName("GueltigBis").Value = ReisepassGueltigBis;
                ADOQSpeichern.ExecSQL();
            }
            else {
                if ((Borland.Vcl.Units.SysUtils.Trim(this.EReisepassID.Text) != "")) {
                    // When an ID is present, the update sets number, place and validity date on
                    // the row with that ID and leaves its customer link unchanged.
                    ADOQAendern = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                    SQLAendern = ADOQAendern.SQL;
                    SQLAendern.Clear();
                    SQLAendern.Add("Update \"KUNDE_REISEPASSDATEN\" Set " +
                            "\"REISEPASS_NR\"=:ReisepassNummer" 
                            + ",\"AUSSTELLUNGSORT\"=:Ausstellungsort" 
                            + ",\"GUELTIG_BIS\"=:GueltigBis" 
                            + " where \"KD_REISEPASS_ID_PK\"=:ReisepassID");
                    ADOQAendern.Parameters.ParamByName("ReisepassNummer").Value = ReisepassNummer;
                    ADOQAendern.Parameters.ParamByName("Ausstellungsort").Value = ReisepassAusstellungsOrt;
                    ADOQAendern.Parameters.ParamByName("GueltigBis").Value = ReisepassGueltigBis;
                    ADOQAendern.Parameters.ParamByName("ReisepassID").Value = Borland.Vcl.Units.SysUtils.Trim(this.EReisepassID.Text);
                    ADOQAendern.ExecSQL();
                }
            }
            // After the insert or update, the passport list is reloaded for the same customer
            // number and the entry fields are disabled again until Bearbeiten or Neu.
            this.ADODataSet14.Active = false;
            this.ADODataSet14.CommandText = "Select \"KD_REISEPASS_ID_PK\",\"REISEPASS_NR\",\"AUSSTELLUNGSORT\",\"GUELTIG_BI" +
                    "S\" from \"KUNDE_REISEPASSDATEN\" where \"KD_ID_FK\" =:KdNummer";
            this.ADODataSet14.Parameters.ParamByName("KdNummer").Value = KundenIDText;
            this.ADODataSet14.Active = true;
            this.DataSource14.DataSet = this.ADODataSet14;
            this.EReisepassNummer.Enabled = false;
            this.EReisepassAusstellungsort.Enabled = false;
            this.EReisepass.Enabled = false;
        }
        
        /// <summary>
        /// Unlocks the passport fields and keeps EReisepassID, so the next Speichern takes the
        /// update branch for the record currently shown.
        /// </summary>
        public void IKundeReisepassdatenBearbeitenClick(object Sender) {
            //Ermöglicht das überschreiben der Datensatzdaten
            this.EReisepassNummer.Enabled = true;
            this.EReisepassAusstellungsort.Enabled = true;
            this.EReisepass.Enabled = true;
        }
        
        /// <summary>
        /// Prepares a new passport entry: it unlocks the fields, clears number, place and ID, and
        /// fills the validity date with today's date in the local date format.
        /// </summary>
        public void IKundeReisepassdatenNeuClick(object Sender) {
            //Ermöglicht Datensatz hinzuzufügen
            this.EReisepassNummer.Enabled = true;
            this.EReisepassAusstellungsort.Enabled = true;
            this.EReisepass.Enabled = true;
            this.EReisepass.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
            this.EReisepassNummer.Text = "";
            this.EReisepassAusstellungsort.Text = "";
            // Clearing the ID is what makes IKundeReisepassdatenSpeichernClick insert a new row
            // instead of updating the previous one.
            this.EReisepassID.Text = "";
        }
        
        /// <summary>
        /// Deletes the selected customer bank record when its ID field is not blank, reloads the
        /// bank list for the stored customer and locks the six bank entry fields.
        /// </summary>
        public void IKundeBankdatenLoeschenClick(object Sender) {
            //Loscht Bankdaten in Tabelle
            TADOQuery ADOQLoeschen;
            TStrings SQLLoeschen;
            // The check trims the ID, so an ID field holding only spaces causes no delete; the
            // statement runs through the shared ADOQAllgemain.
            if ((Borland.Vcl.Units.SysUtils.Trim(this.EBank_ID.Text) != "")) {
                ADOQLoeschen = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                SQLLoeschen = ADOQLoeschen.SQL;
                SQLLoeschen.Clear();
                SQLLoeschen.Add("Delete from \"KUNDE_BANKDATEN\"where \"KD_BANKDATEN_ID_PK\"=:BankID");
                ADOQLoeschen.Parameters.ParamByName("BankID").Value = this.EBank_ID.Text;
                ADOQLoeschen.ExecSQL();
            }
            this.ADODataSet5.Active = false;
            this.ADODataSet5.CommandText = "Select \"KD_BANKDATEN_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"IBAN\",\"BIC" +
                    "\" from \"KUNDE_BANKDATEN\" where \"KD_ID_FK\" =:KdNummer";
            // The customer number comes from the stored KdNummer, not from the edit field.
            // DataSource5 is not reassigned here, so the grid stays bound to ADODataSet5 from the
            // earlier IKundeBankdatenClick.
            this.ADODataSet5.Parameters.ParamByName("KdNummer").Value = KdNummer;
            this.ADODataSet5.Active = true;
            this.EBank1.Enabled = false;
            this.EBankKonto1.Enabled = false;
            this.EBankBlz1.Enabled = false;
            this.EBankBIC1.Enabled = false;
            this.EBankIBAN1.Enabled = false;
            this.EBankInhaber.Enabled = false;
        }
    }
}
