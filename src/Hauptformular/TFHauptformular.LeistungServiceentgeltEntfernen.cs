/*
 * Removes the selected service fee from a Leistung on the main form and brings the form's totals
 * and the database back in line. The click handler takes the amount and the fee ID from the
 * selected list entry. Through the shared query DataModule1.ADOQAllgemain it reads the link row,
 * the fee settings and the VAT rate valid on the Vorgang date, and from these it derives the fee's
 * VAT share. It then subtracts amount and VAT from the fee and VAT fields, recalculates the total
 * price according to the pauschal, inclusive and plus-VAT check boxes, and deletes the link row.
 * Because every database step reuses that one query object, the SQL is replaced and the parameters
 * are set before each open or execute. If the link was booked and a matching bank statement row
 * exists, ServiceentgeltRueckbuchen.NachbuchenAbzug is called last with the computed values.
 */
using Borland.Delphi;
using System;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Datenmodul.Units;
using ServiceentgeltRueckbuchen.Units;

namespace Hauptformular
{
	public partial class TFHauptformular
	{
		/// <summary>
		/// Works only on form fields and the selected entry of LBLeistungServiceentgelt. Sender is
		/// not read.
		/// </summary>
		public void BitBtnLeistungServiceentgeltEntfernenClick(object Sender)
		{
			string NeuePosition;
			string Betrag1;
			// Betrag2, Betrag4_Pruefung, Berueck, Mwst_3_Satz and MwstArt start as null because C#
			// requires ref arguments to be definitely assigned. Verbucht is read after the
			// selection block even when that block is skipped.
			string Betrag2 = null;
			string Betrag3;
			string Betrag4;
			string Betrag4_Pruefung = null;
			string Leistung_Summe_String;
			int a;
			string Datumz;
			string LeistungsText, Betrag_Eingabe, Mwst_3_Satz = null;
			string Mwst_Text;
			string Service_Mwst_Text;
			string Berueck = null;
			string leistungsid;
			string Verbucht = null;
			string MwstArt = null;
			string RelationID;
			string LeistungsServiceID;
			string MwstID;
			string Anzahl_Text;
			// Despite its name this holds the trimmed Vorgang ID. It is the VorgangID parameter
			// for the date lookup and for the bank statement lookup.
			LeistungsText = SysUtils.Trim(this.ELeistungVorgang_ID.Text);
			// With no entry selected, no field or row changes and Verbucht stays null.
			if (this.LBLeistungServiceentgelt.ItemIndex != -1)
			{
				LeistungsServiceID = this.LBLeistungServiceentgelt.Items[this.LBLeistungServiceentgelt.ItemIndex];
				// The amount is everything after '°'. If there is no '°', IndexOf returns -1, so
				// the substring starts at 0 and the whole entry must parse as a number later.
				Betrag_Eingabe = LeistungsServiceID.Substring(LeistungsServiceID.IndexOf('°') + 1);
				// The fee ID is exactly three characters after '|'. For example, "Porto|007°12,50"
				// gives "007" and the amount "12,50". If fewer than three characters follow,
				// Substring throws ArgumentOutOfRangeException.
				leistungsid = LeistungsServiceID.Substring(LeistungsServiceID.IndexOf('|') + 1, 3);
				//Versteckter Teil des Strings ** Für die Kontrollrechnung;
				Leistung_Summe_String = this.ELeistungGebuehr.Text;
				Service_Mwst_Text = SysUtils.Trim(this.EServiceMwSt.Text);
				// An empty VAT field counts as 0 so the subtraction below can parse it.
				if (string.IsNullOrEmpty(Service_Mwst_Text)) Service_Mwst_Text = "0";
				
				// Zero defaults keep the arithmetic and the later ref call working when no link
				// row matches.
				Betrag3 = "0";
				Betrag4_Pruefung = "0";
				Betrag2 = "0";
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// Joins the link row to its fee definition for this fee ID and the current
				// Leistung. The columns are read by position: 0 is the stored VAT, 2 the
				// consideration percentage, 3 the booked flag, 4 the link key.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_MWST\", \"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\",\"VORGANG_SERVICE_RELATION\".\"VERBUCHT\",\"VORGANG_SERVICE_RELATION\".\"VORGANG_SERVICE_RELATION_ID_PK\" ");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("from \"VORGANG_SERVICE_RELATION\",\"LEISTUNG_SERVICEENTGELT\" where (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\"=\"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\") and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\"=:LeistungsID"
				+ " and \"LEISTUNG_ID_FK\"=:LeistungID"
				+ ")");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LeistungsID").Value = SysUtils.Trim(leistungsid);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LeistungID").Value = SysUtils.Trim(this.ELeistungLeistung_ID.Text);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;  
				// Betrag3 first takes the stored VAT. The block below, guarded by the same row
				// count, then overwrites it with a recalculated value.
				if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0) Betrag3 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
				Berueck = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text);
				// Verbucht holds the VERBUCHT flag. Its value "X" decides at the end
				// whether a reversal posting is started.
				Verbucht = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text);
				// RelationID holds the relation primary key. The delete below uses it, so only this
				// one fee link is removed.
				RelationID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[4].Text);
				// The VAT is recalculated only when a link row exists. Otherwise Betrag3 keeps the
				// default set above.
				if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
				{
					// Reads the VAT type (VOLL, HALB or KEINE) and the consideration percentage
					// from the fee definition alone. Berueck is overwritten from the same column.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false; 
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"MWST_SATZ\",\"PRO_BERUECKSICHTIGEN\" from \"LEISTUNG_SERVICEENTGELT\" where \"LEISTUNG_SERVICEENTGELT_ID_PK\"=:LeistungsID");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LeistungsID").Value = SysUtils.Trim(leistungsid);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					MwstArt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
					Berueck = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// The Vorgang date decides which VAT rate set applies.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"DATUM\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VorgangID");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = LeistungsText;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					Datumz = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// Takes the highest MWST_SAETZE key among rows dated on or before the Vorgang
					// date. The next query reads both rates from that row.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"MWST_ID_PK\") from \"MWST_SAETZE\" where \"DATUM\" <= :Datum");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Datum").Value = Datumz;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;  
					MwstID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select\"MWST_VOLL\",\"MWST_HALB\" from \"MWST_SAETZE\" where \"MWST_ID_PK\" = :MwstID");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MwstID").Value = MwstID;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;  
					// MwstArt picks the column: VOLL reads field 0, HALB reads field 1, KEINE
					// gives 0.
					if (MwstArt == "VOLL")
					{
						Mwst_3_Satz = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
					}
					else if (MwstArt == "HALB")
					{
						Mwst_3_Satz = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
					}
					else if (MwstArt == "KEINE")
					{
						Mwst_3_Satz = "0";
					}
					// Only the considered share of the amount carries VAT. For example, 50 with
					// Berueck 80 gives 50 * 80 / 100 = 40.
					Betrag1 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag_Eingabe) * SysUtils.StrToFloat(Berueck) / 100.0);
					// Extracts the VAT contained in a gross amount. With a rate of 19, 40 * 19 /
					// 119 ≈ 6.39.
					Betrag3 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag1) * SysUtils.StrToFloat(Mwst_3_Satz) / (100.0 + SysUtils.StrToFloat(Mwst_3_Satz)));
				}

				// The entry is removed only after all its data has been read, since ItemIndex no
				// longer points to it afterwards.
				this.LBLeistungServiceentgelt.DeleteSelected();
				if (string.IsNullOrEmpty(SysUtils.Trim(Leistung_Summe_String))) Leistung_Summe_String = "0";
				// The new fee total is the old total minus the removed amount. For example, 120 -
				// 50 gives 70, which is shown as "70,00" after the trimmed %8.2f format.
				NeuePosition = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Leistung_Summe_String)) - SysUtils.StrToFloat(SysUtils.Trim(Betrag_Eingabe))); 
