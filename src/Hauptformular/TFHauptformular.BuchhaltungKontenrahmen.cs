/*
 * Switches the main form between two accounting views: the chart of accounts and the bank and cash
 * book. Each handler hides the other content panels and shows its own. It then sets exactly one
 * mode flag and one search flag to true, clears a long list of other form flags, and refills the
 * search combo box. Finally it closes, re-queries and reopens a dataset on DataModule1. The
 * bookkeeping handler first reads the parameter table through ADOQAllgemain and opens only when
 * none of fifteen fields is blank; it then picks an unrestricted or a per-employee bank query from
 * Rolle and MKasse.
 */
using System;
using Borland.Vcl;

namespace Hauptformular
{
    public partial class TFHauptformular : TForm
    {
        /// <summary>
        /// There is no role check or parameter check here, unlike IBuchhaltungClick, and Sender is
        /// not used. When it returns, Kontenrahmen and KontenrahmenSuchen are the only flags this
        /// method has set to true, and ADODSKontenrahmen holds a freshly queried account list.
        /// </summary>
        public void IKontenrahmenClick(object Sender)
        {
            /// <summary>
            /// Handles the chart of accounts button click event.
            /// Hides all other panels and shows the chart of accounts panel.
            /// Sets up search interface and loads chart of accounts data.
            /// </summary>
            
            // Hide all panels
            myPanel.Visible = false;
            // Each listed panel is hidden before PKontenrahmen is shown, so only one content area
            // is visible at a time. PBuchhaltungBuchhaltung is hidden here, and the bookkeeping
            // handler in turn hides PKontenrahmen, so the two views replace each other.
            PKunden.Visible = false;
            PVorgangsverwaltung2.Visible = false;
            PMerkmaleReisetypen.Visible = false;
            PVeranstalter.Visible = false;
            PBuchhaltungBuchhaltung.Visible = false;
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
            PStatistikAuswertungen.Visible = false;
            PBuchhaltungAuswertungen.Visible = false;
            PKundeVerwaltung.Visible = false;
            // RGVorgangArchiv is reached through the FHauptformular reference rather than through
            // this instance; VerwaltungBarAuswahl further down uses the same path.
            Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = false;
            
            // Show chart of accounts panel
            PKontenrahmen.Visible = true;
            ((TControl)TSKontenrahmen).Show();
            
            // Reset all state flags
            Filiale = false;
            // The flags cleared here are not the same set as in IBuchhaltungClick. Serviceentgelt,
            // Mitarbeiter_Detail, AuszugBearbeiten and KundeVorgangAnzeigen are not touched and
            // keep the value they had when this view opened. KundeVorgangAnzeigen2 and
            // BarverkaufKonto are cleared here but not there.
            Kunde_Detail = false;
            Kunde_AP = false;
            Kunde_Notiz = false;
            Unterkunft = false;
            Termin = false;
            Vorgang = false;
            Veranstalter_AP = false;
            Veranstalter = false;
            Veranstalter_Detail = false;
            // Clearing Bank matters because the bookkeeping handler sets it to true; without this
            // line the bank mode and the chart-of-accounts mode would both be on.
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
            Kontenrahmen = true; // Set chart of accounts mode
            AuszugListe = false;
            startpanel = false;
            TerminVorgangAnzeigen = false;
            VorgangAnzeigen = false;
            KontorahmenKategorie = false;
            VorgangAbbrechen = false;
            KundeVorgangAnzeigen2 = false;
            Abfahrt_Liste = false;
            Abfahrt_Detail = false;
            Barverkauf = false;
            Barverkauf_Liste = false;
            ParamUStVoll = false;
            ParamUStHalb = false;
            ParamEntgelt100 = false;
            ParamEntgelt25 = false;
            ParamEntgelt5 = false;
            ParamEntgeltSteuerfrei = false;
            ParamUmbuchungskonto = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VerwaltungBarAuswahl = false;
            Kundensuche = false;
            VeranstalterSuchen = false;
            VorgangSuchen = false;
            KundeAPSuche = false;
            Leistung_Suchen = false;
            VeranstalterAPSuchen = false;
            LeistungsartSuchen = false;
            ReisezielSuchen = false;
            UnterkunftSuchen = false;
            MitarbeiterSuchen = false;
            FilialeSuchen = false;
            TerminSuchen = false;
            BarverkaufSuchen = false;
            BankSuchen = false;
            // This is the one search flag set to true here. BankSuchen, which the bookkeeping
            // handler turns on, is cleared a few lines above, so the bank search target does not
            // stay active behind the account list.
            KontenrahmenSuchen = true; // Enable chart of accounts search
            AuszugSuchen = false;
            VorgangReisendeSuchen = false;
            VorgangSuchenDetail = false;
            UnterkunftVerwaltungSuchen = false;
            BarverkaufKonto = false;
            
            // Setup search interface
            ComBSuche.Items.Clear();
            // Clearing first stops items from a previous view from piling up, such as NAME from
            // the bank view. Afterwards the combo holds exactly NUMMER and BEZEICHNUNG.
            ComBSuche.Items.Add("NUMMER"); // Account number
            ComBSuche.Items.Add("BEZEICHNUNG"); // Description
            ComBSuche.Text = "BEZEICHNUNG"; // Default: search by description
            // Emptying ESuchen keeps a term typed in another view from carrying over into the
            // account list.
            ESuchen.Text = ""; // Clear search field
            
            // Load chart of accounts data from database
            string sqlp1 = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"BANK_KONTENRAHMEN\".\"ART\", \"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"";
            // The WHERE conditions act as inner joins. An account is left out if its
            // KONTOART_ID_FK or AUSWERTUNG_GUV_ID_FK is NULL or has no matching row. The three
            // strings are joined with no added space, and each seam currently falls right after a
            // closing quote or parenthesis.
            string sqlp2 = ",\"GESPERRT\",\"0_KONTO\" from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\")";
            // Rows with KONTO_ANZEIGEN equal to 'X' are hidden. In SQL a comparison with NULL is
            // not true, so rows where KONTO_ANZEIGEN is NULL are hidden as well. The result is
            // ordered by KONTO_NR.
            string sqlp3 = "and (\"KONTO_ANZEIGEN\"<> 'X') order by \"BANK_KONTENRAHMEN\".\"KONTO_NR\"";
            // The dataset is closed before CommandText is replaced. Setting Active back to true
            // runs the combined statement and loads its rows in place of the previous result.
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = sqlp1 + sqlp2 + sqlp3;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
        }
        /// <summary>
        /// Sender is not used. An Administrator gets every displayed bank, and a Benutzer whose
        /// MKasse is exactly "X" gets only the banks linked to the employee ID in User. Any other
        /// Rolle, or a Benutzer with a different MKasse, matches neither condition, so the click
        /// changes nothing and shows no message. The string comparisons are case-sensitive, so
        /// "administrator" does not match.
        /// </summary>
        public void IBuchhaltungClick(object Sender)
        {
            /// <summary>
            /// Handles the accounting/bookkeeping button click event.
            /// Checks user permissions (Administrator or Benutzer) before granting access.
            /// Validates required accounting parameters before allowing access.
            /// Sets up search interface for banks/accounts.
            /// </summary>
            if (Rolle == "Administrator")
            {
                // Administrator: Check accounting parameters
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                // ADOQAllgemain is shared. Its SQL is cleared and rebuilt here, replacing whatever
                // statement it held, and it stays open on the parameter query afterwards. SQL.Add
                // puts each string on its own line, and the leading comma of the second line
                // continues the select list.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"ZAHLUNG_VERANSTALTER_KT_ID_FK\",\"ZAHLUNG_KUNDE_ID_FK\",\"INKASSO_PROV_MWST_KONTO_ID_FK\",\"INKASSO_PROV_KONTO_ID_FK\",\"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\",\"UST_VOLL\",\"UST_HALB\",\"SERVICEENTGELT_100\",\"SERVICEENTGELT_25\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(",\"SERVICEENTGELT_5\",\"UMBUCHUNGSKONTO\",\"SERVICEENTGELT_0\",\"UST_16\",\"VST_16\" from \"VERWALTUNG_PARAMETER\"");
                // The check below reads the fifteen selected columns by position 0 to 14, on the
                // row the query is positioned on after opening. The order of the select list and
                // the indexes must stay in step, and a new column needs its own Fields test. Trim
                // makes a value of only spaces count as blank. If any field is blank, only the
                // warning appears and the panels, flags and bank dataset stay as they were.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                
                // Validate all required accounting parameters are set
                if (Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[4].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[5].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[6].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[7].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[8].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[9].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[10].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[11].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[12].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[13].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[14].Text) == "")
                {
                    // Cannot proceed without complete parameter configuration
                    System.Windows.Forms.MessageBox.Show("Es sind noch nicht alle Konten unter Verwaltung Parameter angegeben!\rBitte Einstellungen prüfen, sonst drohen Fehler in der Buchhaltung!", "Wichtiger Hinweis!!!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    // Parameters OK: Show accounting panel
                    myPanel.Visible = false;
                    // The panel hiding mirrors IKontenrahmenClick, except that PKontenrahmen is
                    // hidden here and PBuchhaltungBuchhaltung is the panel shown at the end of
                    // this block.
                    PKunden.Visible = false;
                    PVorgangsverwaltung2.Visible = false;
                    PMerkmaleReisetypen.Visible = false;
                    PVeranstalter.Visible = false;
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
                    PStatistikAuswertungen.Visible = false;
                    PBuchhaltungAuswertungen.Visible = false;
                    PKundeVerwaltung.Visible = false;
                    // The bank/cash tab is selected before the panel becomes visible. The page
                    // control therefore opens on that tab on this path, whichever tab was active
                    // when the panel was last left.
                    PCBuchhaltung.ActivePage = TSBuchhaltungBankKasse; // Bank/Cash tab
                    Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = false;
                    PBuchhaltungBuchhaltung.Visible = true;
                    
                    // Reset state flags
                    startpanel = false;
                    // Bank and BankSuchen are the only flags this branch sets to true.
                    // Kontenrahmen and KontenrahmenSuchen are cleared, which undoes what
                    // IKontenrahmenClick set.
                    Filiale = false;
                    Kunde_Detail = false;
                    Kunde_Liste = false;
                    Kunde_AP = false;
                    Kunde_Notiz = false;
                    Unterkunft = false;
                    Termin = false;
                    Vorgang = false;
                    Veranstalter_AP = false;
                    Veranstalter = false;
                    Veranstalter_Detail = false;
                    Bank = true; // Enable bank/account mode
                    Auszug_Detail = false;
                    Parameter = false;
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
                    startpanel = false;
                    Barverkauf = false;
                    Serviceentgelt = false;
                    Mitarbeiter_Detail = false;
                    Barverkauf_Liste = false;
                    AuszugBearbeiten = false;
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
                    Hauptformular.Units.Hauptformular.FHauptformular.VerwaltungBarAuswahl = false;
                    TerminVorgangAnzeigen = false;
                    KundeVorgangAnzeigen = false;
                    VorgangAnzeigen = false;
                    VeranstalterSuchen = false;
                    VorgangSuchen = false;
                    Kundensuche = false;
                    KundeAPSuche = false;
                    Leistung_Suchen = false;
                    VeranstalterAPSuchen = false;
                    LeistungsartSuchen = false;
                    ReisezielSuchen = false;
                    UnterkunftSuchen = false;
                    MitarbeiterSuchen = false;
                    FilialeSuchen = false;
                    TerminSuchen = false;
                    BarverkaufSuchen = false;
                    BankSuchen = true; // Enable bank search
                    KontenrahmenSuchen = false;
                    AuszugSuchen = false;
                    VorgangReisendeSuchen = false;
                    VorgangSuchenDetail = false;
                    UnterkunftVerwaltungSuchen = false;
                    
                    // Setup search interface for banks
                    ComBSuche.Items.Clear();
                    // ComBSuche is cut down to the single choice NAME, replacing the NUMMER and
                    // BEZEICHNUNG items the chart-of-accounts view leaves behind.
                    ComBSuche.Items.Add("NAME");
                    ComBSuche.Text = "NAME";
                    ESuchen.Text = "";
                    
                    // Load bank/account data from database
                    string sqlp1 = "Select \"LF_NR\", \"BANK_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"SALDO\",\"AUSZUG\",\"KASSE\",\"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"KONTOART_ID_FK\" from \"BANK\",\"BANK_KONTOART\"";
                    // BANK is joined to BANK_KONTOART in the WHERE clause, so a bank without a
                    // matching account type is not listed. Rows with BANK_ANZEIGEN set to 'X' or
                    // NULL are excluded, because NULL <> 'X' is not true. sqlp1 ends right after a
                    // quoted table name and sqlp2 starts with where, with no space between them.
                    string sqlp2 = "where (\"BANK\".\"KONTOART_ID_FK\"=\"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK\".\"BANK_ANZEIGEN\" <>'X') order by \"BANKNAME\" ASC";
                    // Closing, replacing CommandText and reopening runs the Administrator query
                    // and replaces any bank rows loaded earlier, including rows from the
                    // restricted Benutzer query.
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.CommandText = sqlp1 + sqlp2;
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = true;
                }

            }
            else if (Rolle == "Benutzer" && MKasse == "X")
            {
                // Benutzer with accounting access: Check accounting parameters
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                // This is the same parameter lookup and blank-field check as in the Administrator
                // branch. A change to the parameter columns or their count has to be made in both
                // places.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"ZAHLUNG_VERANSTALTER_KT_ID_FK\",\"ZAHLUNG_KUNDE_ID_FK\",\"INKASSO_PROV_MWST_KONTO_ID_FK\",\"INKASSO_PROV_KONTO_ID_FK\",\"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\",\"UST_VOLL\",\"UST_HALB\",\"SERVICEENTGELT_100\",\"SERVICEENTGELT_25\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(",\"SERVICEENTGELT_5\",\"UMBUCHUNGSKONTO\",\"SERVICEENTGELT_0\",\"UST_16\",\"VST_16\" from \"VERWALTUNG_PARAMETER\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                
                // Validate all required accounting parameters are set
                if (Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[4].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[5].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[6].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[7].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[8].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[9].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[10].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[11].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[12].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[13].Text) == ""
                || Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[14].Text) == "")
                {
                    // Cannot proceed without complete parameter configuration
                    System.Windows.Forms.MessageBox.Show("Es sind noch nicht alle Konten unter Verwaltung Parameter angegeben!\rBitte Einstellungen prüfen, sonst drohen Fehler in der Buchhaltung!", "Wichtiger Hinweis!!!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    // Parameters OK: Show accounting panel
                    myPanel.Visible = false;
                    // Panel hiding, tab selection, flag values and search setup here match the
                    // Administrator branch line for line. Only the bank query that follows
                    // differs.
                    PKunden.Visible = false;
                    PVorgangsverwaltung2.Visible = false;
                    PMerkmaleReisetypen.Visible = false;
                    PVeranstalter.Visible = false;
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
                    PStatistikAuswertungen.Visible = false;
                    PBuchhaltungAuswertungen.Visible = false;
                    PKundeVerwaltung.Visible = false;
                    PCBuchhaltung.ActivePage = TSBuchhaltungBankKasse; // Bank/Cash tab
                    Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = false;
                    PBuchhaltungBuchhaltung.Visible = true;
                    
                    // Reset state flags
                    startpanel = false;
                    Filiale = false;
                    Kunde_Detail = false;
                    Kunde_Liste = false;
                    Kunde_AP = false;
                    Kunde_Notiz = false;
                    Unterkunft = false;
                    Termin = false;
                    Vorgang = false;
                    Veranstalter_AP = false;
                    Veranstalter = false;
                    Veranstalter_Detail = false;
                    Bank = true; // Enable bank/account mode
                    Auszug_Detail = false;
                    Parameter = false;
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
                    startpanel = false;
                    Barverkauf = false;
                    Serviceentgelt = false;
                    Mitarbeiter_Detail = false;
                    Barverkauf_Liste = false;
                    AuszugBearbeiten = false;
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
                    Hauptformular.Units.Hauptformular.FHauptformular.VerwaltungBarAuswahl = false;
                    TerminVorgangAnzeigen = false;
                    KundeVorgangAnzeigen = false;
                    VorgangAnzeigen = false;
                    VeranstalterSuchen = false;
                    VorgangSuchen = false;
                    Kundensuche = false;
                    KundeAPSuche = false;
                    Leistung_Suchen = false;
                    VeranstalterAPSuchen = false;
                    LeistungsartSuchen = false;
                    ReisezielSuchen = false;
                    UnterkunftSuchen = false;
                    MitarbeiterSuchen = false;
                    FilialeSuchen = false;
                    TerminSuchen = false;
                    BarverkaufSuchen = false;
                    BankSuchen = true; // Enable bank search
                    KontenrahmenSuchen = false;
                    AuszugSuchen = false;
                    VorgangReisendeSuchen = false;
                    VorgangSuchenDetail = false;
                    UnterkunftVerwaltungSuchen = false;
                    
                    // Setup search interface for banks
                    ComBSuche.Items.Clear();
                    ComBSuche.Items.Add("NAME");
                    ComBSuche.Text = "NAME";
                    ESuchen.Text = "";
                    
                    // Load bank/account data user has access to
                    string sqlp1 = "Select \"LF_NR\", \"BANK_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"SALDO\",\"AUSZUG\",\"KASSE\",\"BANK\".\"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"KONTOART_ID_FK\" from \"BANK\",\"BANK_KONTOART\",\"VERWALTUNG_MITARBEITER\",\"MITARBEITER_BANK_RELATION\"";
                    // A bank is returned only when MITARBEITER_BANK_RELATION has a row linking its
                    // BANK_ID_PK to the employee given as :MitarbeiterID. The GROUP BY lists every
                    // selected column, so a bank comes back once even when the joins produce
                    // several rows for it; for example, three joined rows for one bank become one
                    // row. NOTIZ is qualified as BANK.NOTIZ here, unlike in the Administrator
                    // query.
                    string sqlp2 = "where (\"BANK\".\"KONTOART_ID_FK\"=\"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK\".\"BANK_ANZEIGEN\" <>'X') and (\"BANK\".\"BANK_ID_PK\" = \"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\" = :MitarbeiterID) Group by \"BANK_ID_PK\",\"LF_NR\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"SALDO\",\"AUSZUG\",\"KASSE\",\"BANK\".\"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"KONTOART_ID_FK\" order by \"BANKNAME\" ASC";
                    // The close-set-open order is the same as in the Administrator branch, with
                    // one extra step between setting the text and reopening.
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.CommandText = sqlp1 + sqlp2;
                    // ParamByName can find MitarbeiterID only after the new CommandText has been
                    // assigned. The value must be in place before Active is set to true, because
                    // that is when the query runs with the current User.
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Parameters.ParamByName("MitarbeiterID").Value = User;
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = true;
                }

            }
        }
    }
}
