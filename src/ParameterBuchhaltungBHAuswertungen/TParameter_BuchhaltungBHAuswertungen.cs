/*
 * Display and field-entry logic for bookkeeping evaluations, held in a VCL data module. Each of
 * the three report methods picks a Crystal Reports class by exact, ordinal comparison of the
 * Auswertung text. It then builds ParameterField objects with discrete values, replaces the
 * parameter set of the shared viewer on Reportformular.Form1, attaches the report, sets caption
 * and size, and shows the form. The other methods react to keystrokes and field exits on
 * FHauptformular: they pad customer and process numbers to six characters, expand years, format
 * day.month entries, and look up names or check existence in the database. Every database access
 * reuses the one query DataModule1.ADOQAllgemain, which is closed, given new SQL and parameters,
 * and reopened each time, so any lookup here replaces whatever that query held before. No method
 * assigns to its own ref string parameters, and several handlers ignore them and read the
 * FHauptformular edits directly.
 */
using System;
using Borland.Vcl.Units;
using CrystalDecisions.Shared;
namespace ParameterBuchhaltungBHAuswertungen
{
	[Borland.Delphi.TUnitNameAttribute(@"ParameterBuchhaltungBHAuswertungen")]
	public class TParameter_BuchhaltungBHAuswertungen : Borland.Vcl.TDataModule
	{
		/// <summary>
		/// Shows one of nine reports chosen by Auswertung. An unmatched name creates no report and
		/// assigns neither ReportSource nor Caption, so the viewer keeps what an earlier call left
		/// there. Only Erfassungsprotokoll queries the database, for an opening balance, and only
		/// SummenSalden ab 2007 calls out to prepare data. Whatever the choice, the same eleven
		/// parameter fields are built and handed to the viewer.
		/// </summary>
		public void AuswertungBHAnzeigen1(ref string Auswertung, ref string DatumVon, ref string DatumBis, ref string Ddatum, ref string Inhalt )
		{
			// Day before the period start. It is set only for Erfassungsprotokoll with a non-blank
			// Inhalt and for SummenSalden ab 2007; otherwise it stays at the zero TDateTime, which
			// is then what both Vordatum parameters receive.
			Borland.Delphi.TDateTime Datum = 0;
			string AuszugID = String.Empty;
			// Opening balance text passed to the report parameter named Saldo; it is "0" unless
			// the Erfassungsprotokoll lookup finds a non-blank SALDO.
			string Saldo = "0";
			// Assigned only in the SummenSalden ab 2007 branch, where it goes by ref to the
			// preparation call; its trimmed value becomes the first value of the Konto parameter.
			string Konto = String.Empty;
			BankSaldoUnit.BankSaldo RptBankSaldo = null;
			KontenblattSummeSalden3Unit.KontenblattSummeSalden3 RptSummenSalden = null;
			SummenSaldenlisteAb2007Unit.SummenSaldenlisteAb2007 RptSummenSaldenAb2007 = null;
			Monatsauswertung5Unit.Monatsauswertung5 RptMonatsauswertung = null;
			MonatsauswertungAb2007_2Unit.MonatsauswertungAb2007_2 RptMonatsauswertungAb2007 = null;
			Umsatzsteuererklaerung1Unit.Umsatzsteuererklaerung1 RptUmsatzsteuer = null;
			Umsatzsteuererklaerung19Unit.Umsatzsteuererklaerung19 RptUmsatzsteuerAb2007 = null;
			UebersichtKontenrahmenUnit.UebersichtKontenrahmen RptKontenrahmen = null;
			KontenrahmenNachKontonummerUnit.KontenrahmenNachKontonummer RptKontenrahmenKontonummer = null;
			// Each ParameterField is paired with a ParameterDiscreteValue that is filled later and
			// added to the field's CurrentValues. Variable names do not match report names:
			// XDatumVor is published as "Saldo" and XSaldo as "?Pm-?DatumBis", so trace by
			// ParameterFieldName.
			ParameterField XName = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XNameVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;
			ParameterField XDatumVon = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XDatumVonVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;
			ParameterField XDatumBis = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XDatumBisVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;
			ParameterField XDatumVor = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XDatumVorVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;
			ParameterField XDatumVor1 = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XDatumVor1Val1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;
			ParameterField XDatumVor2 = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XDatumVor2Val1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;
			ParameterField XSaldo = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XSaldoVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;
			ParameterField XKonto1 = new ParameterField() ;
			// XKonto1 carries two discrete values, XKontoVal11 and XKontoVal12; only the first is
			// given a Value in this method.
			CrystalDecisions.Shared.ParameterDiscreteValue XKontoVal11 = new CrystalDecisions.Shared.ParameterDiscreteValue();
			CrystalDecisions.Shared.ParameterDiscreteValue XKontoVal12 = new CrystalDecisions.Shared.ParameterDiscreteValue() ;
			ParameterField XKonto2 = new ParameterField() ;
			ParameterField XDruckdatum = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XDruckdatumVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;
			ParameterField XKontoName = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XKontoNameVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;

			{
				// First pass only constructs the report object for the chosen Auswertung; the
				// report variables of all other branches stay null. Comparisons are ordinal, so
				// spelling, case and spaces must match exactly, e.g. "summensalden ab 2007"
				// matches nothing.
				if(String.CompareOrdinal(Auswertung, "Erfassungsprotokoll")==0)
				{
					RptBankSaldo = new BankSaldoUnit.BankSaldo();
				}
				else if(String.CompareOrdinal(Auswertung, "SummenSalden bis 2006")==0)
				{
					RptSummenSalden = new KontenblattSummeSalden3Unit.KontenblattSummeSalden3();
				}
				else if(String.CompareOrdinal(Auswertung, "SummenSalden ab 2007")==0)
				{
					Konto = "";
					// StrToDate parses with the current date settings and raises an exception on
					// text it cannot parse, which ends the method before the form is shown.
					// Subtracting 1 moves back one whole day, e.g. with dd.mm.yyyy settings
					// 01.01.2008 gives 31.12.2007. Datum is taken from DatumVon before the call
					// below runs.
					Datum = SysUtils.StrToDate(DatumVon) - 1;
					// All three arguments go by ref, so whatever this call leaves in DatumVon,
					// DatumBis and Konto is what the DatumVon, DatumBis and Konto report
					// parameters receive further down.
					AuswertungSummenSalden.Units.AuswertungSummenSalden.AuswertungSummen_Salden.AuswertungSummenSaldenErstellen(ref DatumVon, ref DatumBis, ref Konto);
					RptSummenSaldenAb2007 = new SummenSaldenlisteAb2007Unit.SummenSaldenlisteAb2007();
				}
				else if(String.CompareOrdinal(Auswertung, "Monatsauswertung bis 2006")==0)
				{
					RptMonatsauswertung = new Monatsauswertung5Unit.Monatsauswertung5();
				}
				else if(String.CompareOrdinal(Auswertung, "Monatsauswertung ab 2007")==0)
				{
					RptMonatsauswertungAb2007 = new MonatsauswertungAb2007_2Unit.MonatsauswertungAb2007_2();
				}
				else if(String.CompareOrdinal(Auswertung, "Umsatzsteuer bis 2006")==0)
				{
					RptUmsatzsteuer = new Umsatzsteuererklaerung1Unit.Umsatzsteuererklaerung1();
				}
				else if(String.CompareOrdinal(Auswertung, "Umsatzsteuer ab 2007")==0)
				{
					RptUmsatzsteuerAb2007 = new Umsatzsteuererklaerung19Unit.Umsatzsteuererklaerung19();
				}
				else if(String.CompareOrdinal(Auswertung, "Kontenrahmen nach Kategorie")==0)
				{
					RptKontenrahmen = new UebersichtKontenrahmenUnit.UebersichtKontenrahmen();
				}
				else if(String.CompareOrdinal(Auswertung, "Kontenrahmen nach Kontonummer")==0)
				{
					RptKontenrahmenKontonummer = new KontenrahmenNachKontonummerUnit.KontenrahmenNachKontonummer();
				}
				Saldo = "0";
				// Second pass: only Erfassungsprotokoll computes an opening balance, and only when
				// Inhalt, the bank name, is not blank. A blank Inhalt leaves the Bankname value
				// unset, Saldo at "0" and Datum at zero.
				if(String.CompareOrdinal(Auswertung, "Erfassungsprotokoll")==0)
				{
					if(SysUtils.Trim(SysUtils.Trim(Inhalt)).CompareTo("")!=0)
					{
						// The trimmed bank name feeds the Bankname report parameter and, below,
						// the BANKNAME query parameter.
						XNameVal1.Value = SysUtils.Trim(Inhalt).ToString() ;
						Datum = SysUtils.StrToDate(DatumVon) - 1;
						// The shared query is closed so that its SQL and parameters can be
						// replaced before it is reopened with this statement.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// Selects the highest AUSZUG_ID_PK among statements of this bank dated on
						// or before the day before the period start. With dd.mm.yyyy settings, a
						// start of 01.04.2008 takes statements dated up to 31.03.2008. The bank
						// name is bound as a parameter, but the date is embedded as a quoted
						// DateToStr string, so the literal follows the current date format.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select Max("+"\""+@"AUSZUG_ID_PK"+"\""+@") Auszug_ID from "+"\""+@"BANK_AUSZUG"+"\""+@","+"\""+@"BANK"+"\""+@" where ("+"\""+@"BANK_AUSZUG"+"\""+@"."+"\""+@"BANK_ID_FK"+"\""+@"="+"\""+@"BANK"+"\""+@"."+"\""+@"BANK_ID_PK"+"\""+@") and ("+"\""+@"BANK"+"\""+@"."+"\""+@"BANKNAME"+"\""+@"=:BANKNAME"+@" and "+"\""+@"BANK_AUSZUG"+"\""+@"."+"\""+@"DATUM"+"\""+@"<="+@"'"+SysUtils.Trim(SysUtils.DateToStr(Datum))+@"'"+@")");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BANKNAME").Value = SysUtils.Trim(Inhalt);

						// Opening runs the query; Max yields exactly one row, whose first field is
						// read next.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						// When no statement matches, Max returns NULL and the field text is empty,
						// so the else branch runs and Saldo stays "0".
						AuszugID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
						if(SysUtils.Trim(AuszugID).CompareTo("")!=0 )
						{
							// The same query object is reused for the second lookup, keyed by the
							// ID just found.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							// Reads the SALDO of that one statement; it becomes the value of the
							// report parameter named Saldo.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select "+"\""+@"SALDO"+"\""+@" from "+"\""+@"BANK_AUSZUG"+"\""+@" where "+"\""+@"AUSZUG_ID_PK"+"\""+@"=:AUSZUG_ID");
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("AUSZUG_ID").Value = SysUtils.Trim(AuszugID);

							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							Saldo = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
							// A NULL or blank SALDO column is passed as "0" rather than as an
							// empty string.
							if(SysUtils.Trim(Saldo).CompareTo("")==0 )
							{
								Saldo = "0";
							}
						}
						else
						{
							if(SysUtils.Trim(Saldo).CompareTo("")==0 )
							{
								Saldo = "0";
							}
						}
					}
				}
				else if((((String.CompareOrdinal(Auswertung, "SummenSalden bis 2006")!=0) && (String.CompareOrdinal(Auswertung, "SummenSalden ab 2007")!=0)) 
				 && (String.CompareOrdinal(Auswertung, "Monatsauswertung bis 2006")!=0)) && (String.CompareOrdinal(Auswertung, "Monatsauswertung ab 2007")!=0))
				{
					if(String.CompareOrdinal(Auswertung, "Umsatzsteuer bis 2006")==0)
					{
						RptUmsatzsteuer = new Umsatzsteuererklaerung1Unit.Umsatzsteuererklaerung1();
					}
				}
				// Values are filled whatever report was chosen. The balance goes to Saldo, the
				// trimmed dates go to DatumVon and DatumBis, and DatumBis also goes to
				// ?Pm-?DatumBis. The day-before date goes to both Vordatum fields and the trimmed
				// Ddatum goes to Druckdatum.
				XDatumVorVal1.Value = Saldo.ToString() ;
				XDatumVonVal1.Value = SysUtils.Trim(DatumVon).ToString() ;
				XDatumBisVal1.Value = SysUtils.Trim(DatumBis).ToString() ;
				XSaldoVal1.Value = SysUtils.Trim(DatumBis).ToString() ;
				XDatumVor1Val1.Value = Datum.ToString() ;
				XDatumVor2Val1.Value = Datum.ToString() ;
				// Konto is empty for every report except when the SummenSalden ab 2007 preparation
				// call leaves a value in it.
				XKontoVal11.Value = SysUtils.Trim(Konto) ;
				XDruckdatumVal1.Value = SysUtils.Trim(Ddatum).ToString() ;
				// Crystal Reports matches these names to the report's own parameter names, so each
				// string must equal the name defined in the report.
				XName.ParameterFieldName = "Bankname";
				XDatumVon.ParameterFieldName = "DatumVon";
				XDatumBis.ParameterFieldName = "DatumBis";
				XDatumVor.ParameterFieldName = "Saldo";
				XDatumVor1.ParameterFieldName = "Vordatum";
				XDatumVor2.ParameterFieldName = "?Pm-?Vordatum";
				XSaldo.ParameterFieldName = "?Pm-?DatumBis";
				XKonto1.ParameterFieldName = "Konto";
				XKonto2.ParameterFieldName = "Konto2";
				XDruckdatum.ParameterFieldName = "Druckdatum";
				XKontoName.ParameterFieldName = "KontoName";
				// Each field gets its current values before it is added to the viewer's
				// collection.
				XDatumVor1.CurrentValues.Add(XDatumVor1Val1);
				XDatumVor2.CurrentValues.Add(XDatumVor2Val1);
				XName.CurrentValues.Add(XNameVal1);
				XDatumVon.CurrentValues.Add(XDatumVonVal1);
				XDatumBis.CurrentValues.Add(XDatumBisVal1);
				XSaldo.CurrentValues.Add(XSaldoVal1);
				XDatumVor.CurrentValues.Add(XDatumVorVal1);
				XDruckdatum.CurrentValues.Add(XDruckdatumVal1);
				XKonto1.CurrentValues.Add(XKontoVal11);
				XKonto1.CurrentValues.Add(XKontoVal12);
				XKontoName.CurrentValues.Add(XKontoNameVal1);
				// A fresh ParameterFields collection replaces whatever an earlier call left on the
				// shared viewer, so no parameter carries over. All eleven fields are supplied
				// whichever report is shown.
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new CrystalDecisions.Shared.ParameterFields();
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add( XDatumVor1);
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XDatumVor2);
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XName);
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XDatumVon);
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XDatumBis);
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XSaldo);
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XDatumVor);
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XDruckdatum);
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XKonto1);
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XKonto2);
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XKontoName);
				// Third pass attaches the report created in the first pass and sets the caption.
				// This chain must list the same Auswertung names as the creation chain, or a
				// matching name would attach a null report. The Umsatzsteuer captions read
				// "Umsatzsteuererklärung", not the Auswertung text.
				if(String.CompareOrdinal(Auswertung, "Erfassungsprotokoll")==0)
				{
					Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = RptBankSaldo;
					Reportformular.Units.Reportformular.Form1.Caption = "Erfassungsprotokoll Bank/Kasse";
				}
				else if(String.CompareOrdinal(Auswertung, "SummenSalden bis 2006")==0)
				{
					Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = RptSummenSalden;
					Reportformular.Units.Reportformular.Form1.Caption = "Summen Salden bis 2006";
				}
				else if(String.CompareOrdinal(Auswertung, "SummenSalden ab 2007")==0)
				{
					Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = RptSummenSaldenAb2007;
					Reportformular.Units.Reportformular.Form1.Caption = "Summen Salden ab 2007";
				}
				else if(String.CompareOrdinal(Auswertung, "Monatsauswertung bis 2006")==0)
				{
					Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = RptMonatsauswertung;
					Reportformular.Units.Reportformular.Form1.Caption = "Monatsauswertung bis 2006";
				}
				else if(String.CompareOrdinal(Auswertung, "Monatsauswertung ab 2007")==0)
				{
					Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = RptMonatsauswertungAb2007;
					Reportformular.Units.Reportformular.Form1.Caption = "Monatsauswertung ab 2007";
				}
				else if(String.CompareOrdinal(Auswertung, "Umsatzsteuer bis 2006")==0)
				{
					Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = RptUmsatzsteuer;
					Reportformular.Units.Reportformular.Form1.Caption = "Umsatzsteuererklärung bis 2006";
				}
				else if(String.CompareOrdinal(Auswertung, "Umsatzsteuer ab 2007")==0)
				{
					Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = RptUmsatzsteuerAb2007;
					Reportformular.Units.Reportformular.Form1.Caption = "Umsatzsteuererklärung ab 2007";
				}
				else if(String.CompareOrdinal(Auswertung, "Kontenrahmen nach Kategorie")==0)
				{
					Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = RptKontenrahmen;
					Reportformular.Units.Reportformular.Form1.Caption = "Kontenrahmen nach Kategorie";
				}
				else if(String.CompareOrdinal(Auswertung, "Kontenrahmen nach Kontonummer")==0)
				{
					Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = RptKontenrahmenKontonummer;
					Reportformular.Units.Reportformular.Form1.Caption = "Kontenrahmen nach Kontonummer";
				}
				// The same viewer layout is applied on every call: group tree hidden, 1024 by 700,
				// zoom level 2. Show is not modal, so the method returns while the report stays on
				// screen.
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Height = 700;
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Width = 1024;
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);
				Reportformular.Units.Reportformular.Form1.Show();
			}
		}

		/// <summary>
		/// Shows either Kontenblatt or Buchungssätze nach Kontonummern with a period and two
		/// account numbers. Unlike AuswertungBHAnzeigen1, the dates are passed untrimmed. An
		/// unmatched Auswertung creates no report, and its Konto fields are added with empty
		/// values.
		/// </summary>
		public void AuswertungBHAnzeigen2(ref string Auswertung, ref string DatumVon, ref string DatumBis, ref string KontoNr1, ref string KontoNr2 )
		{
			KontenblattUnit.Kontenblatt RptKontenblatt = null;
			SummenSaldenlisteUnit.SummenSaldenliste RptBuchungssaetze = null;
			ParameterField XDatumVon = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XDatumVonVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue();
			ParameterField XDatumBis = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XDatumBisVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue();
			ParameterField XKonto1 = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XKonto1Val1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;
			ParameterField XKonto2 = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XKonto2Val1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;

			{
				if(String.CompareOrdinal(Auswertung, "Kontenblatt")==0)
				{
					RptKontenblatt = new KontenblattUnit.Kontenblatt();
				}
				else if(String.CompareOrdinal(Auswertung, "Buchungssätze nach Kontonummern")==0)
				{
					// Buchungssätze nach Kontonummern is served by the SummenSaldenliste report
					// class.
					RptBuchungssaetze = new SummenSaldenlisteUnit.SummenSaldenliste();
				}
				// ToString on a null ref string throws, so callers must pass non-null dates and
				// account numbers.
				XDatumVonVal1.Value = DatumVon.ToString() ;
				XDatumBisVal1.Value = DatumBis.ToString() ;
				// The two account numbers are mapped in opposite order for the two reports.
				// Kontenblatt gets KontoNr1 as Konto and KontoNr2 as Konto2. Buchungssätze gets
				// the reverse, so KontoNr1=1000 and KontoNr2=1200 give Konto=1200 and Konto2=1000.
				if(String.CompareOrdinal(Auswertung, "Kontenblatt")==0)
				{
					XKonto1Val1.Value = KontoNr1.ToString() ;
					XKonto2Val1.Value = KontoNr2.ToString() ;
				}
				else if(String.CompareOrdinal(Auswertung, "Buchungssätze nach Kontonummern")==0)
				{
					XKonto1Val1.Value = KontoNr2.ToString() ;
					XKonto2Val1.Value = KontoNr1.ToString() ;
				}
				// These names must match the parameter names defined in both report classes.
				XDatumVon.ParameterFieldName = "DatumVon";
				XDatumBis.ParameterFieldName = "DatumBis";
				XKonto1.ParameterFieldName = "Konto";
				XKonto2.ParameterFieldName = "Konto2";
				XDatumVon.CurrentValues.Add(XDatumVonVal1);
				XDatumBis.CurrentValues.Add(XDatumBisVal1);
				XKonto1.CurrentValues.Add(XKonto1Val1);
				XKonto2.CurrentValues.Add(XKonto2Val1);
				// Replaces the viewer's parameter set with just these four fields, dropping the
				// eleven that AuswertungBHAnzeigen1 may have left there.
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new CrystalDecisions.Shared.ParameterFields();
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XDatumVon);
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XDatumBis);
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add( XKonto1);
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XKonto2);
				// Must list the same Auswertung names as the creation step above, or a matching
				// name would attach a null report.
				if(String.CompareOrdinal(Auswertung, "Kontenblatt")==0)
				{
					Reportformular.Units.Reportformular.Form1.Caption = "Kontenblatt";
					Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = RptKontenblatt;
				}
				else if(String.CompareOrdinal(Auswertung, "Buchungssätze nach Kontonummern")==0)
				{
					Reportformular.Units.Reportformular.Form1.Caption = "Buchungssätze nach Kontonummern";
					Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = RptBuchungssaetze;
				}
				// Same fixed layout and non-modal Show as the other report methods.
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Height = 700;
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Width = 1024;
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);
				Reportformular.Units.Reportformular.Form1.Show();
			}
		}

		/// <summary>
		/// Shows ZahlungenVorgang or Umsatz Kundenzahlungen. Both reports receive all five
		/// parameters. An unmatched Auswertung leaves caption and ReportSource as an earlier call
		/// set them.
		/// </summary>
		public void AuswertungBHAnzeigen3(ref string Auswertung, ref string DatumVon, ref string DatumBis, ref string KontoNr, ref string KundeVorgang )
		{
			ZahlungenVorgang_3Unit.ZahlungenVorgang_3 RptZahlungenVorgang = null;
			Kundenzahlungen2Unit.Kundenzahlungen2 RptKundenzahlungen = null;
			ParameterField XNameVor = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XNameVorVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue();
			ParameterField XKonto = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XKontoVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;
			ParameterField XDatumVon = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XDatumVonVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;
			ParameterField XDatumBis = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XDatumBisVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;
			ParameterField XKundenNr = new ParameterField() ;
			CrystalDecisions.Shared.ParameterDiscreteValue XKundenNrVal1 = new CrystalDecisions.Shared.ParameterDiscreteValue(); ;

			if(String.CompareOrdinal(Auswertung, "ZahlungenVorgang")==0)
			{
				RptZahlungenVorgang = new ZahlungenVorgang_3Unit.ZahlungenVorgang_3();
			}
			else if(String.CompareOrdinal(Auswertung, "Umsatz Kundenzahlungen")==0)
			{
				RptKundenzahlungen = new Kundenzahlungen2Unit.Kundenzahlungen2();
			}
			// The one KundeVorgang text feeds both VorgangNr and KundeNr, so either report finds
			// its number under its own parameter name. All inputs are passed untrimmed.
			XNameVorVal1.Value = KundeVorgang.ToString() ;
			XKontoVal1.Value = KontoNr.ToString() ;
			XDatumVonVal1.Value = DatumVon.ToString() ;
			XDatumBisVal1.Value = DatumBis.ToString() ;
			XKundenNrVal1.Value = KundeVorgang.ToString() ;
			XNameVor.ParameterFieldName = "VorgangNr";
			XKonto.ParameterFieldName = "Konto";
			XDatumVon.ParameterFieldName = "DatumVon";
			XDatumBis.ParameterFieldName = "DatumBis";
			XKundenNr.ParameterFieldName = "KundeNr";
			XNameVor.CurrentValues.Add(XNameVorVal1);
			XKonto.CurrentValues.Add(XKontoVal1);
			XDatumVon.CurrentValues.Add(XDatumVonVal1);
			XDatumBis.CurrentValues.Add(XDatumBisVal1);
			XKundenNr.CurrentValues.Add(XKundenNrVal1);
			// A new collection replaces the parameters of any earlier report on the shared viewer.
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new CrystalDecisions.Shared.ParameterFields();
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add( XNameVor);
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XKonto);
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XDatumVon);
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XDatumBis);
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add(XKundenNr);
			// Captions here differ from the Auswertung text: "Zahlung Vorgang" and
			// "Kundenzahlung".
			if(String.CompareOrdinal(Auswertung, "ZahlungenVorgang")==0)
			{
				Reportformular.Units.Reportformular.Form1.Caption = "Zahlung Vorgang";
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = RptZahlungenVorgang;
			}
			else if(String.CompareOrdinal(Auswertung, "Umsatz Kundenzahlungen")==0)
			{
				Reportformular.Units.Reportformular.Form1.Caption = "Kundenzahlung";
				Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = RptKundenzahlungen;
			}
			// Same fixed layout and non-modal Show as the other report methods.
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Height = 700;
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Width = 1024;
			Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);
			Reportformular.Units.Reportformular.Form1.Show();
		}

		/// <summary>
		/// Looks up the account number typed in EAuswertungBHKonto1_1 and copies its NAME into
		/// EAuswertungBHKonto1_2. The Konto and Taste parameters are not used. When no row matches,
		/// the name edit keeps its previous text.
		/// </summary>
		public void AuswertungBuchhaltungKontoExit1(ref string Konto, ref string Taste )
		{
			{
				// The shared query is closed first so that its SQL can be replaced.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// Only the first column, NAME, is read below; MWST_PRO is selected but not used
				// here.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select "+"\""+@"NAME"+"\""+@","+"\""+@"MWST_PRO"+"\""+@" from "+"\""+@"BANK_KONTENRAHMEN"+"\""+@" where "+"\""+@"KONTO_NR"+"\""+@"=:KONTO_NR");
				// The account number is trimmed, so " 1000 " finds account 1000.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KONTO_NR").Value = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKonto1_1.Text);

				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				// The empty-result check avoids reading a field from an empty dataset. If KONTO_NR
				// is not unique, the name of the first returned row is taken.
				if(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount!=0)
				{
					Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKonto1_2.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				}
			}
		}

		/// <summary>
		/// Same lookup as AuswertungBuchhaltungKontoExit1, for the second account pair:
		/// EAuswertungBHKonto2_1 is read and EAuswertungBHKonto2_2 receives the name.
		/// </summary>
		public void AuswertungBuchhaltungKontoExit2(ref string Konto, ref string Taste )
		{
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select "+"\""+@"NAME"+"\""+@","+"\""+@"MWST_PRO"+"\""+@" from "+"\""+@"BANK_KONTENRAHMEN"+"\""+@" where "+"\""+@"KONTO_NR"+"\""+@"=:KONTO_NR");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KONTO_NR").Value = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKonto2_1.Text);

				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount!=0)
				{
					Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKonto2_2.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				}
			}
		}

		/// <summary>
		/// Same lookup again, reading EAuswertungBHKontoNr and writing the name into
		/// EAuswertungBHKontoName.
		/// </summary>
		public void AuswertungBuchhaltungKontoExit3(ref string Konto, ref string Taste )
		{
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select "+"\""+@"NAME"+"\""+@","+"\""+@"MWST_PRO"+"\""+@" from "+"\""+@"BANK_KONTENRAHMEN"+"\""+@" where "+"\""+@"KONTO_NR"+"\""+@"=:KONTO_NR");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KONTO_NR").Value = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKontoNr.Text);

				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount!=0)
				{
					Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKontoName.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				}
			}
		}

		/// <summary>
		/// Validates the customer number in EAuswertungBHKundenNr when the field is left: pads it,
		/// checks it exists in KUNDE, then either writes the padded form back or clears the field
		/// with a message. The KundeNr and Taste parameters are not used.
		/// </summary>
		public void AuswertungBuchhaltungKundeNrExit(ref string KundeNr, ref string Taste )
		{
			string KundenNr1 = String.Empty;

			{
				// A blank field skips the lookup and is left as is.
				if(SysUtils.Trim(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKundenNr.Text)).CompareTo("")!=0)
				{
					KundenNr1 = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKundenNr.Text);
					// Left-pads to six characters, e.g. "42" becomes "000042". Texts of six or
					// more characters match no case and are kept unchanged.
					switch( SysUtils.Trim(SysUtils.Trim(KundenNr1)).Length) {
						case 1:
							KundenNr1 = @"00000" + KundenNr1;
							break;
						case 2:
							KundenNr1 = @"0000" + KundenNr1;
							break;
						case 3:
							KundenNr1 = @"000" + KundenNr1;
							break;
						case 4:
							KundenNr1 = @"00" + KundenNr1;
							break;
						case 5:
							KundenNr1 = @"0" + KundenNr1;
							break;
					}
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// Existence check only: the padded text is compared with KD_ID_PK, so the
					// stored keys must use the same six-character form.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select "+"\""+@"KD_ID_PK"+"\""+@" from "+"\""+@"KUNDE"+"\""+@" where "+"\""+@"KD_ID_PK"+"\""+@"=:KD_ID_PK");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KD_ID_PK").Value = SysUtils.Trim(KundenNr1);

					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					// On no match, a message is shown and the field is cleared. On a match, the
					// padded form replaces the typed text, so the user sees "000042" after typing
					// "42".
					if(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount==0)
					{
						Dialogs.ShowMessage(@"Kunde nicht Auszug vorhanden!");
						Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKundenNr.Text = "";
					}
					else
					{
						Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKundenNr.Text = KundenNr1;
					}
				}
			}
		}

		/// <summary>
		/// Pads the process number in EAuswertungBHVorgangNr to six characters and checks that a
		/// bank statement row references it. Unlike the customer handler it has no blank check, and
		/// it writes the padded value back before the lookup. An empty field is therefore searched
		/// as an empty string.
		/// </summary>
		public void AuswertungBuchhaltungVorgangNrExit(ref string VorgangNr, ref string Taste )
		{
			string VorgangNr1 = String.Empty;

			{
				VorgangNr1 = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Text);
				// Same padding as for customers, e.g. "123" becomes "000123"; six or more
				// characters are kept unchanged.
				switch( SysUtils.Trim(SysUtils.Trim(VorgangNr1)).Length) {
					case 1:
						VorgangNr1 = @"00000" + VorgangNr1;
						break;
					case 2:
						VorgangNr1 = @"0000" + VorgangNr1;
						break;
					case 3:
						VorgangNr1 = @"000" + VorgangNr1;
						break;
					case 4:
						VorgangNr1 = @"00" + VorgangNr1;
						break;
					case 5:
						VorgangNr1 = @"0" + VorgangNr1;
						break;
				}
				Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Text = VorgangNr1;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// Any bank statement row with this VORGANG_ID_FK counts as a hit; the untrimmed
				// padded text is bound, which is already trimmed above.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select "+"\""+@"VORGANG_ID_FK"+"\""+@" from "+"\""+@"BANK_AUSZUG"+"\""+@" where "+"\""+@"VORGANG_ID_FK"+"\""+@"=:VORGANG_ID_FK");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID_FK").Value = VorgangNr1;

				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				// With no hit, a message is shown and the field is cleared. Otherwise the padded
				// value written above stays.
				if(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount==0)
				{
					Dialogs.ShowMessage(@"Vorgang nicht im Auszug vorhanden!");
					Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Text = "";
				}
			}
		}

		/// <summary>
		/// Keystroke handler for the business-year field. As soon as the field holds two
		/// characters, it expands a year written with a leading 0 to four digits.
		/// </summary>
		public void AuswertungBuchhaltungGesJahr(ref string GesJahr, ref string Taste )
		{
			int T, T1;
			string DatumVon1 = String.Empty;
			string S1 = String.Empty;
			string S2 = String.Empty;
			Borland.Delphi.TDateTime DatumVon = SysUtils.Now();

			{
				T1 = DatumVon.Year();
				// Century prefix from the current system year, e.g. 2008 gives "20".
				S2 = SysUtils.IntToStr(T1).Substring(0, 2);
				string Tlength1 = GesJahr;
				// Length is taken before trimming, so surrounding spaces count toward the two
				// characters.
				T = Tlength1 == null ? 0 : Tlength1.Length;
				// Runs only for exactly two characters and only when Taste is none of "8", "37",
				// "39" or "9".
				if( ((String.CompareOrdinal(Taste, "8")!=0)
				 && (String.CompareOrdinal(Taste, "37")!=0)
				 && (String.CompareOrdinal(Taste, "39")!=0)
				 && (String.CompareOrdinal(Taste, "9")!=0)) && (T==2)){
					DatumVon1 = SysUtils.Trim(GesJahr);
					S1 = DatumVon1.Substring(0, 1);
					// Only a leading 0 triggers expansion, e.g. "08" becomes "2008" in the 2000s.
					// "95" is not expanded here and is left to the exit handler.
					if(String.CompareOrdinal(S1, "0")==0)
					{
						DatumVon1 = S2 + DatumVon1.Substring(0, 2);
					}
					// Writes back, refocuses and places the caret at position 4, after a
					// four-digit year.
					Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHGesJahr.Text = DatumVon1;
					Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHGesJahr.SetFocus();
					Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHGesJahr.SelStart = 4;
				}
			}
		}

		/// <summary>
		/// Normalises a non-blank year field to four digits when it is left. A message is shown for
		/// input it cannot use, and the field is rewritten with the result, or with the trimmed
		/// input, even after a message.
		/// </summary>
		public void AuswertungBuchhaltungGesJahrExit(ref string GesJahr, ref string Taste )
		{
			int T, T1;
			string DatumVon1 = String.Empty;
			string S1 = String.Empty;
			string S2 = String.Empty;
			Borland.Delphi.TDateTime DatumVon = SysUtils.Now();

			{
				if(SysUtils.Trim(SysUtils.Trim(GesJahr)).CompareTo("")!=0)
				{
					// Century prefix from the current year, e.g. "20" during 2008.
					T1 = DatumVon.Year();
					S2 = SysUtils.IntToStr(T1).Substring(0, 2);
					string Tlength1 = GesJahr;
					T = Tlength1 == null ? 0 : Tlength1.Length;
					DatumVon1 = SysUtils.Trim(GesJahr);
					// The switch uses the untrimmed length, while DatumVon1 is the trimmed text.
					switch( T) {
						// A single character is rejected with a message and written back
						// unchanged.
						case 1:
							Dialogs.ShowMessage(@"Hier darf nur ein gültiges Jahr eingegeben werden! z.B. für 2008 entweder 08 oder 2008");
							break;
						case 2:
							try
							{
								// Two characters get the current century prepended, e.g. "08"
								// becomes "2008" and "95" becomes "2095" in the 2000s. If trimming
								// left one character, e.g. " 8", Substring throws. The catch shows
								// the message and "8" is written back.
								S1 = S2 + DatumVon1.Substring(0, 2);
								DatumVon1 = S1;
							}
							catch(Exception)
							{
								Dialogs.ShowMessage(@"Hier darf nur ein gültiges Jahr eingegeben werden! z.B. für 2008 entweder 08 oder 2008");
							}
							break;
						default :
							// Three or more characters: fewer than four after trimming gives a
							// message. Otherwise the first four are kept, e.g. "20081" becomes
							// "2008".
							if(DatumVon1.Length < 4)
							{
								Dialogs.ShowMessage(@"Hier darf nur ein gültiges Jahr eingegeben werden! z.B. für 2008 entweder 08 oder 2008");
							}
							else
							{
								S1 = DatumVon1.Substring(0, 4);
								// Ordinal comparison: "1899" shows the message, but the four
								// characters are still written back, because the check does not
								// stop the assignment.
								if(String.CompareOrdinal(S1, "1900") < 0)
								{
									Dialogs.ShowMessage(@"Jahr darf nicht kleiner als 1900 sein!");
								}
								DatumVon1 = S1;
							}
							break;
					}
					Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHGesJahr.Text = DatumVon1;
				}
			}
		}

		/// <summary>
		/// Keystroke handler for a day.month entry in EParameterGesJahrVon. It inserts the dot
		/// after two characters, moves the caret, and at five characters checks the month and the
		/// day limit for that month.
		/// </summary>
		public void ParameterGesJahrVon(ref string DatumVon, ref string Taste )
		{
			int T1, L;
			string S1 = String.Empty;
			string S11 = String.Empty;

			{
				string Tlength1 = DatumVon;
				// Length of the untrimmed text as passed in, not of the field after any change
				// made here.
				T1 = Tlength1 == null ? 0 : Tlength1.Length;
				// Skips all checks when Taste is "8", "37", "39" or "9".
				if( ((String.CompareOrdinal(Taste, "8")!=0)
				 && (String.CompareOrdinal(Taste, "37")!=0)
				 && (String.CompareOrdinal(Taste, "39")!=0)) && (String.CompareOrdinal(Taste, "9")!=0)){
					if(T1==2)
					{
						// Two characters: a day above "31" by string CompareTo clears the field
						// and ends the handler, e.g. "32". A valid day such as "15" becomes "15."
						// with the caret at 4.
						if(SysUtils.Trim(DatumVon).CompareTo("31") > 0)
						{
							Dialogs.ShowMessage(@"Tage überprüfen!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
							return;
						}
						Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = SysUtils.Trim(DatumVon) + ".";
						Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SelStart = T1 + 2;
					}
					else if((String.CompareOrdinal(Taste, "37")!=0) && (String.CompareOrdinal(Taste, "39")!=0))
					{
						// Any other length only moves the caret one past the typed length.
						Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SelStart = T1 + 1;
					}
					// Tested on the original length, so a text just extended to "15." here is not
					// rechecked in the same call.
					if(T1==5)
					{
						S1 = SysUtils.Trim(DatumVon);
						// Pos is 1-based and returns 0 without a dot, so Substring(L) yields the
						// text after the dot, or the whole text when there is none. E.g. "15.13"
						// gives L=3 and S11="13", which fails the month test; the field is cut to
						// "15." with the caret at 4.
						L = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(DatumVon));
						S11 = S1.Substring(L);
						// Ordinal month test; "00" is not above "12" and passes.
						if(String.CompareOrdinal(S11, "12") > 0)
						{
							Dialogs.ShowMessage(@"Monat überprüfen!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = S1.Substring(0, 3);
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SelStart = 4;
						}
						else if(String.CompareOrdinal(S11, "01")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "02")==0 && String.CompareOrdinal(S1.Substring(0, 2), "29") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 29!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "03")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "04")==0 && String.CompareOrdinal(S1.Substring(0, 2), "30") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 30!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "05")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "06")==0 && String.CompareOrdinal(S1.Substring(0, 2), "30") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 30!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "07")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "08")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "09")==0 && String.CompareOrdinal(S1.Substring(0, 2), "30") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 30!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "10")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "11")==0 && String.CompareOrdinal(S1.Substring(0, 2), "30") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 30!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "12")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
						}
						else if(L==0)
						{
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = S1.Substring(0, 2) + "." + S1.Substring(2);
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SetFocus();
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.SelStart = 5;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same keystroke handling as ParameterGesJahrVon for EParameterGesJahrBis; only the way
		/// the month part is taken differs.
		/// </summary>
		public void ParameterGesJahrBis(ref string DatumBis, ref string Taste )
		{
			int T1, L;
			string S1 = String.Empty;
			string S11 = String.Empty;

			{
				string Tlength1 = DatumBis;
				// Untrimmed length as passed in; it drives both the dot insertion and the
				// five-character check.
				T1 = Tlength1 == null ? 0 : Tlength1.Length;
				if( ((String.CompareOrdinal(Taste, "8")!=0)
				 && (String.CompareOrdinal(Taste, "37")!=0)
				 && (String.CompareOrdinal(Taste, "39")!=0)) && (String.CompareOrdinal(Taste, "9")!=0)){
					if(T1==2)
					{
						if(SysUtils.Trim(DatumBis).CompareTo("31") > 0)
						{
							Dialogs.ShowMessage(@"Tage überprüfen!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
							return;
						}
						Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = SysUtils.Trim(DatumBis) + ".";
						Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SelStart = T1 + 2;
					}
					else if((String.CompareOrdinal(Taste, "37")!=0) && (String.CompareOrdinal(Taste, "39")!=0))
					{
						Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SelStart = T1 + 1;
					}
					if(T1==5)
					{
						S1 = SysUtils.Trim(DatumBis);
						L = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(DatumBis));
						// Takes exactly two characters at L, where the Von handler takes the rest
						// of the text. Without a dot (L=0) these are the first two characters.
						// E.g. "15012" gives "15" and fails the month test, while "01123" gives
						// "01" and reaches the no-dot branch as "01.123".
						S11 = S1.Substring(L, 2);
						if(String.CompareOrdinal(S11, "12") > 0)
						{
							Dialogs.ShowMessage(@"Monat überprüfen!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = S1.Substring(0, 3);
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SelStart = 4;
						}
						else if(String.CompareOrdinal(S11, "01")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "02")==0 && String.CompareOrdinal(S1.Substring(0, 2), "29") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 29!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "03")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "04")==0 && String.CompareOrdinal(S1.Substring(0, 2), "30") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 30!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "05")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "06")==0 && String.CompareOrdinal(S1.Substring(0, 2), "30") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 30!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "07")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "08")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "09")==0 && String.CompareOrdinal(S1.Substring(0, 2), "30") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 30!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "10")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "11")==0 && String.CompareOrdinal(S1.Substring(0, 2), "30") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 30!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
						}
						else if(String.CompareOrdinal(S11, "12")==0 && String.CompareOrdinal(S1.Substring(0, 2), "31") > 0)
						{
							Dialogs.ShowMessage(@"Max Anzahl der Tage für diesen Monat 31!");
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
						}
						else if(L==0)
						{
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = S1.Substring(0, 2) + "." + S1.Substring(2);
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SetFocus();
							Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.SelStart = 5;
						}
					}
				}
			}
		}

		/// <summary>
		/// When a non-blank field is left, pads day and month to two digits: "5.3" becomes "05.03",
		/// "15.3" becomes "15.03" and "5.12" becomes "05.12". Only a dot at position 2 or 3 is
		/// handled; any other text is left untouched.
		/// </summary>
		public void ParameterGesJahrVonExit(ref string DatumVon, ref string Taste )
		{
			if(SysUtils.Trim(SysUtils.Trim(DatumVon)).CompareTo("")!=0)
			{
				string txt1 = String.Empty;
				int T1 = 0;
				int L = 0;
				string txt2 = String.Empty;
				string txt3 = String.Empty;
				// Pos returns the 1-based dot position, so 3 means a two-digit day and 2 means a
				// one-digit day.
				L = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(DatumVon));
				T1 = SysUtils.Trim(SysUtils.Trim(DatumVon)).Length;
				txt1 = SysUtils.Trim(DatumVon);
				if(L==3)
				{
					txt3 = txt1.Substring(0, 2);
					if(T1==4)
					{
						// Four characters with the dot at position 3 leave a one-digit month,
						// which gets a leading 0.
						txt2 = "0" + txt1.Substring(3, 1);
						txt1 = txt3 + "." + txt2;
					}
					else
					{
						// Keeps at most two characters after the dot, e.g. "15.123" becomes
						// "15.12", and "15." stays "15.".
						txt2 = txt1.Substring(3, Math.Min(2, T1 - 3));
						// Ordinal test on the month part: above "13" a message is shown, but the
						// value is still written back.
						if(String.CompareOrdinal(txt2, "13") > 0)
						{
							Dialogs.ShowMessage(@"Jahr darf nicht kleiner als 1900 sein!");
						}
						txt1 = txt3 + "." + txt2;
					}
					Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = txt1;
				}
				if(L==2)
				{
					// A one-digit day gets a leading 0.
					txt3 = txt1.Substring(0, 1);
					txt3 = "0" + txt3;
					if(T1==3)
					{
						// Three characters such as "5.3" leave a one-digit month, which is also
						// padded.
						txt2 = "0" + txt1.Substring(2, 1);
						txt1 = txt3 + "." + txt2;
					}
					else
					{
						// Four or more characters keep the two after the dot, e.g. "5.10" becomes
						// "05.10" and "5.105" becomes "05.10".
						txt2 = txt1.Substring(2, 2);
						txt1 = txt3 + "." + txt2;
					}
					Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrVon.Text = txt1;
				}
			}
		}

		/// <summary>
		/// Same padding as ParameterGesJahrVonExit for EParameterGesJahrBis, without the message on
		/// the month part.
		/// </summary>
		public void ParameterGesJahrBisExit(ref string DatumBis, ref string Taste )
		{
			if(SysUtils.Trim(SysUtils.Trim(DatumBis)).CompareTo("")!=0)
			{
				string txt1 = String.Empty;
				int T1 = 0;
				int L = 0;
				string txt2 = String.Empty;
				string txt3 = String.Empty;
				L = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(DatumBis));
				T1 = SysUtils.Trim(SysUtils.Trim(DatumBis)).Length;
				txt1 = SysUtils.Trim(DatumBis);
				if(L==3)
				{
					txt3 = txt1.Substring(0, 2);
					if(T1==4)
					{
						txt2 = "0" + txt1.Substring(3, 1);
						txt1 = txt3 + "." + txt2;
					}
					else
					{
						// At most two month characters are kept, e.g. "31.125" becomes "31.12".
						txt2 = txt1.Substring(3, Math.Min(2, T1 - 3));
						txt1 = txt3 + "." + txt2;
					}
					Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = txt1;
				}
				if(L==2)
				{
					// A one-digit day gets a leading 0, e.g. "7.11" becomes "07.11".
					txt3 = txt1.Substring(0, 1);
					txt3 = "0" + txt3;
					if(T1==3)
					{
						txt2 = "0" + txt1.Substring(2, 1);
						txt1 = txt3 + "." + txt2;
					}
					else
					{
						txt2 = txt1.Substring(2, 2);
						txt1 = txt3 + "." + txt2;
					}
					Hauptformular.Units.Hauptformular.FHauptformular.EParameterGesJahrBis.Text = txt1;
				}
			}
		}

		/// <summary>
		/// Runs the static constructor of
		/// ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen before this
		/// class is first used, so that type's static setup is in place first.
		/// </summary>
		static TParameter_BuchhaltungBHAuswertungen()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen).TypeHandle);
		}
		/// <summary>
		/// Creates the data module for the given owner through the TDataModule base; no state of
		/// its own is set up.
		/// </summary>
		public TParameter_BuchhaltungBHAuswertungen( System.ComponentModel.Component AOwner) : base( AOwner)
		{
		}

		/// <summary>
		/// Constructor published under the Delphi identifier CreateNew; Dummy and the
		/// TCreateNewDataModule value go straight to the base.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute(@"CreateNew")]
		public TParameter_BuchhaltungBHAuswertungen( System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCreateNewDataModule) 0)] Borland.Vcl.TCreateNewDataModule a) : base( AOwner, Dummy, a)
		{
		}

		/// <summary>
		/// Class-reference object for this data module: Instance is one shared Meta, and its
		/// constructor records this class's type handle in FInstanceTypeHandle.
		/// </summary>
		public new class Meta : Borland.Vcl.TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TParameter_BuchhaltungBHAuswertungen).TypeHandle;
			}
		}
	}
}
