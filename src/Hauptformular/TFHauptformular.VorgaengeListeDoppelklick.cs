/*
 * Handles a double click on the Vorgang grid while the form is in statement mode (AuszugKonto1). A
 * row marked closed is refused. Otherwise the method fills the statement panel with the customer,
 * the Leistungen total, the amounts already received by bank statement, the Inkasso share and the
 * organiser and commission fields, then switches to the accounting panel and offers to book
 * service fees that are still open. All database steps reuse the shared DataModule1 queries:
 * ADOQAllgemain is closed, refilled and reopened for each step in turn, while ADOQall and
 * ADOQuery1 run the per-row lookups so ADOQAllgemain's cursor over the Leistungen stays in place.
 * Amounts travel between steps as strings: each is parsed with StrToFloat, combined, checked by
 * Ueberlaufpruefung and turned back into text with FloatToStr.
 */
using System;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Hauptformular
{
	public partial class TFHauptformular : TForm
	{
		/// <summary>
		/// Every sum, difference and product of amounts in the handler passes through here. An
		/// infinite or NaN result, for example 1e308 * 10, raises OverflowException instead of
		/// being turned into text and carried into the next calculation or display field.
		/// </summary>
		private static double Ueberlaufpruefung(double wert)
		{
			if (double.IsInfinity(wert) || double.IsNaN(wert))
			{
				throw new OverflowException();
			}
			return wert;
		}

		/// <summary>
		/// The flags AuszugSuchen, AuszugKonto1 and Auszug_Detail and the two panel switches are
		/// set the same way on both the refused path and the loaded path. Only the loaded path also
		/// hides RGVorgangArchiv and moves the focus.
		/// </summary>
		public void DBGridVorgaenge_ListeDblClick(object Sender)
		{
			// Both start as null and mark the first row of the bank statement loop further down.
			// They are not reset before that loop, and auszugLeer is reused at the end to collect
			// service fee names.
			string leer = default, auszugLeer = default;
			if (AuszugKonto1 == true)
			{
				// Grid column 10 holds "X" for a closed Vorgang. Such a row loads nothing, and the
				// method returns before the TSVorgang check at its end.
				if (SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(10).Text) == "X")
				{
					Dialogs.ShowMessage("Vorgang kann nicht gebucht werden! Vorgang ist abgeschlossen!");
					AuszugSuchen = true;
					AuszugKonto1 = false;
					Auszug_Detail = true;
					PVorgangsverwaltung2.Visible = false;
					PBuchhaltungBuchhaltung.Visible = true;
					return;
				}
				else
				{
					// The displayed Vorgang number is copied untrimmed, while VorgangsID, the
					// query parameter used below, is trimmed.
					EAuszugVorgang.Text = DBGridVorgaenge_Liste.get_Fields(1).Text;
					DialogResult result;
					string VorgangsID = SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(1).Text);
					EAuszugVorgangKD_ID.Text = DBGridVorgaenge_Liste.get_Fields(7).Text;
					string Auszughauptlaenge, AuszugsHauptlaenge, KundenID;
					string AuszugServiceSPeise;
					string gesamtpreis, AuszugSumme, inkassoPreis;
					KundenID = SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(7).Text);
					// With no customer id the lookup is skipped, and the customer edits keep
					// whatever they showed before.
					if (!string.IsNullOrEmpty(KundenID))
					{
						//Daten des Kunden zu einem Vorgang holen
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						// The query must be closed before its SQL is replaced. The same close,
						// clear, add, set parameter and open sequence is repeated for every query
						// in this method.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// Anrede and Titel are joined through the WHERE clause, so a customer row
						// only comes back when both referenced lookup rows exist.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"KUNDEN_TITEL\".\"KUNDEN_TITEL\" from \"KUNDE\",\"KUNDEN_ANREDE\",\"KUNDEN_TITEL\" where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(" and (\"KUNDE\".\"TITEL\"=\"KUNDEN_TITEL\".\"KUNDEN_TITEL_ID_PK\") and (\"KUNDE\".\"KD_ID_PK\"=:KundenID)");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KundenID").Value = KundenID;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						((TCustomMaskEdit)DBEAuszugKDNR).Text = SysUtils.Trim(KundenID);
						// "Auswahl" is the placeholder for no choice, and it is shown as an empty
						// field. The same rule applies to the Titel below.
						if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text) == "Auswahl")
						{
							((TCustomMaskEdit)DBEAuszugAnrede).Text = "";
						}
						else
						{
							((TCustomMaskEdit)DBEAuszugAnrede).Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
						}
						if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) == "Auswahl")
						{
							((TCustomMaskEdit)DBEAuszugTitel).Text = "";
						}
						else
						{
							((TCustomMaskEdit)DBEAuszugTitel).Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
						}
						((TCustomMaskEdit)DBEAuszugName).Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
						((TCustomMaskEdit)DBEAuszugVorname).Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
						// NAME2 (field 1) comes before NAME1 (field 0). For example, NAME1
						// "Muster" and NAME2 "Erika" give "Erika Muster".
						EAuszugText.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) + " " + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
					}
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// Loads the ENTGELT and ANZAHL of every service fee attached to any Leistung
					// of this Vorgang.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG\",\"VORGANG_LEISTUNGEN\" where (\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\") and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and(\"VORGANG\".\"VORGANG_ID_PK\"=:VorgangID)");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = VorgangsID;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					string ServicediensteSumme = "0", restbestand = "0", Menge, Preis;
					// restbestand becomes the sum of ENTGELT * ANZAHL over all rows, and
					// ServicediensteSumme holds the product of the last row. For example, rows
					// (10, 2) and (5, empty) give 20, then 5 * 1 = 5, for a total of 25.
					if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
					{
						while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
						{
							Preis = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
							Menge = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
							// An empty price counts as 0 and an empty quantity counts as 1, so a
							// fee without ANZAHL is charged once.
							if (string.IsNullOrEmpty(Preis))
							{
								Preis = "0";
							}
							if (string.IsNullOrEmpty(Menge))
							{
								Menge = "1";
							}
							// A total of "0" means nothing has been added yet. Setting the total
							// to the product here gives the same result as adding the product to
							// 0.
							if (restbestand == "0")
							{
								ServicediensteSumme = SysUtils.FloatToStr(
									Ueberlaufpruefung(SysUtils.StrToFloat(SysUtils.Trim(Preis)) * SysUtils.StrToFloat(SysUtils.Trim(
									Menge))));
								restbestand = ServicediensteSumme;
							}
							else
							{
								ServicediensteSumme = SysUtils.FloatToStr(
									Ueberlaufpruefung(SysUtils.StrToFloat(SysUtils.Trim(Preis)) * SysUtils.StrToFloat(SysUtils.Trim(
									Menge))));
								restbestand = SysUtils.FloatToStr(
									Ueberlaufpruefung(SysUtils.StrToFloat(ServicediensteSumme) + SysUtils.StrToFloat(restbestand
									)));
							}
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
						}
					}
					//Gezahlt
					string inkassoSumme = "0";
					// entgeltSumme collects the service fees of every Inkasso Leistung of the
					// Vorgang, across all Leistungen together.
					string entgeltSumme = "0";
					// AuszugsHauptlaenge sums EINNAHME and Auszughauptlaenge sums AUSGABE. Both
					// start at "0" so the later subtraction still works when there are no
					// statement rows.
					AuszugsHauptlaenge = "0";
					Auszughauptlaenge = "0";
					// All five amount fields are reset to 0.00 first, so figures from a previously
					// loaded Vorgang do not stay visible when later steps are skipped. Format pads
					// to a width of 10, and Trim removes the leading spaces.
					EAuszugReisepreis.Text = SysUtils.Trim(
						 SysUtils.Format("%10.2f"
						, new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugInkasso.Text = SysUtils.Trim(
						 SysUtils.Format("%10.2f"
						, new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugZahlungErhalten.Text = SysUtils.Trim(
						 SysUtils.Format("%10.2f"
						, new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugRestzahlung.Text = SysUtils.Trim(
						 SysUtils.Format("%10.2f"
						, new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugBuero.Text = SysUtils.Trim(
						 SysUtils.Format("%10.2f"
						, new object[] {SysUtils.StrToFloat("0,00")}));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// SQL SUM over no rows gives NULL, which reads as empty text. In that case the
					// whole payment block below is skipped and the fields stay at 0.00.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Sum(\"PREIS1\") Gesamtpreis from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VorgangID");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(
						DBGridVorgaenge_Liste.get_Fields(1).Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					if (!string.IsNullOrEmpty(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))
					{
						// The outer check tests the raw text and this one tests the trimmed text,
						// so a value made only of blanks still takes the 0.00 branch.
						if (!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text
							)))
						{
							// gesamtpreis keeps the total as two-decimal text, for example 1234.5
							// becomes "1234.50". It is parsed again with StrToFloat later, so
							// formatting and parsing use the same decimal separator.
							gesamtpreis = SysUtils.Trim(
								SysUtils.Format("%10.2f"
								, new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
								0).Text))}));
						}
						else
						{
							gesamtpreis = SysUtils.Trim(
								SysUtils.Format("%10.2f"
								, new object[] {SysUtils.StrToFloat("0,00")}));
						}
						if (!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text
							)))
						{
							EAuszugReisepreis.Text = SysUtils.Trim(
								 SysUtils.Format("%10.2f"
								, new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
								0).Text))}));
						}
						else
						{
							EAuszugReisepreis.Text = SysUtils.Trim(
								 SysUtils.Format("%10.2f"
								, new object[] {SysUtils.StrToFloat("0,00")}));
						}
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// The maximum statement id is used only as a test for whether any bank
						// statement row exists for this Vorgang. An empty result leads to the
						// branch with no statement rows.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"=:VorgangID");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(
							DBGridVorgaenge_Liste.get_Fields(1).Text);
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						string AuszugVorID;
						AuszugVorID = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
						if (!string.IsNullOrEmpty(AuszugVorID))
						{
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							// The account id is read from the first parameter row and stored in
							// AParameterKD before ADOQAllgemain is reused for the next query.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_KUNDE_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							string AParameterKD;
							AParameterKD = SysUtils.Trim(
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							// Only statement rows booked to that parameter account count as
							// payments for this Vorgang.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"EINNAHME\",\"AUSGABE\" from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"=:VorgangID " +
								"and \"KONTENRAHMEN_ID_FK\" =:KontoID");
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = VorgangsID;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoID").Value = AParameterKD;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
							{
								// On the first row auszugLeer is still empty, and the row's
								// EINNAHME becomes the starting value. Because an empty amount is
								// replaced with "0", auszugLeer is never empty after the first
								// row, so every later row is added.
								if (string.IsNullOrEmpty(auszugLeer))
								{
									auszugLeer = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
									if (string.IsNullOrEmpty(auszugLeer))
									{
										auszugLeer = "0";
									}
									AuszugsHauptlaenge = auszugLeer;
								}
								else
								{
									auszugLeer = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
									if (string.IsNullOrEmpty(auszugLeer))
									{
										auszugLeer = "0";
									}
									AuszugsHauptlaenge = SysUtils.FloatToStr(
										Ueberlaufpruefung(SysUtils.StrToFloat(AuszugsHauptlaenge) + SysUtils.StrToFloat(auszugLeer
										)));
								}
								// The same first-row logic is applied to AUSGABE, using leer as
								// the marker and Auszughauptlaenge as the total.
								if (string.IsNullOrEmpty(leer))
								{
									leer = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
									if (string.IsNullOrEmpty(leer))
									{
										leer = "0";
									}
									Auszughauptlaenge = leer;
								}
								else
								{
									leer = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
									if (string.IsNullOrEmpty(leer))
									{
										leer = "0";
									}
									Auszughauptlaenge = SysUtils.FloatToStr(
										Ueberlaufpruefung(SysUtils.StrToFloat(Auszughauptlaenge) + SysUtils.StrToFloat(leer)));
								}
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
							}
							// The amount received is EINNAHME minus AUSGABE. For example, rows
							// (100, 0) and (50, 20) give 150 − 20 = 130.
							AuszugServiceSPeise = SysUtils.FloatToStr(
								Ueberlaufpruefung(SysUtils.StrToFloat(AuszugsHauptlaenge) - SysUtils.StrToFloat(Auszughauptlaenge)
								));
							EAuszugZahlungErhalten.Text = SysUtils.Trim(
								 SysUtils.Format("%10.2f"
								, new object[] {SysUtils.StrToFloat(AuszugServiceSPeise)}));
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							// Goes through each Leistung of the Vorgang, reading its price (field
							// 0), its payment type (field 1) and its id (field 2).
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS1\", \"ZAHLUNGSART_ID_FK\",\"VORGANG_LEISTUNGEN_ID_PK\" from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VorgangID");
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(VorgangsID);
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							string ZahlungsArtID;
							while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
							{
								ZahlungsArtID = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text;
								// The payment type lookup runs on ADOQall so that ADOQAllgemain
								// keeps its position on the current Leistung.
								Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
								Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
								Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"ZAHLUNGSART_ID_PK\"=:ZahlungsartID");
								Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("ZahlungsartID").Value = SysUtils.Trim(ZahlungsArtID);
								Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
								// Only Leistungen whose payment type abbreviation is exactly
								// "Inkasso" take part in the Inkasso calculation.
								if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(
									0).Text) == "Inkasso")
								{
									if (!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
										0).Text)))
									{
										// The price is kept as two-decimal text and added to
										// inkassoSumme further down. An empty price counts as
										// 0.00.
										inkassoPreis = SysUtils.Trim(
											 SysUtils.Format("%10.2f"
											, new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
											0).Text))}));
									}
									else
									{
										inkassoPreis = SysUtils.Trim(
											 SysUtils.Format("%10.2f"
											, new object[] {SysUtils.StrToFloat("0,00")}));
									}
									//LEISTUNG Service Entgelt ermitteln auf Inkasso berechnen
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
									// ADOQuery1 is used here because ADOQAllgemain and ADOQall are
									// both holding results that are still needed.
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG_LEISTUNGEN\" where(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\")");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\"=:LeistungID)");
									// The parameter is field 2 of the current Leistung, which is
									// its VORGANG_LEISTUNGEN_ID_PK, so only the fees of this one
									// Leistung are loaded.
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Parameters.ParamByName("LeistungID").Value = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
										2).Text);
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
									string servicedienste, preis;
									servicedienste = "0";
									preis = "0";
									if (Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.RecordCount != 0)
									{
										while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Eof))
										{
											Preis = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);
											Menge = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(1).Text);
											if (string.IsNullOrEmpty(Preis))
											{
												Preis = "0";
											}
											if (string.IsNullOrEmpty(Menge))
											{
												Menge = "1";
											}
											// preis holds the fee total of this Leistung alone. It
											// is reset for each Leistung, while entgeltSumme below
											// keeps growing across all Inkasso Leistungen.
											if (preis == "0")
											{
												servicedienste = SysUtils.FloatToStr(
													Ueberlaufpruefung(SysUtils.StrToFloat(SysUtils.Trim(Preis)) * SysUtils.StrToFloat(SysUtils.Trim(
													Menge))));
												preis = servicedienste;
											}
											else
											{
												servicedienste = SysUtils.FloatToStr(
													Ueberlaufpruefung(SysUtils.StrToFloat(SysUtils.Trim(Preis)) * SysUtils.StrToFloat(SysUtils.Trim(
													Menge))));
												preis = SysUtils.FloatToStr(
													Ueberlaufpruefung(SysUtils.StrToFloat(servicedienste) + SysUtils.StrToFloat(preis
													)));
											}
											// Each row's product is added to entgeltSumme,
											// whatever branch was taken above.
											entgeltSumme = SysUtils.FloatToStr(
												Ueberlaufpruefung(SysUtils.StrToFloat(entgeltSumme) + SysUtils.StrToFloat(servicedienste)));
											Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Next();
										}
									}
									// inkassoSumme adds up the prices of all Inkasso Leistungen.
									inkassoSumme = SysUtils.FloatToStr(
										Ueberlaufpruefung(SysUtils.StrToFloat(inkassoSumme) + SysUtils.StrToFloat(inkassoPreis)));
								}
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
							}
							// This is a string comparison. The value stays "0" when there is no
							// Inkasso Leistung or their prices add up to zero, and then no Inkasso
							// deduction is made.
							if (inkassoSumme != "0")
							{
								// Betrag für Service Entgelt aufgrund von Inkasso wird Überwiesen (dienstleistung Summe
								inkassoSumme = SysUtils.FloatToStr(
									Ueberlaufpruefung(SysUtils.StrToFloat(inkassoSumme) - SysUtils.StrToFloat(
									entgeltSumme)));
								// The net Inkasso amount is the Inkasso prices minus their service
								// fees. For example, a price of 400 with fees of 2 × 15 = 30 gives
								// 370.
								EAuszugInkasso.Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat(SysUtils.Trim(inkassoSumme))}));
								// The office share is the total minus the net Inkasso amount. For
								// example, 1000 − 370 = 630.
								AuszugSumme = SysUtils.FloatToStr(
									Ueberlaufpruefung(SysUtils.StrToFloat(gesamtpreis) - SysUtils.StrToFloat(inkassoSumme)
									));
							}
							else
							{
								AuszugSumme = SysUtils.FloatToStr(
									SysUtils.StrToFloat(gesamtpreis));
							}
							EAuszugBuero.Text = SysUtils.Trim(
								 SysUtils.Format("%10.2f"
								, new object[] {SysUtils.StrToFloat(SysUtils.Trim(AuszugSumme))}));
							// Zahlung durch Auszug bereich davon Abziehen
							AuszugSumme = SysUtils.FloatToStr(
								Ueberlaufpruefung(SysUtils.StrToFloat(AuszugSumme) - SysUtils.StrToFloat(AuszugServiceSPeise
								)));
							// The remaining payment is the office share minus the amount received
							// by statement. For example, 630 − 130 = 500.
							EAuszugRestzahlung.Text = SysUtils.Trim(
								 SysUtils.Format("%10.2f"
								, new object[] {SysUtils.StrToFloat(AuszugSumme)}));
							//Serviceentgelt Provision Einstellungen
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							// Reads the first VORGANG_ZAHLUNGEN row. Field 2 (PROVISION_EUR) goes
							// into DBEInkassoProv_Steuer and field 3 (PROVISION_STEUERFREI) goes
							// into DBEInkassoProv.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VERANSTALTER_ZAHLUNG\", \"VERANSTALTER_RESTZAHLUNG\",\"PROVISION_EUR\",\"PROVISION_STEUERFREI\" from \"VORGANG_ZAHLUNGEN\" where \"VORGANG_ID_FK\"=:VorgangID");
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(
								DBGridVorgaenge_Liste.get_Fields(1).Text);
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							// Each of the four amounts falls back to 0.00 when its text is empty
							// or blank.
							if (!string.IsNullOrEmpty(SysUtils.Trim(
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)))
							{
								((TCustomMaskEdit)DBEAuszugVeranstalterZahlung).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
									0).Text))}));
							}
							else
							{
								((TCustomMaskEdit)DBEAuszugVeranstalterZahlung).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat("0,00")}));
							}
							if (!string.IsNullOrEmpty(SysUtils.Trim(
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)))
							{
								((TCustomMaskEdit)DBEAuszugVeranstalterRestzahlung).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
									1).Text))}));
							}
							else
							{
								((TCustomMaskEdit)DBEAuszugVeranstalterRestzahlung).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat("0,00")}));
							}
							if (!string.IsNullOrEmpty(SysUtils.Trim(
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text)))
							{
								((TCustomMaskEdit)DBEInkassoProv_Steuer).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
									2).Text))}));
							}
							else
							{
								((TCustomMaskEdit)DBEInkassoProv_Steuer).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat("0,00")}));
							}
							if (!string.IsNullOrEmpty(SysUtils.Trim(
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text)))
							{
								((TCustomMaskEdit)DBEInkassoProv).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
									3).Text))}));
							}
							else
							{
								((TCustomMaskEdit)DBEInkassoProv).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat("0,00")}));
							}
						}
						else
						{
							// Without statement rows nothing has been received, so
							// EAuszugZahlungErhalten keeps its reset value of 0.00. The Leistungen
							// are then walked in the same way as in the statement branch.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS1\", \"ZAHLUNGSART_ID_FK\",\"VORGANG_LEISTUNGEN_ID_PK\" from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VorgangID");
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(1).Text);
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							string ZahlungsArtID;
							while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
							{
								// The payment type lookup again runs on ADOQall so that the cursor
								// over the Leistungen stays in place.
								ZahlungsArtID = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text;
								Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
								Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
								Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"ZAHLUNGSART_ID_PK\"=:ZahlungsartID");
								Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("ZahlungsartID").Value = SysUtils.Trim(ZahlungsArtID
									);
								Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
								if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(
									0).Text) == "Inkasso")
								{
									//LEISTUNG Service Entgelt ermitteln auf Inkasso berechnen
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG_LEISTUNGEN\" where(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\")");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\"=:LeistungID)");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Parameters.ParamByName("LeistungID").Value = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
										2).Text);
									Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
									string servicedienste, preis;
									servicedienste = "0";
									preis = "0";
									if (Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.RecordCount != 0)
									{
										while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Eof))
										{
											Preis = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);
											Menge = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(1).Text);
											if (string.IsNullOrEmpty(Preis))
											{
												Preis = "0";
											}
											if (string.IsNullOrEmpty(Menge))
											{
												Menge = "1";
											}
											if (preis == "0")
											{
												servicedienste = SysUtils.FloatToStr(
													Ueberlaufpruefung(SysUtils.StrToFloat(SysUtils.Trim(Preis)) * SysUtils.StrToFloat(SysUtils.Trim(
													Menge))));
												preis = servicedienste;
											}
											else
											{
												servicedienste = SysUtils.FloatToStr(
													Ueberlaufpruefung(SysUtils.StrToFloat(SysUtils.Trim(Preis)) * SysUtils.StrToFloat(SysUtils.Trim(
													Menge))));
												preis = SysUtils.FloatToStr(
													Ueberlaufpruefung(SysUtils.StrToFloat(servicedienste) + SysUtils.StrToFloat(preis
													)));
											}
											entgeltSumme = SysUtils.FloatToStr(
												Ueberlaufpruefung(SysUtils.StrToFloat(entgeltSumme) + SysUtils.StrToFloat(servicedienste)));
											Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Next();
										}
									}
									// The PREIS1 text is trimmed and parsed directly. An empty
									// price counts as 0, as in the branch above.
									inkassoSumme = SysUtils.FloatToStr(
										Ueberlaufpruefung(SysUtils.StrToFloat(inkassoSumme) + SysUtils.StrToFloatDef(SysUtils.Trim(
										Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), 0)));
								}
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
							}
							// This uses the same deduction as the statement branch, but the office
							// share and the remaining payment both get total minus net Inkasso,
							// because there is no received amount to subtract.
							if (inkassoSumme != "0")
							{
								// Berechnung Servicediensteinkasso für Büro Zahltung
								inkassoSumme = SysUtils.FloatToStr(
									Ueberlaufpruefung(SysUtils.StrToFloat(inkassoSumme) - SysUtils.StrToFloat(
									entgeltSumme)));
								EAuszugInkasso.Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat(SysUtils.Trim(inkassoSumme))}));
								AuszugSumme = SysUtils.FloatToStr(
									Ueberlaufpruefung(SysUtils.StrToFloat(
									gesamtpreis) - SysUtils.StrToFloat(inkassoSumme)));
								EAuszugBuero.Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat(SysUtils.Trim(AuszugSumme))}));
								EAuszugRestzahlung.Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat(SysUtils.Trim(AuszugSumme))}));
							}
							else
							{
								// Without any Inkasso, the remaining payment and the office share
								// both equal the total, and the Inkasso and organiser fields are
								// set to 0.00.
								if (string.IsNullOrEmpty(gesamtpreis))
								{
									EAuszugRestzahlung.Text = SysUtils.Trim(
										 SysUtils.Format("%10.2f"
										, new object[] {SysUtils.StrToFloat("0,00")}));
									EAuszugZahlungErhalten.Text = SysUtils.Trim(
										 SysUtils.Format("%10.2f"
										, new object[] {SysUtils.StrToFloat("0,00")}));
								}
								else
								{
									EAuszugRestzahlung.Text = SysUtils.Trim(
										 SysUtils.Format("%10.2f"
										, new object[] {SysUtils.StrToFloat(SysUtils.Trim(gesamtpreis))}));
									EAuszugBuero.Text = SysUtils.Trim(
										 SysUtils.Format("%10.2f"
										, new object[] {SysUtils.StrToFloat(SysUtils.Trim(gesamtpreis))}));
								}
								EAuszugInkasso.Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat("0,00")}));
								((TCustomMaskEdit)DBEAuszugVeranstalterZahlung).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat("0,00")}));
								((TCustomMaskEdit)DBEAuszugVeranstalterRestzahlung).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat("0,00")}));
							}
							// The organiser and commission fields are then read from
							// VORGANG_ZAHLUNGEN in the same way as in the statement branch,
							// whichever way the Inkasso check went.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VERANSTALTER_ZAHLUNG\", \"VERANSTALTER_RESTZAHLUNG\",\"PROVISION_EUR\",\"PROVISION_STEUERFREI\" from \"VORGANG_ZAHLUNGEN\" where \"VORGANG_ID_FK\"=:VorgangID");
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(
								DBGridVorgaenge_Liste.get_Fields(1).Text);
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							if (!string.IsNullOrEmpty(SysUtils.Trim(
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)))
							{
								((TCustomMaskEdit)DBEAuszugVeranstalterZahlung).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
									0).Text))}));
							}
							else
							{
								((TCustomMaskEdit)DBEAuszugVeranstalterZahlung).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat("0,00")}));
							}
							if (!string.IsNullOrEmpty(SysUtils.Trim(
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)))
							{
								((TCustomMaskEdit)DBEAuszugVeranstalterRestzahlung).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
									1).Text))}));
							}
							else
							{
								((TCustomMaskEdit)DBEAuszugVeranstalterRestzahlung).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat("0,00")}));
							}
							if (!string.IsNullOrEmpty(SysUtils.Trim(
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text)))
							{
								((TCustomMaskEdit)DBEInkassoProv_Steuer).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
									2).Text))}));
							}
							else
							{
								((TCustomMaskEdit)DBEInkassoProv_Steuer).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat("0,00")}));
							}
							if (!string.IsNullOrEmpty(SysUtils.Trim(
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text)))
							{
								((TCustomMaskEdit)DBEInkassoProv).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(
									3).Text))}));
							}
							else
							{
								((TCustomMaskEdit)DBEInkassoProv).Text = SysUtils.Trim(
									 SysUtils.Format("%10.2f"
									, new object[] {SysUtils.StrToFloat("0,00")}));
							}
						}
					}
					// These steps run whenever the row is not closed, including when the
					// Leistungen total was empty and the payment block was skipped.
					AuszugSuchen = true;
					AuszugKonto1 = false;
					Auszug_Detail = true;
					PVorgangsverwaltung2.Visible = false;
					PBuchhaltungBuchhaltung.Visible = true;
					RGVorgangArchiv.Visible = false;
					// The focus is set through the global FHauptformular instance. SelectAll marks
					// the field's text so that typing replaces it.
					Hauptformular.Units.Hauptformular.FHauptformular.EAuszugKonto1_1.SetFocus();
					Hauptformular.Units.Hauptformular.FHauptformular.EAuszugKonto1_1.SelectAll();
					//Preisänderung holen für den Vorgang falls Preis geändert worden ist
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSGABE\" from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"=:VorgangID" +
						" and \"TEXT\"=\'Serviceentgelt\'");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(VorgangsID);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// Loads the service fees of this Vorgang together with their NAME, so they can
					// be listed for booking.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.
						Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\",\"LEISTUNG_SERVICEENTGELT\".\"NAME\""
						);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.
						Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG\",\"VORGANG_LEISTUNGEN\" where (\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")"
						);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.
						Add("and (\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\") and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")"
						);
					// Only fees with VERBUCHT other than "X" are returned. Rows where VERBUCHT is
					// NULL are not matched either, because a comparison with NULL is never true in
					// SQL.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.
						Add("and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\") and(\"VORGANG\".\"VORGANG_ID_PK\"=:VorgangID"
						+ ") and (\"VORGANG_SERVICE_RELATION\".\"VERBUCHT\" <> 'X')");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = VorgangsID;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					//4.) Sind Leistungen vorhanden dann ablegen anzeigen
					if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
					{
						string buecherSumme;
						// auszugLeer still holds the last EINNAHME text from the statement loop,
						// so it must be cleared before it collects names.
						auszugLeer = "";
						buecherSumme = "";
						while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
						{
							// The names are joined with "\r". For example, "A" and "B" give
							// "A\rB". An empty first name leaves the list empty, so the next name
							// starts it with no separator in front.
							if (string.IsNullOrEmpty(auszugLeer))
							{
								buecherSumme = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text
									);
								auszugLeer = buecherSumme;
							}
							else
							{
								buecherSumme = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text
									);
								auszugLeer = auszugLeer + "\r" + buecherSumme;
							}
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
						}
						if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
						{
							// The question lists the open fees one per line, and the answer
							// decides whether they are booked now.
							result = MessageBox.Show("Serviceentgelt für diesen Vorgang jetzt verbuchen?\r" + auszugLeer, "Programm ohne Namen"
								, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
							if (result == DialogResult.Yes)
							{
								buecherSumme = "";
								auszugLeer = "";
								// The booking itself is handed to ServiceentgeltBuchen, which
								// receives both strings by reference after they have been emptied.
								Buchung_Serviceentgelt.Units.Buchung_Serviceentgelt.BuchungServiceentgelt.ServiceentgeltBuchen(
									ref buecherSumme, ref auszugLeer);
								Dialogs.ShowMessage("Serviceentgelte wurden verbucht!");
							}
							else
							{
								Dialogs.ShowMessage("Serviceentgelte werden nicht verbucht!");
							}
						}
					}
				}
			}
			// After a completed load AuszugKonto1 has just been set to false, so TSVorgang is
			// shown whenever Vorgang_Liste is set. If the method was entered outside statement
			// mode, this check is the only thing that runs.
			if (Vorgang_Liste == true && AuszugKonto1 != true)
			{
				TSVorgang.Show();
			}
		}
	}
}
