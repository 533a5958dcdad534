/*
 * Two form handlers recompute the commission fields of a statement entry and then refresh a
 * balance preview. One handler starts from a commission amount and derives its percentage of the
 * payment; the other starts from a percentage and derives the amount. Both then derive the tax
 * share and a net figure under the same two tax modes and write them back as two-decimal text. All
 * arithmetic runs on strings parsed with StrToFloat and passed through EnsureFinite, so a
 * non-finite result stops a handler with an exception. The closing preview in each handler reads
 * the fields just written, so those updates must come before it.
 */
namespace Hauptformular
{
	using System;

	using Borland.Vcl;
	using Borland.Vcl.Units;


	[Borland.Delphi.TUnitNameAttribute("Hauptformular")]
	public partial class TFHauptformular : Borland.Vcl.TForm
	{

		/// <summary>
		/// Turns a non-finite result into an OverflowException, so a division by a zero reference
		/// amount stops the handler instead of writing such text into a field. For example, 50 *
		/// 100 / 0 gives infinity and 0 * 100 / 0 gives NaN. Finite values pass through unchanged.
		/// </summary>
		private static double EnsureFinite(double value)
		{
			if (double.IsInfinity(value) || double.IsNaN(value))
			{
				throw new OverflowException();
			}
			return value;
		}

