/*
 * Opens one of nine statistic reports in the shared report form, chosen by two strings.
 * AuswertungBuchungsartAnzeigen first instantiates only the report class that matches Statistik
 * and, where relevant, Auswertung, leaving the other eight variables null. It then fills seven
 * Crystal Reports parameter fields from the date range, Buchungs_Art and Alle. The viewer receives
 * only Von and Bis plus the one or two fields the chosen report uses. Finally it assigns the
 * report, caption and viewer size before showing the form. The two if-chains must stay in step,
 * because a combination handled in the first chain but not the second would create a report that
 * is never shown.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CrystalDecisions.Shared;
using Datenmodul.Units;
using static Reportformular.Units.Reportformular;
using VorgaengeBuchungsartenNachBuchungsdatum_VUnit;
using VorgaengeBuchungsartenNachReisedatum_VUnit;
using VorgaengeStatusNachBuchungsdatum_VUnit;
using VorgaengeStatusNachReisedatum_VUnit;
using UmsatzReisetypBuchungsdatum_VUnit;
using UmsatzReisetypReisedatum_VUnit;
using UmsatzReisetypBuchungsdatumInkassoUnit;
using UmsatzReisetypReisedatumInkassoUnit;
using UmsatzServiceentgeltReiseBuchungsdatumUnit;

namespace ParamteterStatistikBuchungsart
{
	[TUnitNameAttribute("ParamteterStatistikBuchungsart")]
	public class TParameterStatistik_Buchungsart : TDataModule
	{
		/// <summary>
		/// Statistik takes "Buchungsart", "Status", "Reisetyp" or "Serviceentgelt". Auswertung
		/// takes "Buchungsdatum" or "Reisedatum", and for "Reisetyp" also "BuchungsdatumInkasso" or
		/// "ReisedatumInkasso"; "Serviceentgelt" ignores it. All comparisons are exact and
		/// case-sensitive. Any other value creates no report and assigns no ReportSource, but the
		/// parameter list is still replaced and the form is still shown.
		/// </summary>
		public void AuswertungBuchungsartAnzeigen(ref string Auswertung, ref string Buchungs_Art, ref string DatumVon, ref string DatumBis, ref string Statistik, ref string Alle)
		{
			VorgaengeBuchungsartenNachBuchungsdatum_V VorgaengeBuchungsartenNachBuchungsdatum_V1 = null;
			VorgaengeBuchungsartenNachReisedatum_V VorgaengeBuchungsartenNachReisedatum_V1 = null;
			VorgaengeStatusNachBuchungsdatum_V VorgaengeStatusNachBuchungsdatum_V1 = null;
			VorgaengeStatusNachReisedatum_V VorgaengeStatusNachReisedatum_V1 = null;
			UmsatzReisetypBuchungsdatum_V UmsatzReisetypBuchungsdatum_V1 = null;
			UmsatzReisetypReisedatum_V UmsatzReisetypReisedatum_V1 = null;
			UmsatzReisetypBuchungsdatumInkasso UmsatzReisetypBuchungsdatumInkasso1 = null;
			UmsatzReisetypReisedatumInkasso UmsatzReisetypReisedatumInkasso1 = null;
			UmsatzServiceentgeltReiseBuchungsdatum UmsatzServiceentgeltReiseBuchungsdatum1 = null;
			// Only the report that is needed gets constructed. For example, Statistik "Status"
			// with Auswertung "Reisedatum" creates just VorgaengeStatusNachReisedatum_V1.
			if (Statistik == "Buchungsart")
			{
				if (Auswertung == "Buchungsdatum")
				{
					VorgaengeBuchungsartenNachBuchungsdatum_V1 = new VorgaengeBuchungsartenNachBuchungsdatum_V();
				}
				else if (Auswertung == "Reisedatum")
				{
					VorgaengeBuchungsartenNachReisedatum_V1 = new VorgaengeBuchungsartenNachReisedatum_V();
				}
			}
			else if (Statistik == "Status")
			{
				if (Auswertung == "Buchungsdatum")
				{
					VorgaengeStatusNachBuchungsdatum_V1 = new VorgaengeStatusNachBuchungsdatum_V();
				}
				else if (Auswertung == "Reisedatum")
				{
					VorgaengeStatusNachReisedatum_V1 = new VorgaengeStatusNachReisedatum_V();
				}
			}
			else if (Statistik == "Reisetyp")
			{
				if (Auswertung == "Buchungsdatum")
				{
					UmsatzReisetypBuchungsdatum_V1 = new UmsatzReisetypBuchungsdatum_V();
				}
				else if (Auswertung == "Reisedatum")
				{
					UmsatzReisetypReisedatum_V1 = new UmsatzReisetypReisedatum_V();
				}
				else if (Auswertung == "BuchungsdatumInkasso")
				{
					UmsatzReisetypBuchungsdatumInkasso1 = new UmsatzReisetypBuchungsdatumInkasso();
				}
				else if (Auswertung == "ReisedatumInkasso")
				{
					UmsatzReisetypReisedatumInkasso1 = new UmsatzReisetypReisedatumInkasso();
				}
			}
			else if (Statistik == "Serviceentgelt")
			{
				UmsatzServiceentgeltReiseBuchungsdatum1 = new UmsatzServiceentgeltReiseBuchungsdatum();
			}
			ParameterDiscreteValue ParameterDiscreteValue1 = new ParameterDiscreteValue();
			ParameterDiscreteValue ParameterDiscreteValue2 = new ParameterDiscreteValue();
			ParameterDiscreteValue ParameterDiscreteValue3 = new ParameterDiscreteValue();
			ParameterDiscreteValue ParameterDiscreteValue4 = new ParameterDiscreteValue();
			ParameterDiscreteValue ParameterDiscreteValue5 = new ParameterDiscreteValue();
			ParameterDiscreteValue ParameterDiscreteValue6 = new ParameterDiscreteValue();
			ParameterDiscreteValue ParameterDiscreteValue7 = new ParameterDiscreteValue();
			ParameterField ParameterField1 = new ParameterField();
			ParameterField ParameterField2 = new ParameterField();
			ParameterField ParameterField3 = new ParameterField();
			ParameterField ParameterField4 = new ParameterField();
			ParameterField ParameterField5 = new ParameterField();
			ParameterField ParameterField6 = new ParameterField();
			ParameterField ParameterField7 = new ParameterField();
			// Every value is a trimmed copy of its input. Buchungs_Art feeds four fields, so one
			// input serves as the Buchungsart, Status, Reisetyp or BRDatum parameter, whichever
			// the chosen report reads.
			ParameterDiscreteValue1.Value = Borland.Vcl.Units.SysUtils.Trim(DatumVon).ToString();
			ParameterDiscreteValue2.Value = Borland.Vcl.Units.SysUtils.Trim(DatumBis).ToString();
			ParameterDiscreteValue3.Value = Borland.Vcl.Units.SysUtils.Trim(Buchungs_Art).ToString();
			ParameterDiscreteValue4.Value = Borland.Vcl.Units.SysUtils.Trim(Buchungs_Art).ToString();
			ParameterDiscreteValue5.Value = Borland.Vcl.Units.SysUtils.Trim(Buchungs_Art).ToString();
			ParameterDiscreteValue6.Value = Borland.Vcl.Units.SysUtils.Trim(Alle).ToString();
			ParameterDiscreteValue7.Value = Borland.Vcl.Units.SysUtils.Trim(Buchungs_Art).ToString();
			// These names must match the parameter names defined in the report classes.
			ParameterField1.ParameterFieldName = "Von";
			ParameterField2.ParameterFieldName = "Bis";
			ParameterField3.ParameterFieldName = "Buchungsart";
			ParameterField4.ParameterFieldName = "Status";
			ParameterField5.ParameterFieldName = "Reisetyp";
			ParameterField6.ParameterFieldName = "All";
			ParameterField7.ParameterFieldName = "BRDatum";
			ParameterField1.CurrentValues.Add(ParameterDiscreteValue1);
			ParameterField2.CurrentValues.Add(ParameterDiscreteValue2);
			ParameterField3.CurrentValues.Add(ParameterDiscreteValue3);
			ParameterField4.CurrentValues.Add(ParameterDiscreteValue4);
			ParameterField5.CurrentValues.Add(ParameterDiscreteValue5);
			ParameterField6.CurrentValues.Add(ParameterDiscreteValue6);
			ParameterField7.CurrentValues.Add(ParameterDiscreteValue7);
			// The new collection replaces parameters left from any earlier report in Form1. Von
			// and Bis are added for every statistic.
			Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new ParameterFields();
			Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(ParameterField1);
			Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(ParameterField2);
			// Adds only the fields the chosen report uses: Buchungsart for "Buchungsart", Status
			// and All for "Status", Reisetyp for "Reisetyp" and BRDatum for "Serviceentgelt". A
			// "Status" call therefore passes four parameters in total, and every other statistic
			// passes three.
			if (Statistik == "Buchungsart")
			{
				Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(ParameterField3);
				if (Auswertung == "Buchungsdatum")
				{
					Form1.ImpCrystalReportViewer1.ReportSource = VorgaengeBuchungsartenNachBuchungsdatum_V1;
					Form1.Caption = "Vorgänge nach Buchungsart";
				}
				else if (Auswertung == "Reisedatum")
				{
					Form1.ImpCrystalReportViewer1.ReportSource = VorgaengeBuchungsartenNachReisedatum_V1;
					Form1.Caption = "Vorgänge nach Buchungsart";
				}
			}
			else if (Statistik == "Status")
			{
				// The All parameter, filled from Alle, goes only to the two status reports.
				Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(ParameterField4);
				Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(ParameterField6);
				if (Auswertung == "Buchungsdatum")
				{
					Form1.ImpCrystalReportViewer1.ReportSource = VorgaengeStatusNachBuchungsdatum_V1;
					Form1.Caption = "Vorgänge nach Status";
				}
				else if (Auswertung == "Reisedatum")
				{
					Form1.ImpCrystalReportViewer1.ReportSource = VorgaengeStatusNachReisedatum_V1;
					Form1.Caption = "Vorgänge nach Status";
				}
			}
			else if (Statistik == "Reisetyp")
			{
				Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(ParameterField5);
				if (Auswertung == "Buchungsdatum")
				{
					Form1.ImpCrystalReportViewer1.ReportSource = UmsatzReisetypBuchungsdatum_V1;
					Form1.Caption = "Umsatz Reisetyp nach Buchungsdatum";
				}
				else if (Auswertung == "Reisedatum")
				{
					Form1.ImpCrystalReportViewer1.ReportSource = UmsatzReisetypReisedatum_V1;
					Form1.Caption = "Umsatz Reisetyp nach Reiesdatum";
				}
				else if (Auswertung == "BuchungsdatumInkasso")
				{
					Form1.ImpCrystalReportViewer1.ReportSource = UmsatzReisetypBuchungsdatumInkasso1;
					Form1.Caption = "Umsatz Reisetyp nach Buchungsdatum inkl. Inkasso";
				}
				else if (Auswertung == "ReisedatumInkasso")
				{
					Form1.ImpCrystalReportViewer1.ReportSource = UmsatzReisetypReisedatumInkasso1;
					Form1.Caption = "Umsatz Reisetyp nach Reiesdatum inkl. Inkasso";
				}
			}
			else if (Statistik == "Serviceentgelt")
			{
				// The service fee report receives Buchungs_Art under the name BRDatum and is used
				// for every Auswertung value.
				Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(ParameterField7);
				Form1.ImpCrystalReportViewer1.ReportSource = UmsatzServiceentgeltReiseBuchungsdatum1;
				Form1.Caption = "Umsatz Serviceentgelt";
			}
			// These viewer settings and the Show call run on every path, including one where no
			// report was assigned above.
			Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
			Form1.ImpCrystalReportViewer1.Height = 700;
			Form1.ImpCrystalReportViewer1.Width = 1024;
			Form1.Show();
			Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);
		}
		/// <summary>
		/// Forces the type initializer of
		/// ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart to run before this
		/// class is first used.
		/// </summary>
		static TParameterStatistik_Buchungsart()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ParamteterStatistikBuchungsart.Units.ParamteterStatistikBuchungsart).TypeHandle);
		}
		public TParameterStatistik_Buchungsart(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[TIdentifierAttribute("CreateNew")]
		public TParameterStatistik_Buchungsart(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TCreateNewDataModule))] TCreateNewDataModule a) : base(AOwner, Dummy, a)
		{
		}

		/// <summary>
		/// Type metadata object for the data module. Its single static Instance records this
		/// class's type handle in FInstanceTypeHandle.
		/// </summary>
		public new class Meta : TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TParameterStatistik_Buchungsart).TypeHandle;
			}
		}
	}
}
