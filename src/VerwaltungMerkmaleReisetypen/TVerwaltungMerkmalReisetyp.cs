/*
 * Manages two lookup lists shown on the main form: customer characteristics in KUNDEN_MERKMAL and
 * customer travel types in KUNDEN_REISETYP. Each list has an ADO dataset and a data source feeding
 * a grid on FHauptformular; the grid's change event copies the current row into edit fields that
 * the other methods read. Saves and deletes go through the shared DataModule1.ADOQAllgemain query,
 * and each one reloads the matching dataset afterwards. Picking a travel type for another screen
 * takes two calls: one of the Auswahl methods sets flags on FHauptformular and shows the panel,
 * then VerwaltungReisetypZuordnen reads those flags to decide where the chosen row goes.
 */
namespace VerwaltungMerkmaleReisetypen {
    using System;
    using System.ComponentModel;
    using System.Data;
    using Borland.Delphi;
    using Borland.Vcl;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using Borland.Vcl.Units;
    
    
    /// <summary>
    /// Data module behind the PMerkmaleReisetypen panel. Every method works on FHauptformular
    /// controls and flags directly rather than taking values through parameters, so the form must
    /// exist before any of them is called.
    /// </summary>
    [Borland.Delphi.TUnitName("VerwaltungMerkmaleReisetypen")]
    public class TVerwaltungMerkmalReisetyp : TDataModule {
        
        /// <summary>
        /// Dataset for the characteristics grid; its CommandText is replaced and reopened by the
        /// show, save, cancel, delete and search methods.
        /// </summary>
        public TADODataSet ADODSKundenMerkmale;

        /// <summary>
        /// Data source for the characteristics grid; its DataChange event is
        /// DSKundenMerkmaleDataChange, and most reloads assign ADODSKundenMerkmale to it again.
        /// </summary>
        public TDataSource DSKundenMerkmale;

        /// <summary>
        /// Dataset for the travel-type grid; it is reloaded the same way as the characteristics
        /// dataset, and the two Auswahl methods also reload it.
        /// </summary>
        public TADODataSet ADODSKundenReisetyp;

        /// <summary>
        /// Data source for the travel-type grid, raising DSKundenReisetypDataChange when the
        /// current row changes.
        /// </summary>
        public TDataSource DSKundenReisetyp;

        /// <summary>
        /// Copies the ID and name from the first two columns of the current travel-type grid row,
        /// trimmed, into the edit fields. Save and delete read those fields later, so moving the
        /// cursor decides which row a later update or delete will touch.
        /// </summary>
        public void DSKundenReisetypDataChange(object Sender, TField Field) {
            // A blank first column, for example when the grid has no rows, skips the copy, so the
            // edit fields keep their earlier values.
            if 
          (!string.IsNullOrEmpty(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridReisetyp.get_Fields(0).Text))) {
                Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp_ID.Text = 
                        SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridReisetyp.get_Fields(0).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp.Text = SysUtils.Trim(
                        Hauptformular.Units.Hauptformular.FHauptformular.DBGridReisetyp.get_Fields(1).Text);
            }
        }
        
