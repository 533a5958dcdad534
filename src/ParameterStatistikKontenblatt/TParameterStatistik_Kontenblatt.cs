/*
 * Looks up account names for two entry fields on the main form and opens a bank balance report in
 * the shared report form. The two exit handlers each run one query on the general-purpose query of
 * DataModule1 and copy the account name and tax rate into the main form when the account exists.
 * The report method runs two queries on that same query object. The first finds the last statement
 * before the start date and the second reads that statement's balance. It then hands the balance,
 * bank name and date range to the report as parameters.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CrystalDecisions.Shared;
using static Datenmodul.Units.Datenmodul;
using static Hauptformular.Units.Hauptformular;
using BankSaldoUnit;
using static Reportformular.Units.Reportformular;

namespace ParameterStatistikKontenblatt
{
	[TUnitNameAttribute("ParameterStatistikKontenblatt")]
	public class TParameterStatistik_Kontenblatt : TDataModule
	{
		/// <summary>
		/// Reads the account number from the main form's first statistic account field rather than
		/// from KontoNr. When no row matches, the name and tax fields keep their previous text.
		/// </summary>
		public void AuswertungKontenblattKonto1Exit(ref string KontoNr, ref string Taste)
		{
			// The query must be closed before its SQL is replaced and reopened afterwards. Every
			// method here reuses this one query object, so whichever query ran last decides what
			// Fields holds.
			DataModule1.ADOQAllgemain.Active = false;
			DataModule1.ADOQAllgemain.SQL.Clear();
			// Single quotes in the account number are doubled so the value stays inside the SQL
			// string literal. By the select order, Fields[0] is NAME and Fields[1] is MWST_PRO.
			DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME\",\"MWST_PRO\" from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"='" + Borland.Vcl.Units.SysUtils.Trim(FHauptformular.EStatistikKontoNr.Text).Replace("'", "''") + "'");
			DataModule1.ADOQAllgemain.Active = true;
			if (DataModule1.ADOQAllgemain.RecordCount != 0)
			{
				FHauptformular.EStatistikKontoName.Text = Borland.Vcl.Units.SysUtils.Trim(DataModule1.ADOQAllgemain.Fields[0].Text);
				FHauptformular.EStatistikUSteuer.Text = Borland.Vcl.Units.SysUtils.Trim(DataModule1.ADOQAllgemain.Fields[1].Text);
			}
		}
		/// <summary>
		/// Runs the same lookup as the first handler, but reads and writes the second set of
		/// account fields on the main form.
		/// </summary>
		public void AuswertungKontenblattKonto2Exit(ref string KontoNr, ref string Taste)
		{
			DataModule1.ADOQAllgemain.Active = false;
			DataModule1.ADOQAllgemain.SQL.Clear();
			DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME\",\"MWST_PRO\" from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"='" + Borland.Vcl.Units.SysUtils.Trim(FHauptformular.EStatistikKontoNr2.Text).Replace("'", "''") + "'");
			DataModule1.ADOQAllgemain.Active = true;
			if (DataModule1.ADOQAllgemain.RecordCount != 0)
			{
				FHauptformular.EStatistikKontoName2.Text = Borland.Vcl.Units.SysUtils.Trim(DataModule1.ADOQAllgemain.Fields[0].Text);
				FHauptformular.EStatistikUSteuer2.Text = Borland.Vcl.Units.SysUtils.Trim(DataModule1.ADOQAllgemain.Fields[1].Text);
			}
		}
		/// <summary>
		/// Does nothing at all when KB_Konto1 is empty or blank after trimming.
		/// </summary>
		public void AuswertungKontenblattAnzeigen(ref string KB_Konto1, ref string KB_Konto2, ref string DatumVon, ref string DatumBis)
		{
			// Saldo starts as null, so the else branch below turns a missing statement into "0".
			string Auszug_ID, Saldo = null;
			BankSaldo DSBankSaldo1 = new BankSaldo();
			ParameterDiscreteValue ParameterDiscreteValue1 = new ParameterDiscreteValue();
			ParameterDiscreteValue ParameterDiscreteValue2 = new ParameterDiscreteValue();
			ParameterDiscreteValue ParameterDiscreteValue3 = new ParameterDiscreteValue();
			ParameterDiscreteValue ParameterDiscreteValue4 = new ParameterDiscreteValue();
			ParameterField ParameterField1 = new ParameterField();
			ParameterField ParameterField2 = new ParameterField();
			ParameterField ParameterField3 = new ParameterField();
			ParameterField ParameterField4 = new ParameterField();
			TDateTime DatumDavor;
			if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(KB_Konto1)))
			{
				ParameterDiscreteValue1.Value = Borland.Vcl.Units.SysUtils.Trim(KB_Konto1).ToString();
				ParameterDiscreteValue2.Value = Borland.Vcl.Units.SysUtils.Trim(DatumVon).ToString();
				ParameterDiscreteValue3.Value = Borland.Vcl.Units.SysUtils.Trim(DatumBis).ToString();
				// The opening balance is taken as of the day before DatumVon, so a statement dated
				// on the start day counts toward the period and not toward its starting balance.
				// StrToDate throws if DatumVon is not a date in the current format.
				DatumDavor = Borland.Vcl.Units.SysUtils.StrToDate(DatumVon) - 1;
				DataModule1.ADOQAllgemain.Active = false;
				DataModule1.ADOQAllgemain.SQL.Clear();
				// Joins statements to banks by BANK_ID_FK and picks the highest statement id for
				// the bank named KB_Konto1 dated on or before that day. The date goes in as
				// DateToStr text in the current short date format. Max over no rows yields one
				// NULL row, so Auszug_ID comes out empty.
				DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\",\"BANK\" where (\"BANK_AUSZUG\".\"BANK_ID_FK\"=\"BANK\".\"BANK_ID_PK\") and (\"BANK\".\"BANKNAME\"='" + Borland.Vcl.Units.SysUtils.Trim(KB_Konto1).Replace("'", "''") + "'" + " and \"BANK_AUSZUG\".\"DATUM\"<=" + "'" + Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.DateToStr(DatumDavor)) + "'" + ")");
				DataModule1.ADOQAllgemain.Active = true;
				Auszug_ID = Borland.Vcl.Units.SysUtils.Trim(DataModule1.ADOQAllgemain.Fields[0].Text);
				if (!string.IsNullOrEmpty(Auszug_ID))
				{
					DataModule1.ADOQAllgemain.Active = false;
					DataModule1.ADOQAllgemain.SQL.Clear();
					// Reads the balance of the chosen statement. A NULL balance becomes "0".
					DataModule1.ADOQAllgemain.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + Borland.Vcl.Units.SysUtils.Trim(Auszug_ID) + "'");
					DataModule1.ADOQAllgemain.Active = true;
					Saldo = Borland.Vcl.Units.SysUtils.Trim(DataModule1.ADOQAllgemain.Fields[0].Text);
					if (string.IsNullOrEmpty(Saldo))
					{
						Saldo = "0";
					}
				}
				else if (string.IsNullOrEmpty(Saldo))
				{
					Saldo = "0";
				}
				ParameterDiscreteValue4.Value = Saldo.ToString();
				// These names must match the parameter names defined in the BankSaldo report.
				ParameterField1.ParameterFieldName = "Bankname";
				ParameterField2.ParameterFieldName = "DatumVon";
				ParameterField3.ParameterFieldName = "DatumBis";
				ParameterField4.ParameterFieldName = "Saldo";
				ParameterField1.CurrentValues.Add(ParameterDiscreteValue1);
				ParameterField2.CurrentValues.Add(ParameterDiscreteValue2);
				ParameterField3.CurrentValues.Add(ParameterDiscreteValue3);
				ParameterField4.CurrentValues.Add(ParameterDiscreteValue4);
				// A fresh ParameterFields collection replaces whatever parameters the previous
				// report shown in Form1 left behind.
				Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new ParameterFields();
				Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(ParameterField1);
				Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(ParameterField2);
				Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(ParameterField3);
				Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(ParameterField4);
				Form1.ImpCrystalReportViewer1.ReportSource = DSBankSaldo1;
				Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
				Form1.ImpCrystalReportViewer1.Height = 700;
				Form1.ImpCrystalReportViewer1.Width = 1024;
				Form1.Show();
				Form1.Caption = "Erfassungsprotokoll Bank/Kasse";
				Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);
			}
		}
		/// <summary>
		/// Forces the type initializer of
		/// ParameterStatistikKontenblatt.Units.ParameterStatistikKontenblatt to run before this
		/// class is first used.
		/// </summary>
		static TParameterStatistik_Kontenblatt()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ParameterStatistikKontenblatt.Units.ParameterStatistikKontenblatt).TypeHandle);
		}
		public TParameterStatistik_Kontenblatt(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[TIdentifierAttribute("CreateNew")]
		public TParameterStatistik_Kontenblatt(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TCreateNewDataModule))] TCreateNewDataModule a) : base(AOwner, Dummy, a)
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
				FInstanceTypeHandle = typeof(TParameterStatistik_Kontenblatt).TypeHandle;
			}
		}
	}
}
