/*
 * Handles the bookkeeping-evaluation part of the main form. Button13Click reads the fiscal-year
 * start and end from VERWALTUNG_PARAMETER, picks a report from the group box caption and the
 * output-type radio group, and hands the date range to the report, GDPDU or totals-and-balances
 * modules. For the "ab 2007" totals-and-balances report it first checks the range against the
 * fiscal year and stops with a message at the first failed check. The remaining handlers format
 * date edits as keys are typed and on exit, look up account and customer numbers, normalise a
 * negative payment amount, open the chart-of-accounts search, and require integer input in the
 * number fields.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace Hauptformular
{
	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		/// <summary>
		/// On leaving the account edit, passes the trimmed account number and an empty description
		/// by reference to AuswertungBuchhaltungKontoExit1, which does the lookup.
		/// </summary>
		public void EAuswertungBHKonto1_1Exit(System.Object Sender)
		{
			string Konto = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHKonto1_1.Text);
			string KontoBezeichnung = "";
			ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBuchhaltungKontoExit1(ref Konto, ref KontoBezeichnung);
		}

		/// <summary>
		/// Starts the evaluation chosen in the parameter group box. Index 0 of the output-type
		/// radio group displays the report through AuswertungBHAnzeigen1. Index 1 acts only for
		/// "SummenSalden ab 2007", which builds the totals and a CSV, and for GDPDU. Other captions
		/// under index 1, and captions matching no branch, do nothing.
		/// </summary>
		public void Button13Click(System.Object Sender)
		{
			int DatumVonJahr = 0;
			int DatumBisJahr = 0;
			int DatumVonMonat = 0;
			int DatumBisMonat = 0;
			int DatumVonTag = 0;
			int DatumBisTag = 0;
			double JahrDifferenz = 0;
			int Jahr_Differenz = 0;
			string Protokoll = "";
			// Heute takes Now() in the fiscal-year branches; no check in this method reads it.
			Borland.Delphi.TDateTime Heute; //Nur zur Überprüfung
			string Parameter = Borland.Vcl.Units.SysUtils.Trim(GBBuchhaltungAuswertungParameter.Caption);
			string DatumVon = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVon2.Text);
			string DatumBis = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHBis2.Text);
			string DruckDatum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHDruckdatum.Text);
			string KundenNr = Borland.Vcl.Units.SysUtils.Trim(ComBParamBuchhaltungAuswahl.Text);
			string DruckString;
			// The shared query is closed before its SQL is replaced, so reopening it runs the new
			// statement. Fields 0 and 1 below are read from the row it is positioned on after
			// opening.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \u0022GESCHAEFTSJAHR_VON\u0022,\u0022GESCHAEFTSJAHR_BIS\u0022 from \u0022VERWALTUNG_PARAMETER\u0022");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			// The _Ty copies later get a year appended and are compared as dates. The plain copies
			// keep the stored day-and-month text for the warning messages.
			string GeschaeftsjahrVon_Ty = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			string GeschaeftsjahrBis_Ty = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
			string GeschaeftsjahrVon = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			string GeschaeftsjahrBis = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);

			// The caption strings below must match the group box caption exactly, after trimming.
			// Each report branch sets the Protokoll name that AuswertungBHAnzeigen1 receives.
			if (RGBuchhaltungAuswertungAusgabeart.ItemIndex == 0)
			{
				if (Parameter == "Parameter Erfassungsprotokoll")
				{
					Protokoll = "Erfassungsprotokoll";
					ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBHAnzeigen1(ref Protokoll, ref DatumVon, ref DatumBis, ref DruckDatum, ref KundenNr);
				}
				else if (Parameter == "Parameter SummenSalden bis 2006")
				{
					Protokoll = "SummenSalden bis 2006";
					ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBHAnzeigen1(ref Protokoll, ref DatumVon, ref DatumBis, ref DruckDatum, ref KundenNr);
				}
				else if (Parameter == "Parameter SummenSalden ab 2007")
				{
					// An empty stored start or end stops the report here. Without this, the date
					// strings built below would be incomplete.
					if (GeschaeftsjahrVon_Ty == "" || GeschaeftsjahrBis_Ty == "")
					{
						Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen das Geschäftsjahr in Parametern erst angeben!");
					}
					else
					{
						Heute = Borland.Vcl.Units.SysUtils.Now();
						// StrToDate parses by the system date settings and raises an exception on
						// text it can't read. A bad "von" or "bis" entry therefore ends the
						// handler before any check runs.
						DatumVonJahr = Borland.Vcl.Units.SysUtils.StrToDate(DatumVon).Year();
						DatumVonMonat = Borland.Vcl.Units.SysUtils.StrToDate(DatumVon).Month();
						DatumVonTag = Borland.Vcl.Units.SysUtils.StrToDate(DatumVon).Day();
						DatumBisJahr = Borland.Vcl.Units.SysUtils.StrToDate(DatumBis).Year();
						DatumBisMonat = Borland.Vcl.Units.SysUtils.StrToDate(DatumBis).Month();
						DatumBisTag = Borland.Vcl.Units.SysUtils.StrToDate(DatumBis).Day();
						// Assumes the year of DatumVon first and lowers it by one when the start
						// date in that year would fall after DatumVon. Example: start "01.07",
						// DatumVon 15.03.2010 gives 01.07.2010, which is later, so the fiscal year
						// becomes 2009.
						int GeschaeftsjahrJahr = DatumVonJahr;
						if (Borland.Vcl.Units.SysUtils.StrToDate(GeschaeftsjahrVon_Ty + "." + Borland.Vcl.Units.SysUtils.IntToStr(DatumVonJahr)) > Borland.Vcl.Units.SysUtils.StrToDate(DatumVon))
						{
							GeschaeftsjahrJahr = DatumVonJahr - 1;
						}
						GeschaeftsjahrVon_Ty = GeschaeftsjahrVon_Ty + "." + Borland.Vcl.Units.SysUtils.IntToStr(GeschaeftsjahrJahr);
						// The fiscal-year start is stored without a year, so it is completed with
						// the year of DatumVon, or the year before when that start would lie after
						// DatumVon. If that start falls after 1 January, the year runs
						// across New Year and its end gets the following year. Example: start
						// "01.07" and end "30.06" with DatumVon 15.08.2010 give a range of
						// 01.07.2010 to 30.06.2011. A start of "01.01" and end "31.12" give
						// 01.01.2010 to 31.12.2010.
						if (Borland.Vcl.Units.SysUtils.StrToDate(GeschaeftsjahrVon_Ty) > Borland.Vcl.Units.SysUtils.StrToDate("01.01." + Borland.Vcl.Units.SysUtils.IntToStr(GeschaeftsjahrJahr)))
						{
							GeschaeftsjahrBis_Ty = GeschaeftsjahrBis_Ty + "." + Borland.Vcl.Units.SysUtils.IntToStr(GeschaeftsjahrJahr + 1);
						}
						else
						{
							GeschaeftsjahrBis_Ty = GeschaeftsjahrBis_Ty + "." + Borland.Vcl.Units.SysUtils.IntToStr(GeschaeftsjahrJahr);
						}
						// Counts whole months between the dates as DateUtils approximates them. A
						// span longer than the fiscal year, such as 01.01.2010 to 15.02.2011,
						// exceeds 11 and is rejected.
						Jahr_Differenz = Borland.Vcl.Units.DateUtils.MonthsBetween(Borland.Vcl.Units.SysUtils.StrToDate(DatumVon), Borland.Vcl.Units.SysUtils.StrToDate(DatumBis));
						JahrDifferenz = Jahr_Differenz / 12.0;
						if (Jahr_Differenz > 11)
						{
							Borland.Vcl.Units.Dialogs.ShowMessage("Es dar nur innerhalb des Geschäftsjahres ausgewertet werden!");
						}
						else if (JahrDifferenz < 1)
						{
							if (Borland.Vcl.Units.SysUtils.StrToDate(DatumBis) < Borland.Vcl.Units.SysUtils.StrToDate(DatumVon))
							{
								Borland.Vcl.Units.Dialogs.ShowMessage("DatumVon darf nicht größer als DatumBis sein!");
							}
							else if ((Borland.Vcl.Units.SysUtils.IntToStr(DatumVonTag) + "." + Borland.Vcl.Units.SysUtils.IntToStr(DatumVonMonat)) == (Borland.Vcl.Units.SysUtils.IntToStr(DatumBisTag) + "." + Borland.Vcl.Units.SysUtils.IntToStr(DatumBisMonat)) && DatumVonJahr != DatumBisJahr)
							{
								// The message shows the stored day-and-month values with a period
								// added, such as "01.07.", not the dates with the computed year.
								Borland.Vcl.Units.Dialogs.ShowMessage("Geschätsjahr Prüfen! Beginnt am: " + GeschaeftsjahrVon + ". und endet am: " + GeschaeftsjahrBis + ".");
							}
							else if (Borland.Vcl.Units.SysUtils.StrToDate(GeschaeftsjahrBis_Ty) < Borland.Vcl.Units.SysUtils.StrToDate(DatumBis) && Borland.Vcl.Units.SysUtils.StrToDate(DatumVon) != Borland.Vcl.Units.SysUtils.StrToDate(DatumBis))
							{
								Borland.Vcl.Units.Dialogs.ShowMessage("Geschätsjahr Prüfen! Beginnt am: " + GeschaeftsjahrVon + ". und endet am: " + GeschaeftsjahrBis + ".");
							}
							else if (Borland.Vcl.Units.SysUtils.StrToDate(DatumBis) > Borland.Vcl.Units.SysUtils.StrToDate(GeschaeftsjahrBis_Ty))
							{
								Borland.Vcl.Units.Dialogs.ShowMessage("Geschätsjahr Prüfen! Beginnt am: " + GeschaeftsjahrVon + ". und endet am: " + GeschaeftsjahrBis + ".");
							}
							else if (Borland.Vcl.Units.SysUtils.StrToDate(DatumVon) < Borland.Vcl.Units.SysUtils.StrToDate(GeschaeftsjahrVon_Ty))
							{
								Borland.Vcl.Units.Dialogs.ShowMessage("Geschätsjahr Prüfen! Beginnt am: " + GeschaeftsjahrVon + ". und endet am: " + GeschaeftsjahrBis + ".");
							}
							else
							{
								// Every check passed, so the report is displayed with the range as
								// entered.
								Protokoll = "SummenSalden ab 2007";
								ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBHAnzeigen1(ref Protokoll, ref DatumVon, ref DatumBis, ref DruckDatum, ref KundenNr);
							}
						}
					}
				}
				else if (Parameter == "Parameter Monatsauswertung bis 2006")
				{
					Protokoll = "Monatsauswertung bis 2006";
					ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBHAnzeigen1(ref Protokoll, ref DatumVon, ref DatumBis, ref DruckDatum, ref KundenNr);
				}
				else if (Parameter == "Parameter Monatsauswertung ab 2007")
				{
					Protokoll = "Monatsauswertung ab 2007";
					ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBHAnzeigen1(ref Protokoll, ref DatumVon, ref DatumBis, ref DruckDatum, ref KundenNr);
				}
				else if (Parameter == "Parameter Umsatzsteuerberechnung bis 2006")
				{
					Protokoll = "Umsatzsteuer bis 2006";
					ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBHAnzeigen1(ref Protokoll, ref DatumVon, ref DatumBis, ref DruckDatum, ref KundenNr);
				}
				else if (Parameter == "Parameter Umsatzsteuerberechnung ab 2007")
				{
					Protokoll = "Umsatzsteuer ab 2007";
					ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBHAnzeigen1(ref Protokoll, ref DatumVon, ref DatumBis, ref DruckDatum, ref KundenNr);
				}
				else if (Parameter == "Parameter GDPDU")
				{
					// GDPDU gets only the date range; print date, customer field and Protokoll are
					// not passed.
					GDPDU.Units.GDPDU.Auswertung_GDPDU.BuchhaltungAuswertungGDPDU(ref DatumVon, ref DatumBis);
				}
				else if (Parameter == "Parameter Kontenrahmen")
				{
					// For the chart of accounts, the selection combo holds the sort order rather
					// than a customer number. If its text matches neither option, Protokoll stays
					// empty and AuswertungBHAnzeigen1 is still called with it.
					if (KundenNr == "Kontenrahmen nach Kategorie")
					{
						Protokoll = "Kontenrahmen nach Kategorie";
					}
					else if (KundenNr == "Kontenrahmen nach Kontonummer")
					{
						Protokoll = "Kontenrahmen nach Kontonummer";
					}
					ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBHAnzeigen1(ref Protokoll, ref DatumVon, ref DatumBis, ref DruckDatum, ref KundenNr);
				}
			}
			else if (RGBuchhaltungAuswertungAusgabeart.ItemIndex == 1)
			{
				// The two excluded reports get no file output. Inside, only the
				// totals-and-balances and GDPDU captions lead to any action.
				if (Parameter != "Parameter Erfassungsprotokoll" && Parameter != "Parameter SummenSalden bis 2006")
				{
					if (Parameter == "Parameter SummenSalden ab 2007")
					{
						// Runs the same fiscal-year completion and range checks as the display
						// branch, in the same order and with the same messages. Only the final
						// action differs.
						if (GeschaeftsjahrVon_Ty == "" || GeschaeftsjahrBis_Ty == "")
						{
							Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen das Geschäftsjahr in Parametern erst angeben!");
						}
						else
						{
							Heute = Borland.Vcl.Units.SysUtils.Now();
							DatumVonJahr = Borland.Vcl.Units.SysUtils.StrToDate(DatumVon).Year();
							DatumVonMonat = Borland.Vcl.Units.SysUtils.StrToDate(DatumVon).Month();
							DatumVonTag = Borland.Vcl.Units.SysUtils.StrToDate(DatumVon).Day();
							DatumBisJahr = Borland.Vcl.Units.SysUtils.StrToDate(DatumBis).Year();
							DatumBisMonat = Borland.Vcl.Units.SysUtils.StrToDate(DatumBis).Month();
							DatumBisTag = Borland.Vcl.Units.SysUtils.StrToDate(DatumBis).Day();
							int GeschaeftsjahrJahr = DatumVonJahr;
							if (Borland.Vcl.Units.SysUtils.StrToDate(GeschaeftsjahrVon_Ty + "." + Borland.Vcl.Units.SysUtils.IntToStr(DatumVonJahr)) > Borland.Vcl.Units.SysUtils.StrToDate(DatumVon))
							{
								GeschaeftsjahrJahr = DatumVonJahr - 1;
							}
							GeschaeftsjahrVon_Ty = GeschaeftsjahrVon_Ty + "." + Borland.Vcl.Units.SysUtils.IntToStr(GeschaeftsjahrJahr);
							if (Borland.Vcl.Units.SysUtils.StrToDate(GeschaeftsjahrVon_Ty) > Borland.Vcl.Units.SysUtils.StrToDate("01.01." + Borland.Vcl.Units.SysUtils.IntToStr(GeschaeftsjahrJahr)))
							{
								GeschaeftsjahrBis_Ty = GeschaeftsjahrBis_Ty + "." + Borland.Vcl.Units.SysUtils.IntToStr(GeschaeftsjahrJahr + 1);
							}
							else
							{
								GeschaeftsjahrBis_Ty = GeschaeftsjahrBis_Ty + "." + Borland.Vcl.Units.SysUtils.IntToStr(GeschaeftsjahrJahr);
							}
							Jahr_Differenz = Borland.Vcl.Units.DateUtils.MonthsBetween(Borland.Vcl.Units.SysUtils.StrToDate(DatumVon), Borland.Vcl.Units.SysUtils.StrToDate(DatumBis));
							JahrDifferenz = Jahr_Differenz / 12.0;
							if (Jahr_Differenz > 11)
							{
								Borland.Vcl.Units.Dialogs.ShowMessage("Es dar nur innerhalb des Geschäftsjahres ausgewertet werden!");
							}
							else if (JahrDifferenz < 1)
							{
								if (Borland.Vcl.Units.SysUtils.StrToDate(DatumBis) < Borland.Vcl.Units.SysUtils.StrToDate(DatumVon))
								{
									Borland.Vcl.Units.Dialogs.ShowMessage("DatumVon darf nicht größer als DatumBis sein!");
								}
								else if ((Borland.Vcl.Units.SysUtils.IntToStr(DatumVonTag) + "." + Borland.Vcl.Units.SysUtils.IntToStr(DatumVonMonat)) == (Borland.Vcl.Units.SysUtils.IntToStr(DatumBisTag) + "." + Borland.Vcl.Units.SysUtils.IntToStr(DatumBisMonat)) && DatumVonJahr != DatumBisJahr)
								{
									Borland.Vcl.Units.Dialogs.ShowMessage("Geschätsjahr Prüfen! Beginnt am: " + GeschaeftsjahrVon + ". und endet am: " + GeschaeftsjahrBis + ".");
								}
								else if (Borland.Vcl.Units.SysUtils.StrToDate(GeschaeftsjahrBis_Ty) < Borland.Vcl.Units.SysUtils.StrToDate(DatumBis) && Borland.Vcl.Units.SysUtils.StrToDate(DatumVon) != Borland.Vcl.Units.SysUtils.StrToDate(DatumBis))
								{
									Borland.Vcl.Units.Dialogs.ShowMessage("Geschätsjahr Prüfen! Beginnt am: " + GeschaeftsjahrVon + ". und endet am: " + GeschaeftsjahrBis + ".");
								}
								else if (Borland.Vcl.Units.SysUtils.StrToDate(DatumBis) > Borland.Vcl.Units.SysUtils.StrToDate(GeschaeftsjahrBis_Ty))
								{
									Borland.Vcl.Units.Dialogs.ShowMessage("Geschätsjahr Prüfen! Beginnt am: " + GeschaeftsjahrVon + ". und endet am: " + GeschaeftsjahrBis + ".");
								}
								else if (Borland.Vcl.Units.SysUtils.StrToDate(DatumVon) < Borland.Vcl.Units.SysUtils.StrToDate(GeschaeftsjahrVon_Ty))
								{
									Borland.Vcl.Units.Dialogs.ShowMessage("Geschätsjahr Prüfen! Beginnt am: " + GeschaeftsjahrVon + ". und endet am: " + GeschaeftsjahrBis + ".");
								}
								else
								{
									Protokoll = "SummenSalden ab 2007";
									// DruckString starts empty and is passed by reference to the
									// build call.
									DruckString = "";
									// The totals are built first and the CSV is written second.
									// CSVErstellen takes no arguments, so it works from what the
									// build step leaves behind.
									AuswertungSummenSalden.Units.AuswertungSummenSalden.AuswertungSummen_Salden.AuswertungSummenSaldenErstellen(ref DatumVon, ref DatumBis, ref DruckString);
									AuswertungSummenSalden.Units.AuswertungSummenSalden.AuswertungSummen_Salden.AuswertungSummenSaldenCSVErstellen();
								}
							}
						}
					}
					else if (Parameter == "Parameter GDPDU")
					{
						GDPDU.Units.GDPDU.Auswertung_GDPDU.BuchhaltungAuswertungGDPDU(ref DatumVon, ref DatumBis);
					}
				}
			}
		} // End of Button13Click

		public void EAuswertungBHDruckdatumExit(System.Object Sender)
		{
			// Datum_Erzeugen_Exit returns the corrected date text, which replaces the print-date
			// entry when the field loses focus.
			string Datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHDruckdatum.Text);
			string KorrekterText = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datum);
			EAuswertungBHDruckdatum.Text = Borland.Vcl.Units.SysUtils.Trim(KorrekterText);
		}

		/// <summary>
		/// After each key, the current text and the key code, as a decimal string, go to
		/// Datum_Erzeugen. The returned text replaces the field content.
		/// </summary>
		public void EAuswertungBHDruckdatumKeyUp(System.Object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor = 0;
			string Datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHDruckdatum.Text);
			string Taste = Key.ToString();
			string Datum_Erzeugen = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datum, ref Taste);
			// The caret goes to the end of the returned text, measured before trimming. A null
			// result places it at 0.
			Cursor = (Datum_Erzeugen != null) ? Datum_Erzeugen.Length : 0;
			EAuswertungBHDruckdatum.Text = Borland.Vcl.Units.SysUtils.Trim(Datum_Erzeugen);
			EAuswertungBHDruckdatum.SelStart = Cursor;
		}

		public void EAuswertungBHBis2Exit(System.Object Sender)
		{
			// Same exit formatting as the print-date field, applied to the "bis" date of the
			// second range.
			string Datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHBis2.Text);
			string KorrekterText = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datum);
			EAuswertungBHBis2.Text = Borland.Vcl.Units.SysUtils.Trim(KorrekterText);
		}

		/// <summary>
		/// Same keystroke formatting as the print-date field, for the "bis" date of the second
		/// range. Button13Click reads this text.
		/// </summary>
		public void EAuswertungBHBis2KeyUp(System.Object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor = 0;
			string Datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHBis2.Text);
			string Taste = Key.ToString();
			string Datum_Erzeugen = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datum, ref Taste);
			Cursor = (Datum_Erzeugen != null) ? Datum_Erzeugen.Length : 0;
			EAuswertungBHBis2.Text = Borland.Vcl.Units.SysUtils.Trim(Datum_Erzeugen);
			EAuswertungBHBis2.SelStart = Cursor;
		}

		public void EAuswertungBHVon2Exit(System.Object Sender)
		{
			// Same exit formatting, for the "von" date of the second range. Button13Click parses
			// this text with StrToDate.
			string Datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVon2.Text);
			string KorrekterText = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datum);
			EAuswertungBHVon2.Text = Borland.Vcl.Units.SysUtils.Trim(KorrekterText);
		}

		/// <summary>
		/// Same keystroke formatting, for the "von" date of the second range.
		/// </summary>
		public void EAuswertungBHVon2KeyUp(System.Object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor = 0;
			string Datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVon2.Text);
			string Taste = Key.ToString();
			string Datum_Erzeugen = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datum, ref Taste);
			Cursor = (Datum_Erzeugen != null) ? Datum_Erzeugen.Length : 0;
			EAuswertungBHVon2.Text = Borland.Vcl.Units.SysUtils.Trim(Datum_Erzeugen);
			EAuswertungBHVon2.SelStart = Cursor;
		}

		public void EVorgangZahlungExit(System.Object Sender)
		{
			// Text without a minus sign is left as typed.
			string EVorgangBetragS = Borland.Vcl.Units.SysUtils.Trim(EVorgangZahlung.Text);
			if (EVorgangBetragS.IndexOf('-') != -1)
			{
				// Keeps only the text after the first minus sign. The combo is switched to
				// "Ausgaben", so the sign is held there and the amount is shown as positive.
				EVorgangBetragS = EVorgangBetragS.Substring(EVorgangBetragS.IndexOf('-') + 1);
				ComBVorgangZahlung.Text = "Ausgaben";
				// StrToFloat and Format use the system decimal separator. With a comma separator,
				// "-12,5" becomes "12,50". Text after the minus that is not a number makes
				// StrToFloat raise an exception.
				EVorgangZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {Borland.Vcl.Units.SysUtils.StrToFloat(EVorgangBetragS)}));
			}
		}

		public void EAuswertungBHKundeNrExit(System.Object Sender)
		{
			// Passes the trimmed customer number and an empty name by reference to the lookup in
			// the open-items list module.
			string Kunde = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHKundeNr.Text);
			string Name1 = "";
			ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen.AuswertungKundenNrExit(ref Kunde, ref Name1);
		}

		public void EAuswertungBHBisExit(System.Object Sender)
		{
			// Same exit formatting, for the "bis" date of the first range.
			string Datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHBis.Text);
			string KorrekterText = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datum);
			EAuswertungBHBis.Text = Borland.Vcl.Units.SysUtils.Trim(KorrekterText);
		}

		/// <summary>
		/// Same keystroke formatting, for the "bis" date of the first range.
		/// </summary>
		public void EAuswertungBHBisKeyUp(System.Object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor = 0;
			string Datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHBis.Text);
			string Taste = Key.ToString();
			string Datum_Erzeugen = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datum, ref Taste);
			Cursor = (Datum_Erzeugen != null) ? Datum_Erzeugen.Length : 0;
			EAuswertungBHBis.Text = Borland.Vcl.Units.SysUtils.Trim(Datum_Erzeugen);
			EAuswertungBHBis.SelStart = Cursor;
		}

		public void EAuswertungBHVonExit(System.Object Sender)
		{
			// Same exit formatting, for the "von" date of the first range.
			string Datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVon.Text);
			string KorrekterText = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datum);
			EAuswertungBHVon.Text = Borland.Vcl.Units.SysUtils.Trim(KorrekterText);
		}

		/// <summary>
		/// Same keystroke formatting, for the "von" date of the first range.
		/// </summary>
		public void EAuswertungBHVonKeyUp(System.Object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor = 0;
			string Datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVon.Text);
			string Taste = Key.ToString();
			string Datum_Erzeugen = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datum, ref Taste);
			Cursor = (Datum_Erzeugen != null) ? Datum_Erzeugen.Length : 0;
			EAuswertungBHVon.Text = Borland.Vcl.Units.SysUtils.Trim(Datum_Erzeugen);
			EAuswertungBHVon.SelStart = Cursor;
		}

		public void IBank_KontoNrClick(System.Object Sender)
		{
			// Switches to account-number selection: the bank-account and editing flags are cleared
			// and the bookkeeping panel is hidden before the chart of accounts is shown.
			BankKontoNr = true;
			Bank = false;
			BankBearbeiten = false;
			PBuchhaltungBuchhaltung.Visible = false;
			// The query is assembled from three parts. It joins the chart of accounts to the
			// account types and to the profit-and-loss groups through their foreign keys and
			// orders by account number.
			string CommandTextS = "Select \u0022BANK_KONTENRAHMEN_ID_PK\u0022, \u0022NAME\u0022, \u0022MWST_PRO\u0022, \u0022KONTO_NR\u0022, \u0022SKR\u0022, \u0022BANK_KONTENRAHMEN\u0022.\u0022ART\u0022, \u0022NOTIZ\u0022,\u0022BANK_KONTOART\u0022.\u0022KONTOART_NAME\u0022,\u0022BANK_KONTOART\u0022.\u0022KONTOART_ID_PK\u0022,\u0022AUSWERTUNG_GUV\u0022.\u0022AUSWERTUNG_GUV_NAME\u0022,\u0022AUSWERTUNG_GUV\u0022.\u0022AUSWERTUNG_GUV_ID_PK\u0022";
			string CommandTextS2 = ",\u0022GESPERRT\u0022,\u00220_KONTO\u0022 from \u0022BANK_KONTENRAHMEN\u0022,\u0022BANK_KONTOART\u0022,\u0022AUSWERTUNG_GUV\u0022 Where (\u0022BANK_KONTENRAHMEN\u0022.\u0022KONTOART_ID_FK\u0022 = \u0022BANK_KONTOART\u0022.\u0022KONTOART_ID_PK\u0022) and (\u0022BANK_KONTENRAHMEN\u0022.\u0022AUSWERTUNG_GUV_ID_FK\u0022 = \u0022AUSWERTUNG_GUV\u0022.\u0022AUSWERTUNG_GUV_ID_PK\u0022)";
			string CommandTextS3 = " order by \u0022KONTO_NR\u0022";
			// The dataset is closed before its command text is replaced, so that opening it again
			// runs the new query.
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = CommandTextS + CommandTextS2 + CommandTextS3;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
			PKontenrahmen.Visible = true;
			TSKontenrahmen.Show();
			// Only chart-of-accounts search is switched on. The search combo is refilled with the
			// two search columns, defaulting to NUMMER, and focus goes to the cleared search edit.
			KontenrahmenSuchen = true;
			VorgangSuchenDetail = false;
			BankSuchen = false;
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("NUMMER");
			ComBSuche.Items.Add("BEZEICHNUNG");
			ComBSuche.Text = "NUMMER";
			ESuchen.Text = "";
			ESuchen.SetFocus();
		}

		public void EParameterStornoNrExit(System.Object Sender)
		{
			bool AufInt = false;
			string ZeichenString = Borland.Vcl.Units.SysUtils.Trim(EParameterStornoNr.Text);
			// PuefungAufInt checks the trimmed text for an integer value. On failure the message
			// is shown and focus goes back to the edit, so the user returns to it.
			AufInt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.PuefungAufInt(ref ZeichenString);
			if (! AufInt)
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen einen gültigen Wert eingeben! z.B. 0001");
				EParameterStornoNr.SetFocus();
			}
		}

		public void EParameterAngebotNrExit(System.Object Sender)
		{
			bool AufInt = false;
			string ZeichenString = Borland.Vcl.Units.SysUtils.Trim(EParameterAngebotNr.Text);
			// Same integer check as the cancellation number, for the offer number.
			AufInt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.PuefungAufInt(ref ZeichenString);
			if (! AufInt)
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen einen gültigen Wert eingeben! z.B. 0001");
				EParameterAngebotNr.SetFocus();
			}
		}

		public void EParameterBelegNrExit(System.Object Sender)
		{
			bool AufInt = false;
			string ZeichenString = Borland.Vcl.Units.SysUtils.Trim(EParameterBelegNr.Text);
			// Same integer check, for the voucher number.
			AufInt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.PuefungAufInt(ref ZeichenString);
			if (! AufInt)
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen einen gültigen Wert eingeben! z.B. 0001");
				EParameterBelegNr.SetFocus();
			}
		}

		public void EParameterGutschriftNrExit(System.Object Sender)
		{
			bool AufInt = false;
			string ZeichenString = Borland.Vcl.Units.SysUtils.Trim(EParameterGutschriftNr.Text);
			// Same integer check, for the credit-note number.
			AufInt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.PuefungAufInt(ref ZeichenString);
			if (! AufInt)
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen einen gültigen Wert eingeben! z.B. 0001");
				EParameterGutschriftNr.SetFocus();
			}
		}

		public void ERechnungNRExit(System.Object Sender)
		{
			bool AufInt = false;
			string ZeichenString = Borland.Vcl.Units.SysUtils.Trim(ERechnungNR.Text);
			// Same integer check, for the invoice number.
			AufInt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.PuefungAufInt(ref ZeichenString);
			if (! AufInt)
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen einen gültigen Wert eingeben! z.B. 0001");
				ERechnungNR.SetFocus();
			}
		}

		public void EBuchungsNrExit(System.Object Sender)
		{
			bool AufInt = false;
			string ZeichenString = Borland.Vcl.Units.SysUtils.Trim(EBuchungsNr.Text);
			// Same integer check, for the booking number.
			AufInt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.PuefungAufInt(ref ZeichenString);
			if (! AufInt)
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen einen gültigen Wert eingeben! z.B. 0001");
				EBuchungsNr.SetFocus();
			}
		}

		public void EKundenNRExit(System.Object Sender)
		{
			bool AufInt = false;
			string ZeichenString = Borland.Vcl.Units.SysUtils.Trim(EKundenNR.Text);
			// Same integer check, for the customer number.
			AufInt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.PuefungAufInt(ref ZeichenString);
			if (! AufInt)
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen einen gültigen Wert eingeben! z.B. 0001");
				EKundenNR.SetFocus();
			}
		}
	}
} // End of namespace Hauptformular
