/*
 * Loads the bank statement line selected in the bookkeeping grids into the statement detail view
 * and computes the payment summary for the booking (Vorgang) or cash sale that line refers to. The
 * handler first switches the view flags, locks the inputs when editing is off, and blanks every
 * field. When the statement dataset is open and has rows, it takes the bank, statement and Vorgang
 * ids from the current grid rows. It then runs a chain of queries: the tax rate lists, the latest
 * balance, the statement detail row, the customer, service fees, prices, receipts and Inkasso
 * amounts. Most lookups go through the shared DataModule1.ADOQAllgemain query, so each result is
 * copied into a local or an edit before the next query replaces it. A final step keyed on the
 * document number overwrites the payment figures with cash-sale data.
 */
using System;
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
namespace Hauptformular
{
	using Datenmodul.Units;

	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		/// <summary>
		/// Runs as a show handler. It takes no input besides the current rows of
		/// DBGridBuchhaltungBank and DBGridBankAuszug and the datasets in DataModule1, and it
		/// writes only to form controls. Amounts stay strings throughout; SysUtils.StrToFloat and
		/// FloatToStr convert them for each addition or subtraction.
		/// </summary>
		public void TSBuchhaltungAuszugShow(Object Sender)
		{
		   // Stays true and is used only as the value that ADODSBankAuszug.Active is compared
		   // with.
		   bool istAktiv;
		   int prozentPos;
		   string sqlTeil1 = String.Empty;
		   string sqlTeil2 = String.Empty;
		   string sqlTeil3 = String.Empty;
		   string bankId = String.Empty;
		   string auszugId = String.Empty;
		   string vorgangId = String.Empty;
		   string letzteAuszugId = String.Empty;
		   string kundeId = String.Empty;
		   string kontoKennung = String.Empty;
		   string zahlungKundeKonto = String.Empty;
		   string vorgangKundeId = String.Empty;
		   string entgeltPosition = String.Empty;
		   string entgeltSumme = String.Empty;
		   string entgelt = String.Empty;
		   string anzahl = String.Empty;
		   // Starts as "0" so that the later arithmetic has a number to parse when no price sum is
		   // read. The "0" starting values of the other sums below serve the same purpose.
		   string gesamtpreis = "0";
		   string letzterVorgangAuszug = String.Empty;
		   string kundenzahlungKonto = String.Empty;
		   string einnahme = String.Empty;
		   string einnahmenSumme = "0";
		   string ausgabe = String.Empty;
		   string ausgabenSumme = "0";
		   string zahlungErhalten = "0";
		   string zahlungsartId = String.Empty;
		   string inkassoBetrag = "0";
		   // Its starting value "0" also works as a marker. If no Inkasso row changes the total,
		   // the fee deduction further down is skipped.
		   string inkassoSumme = "0";
		   string restbetrag = "0";
		   string police = String.Empty;
		   string anzahlung = String.Empty;
		   string restzahlung = String.Empty;
					
			// Clears every other view flag and sets Auszug_Detail to true, so Auszug_Detail is the
			// only flag raised after this block.
			istAktiv = true;
			Filiale = false;
			Kunde_Detail = false;
			Kunde_AP = false;
			Kunde_Notiz = false;
			Unterkunft = false;
			Termin = false;
			Vorgang = false;
			Veranstalter_AP = false;
			Veranstalter = false;
			Veranstalter_Detail = false;
			Bank = false;
			Auszug_Detail = true;
			Parameter = false;
			Kunde_Liste = false;
			Vorgang_Liste = false;
			Vorgang_Leistung = false;
			VorgangReisende = false;
			Veranstalter_Liste = false;
			Veranstalter_Prov = false;
			LeistungsartDetail = false;
			ReisezielDetail = false;
			UntekunftListe = false;
			Leistung_Liste = false;
			Mitarbeiter_Liste = false;
			Kontenrahmen = false;
			AuszugListe = false;
			startpanel = false;
			TerminVorgangAnzeigen = false;
			KundeVorgangAnzeigen = false;
			VorgangAnzeigen = false;
			Barverkauf = false;
			Serviceentgelt = false;
			Mitarbeiter_Detail = false;
			Barverkauf_Liste = false;
			KontorahmenKategorie = false;
			VorgangAbbrechen = false;
			Abfahrt_Liste = false;
			Abfahrt_Detail = false;
			BankKontoNr = false;
			ParamUStVoll = false;
			ParamUStHalb = false;
			ParamEntgelt100 = false;
			ParamEntgelt25 = false;
			ParamEntgelt5 = false;
			ParamEntgeltSteuerfrei = false;
			ParamUmbuchungskonto = false;
			// Shows the bank name from column 2 of the bank grid's current row.
			LAuszugBankname.Caption =SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(2).Text);
			// Only disables the inputs. When AuszugBearbeiten is true, the Enabled state is left
			// as it already is.
			if (AuszugBearbeiten == false)
			{
				EAuszug.Enabled = false;
				EAuszugAuszugNR.Enabled = false;
				EAuszugBlatt.Enabled = false;
				EAuszugVorgang.Enabled = false;
				EAuszugKonto1_1.Enabled = false;
				EAuszugKonto1_2.Enabled = false;
				EAuszugKonto1_3.Enabled = false;
				EAuszugKonto2_1.Enabled = false;
				EAuszugKonto2_2.Enabled = false;
				EAuszugKonto2_3.Enabled = false;
				EAuszugDocumentNR.Enabled = false;
				EAuszugNotiz.Enabled = false;
				EAuszugText.Enabled = false;
				ComBAuszugArt.Enabled = false;
				EAuszugZahlung.Enabled = false;
				IAuszugVorgangNR.Enabled = false;
				IAuszugKonto1.Enabled = false;
				IAuszugKonto2.Enabled = false;
				IAuszugDocumentNR.Enabled = false;
				ComBAuszugArt2.Enabled = false;
				EAuszugProvKontoNR.Enabled = false;
				EAuszugProv.Enabled = false;
				EAuszugProvEUR.Enabled = false;
			}
			// Resets every field before anything is loaded, so a statement without a customer,
			// provision or Vorgang shows no values left over from the previously displayed line.
			EAuszugKonto1_1.Text = "";
			EAuszugKonto1_2.Text = "";
			EAuszugKonto1_3.Text = "";
			EAuszugKonto2_1.Text = "";
			EAuszugKonto2_2.Text = "";
			EAuszugKonto2_3.Text = "";
			EAuszugDocumentNR.Text = "";
			EAuszugNotiz.Text = "";
			EAuszugText.Text = "";
			EAuszugZahlung.Text = "0";
			EAuszugProvKontoNR.Text = "";
			EAuszugProvKontoName.Text = "";
			EAuszugProvKontoPro.Text = "0";
			EAuszugProv.Text = "0,00";
			EAuszugProvEUR.Text = "0,00";
			EAuszugKontoMwstEUR.Text = "0,00";
			EAuszugProvNetto.Text = "0,00";
			ComBAuszugArt.Text = "Einnahmen";
			EAuszugProvNetto.Text = "0,00";
			EAuszugZahlung.Text = "0,00";
			DBEAuszugAnrede.Text = "";
			DBEAuszugTitel.Text = "";
			DBEAuszugName.Text = "";
			DBEAuszugVorname.Text = "";
			DBEAuszugKDNR.Text = "";
			ESteuerEur.Text = "0";
			DBEAuszugVeranstalterZahlung.Text = "0,00";
			DBEAuszugVeranstalterRestzahlung.Text = "0,00";
			// Everything below needs the statement dataset to be open. If it is not, only the bank
			// id is written into EAuszugBank_ID at the end of the method.
			if (Datenmodul.DataModule1.ADODSBankAuszug.Active == istAktiv)
			{
				// Shows the pattern used for every lookup in this method: deactivate, clear the
				// SQL, add the text, set the parameters, then activate. Skipping the deactivation
				// would leave the earlier statement open, and the new SQL would not take effect.
				Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"MWST_VOLL\",\"MWST_HALB\" from \"MWST_SAETZE\" order by \"DATUM\" ASC");
				Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				// Both tax combos are rebuilt from scratch. With rows A and B in MWST_SAETZE, the
				// order is USt A-full, USt A-half, USt B-full, USt B-half, USt 0%, followed by the
				// same six entries with the VSt prefix.
				ComBSteuer.Items.Clear();
				ComBSteuerProv.Items.Clear();
				while (!(Datenmodul.DataModule1.ADOQAllgemain.Eof))
				{
					ComBSteuer.Items.Add("USt. "+SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)+"%");
					ComBSteuer.Items.Add("USt. "+SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)+"%");
					ComBSteuerProv.Items.Add("USt. "+SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)+"%");
					ComBSteuerProv.Items.Add("USt. "+SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)+"%");
					Datenmodul.DataModule1.ADOQAllgemain.Next();
				}
				ComBSteuer.Items.Add("USt. 0%");
				ComBSteuerProv.Items.Add("USt. 0%");
				// Rewinds the query so that the second pass can read the same rows again to build
				// the VSt entries.
				Datenmodul.DataModule1.ADOQAllgemain.First();
				while (!(Datenmodul.DataModule1.ADOQAllgemain.Eof))
				{
					ComBSteuer.Items.Add("VSt. "+SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)+"%");
					ComBSteuer.Items.Add("VSt. "+SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)+"%");
					ComBSteuerProv.Items.Add("VSt. "+SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)+"%");
					ComBSteuerProv.Items.Add("VSt. "+SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)+"%");
					Datenmodul.DataModule1.ADOQAllgemain.Next();
				}
				ComBSteuer.Items.Add("VSt. 0%");
				ComBSteuerProv.Items.Add("VSt. 0%");
				Datenmodul.DataModule1.ADOQAllgemain.Last();
				// The default selection is the output-tax entry built from the last MWST_SAETZE
				// row. That row is the newest by DATUM, because the query sorts ascending.
				ComBSteuer.Text = "USt. "+SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)+"%";
				ComBSteuerProv.Text = "USt. "+SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)+"%";
				// Compares the row count as text with "0". An empty statement dataset goes to the
				// else branch, which puts zero amounts and today's date into the view.
				if (Borland.Delphi.Units.System.CompareStr(SysUtils.IntToStr(Datenmodul.DataModule1.ADODSBankAuszug.RecordCount), "0") != 0)
				{
					// Column 1 of the bank grid and columns 0 and 4 of the statement grid give the
					// bank id, the statement id and the Vorgang id. These must be read before any
					// query moves the grid datasets.
					bankId = DBGridBuchhaltungBank.get_Fields(1).Text;
					auszugId = DBGridBankAuszug.get_Fields(0).Text;
					vorgangId = SysUtils.Trim(DBGridBankAuszug.get_Fields(4).Text);
					// The combo text is split into rate and tax kind. System.Pos is 1-based. For
					// "USt. 19%", Pos gives 8, so Substring(4, 3) is " 19", which trims to "19",
					// and Substring(0, 4) is "USt.". The rate must therefore start at character 5,
					// after a 4-character prefix and a space.
					prozentPos = Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(ComBSteuer.Text));
					ESteuerPro.Text = SysUtils.Trim(SysUtils.Trim(ComBSteuer.Text).Substring(4, prozentPos-5));
					ESteuerart.Text = SysUtils.Trim(SysUtils.Trim(ComBSteuer.Text).Substring(0, 4));
					// Same split for the provision combo. It gives the same result as above,
					// because both combos were set to the same text.
					prozentPos = Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(ComBSteuerProv.Text));
					ESteuerProProv.Text = SysUtils.Trim(SysUtils.Trim(ComBSteuerProv.Text).Substring(4, prozentPos-5));
					ESteuerartProv.Text = SysUtils.Trim(SysUtils.Trim(ComBSteuerProv.Text).Substring(0, 4));
					Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// Takes the highest statement id of this bank as the latest statement. Its
					// SALDO is then used for both the current balance and the preview label.
					Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") from \"BANK_AUSZUG\" where \"BANK_ID_FK\"=:BankId");
					Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BankId").Value = bankId;
					Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					letzteAuszugId = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
					Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=:AuszugId");
					Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("AuszugId").Value = letzteAuszugId;
					Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					// Formatting with "%10.2f" pads to width 10, and Trim removes the padding. For
					// example, 1234.5 becomes "1234,50". Comparisons elsewhere in this method
					// against "0,00" only match when Format uses a comma as the decimal separator.
					LAktuellerSaldo.Caption = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))}));
					LSaldovorschau.Caption = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))}));
					// The three parts are concatenated without separators. This works because
					// sqlTeil2 ends with ")" and sqlTeil3 begins with "and". The field indexes
					// read below follow this column order: 6 is the account number, 7 the account
					// name, 8 the account rate, 9 BETRAG, 10 ART, 11 POLICE, 14 to 18 the
					// provision and tax columns, 19 KD_ID_FK and 20 BELEG_NR. Adding or moving a
					// column shifts every index after it.
					sqlTeil1 = "Select \"AUSZUG_ID_PK\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"DATUM\", \"BANK_ID_FK\", \"VORGANG_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"BANK_KONTENRAHMEN\".\"NAME\", \"BANK_KONTENRAHMEN\".\"MWST_PRO\", \"BETRAG\", \"BANK_KONTENRAHMEN\".\"ART\",\"POLICE\",\"BANK_AUSZUG\".\"NOTIZ\",\"TEXT\",";
					sqlTeil2 = "\"PROV_PRO\",\"PROV_EUR\",\"BANK_AUSZUG\".\"MWST_PRO\",\"MWST_EUR\",\"NETTO\",\"KD_ID_FK\",\"BELEG_NR\" From \"BANK_AUSZUG\",\"BANK_KONTENRAHMEN\" where (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\" = \"BANK_KONTENRAHMEN\".\"KONTO_NR\")";
					sqlTeil3 = "and (\"AUSZUG_ID_PK\"= :AuszugId)";
					Datenmodul.DataModule1.ADODSAuszugDetail.Active = false;
					Datenmodul.DataModule1.ADODSAuszugDetail.CommandText = sqlTeil1+sqlTeil2+sqlTeil3;
					Datenmodul.DataModule1.ADODSAuszugDetail.Parameters.ParamByName("AuszugId").Value = SysUtils.Trim(auszugId);
					Datenmodul.DataModule1.ADODSAuszugDetail.Active = true;
					// Column 19 is the customer id of the statement line. An empty value leaves
					// the customer fields blank, as they were reset above.
					kundeId = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(19).Text);
					if (Borland.Delphi.Units.System.CompareStr(kundeId, "") != 0)
					{
						Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// Inner joins on salutation and title mean a customer only returns a row
						// when both ANREDE and TITEL match entries in their lookup tables.
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"KUNDEN_TITEL\".\"KUNDEN_TITEL\" from \"KUNDE\",\"KUNDEN_ANREDE\",\"KUNDEN_TITEL\" where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")");
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(" and (\"KUNDE\".\"TITEL\"=\"KUNDEN_TITEL\".\"KUNDEN_TITEL_ID_PK\") and (\"KUNDE\".\"KD_ID_PK\"=:KundeId)");
						Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KundeId").Value = kundeId;
						Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						DBEAuszugKDNR.Text = SysUtils.Trim(kundeId);
						// "Auswahl" is shown as an empty salutation; every other value is shown
						// trimmed. The title is handled the same way below.
						if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text), "Auswahl") == 0)
						{
							DBEAuszugAnrede.Text = "";
						}
						else
						{
							DBEAuszugAnrede.Text = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
						}
						if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text), "Auswahl") == 0)
						{
							DBEAuszugTitel.Text = "";
						}
						else
						{
							DBEAuszugTitel.Text = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
						}
						DBEAuszugName.Text = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
						DBEAuszugVorname.Text = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
					}
					// Only the first character of the account number is kept. It decides which set
					// of fields receives the account data.
					kontoKennung = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(6).Text);
					kontoKennung = kontoKennung.Substring(0, 1);
					Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// Reads the customer-payment account from parameter row 1. The branch below
					// compares the statement's account against it.
					Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_KUNDE_ID_FK\" from \"VERWALTUNG_PARAMETER\" where \"PARAMETER_ID_PK\"='1'");
					Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					zahlungKundeKonto = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
					// Accounts starting with "8" that are not the customer-payment account fill
					// the provision panel. The customer-payment account and every account not
					// starting with "8" fill the Konto1 fields and the amount instead.
					if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(kontoKennung), "8") == 0)
					{
						if (Borland.Delphi.Units.System.CompareStr(zahlungKundeKonto, SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(6).Text)) != 0)
						{
							// The provision fields are blanked first, then refilled from the
							// detail row. A column that is not filled keeps the formatted zero.
							EAuszugProvKontoNR.Text = "";
							EAuszugProvKontoName.Text = "";
							EAuszugProvKontoPro.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
							EAuszugZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
							PProvision.Visible = true;
							EAuszugProvKontoNR.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(6).Text);
							EAuszugProvKontoName.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(7).Text);
							// Column 8, the account's rate, is copied as stored. Columns 14, 15,
							// 17 and 18 are reformatted to two decimals. For each of them an empty
							// value is shown as the formatted zero, because StrToFloat cannot
							// parse an empty string.
							if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(8).Text), "") != 0)
							{
								EAuszugProvKontoPro.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(8).Text);
							}
							else
							{
								EAuszugProvKontoPro.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
							}
							if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(14).Text), "") != 0)
							{
								EAuszugProv.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(14).Text))}));
							}
							else
							{
								EAuszugProv.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
							}
							if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(15).Text), "") != 0)
							{
								EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(15).Text))}));
							}
							else
							{
								EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
							}
							if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(17).Text), "") != 0)
							{
								EAuszugKontoMwstEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(17).Text))}));
							}
							else
							{
								EAuszugKontoMwstEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
							}
							if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(18).Text), "") != 0)
							{
								EAuszugProvNetto.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(18).Text))}));
							}
							else
							{
								EAuszugProvNetto.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
							}
						}
						else
						{
							// For the customer-payment account, the account number, name and rate
							// go to the Konto1 fields and BETRAG (column 9) goes to
							// EAuszugZahlung.
							EAuszugKonto1_1.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(6).Text);
							EAuszugKonto1_2.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(7).Text);
							if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(8).Text), "") != 0)
							{
								EAuszugKonto1_3.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(8).Text);
							}
							else
							{
								EAuszugKonto1_3.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
							}
							if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(9).Text), "") != 0)
							{
								EAuszugZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(9).Text))}));
							}
							else
							{
								EAuszugZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
							}
						}
					}
					else
					{
						// Same filling as for the customer-payment account, used for accounts not
						// starting with "8".
						EAuszugKonto1_1.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(6).Text);
						EAuszugKonto1_2.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(7).Text);
						if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(8).Text), "") != 0)
						{
							EAuszugKonto1_3.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(8).Text);
						}
						else
						{
							EAuszugKonto1_3.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
						}
						if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(9).Text), "") != 0)
						{
							EAuszugZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(9).Text))}));
						}
						else
						{
							EAuszugZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
						}
					}
					// These fields are filled on every path once a detail row is loaded.
					// ComBAuszugArt receives the account's ART here, and the cash-sale step below
					// can later overwrite it.
					EAuszug.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(3).Text);
					EAuszugAuszugNR.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(1).Text);
					EAuszugBlatt.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(2).Text);
					EAuszugVorgang.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(5).Text);
					EAuszugDocumentNR.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(11).Text);
					EAuszugText.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(13).Text);
					ComBAuszugArt.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(10).Text);
					EAuszugNotiz.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(12).Text);
					EAuszugBelegNr.Text = SysUtils.Trim(Datenmodul.DataModule1.ADODSAuszugDetail.Fields.get_Fields(20).Text);
					EAuszugBank_ID.Text = bankId;
					EAuszug_ID.Text = auszugId;
					Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// Reads the customer of the Vorgang. The query also runs when vorgangId is
					// empty, in which case the parameter is an empty string.
					Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_ID_FK\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VorgangId");
					Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = vorgangId;
					Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					vorgangKundeId = Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
					EAuszugVorgangKD_ID.Text = vorgangKundeId;
					// The summary fields start at zero, and the remaining-amount field gets the
					// colour that goes with a zero balance. Any path that computes nothing leaves
					// them this way.
					EAuszugReisepreis.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugInkasso.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugBuero.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugRestzahlung.Color = (TColor) (0x00FF80);
					// The whole summary calculation applies only to statement lines that carry a
					// Vorgang id.
					if (Borland.Delphi.Units.System.CompareStr(vorgangId, "") != 0)
					{
						Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// Collects the service fee rows of every service in the Vorgang. Only
						// ENTGELT (column 0) and ANZAHL (column 1) are used.
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG\",\"VORGANG_LEISTUNGEN\" where (\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")");
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\") and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and(\"VORGANG\".\"VORGANG_ID_PK\"=:VorgangId)");
						Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = vorgangId;
						Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						entgeltPosition = "0";
						entgeltSumme = "0";
						// Adds ENTGELT times ANZAHL over all rows. An empty fee counts as 0 and an
						// empty count as 1. For example, rows (12,50 × 2) and (5 × empty) give 25
						// and then 25 + 5 = 30. With no rows, the total stays "0".
						if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
						{
							while (!(Datenmodul.DataModule1.ADOQAllgemain.Eof))
							{
								entgelt = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
								anzahl = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
								if (Borland.Delphi.Units.System.CompareStr(entgelt, "") == 0)
								{
									entgelt = "0";
								}
								if (Borland.Delphi.Units.System.CompareStr(anzahl, "") == 0)
								{
									anzahl = "1";
								}
								// Uses a total of "0" as the sign of the first row. If earlier
								// rows added up to 0, taking the else branch gives the same
								// result, because adding to 0 changes nothing.
								if (Borland.Delphi.Units.System.CompareStr(entgeltSumme, "0") == 0)
								{
									entgeltPosition = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(SysUtils.Trim(entgelt)) * SysUtils.StrToFloat(SysUtils.Trim(anzahl))));
									entgeltSumme = entgeltPosition;
								}
								else
								{
									entgeltPosition = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(SysUtils.Trim(entgelt)) * SysUtils.StrToFloat(SysUtils.Trim(anzahl))));
									entgeltSumme = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(entgeltPosition) + SysUtils.StrToFloat(entgeltSumme)));
								}
								Datenmodul.DataModule1.ADOQAllgemain.Next();
							}
						}
						Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// A SUM over no rows returns one row with an empty value. That sends
						// control to the else branch further down instead of this calculation.
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Sum(\"PREIS1\") Gesamtpreis from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VorgangId");
						Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = vorgangId;
						Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						if (Borland.Delphi.Units.System.CompareStr(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text, "") != 0)
						{
							if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)), "") != 0)
							{
								gesamtpreis = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))}));
							}
							else
							{
								gesamtpreis = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
							}
							if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)), "") != 0)
							{
								EAuszugReisepreis.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))}));
							}
							else
							{
								EAuszugReisepreis.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
							}
							// The Vorgang's latest statement id is used only to test whether any
							// statement line refers to this Vorgang. When none does, the price is
							// shown but the payment figures stay at zero.
							Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"=:VorgangId");
							Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = SysUtils.Trim(vorgangId);
							Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							letzterVorgangAuszug = Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
							if (Borland.Delphi.Units.System.CompareStr(letzterVorgangAuszug, "") != 0)
							{
								Datenmodul.DataModule1.ADOQAllgemain.Active = false;
								Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								// Reads the customer-payment account again. This time there is no
								// parameter-row filter, so the value comes from the first row the
								// query returns.
								Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_KUNDE_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
								Datenmodul.DataModule1.ADOQAllgemain.Active = true;
								kundenzahlungKonto = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
								Datenmodul.DataModule1.ADOQAllgemain.Active = false;
								Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								// Sums the receipts (EINNAHME) and outgoings (AUSGABE) of every
								// statement line of this Vorgang booked on the customer-payment
								// account.
								Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"EINNAHME\",\"AUSGABE\" from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"=:VorgangId and \"KONTENRAHMEN_ID_FK\" =:KontoNr");
								Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = vorgangId;
								Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoNr").Value = kundenzahlungKonto;
								Datenmodul.DataModule1.ADOQAllgemain.Active = true;
								while (!(Datenmodul.DataModule1.ADOQAllgemain.Eof))
								{
									// An empty einnahme marks the first row, so the total starts
									// from that row's value. On later rows einnahme is at least
									// "0", so the values are added up. The outgoings use the same
									// scheme.
									if (Borland.Delphi.Units.System.CompareStr(einnahme, "") == 0)
									{
										einnahme = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
										if (Borland.Delphi.Units.System.CompareStr(einnahme, "") == 0)
										{
											einnahme = "0";
										}
										einnahmenSumme = einnahme;
									}
									else
									{
										einnahme = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
										if (Borland.Delphi.Units.System.CompareStr(einnahme, "") == 0)
										{
											einnahme = "0";
										}
										einnahmenSumme = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(einnahmenSumme) + SysUtils.StrToFloat(einnahme)));
									}
									if (Borland.Delphi.Units.System.CompareStr(ausgabe, "") == 0)
									{
										ausgabe = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
										if (Borland.Delphi.Units.System.CompareStr(ausgabe, "") == 0)
										{
											ausgabe = "0";
										}
										ausgabenSumme = ausgabe;
									}
									else
									{
										ausgabe = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
										if (Borland.Delphi.Units.System.CompareStr(ausgabe, "") == 0)
										{
											ausgabe = "0";
										}
										ausgabenSumme = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(ausgabenSumme) + SysUtils.StrToFloat(ausgabe)));
									}
									Datenmodul.DataModule1.ADOQAllgemain.Next();
								}
								if (Borland.Delphi.Units.System.CompareStr(einnahmenSumme, "") == 0)
								{
									einnahmenSumme = "0,00";
								}
								if (Borland.Delphi.Units.System.CompareStr(ausgabenSumme, "") == 0)
								{
									ausgabenSumme = "0,00";
								}
								// The received payment is receipts minus outgoings. For example,
								// receipts of 500 and outgoings of 70 give 430. With no matching
								// rows, both totals keep their starting "0".
								zahlungErhalten = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(einnahmenSumme) - SysUtils.StrToFloat(ausgabenSumme)));
								EAuszugZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(zahlungErhalten)}));
								Datenmodul.DataModule1.ADOQAllgemain.Active = false;
								Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								// Walks the service rows and looks up each row's payment type
								// abbreviation with the second query, ADOQall. Running that lookup
								// through ADOQAllgemain would replace the result set being
								// iterated and lose its cursor.
								Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS1\", \"ZAHLUNGSART_ID_FK\" from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VorgangId");
								Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = SysUtils.Trim(vorgangId);
								Datenmodul.DataModule1.ADOQAllgemain.Active = true;
								while (!(Datenmodul.DataModule1.ADOQAllgemain.Eof))
								{
									zahlungsartId = Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text;
									Datenmodul.DataModule1.ADOQall.Active = false;
									Datenmodul.DataModule1.ADOQall.SQL.Clear();
									Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"ZAHLUNGSART_ID_PK\"=:ZahlungsartId");
									Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("ZahlungsartId").Value = SysUtils.Trim(zahlungsartId);
									Datenmodul.DataModule1.ADOQall.Active = true;
									// Only rows whose payment type abbreviation is exactly
									// "Inkasso" add their PREIS1 to the Inkasso total. An empty
									// price adds 0.
									if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text), "Inkasso") == 0)
									{
										if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "") != 0)
										{
											inkassoBetrag = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))}));
										}
										else
										{
											inkassoBetrag = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
										}
										inkassoSumme = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(inkassoSumme) + SysUtils.StrToFloat(inkassoBetrag)));
									}
									Datenmodul.DataModule1.ADOQAllgemain.Next();
								}
								// When there is an Inkasso total, the service fee total is taken
								// off it before it is displayed.
								if (Borland.Delphi.Units.System.CompareStr(inkassoSumme, "0") != 0)
								{
									inkassoSumme = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(inkassoSumme) - SysUtils.StrToFloat(entgeltSumme)));
								}
								EAuszugInkasso.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(inkassoSumme))}));
								// The remaining amount is the total price minus Inkasso, shown in
								// EAuszugBuero, and then minus the received payment. For example,
								// a price of 1000, Inkasso 600 minus fees 30 = 570, gives 430 for
								// EAuszugBuero. With 430 received, the remainder is 0.
								restbetrag = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(gesamtpreis) - SysUtils.StrToFloat(inkassoSumme)));
								EAuszugBuero.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(restbetrag))}));
								restbetrag = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(restbetrag) - SysUtils.StrToFloat(zahlungErhalten)));
								EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(restbetrag)}));
								// The colour is decided by the value rounded to two decimals. A
								// remainder of 0,004 formats as "0,00" and gets the zero-balance
								// colour; any other value gets the second colour.
								if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(restbetrag)})), "0,00") == 0)
								{
									EAuszugRestzahlung.Color = (TColor) (0x00FF80);
								}
								else
								{
									EAuszugRestzahlung.Color = (TColor) (0x4A4AFF);
								}
								Datenmodul.DataModule1.ADOQAllgemain.Active = false;
								Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								// The organiser payment and the organiser remaining payment come
								// from VORGANG_ZAHLUNGEN. Empty columns are shown as zero.
								Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VERANSTALTER_ZAHLUNG\", \"VERANSTALTER_RESTZAHLUNG\" from \"VORGANG_ZAHLUNGEN\" where \"VORGANG_ID_FK\"=:VorgangId");
								Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = SysUtils.Trim(vorgangId);
								Datenmodul.DataModule1.ADOQAllgemain.Active = true;
								if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "") != 0)
								{
									DBEAuszugVeranstalterZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))}));
								}
								else
								{
									DBEAuszugVeranstalterZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
								}
								if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text), "") != 0)
								{
									DBEAuszugVeranstalterRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text))}));
								}
								else
								{
									DBEAuszugVeranstalterRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
								}
							}
						}
						else
						{
							if (Borland.Delphi.Units.System.CompareStr(vorgangId, "") != 0)
							{
								// Repeats the Inkasso lookup for the case where the price sum of
								// the Vorgang is empty. ADOQall again serves as the inner query.
								Datenmodul.DataModule1.ADOQAllgemain.Active = false;
								Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS1\", \"ZAHLUNGSART_ID_FK\" from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VorgangId");
								Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = SysUtils.Trim(vorgangId);
								Datenmodul.DataModule1.ADOQAllgemain.Active = true;
								while (!(Datenmodul.DataModule1.ADOQAllgemain.Eof))
								{
									zahlungsartId = Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text;
									Datenmodul.DataModule1.ADOQall.Active = false;
									Datenmodul.DataModule1.ADOQall.SQL.Clear();
									Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"ZAHLUNGSART_ID_PK\"=:ZahlungsartId");
									Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("ZahlungsartId").Value = SysUtils.Trim(zahlungsartId);
									Datenmodul.DataModule1.ADOQall.Active = true;
									if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text), "Inkasso") == 0)
									{
										if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "") != 0)
										{
											inkassoBetrag = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))}));
										}
										else
										{
											inkassoBetrag = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
										}
										inkassoSumme = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(inkassoSumme) + SysUtils.StrToFloat(inkassoBetrag)));
									}
									Datenmodul.DataModule1.ADOQAllgemain.Next();
								}
								if (Borland.Delphi.Units.System.CompareStr(inkassoSumme, "0") != 0)
								{
									inkassoSumme = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(inkassoSumme) + SysUtils.StrToFloat(entgeltSumme)));
									EAuszugInkasso.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(inkassoSumme))}));
									restbetrag = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(gesamtpreis) - SysUtils.StrToFloat(inkassoSumme)));
									EAuszugBuero.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(restbetrag))}));
									EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(restbetrag))}));
									if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(restbetrag)})), "0,00") == 0)
									{
										EAuszugRestzahlung.Color = (TColor) (0x00FF80);
									}
									else
									{
										EAuszugRestzahlung.Color = (TColor) (0x4A4AFF);
									}
								}
							}
							else if (Borland.Delphi.Units.System.CompareStr(gesamtpreis, "") != 0)
							{
								EAuszugInkasso.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
								EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(gesamtpreis))}));
								EAuszugZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(gesamtpreis))}));
								if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(gesamtpreis)})), "0,00") == 0)
								{
									EAuszugRestzahlung.Color = (TColor) (0x00FF80);
								}
								else
								{
									EAuszugRestzahlung.Color = (TColor) (0x4A4AFF);
								}
							}
							else
							{
								EAuszugInkasso.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
								EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
								EAuszugZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
								EAuszugRestzahlung.Color = (TColor) (0x00FF80);
							}
							// Loads the organiser payment fields for this case too, with the same
							// zero fallback for empty columns.
							if (Borland.Delphi.Units.System.CompareStr(vorgangId, "") != 0)
							{
								Datenmodul.DataModule1.ADOQAllgemain.Active = false;
								Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VERANSTALTER_ZAHLUNG\", \"VERANSTALTER_RESTZAHLUNG\" from \"VORGANG_ZAHLUNGEN\" where \"VORGANG_ID_FK\"=:VorgangId");
								Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = SysUtils.Trim(vorgangId);
								Datenmodul.DataModule1.ADOQAllgemain.Active = true;
								if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "") != 0)
								{
									DBEAuszugVeranstalterZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))}));
								}
								else
								{
									DBEAuszugVeranstalterZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
								}
								if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text), "") != 0)
								{
									DBEAuszugVeranstalterRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text))}));
								}
								else
								{
									DBEAuszugVeranstalterRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
								}
							}
						}
					}
				}
				else
				{
					LAktuellerSaldo.Caption = "0,00";
					LSaldovorschau.Caption = "0,00";
					EAuszugProvKontoNR.Text = "";
					EAuszugProvKontoName.Text = "";
					EAuszugProvKontoPro.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugProv.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugKontoMwstEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugProvNetto.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszug.Text = SysUtils.DateToStr(SysUtils.Now());
					EAuszugKonto1_1.Text = "";
					EAuszugKonto1_2.Text = "";
					EAuszugKonto1_3.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugAuszugNR.Text = "";
					EAuszugBlatt.Text = "";
					EAuszugVorgang.Text = "";
					EAuszugDocumentNR.Text = "";
					EAuszugText.Text = "";
					ComBAuszugArt.Text = "";
					EAuszugNotiz.Text = "";
					EAuszugBelegNr.Text = "";
					EAuszugReisepreis.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugInkasso.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugBuero.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					EAuszugRestzahlung.Color = (TColor) (0x00FF80);
					DBEAuszugVeranstalterZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
					DBEAuszugVeranstalterRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
				}
				// A non-empty document number is taken from POLICE (column 11) when a detail row
				// was loaded; the empty-dataset branch clears it. It triggers the cash-sale
				// lookup, which overwrites the payment figures computed above.
				if (Borland.Delphi.Units.System.CompareStr(EAuszugDocumentNR.Text, "") != 0)
				{
					police = EAuszugDocumentNR.Text;
					Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// The customer of the cash sale with this POLICE replaces the Vorgang customer
					// id shown before.
					Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_ID_FK\" from \"VORGANG_BARVERKAUF\" where \"POLICE\"=:Police");
					Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Police").Value = police;
					Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					vorgangKundeId = Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
					EAuszugVorgangKD_ID.Text = vorgangKundeId;
					// ADODSBarKasse checks whether any statement line already exists for this
					// POLICE and customer. Only its row count is used.
					sqlTeil1 = "Select \"BETRAG\", \"ANZAHLUNG\", \"RESTZAHLUNG\" from \"BANK_AUSZUG\"";
					sqlTeil3 = "where (\"POLICE\" =:Police) and (\"KD_ID_FK\"=:KundeId)";
					Datenmodul.DataModule1.ADODSBarKasse.Active = false;
					Datenmodul.DataModule1.ADODSBarKasse.CommandText = sqlTeil1+sqlTeil3;
					Datenmodul.DataModule1.ADODSBarKasse.Parameters.ParamByName("Police").Value = SysUtils.Trim(police);
					Datenmodul.DataModule1.ADODSBarKasse.Parameters.ParamByName("KundeId").Value = SysUtils.Trim(vorgangKundeId);
					Datenmodul.DataModule1.ADODSBarKasse.Active = true;
					if (Borland.Delphi.Units.System.CompareStr(SysUtils.IntToStr(Datenmodul.DataModule1.ADODSBarKasse.RecordCount), "0") != 0)
					{
						// Among the matching statement lines, the highest id is taken as the
						// latest. Its BETRAG, ANZAHLUNG and RESTZAHLUNG are read below by index 0,
						// 1 and 2.
						Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") AUSZUG_ID_PK from \"BANK_AUSZUG\" where \"POLICE\"=:Police and \"KD_ID_FK\"=:KundeId");
						Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Police").Value = SysUtils.Trim(police);
						Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KundeId").Value = SysUtils.Trim(vorgangKundeId);
						Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						auszugId = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
						Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BETRAG\", \"ANZAHLUNG\", \"RESTZAHLUNG\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=:AuszugId");
						Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("AuszugId").Value = SysUtils.Trim(auszugId);
						Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						// A remaining payment that is not empty and not the literal text "0" is
						// shown with the second colour. Otherwise, zero and the zero-balance
						// colour are shown. EAuszugZahlung also receives RESTZAHLUNG (column 2).
						if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text), "") != 0 && Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text), "0") != 0)
						{
							EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text))}));
							EAuszugRestzahlung.Color = (TColor) (0x4A4AFF);
						}
						else
						{
							EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
							EAuszugRestzahlung.Color = (TColor) (0x00FF80);
						}
						if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text), "") != 0)
						{
							EAuszugZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text))}));
						}
						else
						{
							EAuszugZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
						}
						if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text), "") != 0)
						{
							EAuszugZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text))}));
						}
						else
						{
							EAuszugZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
						}
						if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text), "") != 0)
						{
							anzahlung = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text))}));
						}
						else
						{
							anzahlung = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
						}
						if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text), "") != 0)
						{
							restzahlung = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text))}));
						}
						else
						{
							restzahlung = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
						}
						// The price shown for the cash sale is down payment plus remaining
						// payment. For example, 200 + 300 gives 500.
						gesamtpreis = SysUtils.FloatToStr(checked(SysUtils.StrToFloat(anzahlung) + SysUtils.StrToFloat(restzahlung)));
						EAuszugReisepreis.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(gesamtpreis))}));
						// Cash-sale lines are always shown as "Einnahmen", replacing the ART
						// loaded from the account.
						ComBAuszugArt.Text = "Einnahmen";
					}
					else
					{
						// With no statement line yet, the cash sale's PREIS is shown as the
						// remaining amount, the received payment and the price alike. An empty
						// PREIS is shown as zero.
						Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS\" from \"VORGANG_BARVERKAUF\" where \"POLICE\"=:Police");
						Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Police").Value = SysUtils.Trim(police);
						Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "") != 0 && Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "0") != 0)
						{
							EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))}));
							EAuszugRestzahlung.Color = (TColor) (0x4A4AFF);
						}
						else
						{
							EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
							EAuszugRestzahlung.Color = (TColor) (0x00FF80);
						}
						if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "") != 0)
						{
							EAuszugZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))}));
						}
						else
						{
							EAuszugZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
						}
						if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "") != 0)
						{
							EAuszugReisepreis.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))}));
						}
						else
						{
							EAuszugReisepreis.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat("0,00")}));
						}
						ComBAuszugArt.Text = "Einnahmen";
					}
				}
				else
				{
					// Without a document number, only the bank id is refreshed from the bank grid.
					EAuszugBank_ID.Text = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(1).Text);
				}
			}
			else
			{
				// When the statement dataset is closed, nothing is loaded, and only the bank id of
				// the current bank row is stored.
				EAuszugBank_ID.Text = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(1).Text);
			}
		}
	}
}
