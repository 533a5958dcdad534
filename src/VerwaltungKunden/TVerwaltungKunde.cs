/*
 * Maintains four lookup lists: salutations, titles, countries, and postal-code/place pairs. Each
 * list lives in one ADO dataset of this data module and is edited through boxes on FHauptformular.
 * When a grid row changes, a DataChange handler copies that row's fields into the boxes. The Neu,
 * Bearbeiten, Speichern, Abbrechen, Loeschen and Suchen methods read the boxes back, build SQL
 * text, run it through DataModule1.ADOQAllgemain, and reopen the matching dataset with new
 * CommandText. An empty hidden ID box makes a save insert and a filled one makes it update. A
 * delete first counts referencing rows in other tables and runs only when every count is zero.
 */
namespace VerwaltungKunden
{
    // Type: TVerwaltungKunde
    // Description: TDataModule
    // ------------------------------------------------------------
    [Borland.Delphi.TUnitName("VerwaltungKunden")]
    public class TVerwaltungKunde : Borland.Vcl.TDataModule
    {
        // Component Share Fields
        // ------------------------------------------------------------
        public Borland.Vcl.TADODataSet ADODSKundeVerwaltungAnrede;

        /// <summary>
        /// Data source for ADODSKundeVerwaltungAnrede; its handler
        /// DSKundeVerwaltungAnredeDataChange below reads the current row through DBGridAnrede.
        /// </summary>
        public Borland.Vcl.TDataSource DSKundeVerwaltungAnrede;

        /// <summary>
        /// Holds KUNDEN_TITEL rows as KUNDEN_TITEL_ID_PK followed by KUNDEN_TITEL. TitelSpeichern,
        /// TitelLoeschen, TitelSuchen and AnredeTitel replace its CommandText and reopen it.
        /// </summary>
        public Borland.Vcl.TADODataSet ADODSKundeVerwaltungTitel;

        /// <summary>
        /// Data source for the title dataset; DSKundeVerwaltungTitelDataChange reads the title grid
        /// by field position 0 and 1, matching the column order of the title queries.
        /// </summary>
        public Borland.Vcl.TDataSource DSKundeVerwaltungTitel;

        /// <summary>
        /// Holds VORGANG_LAND rows in the order LAND_ID_PK, LAND_BZG, LAND.
        /// DSVerwaltungLandDataChange reads DBGridLand fields 0 to 2 by position, which lines up
        /// with this column order in every CommandText set here.
        /// </summary>
        public Borland.Vcl.TADODataSet ADODSVerwaltungLand;

        /// <summary>
        /// Data source for the country dataset, read through DBGridLand by
        /// DSVerwaltungLandDataChange.
        /// </summary>
        public Borland.Vcl.TDataSource DSVerwaltungLand;

        /// <summary>
        /// Data source for the place dataset, read through DBGridOrt by DSVerwaltungOrtDataChange.
        /// </summary>
        public Borland.Vcl.TDataSource DSVerwaltungOrt;

        /// <summary>
        /// Holds VERWALTUNG_PLZ rows as PLZ, ORT with no separate key column. The PLZ/ORT pair
        /// itself acts as the key in OrtSpeichern and OrtLoeschen.
        /// </summary>
        public Borland.Vcl.TADODataSet ADODSVerwaltungOrt;

        // end of Component Share Fields
        // ------------------------------------------------------------

        private const Borland.Vcl.TColor FarbeWeiss = (Borland.Vcl.TColor)0xFFFFFF;

        /// <summary>
        /// Background colour of a box while it is editable, set by every Neu and Bearbeiten method.
        /// It pairs with FarbeGruen for the font colour.
        /// </summary>
        private const Borland.Vcl.TColor FarbeGelb = (Borland.Vcl.TColor)0x00FFFF;

        private const Borland.Vcl.TColor FarbeGruen = (Borland.Vcl.TColor)0x008000;

        /// <summary>
        /// Font colour of the read-only look. Speichern and Abbrechen restore it together with the
        /// FarbeWeiss background.
        /// </summary>
        private const Borland.Vcl.TColor FarbeSchwarz = (Borland.Vcl.TColor)0x000000;

        // Verdoppelt Hochkommas, damit ein Wert sicher als SQL-Textliteral eingesetzt werden kann.
        private static string SqlText(string Wert)
        {
            // A null value passes through unchanged. Otherwise each single quote becomes two, e.g.
            // Côte d'Ivoire becomes Côte d''Ivoire, so the value stays inside the '...' literal
            // the callers wrap around it.
            if (Wert == null)
            {
                return Wert;
            }
            return Wert.Replace("'", "''");
        }