        /// <summary>
        /// Same copy as DSKundenReisetypDataChange, but for the characteristics grid into
        /// EKundenMerkmal_ID and EKundenMerkmal.
        /// </summary>
        public void DSKundenMerkmaleDataChange(object Sender, TField Field) {
            if 
          (!string.IsNullOrEmpty(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridMerkmale.get_Fields(0).Text))) {
                Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal_ID.Text = 
                        SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridMerkmale.get_Fields(0).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal.Text = SysUtils.Trim(
                        Hauptformular.Units.Hauptformular.FHauptformular.DBGridMerkmale.get_Fields(1).Text);
            }
        }
        
        /// <summary>
        /// Shows the characteristics and travel-type panel. It clears the main form's mode flags
        /// and hides the other panels, then loads both lists sorted by name.
        /// </summary>
        public void VerwaltungMerkmalAnzeigen(ref string MK) {
            // Resetting these flags keeps handlers that test them from reacting as if another
            // screen were still active.
            Hauptformular.Units.Hauptformular.FHauptformular.Filiale = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Detail = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Kunde_AP = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Notiz = false;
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
            Hauptformular.Units.Hauptformular.FHauptformular.Mitarbeiter_Liste = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Kontenrahmen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.AuszugListe = false;
            Hauptformular.Units.Hauptformular.FHauptformular.startpanel = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Barverkauf = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Serviceentgelt = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Mitarbeiter_Detail = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Barverkauf_Liste = false;
            Hauptformular.Units.Hauptformular.FHauptformular.KontorahmenKategorie = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PStatistikAuswertungen.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PBuchhaltungAuswertungen.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamUStVoll = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamUStHalb = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgelt100 = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgelt25 = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgelt5 = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgeltSteuerfrei = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ParamUmbuchungskonto = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VerwaltungBarAuswahl = false;
            Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangAnzeigen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangAbbrechen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Abfahrt_Liste = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Abfahrt_Detail = false;
            Hauptformular.Units.Hauptformular.FHauptformular.myPanel.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PKunden.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PVeranstalter.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PBuchhaltungBuchhaltung.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PKontenrahmen.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PControlling.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PKostenrahmen.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PFiliale.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PMitarbeiterverwaltung.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PUnterkuenfte.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PTermine.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PBarverkauf.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PGebuehrenordnung.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PMarketing2.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PParameter.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PKundeFahrzeug.Visible = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PKundeVerwaltung.Visible = false;
            // Only this panel is made visible; every other panel set here is hidden.
            Hauptformular.Units.Hauptformular.FHauptformular.PMerkmaleReisetypen.Visible = true;
            Hauptformular.Units.Hauptformular.FHauptformular.startpanel = false;
            Hauptformular.Units.Hauptformular.FHauptformular.TerminVorgangAnzeigen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.KundeVorgangAnzeigen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangAnzeigen = false;
            // The dataset is closed before its CommandText changes and opened afterwards, so
            // reopening runs the new statement.
            ADODSKundenMerkmale.Active = false;
            ADODSKundenMerkmale.CommandText = "Select \"KUNDEN_MERKMAL_ID_PK\",\"KUNDEN_MERKMAL\" from \"KUNDEN_MERKMAL\" order by \"KUNDEN_MERKMAL\" " +
                "ASC";
            ADODSKundenMerkmale.Active = true;
            // Assigning the dataset to the data source again after reopening keeps the grid bound
            // to the reloaded result.
            DSKundenMerkmale.DataSet = ADODSKundenMerkmale;
            ADODSKundenReisetyp.Active = false;
            ADODSKundenReisetyp.CommandText = "Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\"  order by \"NAME\" ASC";
            ADODSKundenReisetyp.Active = true;
            DSKundenReisetyp.DataSet = ADODSKundenReisetyp;
        }
        
        /// <summary>
        /// Starts a new characteristic. Clearing EKundenMerkmal_ID is what sends the next
        /// VerwaltungMerkmalSpeichern down the insert path.
        /// </summary>
        public void VerwaltungMerkmalNeu(ref string MK) {
            Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal.Enabled = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal_ID.Text = "";
        }
        
        /// <summary>
        /// Only unlocks the name field. The ID copied from the grid stays, so saving updates that
        /// row.
        /// </summary>
        public void VerwaltungMerkmalBearbeiten(ref string MK) {
            Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal.Enabled = true;
        }
        
        /// <summary>
        /// An empty ID field inserts the characteristic, a filled one renames that row. An empty
        /// name writes nothing and leaves the field open for typing.
        /// </summary>
        public void VerwaltungMerkmalSpeichern(ref string MK) {
            // Both values are trimmed, so a name of only spaces counts as empty and an ID of " 12
            // " is used as "12".
            string name = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal.Text);
            string id = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal_ID.Text);
            if (string.IsNullOrEmpty(name)) {
                Dialogs.ShowMessage("Merkmal muß angegeben werden!");
                // Focus goes back to the name field so the user can type the missing value
                // straight away.
                Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal.SetFocus();
                return;
            }
            // The query is shared through DataModule1. It is closed and its SQL cleared first so
            // that no earlier statement or parameter list is reused.
            TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
            aDOQAllgemain.Active = false;
            aDOQAllgemain.SQL.Clear();
            if (string.IsNullOrEmpty(id)) {
                aDOQAllgemain.SQL.Add("Insert into \"KUNDEN_MERKMAL\" (\"KUNDEN_MERKMAL\") VALUES (:NAME)");
            }
            else {
                // The parameters are looked up by name only after the SQL naming them has been
                // added, because the parameter list is built from the SQL text.
                aDOQAllgemain.SQL.Add("Update \"KUNDEN_MERKMAL\" Set \"KUNDEN_MERKMAL\"=:NAME where \"KUNDEN_MERKMAL_ID_PK\"=:ID");
                aDOQAllgemain.Parameters.ParamByName("ID").Value = id;
            }
            aDOQAllgemain.Parameters.ParamByName("NAME").Value = name;
            // ExecSQL runs the insert or update without opening a result set. The name field is
            // then locked again and the list reloaded in name order, so the new or renamed entry
            // appears in its sorted place.
            aDOQAllgemain.ExecSQL();
            Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal.Enabled = false;
            ADODSKundenMerkmale.Active = false;
            ADODSKundenMerkmale.CommandText = "Select \"KUNDEN_MERKMAL_ID_PK\",\"KUNDEN_MERKMAL\" from \"KUNDEN_MERKMAL\" order by \"KUNDEN_MERKMAL\" ASC";
            ADODSKundenMerkmale.Active = true;
            DSKundenMerkmale.DataSet = ADODSKundenMerkmale;
        }
        
        /// <summary>
        /// Discards editing: locks the name field and reloads the list without ORDER BY. The edit
        /// fields keep whatever text they held.
        /// </summary>
        public void VerwaltungMerkmalAbbrechen(ref string MK) {
            Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal.Enabled = false;
            ADODSKundenMerkmale.Active = false;
            ADODSKundenMerkmale.CommandText = "Select \"KUNDEN_MERKMAL_ID_PK\",\"KUNDEN_MERKMAL\" from \"KUNDEN_MERKMAL\"";
            ADODSKundenMerkmale.Active = true;
        }
        
        /// <summary>
        /// Deletes the characteristic in EKundenMerkmal_ID only when no row in
        /// KUNDEMERKMALE_MERKMALE_RELATION refers to it.
        /// </summary>
        public void VerwaltungMerkmalLoeschen(ref string MK) {
            if (
          !string.IsNullOrEmpty(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal_ID.Text))) {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // The usage check selects the referring rows, and RecordCount of the opened query
                // gives their number.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
                        ("Select \"MERKMALE_ID_FK\" from \"KUNDEMERKMALE_MERKMALE_RELAT" +
                        "ION\" where \"MERKMALE_ID_FK\"= :MerkmalID"));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MerkmalID").Value = 
                        SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal_ID.Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            }
            // RecordCount is turned into text and compared with "0". For example, ID 7 with two
            // relation rows gives "2": the message is shown and the delete branch below is
            // skipped.
            if 
          (SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount) != "0") {
                Dialogs.ShowMessage("Kundenmerkmal wird verwendet! Merkmal wird nicht gelöscht!");
            }
            // The ID check is repeated here, so an empty ID field never reaches the delete
            // statement.
            if ((SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount) == "0") 
                        && !string.IsNullOrEmpty(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal_ID.Text))) {
                // SQL is replaced with the delete, and MerkmalID has to be set again because
                // clearing the SQL rebuilds the parameter list.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
                        "Delete from \"KUNDEN_MERKMAL\" where \"KUNDEN_MERKMAL_ID_PK\"= :MerkmalID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MerkmalID").Value = 
                        SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal_ID.Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
            }
            // The list is reloaded and the name field locked whether or not a row was deleted.
            // This reload has no ORDER BY.
            ADODSKundenMerkmale.Active = false;
            ADODSKundenMerkmale.CommandText = "Select \"KUNDEN_MERKMAL_ID_PK\",\"KUNDEN_MERKMAL\" from \"KUNDEN_MERKMAL\"";
            ADODSKundenMerkmale.Active = true;
            DSKundenMerkmale.DataSet = ADODSKundenMerkmale;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal.Enabled = false;
        }
        
        /// <summary>
        /// Prefix search on the characteristic name. It matches the typed text either with its
        /// first letter lowercased or with it uppercased.
        /// </summary>
        public void VerwaltungMerkmalSuchen(ref string MK) {
            string StrSuchen;
            string StrSuchen2;
            StrSuchen = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmalSuche.Text);
            if (!string.IsNullOrEmpty(StrSuchen)) {
                // Example: "berg" gives StrSuchen2 "b", then StrSuchen "berg" and StrSuchen2
                // "Berg", so the query matches "berg%" or "Berg%". Letters after the first keep
                // their typed case.
                StrSuchen2 = StrSuchen.Substring(0, 1);
                StrSuchen = (StrSuchen2.ToLower() + StrSuchen.Substring(1));
                // StrSuchen.Substring(1) here reads the value already rebuilt on the line above.
                // That does not matter, because only the first character changed. A one-letter
                // input such as "x" gives "x%" and "X%".
                StrSuchen2 = (StrSuchen2.ToUpper() + StrSuchen.Substring(1));
                ADODSKundenMerkmale.Active = false;
                // The patterns go in as parameters Suche1 and Suche2, so the typed text is not
                // spliced into the SQL string.
                ADODSKundenMerkmale.CommandText = ("Select \"KUNDEN_MERKMAL_ID_PK\",\"KUNDEN_MERKMAL\" from \"KUNDEN_MERKM" +
                        "AL\" where \"KUNDEN_MERKMAL\" Like :Suche1" + 
                        " or \"KUNDEN_MERKMAL\" Like :Suche2");
                ADODSKundenMerkmale.Parameters.ParamByName("Suche1").Value = (StrSuchen + "%");
                ADODSKundenMerkmale.Parameters.ParamByName("Suche2").Value = (StrSuchen2 + "%");
                ADODSKundenMerkmale.Active = true;
                DSKundenMerkmale.DataSet = ADODSKundenMerkmale;
            }
            else {
                // An empty search field restores the full list without ORDER BY.
                ADODSKundenMerkmale.Active = false;
                ADODSKundenMerkmale.CommandText = "Select \"KUNDEN_MERKMAL_ID_PK\",\"KUNDEN_MERKMAL\" from \"KUNDEN_MERKMAL\"";
                ADODSKundenMerkmale.Active = true;
                DSKundenMerkmale.DataSet = ADODSKundenMerkmale;
            }
        }
        
        /// <summary>
        /// Starts a new travel type. The cleared ID makes VerwaltungReisetypSpeichern insert
        /// instead of update.
        /// </summary>
        public void VerwaltungReisetypNeu(ref string RT) {
            Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp.Enabled = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp_ID.Text = "";
        }
        
        /// <summary>
        /// Unlocks the travel-type name. The ID taken from the grid selects the row the next save
        /// updates.
        /// </summary>
        public void VerwaltungReisetypBearbeiten(ref string RT) {
            Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp.Enabled = true;
        }
        
        /// <summary>
        /// Saves like VerwaltungMerkmalSpeichern. The travel-type cancel image also comes here,
        /// with RT "Abbrechen", and then nothing is written.
        /// </summary>
        public void VerwaltungReisetypSpeichern(ref string RT) {
            // Because this check comes first, cancelling never reads or validates the edit fields,
            // so a blank name shows no message on that path.
            if (RT == "Abbrechen") {
                VerwaltungReisetypAbbrechen(ref RT);
                return;
            }
            string name = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp.Text);
            string id = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp_ID.Text);
            // An empty or whitespace-only name stops here; no SQL runs, the list is not reloaded
            // and the field stays enabled.
            if (string.IsNullOrEmpty(name)) {
                Dialogs.ShowMessage("Reisetyp muß angegeben werden!");
                Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp.SetFocus();
                return;
            }
            // Closes and clears the shared query before building the insert or update, just as the
            // characteristic save does.
            TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
            aDOQAllgemain.Active = false;
            aDOQAllgemain.SQL.Clear();
            if (string.IsNullOrEmpty(id)) {
                aDOQAllgemain.SQL.Add("Insert into \"KUNDEN_REISETYP\" (\"NAME\") VALUES (:NAME)");
            }
            else {
                aDOQAllgemain.SQL.Add("Update \"KUNDEN_REISETYP\" Set \"NAME\"=:NAME where \"KUNDEN_REISETYP_ID_PK\"=:ID");
                aDOQAllgemain.Parameters.ParamByName("ID").Value = id;
            }
            aDOQAllgemain.Parameters.ParamByName("NAME").Value = name;
            aDOQAllgemain.ExecSQL();
            // VerwaltungReisetypAbbrechen locks the field and reloads in name order; the data
            // source is then pointed at the dataset again, which that method does not do by
            // itself.
            VerwaltungReisetypAbbrechen(ref RT);
            DSKundenReisetyp.DataSet = ADODSKundenReisetyp;
        }
        
        /// <summary>
        /// Locks the travel-type name field and reloads the list sorted by NAME. The edit texts are
        /// left unchanged.
        /// </summary>
        public void VerwaltungReisetypAbbrechen(ref string RT) {
            Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp.Enabled = false;
            ADODSKundenReisetyp.Active = false;
            ADODSKundenReisetyp.CommandText = "Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\" order by \"NAME\" A" +
                "SC";
            ADODSKundenReisetyp.Active = true;
        }
        
        /// <summary>
        /// Deletes a travel type only when neither KUNDEREISETYP_REISETYP_RELATION nor
        /// VERANSTALTER_REISETYP_RELATION has a row with its ID.
        /// </summary>
        public void VerwaltungReisetypLoeschen(ref string RT) {
            // The two counts stay null unless the ID field is filled and both usage queries run.
            string ZReisetypMK = null;
            string ZReisetypRT = null;
            if (!string.IsNullOrEmpty(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp_ID.Text))) {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
                        ("Select \"REISETYP_ID_FK\" from \"KUNDEREISETYP_REISETYP_RELATION" +
                        "\" where \"REISETYP_ID_FK\"= :ReisetypID"));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ReisetypID").Value = 
                        SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp_ID.Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // The first count is saved as text before the shared query is reused for the
                // second table.
                ZReisetypMK = SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
                        ("Select \"REISETYP_ID_FK\" from \"VERANSTALTER_REISETYP_RELATI" +
                        "ON\" where \"REISETYP_ID_FK\"= :ReisetypID"));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ReisetypID").Value = 
                        SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp_ID.Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                ZReisetypRT = SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
            }
            // Both counts must be exactly "0". For example, counts "0" and "3" lead to the
            // message. With an empty ID both stay null, so the else branch is taken as well.
            if ((ZReisetypMK == "0") 
                        && (ZReisetypRT == "0")) {
                // The ID check is repeated before the delete. The delete reuses the query left
                // open by the second usage check after clearing its SQL.
                if (!string.IsNullOrEmpty(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp_ID.Text))) {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
                            ("Delete from \"KUNDEN_REISETYP\" where \"KUNDEN_REISETYP_ID_PK" +
                            "\"= :ReisetypID"));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ReisetypID").Value = 
                            SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp_ID.Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                }
            }
            else {
                // The early return skips the reload below, so the grid and the enabled state of
                // the name field stay as they were.
                Dialogs.ShowMessage("Reisetyp kann nicht gelöscht werden! Wird verwendet!");
                return;
            }
            // After a delete the list is reloaded without ORDER BY and the name field is locked.
            ADODSKundenReisetyp.Active = false;
            ADODSKundenReisetyp.CommandText = "Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\"";
            ADODSKundenReisetyp.Active = true;
            DSKundenReisetyp.DataSet = ADODSKundenReisetyp;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundenReisetyp.Enabled = false;
        }
        
        /// <summary>
        /// Prefix search on the travel-type name with the same first-letter case handling as
        /// VerwaltungMerkmalSuchen: "see" searches "see%" or "See%".
        /// </summary>
        public void VerwaltungReisetypSuchen(ref string RT) {
            string StrSuchen;
            string StrSuchen2;
            StrSuchen = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeReisetypSuchen.Text);
            if (!string.IsNullOrEmpty(StrSuchen)) {
                StrSuchen2 = StrSuchen.Substring(0, 1);
                StrSuchen = (StrSuchen2.ToLower() + StrSuchen.Substring(1));
                StrSuchen2 = (StrSuchen2.ToUpper() + StrSuchen.Substring(1));
                ADODSKundenReisetyp.Active = false;
                ADODSKundenReisetyp.CommandText = ("Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\" where" +
                        " \"NAME\" Like :Suche1" + 
                        " or \"NAME\" Like :Suche2");
                ADODSKundenReisetyp.Parameters.ParamByName("Suche1").Value = (StrSuchen + "%");
                ADODSKundenReisetyp.Parameters.ParamByName("Suche2").Value = (StrSuchen2 + "%");
                ADODSKundenReisetyp.Active = true;
                DSKundenReisetyp.DataSet = ADODSKundenReisetyp;
            }
            else {
                // A blank search field reloads every travel type, unsorted.
                ADODSKundenReisetyp.Active = false;
                ADODSKundenReisetyp.CommandText = "Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\"";
                ADODSKundenReisetyp.Active = true;
                DSKundenReisetyp.DataSet = ADODSKundenReisetyp;
            }
        }
        
        /// <summary>
        /// Hands the highlighted travel type back to the screen that asked for it, reading the
        /// flags set by VerwaltungReisetypAuswahl or BuchhaltungAuswertungOPRReisetypAuswahl. If
        /// neither flag is set, nothing happens.
        /// </summary>
        public void VerwaltungReisetypZuordnen(ref string RT) {
            bool ZZuordnen;
            ZZuordnen = true;
            // StrToBool of "-1" is taken as true here, so this branch runs when Vorgang1 is true,
            // as VerwaltungReisetypAuswahl leaves it.
            if (Hauptformular.Units.Hauptformular.FHauptformular.Vorgang1 == SysUtils.StrToBool("-1", false)) {
                // The request flags are cleared first so that a later call is not routed here
                // again. The raw grid texts, not trimmed, go into the process fields, and the
                // process panel is shown again.
                Hauptformular.Units.Hauptformular.FHauptformular.Vorgang1 = false;
                Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = true;
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangReisetyp = false;
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Reisetyp_ID.Text = 
                        Hauptformular.Units.Hauptformular.FHauptformular.DBGridReisetyp.get_Fields(0).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangReisetyp.Text = 
                        Hauptformular.Units.Hauptformular.FHauptformular.DBGridReisetyp.get_Fields(1).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.PMerkmaleReisetypen.Visible = false;
                Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangVom.SetFocus();
            }
            else {
                // ZZuordnen is always true at this point, so this test asks whether
                // AuswertungOPReisetyp is set, as BuchhaltungAuswertungOPRReisetypAuswahl leaves
                // it.
                if (ZZuordnen == Hauptformular.Units.Hauptformular.FHauptformular.AuswertungOPReisetyp) {
                    Hauptformular.Units.Hauptformular.FHauptformular.AuswertungOPReisetyp = false;
                    Hauptformular.Units.Hauptformular.FHauptformular.VorgangReisetyp = false;
                    // Grid column 0 goes into EABOPR_ID and column 1 into EABOPR; then the
                    // accounting evaluation panel replaces this one and focus moves to BTABOPR.
                    Hauptformular.Units.Hauptformular.FHauptformular.EABOPR_ID.Text = 
                            Hauptformular.Units.Hauptformular.FHauptformular.DBGridReisetyp.get_Fields(0).Text;
                    Hauptformular.Units.Hauptformular.FHauptformular.EABOPR.Text = 
                            Hauptformular.Units.Hauptformular.FHauptformular.DBGridReisetyp.get_Fields(1).Text;
                    Hauptformular.Units.Hauptformular.FHauptformular.PMerkmaleReisetypen.Visible = false;
                    Hauptformular.Units.Hauptformular.FHauptformular.PBuchhaltungAuswertungen.Visible = true;
                    Hauptformular.Units.Hauptformular.FHauptformular.BTABOPR.SetFocus();
                }
            }
        }
        
        /// <summary>
        /// Opens this panel to pick a travel type for the process screen. Setting Vorgang1 makes
        /// the following VerwaltungReisetypZuordnen write into the process fields.
        /// </summary>
        public void VerwaltungReisetypAuswahl(ref string RT) {
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangReisetyp = true;
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangAbbrechen = true;
            Hauptformular.Units.Hauptformular.FHauptformular.Vorgang1 = true;
            Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = false;
            Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = false;
            // The list is loaded in full and sorted by NAME, so any filter left by an earlier
            // search is dropped before the user picks.
            ADODSKundenReisetyp.Active = false;
            ADODSKundenReisetyp.CommandText = "Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\" order by \"NAME\"";
            ADODSKundenReisetyp.Active = true;
            Hauptformular.Units.Hauptformular.FHauptformular.PMerkmaleReisetypen.Visible = true;
        }
        
        /// <summary>
        /// Opens this panel to pick a travel type for the accounting evaluation.
        /// AuswertungOPReisetyp routes VerwaltungReisetypZuordnen to EABOPR_ID and EABOPR.
        /// </summary>
        public void BuchhaltungAuswertungOPRReisetypAuswahl(ref string RT) {
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangReisetyp = true;
            Hauptformular.Units.Hauptformular.FHauptformular.AuswertungOPReisetyp = true;
            Hauptformular.Units.Hauptformular.FHauptformular.PBuchhaltungAuswertungen.Visible = false;
            ADODSKundenReisetyp.Active = false;
            ADODSKundenReisetyp.CommandText = "Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\" order by \"NAME\"";
            ADODSKundenReisetyp.Active = true;
            Hauptformular.Units.Hauptformular.FHauptformular.PMerkmaleReisetypen.Visible = true;
            // Focus goes to the travel-type grid so the user can choose a row right away.
            Hauptformular.Units.Hauptformular.FHauptformular.DBGridReisetyp.SetFocus();
        }
        
        /// <summary>
        /// Runs the type initializer of Units.VerwaltungMerkmaleReisetypen before this class is
        /// first used, so that type's static initialization has happened before any member here
        /// runs.
        /// </summary>
        static TVerwaltungMerkmalReisetyp() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.VerwaltungMerkmaleReisetypen).TypeHandle);
        }
        
        /// <summary>
        /// Creates the data module with AOwner as its owner, leaving all further setup to the base
        /// class.
        /// </summary>
        public TVerwaltungMerkmalReisetyp(Component AOwner) : 
                base(AOwner) {
        }
        
        /// <summary>
        /// Alternate constructor that forwards Dummy and a to the matching base constructor; both
        /// default to 0.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateNew")]
        public TVerwaltungMerkmalReisetyp(Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] Borland.Vcl.TCreateNewDataModule a = 0) : 
                base(AOwner, Dummy, a) {
        }

        /// <summary>
        /// Metaclass object for this data module. Its single shared Instance stores the type handle
        /// of TVerwaltungMerkmalReisetyp in FInstanceTypeHandle.
        /// </summary>
        public new class Meta : TDataModule.Meta
        {
            public static new Meta Instance = new Meta();

            public Meta()
            {
                FInstanceTypeHandle = typeof(TVerwaltungMerkmalReisetyp).TypeHandle;
            }
        }
    }
}
