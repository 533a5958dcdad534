/*
 * Computes a commission, the tax on that commission and a net amount for a bank-statement entry on
 * the main form. It writes those amounts into the entry fields and derives a preview of the
 * account balance. The commission tax-mode radio group and the commission tax combobox both run
 * the same two steps. First they compute the amounts from the payment or from the typed
 * commission, then the preview, which reads back the fields the first step just wrote. Values
 * travel as strings through StrToFloat and FloatToStr, and each displayed result is formatted to
 * two decimals. A grid double-click copies two columns into the rebooking fields and switches to
 * the parameter panel while ParamUmbuchungskonto is set.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;          
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Microsoft.Office.Interop.Word;

namespace Hauptformular
{
	public partial class TFHauptformular : TForm
	{
        /// <summary>
        /// Recalculates commission, commission tax and net amount when the commission tax mode
        /// changes, then refreshes the balance preview. RGSteuerartProv index 0 treats the
        /// commission as including tax, so the tax is extracted; index 1 treats it as excluding
        /// tax, so the tax is added on top. RGSteuerart decides in the same way whether the
        /// payment's own tax from ESteuerEur joins the payment. A non-numeric entry in any field
        /// read here makes StrToFloat throw, and nothing in this method catches it.
        /// </summary>
        public void RGSteuerartProvClick(System.Object Sender)
        {
            // All working values are strings: each arithmetic step parses them with StrToFloat and
            // turns the result back with FloatToStr. The same variable carries different values in
            // the two steps, e.g. pprovisionklein holds a tax rate in the first step and the
            // commission amount in the preview.
            string mwst, bankzahlung, pzahlung = null, steuersatz, bank, steuerbetrag, steuersatzprovision,
                    pprovision = null, provision, pprovisionklein, provisionklein = null, provisionnettoklein = null;
            


            // With a payment amount, the commission is derived as a percentage of that payment;
            // without one, the commission amount typed into EAuszugProvEUR is taken as it stands.
            if (!System.String.Equals((SysUtils.Trim((System.String)(EAuszugZahlung.Text))), ""))
            {
                // Commission as a percentage of the base, e.g. 5 for 5 %.
                provision = SysUtils.Trim((System.String)(EAuszugProv.Text));
                if (RGSteuerartProv.ItemIndex == 0)
                {
                    steuersatz = SysUtils.Trim((System.String)(ESteuerProProv.Text));
                    bankzahlung = SysUtils.Trim((System.String)(EAuszugZahlung.Text));
                    // Guards StrToFloat against an empty string; the outer check already excludes
                    // a blank payment on this path.
                    if (System.String.Equals(bankzahlung, ""))
                    {
                        bankzahlung = "0";
                    }
                    // Base for the commission: the payment alone for index 0, or the payment plus
                    // the tax amount in ESteuerEur for index 1.
                    if (RGSteuerart.ItemIndex == 0)
                    {
                        pzahlung = bankzahlung;
                    }
                    else if (RGSteuerart.ItemIndex == 1)
                    {
                        // Payment plus its tax amount, e.g. 1000 + 190 = 1190.
                        pzahlung = (SysUtils.FloatToStr((SysUtils.StrToFloat(bankzahlung) + (double)SysUtils.StrToFloat((System.String)ESteuerEur.Text))));
                    }

                    // Commission amount = base × percent / 100, e.g. 1000 × 5 / 100 = 50.
                    pprovision = (SysUtils.FloatToStr((SysUtils.StrToFloat(pzahlung) * (double)SysUtils.StrToFloat(provision) / 100d)));
                    // The commission tax rate, e.g. 19, as split off from the combobox by
                    // ComBSteuerProvSelect.
                    pprovisionklein = SysUtils.Trim((System.String)(ESteuerProProv.Text));
                    // Tax contained in a gross amount: commission × rate / (100 + rate), e.g. 50 ×
                    // 19 / 119 ≈ 7.98 once rounded for display.
                    provisionklein = ((System.String)(SysUtils.FloatToStr((SysUtils.StrToFloat(pprovision) * (double)SysUtils.StrToFloat(pprovisionklein) / (100d + (double)SysUtils.StrToFloat(pprovisionklein))))));
                    // Only when both the payment type and the commission type are income is the
                    // commission added to the base; any other combination subtracts it.
                    if (System.String.Equals((SysUtils.Trim((System.String)ComBAuszugArt.Text)), "Einnahmen") && System.String.Equals((SysUtils.Trim((System.String)ComBAuszugArt2.Text)), "Einnahmen"))
                    {
                        // Income on both sides, e.g. 1000 + 50 = 1050.
                        provisionnettoklein = (SysUtils.FloatToStr((SysUtils.StrToFloat(pzahlung) + (double)SysUtils.StrToFloat(pprovision))));
                    }
                    else
                    {
                        // Any other combination, e.g. 1000 − 50 = 950.
                        provisionnettoklein = SysUtils.FloatToStr((SysUtils.StrToFloat(pzahlung) - (double)SysUtils.StrToFloat(pprovision)));
                    }
                }
                else if (RGSteuerartProv.ItemIndex == 1)
                {
                    steuersatz = SysUtils.Trim((System.String)ESteuerProProv.Text);
                    // The payment text passes through provisionnettoklein only as a scratch value;
                    // it is reset to "0" before the real net amount is computed.
                    provisionnettoklein = SysUtils.Trim((System.String)EAuszugZahlung.Text);
                    if (System.String.Equals(provisionnettoklein, ""))
                    {
                        provisionnettoklein = "0";
                    }
                    if (RGSteuerart.ItemIndex == 0)
                    {
                        pzahlung = provisionnettoklein;
                    }
                    else if (RGSteuerart.ItemIndex == 1)
                    {
                        // Same base rule as in the tax-included branch: payment plus ESteuerEur
                        // when RGSteuerart is 1.
                        pzahlung = SysUtils.FloatToStr((SysUtils.StrToFloat(provisionnettoklein) + (double)SysUtils.StrToFloat((System.String)ESteuerEur.Text)));
                    }
                    provisionnettoklein = "0";
                    pprovision = SysUtils.FloatToStr((SysUtils.StrToFloat(pzahlung) * (double)SysUtils.StrToFloat(provision) / 100d));
                    pprovisionklein = SysUtils.Trim((System.String)ESteuerProProv.Text);
                    // Tax on top of a net amount: commission × rate / 100, e.g. 50 × 19 / 100 =
                    // 9.5.
                    provisionklein = SysUtils.FloatToStr((SysUtils.StrToFloat(pprovision) * (double)SysUtils.StrToFloat(pprovisionklein) / 100d));
                    // The net amount also carries the added tax: for income on both sides 1000 +
                    // 50 + 9.5 = 1059.5, otherwise 1000 − 50 − 9.5 = 940.5.
                    if (System.String.Equals((SysUtils.Trim((System.String)ComBAuszugArt.Text)), "Einnahmen") && System.String.Equals((SysUtils.Trim((System.String)ComBAuszugArt2.Text)), "Einnahmen"))
                    {
                        provisionnettoklein = (SysUtils.FloatToStr((SysUtils.StrToFloat(pzahlung) + (double)SysUtils.StrToFloat(pprovision) + (double)SysUtils.StrToFloat(provisionklein))));

                    }
                    else
                    {
                        provisionnettoklein = SysUtils.FloatToStr((SysUtils.StrToFloat(pzahlung) - (double)SysUtils.StrToFloat(pprovision) - (double)SysUtils.StrToFloat(provisionklein)));
                    }
                }

                // Format with %10.2f pads to width 10 with two decimals, and Trim drops the
                // leading padding. These three fields are read again by the preview below, so they
                // must be written before it runs.
                EAuszugProvEUR.Text = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(pprovision))) }));
                EAuszugKontoMwstEUR.Text = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(provisionklein))) }));
                EAuszugProvNetto.Text = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(provisionnettoklein))) }));

            }
            else
            {
                // No payment: the commission comes from EAuszugProvEUR, and the percentage read
                // into provision is not used on this path.
                provision = SysUtils.Trim((System.String)EAuszugProv.Text);
                if (RGSteuerartProv.ItemIndex == 0)
                {
                    steuersatz = SysUtils.Trim((System.String)ESteuerProProv.Text);
                    // A blank commission field counts as 0.
                    provisionnettoklein = SysUtils.Trim((System.String)EAuszugProvEUR.Text);
                    if (System.String.Equals(provisionnettoklein, ""))
                    {
                        provisionnettoklein = "0";
                    }
                    pzahlung = provisionnettoklein;
                    // The typed commission is taken as the commission itself, so pzahlung and
                    // pprovision hold the same value.
                    pprovision = pzahlung;
                    pprovisionklein = SysUtils.Trim((System.String)ESteuerProProv.Text);
                    // Included tax extracted from the typed commission, e.g. 119 × 19 / 119 = 19.
                    provisionklein = SysUtils.FloatToStr((SysUtils.StrToFloat(pprovision) * (double)SysUtils.StrToFloat(pprovisionklein) / (100d + (double)SysUtils.StrToFloat(pprovisionklein))));
                    // The net amount is 0 because there is no payment to net against.
                    provisionnettoklein = "0";
                }

                else if (RGSteuerartProv.ItemIndex == 1)
                {
                    steuersatz = SysUtils.Trim((System.String)ESteuerProProv.Text);
                    pzahlung = SysUtils.Trim((System.String)EAuszugProvEUR.Text);
                    if (System.String.Equals(pzahlung, ""))
                    {
                        pzahlung = "0";
                    }
                    // The round trip through StrToFloat and FloatToStr normalises the typed
                    // number; text that is not a number throws here.
                    provisionnettoklein = SysUtils.FloatToStr(SysUtils.StrToFloat(pzahlung));
                    pprovision = provisionnettoklein;
                    provisionnettoklein = "0";
                    pprovisionklein = SysUtils.Trim((System.String)ESteuerProProv.Text);
                    // Tax added on top of the typed commission, e.g. 100 × 19 / 100 = 19.
                    provisionklein = SysUtils.FloatToStr(SysUtils.StrToFloat(pprovision) * (double)SysUtils.StrToFloat(pprovisionklein) / 100d);
                }
                // Rewrites EAuszugProvEUR with its own value at two decimals, so a typed 50 is
                // shown with two decimal places.
                EAuszugProvEUR.Text = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(pprovision))) }));
                EAuszugKontoMwstEUR.Text = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(provisionklein))) }));
                EAuszugProvNetto.Text = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(provisionnettoklein))) }));
            }


            //Saldovorschau-Berechnung


            bankzahlung = "0";
            // Preview step: a blank payment counts as 0.
            if (System.String.Equals((SysUtils.Trim((System.String)(EAuszugZahlung.Text))), ""))
            {
                bankzahlung = "0";
            }
            else
            {
                bankzahlung = SysUtils.Trim((System.String)EAuszugZahlung.Text);
            }
            // Reads the commission amount written just above, so it sees the freshly formatted
            // value.
            if (System.String.Equals((SysUtils.Trim((System.String)(EAuszugProvEUR.Text))), ""))
            {
                pprovisionklein = "0";
            }
            else
            {
                pprovisionklein = SysUtils.Trim((System.String)EAuszugProvEUR.Text);
            }
            // Holds the caption of LAktuellerSaldo, the value the preview starts from.
            steuersatzprovision = SysUtils.Trim((System.String)LAktuellerSaldo.Caption);
            // From here steuersatz holds the payment's tax amount from ESteuerEur rather than a
            // rate. mwst holds the commission tax just written to EAuszugKontoMwstEUR.
            steuersatz = SysUtils.Trim((System.String)ESteuerEur.Text);
            mwst = SysUtils.Trim((System.String)EAuszugKontoMwstEUR.Text);
            // Payment effect: income adds it, anything else subtracts it.
            if (System.String.Equals((SysUtils.Trim((System.String)ComBAuszugArt.Text)), "Einnahmen"))
            {
                // Index 0 applies the payment alone; any other index also applies ESteuerEur, e.g.
                // 1000 + 200 + 38 = 1238.
                if (RGSteuerart.ItemIndex == 0)
                {
                    bank = SysUtils.FloatToStr((SysUtils.StrToFloat(steuersatzprovision) + (double)SysUtils.StrToFloat(bankzahlung)));

                }
                else
                {
                    bank = SysUtils.FloatToStr((SysUtils.StrToFloat(steuersatzprovision) + (double)SysUtils.StrToFloat(bankzahlung) + (double)SysUtils.StrToFloat(steuersatz)));
                }
            }
            else
            {
                if (RGSteuerart.ItemIndex == 0)
                {
                    bank = SysUtils.FloatToStr((SysUtils.StrToFloat(steuersatzprovision) - (double)SysUtils.StrToFloat(bankzahlung)));
                }
                else
                {
                    bank = SysUtils.FloatToStr(((SysUtils.StrToFloat(steuersatzprovision) - (double)SysUtils.StrToFloat(bankzahlung) - (double)SysUtils.StrToFloat(steuersatz))));
                }
            }
            // Commission effect on the intermediate balance, chosen by ComBAuszugArt2: income adds
            // the commission, anything else subtracts it.
            if (System.String.Equals((SysUtils.Trim((System.String)ComBAuszugArt2.Text)), "Einnahmen"))
            {
                // Index 0 applies the commission alone. Any other index also applies the
                // commission tax, e.g. 1238 − 50 − 9.5 = 1178.5.
                if (RGSteuerartProv.ItemIndex == 0)
                {
                    steuerbetrag = SysUtils.FloatToStr((SysUtils.StrToFloat(bank) + (double)SysUtils.StrToFloat(pprovisionklein)));

                }
                else
                {
                    steuerbetrag = SysUtils.FloatToStr((SysUtils.StrToFloat(bank) + (double)SysUtils.StrToFloat(pprovisionklein) + (double)SysUtils.StrToFloat(mwst)));
                }
            }
            else
            {
                if (RGSteuerartProv.ItemIndex == 0)
                {
                    steuerbetrag = SysUtils.FloatToStr((SysUtils.StrToFloat(bank) - (double)SysUtils.StrToFloat(pprovisionklein)));
                }
                else
                {
                    steuerbetrag = SysUtils.FloatToStr(((SysUtils.StrToFloat(bank) - (double)SysUtils.StrToFloat(pprovisionklein) - (double)SysUtils.StrToFloat(mwst))));
                }
            }
            // The preview is shown with two decimals, e.g. 1178.50, and keeps its sign when the
            // balance goes negative.
            LSaldovorschau.Caption = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(steuerbetrag))) }));

            // Setzen der Variablen auf Anfangswerte
            bank = "0";
            steuerbetrag = "0";
            steuersatzprovision = "0";
            bankzahlung = "0";
            pprovisionklein = "0";

        }

        /// <summary>
        /// Runs when a commission tax entry is chosen: splits the combobox text into a type code
        /// and a rate, then repeats the amount and preview calculation of RGSteuerartProvClick so
        /// the new rate takes effect at once. A change to one copy of that calculation needs the
        /// same change in the other.
        /// </summary>
        public void ComBSteuerProvSelect(System.Object Sender)
        {
            // Verteilung des Inhalts der combobox auf zwei seperate Eingabefelder

            int position = Borland.Delphi.Units.System.Pos("%", SysUtils.Trim((System.String)(ComBSteuerProv.Text)));


            // Pos is one-based and returns 0 when there is no '%'. The rate is the text from the
            // fifth character up to just before '%': for "VAT 19%" Pos gives 7 and Substring(4, 2)
            // gives "19". If '%' comes before position 5, the length is negative and Substring
            // throws.
            ESteuerProProv.Text = SysUtils.Trim((System.String)(SysUtils.Trim((System.String)(ComBSteuerProv.Text)).Substring(4, position - 5)));
            // The first four characters form the type code, trimmed, e.g. "VAT " becomes "VAT";
            // text shorter than four characters makes Substring throw.
            ESteuerartProv.Text = SysUtils.Trim((System.String)(SysUtils.Trim((System.String)(ComBSteuerProv.Text)).Substring(0, 4)));

            // Berechnung der Saldovorschau

            string mwst, bankzahlung, pzahlung = null, steuersatz, bank, steuerbetrag, steuersatzprovision,
                    pprovision = null, provision, pprovisionklein, provisionklein = null, provisionnettoklein = null;
            // Festlegung der Werte in den Editfeldern

            if (!System.String.Equals((SysUtils.Trim((System.String)(EAuszugZahlung.Text))), ""))
            {
                // From here the body follows RGSteuerartProvClick: with a payment the commission
                // is a percentage of it, without one the typed commission is used.
                provision = SysUtils.Trim((System.String)(EAuszugProv.Text));
                if (RGSteuerartProv.ItemIndex == 0)
                {
                    steuersatz = SysUtils.Trim((System.String)ESteuerProProv.Text);
                    bankzahlung = SysUtils.Trim((System.String)EAuszugZahlung.Text);
                    pprovisionklein = SysUtils.Trim((System.String)EAuszugProvEUR.Text);
                    if (System.String.Equals(bankzahlung, ""))
                    {
                        bankzahlung = "0";
                    }
                    if (RGSteuerart.ItemIndex == 0)
                    {
                        pzahlung = bankzahlung;
                    }
                    else if (RGSteuerart.ItemIndex == 1)
                    {
                        pzahlung = (SysUtils.FloatToStr((SysUtils.StrToFloat(bankzahlung) + (double)SysUtils.StrToFloat((System.String)ESteuerEur.Text))));

                    }

                    pprovision = (SysUtils.FloatToStr((SysUtils.StrToFloat(pzahlung) * (double)SysUtils.StrToFloat(provision) / 100d)));
                    pprovisionklein = SysUtils.Trim((System.String)(ESteuerProProv.Text));
                    // Included-tax extraction as in RGSteuerartProvClick, now with the rate just
                    // parsed from the combobox.
                    provisionklein = ((System.String)(SysUtils.FloatToStr((SysUtils.StrToFloat(pprovision) * (double)SysUtils.StrToFloat(pprovisionklein) / (100d + (double)SysUtils.StrToFloat(pprovisionklein))))));
                    if (System.String.Equals((SysUtils.Trim((System.String)ComBAuszugArt.Text)), "Einnahmen") && System.String.Equals((SysUtils.Trim((System.String)ComBAuszugArt2.Text)), "Einnahmen"))
                    {
                        provisionnettoklein = (SysUtils.FloatToStr((SysUtils.StrToFloat(pzahlung) + (double)SysUtils.StrToFloat(pprovision))));
                    }
                    else
                    {
                        provisionnettoklein = SysUtils.FloatToStr((SysUtils.StrToFloat(pzahlung) - (double)SysUtils.StrToFloat(pprovision)));
                    }
                }
                else if (RGSteuerartProv.ItemIndex == 1)
                {
                    steuersatz = SysUtils.Trim((System.String)ESteuerProProv.Text);
                    provisionnettoklein = SysUtils.Trim((System.String)EAuszugZahlung.Text);
                    if (System.String.Equals(provisionnettoklein, ""))
                    {
                        provisionnettoklein = "0";
                    }
                    if (RGSteuerart.ItemIndex == 0)
                    {
                        pzahlung = provisionnettoklein;
                    }
                    else if (RGSteuerart.ItemIndex == 1)
                    {
                        pzahlung = SysUtils.FloatToStr((SysUtils.StrToFloat(provisionnettoklein) + (double)SysUtils.StrToFloat((System.String)ESteuerEur.Text)));

                    }
                    provisionnettoklein = "0";
                    pprovision = SysUtils.FloatToStr((SysUtils.StrToFloat(pzahlung) * (double)SysUtils.StrToFloat(provision) / 100d));
                    pprovisionklein = SysUtils.Trim((System.String)ESteuerProProv.Text);
                    // Tax added on top of the commission, using the new rate.
                    provisionklein = SysUtils.FloatToStr((SysUtils.StrToFloat(pprovision) * (double)SysUtils.StrToFloat(pprovisionklein) / 100d));
                    if (System.String.Equals((SysUtils.Trim((System.String)ComBAuszugArt.Text)), "Einnahmen") && System.String.Equals((SysUtils.Trim((System.String)ComBAuszugArt2.Text)), "Einnahmen"))
                    {
                        provisionnettoklein = (SysUtils.FloatToStr((SysUtils.StrToFloat(pzahlung) + (double)SysUtils.StrToFloat(pprovision) + (double)SysUtils.StrToFloat(provisionklein))));

                    }
                    else
                    {
                        provisionnettoklein = SysUtils.FloatToStr((SysUtils.StrToFloat(pzahlung) - (double)SysUtils.StrToFloat(pprovision) - (double)SysUtils.StrToFloat(provisionklein)));
                    }
                }


                // These fields are read again by the preview step below, so they are written
                // first.
                EAuszugProvEUR.Text = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(pprovision))) }));
                EAuszugKontoMwstEUR.Text = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(provisionklein))) }));
                EAuszugProvNetto.Text = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(provisionnettoklein))) }));

            }
            else
            {
                // Without a payment, the typed commission in EAuszugProvEUR is reused exactly as
                // in RGSteuerartProvClick.
                provision = SysUtils.Trim((System.String)EAuszugProv.Text);
                if (RGSteuerartProv.ItemIndex == 0)
                {
                    steuersatz = SysUtils.Trim((System.String)ESteuerProProv.Text);
                    provisionnettoklein = SysUtils.Trim((System.String)EAuszugProvEUR.Text);
                    if (System.String.Equals(provisionnettoklein, ""))
                    {
                        provisionnettoklein = "0";
                    }
                    pzahlung = provisionnettoklein;
                    pprovision = pzahlung;
                    pprovisionklein = SysUtils.Trim((System.String)ESteuerProProv.Text);
                    provisionklein = SysUtils.FloatToStr((SysUtils.StrToFloat(pprovision) * (double)SysUtils.StrToFloat(pprovisionklein) / (100d + (double)SysUtils.StrToFloat(pprovisionklein))));
                    provisionnettoklein = "0";
                }
                else if (RGSteuerartProv.ItemIndex == 1)
                {
                    steuersatz = SysUtils.Trim((System.String)ESteuerProProv.Text);
                    provisionnettoklein = SysUtils.Trim((System.String)EAuszugProvEUR.Text);
                    if (System.String.Equals(provisionnettoklein, ""))
                    {
                        provisionnettoklein = "0";
                    }
                    pzahlung = SysUtils.FloatToStr((SysUtils.StrToFloat(provisionnettoklein)));
                    pprovision = pzahlung;
                    provisionnettoklein = "0";
                    pprovisionklein = SysUtils.Trim((System.String)ESteuerProProv.Text);
                    provisionklein = SysUtils.FloatToStr((SysUtils.StrToFloat(pprovision) * (double)SysUtils.StrToFloat(pprovisionklein) / 100d));

                }
                EAuszugProvEUR.Text = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(pprovision))) }));
                EAuszugKontoMwstEUR.Text = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(provisionklein))) }));
                EAuszugProvNetto.Text = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(provisionnettoklein))) }));
            }

            // Balance preview identical to RGSteuerartProvClick: current balance, then the payment
            // with optional tax, then the commission with optional commission tax.
            bankzahlung = "0";
            if (System.String.Equals((SysUtils.Trim((System.String)(EAuszugZahlung.Text))), ""))
            {
                bankzahlung = "0";
            }
            else
            {
                bankzahlung = SysUtils.Trim((System.String)(EAuszugZahlung.Text));
            }
            if (System.String.Equals((SysUtils.Trim((System.String)(EAuszugProvEUR.Text))), ""))
            {
                pprovisionklein = "0";
            }
            else
            {
                pprovisionklein = SysUtils.Trim((System.String)(EAuszugProvEUR.Text));
            }
            steuersatzprovision = SysUtils.Trim((System.String)LAktuellerSaldo.Caption);
            steuersatz = SysUtils.Trim((System.String)ESteuerEur.Text);
            mwst = SysUtils.Trim((System.String)EAuszugKontoMwstEUR.Text);
            // Income adds the payment, anything else subtracts it; RGSteuerart other than 0 also
            // applies ESteuerEur.
            if (System.String.Equals((SysUtils.Trim((System.String)ComBAuszugArt.Text)), "Einnahmen"))
            {
                if (RGSteuerart.ItemIndex == 0)
                {
                    bank = SysUtils.FloatToStr((SysUtils.StrToFloat(steuersatzprovision) + (double)SysUtils.StrToFloat(bankzahlung)));
                }
                else
                {
                    bank = SysUtils.FloatToStr((SysUtils.StrToFloat(steuersatzprovision) + (double)SysUtils.StrToFloat(bankzahlung) + (double)SysUtils.StrToFloat(steuersatz)));

                }
            }
            else
            {
                if (RGSteuerart.ItemIndex == 0)
                {
                    bank = SysUtils.FloatToStr((SysUtils.StrToFloat(steuersatzprovision) - (double)SysUtils.StrToFloat(bankzahlung)));
                }
                else
                {
                    bank = SysUtils.FloatToStr(((SysUtils.StrToFloat(steuersatzprovision) - (double)SysUtils.StrToFloat(bankzahlung) - (double)SysUtils.StrToFloat(steuersatz))));
                }
            }
            // ComBAuszugArt2 decides whether the commission, and with RGSteuerartProv other than 0
            // its tax, is added or subtracted.
            if (System.String.Equals((SysUtils.Trim((System.String)ComBAuszugArt2.Text)), "Einnahmen"))
            {
                if (RGSteuerartProv.ItemIndex == 0)
                {
                    steuerbetrag = SysUtils.FloatToStr((SysUtils.StrToFloat(bank) + (double)SysUtils.StrToFloat(pprovisionklein)));
                }
                else
                {
                    steuerbetrag = SysUtils.FloatToStr((SysUtils.StrToFloat(bank) + (double)SysUtils.StrToFloat(pprovisionklein) + (double)SysUtils.StrToFloat(mwst)));

                }
            }
            else
            {
                if (RGSteuerartProv.ItemIndex == 0)
                {
                    steuerbetrag = SysUtils.FloatToStr((SysUtils.StrToFloat(bank) - (double)SysUtils.StrToFloat(pprovisionklein)));
                }
                else
                {
                    steuerbetrag = SysUtils.FloatToStr(((SysUtils.StrToFloat(bank) - (double)SysUtils.StrToFloat(pprovisionklein) - (double)SysUtils.StrToFloat(mwst))));

                }
            }
            // Shown with two decimals after the leading padding of %10.2f is trimmed.
            LSaldovorschau.Caption = SysUtils.Trim((System.String)SysUtils.Format(("%10.2f"), new System.Object[] { SysUtils.StrToFloat(SysUtils.Trim((System.String)(steuerbetrag))) }));

            // Setzen der Variablen auf Anfangswerte
            bank = "0";
            steuerbetrag = "0";
            steuersatzprovision = "0";
            bankzahlung = "0";
            pprovisionklein = "0";
        }


        /// <summary>
        /// Copies the current row of the bank bookkeeping grid into the rebooking fields and
        /// switches from the bookkeeping panel to the parameter panel.
        /// </summary>
        public void DBGridBuchhaltungBankDblClick(System.Object Sender)
        {
            bool l = true;
            // Only acts while ParamUmbuchungskonto is true; otherwise a double-click on the grid
            // does nothing here.
            if (ParamUmbuchungskonto == l)
            {
                // Fields(1) and Fields(2) are the second and third columns of the grid's current
                // record, since the index is zero-based.
                EUmbuchung1.Text = (SysUtils.Trim((System.String)(((TCustomDBGrid)DBGridBuchhaltungBank).get_Fields(1).Text)));
                EUmbuchung2.Text = (SysUtils.Trim((System.String)(((TCustomDBGrid)DBGridBuchhaltungBank).get_Fields(2).Text)));
                // Sets the form-wide flags ParameterBearbeiten, Parameter and Bank before the
                // panels are switched.
                ParameterBearbeiten = true;
                Parameter = true;
                Bank = false;
                // Swaps panels: the bookkeeping panel is hidden and the parameter panel is shown.
                PBuchhaltungBuchhaltung.Visible = false;
                // Clearing the flag means a further double-click copies nothing until the flag is
                // set again.
                ParamUmbuchungskonto = false;
                PParameter.Visible = true;
            }

        }
    }
}
