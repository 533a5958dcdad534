/*
 * Handles main-form events for bank statement entry, tax selection and cash-sale account entry.
 * Every database step reuses the shared query ADOQAllgemain from the data module, so each use
 * closes it, replaces its SQL and reopens it. The rebooking handler switches to the bank/cash page
 * and reloads both the account-type list and the bank dataset. The tax-kind radio group and the
 * tax combo box both recompute a preview balance in two stages: first the payment and its tax,
 * then the provision and its tax. Each stage is added or subtracted depending on whether its kind
 * combo reads "Einnahmen", and PruefeUeberlauf guards each sum. Leaving the cash-sale account
 * field looks up the account, refuses tax accounts, and fills in its name, rate and tax label.
 */
using System;

namespace Hauptformular
{
	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		/// <summary>
		/// Puts the form into rebooking mode by setting the rebooking flag, hiding the parameter
		/// panel and showing the bank/cash page. The account-type combo is filled on the
		/// FHauptformular instance, not through this.
		/// </summary>
		public void IUmbuchungClick(System.Object Sender)
		{
			ParamUmbuchungskonto = true;
			PParameter.Visible = false;
			PCBuchhaltung.ActivePage = TSBuchhaltungBankKasse;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// Only account types of category '2' are listed. Names are trimmed before they are
			// added, and an empty result leaves the combo empty because it was cleared just
			// before.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KONTOART_NAME\" from \"BANK_KONTOART\",\"BANK_KATEGORIE\" where (\"BANK_KONTOART\".\"KATEGORIE_ID_FK\"=\"BANK_KATEGORIE\".\"KATEGORIE_ID_PK\") and (\"BANK_KATEGORIE\".\"KATEGORIE_ID_PK\"='2')");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			Hauptformular.Units.Hauptformular.FHauptformular.ComBBank_Kontoart.Items.Clear();
			if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
			{
				while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
				{
					Hauptformular.Units.Hauptformular.FHauptformular.ComBBank_Kontoart.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("KONTOART_NAME").AsString));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
				}
			}
			// The two strings are joined directly; the closing quote of "BANK_KONTOART" separates
			// it from the following where. Rows whose BANK_ANZEIGEN is 'X' are left out, and the
			// highest BANK_ID_PK comes first.
			String bankAbfrage = "Select \"LF_NR\", \"BANK_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"SALDO\",\"AUSZUG\",\"KASSE\",\"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"KONTOART_ID_FK\" from \"BANK\",\"BANK_KONTOART\"";
			String bankBedingung = "where (\"BANK\".\"KONTOART_ID_FK\"=\"BANK_KONTOART\".\"KONTOART_ID_PK\")and (\"BANK\".\"BANK_ANZEIGEN\" <>'X') order by \"BANK_ID_PK\" DESC";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.CommandText = bankAbfrage + bankBedingung;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = true;
			// Set only after the bank dataset has been reopened, just before the accounting panel
			// is shown.
			Bank = true;
			PBuchhaltungBuchhaltung.Visible = true;
		}
		/// <summary>
		/// Each of the six handlers sets one parameter flag and then calls ParameterAuswaehlen, so
		/// the flag is already set when that method runs.
		/// </summary>
		public void IEntgelt0Click(System.Object Sender)
		{
			ParamEntgeltSteuerfrei = true;
			ParameterAuswaehlen();
		}
		public void IEntgelt5Click(System.Object Sender)
		{
			ParamEntgelt5 = true;
			ParameterAuswaehlen();
		}
		public void IEntgelt25Click(System.Object Sender)
		{
			ParamEntgelt25 = true;
			ParameterAuswaehlen();
		}
		public void IEntgelt100Click(System.Object Sender)
		{
			ParamEntgelt100 = true;
			ParameterAuswaehlen();
		}
		public void IUStHalbClick(System.Object Sender)
		{
			ParamUStHalb = true;
			ParameterAuswaehlen();
		}
		public void IUStVollClick(System.Object Sender)
		{
			ParamUStVoll = true;
			ParameterAuswaehlen();
		}
		/// <summary>
		/// Guards a computed balance. Infinity, for example from a sum beyond the double range, or
		/// NaN raises OverflowException instead of being formatted into the preview. A finite value
		/// is returned unchanged.
		/// </summary>
		private static double PruefeUeberlauf(double wert)
		{
			if (double.IsInfinity(wert) || double.IsNaN(wert))
			{
				throw new System.OverflowException();
			}
			return wert;
		}
		/// <summary>
		/// Recomputes the balance preview when the payment tax kind changes. BerechnungAuszugMwSt
		/// runs before any field is read, so the tax amounts read below are whatever those fields
		/// hold after it returns.
		/// </summary>
		public void RGSteuerartClick(System.Object Sender)
		{
			BerechnungAuszugMwSt();
			String aktuellerSaldo = "";
			String zwischensaldo = "";
			String neuerSaldo = "";
			String zahlung;
			// An empty payment or provision counts as "0", so a preview can be shown before those
			// fields are filled. The two tax amounts are read as they are, with no such default.
			if (Borland.Vcl.Units.SysUtils.Trim(EAuszugZahlung.Text) == "")
			{
				zahlung = "0";
			}
			else
			{
				zahlung = Borland.Vcl.Units.SysUtils.Trim(EAuszugZahlung.Text);
			}
			String provision;
			if (Borland.Vcl.Units.SysUtils.Trim(EAuszugProvEUR.Text) == "")
			{
				provision = "0";
			}
			else
			{
				provision = Borland.Vcl.Units.SysUtils.Trim(EAuszugProvEUR.Text);
			}
			aktuellerSaldo = Borland.Vcl.Units.SysUtils.Trim(LAktuellerSaldo.Caption);
			String steuerZahlung = Borland.Vcl.Units.SysUtils.Trim(ESteuerEur.Text);
			String steuerProvision = Borland.Vcl.Units.SysUtils.Trim(EAuszugKontoMwstEUR.Text);
			double saldoWert = Borland.Vcl.Units.SysUtils.StrToFloat(aktuellerSaldo);
			// Stage one: "Einnahmen" adds the payment to the current balance, and any other text
			// subtracts it. The payment tax is included only when RGSteuerart's ItemIndex is not
			// 0. Example: balance 100, payment 50, tax 9.5, income, item 1 gives 159.5.
			if (Borland.Vcl.Units.SysUtils.Trim(ComBAuszugArt.Text) == "Einnahmen")
			{
				if (RGSteuerart.ItemIndex == 0)
				{
					zwischensaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(saldoWert + Borland.Vcl.Units.SysUtils.StrToFloat(zahlung)));
				}
				else
				{
					zwischensaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(saldoWert + Borland.Vcl.Units.SysUtils.StrToFloat(zahlung) + Borland.Vcl.Units.SysUtils.StrToFloat(steuerZahlung)));
				}
			}
			else if (RGSteuerart.ItemIndex == 0)
			{
				zwischensaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(saldoWert - Borland.Vcl.Units.SysUtils.StrToFloat(zahlung)));
			}
			else
			{
				zwischensaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(saldoWert - Borland.Vcl.Units.SysUtils.StrToFloat(zahlung) - Borland.Vcl.Units.SysUtils.StrToFloat(steuerZahlung)));
			}
			// The intermediate balance is turned into a string with FloatToStr and parsed back
			// into a double before stage two uses it.
			double zwischenWert = Borland.Vcl.Units.SysUtils.StrToFloat(zwischensaldo);
			// Stage two applies the provision in the same way, controlled by ComBAuszugArt2 and
			// RGSteuerartProv. Continuing the example, an expense provision of 2 with item 0 gives
			// 157.5.
			if (Borland.Vcl.Units.SysUtils.Trim(ComBAuszugArt2.Text) == "Einnahmen")
			{
				if (RGSteuerartProv.ItemIndex == 0)
				{
					neuerSaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(zwischenWert + Borland.Vcl.Units.SysUtils.StrToFloat(provision)));
				}
				else
				{
					neuerSaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(zwischenWert + Borland.Vcl.Units.SysUtils.StrToFloat(provision) + Borland.Vcl.Units.SysUtils.StrToFloat(steuerProvision)));
				}
			}
			else if (RGSteuerartProv.ItemIndex == 0)
			{
				neuerSaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(zwischenWert - Borland.Vcl.Units.SysUtils.StrToFloat(provision)));
			}
			else
			{
				neuerSaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(zwischenWert - Borland.Vcl.Units.SysUtils.StrToFloat(provision) - Borland.Vcl.Units.SysUtils.StrToFloat(steuerProvision)));
			}
			// Formatted with two decimals in a width of 10, then trimmed of the padding, so 157.5
			// shows as 157.50 with the locale's decimal separator.
			LSaldovorschau.Caption = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[]{Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(neuerSaldo))}));
		}
		/// <summary>
		/// Splits the chosen tax entry into rate and kind. Pos is 1-based, so for "USt. 19%" it
		/// returns 8, and Substring(4, 3) yields " 19", trimmed to "19". The first four characters
		/// give "USt.". The first '%' must be at position 5 or later, otherwise Substring throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void ComBSteuerSelect(System.Object Sender)
		{
			int prozentPos = Borland.Delphi.Units.System.Pos("%", Borland.Vcl.Units.SysUtils.Trim(ComBSteuer.Text));
			ESteuerPro.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Trim(ComBSteuer.Text).Substring(4, prozentPos - 5));
			ESteuerart.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Trim(ComBSteuer.Text).Substring(0, 4));
			// Called after ESteuerPro and ESteuerart are set, so anything it reads from them
			// already reflects the new selection. The preview below repeats RGSteuerartClick step
			// for step.
			BerechnungAuszugMwSt();
			String aktuellerSaldo = "";
			String zwischensaldo = "";
			String neuerSaldo = "";
			String zahlung;
			if (Borland.Vcl.Units.SysUtils.Trim(EAuszugZahlung.Text) == "")
			{
				zahlung = "0";
			}
			else
			{
				zahlung = Borland.Vcl.Units.SysUtils.Trim(EAuszugZahlung.Text);
			}
			String provision;
			if (Borland.Vcl.Units.SysUtils.Trim(EAuszugProvEUR.Text) == "")
			{
				provision = "0";
			}
			else
			{
				provision = Borland.Vcl.Units.SysUtils.Trim(EAuszugProvEUR.Text);
			}
			aktuellerSaldo = Borland.Vcl.Units.SysUtils.Trim(LAktuellerSaldo.Caption);
			String steuerZahlung = Borland.Vcl.Units.SysUtils.Trim(ESteuerEur.Text);
			String steuerProvision = Borland.Vcl.Units.SysUtils.Trim(EAuszugKontoMwstEUR.Text);
			double saldoWert = Borland.Vcl.Units.SysUtils.StrToFloat(aktuellerSaldo);
			// Same sign rules as in RGSteuerartClick: "Einnahmen" adds the payment, and a non-zero
			// ItemIndex also includes its tax.
			if (Borland.Vcl.Units.SysUtils.Trim(ComBAuszugArt.Text) == "Einnahmen")
			{
				if (RGSteuerart.ItemIndex == 0)
				{
					zwischensaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(saldoWert + Borland.Vcl.Units.SysUtils.StrToFloat(zahlung)));
				}
				else
				{
					zwischensaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(saldoWert + Borland.Vcl.Units.SysUtils.StrToFloat(zahlung) + Borland.Vcl.Units.SysUtils.StrToFloat(steuerZahlung)));
				}
			}
			else if (RGSteuerart.ItemIndex == 0)
			{
				zwischensaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(saldoWert - Borland.Vcl.Units.SysUtils.StrToFloat(zahlung)));
			}
			else
			{
				zwischensaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(saldoWert - Borland.Vcl.Units.SysUtils.StrToFloat(zahlung) - Borland.Vcl.Units.SysUtils.StrToFloat(steuerZahlung)));
			}
			double zwischenWert = Borland.Vcl.Units.SysUtils.StrToFloat(zwischensaldo);
			if (Borland.Vcl.Units.SysUtils.Trim(ComBAuszugArt2.Text) == "Einnahmen")
			{
				if (RGSteuerartProv.ItemIndex == 0)
				{
					neuerSaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(zwischenWert + Borland.Vcl.Units.SysUtils.StrToFloat(provision)));
				}
				else
				{
					neuerSaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(zwischenWert + Borland.Vcl.Units.SysUtils.StrToFloat(provision) + Borland.Vcl.Units.SysUtils.StrToFloat(steuerProvision)));
				}
			}
			else if (RGSteuerartProv.ItemIndex == 0)
			{
				neuerSaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(zwischenWert - Borland.Vcl.Units.SysUtils.StrToFloat(provision)));
			}
			else
			{
				neuerSaldo = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeUeberlauf(zwischenWert - Borland.Vcl.Units.SysUtils.StrToFloat(provision) - Borland.Vcl.Units.SysUtils.StrToFloat(steuerProvision)));
			}
			LSaldovorschau.Caption = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[]{Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(neuerSaldo))}));
		}
		/// <summary>
		/// Runs when focus leaves the cash-sale account field; an empty field is ignored. Eight
		/// parameter accounts are read by column position from the current row of
		/// VERWALTUNG_PARAMETER, so the order of the SELECT list must match indices 0 to 7.
		/// </summary>
		public void EBarKonto1_1Exit(System.Object Sender)
		{
			bool barverkaufErwartet = true;
			if (Borland.Vcl.Units.SysUtils.Trim(EBarKonto1_1.Text) != "")
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"UST_VOLL\",\"UST_16\",\"VST_16\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\",\"UST_HALB\",\"ZAHLUNG_VERANSTALTER_KT_ID_FK\",\"ZAHLUNG_KUNDE_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				int prozentPos;
				String kontoVorstVoll = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				String kontoUStVoll = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
				String kontoVorstHalb;
				String kontoUStHalb;
				String kontoVSt16;
				String kontoUSt16 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
				kontoVSt16 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
				kontoVorstHalb = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text);
				kontoUStHalb = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text);
				String kontoZahlungVeranstalter = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text);
				String kontoZahlungKunde = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// The account must exist, be marked for cash sale with 'X' and not be hidden with
				// 'X'. The trimmed number is passed as the KONTO_NR parameter.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME\",\"MWST_PRO\",\"BANK_KONTENRAHMEN_ID_PK\",\"BANK_KONTENRAHMEN\".\"ART\" from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"=:KONTO_NR" + " and \"BARVERKAUF_ANZEIGEN\"='X' and (\"KONTO_ANZEIGEN\"<> 'X')");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KONTO_NR").Value = Borland.Vcl.Units.SysUtils.Trim(EBarKonto1_1.Text);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
				{
					String konto = Borland.Vcl.Units.SysUtils.Trim(EBarKonto1_1.Text);
					// Any of the six tax accounts from the parameters is refused with a message,
					// and no fields are filled.
					if (kontoVorstVoll == konto || kontoUStVoll == konto || kontoVSt16 == konto || kontoUSt16 == konto || kontoVorstHalb == konto || kontoUStHalb == konto)
					{
						Borland.Vcl.Units.Dialogs.ShowMessage("Konto kann nicht direkt verbucht werden!");
					}
					else
					{
						// The name, MWST_PRO and ART columns of the found account are copied into
						// the form. MWST_PRO is handled either as a bare rate or as a full label
						// containing '%'.
						String steuersatz = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
						EBarKonto1_2.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
						EBarKonto1_3.Text = steuersatz;
						CBBarverkaufZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
						// ART "Einnahmen" produces a USt. label; any other ART produces VSt.
						if (Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) == "Einnahmen")
						{
							// The organizer and customer payment accounts are fixed at 0% and the
							// tax combo is locked. For every other account the combo is enabled
							// again.
							if (kontoZahlungVeranstalter == konto || kontoZahlungKunde == konto)
							{
								ComBBarSteuer.Text = "USt. 0%";
								EBarSteuerPro.Text = "0";
								EBarSteuerart.Text = "USt.";
								ComBBarSteuer.Enabled = false;
							}
							else
							{
								// A rate without '%' is wrapped into a label, for example "7"
								// becomes "USt. 7%". A rate containing '%' is used as the label
								// itself and split into rate and kind as in ComBSteuerSelect.
								if (steuersatz == "16" || steuersatz == "7" || steuersatz == "0" || steuersatz == "19" || Borland.Delphi.Units.System.Pos("%", steuersatz) == 0)
								{
									ComBBarSteuer.Text = "USt. " + steuersatz + "%";
									EBarSteuerPro.Text = steuersatz;
									EBarSteuerart.Text = "USt.";
								}
								else
								{
									ComBBarSteuer.Text = steuersatz;
									prozentPos = Borland.Delphi.Units.System.Pos("%", steuersatz);
									EBarSteuerPro.Text = Borland.Vcl.Units.SysUtils.Trim(steuersatz.Substring(4, prozentPos - 5));
									EBarSteuerart.Text = Borland.Vcl.Units.SysUtils.Trim(steuersatz.Substring(0, 4));
								}
								ComBBarSteuer.Enabled = true;
							}
						}
						else if (kontoZahlungVeranstalter == konto || kontoZahlungKunde == konto)
						{
							ComBBarSteuer.Text = "VSt. 0%";
							EBarSteuerPro.Text = "0";
							EBarSteuerart.Text = "VSt.";
							ComBBarSteuer.Enabled = false;
						}
						else
						{
							if (steuersatz == "16" || steuersatz == "7" || steuersatz == "0" || steuersatz == "19" || Borland.Delphi.Units.System.Pos("%", steuersatz) == 0)
							{
								ComBBarSteuer.Text = "VSt. " + steuersatz + "%";
								EBarSteuerPro.Text = steuersatz;
								EBarSteuerart.Text = "VSt.";
							}
							else
							{
								ComBBarSteuer.Text = steuersatz;
								prozentPos = Borland.Delphi.Units.System.Pos("%", steuersatz);
								EBarSteuerPro.Text = Borland.Vcl.Units.SysUtils.Trim(steuersatz.Substring(4, prozentPos - 5));
								EBarSteuerart.Text = Borland.Vcl.Units.SysUtils.Trim(steuersatz.Substring(0, 4));
							}
							ComBBarSteuer.Enabled = true;
						}
					}
				}
				else if (Barverkauf == barverkaufErwartet)
				{
					Borland.Vcl.Units.Dialogs.ShowMessage("Konto nicht vorhanden oder für Barverkauf nicht zulässig!");
					EBarKonto1_1.Text = "";
					EBarKonto1_2.Text = "";
					EBarKonto1_3.Text = "";
					EBarKonto1_1.SetFocus();
				}
			}
		}
	}
}
