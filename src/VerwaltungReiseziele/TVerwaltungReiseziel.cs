/*
 * Manages a table of travel destinations, each row holding a primary key, a short code and a name,
 * through an ADO dataset and data source that feed a grid on the main form. Methods are called
 * from the main form with a context string and set its panel and mode flags, rebuild the dataset's
 * SELECT, or run INSERT, UPDATE and DELETE through the shared general query on DataModule1. The
 * usual order is Anzeigen or Auswahl to open the list, then Neu or Bearbeiten, then Speichern or
 * Abbrechen, or Suchen and Loeschen on the current row. When the list is opened for picking,
 * Auswahl sets one target flag and Zuordnen copies the chosen grid row into the matching edit
 * boxes, then clears every target flag. The grid's first three columns are expected to be ID, code
 * and name in that order, as every SELECT here returns them.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.InteropServices;
namespace VerwaltungReiseziele
{
    /// <summary>
    /// Data module for destinations; it shares its state with the main form singleton and with
    /// DataModule1's general query, so its methods are not independent of each other.
    /// </summary>
    [TUnitName("VerwaltungReiseziele")]
    public class TVerwaltungReiseziel : TDataModule
    {
        /// <summary>
        /// Dataset behind the destination grid; nearly every method replaces its CommandText, so
        /// the grid's sort order and filter depend on the last method that ran.
        /// </summary>
        public TADODataSet ADODSReiseziel;

        /// <summary>
        /// Data source that the reload steps point at ADODSReiseziel each time the query is
        /// rebuilt.
        /// </summary>
        public TDataSource DSReiseziel;

        /// <summary>
        /// Standard owner constructor; the base class creates and loads the designed module.
        /// </summary>
        public TVerwaltungReiseziel(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Maps to the Delphi CreateNew constructor, which builds the module without loading its
        /// designed form resource; Dummy and Options are passed straight to the base class.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TVerwaltungReiseziel(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(Borland.Vcl.TCreateNewDataModule))] Borland.Vcl.TCreateNewDataModule Options) : base(AOwner, Dummy, Options)
        {
        }

        /// <summary>
        /// Keeps the main form's three destination edit boxes in step with the current grid row,
        /// trimming each value; with an empty result set they are blanked instead.
        /// </summary>
        public void DSReisezielDataChange(object Sender, TField Field)
        {
            // RecordCount is turned into text and compared with "0", so any non-empty result, for
            // example 3 rows, takes the copy branch.
            string anzahl = SysUtils.IntToStr(this.ADODSReiseziel.RecordCount);
            if (anzahl != "0")
            {
                // Grid fields 0, 1 and 2 are the ID, code and name, matching the column order of
                // every SELECT in this class; changing that order would swap the boxes.
                Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_ID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(0).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(1).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Reiseziel.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(2).Text);
            }
            else
            {
                // Blanking the ID box matters because Speichern treats an empty ID as a new
                // record.
                Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_ID.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Reiseziel.Text = "";
            }
        }

        /// <summary>
        /// Opens the destination administration view: marks the destination detail and destination
        /// search modes as active and turns every other view and search flag on the main form off,
        /// so the main form acts only for destinations.
        /// </summary>
        public void VerwaltungReisezielAnzeigen(ref string RZ)
        {
            // Only ReisezielDetail and, further down, ReisezielSuchen are set true; all other
            // flags listed are cleared so no other module reacts to shared buttons.
            Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = true;
            Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartDetail = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Filiale = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Detail = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Kunde_AP = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Notiz = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Unterkunft = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Termin = false;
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
            Hauptformular.Units.Hauptformular.FHauptformular.UntekunftListe = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Leistung_Liste = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Mitarbeiter_Liste = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Kontenrahmen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.AuszugListe = false;
            Hauptformular.Units.Hauptformular.FHauptformular.startpanel = false;
            Hauptformular.Units.Hauptformular.FHauptformular.TerminVorgangAnzeigen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangAnzeigen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Barverkauf = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Serviceentgelt = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Mitarbeiter_Detail = false;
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
            Hauptformular.Units.Hauptformular.FHauptformular.Kundensuche = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VeranstalterSuchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.KundeAPSuche = false;
            Hauptformular.Units.Hauptformular.FHauptformular.Leistung_Suchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VeranstalterAPSuchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartSuchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ReisezielSuchen = true;
            Hauptformular.Units.Hauptformular.FHauptformular.UnterkunftSuchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.MitarbeiterSuchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.FilialeSuchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.TerminSuchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.BarverkaufSuchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.BankSuchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.KontenrahmenSuchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.AuszugSuchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangReisendeSuchen = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchenDetail = false;
            Hauptformular.Units.Hauptformular.FHauptformular.UnterkunftVerwaltungSuchen = false;
            // The search column choices are reset to the two labels that Suchen maps to CODE and
            // REISEZIEL, with NAME preselected.
            Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Clear();
            Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("ABKÜRZUNG");
            Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("NAME");
            Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text = "NAME";
            // Because the search box is cleared just before, the following branch runs on each
            // call and loads the full list.
            Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text = "";
            if (string.IsNullOrEmpty(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text)))
            {
                // This method works on the global module instance rather than this; the dataset is
                // closed so the new command runs when it is reopened.
                VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.ADODSReiseziel.Active = false;
                // Full list of destinations sorted by name.
                VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.ADODSReiseziel.CommandText = "Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\" order By \"REISEZIEL\"";
                VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.ADODSReiseziel.Active = true;
                VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.DSReiseziel.DataSet = VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.ADODSReiseziel;
            }
        }

        /// <summary>
        /// Saves the edit boxes: name and code must be non-empty, then an empty ID box inserts a
        /// new row and a filled one updates the row with that key, each after a duplicate-code
        /// check.
        /// </summary>
        public void VerwaltungReisezielSpeichern(ref string RZ)
        {
            TADOQuery query;
            TStrings sQL;
            // All three values are trimmed, so a code of "  FRA " is checked and stored as "FRA".
            string id = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_ID.Text);
            string code = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.Text);
            string reiseziel = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Reiseziel.Text);
            // The name is checked before the code, so when both are empty only the name message
            // appears and focus goes to the name box.
            if (string.IsNullOrEmpty(reiseziel))
            {
                Dialogs.ShowMessage("Name muß angegeben werden!");
                Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Reiseziel.SetFocus();
            }
            else if (string.IsNullOrEmpty(code))
            {
                Dialogs.ShowMessage("Abkürzung muß angegeben werden!");
                Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.SetFocus();
            }
            else
            {
                // An empty ID box means the record came from Neu; a filled one means it was loaded
                // from the grid and is being edited.
                if (string.IsNullOrEmpty(Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_ID.Text))
                {
                    // DataModule1's general query is shared with other code, so it is closed and
                    // its SQL replaced before each use; nothing else may use it while this
                    // sequence runs.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Exact-match lookup of the entered code; any hit blocks the insert.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\" from \"VORGANG_REISEZIEL\" where \"CODE\" =:CODE");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("CODE").Value = code;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // A duplicate returns early, so the edit boxes stay enabled and edit mode
                    // stays on for correction.
                    if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                    {
                        Dialogs.ShowMessage("Abkürzung schon vorhanden!");
                        Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.SetFocus();
                        return;
                    }
                    // After SQL.Clear and SQL.Add the parameter list is rebuilt from the new text,
                    // which is why the CODE and REISEZIEL parameters can be addressed by name
                    // right after.
                    query = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                    sQL = query.SQL;
                    sQL.Clear();
                    sQL.Add("Insert into \"VORGANG_REISEZIEL\" (\"CODE\",\"REISEZIEL\")");
                    sQL.Add("VALUES (:CODE,:REISEZIEL)");
                    query.Parameters.ParamByName("CODE").Value = code;
                    query.Parameters.ParamByName("REISEZIEL").Value = reiseziel;
                    query.ExecSQL();
                    // The list is reloaded with the highest key first, so the row just inserted
                    // appears at the top when keys grow with each insert.
                    this.ADODSReiseziel.Active = false;
                    this.ADODSReiseziel.CommandText = "Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\" order by \"VORGANG_REISEZIEL_ID_PK\" DESC";
                    this.ADODSReiseziel.Active = true;
                    this.DSReiseziel.DataSet = VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.ADODSReiseziel;
                }
                else if (!string.IsNullOrEmpty(Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_ID.Text))
                {
                    // First step of the update check: read the code currently stored for this key.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\" from \"VORGANG_REISEZIEL\" where \"VORGANG_REISEZIEL_ID_PK\" =:ID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ID").Value = id;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Field 0 is the CODE column of the query; trimming keeps it comparable with
                    // the trimmed input.
                    string bisherigerCode = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Second step: look up rows that already carry the entered code.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\" from \"VORGANG_REISEZIEL\" where \"CODE\" =:CODE");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("CODE").Value = code;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Takes the code of the first matching row, or empty text when no row matches.
                    string gefundenerCode = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    // Worked cases with stored code "BER": input "BER" finds "BER", equal, no
                    // further check; input "MUC" where another row has "MUC" finds "MUC", unequal,
                    // count 1, rejected; input "XYZ" unused finds "", unequal, count 0, allowed.
                    if ((bisherigerCode ?? "") != (gefundenerCode ?? ""))
                    {
                        // The same code lookup is run again and its RecordCount decides whether
                        // the new code is already taken.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\" from \"VORGANG_REISEZIEL\" where \"CODE\" =:CODE");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("CODE").Value = code;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                        if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                        {
                            Dialogs.ShowMessage("Abkürzung schon vorhanden!");
                            Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.SetFocus();
                            return;
                        }
                    }
                    query = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                    sQL = query.SQL;
                    sQL.Clear();
                    // Updates code and name of the row whose primary key is in the ID box; the key
                    // itself is never changed.
                    sQL.Add("Update \"VORGANG_REISEZIEL\" Set \"CODE\"=:CODE,\"REISEZIEL\"=:REISEZIEL where \"VORGANG_REISEZIEL_ID_PK\"=:ID");
                    query.Parameters.ParamByName("CODE").Value = code;
                    query.Parameters.ParamByName("REISEZIEL").Value = reiseziel;
                    query.Parameters.ParamByName("ID").Value = id;
                    query.ExecSQL();
                    // After an update the list is reloaded sorted by code.
                    this.ADODSReiseziel.Active = false;
                    this.ADODSReiseziel.CommandText = "Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\" order By \"CODE\"";
                    this.ADODSReiseziel.Active = true;
                    this.DSReiseziel.DataSet = VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.ADODSReiseziel;
                }
                // Reached only after a successful insert or update; the early returns above leave
                // edit mode on.
                Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.Enabled = false;
                Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Reiseziel.Enabled = false;
                Hauptformular.Units.Hauptformular.FHauptformular.REReiseziel_Notiz.Enabled = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielBearbeiten = false;
            }
        }

        /// <summary>
        /// Starts a new record: enables the edit boxes, turns on edit mode and clears all three
        /// boxes; the empty ID is what later makes Speichern insert instead of update.
        /// </summary>
        public void VerwaltungReisezielNeu(ref string RZ)
        {
            Hauptformular.Units.Hauptformular.FHauptformular.ReisezielBearbeiten = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.Enabled = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Reiseziel.Enabled = true;
            Hauptformular.Units.Hauptformular.FHauptformular.REReiseziel_Notiz.Enabled = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_ID.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Reiseziel.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.SetFocus();
        }

        /// <summary>
        /// Starts editing the current record: like Neu it enables the boxes and edit mode, but
        /// keeps their text, so the filled ID makes Speichern update that row.
        /// </summary>
        public void VerwaltungReisezielBearbeiten(ref string RZ)
        {
            Hauptformular.Units.Hauptformular.FHauptformular.ReisezielBearbeiten = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.Enabled = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Reiseziel.Enabled = true;
            Hauptformular.Units.Hauptformular.FHauptformular.REReiseziel_Notiz.Enabled = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.SetFocus();
        }

        /// <summary>
        /// Leaves the list in a way that depends on RZ: "Vorgang" returns to the booking panel,
        /// "Abbrechen" only ends edit mode, "MarketingReiseziel" returns to the marketing panel;
        /// any other value changes nothing.
        /// </summary>
        public void VerwaltungReisezielAbbrechen(ref string RZ)
        {
            if (RZ == "Vorgang")
            {
                // All pick-target flags for the booking are cleared so a later Zuordnen cannot
                // copy a row into the booking.
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangAb = false;
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangNach = false;
                Hauptformular.Units.Hauptformular.FHauptformular.Leistungsart = false;
                Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenVon = false;
                Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenNach = false;
                Hauptformular.Units.Hauptformular.FHauptformular.BusVon = false;
                Hauptformular.Units.Hauptformular.FHauptformular.BusNach = false;
                Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = true;
                // Hides the destination picker panel and shows the booking panel that Auswahl hid.
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
                Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = true;
            }
            else if (RZ == "Abbrechen")
            {
                // Turns edit mode off without saving; the boxes keep their text until the grid row
                // changes.
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielBearbeiten = false;
                Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.Enabled = false;
                Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Reiseziel.Enabled = false;
                Hauptformular.Units.Hauptformular.FHauptformular.REReiseziel_Notiz.Enabled = false;
            }
            else if (RZ == "MarketingReiseziel")
            {
                // Clears the marketing pick target and swaps the picker panel back for the
                // marketing panel.
                Hauptformular.Units.Hauptformular.FHauptformular.MarketingReiseziel = false;
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
                Hauptformular.Units.Hauptformular.FHauptformular.PMarketing2.Visible = true;
            }
        }

        /// <summary>
        /// Filters the list by prefix on the column chosen in the search combo box; an empty search
        /// text reloads the full list sorted by code.
        /// </summary>
        public void VerwaltungReisezielSuchen(ref string RZ)
        {
            string spalte = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text);
            string suchtext = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text);
            // Maps the combo labels to column names: "ABKÜRZUNG" to CODE, "NAME" to REISEZIEL.
            if (spalte == "ABKÜRZUNG")
            {
                spalte = "CODE";
            }
            if (spalte == "NAME")
            {
                spalte = "REISEZIEL";
            }
            // Any other label falls back to REISEZIEL, so spalte is always one of the two column
            // names before it is spliced into the SQL text.
            if (spalte != "CODE" && spalte != "REISEZIEL")
            {
                spalte = "REISEZIEL";
            }
            if (!string.IsNullOrEmpty(suchtext))
            {
                // Builds two variants of the text: suchtext with its first letter lowered and
                // suchtextGross with it raised; "berlin" gives "berlin" and "Berlin".
                string suchtextGross = suchtext.Substring(0, 1);
                suchtext = System.String.Concat(suchtextGross.ToLower(), suchtext.Substring(1));
                suchtextGross = System.String.Concat(suchtextGross.ToUpper(), suchtext.Substring(1));
                // For codes both variants become fully upper case: "fra" gives "FRA" and "FRA".
                if (spalte == "CODE")
                {
                    suchtextGross = suchtext.Substring(0, 1);
                    suchtext = System.String.Concat(suchtextGross.ToUpper(), suchtext.Substring(1).ToUpper());
                    suchtextGross = System.String.Concat(suchtextGross.ToUpper(), suchtext.Substring(1).ToUpper());
                }
                this.ADODSReiseziel.Active = false;
                // Matches either the upper-cased column against the upper-cased text or the raw
                // column against the capitalised text; the column name comes from the fixed pair
                // above, while the texts go in as parameters.
                this.ADODSReiseziel.CommandText = System.String.Concat(new string[]
			{
				"Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\" where (UPPER(\"",
				spalte,
				"\") Like :SUCHE1 ",
				"or \"",
				spalte,
				"\" Like :SUCHE2",
				")"
			});
                // The trailing "%" makes both a prefix match: for "berlin" on REISEZIEL, SUCHE1 is
                // "BERLIN%" and SUCHE2 is "Berlin%".
                this.ADODSReiseziel.Parameters.ParamByName("SUCHE1").Value = System.String.Concat(suchtext.ToUpper(), "%");
                this.ADODSReiseziel.Parameters.ParamByName("SUCHE2").Value = System.String.Concat(suchtextGross, "%");
                this.ADODSReiseziel.Active = true;
                this.DSReiseziel.DataSet = VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.ADODSReiseziel;
                // Returns so the unfiltered reload below runs only for empty search text.
                return;
            }
            // Empty search text: full list sorted by code.
            this.ADODSReiseziel.Active = false;
            this.ADODSReiseziel.CommandText = "Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\" order By \"CODE\"";
            this.ADODSReiseziel.Active = true;
            this.DSReiseziel.DataSet = VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.ADODSReiseziel;
        }

        /// <summary>
        /// Deletes the record in the ID box only when no booking refers to it as departure or
        /// destination, then reloads the list sorted by code and disables the edit boxes.
        /// </summary>
        public void VerwaltungReisezielLoeschen(ref string RZ)
        {
            // Both counts stay null when the ID box is empty; null differs from "0", so in that
            // case the message below is shown and no delete runs.
            string anzahlAb = null;
            string anzahlZiel = null;
            if (!string.IsNullOrEmpty(Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_ID.Text))
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Counts bookings that use this destination as departure point; the count is kept
                // as text.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"REISEZIEL_ID_FK_ZIEL\" from \"VORGANG\" where \"REISEZIEL_ID_FK_AB\"=:ID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ID").Value = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_ID.Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                anzahlAb = SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
            }
            if (!string.IsNullOrEmpty(Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_ID.Text))
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Counts bookings that use this destination as target.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"REISEZIEL_ID_FK_ZIEL\" from \"VORGANG\" where \"REISEZIEL_ID_FK_ZIEL\"=:ID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ID").Value = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_ID.Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                anzahlZiel = SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
            }
            // A count other than "0" in either column, for example "2" departures and "0" targets,
            // shows the message and skips the delete.
            if (anzahlZiel != "0" || anzahlAb != "0")
            {
                Dialogs.ShowMessage("Reiseziel nicht löschbar! Wird verwendet!");
            }
            // Delete only when both counts are "0" and an ID is present.
            if (anzahlZiel == "0" && anzahlAb == "0" && !string.IsNullOrEmpty(Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_ID.Text))
            {
                // The general query still holds the last SELECT; clearing its SQL here replaces it
                // with the DELETE and rebuilds the ID parameter.
                TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                TStrings sQL = aDOQAllgemain.SQL;
                sQL.Clear();
                sQL.Add("Delete from \"VORGANG_REISEZIEL\" where \"VORGANG_REISEZIEL_ID_PK\"=:ID");
                aDOQAllgemain.Parameters.ParamByName("ID").Value = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_ID.Text);
                aDOQAllgemain.ExecSQL();
            }
            // The reload runs in every case, including a refused delete, on the global module
            // instance.
            VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.ADODSReiseziel.Active = false;
            VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.ADODSReiseziel.CommandText = "Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\" order By \"CODE\"";
            VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.ADODSReiseziel.Active = true;
            VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.DSReiseziel.DataSet = VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.ADODSReiseziel;
            // Edit boxes are disabled here, but edit mode (ReisezielBearbeiten) is left as it was.
            Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Code.Enabled = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EReiseziel_Reiseziel.Enabled = false;
            Hauptformular.Units.Hauptformular.FHauptformular.REReiseziel_Notiz.Enabled = false;
        }

        /// <summary>
        /// Opens the destination list as a picker for another screen: RZ names the target field,
        /// the matching target flag is set, the calling panel is hidden, the list is loaded
        /// unsorted and the picker panel is shown on the destination tab.
        /// </summary>
        public void VerwaltungReisezielAuswahl(ref string RZ)
        {
            // Departure of a booking: sets VorgangAb and Vorgang1, which Zuordnen requires
            // together before it fills the booking's departure boxes.
            if (RZ == "VorgangAb")
            {
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangAb = true;
                Hauptformular.Units.Hauptformular.FHauptformular.Vorgang1 = true;
                Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = false;
                // Also marks that the booking is in abort mode and resets the search combo and
                // text like Anzeigen does.
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangAbbrechen = true;
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = true;
                Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Clear();
                Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("ABKÜRZUNG");
                Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("NAME");
                Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text = "NAME";
                Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielSuchen = true;
                Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = false;
                // Unsorted full list; the order is whatever the database returns.
                this.ADODSReiseziel.Active = false;
                this.ADODSReiseziel.CommandText = "Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\"";
                this.ADODSReiseziel.Active = true;
                this.DSReiseziel.DataSet = this.ADODSReiseziel;
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = true;
                // Switches the picker's page control to the destination tab.
                Hauptformular.Units.Hauptformular.FHauptformular.PCLeistungsartReiseziele.ActivePage = Hauptformular.Units.Hauptformular.FHauptformular.TSReiseziel;
            }
            else if (RZ == "VorgangAn")
            {
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangNach = true;
                Hauptformular.Units.Hauptformular.FHauptformular.Vorgang1 = true;
                Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = true;
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangAbbrechen = true;
                Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Clear();
                Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("ABKÜRZUNG");
                Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("NAME");
                Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text = "NAME";
                Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielSuchen = true;
                Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = false;
                this.ADODSReiseziel.Active = false;
                this.ADODSReiseziel.CommandText = "Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\"";
                this.ADODSReiseziel.Active = true;
                this.DSReiseziel.DataSet = this.ADODSReiseziel;
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = true;
                Hauptformular.Units.Hauptformular.FHauptformular.PCLeistungsartReiseziele.ActivePage = Hauptformular.Units.Hauptformular.FHauptformular.TSReiseziel;
            }
            else if (RZ == "FlugVon")
            {
                Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenVon = true;
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangAb = false;
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangNach = false;
                Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenNach = false;
                Hauptformular.Units.Hauptformular.FHauptformular.BusVon = false;
                Hauptformular.Units.Hauptformular.FHauptformular.BusNach = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = true;
                Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = false;
                this.ADODSReiseziel.Active = false;
                this.ADODSReiseziel.CommandText = "Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\"";
                this.ADODSReiseziel.Active = true;
                this.DSReiseziel.DataSet = this.ADODSReiseziel;
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = true;
                Hauptformular.Units.Hauptformular.FHauptformular.PCLeistungsartReiseziele.ActivePage = Hauptformular.Units.Hauptformular.FHauptformular.TSReiseziel;
            }
            else if (RZ == "FlugNach")
            {
                Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenNach = true;
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangAb = false;
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangNach = false;
                Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenVon = false;
                Hauptformular.Units.Hauptformular.FHauptformular.BusVon = false;
                Hauptformular.Units.Hauptformular.FHauptformular.BusNach = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = true;
                Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = false;
                this.ADODSReiseziel.Active = false;
                this.ADODSReiseziel.CommandText = "Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\"";
                this.ADODSReiseziel.Active = true;
                this.DSReiseziel.DataSet = this.ADODSReiseziel;
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = true;
                Hauptformular.Units.Hauptformular.FHauptformular.PCLeistungsartReiseziele.ActivePage = Hauptformular.Units.Hauptformular.FHauptformular.TSReiseziel;
            }
            else if (RZ == "BusVon")
            {
                Hauptformular.Units.Hauptformular.FHauptformular.BusVon = true;
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangAb = false;
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangNach = false;
                Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenVon = false;
                Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenNach = false;
                Hauptformular.Units.Hauptformular.FHauptformular.BusNach = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = true;
                Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = false;
                this.ADODSReiseziel.Active = false;
                this.ADODSReiseziel.CommandText = "Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\"";
                this.ADODSReiseziel.Active = true;
                this.DSReiseziel.DataSet = this.ADODSReiseziel;
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = true;
                Hauptformular.Units.Hauptformular.FHauptformular.PCLeistungsartReiseziele.ActivePage = Hauptformular.Units.Hauptformular.FHauptformular.TSReiseziel;
            }
            else if (RZ == "BusNach")
            {
                Hauptformular.Units.Hauptformular.FHauptformular.BusNach = true;
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangAb = false;
                Hauptformular.Units.Hauptformular.FHauptformular.VorgangNach = false;
                Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenVon = false;
                Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenNach = false;
                Hauptformular.Units.Hauptformular.FHauptformular.BusVon = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = true;
                Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = false;
                this.ADODSReiseziel.Active = false;
                this.ADODSReiseziel.CommandText = "Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\"";
                this.ADODSReiseziel.Active = true;
                this.DSReiseziel.DataSet = this.ADODSReiseziel;
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = true;
                Hauptformular.Units.Hauptformular.FHauptformular.PCLeistungsartReiseziele.ActivePage = Hauptformular.Units.Hauptformular.FHauptformular.TSReiseziel;
            }
            else if (RZ == "Marketing")
            {
                Hauptformular.Units.Hauptformular.FHauptformular.MarketingReiseziel = true;
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = true;
                Hauptformular.Units.Hauptformular.FHauptformular.PMarketing2.Visible = false;
                this.ADODSReiseziel.Active = false;
                this.ADODSReiseziel.CommandText = "Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\"";
                this.ADODSReiseziel.Active = true;
                this.DSReiseziel.DataSet = this.ADODSReiseziel;
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = true;
                Hauptformular.Units.Hauptformular.FHauptformular.PCLeistungsartReiseziele.ActivePage = Hauptformular.Units.Hauptformular.FHauptformular.TSReiseziel;
            }
        }

        /// <summary>
        /// Copies the current grid row (ID, code, name from fields 0 to 2) into the edit boxes of
        /// whichever target Auswahl flagged, closes the picker and moves focus to the next input;
        /// the last step clears every target flag.
        /// </summary>
        public void VerwaltungReisezielZuordnen(ref string RZ)
        {
            // StrToBool treats a nonzero number string such as "-1" as true, so each of these
            // tests checks whether the flag is true.
            if (Hauptformular.Units.Hauptformular.FHauptformular.Vorgang1 == SysUtils.StrToBool("-1", false))
            {
                // The booking's departure and destination are filled only while Vorgang1 is true,
                // which only the two booking cases of Auswahl set.
                if (Hauptformular.Units.Hauptformular.FHauptformular.VorgangAb == SysUtils.StrToBool("-1", false))
                {
                    Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = true;
                    // Clearing Vorgang1 ends the booking pick so a second call does nothing until
                    // Auswahl runs again.
                    Hauptformular.Units.Hauptformular.FHauptformular.Vorgang1 = false;
                    Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = false;
                    Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = true;
                    Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Ab_ID.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(0).Text;
                    Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Ab1.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(1).Text;
                    Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Ab2.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(2).Text;
                    Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
                    // Focus moves on to the booking's destination field, the next one to fill.
                    Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Reiseziel1.SetFocus();
                }
                if (Hauptformular.Units.Hauptformular.FHauptformular.VorgangNach == SysUtils.StrToBool("-1", false))
                {
                    Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = true;
                    Hauptformular.Units.Hauptformular.FHauptformular.Vorgang1 = false;
                    Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = false;
                    Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = true;
                    Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Reiseziel_ID.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(0).Text;
                    Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Reiseziel1.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(1).Text;
                    Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Reiseziel2.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(2).Text;
                    Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
                    // After the destination, focus moves on to the booking status.
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgang_Status.SetFocus();
                }
            }
            // The flight and bus targets are checked without Vorgang1; they return to the booking
            // panel and clear Vorgang and ReisezielDetail.
            if (Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenVon == SysUtils.StrToBool("-1", false))
            {
                Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EFlugdatenVon_ID.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(0).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.EFlugdatenVon1.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(1).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.EFlugdatenVon2.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(2).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
                // Focus moves on to the flight arrival field after the departure is set.
                Hauptformular.Units.Hauptformular.FHauptformular.EFlugdatenNach1.SetFocus();
                Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = false;
            }
            if (Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenNach == SysUtils.StrToBool("-1", false))
            {
                Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EFlugdatenNach_ID.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(0).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.EFlugdatenNach1.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(1).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.EFlugdatenNach2.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(2).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
                // After the flight arrival is set, focus moves on to the flight departure time
                // box.
                Hauptformular.Units.Hauptformular.FHauptformular.EFlugdatenAb.SetFocus();
                Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = false;
            }
            if (Hauptformular.Units.Hauptformular.FHauptformular.BusVon == SysUtils.StrToBool("-1", false))
            {
                Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EBusVon_ID.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(0).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.EBusVon1.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(1).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.EBusVon2.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(2).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
                // After the bus departure is set, focus moves on to the bus arrival field.
                Hauptformular.Units.Hauptformular.FHauptformular.EBusNach1.SetFocus();
                Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = false;
            }
            if (Hauptformular.Units.Hauptformular.FHauptformular.BusNach == SysUtils.StrToBool("-1", false))
            {
                Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EBusNach_ID.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(0).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.EBusNach1.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(1).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.EBusNach2.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(2).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
                // After the bus arrival is set, focus moves on to the bus departure time box.
                Hauptformular.Units.Hauptformular.FHauptformular.EBusAb.SetFocus();
                Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = false;
            }
            // Marketing target: fills the marketing boxes and swaps the picker back for the
            // marketing panel, setting no focus.
            if (Hauptformular.Units.Hauptformular.FHauptformular.MarketingReiseziel == SysUtils.StrToBool("-1", false))
            {
                Hauptformular.Units.Hauptformular.FHauptformular.PMarketing2.Visible = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel_ID.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(0).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel1.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(1).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel2.Text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridReiseziel.get_Fields(2).Text;
                Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = false;
            }
            // All target flags are cleared at the end, whether or not a target was set, so a later
            // call copies nothing until Auswahl sets a target again.
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangAb = false;
            Hauptformular.Units.Hauptformular.FHauptformular.VorgangNach = false;
            Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenVon = false;
            Hauptformular.Units.Hauptformular.FHauptformular.FlugdatenNach = false;
            Hauptformular.Units.Hauptformular.FHauptformular.BusVon = false;
            Hauptformular.Units.Hauptformular.FHauptformular.BusNach = false;
            Hauptformular.Units.Hauptformular.FHauptformular.MarketingReiseziel = false;
        }

        /// <summary>
        /// Class metadata object for the data module, published through a static Instance.
        /// </summary>
        public new class Meta : TDataModule.Meta
        {
            public static new Meta Instance = new Meta();

            public Meta()
            {
                // Records the type handle of TVerwaltungReiseziel so the metadata object refers to
                // this class and not to the base data module.
                FInstanceTypeHandle = typeof(TVerwaltungReiseziel).TypeHandle;
            }
        }
    }
}