		/// <summary>
		/// Starts from the commission amount in EAuszugProvEUR. With a payment present it derives
		/// the percentage, tax and net values. Without one it treats the commission as the whole
		/// entry, sets the net value to zero and leaves EAuszugProv untouched. A minus sign in the
		/// amount is not kept: it is stripped and flips ComBAuszugArt2 instead.
		/// </summary>
		public void EAuszugProvEURExit(object Sender)
		{
			string betrag = null;
			string provEur = null;
			string mwst = null;
			string steuersatz = null;
			string netto = null;
			string provProzent = null;
			string zahlung = null;
			string art2 = null;
			string provBetrag = null;
			string saldo = null;
			string steuerEur = null;
			string kontoMwst = null;
			string zwischensaldo = null;
			string vorschau = null;


			if ((string.CompareOrdinal(SysUtils.Trim(EAuszugZahlung.Text), "")) != 0)
			{
				betrag = SysUtils.Trim(EAuszugZahlung.Text);
				provEur = SysUtils.Trim(EAuszugProvEUR.Text);
				// Without a minus sign the entered text is only reformatted to two decimals.
				// provEur keeps the raw text for the calculations below, and the combo box text is
				// written back trimmed.
				if (provEur.IndexOf('-') == -1)
				{
					EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(provEur)) }));
					art2 = SysUtils.Trim(ComBAuszugArt2.Text);
					ComBAuszugArt2.Text = art2;
				}
				else
				{
					// Everything after the first minus becomes the amount, and the direction in
					// ComBAuszugArt2 flips instead, so the sign lives in the combo box and not in
					// the field. For example, "-12.5" with Ausgaben gives provEur "12.5",
					// Einnahmen and field text 12.50. Any combo text other than Ausgaben becomes
					// Ausgaben.
					provEur = provEur.Substring(provEur.IndexOf('-') + 1);
					if (string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt2.Text), "Ausgaben") == 0)
					{
						ComBAuszugArt2.Text = "Einnahmen";
					}
					else
					{
						ComBAuszugArt2.Text = "Ausgaben";
					}
					EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(provEur) }));
				}

				// Mode 0 treats the commission as including tax. The reference amount is the
				// payment alone when RGSteuerart is 0, or the payment plus ESteuerEur when it is
				// 1.
				if (RGSteuerartProv.ItemIndex == 0)
				{
					zahlung = SysUtils.Trim(EAuszugZahlung.Text);
					if ((string.CompareOrdinal(zahlung, "")) == 0)
					{
						zahlung = "0";
					}
					if (RGSteuerart.ItemIndex == 0)
					{
						betrag = zahlung;
					}
					else if (RGSteuerart.ItemIndex == 1)
					{
						betrag = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(zahlung) + SysUtils.StrToFloat(ESteuerEur.Text)));
					}

					// Percentage of the reference amount, so 50 of 1000 gives 5. A reference
					// amount of 0 yields infinity or NaN, and EnsureFinite throws.
					provProzent = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(provEur) * 100.0 / SysUtils.StrToFloat(betrag)));
					steuersatz = SysUtils.Trim(ESteuerProProv.Text);
					// Extracts the tax contained in a gross commission: 119 at 19 percent gives
					// 119 * 19 / 119 = 19.
					mwst = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(provEur) * SysUtils.StrToFloat(steuersatz) / (100.0 + SysUtils.StrToFloat(steuersatz))));
					// The commission is added only when both combo boxes read Einnahmen; every
					// other combination subtracts it. For example, 1000 and 50 give 1050 or 950.
					if ((string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt.Text), "Einnahmen")) == 0 && (string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt2.Text), "Einnahmen")) == 0)
					{
						netto = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(betrag) + SysUtils.StrToFloat(provEur)));
					}
					else
					{
						netto = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(betrag) - SysUtils.StrToFloat(provEur)));
					}
				}
				else if (RGSteuerartProv.ItemIndex == 1)
				{
					// Mode 1 treats the commission as net, so tax is added on top of it.
					zahlung = SysUtils.Trim(EAuszugZahlung.Text);

					if ((string.CompareOrdinal(zahlung, "")) == 0)
					{
						zahlung = "0";
					}
					if (RGSteuerart.ItemIndex == 0)
					{
						betrag = zahlung;
					}
					else if (RGSteuerart.ItemIndex == 1)
					{
						betrag = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(zahlung) + SysUtils.StrToFloat(ESteuerEur.Text)));
					}

					provProzent = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(provEur) * 100.0 / SysUtils.StrToFloat(betrag)));
					steuersatz = SysUtils.Trim(ESteuerProProv.Text);
					// Tax on top of a net commission: 100 at 19 percent gives 19.
					mwst = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(provEur) * SysUtils.StrToFloat(steuersatz) / 100.0));
					if ((string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt.Text), "Einnahmen")) == 0 && (string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt2.Text), "Einnahmen")) == 0)
					{
						// Here the tax moves together with the commission, so 1000, 100 and 19
						// give 1119 or 881.
						netto = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(betrag) + SysUtils.StrToFloat(provEur) + SysUtils.StrToFloat(mwst)));
					}
					else
					{
						netto = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(betrag) - SysUtils.StrToFloat(provEur) - SysUtils.StrToFloat(mwst)));
					}
				}
				// The width 10 has no effect because Trim drops the padding; only the two decimals
				// shape the text.
				EAuszugProv.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(provProzent)) }));
				EAuszugKontoMwstEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(mwst)) }));
				EAuszugProvNetto.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(netto)) }));
			}
			else
			{
				// Without a payment the commission itself is the entry. The sign handling repeats
				// the branch above.
				provEur = SysUtils.Trim(EAuszugProvEUR.Text);
				if (provEur.IndexOf('-') == -1)
				{
					EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(provEur)) }));
					art2 = SysUtils.Trim(ComBAuszugArt2.Text);
					ComBAuszugArt2.Text = art2;
				}
				else
				{
					provEur = provEur.Substring(provEur.IndexOf('-') + 1);
					if (string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt2.Text), "Ausgaben") == 0)
					{
						ComBAuszugArt2.Text = "Einnahmen";
					}
					else
					{
						ComBAuszugArt2.Text = "Ausgaben";
					}
					EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(provEur) }));
				}

				if (RGSteuerartProv.ItemIndex == 0)
				{
					// Reads the field that was just reformatted, so provEur now holds the
					// two-decimal text rather than the raw input.
					zahlung = SysUtils.Trim(EAuszugProvEUR.Text);
					if ((string.CompareOrdinal(zahlung, "")) == 0)
					{
						zahlung = "0";
					}
					betrag = zahlung;
					provEur = betrag;
					steuersatz = SysUtils.Trim(ESteuerProProv.Text);
					mwst = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(provEur) * SysUtils.StrToFloat(steuersatz) / (100.0 + SysUtils.StrToFloat(steuersatz))));
					// No payment means no net amount, and EAuszugProv is not recalculated in this
					// branch.
					netto = "0";
				}
				else if (RGSteuerartProv.ItemIndex == 1)
				{
					netto = SysUtils.Trim(EAuszugProvEUR.Text);
					if ((string.CompareOrdinal(netto, "")) == 0)
					{
						netto = "0";
					}
					// Parsing and printing again normalises the text before it is used as provEur.
					betrag = SysUtils.FloatToStr(SysUtils.StrToFloat(netto));
					provEur = betrag;
					netto = "0";
					steuersatz = SysUtils.Trim(ESteuerProProv.Text);
					mwst = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(provEur) * SysUtils.StrToFloat(steuersatz) / 100.0));
				}

				EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(provEur)) }));
				EAuszugKontoMwstEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(mwst)) }));
				EAuszugProvNetto.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(netto)) }));
			}

			// Balance preview, run after every branch. An empty payment or commission counts as 0
			// rather than reaching StrToFloat as empty text.
			if ((string.CompareOrdinal(SysUtils.Trim(EAuszugZahlung.Text), "")) == 0)
			{
				betrag = "0";
			}
			else
			{
				betrag = SysUtils.Trim(EAuszugZahlung.Text);
			}
			if ((string.CompareOrdinal(SysUtils.Trim(EAuszugProvEUR.Text), "")) == 0)
			{
				provBetrag = "0";
			}
			else
			{
				provBetrag = SysUtils.Trim(EAuszugProvEUR.Text);
			}
			// EAuszugKontoMwstEUR and EAuszugProvEUR were written above, so the preview uses the
			// rounded two-decimal values rather than the unrounded intermediates.
			saldo = SysUtils.Trim(LAktuellerSaldo.Caption);
			steuerEur = SysUtils.Trim(ESteuerEur.Text);
			kontoMwst = SysUtils.Trim(EAuszugKontoMwstEUR.Text);

			// The payment moves the balance up for Einnahmen and down otherwise. ESteuerEur moves
			// with it whenever RGSteuerart is not 0.
			if ((string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt.Text), "Einnahmen")) == 0)
			{
				if (RGSteuerart.ItemIndex == 0)
				{
					zwischensaldo = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(saldo) + SysUtils.StrToFloat(betrag)));
				}
				else
				{
					zwischensaldo = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(saldo) + SysUtils.StrToFloat(betrag) + SysUtils.StrToFloat(steuerEur)));
				}
			}
			else if (RGSteuerart.ItemIndex == 0)
			{
				zwischensaldo = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(saldo) - SysUtils.StrToFloat(betrag)));
			}
			else
			{
				zwischensaldo = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(saldo) - SysUtils.StrToFloat(betrag) - SysUtils.StrToFloat(steuerEur)));
			}
			// The commission is applied the same way, with ComBAuszugArt2 deciding the sign, and
			// the commission tax joins it whenever RGSteuerartProv is not 0. For example, a
			// balance of 1000 with income 200 in mode 0, then an expense commission of 50 with tax
			// 9.50 in mode 1, gives 1200 - 50 - 9.5 = 1140.50.
			if ((string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt2.Text), "Einnahmen")) == 0)
			{
				if (RGSteuerartProv.ItemIndex == 0)
				{
					vorschau = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(zwischensaldo) + SysUtils.StrToFloat(provBetrag)));
				}
				else
				{
					vorschau = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(zwischensaldo) + SysUtils.StrToFloat(provBetrag) + SysUtils.StrToFloat(kontoMwst)));
				}
			}
			else if (RGSteuerartProv.ItemIndex == 0)
			{
				vorschau = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(zwischensaldo) - SysUtils.StrToFloat(provBetrag)));
			}
			else
			{
				vorschau = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(zwischensaldo) - SysUtils.StrToFloat(provBetrag) - SysUtils.StrToFloat(kontoMwst)));
			}
			LSaldovorschau.Caption = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(vorschau)) }));
		}

		/// <summary>
		/// Starts from the percentage in EAuszugProv and derives the commission amount, tax and net
		/// value, but only when a payment is entered. Without a payment the fields stay as they are
		/// and only the preview is refreshed. Unlike the amount handler, it does not look for a
		/// minus sign, does not touch ComBAuszugArt2 and never rewrites EAuszugProv.
		/// </summary>
		public void EAuszugProvExit(object Sender)
		{
			string betrag = null;
			string saldo = null;
			string provProzent = null;
			string mwst = null;
			string steuersatz = null;
			string provEur = null;
			string netto = null;
			string zahlung = null;
			string provBetrag = null;
			string steuerEur = null;
			string kontoMwst = null;
			string zwischensaldo = null;
			string vorschau = null;
			if ((string.CompareOrdinal(SysUtils.Trim(EAuszugZahlung.Text), "")) != 0)
			{
				provProzent = SysUtils.Trim(EAuszugProv.Text);
				if (RGSteuerartProv.ItemIndex == 0)
				{
					zahlung = SysUtils.Trim(EAuszugZahlung.Text);
					if ((string.CompareOrdinal(zahlung, "")) == 0)
					{
						zahlung = "0";
					}
					if (RGSteuerart.ItemIndex == 0)
					{
						betrag = zahlung;
					}
					else if (RGSteuerart.ItemIndex == 1)
					{
						betrag = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(zahlung) + SysUtils.StrToFloat(ESteuerEur.Text)));
					}

					// Commission from the percentage: 1000 at 5 percent gives 50. Nothing is
					// divided by the payment here, so a payment of 0 just gives a commission of 0.
					provEur = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(betrag) * SysUtils.StrToFloat(provProzent) / 100.0));
					steuersatz = SysUtils.Trim(ESteuerProProv.Text);
					// Same gross extraction as in the amount handler: 119 at 19 percent contains
					// 19.
					mwst = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(provEur) * SysUtils.StrToFloat(steuersatz) / (100.0 + SysUtils.StrToFloat(steuersatz))));
					if ((string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt.Text), "Einnahmen")) == 0 && (string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt2.Text), "Einnahmen")) == 0)
					{
						netto = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(betrag) + SysUtils.StrToFloat(provEur)));
					}
					else
					{
						netto = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(betrag) - SysUtils.StrToFloat(provEur)));
					}
				}
				else if (RGSteuerartProv.ItemIndex == 1)
				{
					zahlung = SysUtils.Trim(EAuszugZahlung.Text);
					if ((string.CompareOrdinal(zahlung, "")) == 0)
					{
						zahlung = "0";
					}
					if (RGSteuerart.ItemIndex == 0)
					{
						betrag = zahlung;
					}
					else if (RGSteuerart.ItemIndex == 1)
					{
						betrag = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(zahlung) + SysUtils.StrToFloat(ESteuerEur.Text)));
					}

					provEur = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(betrag) * SysUtils.StrToFloat(provProzent) / 100.0));
					steuersatz = SysUtils.Trim(ESteuerProProv.Text);
					// Tax added on a net commission, so 50 at 19 percent gives 9.5.
					mwst = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(provEur) * SysUtils.StrToFloat(steuersatz) / 100.0));
					if ((string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt.Text), "Einnahmen")) == 0 && (string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt2.Text), "Einnahmen")) == 0)
					{
						netto = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(betrag) + SysUtils.StrToFloat(provEur) + SysUtils.StrToFloat(mwst)));
					}
					else
					{
						netto = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(betrag) - SysUtils.StrToFloat(provEur) - SysUtils.StrToFloat(mwst)));
					}
				}
				// Only the derived fields are rewritten, as rounded two-decimal text that the
				// preview below reads back.
				EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(provEur)) }));
				EAuszugKontoMwstEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(mwst)) }));
				EAuszugProvNetto.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(netto)) }));
			}

			// Same preview as in EAuszugProvEURExit, with the same zero defaults and sign rules.
			if ((string.CompareOrdinal(SysUtils.Trim(EAuszugZahlung.Text), "")) == 0)
			{
				betrag = "0";
			}
			else
			{
				betrag = SysUtils.Trim(EAuszugZahlung.Text);
			}
			if ((string.CompareOrdinal(SysUtils.Trim(EAuszugProvEUR.Text), "")) == 0)
			{
				provBetrag = "0";
			}
			else
			{
				provBetrag = SysUtils.Trim(EAuszugProvEUR.Text);
			}
			saldo = SysUtils.Trim(LAktuellerSaldo.Caption);
			steuerEur = SysUtils.Trim(ESteuerEur.Text);
			kontoMwst = SysUtils.Trim(EAuszugKontoMwstEUR.Text);

			if ((string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt.Text), "Einnahmen")) == 0)
			{
				if (RGSteuerart.ItemIndex == 0)
				{
					zwischensaldo = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(saldo) + SysUtils.StrToFloat(betrag)));
				}
				else
				{
					zwischensaldo = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(saldo) + SysUtils.StrToFloat(betrag) + SysUtils.StrToFloat(steuerEur)));
				}
			}
			else if (RGSteuerart.ItemIndex == 0)
			{
				zwischensaldo = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(saldo) - SysUtils.StrToFloat(betrag)));
			}
			else
			{
				zwischensaldo = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(saldo) - SysUtils.StrToFloat(betrag) - SysUtils.StrToFloat(steuerEur)));
			}
			if ((string.CompareOrdinal(SysUtils.Trim(ComBAuszugArt2.Text), "Einnahmen")) == 0)
			{
				if (RGSteuerartProv.ItemIndex == 0)
				{
					vorschau = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(zwischensaldo) + SysUtils.StrToFloat(provBetrag)));
				}
				else
				{
					vorschau = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(zwischensaldo) + SysUtils.StrToFloat(provBetrag) + SysUtils.StrToFloat(kontoMwst)));
				}
			}
			else if (RGSteuerartProv.ItemIndex == 0)
			{
				vorschau = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(zwischensaldo) - SysUtils.StrToFloat(provBetrag)));
			}
			else
			{
				vorschau = SysUtils.FloatToStr(EnsureFinite(SysUtils.StrToFloat(zwischensaldo) - SysUtils.StrToFloat(provBetrag) - SysUtils.StrToFloat(kontoMwst)));
			}
			// The preview is shown with two decimals, so 1140.5 appears as 1140.50.
			LSaldovorschau.Caption = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(vorschau)) }));
		}
	}
}
