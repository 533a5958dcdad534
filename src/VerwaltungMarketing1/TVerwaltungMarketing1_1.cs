/*
 * Runs the marketing page of the main form. It fills the status list, checks the destination and
 * tour-operator codes typed there, opens the operator picker and starts the customer marketing
 * report. Each lookup reuses the data module's shared general query: it closes the query, replaces
 * its SQL, reopens it and copies the columns of the current row into the form's edit boxes, so
 * whatever that query held before is gone. The report method passes the hidden key boxes that
 * these lookups fill, not the visible codes, so a criterion counts only after its lookup has run.
 */
using System;
using System.Windows.Forms;
using Datenmodul.Units;
using Hauptformular.Units;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Vcl;
namespace VerwaltungMarketing1{
[Borland.Delphi.TUnitNameAttribute("VerwaltungMarketing1")]
public partial class TVerwaltungMarketing1_1 : Borland.Vcl.TDataModule{
    /// <summary>
    /// Carries the campaign name from the modal dialog back into MarketingReportAnzeigen. It is
    /// reset to empty before each dialog, so an empty value afterwards means no name was given and
    /// nothing is stored.
    /// </summary>
    public string Aktionsname;

    /// <summary>
    /// Rebuilds the status combo box from VORGANG_STATUS. Only the trimmed names go into the list,
    /// although the key column is selected too. Clearing the items first stops repeated calls from
    /// stacking copies of the list, but a name stored twice in the table still appears twice.
    /// </summary>
    public void MarketingAnzeigen(ref string MKT){
        // Closing first drops the previous result of the shared query, so the next open runs the
        // new SQL.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_STATUS_ID_PK\",\"STATUS_NAME\" from \"VORGANG_STATUS\"");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        Hauptformular.Units.Hauptformular.FHauptformular.ComBMarketingStatus.Items.Clear();
        // Without Next the cursor never reaches Eof and the loop would not end. An empty table
        // leaves the combo box empty.
        while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof) {
            Hauptformular.Units.Hauptformular.FHauptformular.ComBMarketingStatus.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("STATUS_NAME").AsString));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
        }
    }

    /// <summary>
    /// Turns a typed destination code into code, name and key. For example, " ab " is trimmed to
    /// "ab" and sought in VORGANG_REISEZIEL.CODE; on a hit the three boxes receive the stored CODE,
    /// REISEZIEL and VORGANG_REISEZIEL_ID_PK.
    /// </summary>
    public void MarketingReisezielAuswaehlen(ref string MKT)
    {
        if (string.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim((Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel1.Text)), "") != 0)
        {
            string Reiseziel = Borland.Vcl.Units.SysUtils.Trim((Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel1.Text));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Single quotes are doubled so that the typed text stays one SQL string literal: o'x
            // becomes 'o''x'.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\", \"REISEZIEL\",\"VORGANG_REISEZIEL_ID_PK\" from \"VORGANG_REISEZIEL\" where \"CODE\"='" + Reiseziel.Replace("'", "''") + "'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // The row count is compared as text with "0". With several matches the fields of the
            // current row, the first after opening, are used.
            string Anz = Borland.Vcl.Units.SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
            if (string.CompareOrdinal(Anz, "0") != 0)
            {
                // Fields are read by position, so this order must match the column order of the
                // SELECT above: code, name, key.
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel1.Text = Borland.Vcl.Units.SysUtils.Trim((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text));
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel2.Text = Borland.Vcl.Units.SysUtils.Trim((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text));
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel_ID.Text = Borland.Vcl.Units.SysUtils.Trim((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text));
            }
            else
            {
                // After the message all three boxes are cleared and focus returns to the code box,
                // so no stale key can reach the report.
                Borland.Vcl.Units.Dialogs.ShowMessage("Reiseziel nicht vorhanden!");
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel1.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel2.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel_ID.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel1.SetFocus();
            }
        }
        else
        {
            // An empty code also clears the name and key, so the report gets an empty criterion
            // for the destination.
            Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel1.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel2.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EMarketingReiseziel_ID.Text = "";
        }
    }
    
    /// <summary>
    /// Sets the form's MarketingVeranstalter flag and swaps the PMarketing2 panel for the operator
    /// panel. Before that panel becomes visible, its dataset is reloaded with every operator,
    /// unfiltered.
    /// </summary>
    public void MarketingVeranstalterAuswaehlen(ref string MKT)
    {
        Hauptformular.Units.Hauptformular.FHauptformular.MarketingVeranstalter = true;
        Hauptformular.Units.Hauptformular.FHauptformular.PMarketing2.Visible = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.CommandText = "Select \"LF_NR\",\"VERANSTALTER_ID_PK\",\"AGENTUR_NR\",\"NAME1\",\"TEL_1\",\"FAX\",\"VERANST\" from \"VERANSTALTER\"";
        // Reopening after the CommandText change loads the full operator list again on each call.
        Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = true;
        Hauptformular.Units.Hauptformular.FHauptformular.PVeranstalter.Visible = true;
    }

    /// <summary>
    /// Applies the destination lookup pattern to operators. The trimmed entry must equal
    /// VERANSTALTER.VERANST exactly; a hit fills the code, NAME1 and VERANSTALTER_ID_PK boxes.
    /// </summary>
    public void MarketingVeranstalterAuswaehlenExit(ref string MKT)
    {
        if (string.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim((Hauptformular.Units.Hauptformular.FHauptformular.EMarketingVeranstalter.Text)), "") != 0)
        {
            string Veranstalter = Borland.Vcl.Units.SysUtils.Trim((Hauptformular.Units.Hauptformular.FHauptformular.EMarketingVeranstalter.Text));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // The same quote doubling as the destination lookup keeps the typed text inside the
            // literal.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VERANST\", \"NAME1\",\"VERANSTALTER_ID_PK\" from \"VERANSTALTER\" where \"VERANST\"='" + Veranstalter.Replace("'", "''") + "'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // As with destinations, only a count of zero is a miss; otherwise the current row's
            // values are copied.
            string Anz = Borland.Vcl.Units.SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
            if (string.CompareOrdinal(Anz, "0") != 0)
            {
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingVeranstalter.Text = Borland.Vcl.Units.SysUtils.Trim((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text));
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingVeranstalter2.Text = Borland.Vcl.Units.SysUtils.Trim((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text));
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingVeranstalter_ID.Text = Borland.Vcl.Units.SysUtils.Trim((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text));
            }
            else
            {
                // The boxes are cleared and focus goes back to the code box, so the operator key
                // stays empty rather than stale.
                Borland.Vcl.Units.Dialogs.ShowMessage("Veranstalter Nicht vorhanden!");
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingVeranstalter.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingVeranstalter2.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingVeranstalter_ID.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EMarketingVeranstalter.SetFocus();
            }
        }
        else
        {
            // An empty entry clears the name and key as well, so the report receives an empty
            // operator criterion.
            Hauptformular.Units.Hauptformular.FHauptformular.EMarketingVeranstalter.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EMarketingVeranstalter2.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EMarketingVeranstalter_ID.Text = "";
        }
    }
    
    /// <summary>
    /// Runs the marketing query as the Kundenmarketing report in the report window, fed by name
    /// with the criteria of the marketing page; an empty criterion reaches the report as an empty
    /// string, which the report reads as "any". The feature and travel-type lists go in as one
    /// comma-separated text each. MKT is not read.
    /// </summary>
    public void MarketingReportAnzeigen(ref string MKT)
    {
        Hauptformular.TFHauptformular f = Hauptformular.Units.Hauptformular.FHauptformular;
        // The campaign is named first: TFMarketingaktion offers the names used so far and its OK
        // puts the chosen or typed one into Aktionsname. A new name is kept in
        // MARKETING_KUNDE_AKTION_RELATION, where the statistics offer the campaigns.
        Aktionsname = "";
        Marketingaktion.Units.Marketingaktion.FMarketingaktion.ShowModal();
        if (!string.IsNullOrEmpty(Aktionsname))
        {
            // A parameter is used here instead of a built literal, so the name is passed to the
            // database as a value.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BEZEICHNUNG\" from \"MARKETING_KUNDE_AKTION_RELATION\" where \"BEZEICHNUNG\"=:BEZEICHNUNG");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BEZEICHNUNG").Value = Aktionsname;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // The insert runs only when no row has this name yet, so repeating a campaign name
            // adds no second row.
            if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Insert into \"MARKETING_KUNDE_AKTION_RELATION\" (\"BEZEICHNUNG\") values (:BEZEICHNUNG)");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BEZEICHNUNG").Value = Aktionsname;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
            }
        }
        Reportformular.TForm1 form1 = Reportformular.Units.Reportformular.Form1;
        // A fresh collection replaces the parameters of any earlier run, so values do not pile up
        // between reports.
        form1.ImpCrystalReportViewer1.ParameterFieldInfo = new CrystalDecisions.Shared.ParameterFields();
        // Each call adds one named field holding one trimmed discrete value.
        void Parameter(string name, string wert)
        {
            CrystalDecisions.Shared.ParameterDiscreteValue wertFeld = new CrystalDecisions.Shared.ParameterDiscreteValue();
            wertFeld.Value = Borland.Vcl.Units.SysUtils.Trim(wert);
            CrystalDecisions.Shared.ParameterField feld = new CrystalDecisions.Shared.ParameterField();
            feld.ParameterFieldName = name;
            feld.CurrentValues.Add(wertFeld);
            form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(feld);
        }
        // Joins the list entries, trimmed, with commas and no spaces: items "A" and " B " give
        // "A,B", and an empty list gives "".
        string Liste(TStrings eintraege)
        {
            string text = "";
            for (int i = 0; i < eintraege.Count; i++)
            {
                text = text + (i == 0 ? "" : ",") + Borland.Vcl.Units.SysUtils.Trim(eintraege.get_Strings(i));
            }
            return text;
        }
        // The order is the report's own parameter order (Kundenmarketing.cs).
        Parameter("Von", f.EMarketingBuchungVon.Text);
        Parameter("Bis", f.EMarketingBuchungBis.Text);
        // The list boxes are read whole: every entry they contain is passed, not only the selected
        // ones.
        Parameter("Kundenmerkmal", Liste(f.LBMarketingKundentypen.Items));
        Parameter("Kundenreisetyp", Liste(f.LBMarketingReisetypen.Items));
        Parameter("Umsatz", f.EMarketingReiseumsatz.Text);
        // The key boxes filled by the lookups are passed here, not the codes the user sees.
        Parameter("Veranstalter", f.EMarketingVeranstalter_ID.Text);
        Parameter("Reiseziel", f.EMarketingReiseziel_ID.Text);
        Parameter("Leistung", f.EMarketingLeistung_ID.Text);
        Parameter("Leistungsart", f.EMarktingLeistungsart_ID.Text);
        Parameter("Datum", f.EMarketingReisedatumVon.Text);
        Parameter("PLZ", f.EMarketingPlzVon.Text);
        // The report source is set after the parameters have been collected for the viewer.
        form1.ImpCrystalReportViewer1.ReportSource = new KundenmarketingUnit.Kundenmarketing();
        form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
        form1.ImpCrystalReportViewer1.Height = 700;
        form1.ImpCrystalReportViewer1.Width = 1024;
        // The report form opens modelessly, so this method returns while the report is still
        // shown.
        form1.Show();
        form1.Caption = "Kundenmarketing";
        form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);
        // IMarketingAusfuehrenClick put up "Abfrage wird bearbeitet!"; the query is done now.
        f.LMarketingInBearbeitung.Caption = "";
    }

    public void MarketingLeistungAuswaehlen(ref string MKT)
    {
    }

    public void MarketingLeistungsartAuswaehlen(ref string MKT)
    {
    }

    public void MarketingPLZVonKeyUp(ref string MKT)
    {
    }
        
    public void MarketingPLZVonExit(ref string MKT)
    {
    }
}
}
