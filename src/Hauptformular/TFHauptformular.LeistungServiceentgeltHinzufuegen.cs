/*
 * Handles adding the service charge selected in a grid to the current service entry: it reads the
 * grid row, asks the user for an amount when the row has none, and adds that amount to the fee
 * field. It then looks up the VAT rate that was valid on the transaction's date and works out the
 * VAT contained in the charge. Two flat-rate checkboxes decide whether quantity scales the fee,
 * the VAT and the unit price. If a service ID exists, it stores a row in VORGANG_SERVICE_RELATION.
 * Finally it rebuilds the unit price, total, inclusive-VAT and plus-VAT fields.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using CrystalDecisions.Windows.Forms;
using Borland.Vcl.Units;
using Microsoft.Office.Interop.Word;

namespace Hauptformular
{
	public partial class TFHauptformular : TForm
	{
		/// <summary>
		/// Click handler that adds one service charge. Every step reads and writes form fields as
		/// text, so the running fee and VAT fields grow with each click. Amounts use a comma as
		/// decimal separator, as the ",00" suffixes and the comma-to-dot replacement for SQL
		/// parameters show.
		/// </summary>
		public void BitBtnLeistungServiceentgeltHinzufuegenClick(System.Object Sender)
		{
			int    position            = 0;
			bool   ja                  = true;
			string entgeltName         = "";
			string entgeltId           = "";
			string entgeltBetrag       = "";
			string mwstArt             = "";
			string prozentAnteil       = "";
			string gebuehr             = "";
			string vorgangId           = "";
			string serviceMwSt         = "";
			string betrag              = "";
			string summe               = "";
			string mwstSatz            = "";
			string mwstBetrag          = "";
			string mwstEinzeln         = "";
			string anzahl              = "";
			string datum               = "";
			string mwstId              = "";
			string basis               = "";
			string preis               = "";
			string anteilBetrag        = "";
			string gesamt              = "";
			string menge               = "";
			string teilMwSt            = "";
			string verbucht            = "";
			// Grid columns used: 0 is the charge ID, 1 its name, 2 its amount, 3 the VAT kind, 4
			// the percentage share that is subject to VAT.
			entgeltName         = DBGridLeistungServiceentgelt.get_Fields(1).Text;
			entgeltId           = DBGridLeistungServiceentgelt.get_Fields(0).Text;
			entgeltBetrag       = DBGridLeistungServiceentgelt.get_Fields(2).Text;
			mwstArt             = SysUtils.Trim(DBGridLeistungServiceentgelt.get_Fields(3).Text);
			prozentAnteil       = SysUtils.Trim(DBGridLeistungServiceentgelt.get_Fields(4).Text);
			gebuehr             = ELeistungGebuehr.Text;
			vorgangId           = SysUtils.Trim(ELeistungVorgang_ID.Text);
			serviceMwSt         = EServiceMwSt.Text;
			betrag              = SysUtils.Trim(DBGridLeistungServiceentgelt.get_Fields(2).Text);
			// A charge whose grid amount is "0" or blank has no fixed price, so the user must
			// enter one in a modal dialog.
			if(SysUtils.Trim(entgeltBetrag) == "0" || SysUtils.Trim(entgeltBetrag) == "")
			{
				// Both shared fields are read after the dialog closes, so they are cleared first
				// to keep a value from an earlier click from being reused.
				ServiceentgeltBetrag         = "";
				ServiceentgeltBetragAbbrechen         = "";
				ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe.Serviceentgeltname         = SysUtils.Trim(entgeltName);
				ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe.Left         = 600;
				ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe.Top         = 500;
				ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe.ShowModal();
				// Cancelling, or entering 0 or nothing, leaves the handler before anything is
				// added to the list, the fields or the database.
				if(ServiceentgeltBetragAbbrechen == "Abbrechen" || SysUtils.Trim(ServiceentgeltBetrag) == "0" || SysUtils.Trim(ServiceentgeltBetrag) == "")
				{
					return;
				}
				// The entered amount replaces both copies of the charge amount, so every later
				// step uses it.
				entgeltBetrag         = ServiceentgeltBetrag;
				betrag         = ServiceentgeltBetrag;
			}
			// List entry format is "name | id ° amount", e.g. "Parking | 7 ° 5,50".
			LBLeistungServiceentgelt.Items.Add(SysUtils.Trim(entgeltName) + " | " + SysUtils.Trim(entgeltId) + " ° " + SysUtils.Trim(entgeltBetrag));
			// Empty fee or VAT fields count as zero so that StrToFloat below gets a number.
			if(SysUtils.Trim(gebuehr) == "")
			{
				gebuehr         = "0";
			}
			if(serviceMwSt == "")
			{
				serviceMwSt         = "0";
			}
			mwstBetrag         = "0";
			// Running fee plus this charge, e.g. fee 10,00 and charge 5,50 give 15,5, shown as
			// 15,50. Format pads to width 8, hence the Trim.
			summe         = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(gebuehr)) + SysUtils.StrToFloat(SysUtils.Trim(entgeltBetrag)));
			ELeistungGebuehr.Text         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(summe)}));
			// A missing or zero quantity becomes 1, both locally and in the form field.
			anzahl         = SysUtils.Trim(ELeistungAnzahl.Text);
			if(anzahl == "" || anzahl == "0")
			{
				anzahl         = "1";
				ELeistungAnzahl.Text         = "1";
			}
			// The shared query is deactivated before each SQL change. Three lookups follow: the
			// transaction's date, the highest VAT-table ID whose DATUM is not after that date, and
			// the full and reduced rates of that row.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active         = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"DATUM\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VorgangId");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value         = vorgangId;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active         = true;
			datum         = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active         = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"MWST_ID_PK\") from \"MWST_SAETZE\" where \"DATUM\" <= :Datum");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Datum").Value         = datum;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active         = true;
			mwstId         = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active         = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select\"MWST_VOLL\",\"MWST_HALB\" from \"MWST_SAETZE\" where \"MWST_ID_PK\" = :MwstId");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MwstId").Value         = mwstId;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active         = true;
			// Only VOLL (column 0), HALB (column 1) and KEINE (rate 0) set a rate.
			if(mwstArt == "VOLL")
			{
				mwstSatz         = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			}
			else if(mwstArt == "HALB")
			{
				mwstSatz         = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
			}
			else if(mwstArt == "KEINE")
			{
				mwstSatz         = "0";
			}
			// basis is the charge amount and preis the unit price, each rounded to two decimals.
			basis         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(betrag)}));
			preis         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(ELeistungEinzelpreis.Text)}));
			// CBEPreisPauschal and CBLeistungPauschal are booleans, so exactly one of the four
			// branches below runs. CBLeistungPauschal unchecked scales the fee sum and the VAT by
			// quantity. CBEPreisPauschal unchecked scales the unit price.
			if(CBEPreisPauschal.Checked == false && CBLeistungPauschal.Checked == false)
			{
				basis         = SysUtils.FloatToStr(SysUtils.StrToFloat(basis));
				// Neither is flat-rate: fee sum, VAT and price are all multiplied by quantity.
				summe         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(summe) * SysUtils.StrToFloat(anzahl)}));
				// A plain string comparison, so text such as "100,0" takes the percentage branch,
				// which gives the same VAT for 100 percent.
				if(prozentAnteil == "100")
				{
					if(mwstSatz == "0")
					{
						mwstBetrag         = SysUtils.Trim("0,00");
						mwstEinzeln         = SysUtils.Trim("0,00");
					}
					else
					{
						// VAT contained in a gross amount: basis × rate / (100 + rate). E.g. 11,90
						// at 19 gives 1,90. mwstEinzeln keeps the per-unit value, and mwstBetrag
						// is then multiplied by quantity, so 3 units give 5,70.
						mwstBetrag         = SysUtils.FloatToStr(SysUtils.StrToFloat(basis) * SysUtils.StrToFloat(mwstSatz) / (100 + SysUtils.StrToFloat(mwstSatz)));
						mwstEinzeln         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag)}));
						mwstBetrag         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag) * SysUtils.StrToFloat(anzahl)}));
					}
				}
				else
				{
					// Only the given percentage of the charge carries VAT. E.g. 11,90 at 50
					// percent gives 5,95, which at 19 contains 0,95 VAT.
					anteilBetrag         = SysUtils.FloatToStr(SysUtils.StrToFloat(basis) * SysUtils.StrToFloat(prozentAnteil) / 100);
					mwstBetrag         = SysUtils.FloatToStr(SysUtils.StrToFloat(anteilBetrag) * SysUtils.StrToFloat(mwstSatz) / (100 + SysUtils.StrToFloat(mwstSatz)));
					mwstEinzeln         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag)}));
					mwstBetrag         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag) * SysUtils.StrToFloat(anzahl)}));
				}
				preis         = SysUtils.FloatToStr(SysUtils.StrToFloat(preis) * SysUtils.StrToFloat(anzahl));
			}
			// Both flat-rate: nothing is multiplied by quantity.
			if(CBEPreisPauschal.Checked == ja && CBLeistungPauschal.Checked == ja)
			{
				basis         = SysUtils.FloatToStr(SysUtils.StrToFloat(basis));
				summe         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(summe)}));
				if(prozentAnteil == "100")
				{
					if(mwstSatz == "0")
					{
						mwstBetrag         = SysUtils.Trim("0,00");
						mwstEinzeln         = SysUtils.Trim("0,00");
					}
					else
					{
						mwstBetrag         = SysUtils.FloatToStr(SysUtils.StrToFloat(basis) * SysUtils.StrToFloat(mwstSatz) / (100 + SysUtils.StrToFloat(mwstSatz)));
						mwstEinzeln         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag)}));
						mwstBetrag         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag)}));
					}
				}
				else
				{
					anteilBetrag         = SysUtils.FloatToStr(SysUtils.StrToFloat(basis) * SysUtils.StrToFloat(prozentAnteil) / 100);
					mwstBetrag         = SysUtils.FloatToStr(SysUtils.StrToFloat(anteilBetrag) * SysUtils.StrToFloat(mwstSatz) / (100 + SysUtils.StrToFloat(mwstSatz)));
					mwstEinzeln         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag)}));
					mwstBetrag         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag)}));
				}
				preis         = SysUtils.FloatToStr(SysUtils.StrToFloat(preis));
			}
			// Only the unit price is flat-rate: fee sum and VAT scale with quantity, the price
			// does not.
			if(CBEPreisPauschal.Checked == ja && CBLeistungPauschal.Checked == false)
			{
				basis         = SysUtils.FloatToStr(SysUtils.StrToFloat(basis));
				summe         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(summe) * SysUtils.StrToFloat(anzahl)}));
				if(prozentAnteil == "100")
				{
					if(mwstSatz == "0")
					{
						mwstBetrag         = SysUtils.Trim("0,00");
						mwstEinzeln         = SysUtils.Trim("0,00");
					}
					else
					{
						mwstBetrag         = SysUtils.FloatToStr(SysUtils.StrToFloat(basis) * SysUtils.StrToFloat(mwstSatz) / (100 + SysUtils.StrToFloat(mwstSatz)));
						mwstEinzeln         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag)}));
						mwstBetrag         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag) * SysUtils.StrToFloat(anzahl)}));
					}
				}
				else
				{
					anteilBetrag         = SysUtils.FloatToStr(SysUtils.StrToFloat(basis) * SysUtils.StrToFloat(prozentAnteil) / 100);
					mwstBetrag         = SysUtils.FloatToStr(SysUtils.StrToFloat(anteilBetrag) * SysUtils.StrToFloat(mwstSatz) / (100 + SysUtils.StrToFloat(mwstSatz)));
					mwstEinzeln         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag)}));
					mwstBetrag         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag) * SysUtils.StrToFloat(anzahl)}));
				}
				preis         = SysUtils.FloatToStr(SysUtils.StrToFloat(preis));
			}
			// Only the service is flat-rate: fee sum and VAT stay unscaled while the price is
			// multiplied by quantity.
			if(CBEPreisPauschal.Checked == false && CBLeistungPauschal.Checked == ja)
			{
				basis         = SysUtils.FloatToStr(SysUtils.StrToFloat(basis));
				summe         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(summe)}));
				if(prozentAnteil == "100")
				{
					if(mwstSatz == "0")
					{
						mwstBetrag         = SysUtils.Trim("0,00");
						mwstEinzeln         = SysUtils.Trim("0,00");
					}
					else
					{
						mwstBetrag         = SysUtils.FloatToStr(SysUtils.StrToFloat(basis) * SysUtils.StrToFloat(mwstSatz) / (100 + SysUtils.StrToFloat(mwstSatz)));
						mwstEinzeln         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag)}));
						mwstBetrag         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag)}));
					}
				}
				else
				{
					anteilBetrag         = SysUtils.FloatToStr(SysUtils.StrToFloat(basis) * SysUtils.StrToFloat(prozentAnteil) / 100);
					mwstBetrag         = SysUtils.FloatToStr(SysUtils.StrToFloat(anteilBetrag) * SysUtils.StrToFloat(mwstSatz) / (100 + SysUtils.StrToFloat(mwstSatz)));
					mwstEinzeln         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag)}));
					mwstBetrag         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag)}));
				}
				preis         = SysUtils.FloatToStr(SysUtils.StrToFloat(preis) * SysUtils.StrToFloat(anzahl));
			}
			// Adds this charge's total VAT to the running service VAT field.
			EServiceMwSt.Text         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(serviceMwSt) + SysUtils.StrToFloat(mwstBetrag)}));
			// The quantity stored with the relation is the form quantity, or 1 for a flat-rate
			// service.
			if(CBLeistungPauschal.Checked == false)
			{
				basis         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(mwstBetrag) * SysUtils.StrToFloat(anzahl)}));
				gesamt         = SysUtils.FloatToStr(SysUtils.StrToFloat(summe) + SysUtils.StrToFloat(preis));
				menge         = anzahl;
			}
			else
			{
				gesamt         = SysUtils.FloatToStr(SysUtils.StrToFloat(summe) + SysUtils.StrToFloat(preis));
				menge         = "1";
			}
			gesamt         = SysUtils.FloatToStr(SysUtils.StrToFloat(summe) + SysUtils.StrToFloat(preis));
			// Total price shown is fee sum plus price, e.g. 15,50 + 20 gives 35,50.
			ELeistungGesamtpreis.Text         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(gesamt)}));
			// The relation row can only be stored once a service ID is present. Otherwise the
			// charge appears only in the list and the fields.
			if(SysUtils.Trim(ELeistungLeistung_ID.Text) != "")
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// ExecSQL is used because INSERT returns no rows. ENTGELT is the unit amount, and
				// SERVICEENTGELT_MWST is the rounded per-unit VAT, not the quantity total.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Insert into \"VORGANG_SERVICE_RELATION\" (\"LEISTUNG_ID_FK\",\"SERVICEENTGELT_ID_FK\",\"ENTGELT\",\"SERVICEENTGELT_MWST\",\"ANZAHL\",\"VERBUCHT\")");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("VALUES (:LeistungId,:ServiceentgeltId,:Entgelt,:ServiceentgeltMwSt,:Anzahl,:Verbucht)");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LeistungId").Value         = SysUtils.Trim(ELeistungLeistung_ID.Text);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ServiceentgeltId").Value         = SysUtils.Trim(entgeltId);
				// Commas become dots so the database receives a dot-separated decimal string.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Entgelt").Value         = entgeltBetrag.Replace(',', '.');
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ServiceentgeltMwSt").Value         = mwstEinzeln.Replace(',', '.');
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Anzahl").Value         = menge.Replace(',', '.');
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Verbucht").Value         = verbucht;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
			}
			anzahl         = SysUtils.Trim(ELeistungAnzahl.Text);
			if(anzahl == "" || anzahl == "0")
			{
				anzahl         = "1";
				ELeistungAnzahl.Text         = "1";
			}
			// The remaining steps rebuild the price fields from the unit price text, so they run
			// only when a unit price was entered.
			if(SysUtils.Trim(ELeistungEinzelpreis.Text) != "")
			{
				// Pos returns 0 when the text has no comma. A whole number such as "20" is then
				// made "20,00" before formatting.
				position         = Borland.Delphi.Units.System.Pos(",",SysUtils.Trim(ELeistungEinzelpreis.Text));
				if(position == 0)
				{
					ELeistungEinzelpreis.Text         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(SysUtils.Trim(ELeistungEinzelpreis.Text) + ",00")}));
					if(CBEPreisPauschal.Checked == false)
					{
						// Price is unit price times quantity unless the unit price is flat-rate.
						preis         = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungEinzelpreis.Text) * SysUtils.StrToFloat(anzahl));
					}
					else
					{
						preis         = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungEinzelpreis.Text));
					}
				}
				else
				{
					ELeistungEinzelpreis.Text         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(ELeistungEinzelpreis.Text)}));
					if(CBEPreisPauschal.Checked == false)
					{
						preis         = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungEinzelpreis.Text) * SysUtils.StrToFloat(anzahl));
					}
					else
					{
						preis         = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungEinzelpreis.Text));
					}
					preis         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(preis)}));
				}
				// ELeistungGebuehr already holds the fee sum including this charge, set earlier in
				// the handler.
				if(ELeistungGebuehr.Text != "")
				{
					basis         = SysUtils.Trim(ELeistungGebuehr.Text);
					serviceMwSt         = SysUtils.Trim(EServiceMwSt.Text);
					if(CBLeistungPauschal.Checked == false)
					{
						// Fee is scaled by quantity unless the service is flat-rate. E.g. fee
						// 15,50 and 2 units give 31.
						basis         = SysUtils.FloatToStr(SysUtils.StrToFloat(basis) * SysUtils.StrToFloat(anzahl));
						serviceMwSt         = SysUtils.FloatToStr(SysUtils.StrToFloat(serviceMwSt) * SysUtils.StrToFloat(anzahl));
					}
					else
					{
						basis         = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungGebuehr.Text));
						serviceMwSt         = SysUtils.FloatToStr(SysUtils.StrToFloat(EServiceMwSt.Text));
					}
					// Total = fee part + price. A result without a comma gets ",00" appended
					// before formatting.
					gesamt         = SysUtils.Trim(SysUtils.FloatToStr(SysUtils.StrToFloat(basis) + SysUtils.StrToFloat(preis)));
					position         = Borland.Delphi.Units.System.Pos(",",SysUtils.Trim(gesamt));
					if(position == 0)
					{
						gesamt         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(SysUtils.Trim(gesamt) + ",00")}));
					}
					ELeistungGesamtpreis.Text         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(gesamt)}));
				}
				else
				{
					// With no fee, the total is just the price.
					ELeistungGesamtpreis.Text         = SysUtils.Trim(preis);
				}
				// Inclusive VAT: net = price × 100 / (100 + rate), rounded to two decimals, and
				// VAT = price − net. E.g. 119 at 19 gives net 100,00 and VAT 19,00. The total is
				// price plus fee, and the plus-VAT field is zeroed.
				if(CBLeistungInklusiveMwSt.Checked == ja)
				{
					preis         = SysUtils.FloatToStr(SysUtils.StrToFloat(preis));
					teilMwSt         = SysUtils.FloatToStr(SysUtils.StrToFloat(preis) * 100 / (100 + SysUtils.StrToFloat(ELeistungInklusiveMwSt1.Text)));
					teilMwSt         = SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(teilMwSt)});
					teilMwSt         = SysUtils.FloatToStr(SysUtils.StrToFloat(preis) - SysUtils.StrToFloat(teilMwSt));
					ELeistungInklusiveMwSt2.Text         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(teilMwSt)}));
					ELeistungGesamtpreis.Text         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(preis) + SysUtils.StrToFloat(basis)}));
					ELeistungPlusMwSt2.Text         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {0.0}));
				}
				// Plus VAT: VAT = price × rate / 100, e.g. 100 at 19 gives 19. The total is price
				// plus VAT plus fee, and the inclusive field is zeroed. This block runs after the
				// inclusive one, so its values win when both boxes are checked.
				if(CBLeistungPlusMwSt.Checked == ja)
				{
					preis         = SysUtils.FloatToStr(SysUtils.StrToFloat(preis));
					teilMwSt         = SysUtils.FloatToStr(SysUtils.StrToFloat(preis) * SysUtils.StrToFloat(ELeistungPlusMwSt1.Text) / 100);
					ELeistungPlusMwSt2.Text         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(teilMwSt)}));
					betrag         = SysUtils.FloatToStr(SysUtils.StrToFloat(preis) + SysUtils.StrToFloat(teilMwSt));
					ELeistungGesamtpreis.Text         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {SysUtils.StrToFloat(betrag) + SysUtils.StrToFloat(basis)}));
					ELeistungInklusiveMwSt2.Text         = SysUtils.Trim(SysUtils.Format("%8.2f",new object[] {0.0}));
				}
			}
		}
	}
}