        /// <summary>
        /// Runs when the place grid's current row changes. Fields 0 and 1 of DBGridOrt are each
        /// written twice: once into the visible Plz and Ort boxes for editing, and once into Plz_ID
        /// and Ort_ID. Those _ID boxes keep the row's original pair, which OrtSpeichern and
        /// OrtLoeschen use to find the row after the visible boxes have been edited.
        /// </summary>
        public void DSVerwaltungOrtDataChange(object Sender, Borland.Vcl.TField Field)
        {
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridOrt.get_Fields(0).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Text = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridOrt.get_Fields(0).Text);
            // Ort_ID and Ort get the same grid value, so until the user edits Ort both boxes hold
            // the same text.
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridOrt.get_Fields(1).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Text = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridOrt.get_Fields(1).Text);
        }

        /// <summary>
        /// Copies the selected country row from DBGridLand into the boxes. Field 0 goes into
        /// Land_ID, the LAND_ID_PK value that LandSpeichern updates by and LandLoeschen deletes by.
        /// Field 1 goes into BZG and field 2 into Land.
        /// </summary>
        public void DSVerwaltungLandDataChange(object Sender, Borland.Vcl.TField Field)
        {
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridLand.get_Fields(0).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.Text = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridLand.get_Fields(1).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Text = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridLand.get_Fields(2).Text);
        }

        /// <summary>
        /// Copies the selected title row. Field 0 goes into Titel_ID, the key that TitelSpeichern
        /// updates by and TitelLoeschen deletes by. Field 1 goes into the editable Titel box.
        /// </summary>
        public void DSKundeVerwaltungTitelDataChange(object Sender, Borland.Vcl.TField Field)
        {
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridTitel.get_Fields(0).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Text = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridTitel.get_Fields(1).Text);
        }

        /// <summary>
        /// Copies the selected salutation row. Field 0 goes into Anrede_ID, the key for
        /// AnredeSpeichern's update and AnredeLoeschen's delete. Field 1 goes into the editable
        /// Anrede box.
        /// </summary>
        public void DSKundeVerwaltungAnredeDataChange(object Sender, Borland.Vcl.TField Field)
        {
            // Every value is trimmed, so leading or trailing blanks in the grid text never reach
            // the boxes or the SQL built from them.
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridAnrede.get_Fields(0).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Text = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridAnrede.get_Fields(1).Text);
        }

        // *******************************************************************}
        // ***                       Anrede                                 ***{
        // *******************************************************************}
        public void AnredeSpeichern(ref string Anrede)
        {
            // A box that is blank after trimming makes the whole save do nothing, not even leave
            // edit mode. An empty Anrede_ID box, as AnredeNeu leaves it, means the text is
            // inserted as a new row. A filled one, as the grid's DataChange handler sets it, means
            // the row with that KUNDEN_ANREDE_ID_PK gets the new text.
            if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Text), "") != 0)
            {
                if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede_ID.Text), "") == 0)
                {
                    // Closes the shared query before its SQL is replaced. The same ADOQAllgemain
                    // object serves every database step in this class, so it still holds whatever
                    // the previous call left in it.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Exact-match lookup of the trimmed text. The query is opened rather than
                    // executed so that RecordCount can drive the duplicate test below.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"KUNDEN_ANREDE\" from \"KUNDEN_ANREDE\" where \"KUNDEN_ANREDE\" ='", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Text)), "'"));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Any match cancels the insert. The message is shown, the box is emptied and
                    // focused, and the method returns before the read-only look is restored, so
                    // the box stays editable for another try.
                    if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                    {
                        Borland.Vcl.Units.Dialogs.ShowMessage("Anrede schon vorhanden!");
                        Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Text = "";
                        Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.SetFocus();
                        return;
                    }
                    // The same query object is reused for the insert. Clearing the SQL drops the
                    // SELECT that was just opened.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // The insert names only the KUNDEN_ANREDE column, so any value for
                    // KUNDEN_ANREDE_ID_PK comes from the database side.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Insert into \"KUNDEN_ANREDE\" (\"KUNDEN_ANREDE\")");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("VALUES ('", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Text)), "'", ")"));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                    // Reopens the salutation list so the new row appears. This command has no
                    // ORDER BY, unlike the one used after an update, so the row order is whatever
                    // the database returns.
                    ADODSKundeVerwaltungAnrede.Active = false;
                    ADODSKundeVerwaltungAnrede.CommandText = "Select \"KUNDEN_ANREDE_ID_PK\",\"KUNDEN_ANREDE\" from \"KUNDEN_ANREDE\"";
                    ADODSKundeVerwaltungAnrede.Active = true;
                }
                else
                {
                    // Update path: the row is addressed by the ID text as a quoted literal. For
                    // example, ID 7 and text Frau produce Set KUNDEN_ANREDE='Frau' where
                    // KUNDEN_ANREDE_ID_PK='7'. No duplicate check runs on this path.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Update \"KUNDEN_ANREDE\" Set \"KUNDEN_ANREDE\"='", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Text)), "'", " where \"KUNDEN_ANREDE_ID_PK\"=", "'", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede_ID.Text)), "'"));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                    ADODSKundeVerwaltungAnrede.Active = false;
                    // Reopening the dataset after the update makes the grid show the renamed
                    // value, sorted by KUNDEN_ANREDE.
                    ADODSKundeVerwaltungAnrede.CommandText = "Select \"KUNDEN_ANREDE_ID_PK\",\"KUNDEN_ANREDE\" from \"KUNDEN_ANREDE\" order by \"KUNDEN_ANREDE\"";
                    ADODSKundeVerwaltungAnrede.Active = true;
                }
                // Reached after an insert or an update, but not after a rejected duplicate. Locks
                // the box again and gives it the FarbeWeiss/FarbeSchwarz display look.
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.ReadOnly = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Color = FarbeWeiss;
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Font.Color = FarbeSchwarz;
            }
        }

        public void AnredeBearbeiten(ref string Anrede)
        {
            // Unlocks the salutation box without touching its text or the ID box, so the next
            // AnredeSpeichern updates the row whose key is still in Anrede_ID.
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Color = FarbeGelb;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Font.Color = FarbeGruen;
        }

        public void AnredeNeu(ref string Anrede)
        {
            // Clearing the ID box is what sends the next AnredeSpeichern down the insert path. The
            // name box is then emptied and unlocked for input.
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede_ID.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Color = FarbeGelb;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Font.Color = FarbeGruen;
        }

        public void AnredeAbbrechen(ref string Anrede)
        {
            // Only relocks the box and restores its colours. Nothing is written to the database,
            // and any text typed is not reset here.
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.ReadOnly = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Color = FarbeWeiss;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede.Font.Color = FarbeSchwarz;
        }

        public void AnredeLoeschen(ref string Anrede)
        {
            // Deletes the salutation whose key is in the ID box, but only if no row in KUNDE,
            // KUNDE_AP, VERANSTALTER_AP or VERWALTUNG_MITARBEITER refers to it. Each check closes
            // the shared query, swaps in a new SELECT, opens it and keeps its RecordCount. KUNDE
            // and KUNDE_AP are matched on their ANREDE column and the other two on ANREDE_ID_FK.
            // All four compare against the ID text, not the salutation word.
            string AnredeID = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnrede_ID.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"ANREDE\" from \"KUNDE\" where \"ANREDE\" ='", SqlText(AnredeID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlANREDE = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            // The query must be closed before each new SELECT, otherwise setting Active to true
            // would not rerun it with the new text.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"ANREDE\" from \"KUNDE_AP\" where \"ANREDE\" ='", SqlText(AnredeID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlANREDE_KUNDE_AP = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"ANREDE_ID_FK\" from \"VERANSTALTER_AP\" where \"ANREDE_ID_FK\" ='", SqlText(AnredeID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlANREDE_VERANSTALTER_AP = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"ANREDE_ID_FK\" from \"VERWALTUNG_MITARBEITER\" where \"ANREDE_ID_FK\" ='", SqlText(AnredeID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlANREDE_VERWALTUNG_MITARBEITER = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            // A single referencing row anywhere blocks the delete. For example, counts 0, 2, 0, 0
            // show the message instead. When all four are zero, the row is deleted by its key and
            // the list is reloaded in alphabetical order.
            if (AnzahlANREDE == 0 && AnzahlANREDE_KUNDE_AP == 0 && AnzahlANREDE_VERANSTALTER_AP == 0 && AnzahlANREDE_VERWALTUNG_MITARBEITER == 0)
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Delete from \"KUNDEN_ANREDE\" where \"KUNDEN_ANREDE_ID_PK\"='", SqlText(AnredeID), "'"));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                ADODSKundeVerwaltungAnrede.Active = false;
                ADODSKundeVerwaltungAnrede.CommandText = "Select \"KUNDEN_ANREDE_ID_PK\",\"KUNDEN_ANREDE\" from \"KUNDEN_ANREDE\" order by \"KUNDEN_ANREDE\"";
                ADODSKundeVerwaltungAnrede.Active = true;
            }
            else
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Anrede kann nicht gelöscht werde! Wird verwendet!");
            }
        }

        public void AnredeSuchen(ref string Anrede)
        {
            // Filters the salutation list by prefix. The first character of the trimmed search
            // text is lowered in one pattern and raised in the other, while the rest stays as
            // typed, so either capitalisation of the first letter matches. For example, herr gives
            // LIKE 'herr%' or LIKE 'Herr%', and HERR gives 'hERR%' or 'HERR%'.
            string SuchWort = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungAnredeSuchen.Text);
            if (Borland.Delphi.Units.System.CompareStr(SuchWort, "") != 0)
            {
                // The empty case goes to the else branch, so here the text has at least one
                // character for Substring(0, 1).
                string Gross = SuchWort.Substring(0, 1);
                SuchWort = string.Concat(Gross.ToLower(), SuchWort.Substring(1));
                // Built from the already reassigned SuchWort. Only the first character differs, so
                // Substring(1) still returns the rest as typed. A one-character input x gives x
                // and X.
                Gross = string.Concat(Gross.ToUpper(), SuchWort.Substring(1));
                ADODSKundeVerwaltungAnrede.Active = false;
                // Both patterns pass through SqlText before the % wildcard is appended. A quote in
                // the search text is doubled, while % or _ typed by the user still act as LIKE
                // wildcards.
                ADODSKundeVerwaltungAnrede.CommandText = string.Concat(new string[] { "Select \"KUNDEN_ANREDE_ID_PK\",\"KUNDEN_ANREDE\" from \"KUNDEN_ANREDE\" where \"KUNDEN_ANREDE\" Like'", SqlText(SuchWort), "%", "'", " or \"KUNDEN_ANREDE\" Like", "'", SqlText(Gross), "%", "'", " order by \"KUNDEN_ANREDE\"" });
                ADODSKundeVerwaltungAnrede.Active = true;
            }
            else
            {
                // A blank search box restores the full list in alphabetical order.
                ADODSKundeVerwaltungAnrede.Active = false;
                ADODSKundeVerwaltungAnrede.CommandText = "Select \"KUNDEN_ANREDE_ID_PK\",\"KUNDEN_ANREDE\" from \"KUNDEN_ANREDE\" order by \"KUNDEN_ANREDE\"";
                ADODSKundeVerwaltungAnrede.Active = true;
            }
        }

        public void AnredeTitel(ref bool AnredeTitel)
        {
            // Reloads the full salutation and title lists, each sorted by name, which discards any
            // filter left by AnredeSuchen or TitelSuchen.
            ADODSKundeVerwaltungAnrede.Active = false;
            ADODSKundeVerwaltungAnrede.CommandText = "Select \"KUNDEN_ANREDE_ID_PK\",\"KUNDEN_ANREDE\" from \"KUNDEN_ANREDE\" order by \"KUNDEN_ANREDE\"";
            ADODSKundeVerwaltungAnrede.Active = true;
            ADODSKundeVerwaltungTitel.Active = false;
            ADODSKundeVerwaltungTitel.CommandText = "Select \"KUNDEN_TITEL_ID_PK\",\"KUNDEN_TITEL\" from \"KUNDEN_TITEL\" order by \"KUNDEN_TITEL\"";
            ADODSKundeVerwaltungTitel.Active = true;
        }

        // *******************************************************************}
        // ***                       Titel                                  ***{
        // *******************************************************************}
        public void TitelSpeichern(ref string Titel)
        {
            // Same insert-or-update flow as AnredeSpeichern, applied to KUNDEN_TITEL with the
            // Titel and Titel_ID boxes. Blank text does nothing. An empty ID inserts after a
            // duplicate check, and a filled ID updates the row with that KUNDEN_TITEL_ID_PK.
            if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Text), "") != 0)
            {
                if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel_ID.Text), "") == 0)
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Exact-match test on the trimmed title. Opening the query gives the
                    // RecordCount checked next.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"KUNDEN_TITEL\" from \"KUNDEN_TITEL\" where \"KUNDEN_TITEL\" ='", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Text)), "'"));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // A duplicate empties and focuses the title box and returns while the box is
                    // still editable.
                    if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                    {
                        Borland.Vcl.Units.Dialogs.ShowMessage("Titel schon vorhanden!");
                        Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Text = "";
                        Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.SetFocus();
                        return;
                    }
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Only KUNDEN_TITEL is named in the insert; any KUNDEN_TITEL_ID_PK value comes
                    // from the database side.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Insert into \"KUNDEN_TITEL\" (\"KUNDEN_TITEL\")");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("VALUES ('", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Text)), "'", ")"));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                    // Reloaded without ORDER BY after an insert. The update path below reloads
                    // sorted by KUNDEN_TITEL.
                    ADODSKundeVerwaltungTitel.Active = false;
                    ADODSKundeVerwaltungTitel.CommandText = "Select \"KUNDEN_TITEL_ID_PK\",\"KUNDEN_TITEL\" from \"KUNDEN_TITEL\"";
                    ADODSKundeVerwaltungTitel.Active = true;
                }
                else
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // For example, ID 3 and text Dr. produce Set KUNDEN_TITEL='Dr.' where
                    // KUNDEN_TITEL_ID_PK='3'. No duplicate check runs before an update.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Update \"KUNDEN_TITEL\" Set \"KUNDEN_TITEL\"='", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Text)), "'", " where \"KUNDEN_TITEL_ID_PK\"=", "'", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel_ID.Text)), "'"));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                    ADODSKundeVerwaltungTitel.Active = false;
                    ADODSKundeVerwaltungTitel.CommandText = "Select \"KUNDEN_TITEL_ID_PK\",\"KUNDEN_TITEL\" from \"KUNDEN_TITEL\" order by \"KUNDEN_TITEL\"";
                    ADODSKundeVerwaltungTitel.Active = true;
                }
                // Relocks the title box after a successful insert or update, giving it the display
                // colours again.
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.ReadOnly = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Color = FarbeWeiss;
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Font.Color = FarbeSchwarz;
            }
        }

        public void TitelBearbeiten(ref string Titel)
        {
            // Unlocks the title box with its current text and ID intact, so a later save updates
            // the selected row.
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Color = FarbeGelb;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Font.Color = FarbeGruen;
        }

        public void TitelNeu(ref string Titel)
        {
            // The empty Titel_ID makes the following TitelSpeichern insert instead of update.
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel_ID.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Color = FarbeGelb;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Font.Color = FarbeGruen;
        }

        public void TitelAbbrechen(ref string Titel)
        {
            // Leaves edit mode without touching the database or resetting the typed text.
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.ReadOnly = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Color = FarbeWeiss;
            Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel.Font.Color = FarbeSchwarz;
        }

        public void TitelLoeschen(ref string Titel)
        {
            // Same reference check as AnredeLoeschen, for titles. KUNDE and KUNDE_AP are searched
            // on TITEL, and VERANSTALTER_AP and VERWALTUNG_MITARBEITER on TITEL_ID_FK, each
            // against the Titel_ID text. Each count comes from reopening the shared query with a
            // new SELECT.
            string TitelID = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitel_ID.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"TITEL\" from \"KUNDE\" where \"TITEL\" ='", SqlText(TitelID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlTITEL = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"TITEL\" from \"KUNDE_AP\" where \"TITEL\" ='", SqlText(TitelID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlTITEL_KUNDE_AP = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"TITEL_ID_FK\" from \"VERANSTALTER_AP\" where \"TITEL_ID_FK\" ='", SqlText(TitelID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlTITEL_VERANSTALTER_AP = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"TITEL_ID_FK\" from \"VERWALTUNG_MITARBEITER\" where \"TITEL_ID_FK\" ='", SqlText(TitelID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlTITEL_VERWALTUNG_MITARBEITER = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            // All four counts must be zero for the KUNDEN_TITEL row to be deleted and the list
            // reloaded sorted. Otherwise only the message appears.
            if (AnzahlTITEL == 0 && AnzahlTITEL_KUNDE_AP == 0 && AnzahlTITEL_VERANSTALTER_AP == 0 && AnzahlTITEL_VERWALTUNG_MITARBEITER == 0)
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Delete from \"KUNDEN_TITEL\" where \"KUNDEN_TITEL_ID_PK\"='", SqlText(TitelID), "'"));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                ADODSKundeVerwaltungTitel.Active = false;
                ADODSKundeVerwaltungTitel.CommandText = "Select \"KUNDEN_TITEL_ID_PK\",\"KUNDEN_TITEL\" from \"KUNDEN_TITEL\" order by \"KUNDEN_TITEL\"";
                ADODSKundeVerwaltungTitel.Active = true;
            }
            else
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Titel kann nicht gelöscht werde! Wird verwendet!");
            }
        }

        public void TitelSuchen(ref string Titel)
        {
            // Prefix search on KUNDEN_TITEL using the same first-letter case trick as
            // AnredeSuchen. For example, dr gives LIKE 'dr%' or LIKE 'Dr%'. Blank input reloads
            // the full sorted list.
            string SuchWort = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EKundeVerwaltungTitelSuchen.Text);
            if (Borland.Delphi.Units.System.CompareStr(SuchWort, "") != 0)
            {
                string Gross = SuchWort.Substring(0, 1);
                SuchWort = string.Concat(Gross.ToLower(), SuchWort.Substring(1));
                // Gross takes the raised first character plus the rest of the already rewritten
                // SuchWort.
                Gross = string.Concat(Gross.ToUpper(), SuchWort.Substring(1));
                ADODSKundeVerwaltungTitel.Active = false;
                ADODSKundeVerwaltungTitel.CommandText = string.Concat(new string[] { "Select \"KUNDEN_TITEL_ID_PK\",\"KUNDEN_TITEL\" from \"KUNDEN_TITEL\" where \"KUNDEN_TITEL\" Like'", SqlText(SuchWort), "%", "'", " or \"KUNDEN_TITEL\" Like", "'", SqlText(Gross), "%", "'", " order by \"KUNDEN_TITEL\"" });
                ADODSKundeVerwaltungTitel.Active = true;
            }
            else
            {
                ADODSKundeVerwaltungTitel.Active = false;
                ADODSKundeVerwaltungTitel.CommandText = "Select \"KUNDEN_TITEL_ID_PK\",\"KUNDEN_TITEL\" from \"KUNDEN_TITEL\" order by \"KUNDEN_TITEL\"";
                ADODSKundeVerwaltungTitel.Active = true;
            }
        }

        // *******************************************************************}
        // ***                       Land                                   ***{
        // *******************************************************************}
        public void LandSpeichern(ref string Land)
        {
            // Saves a country from the Land and BZG boxes. Only the Land box must be non-blank;
            // BZG is not checked. An empty Land_ID inserts a new VORGANG_LAND row, and a filled
            // one updates both columns of the row with that LAND_ID_PK.
            if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Text), "") != 0)
            {
                if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand_ID.Text), "") == 0)
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // The duplicate test matches on LAND only. A new row whose LAND_BZG already
                    // exists under a different LAND passes it.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"LAND\" from \"VORGANG_LAND\" where \"LAND\" ='", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Text)), "'"));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                    {
                        // On a duplicate, both boxes are emptied and focus goes to BZG before
                        // returning with both still editable.
                        Borland.Vcl.Units.Dialogs.ShowMessage("Land schon vorhanden!");
                        Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Text = "";
                        Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.Text = "";
                        Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.SetFocus();
                        return;
                    }
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Insert into \"VORGANG_LAND\" (\"LAND_BZG\",\"LAND\")");
                    // Values follow the column list on the line above, LAND_BZG then LAND. For
                    // example, BZG D and Land Deutschland give VALUES ('D','Deutschland').
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat(new string[] { "VALUES ('", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.Text)), "'", ",", "'", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Text)), "'", ")" }));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                    ADODSVerwaltungLand.Active = false;
                    // This reload after an insert has no ORDER BY. The update branch sorts by
                    // LAND.
                    ADODSVerwaltungLand.CommandText = "Select \"LAND_ID_PK\",\"LAND_BZG\",\"LAND\" from \"VORGANG_LAND\"";
                    ADODSVerwaltungLand.Active = true;
                }
                else
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Updates LAND_BZG and LAND together for the row keyed by the Land_ID text.
                    // Neither value is checked for duplicates on this path.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat(new string[] { "Update \"VORGANG_LAND\" Set \"LAND_BZG\"='", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.Text)), "'", ",\"LAND\"=", "'", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Text)), "'", " where \"LAND_ID_PK\"=", "'", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand_ID.Text)), "'" }));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                    ADODSVerwaltungLand.Active = false;
                    ADODSVerwaltungLand.CommandText = "Select \"LAND_ID_PK\",\"LAND_BZG\",\"LAND\" from \"VORGANG_LAND\" order by \"LAND\"";
                    ADODSVerwaltungLand.Active = true;
                }
                // Both boxes are locked and recoloured together, just as LandBearbeiten and
                // LandNeu unlock them together.
                Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.ReadOnly = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Color = FarbeWeiss;
                Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Font.Color = FarbeSchwarz;
                Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.ReadOnly = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.Color = FarbeWeiss;
                Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.Font.Color = FarbeSchwarz;
            }
        }

        public void LandBearbeiten(ref string Land)
        {
            // Unlocks both country boxes while Land_ID keeps the selected row's key, so the next
            // save is an update.
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Color = FarbeGelb;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Font.Color = FarbeGruen;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.Color = FarbeGelb;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.Font.Color = FarbeGruen;
        }

        public void LandNeu(ref string Land)
        {
            // Clears all three boxes. The empty Land_ID is what makes LandSpeichern insert.
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand_ID.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Color = FarbeGelb;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Font.Color = FarbeGruen;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.Color = FarbeGelb;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.Font.Color = FarbeGruen;
        }

        public void LandAbbrechen(ref string Land)
        {
            // Relocks both boxes without any database call.
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.ReadOnly = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Color = FarbeWeiss;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand.Font.Color = FarbeSchwarz;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.ReadOnly = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.Color = FarbeWeiss;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBZG.Font.Color = FarbeSchwarz;
        }

        public void LandLoeschen(ref string Land)
        {
            // Checks seven tables before deleting a country: KUNDE, KUNDE_AP, VERANSTALTER,
            // VERANSTALTER_AP, VERWALTUNG_FILIALE, VERWALTUNG_MITARBEITER and VORGANG_UNTERKUNFT.
            // Each table is matched on its LAND column against the LAND_ID_PK text from Land_ID,
            // with one close-replace-open cycle of the shared query per table.
            string LandID = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLand_ID.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"LAND\" from \"KUNDE\" where \"LAND\" ='", SqlText(LandID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlLAND = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"LAND\" from \"KUNDE_AP\" where \"LAND\" ='", SqlText(LandID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlLAND_KUNDE_AP = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"LAND\" from \"VERANSTALTER\" where \"LAND\" ='", SqlText(LandID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlLAND_VERANSTALTER = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"LAND\" from \"VERANSTALTER_AP\" where \"LAND\" ='", SqlText(LandID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlLAND_VERANSTALTER_AP = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"LAND\" from \"VERWALTUNG_FILIALE\" where \"LAND\" ='", SqlText(LandID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlLAND_VERWALTUNG_FILIALE = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"LAND\" from \"VERWALTUNG_MITARBEITER\" where \"LAND\" ='", SqlText(LandID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlLAND_VERWALTUNG_MITARBEITER = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Select \"LAND\" from \"VORGANG_UNTERKUNFT\" where \"LAND\" ='", SqlText(LandID), "'"));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlLAND_VORGANG_UNTERKUNFT = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            // Every one of the seven counts must be zero. For example, a single VORGANG_UNTERKUNFT
            // row with this LAND keeps the country and shows the message. Otherwise the row is
            // deleted by LAND_ID_PK and the list reloaded sorted by LAND.
            if (AnzahlLAND == 0 && AnzahlLAND_KUNDE_AP == 0 && AnzahlLAND_VERANSTALTER == 0 && AnzahlLAND_VERANSTALTER_AP == 0 && AnzahlLAND_VERWALTUNG_FILIALE == 0 && AnzahlLAND_VERWALTUNG_MITARBEITER == 0 && AnzahlLAND_VORGANG_UNTERKUNFT == 0)
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat("Delete from \"VORGANG_LAND\" where \"LAND_ID_PK\"='", SqlText(LandID), "'"));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                ADODSVerwaltungLand.Active = false;
                ADODSVerwaltungLand.CommandText = "Select \"LAND_ID_PK\",\"LAND_BZG\",\"LAND\" from \"VORGANG_LAND\" order by \"LAND\"";
                ADODSVerwaltungLand.Active = true;
            }
            else
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Land kann nicht gelöscht werde! Wird verwendet!");
            }
        }

        public void LandSuchen(ref string Land)
        {
            // Prefix search on the LAND column only, never on LAND_BZG, with the first-letter case
            // trick. For example, deu gives LIKE 'deu%' or LIKE 'Deu%'.
            string SuchWort = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungLandSuchen.Text);
            if (Borland.Delphi.Units.System.CompareStr(SuchWort, "") != 0)
            {
                string Gross = SuchWort.Substring(0, 1);
                SuchWort = string.Concat(Gross.ToLower(), SuchWort.Substring(1));
                Gross = string.Concat(Gross.ToUpper(), SuchWort.Substring(1));
                ADODSVerwaltungLand.Active = false;
                ADODSVerwaltungLand.CommandText = string.Concat(new string[] { "Select \"LAND_ID_PK\",\"LAND_BZG\",\"LAND\" from \"VORGANG_LAND\" where \"LAND\" Like'", SqlText(SuchWort), "%", "'", " or \"LAND\" Like", "'", SqlText(Gross), "%", "'", " order by \"LAND\"" });
                ADODSVerwaltungLand.Active = true;
            }
            else
            {
                // Blank search text restores the full country list sorted by LAND.
                ADODSVerwaltungLand.Active = false;
                ADODSVerwaltungLand.CommandText = "Select \"LAND_ID_PK\",\"LAND_BZG\",\"LAND\" from \"VORGANG_LAND\" order by \"LAND\"";
                ADODSVerwaltungLand.Active = true;
            }
        }

        public void LandOrt(ref bool LandOrt)
        {
            // Reloads the full country list sorted by LAND and the full place list sorted by ORT,
            // discarding any search filter on either.
            ADODSVerwaltungLand.Active = false;
            ADODSVerwaltungLand.CommandText = "Select \"LAND_ID_PK\",\"LAND_BZG\",\"LAND\" from \"VORGANG_LAND\" order by \"LAND\"";
            ADODSVerwaltungLand.Active = true;
            ADODSVerwaltungOrt.Active = false;
            ADODSVerwaltungOrt.CommandText = "Select \"PLZ\",\"ORT\" from \"VERWALTUNG_PLZ\" order by \"ORT\"";
            ADODSVerwaltungOrt.Active = true;
        }

        // *******************************************************************}
        // ***                       Orte                                   ***{
        // *******************************************************************}
        public void OrtSpeichern(ref string Ort)
        {
            // Saves a postal code and place pair. Both boxes must be non-blank after trimming,
            // otherwise nothing happens. Only Ort_ID decides the path: if it is empty the pair is
            // inserted, and if it is filled the row whose PLZ and ORT equal the Plz_ID and Ort_ID
            // values is updated. DSVerwaltungOrtDataChange captures those values from the grid.
            if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Text), "") != 0 && Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Text), "") != 0)
            {
                if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt_ID.Text), "") == 0)
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // The duplicate test uses the PLZ and ORT pair together. The same code may
                    // exist with other places, and the same place with other codes.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat(new string[] { "Select \"ORT\" from \"VERWALTUNG_PLZ\" where \"PLZ\" ='", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Text)), "'", " and \"ORT\"=", "'", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Text)), "'" }));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                    {
                        Borland.Vcl.Units.Dialogs.ShowMessage("Ort schon vorhanden!");
                        // A duplicate clears both boxes, focuses the PLZ box and returns with both
                        // still editable.
                        Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Text = "";
                        Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Text = "";
                        Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.SetFocus();
                        return;
                    }
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Insert into \"VERWALTUNG_PLZ\" (\"PLZ\",\"ORT\")");
                    // Values follow the column list above, PLZ then ORT. For example, 12345 and
                    // Musterstadt give VALUES ('12345','Musterstadt').
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat(new string[] { "VALUES ('", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Text)), "'", ",", "'", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Text)), "'", ")" }));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                    ADODSVerwaltungOrt.Active = false;
                    // Reloaded without ORDER BY after an insert. Updates and deletes reload sorted
                    // by ORT.
                    ADODSVerwaltungOrt.CommandText = "Select \"PLZ\",\"ORT\" from \"VERWALTUNG_PLZ\"";
                    ADODSVerwaltungOrt.Active = true;
                }
                else
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Say the grid row 12345/Musterstadt is selected and the boxes are changed to
                    // 12346/Musterstadt. The statement then sets PLZ='12346', ORT='Musterstadt'
                    // where PLZ='12345' and ORT='Musterstadt'. The _ID boxes must still hold the
                    // old pair for the row to be found. No duplicate check runs here.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat(new string[] { "Update \"VERWALTUNG_PLZ\" Set \"PLZ\"='", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Text)), "'", ",\"ORT\"=", "'", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Text)), "'", " where \"PLZ\"=", "'", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz_ID.Text)), "'", " and \"ORT\"=", "'", SqlText(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt_ID.Text)), "'" }));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                    ADODSVerwaltungOrt.Active = false;
                    ADODSVerwaltungOrt.CommandText = "Select \"PLZ\",\"ORT\" from \"VERWALTUNG_PLZ\" order by \"ORT\"";
                    ADODSVerwaltungOrt.Active = true;
                }
                // Both boxes are relocked and recoloured after a successful insert or update.
                Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.ReadOnly = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Color = FarbeWeiss;
                Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Font.Color = FarbeSchwarz;
                Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.ReadOnly = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Color = FarbeWeiss;
                Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Font.Color = FarbeSchwarz;
            }
        }

        public void OrtBearbeiten(ref string Ort)
        {
            // Unlocks both boxes. The _ID boxes keep the old pair that OrtSpeichern uses to find
            // the row.
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Color = FarbeGelb;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Font.Color = FarbeGruen;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Color = FarbeGelb;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Font.Color = FarbeGruen;
        }

        public void OrtNeu(ref string Ort)
        {
            // Clears both _ID boxes as well as the visible boxes. OrtSpeichern then inserts
            // because Ort_ID is empty.
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt_ID.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz_ID.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Color = FarbeGelb;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Font.Color = FarbeGruen;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.ReadOnly = false;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Color = FarbeGelb;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Font.Color = FarbeGruen;
        }

        public void OrtAbbrechen(ref string Ort)
        {
            // Relocks both place boxes without writing anything.
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.ReadOnly = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Color = FarbeWeiss;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt.Font.Color = FarbeSchwarz;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.ReadOnly = true;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Color = FarbeWeiss;
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz.Font.Color = FarbeSchwarz;
        }

        public void OrtLoeschen(ref string Ort)
        {
            // A place has no single key, so the pair from Plz_ID and Ort_ID is used throughout. It
            // drives the seven reference checks, each matching rows on PLZ and ORT together, and
            // the final delete. A row that shares only the PLZ or only the ORT does not count as a
            // reference.
            string OrteID = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrt_ID.Text);
            string PlzID = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungPlz_ID.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat(new string[] { "Select \"PLZ\" from \"KUNDE\" where \"PLZ\" ='", SqlText(PlzID), "'", " and \"ORT\"=", "'", SqlText(OrteID), "'" }));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlPLZ = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat(new string[] { "Select \"PLZ\" from \"KUNDE_AP\" where \"PLZ\" ='", SqlText(PlzID), "'", " and \"ORT\"=", "'", SqlText(OrteID), "'" }));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlPLZ_KUNDE_AP = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat(new string[] { "Select \"PLZ\" from \"VERANSTALTER\" where \"PLZ\" ='", SqlText(PlzID), "'", " and \"ORT\"=", "'", SqlText(OrteID), "'" }));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlPLZ_Veranstalter = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat(new string[] { "Select \"PLZ\" from \"VERANSTALTER_AP\" where \"PLZ\" ='", SqlText(PlzID), "'", " and \"ORT\"=", "'", SqlText(OrteID), "'" }));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlPLZ_Veranstaunter_AP = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat(new string[] { "Select \"PLZ\" from \"VERWALTUNG_FILIALE\" where \"PLZ\" ='", SqlText(PlzID), "'", " and \"ORT\"=", "'", SqlText(OrteID), "'" }));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlPLZ_Verwaltung_Filiale = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat(new string[] { "Select \"PLZ\" from \"VERWALTUNG_MITARBEITER\" where \"PLZ\" ='", SqlText(PlzID), "'", " and \"ORT\"=", "'", SqlText(OrteID), "'" }));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlPLZ_Verwalutung_Mitarbeiter = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat(new string[] { "Select \"PLZ\" from \"VORGANG_UNTERKUNFT\" where \"PLZ\" ='", SqlText(PlzID), "'", " and \"ORT\"=", "'", SqlText(OrteID), "'" }));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            int AnzahlPLZ_Vorgang_Unterkunft = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
            // All seven counts must be zero. For example, a VERANSTALTER row with
            // 12345/Musterstadt blocks deleting that pair. Otherwise the pair is deleted and the
            // list reloaded sorted by ORT.
            if (AnzahlPLZ == 0 && AnzahlPLZ_KUNDE_AP == 0 && AnzahlPLZ_Veranstalter == 0 && AnzahlPLZ_Veranstaunter_AP == 0 && AnzahlPLZ_Verwaltung_Filiale == 0 && AnzahlPLZ_Verwalutung_Mitarbeiter == 0 && AnzahlPLZ_Vorgang_Unterkunft == 0)
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(string.Concat(new string[] { "Delete from \"VERWALTUNG_PLZ\" where \"PLZ\"='", SqlText(PlzID), "'", " and \"ORT\"=", "'", SqlText(OrteID), "'" }));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                ADODSVerwaltungOrt.Active = false;
                ADODSVerwaltungOrt.CommandText = "Select \"PLZ\",\"ORT\" from \"VERWALTUNG_PLZ\" order by \"ORT\"";
                ADODSVerwaltungOrt.Active = true;
            }
            else
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Ort kann nicht gelöscht werde! Wird verwendet!");
            }
        }

        public void OrtSuchen(ref string Ort)
        {
            // Prefix search on ORT only, not on PLZ, with the same first-letter case trick. For
            // example, muster gives LIKE 'muster%' or LIKE 'Muster%'.
            string SuchWort = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungOrtSuchen.Text);
            if (Borland.Delphi.Units.System.CompareStr(SuchWort, "") != 0)
            {
                string Gross = SuchWort.Substring(0, 1);
                SuchWort = string.Concat(Gross.ToLower(), SuchWort.Substring(1));
                Gross = string.Concat(Gross.ToUpper(), SuchWort.Substring(1));
                ADODSVerwaltungOrt.Active = false;
                ADODSVerwaltungOrt.CommandText = string.Concat(new string[] { "Select \"PLZ\",\"ORT\" from \"VERWALTUNG_PLZ\" where \"ORT\" Like'", SqlText(SuchWort), "%", "'", " or \"ORT\" Like", "'", SqlText(Gross), "%", "'", " order by \"ORT\"" });
                ADODSVerwaltungOrt.Active = true;
            }
            else
            {
                // Blank search text brings back every place, sorted by ORT.
                ADODSVerwaltungOrt.Active = false;
                ADODSVerwaltungOrt.CommandText = "Select \"PLZ\",\"ORT\" from \"VERWALTUNG_PLZ\" order by \"ORT\"";
                ADODSVerwaltungOrt.Active = true;
            }
        }

        /// <summary>
        /// Forces the class constructor of VerwaltungKunden.Units.VerwaltungKunden to run when this
        /// type is initialised, so that type's static state is set up before this data module is
        /// used.
        /// </summary>
        static TVerwaltungKunde()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VerwaltungKunden.Units.VerwaltungKunden).TypeHandle);
        }

        /// <summary>
        /// Creates the data module under the given owner and leaves all setup to the TDataModule
        /// base constructor.
        /// </summary>
        public TVerwaltungKunde(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }

        /// <summary>
        /// Constructor tagged with the CreateNew identifier. It passes the owner, Dummy and the
        /// TCreateNewDataModule value straight to the matching base constructor.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateNew")]
        public TVerwaltungKunde(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.TCreateNewDataModule a = default(Borland.Vcl.TCreateNewDataModule)) : 
                base(AOwner, Dummy, a)
        {
        }

        /// <summary>
        /// Class-reference object for TVerwaltungKunde. Instance is created once when the Meta type
        /// is initialised, and its constructor stores the type handle of TVerwaltungKunde in
        /// FInstanceTypeHandle, so this meta object refers to this class rather than to the plain
        /// TDataModule.
        /// </summary>
        public new class Meta : Borland.Vcl.TDataModule.Meta
        {
            public static new Meta Instance = new Meta();

            public Meta()
            {
                FInstanceTypeHandle = typeof(TVerwaltungKunde).TypeHandle;
            }
        }
    }
}
