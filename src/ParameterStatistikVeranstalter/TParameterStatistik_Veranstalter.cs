/*
 * Drives the tour-operator statistics on the main form: it fills a search panel with the whole
 * VERANSTALTER table, checks an operator code typed into the statistics field, and opens a Crystal
 * Reports view of operator bookings. The methods share no state of their own and work through
 * global singletons: the main form, the data module's ADO datasets and the report form's viewer.
 * Checking a code on exit writes the operator's code, name and key back into three edit fields.
 * The report method takes its operator and date values from its caller, turns each into a
 * single-value report parameter, and picks one of two reports by evaluation type.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Datenmodul.Units;
using Hauptformular.Units;
using Reportformular.Units;
using VorgaengeVeranstalterUnit;
using VorgaengeVeranstalterReisedatumUnit;

namespace ParameterStatistikVeranstalter
{
	[TUnitName("ParameterStatistikVeranstalter")]
	public class TParameterStatistik_Veranstalter : TDataModule
	{
		
		/// <summary>
		/// The STAT argument is not read. The search-column list is cleared before refilling, so
		/// repeated calls do not stack duplicate entries, and the visible column is reset to NAME
		/// with an empty search text.
		/// </summary>
		public void StatistikVeranstalterAuswaehlen(ref System.String STAT)
		{
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Clear();
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("NAME");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("AGENTURNUMMER");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("REISETYP");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("NUMMER");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("ABKÜRZUNG");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text = "NAME";
			Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text = "";
			// Both flags stay set on the shared main form after this method returns; nothing here
			// resets them.
			Hauptformular.Units.Hauptformular.FHauptformular.VeranstalterSuchen = true;
			Hauptformular.Units.Hauptformular.FHauptformular.StatistikVeranstalter = true;
			Hauptformular.Units.Hauptformular.FHauptformular.PStatistikAuswertungen.Visible = false;
			// The dataset is closed before its command text is replaced and reopened after, so the
			// new unfiltered query over all operators is the one that runs.
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.CommandText = "Select \"LF_NR\",\"VERANSTALTER_ID_PK\",\"AGENTUR_NR\",\"NAME1\",\"TEL_1\",\"FAX\",\"VERANST\" fr"
				+"om \"VERANSTALTER\"";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = true;
			Hauptformular.Units.Hauptformular.FHauptformular.PVeranstalter.Visible = true;
		}
		
		/// <summary>
		/// Input that is empty or only whitespace clears all three operator fields without
		/// querying. Otherwise the trimmed code is looked up by exact match on VERANST.
		/// </summary>
		public void StatistikVeranstalterAuswaehlenExit(ref System.String STAT)
		{
			if (!System.String.IsNullOrEmpty(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EStatistikVeranstalter1.Text)))
			{
				System.String XVeranstalter = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EStatistikVeranstalter1.Text);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// The code goes in as the VERANST parameter, not spliced into the SQL text.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VERANST\", \"NAME1\",\"VERANSTALTER_ID_PK\" from \"VERANSTALTER\" where \"VERANST\""
					+"=:VERANST");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VERANST").Value = XVeranstalter;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				// The record count is compared as text: one match gives "1", which takes the found
				// branch; only "0" counts as missing.
				System.String AZahl = SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
				if (AZahl != "0")
				{
					// If several rows match, only the current, first row is used. Field indexes 0,
					// 1 and 2 follow the select order VERANST, NAME1, VERANSTALTER_ID_PK.
					Hauptformular.Units.Hauptformular.FHauptformular.EStatistikVeranstalter1.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
					Hauptformular.Units.Hauptformular.FHauptformular.EStatistikVeranstalter2.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
					Hauptformular.Units.Hauptformular.FHauptformular.EStatistikVeranstalter_ID.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text);
				}
				else
				{
					// On a miss the user is told, all three fields are emptied so no stale name or
					// key remains, and focus returns to the code field for a new entry.
					Dialogs.ShowMessage("Veranstalter Nicht vorhanden!");
					Hauptformular.Units.Hauptformular.FHauptformular.EStatistikVeranstalter1.Text = "";
					Hauptformular.Units.Hauptformular.FHauptformular.EStatistikVeranstalter2.Text = "";
					Hauptformular.Units.Hauptformular.FHauptformular.EStatistikVeranstalter_ID.Text = "";
					Hauptformular.Units.Hauptformular.FHauptformular.EStatistikVeranstalter1.SetFocus();
				}
			}
			else
			{
				Hauptformular.Units.Hauptformular.FHauptformular.EStatistikVeranstalter1.Text = "";
				Hauptformular.Units.Hauptformular.FHauptformular.EStatistikVeranstalter2.Text = "";
				Hauptformular.Units.Hauptformular.FHauptformular.EStatistikVeranstalter_ID.Text = "";
			}
		}
		
		/// <summary>
		/// None of the four ref strings is reassigned. Each value is trimmed and wrapped as one
		/// discrete value of a named report parameter.
		/// </summary>
		public void StatistikVorgaengeVeranstalterAnzeigen(ref System.String Auswertung, ref System.String Veranstalter, ref System.String DatumVon, ref System.String DatumBis)
		{
			CrystalDecisions.Shared.ParameterField XVon = default(CrystalDecisions.Shared.ParameterField);
			CrystalDecisions.Shared.ParameterField XBis = default(CrystalDecisions.Shared.ParameterField);
			CrystalDecisions.Shared.ParameterField XKundenNummer = default(CrystalDecisions.Shared.ParameterField);
			CrystalDecisions.Shared.ParameterField XAUswahl = default(CrystalDecisions.Shared.ParameterField);
			VorgaengeVeranstalter XReport2 = new VorgaengeVeranstalter();
			VorgaengeVeranstalterReisedatum XReport3 = new VorgaengeVeranstalterReisedatum();
			CrystalDecisions.Shared.ParameterDiscreteValue XDiscreteValue2von = default(CrystalDecisions.Shared.ParameterDiscreteValue);
			CrystalDecisions.Shared.ParameterDiscreteValue XDiscreteValue2bis = default(CrystalDecisions.Shared.ParameterDiscreteValue);
			CrystalDecisions.Shared.ParameterDiscreteValue XDiscreteValue2Kundennr = default(CrystalDecisions.Shared.ParameterDiscreteValue);
			CrystalDecisions.Shared.ParameterDiscreteValue XDiscreteAUsawahl = default(CrystalDecisions.Shared.ParameterDiscreteValue);
			
			XDiscreteValue2von = new CrystalDecisions.Shared.ParameterDiscreteValue();
			XDiscreteValue2bis = new CrystalDecisions.Shared.ParameterDiscreteValue();
			XDiscreteValue2Kundennr = new CrystalDecisions.Shared.ParameterDiscreteValue();
			XDiscreteAUsawahl = new CrystalDecisions.Shared.ParameterDiscreteValue();
			XVon = new CrystalDecisions.Shared.ParameterField();
			XBis = new CrystalDecisions.Shared.ParameterField();
			XKundenNummer = new CrystalDecisions.Shared.ParameterField();
			XAUswahl = new CrystalDecisions.Shared.ParameterField();
			// Dates are passed on as trimmed strings without parsing, so their format must already
			// suit the report.
			XDiscreteValue2von.Value = SysUtils.Trim(DatumVon).ToString();
			XDiscreteValue2bis.Value = SysUtils.Trim(DatumBis).ToString();
			XDiscreteValue2Kundennr.Value = SysUtils.Trim(Veranstalter);
			XDiscreteAUsawahl.Value = SysUtils.Trim(Auswertung);
			XVon.ParameterFieldName = "Von";
			XBis.ParameterFieldName = "Bis";
			// The Veranstalter argument is bound to the report parameter named "Ver_ID".
			XKundenNummer.ParameterFieldName = "Ver_ID";
			XAUswahl.ParameterFieldName = "Art";
			XVon.CurrentValues.Add(XDiscreteValue2von);
			XBis.CurrentValues.Add(XDiscreteValue2bis);
			XKundenNummer.CurrentValues.Add(XDiscreteValue2Kundennr);
			XAUswahl.CurrentValues.Add(XDiscreteAUsawahl);
			// A fresh parameter collection replaces whatever an earlier call left on the shared
			// viewer.
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new CrystalDecisions.Shared.ParameterFields();
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XVon);
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XBis);
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XKundenNummer);
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XAUswahl);
			// The comparison is exact and case-sensitive; for any value other than "Buchungsdatum"
			// or "Reisedatum" the viewer keeps its previous report source.
			if (Auswertung == "Buchungsdatum")
			{
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = XReport2;
			}
			else
			{
				if (Auswertung == "Reisedatum")
				{
					Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = XReport3;
				}
			}
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
			// The viewer is given a fixed size of 1024 by 700 on every call.
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Height = 700;
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Width = 1024;
			Reportformular.Units.Reportformular.Form1.Show();
			Reportformular.Units.Reportformular.Form1.Caption = "Vorgänge nach Buchungsdatum Kundenbezogen";
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);
		}

		/// <summary>
		/// Passes the owner straight to TDataModule; no other setup happens here.
		/// </summary>
		public TParameterStatistik_Veranstalter(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		/// <summary>
		/// Metaclass for this module: it stores the type handle of TParameterStatistik_Veranstalter
		/// in FInstanceTypeHandle, and one static Instance is created when the type is initialized.
		/// </summary>
		public new class Meta : TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TParameterStatistik_Veranstalter).TypeHandle;
			}
		}
	}
}