// Rest Betrag
				this.ELeistungGebuehr.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
					SysUtils.StrToFloat(NeuePosition)
				}));
				// An empty or zero quantity is treated as 1 and written back, so the
				// multiplications below never give 0.
				Anzahl_Text = SysUtils.Trim(this.ELeistungAnzahl.Text);
				if (string.IsNullOrEmpty(Anzahl_Text) ||
					Anzahl_Text == "0")
				{
					Anzahl_Text = "1";
					this.ELeistungAnzahl.Text = "1";
				}
				// A non-pauschal Leistung removes VAT and amount once per unit, so 6.39 at
				// quantity 2 takes 12.78 off the VAT field. A pauschal Leistung removes them only
				// once.
				if (!this.CBLeistungPauschal.Checked)
				{
					Mwst_Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
						SysUtils.StrToFloat(Betrag3) * SysUtils.StrToFloat(Anzahl_Text)
					}));
					Betrag4_Pruefung = Mwst_Text;
					Betrag2 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag_Eingabe) * SysUtils.StrToFloat(Anzahl_Text));
					// The service VAT field is reduced by the removed VAT, for example 20.00 -
					// 12.78 = 7.22.
					this.EServiceMwSt.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
						SysUtils.StrToFloat(Service_Mwst_Text) - SysUtils.StrToFloat(Mwst_Text)
					})); // Ust-Summe je Leistung
				}
				else
				{
					Mwst_Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
						SysUtils.StrToFloat(Betrag3)
					}));
					Betrag4_Pruefung = Mwst_Text;
					Betrag2 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag_Eingabe));
					this.EServiceMwSt.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
						SysUtils.StrToFloat(Service_Mwst_Text) - SysUtils.StrToFloat(Mwst_Text)
					})); // Ust-Summe je Leistung
				}
				// Runs only when plus-VAT is checked and inclusive is not. In that case the total
				// price here is the fee total plus the unit price, scaled by quantity as the two
				// pauschal boxes decide.
				if ((!(this.CBLeistungInklusiveMwSt.Checked)) && (this.CBLeistungPlusMwSt.Checked))
				{
					Mwst_Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
						SysUtils.StrToFloat(Betrag3)
					})); // Ust-Summe je Leistung
					Betrag4 = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
						SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text)
					}));
					// There are four cases from the two pauschal boxes. Quantity multiplies the
					// fee total whenever the Leistung is not pauschal, and it multiplies the unit
					// price only when neither box is checked.
					if ((!(this.CBEPreisPauschal.Checked)) && (!(this.CBLeistungPauschal.Checked)))
					{
						Mwst_Text = SysUtils.FloatToStr(SysUtils.StrToFloat(Mwst_Text) * SysUtils.StrToFloat(Anzahl_Text)); // Ust-Summe je Leistung
						Betrag4_Pruefung = Mwst_Text;
						Betrag2 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag_Eingabe) * SysUtils.StrToFloat(Anzahl_Text));
						NeuePosition = SysUtils.FloatToStr(SysUtils.StrToFloat(NeuePosition) * SysUtils.StrToFloat(Anzahl_Text));
						Betrag4 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag4) * SysUtils.StrToFloat(Anzahl_Text));
					}
					if ((this.CBEPreisPauschal.Checked) && (!(this.CBLeistungPauschal.Checked)))
					{
						Mwst_Text = SysUtils.FloatToStr(SysUtils.StrToFloat(Mwst_Text) * SysUtils.StrToFloat(Anzahl_Text)); // Ust-Summe je Leistung
						Betrag4_Pruefung = Mwst_Text;
						Betrag2 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag_Eingabe) * SysUtils.StrToFloat(Anzahl_Text));
						NeuePosition = SysUtils.FloatToStr(SysUtils.StrToFloat(NeuePosition) * SysUtils.StrToFloat(Anzahl_Text));
						Betrag4 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag4));
					}
					if ((!(this.CBEPreisPauschal.Checked)) && (this.CBLeistungPauschal.Checked))
					{
						Mwst_Text = SysUtils.FloatToStr(SysUtils.StrToFloat(Mwst_Text)); // Ust-Summe je Leistung
						Betrag4_Pruefung = Mwst_Text;
						Betrag2 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag_Eingabe));
						NeuePosition = SysUtils.FloatToStr(SysUtils.StrToFloat(NeuePosition) * SysUtils.StrToFloat(Anzahl_Text));
						Betrag4 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag4));
					}
					if ((this.CBEPreisPauschal.Checked) && (this.CBLeistungPauschal.Checked))
					{
						Mwst_Text = SysUtils.FloatToStr(SysUtils.StrToFloat(Mwst_Text));
						Betrag4_Pruefung = Mwst_Text;
						Betrag2 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag_Eingabe));
						NeuePosition = SysUtils.FloatToStr(SysUtils.StrToFloat(NeuePosition));
						Betrag4 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag4));
					}
					// For example, fees 70 and unit price 30 at quantity 2 with no pauschal box
					// give 140 + 60 = 200.
					Leistung_Summe_String = SysUtils.FloatToStr(SysUtils.StrToFloat(NeuePosition) + SysUtils.StrToFloat(Betrag4));
					this.ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
						SysUtils.StrToFloat(Leistung_Summe_String)
					}));
				}

				// Komplett Loeschen
				if (!string.IsNullOrEmpty(SysUtils.Trim(this.ELeistungLeistung_ID.Text)))
				{
					// Removes only the one link row, matched by Leistung, fee ID and link key.
					// Nothing is deleted when the Leistung has no ID yet.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Delete from \"VORGANG_SERVICE_RELATION\" where \"LEISTUNG_ID_FK\"=:LeistungID"
				+ " and \"SERVICEENTGELT_ID_FK\"=:LeistungsID"
				+ " and \"VORGANG_SERVICE_RELATION_ID_PK\"=:RelationID");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LeistungID").Value = SysUtils.Trim(this.ELeistungLeistung_ID.Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LeistungsID").Value = SysUtils.Trim(leistungsid);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("RelationID").Value = RelationID;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
				}
				// The quantity default is applied again because the recalculation below reads the
				// field afresh.
				Anzahl_Text = SysUtils.Trim(this.ELeistungAnzahl.Text);
				if (string.IsNullOrEmpty(Anzahl_Text) ||
					Anzahl_Text == "0")
				{
					Anzahl_Text = "1";
					this.ELeistungAnzahl.Text = "1";
				}
				if (!string.IsNullOrEmpty(SysUtils.Trim(this.ELeistungEinzelpreis.Text)))
				{
					// Pos returns 0 when the unit price has no comma. In that case ",00" is
					// appended before parsing, so "30" becomes "30,00".
					a = Borland.Delphi.Units.System.Pos(",", SysUtils.Trim(this.ELeistungEinzelpreis.Text));
					if (a == 0)
					{
						this.ELeistungEinzelpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
							SysUtils.StrToFloat(SysUtils.Trim(this.ELeistungEinzelpreis.Text) + ",00")
						}));
						if (!this.CBEPreisPauschal.Checked)
						{
							Betrag4 = SysUtils.FloatToStr(SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text) * SysUtils.StrToFloat(Anzahl_Text));
						}
						else
						{
							Betrag4 = SysUtils.FloatToStr(SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text));
						};
					} 
					else
					{
						this.ELeistungEinzelpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
							SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text)
						}));
						if (!this.CBEPreisPauschal.Checked)
						{
							Betrag4 = SysUtils.FloatToStr(SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text) * SysUtils.StrToFloat(Anzahl_Text));
						}
						else
						{
							Betrag4 = SysUtils.FloatToStr(SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text));
						}
						// Only the branch with a comma rounds Betrag4 to two decimals here.
						Betrag4 = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
							SysUtils.StrToFloat(Betrag4)
						}));
					};
					// From here Mwst_Text holds the fee total, not a VAT value. For a non-pauschal
					// Leistung it is multiplied by quantity.
					if (!string.IsNullOrEmpty(this.ELeistungGebuehr.Text))
					{
						Mwst_Text = SysUtils.Trim(this.ELeistungGebuehr.Text);
						Service_Mwst_Text = SysUtils.Trim(this.EServiceMwSt.Text);
						if (!this.CBLeistungPauschal.Checked)
						{
							Mwst_Text = SysUtils.FloatToStr(SysUtils.StrToFloat(Mwst_Text) * SysUtils.StrToFloat(Anzahl_Text));
							Service_Mwst_Text = SysUtils.FloatToStr(SysUtils.StrToFloat(Service_Mwst_Text) * SysUtils.StrToFloat(Anzahl_Text));
						}
						else
						{
							Mwst_Text = SysUtils.FloatToStr(SysUtils.StrToFloat(this.ELeistungGebuehr.Text));
							Service_Mwst_Text = SysUtils.FloatToStr(SysUtils.StrToFloat(this.EServiceMwSt.Text));
						}
						// The total price is the fees plus the unit price part. A sum printed
						// without a comma gets ",00" appended before formatting.
						Leistung_Summe_String = SysUtils.Trim(SysUtils.FloatToStr(SysUtils.StrToFloat(Mwst_Text) + SysUtils.StrToFloat(Betrag4)));
						a = Borland.Delphi.Units.System.Pos(",", SysUtils.Trim(Leistung_Summe_String));
						if (a == 0)
						{
							Leistung_Summe_String = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
								SysUtils.StrToFloat(SysUtils.Trim(Leistung_Summe_String) + ",00")
							}));
						}
						this.ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
							SysUtils.StrToFloat(Leistung_Summe_String)
						}));
					} 
					else
					{
						this.ELeistungGesamtpreis.Text = SysUtils.Trim(Betrag4);
					};
					if (this.CBLeistungInklusiveMwSt.Checked)
					{
						Betrag4 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag4));
						// Splits the gross unit price part into net and VAT. For example, 119 at
						// 19 % gives a net of 100.00 and a VAT of 19.00. The total is the gross
						// plus the fees, and the plus-VAT field is zeroed.
						Leistung_Summe_String = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag4) * 100.0 / (100.0 + SysUtils.StrToFloat(this.ELeistungInklusiveMwSt1.Text)));
						Leistung_Summe_String = SysUtils.Format("%8.2f", new object[] {
							SysUtils.StrToFloat(Leistung_Summe_String)
						});
						Leistung_Summe_String = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag4) - SysUtils.StrToFloat(Leistung_Summe_String));
						this.ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
							SysUtils.StrToFloat(Leistung_Summe_String)
						}));
						this.ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
							SysUtils.StrToFloat(Betrag4) + SysUtils.StrToFloat(Mwst_Text)
						}));
						this.ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
							0.0
						}));
					}
					// Adds VAT on top. For example, 100 at 19 % gives 19.00, and the total is 119
					// plus the fees. When both boxes are checked this block runs last, so its
					// total is the one that stays.
					if (this.CBLeistungPlusMwSt.Checked)
					{
						Betrag4 = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag4));
						Leistung_Summe_String = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag4) * SysUtils.StrToFloat(this.ELeistungPlusMwSt1.Text) / 100.0);
						this.ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
							SysUtils.StrToFloat(Leistung_Summe_String)
						}));
						Leistung_Summe_String = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag4) + SysUtils.StrToFloat(Leistung_Summe_String));
						this.ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
							SysUtils.StrToFloat(Leistung_Summe_String) + SysUtils.StrToFloat(Mwst_Text)
						}));
						this.ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {
							0.0
						}));
					}
				}
			}

			// A reversal is started only for a link marked as booked. When nothing was selected,
			// Verbucht stays null and this block is skipped.
			if (Verbucht == "X")
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// TEXT is compared with the literal 'Serviceentgelt' written into the SQL. Only
				// the Vorgang ID is passed as a parameter.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSGABE\" from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"=:VorgangID"
			+ " and \"TEXT\"=" + "'" + "Serviceentgelt" + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(LeistungsText);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
				{
					// Receives the removed VAT (Betrag4_Pruefung), the removed amount (Betrag2),
					// the Vorgang ID, the consideration percentage, the VAT rate and the VAT type
					// as computed above.
					ServiceentgeltRueckbuchen.Units.ServiceentgeltRueckbuchen.Serviceentgelt_Rueckbuchen.NachbuchenAbzug(ref Betrag4_Pruefung,
					ref Betrag2,
					ref LeistungsText,
					ref Berueck,
					ref Mwst_3_Satz,
					 ref MwstArt);
				}
			}

		}
	}
}
