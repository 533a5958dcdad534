/*
 * Checks and completes a customer number typed into the statistics field of the main form, and
 * opens customer reports with date and customer parameters. The exit handler trims the field and
 * pads it with zeros to six characters. It then looks the value up in the KUNDE table through the
 * shared general query of the data module, and clears the field if no row matches. The report
 * method builds four Crystal Reports parameter fields from its string arguments, installs them in
 * the viewer of the report form, and picks the report by the evaluation name. The nested Meta
 * class ties a type handle to this data module type.
 */
namespace ParameterStatistikMitKundenNrUnit
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using CrystalDecisions.Shared;

    [Borland.Delphi.TUnitName("ParameterStatistikMitKundenNrUnit")]
    public class TParameterStatistik_MitKundenNr : Borland.Vcl.TDataModule
    {
        /// <summary>
        /// Works directly on the statistics customer field of the main form and changes it in
        /// place. An empty or blank field is left alone, so no lookup and no message happen for it.
        /// </summary>
        public void AuswertungStatistikKundenNrExit(ref string KundenNr, ref string Taste)
        {
            // Beim Verlassen der Kundennummer
            // Wpruefung

            // =================================
            // = Überprüfung der Kundennummert =
            // =================================
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EStatistikKundeNr.Text)))
            {
                int LENGTH_a;
                Borland.Vcl.TEdit TEdit;

                // =========================================================================
                // = Ergänzung mit Null bis zur maximalen Länge der Kundennnummer (6-stellig) =
                // =========================================================================
                TEdit = Hauptformular.Units.Hauptformular.FHauptformular.EStatistikKundeNr;
                // The trimmed text is written back first, so the length measured next and the
                // padding below both work on the text without spaces.
                TEdit.Text = Borland.Vcl.Units.SysUtils.Trim(TEdit.Text);
                LENGTH_a = Borland.Vcl.Units.SysUtils.Trim(TEdit.Text).Length;
                // Lengths 1 to 5 get enough zeros to reach six characters, for example "42" has
                // length 2 and becomes "000042". Text of six or more characters matches no case
                // and stays as it is, and length 0 cannot occur because of the blank check above.
                switch (LENGTH_a)
                {
                    case 1 :
                        TEdit.Text = "00000" + TEdit.Text;
                        break;
                    case 2 :
                        TEdit.Text = "0000" + TEdit.Text;
                        break;
                    case 3 :
                        TEdit.Text = "000" + TEdit.Text;
                        break;
                    case 4 :
                        TEdit.Text = "00" + TEdit.Text;
                        break;
                    case 5 :
                        TEdit.Text = "0" + TEdit.Text;
                        break;
                }

                // ===============
                // = Überprüfung =
                // ===============
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                // The general query is shared with other code, so its old SQL is cleared and
                // replaced. It was closed on the line before, because the statement must not
                // change while the query is open.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_ID_PK\" from \"KUNDE\" where \"KD_ID_PK\"=:KundenNr");
                // The named parameter takes the padded field text, so the lookup compares the
                // six-character form against KD_ID_PK.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KundenNr").Value = Borland.Vcl.Units.SysUtils.Trim(TEdit.Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // No matching row means the number is unknown. Any count above zero leaves the
                // padded number in the field.
                if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Kunde nicht vorhanden!");
                    // The field is emptied after the message, so an unknown number does not stay
                    // in the field.
                    TEdit.Text = "";
                }
            }
        }
        
        /// <summary>
        /// Builds the report parameters first and only then picks the report. Every path therefore
        /// leaves the viewer holding these four parameters, even when no report is shown.
        /// </summary>
        public void AuswertungStatistikBuchungenKundenbezogen(ref string KundenNr, ref string DatumVon, ref string DatumBis, ref string Auswertung)
        {
            // Protokoll: Buchungen Kundenbezogen
            VorgaengeNachBuchungsdatumKundenbezogenUnit.VorgaengeNachBuchungsdatumKundenbezogen VorgaengeNachBuchungsdatumKundenbezogen;

            // Protokoll: alle Kunden
            KundendatenUnit.Kundendaten Kundendaten;
            // Each discrete value belongs to the parameter field with the same number and is added
            // to its current values below.
            ParameterDiscreteValue DiskreterWert1;
            ParameterDiscreteValue DiskreterWert2;
            ParameterDiscreteValue DiskreterWert3;
            ParameterDiscreteValue DiskreterWert4;
            ParameterField Parameter1;
            ParameterField Parameter2;
            ParameterField Parameter3;
            ParameterField Parameter4;
            
            // =========================
            // = Eingabe Parameterwert =
            // =========================
            // ============================
            // = Erstellung des Protokoll =
            // ============================
            DiskreterWert1 = new CrystalDecisions.Shared.ParameterDiscreteValue();
            DiskreterWert2 = new CrystalDecisions.Shared.ParameterDiscreteValue();
            DiskreterWert3 = new CrystalDecisions.Shared.ParameterDiscreteValue();
            DiskreterWert4 = new CrystalDecisions.Shared.ParameterDiscreteValue();
            Parameter1 = new CrystalDecisions.Shared.ParameterField();
            Parameter2 = new CrystalDecisions.Shared.ParameterField();
            Parameter3 = new CrystalDecisions.Shared.ParameterField();
            Parameter4 = new CrystalDecisions.Shared.ParameterField();

            // ===============================================
            // = Anlegen der Param für die Datenübergabe FWW =
            // ===============================================
            DiskreterWert1.Value = Borland.Vcl.Units.SysUtils.Trim(DatumVon).ToString();
            DiskreterWert2.Value = Borland.Vcl.Units.SysUtils.Trim(DatumBis).ToString();
            DiskreterWert3.Value = Borland.Vcl.Units.SysUtils.Trim(KundenNr);
            // Both customer parameters get the same trimmed customer number, so the report
            // receives it under two names.
            DiskreterWert4.Value = Borland.Vcl.Units.SysUtils.Trim(KundenNr);
            // These names are matched against the parameters defined in the report, so renaming
            // either side breaks the hand-over.
            Parameter1.ParameterFieldName = "Von";
            Parameter2.ParameterFieldName = "Bis";
            Parameter3.ParameterFieldName = "Kd_ID";
            Parameter4.ParameterFieldName = "KD_NR";

            // Datenübergabe
            Parameter1.CurrentValues.Add(DiskreterWert1);
            Parameter2.CurrentValues.Add(DiskreterWert2);
            Parameter3.CurrentValues.Add(DiskreterWert3);
            Parameter4.CurrentValues.Add(DiskreterWert4);
            // A new collection replaces the viewer's parameter info on every call, so parameters
            // from an earlier call do not remain.
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new CrystalDecisions.Shared.ParameterFields();
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter1);
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter2);
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter3);
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(Parameter4);

            // ========================
            // = Anzeigen des Reports =
            // ========================
            if (string.CompareOrdinal(Auswertung, "Kundenbezogen") == 0)
            {
                VorgaengeNachBuchungsdatumKundenbezogen = new VorgaengeNachBuchungsdatumKundenbezogenUnit.VorgaengeNachBuchungsdatumKundenbezogen();
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = VorgaengeNachBuchungsdatumKundenbezogen;
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Height = 700;
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Width = 1024;
                // The form is shown before its caption is set and before the viewer is zoomed. The
                // report source is assigned before showing.
                Reportformular.Units.Reportformular.Form1.Show();
                Reportformular.Units.Reportformular.Form1.Caption = "Vorgänge nach Buchungsdatum Kundenbezogen";
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);
            }
            else if (string.CompareOrdinal(Auswertung, "Kundendaten") == 0)
            {
                // Same viewer layout as the first branch, with only the report object and the
                // caption being different.
                Kundendaten = new KundendatenUnit.Kundendaten();
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = Kundendaten;
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Height = 700;
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Width = 1024;
                Reportformular.Units.Reportformular.Form1.Show();
                Reportformular.Units.Reportformular.Form1.Caption = "Kundendaten";
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);
            }
        }
        
        /// <summary>
        /// Forces the class constructor of the unit's Units type to run before this data module
        /// type is first used.
        /// </summary>
        static TParameterStatistik_MitKundenNr()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ParameterStatistikMitKundenNrUnit.Units.ParameterStatistikMitKundenNrUnit).TypeHandle);
        }
        
        /// <summary>
        /// Passes the owner to the data module base, which handles creation.
        /// </summary>
        public TParameterStatistik_MitKundenNr(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
        
        /// <summary>
        /// Second constructor exposed under the name CreateNew. It forwards the owner, the Dummy
        /// value and the create parameters, which both default to 0, to the matching base
        /// constructor.
        /// </summary>
        [Borland.Delphi.TIdentifier(@"CreateNew")]
        public TParameterStatistik_MitKundenNr(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(((int)(0)))] int Dummy, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.DefaultParameterValue(((Borland.Vcl.CreateParams)(0)))] Borland.Vcl.CreateParams a) : 
                base(AOwner, Dummy, a)
        {
        }

    	/// <summary>
    	/// Class reference object for this data module, derived from the base data module's Meta.
    	/// </summary>
    	public new class Meta : Borland.Vcl.TDataModule.Meta
    	{
    		/// <summary>
    		/// One shared instance is created when the Meta class is first used.
    		/// </summary>
    		public static new Meta Instance = new Meta();

    		public Meta()
    		{
    			// Records this data module's type handle, so the Meta instance stands for
    			// TParameterStatistik_MitKundenNr and not for the base type.
    			FInstanceTypeHandle = typeof(TParameterStatistik_MitKundenNr).TypeHandle;
    		}
    	}
    }
}
