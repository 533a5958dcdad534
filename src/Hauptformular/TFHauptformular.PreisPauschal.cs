/*
 * Recalculates the price fields of a service line whenever the flat-price checkbox is clicked.
 * Quantity, unit price and fee are read as text, parsed with StrToFloat and written back as
 * two-decimal strings. The unit price is multiplied by the quantity unless the line is
 * flat-priced, and the fee likewise unless the fee is flat. Then, if a VAT checkbox is ticked,
 * either the VAT contained in the price or the VAT added on top goes into its own field and the
 * total is rewritten. CheckFinite guards the multiplications, divisions and sums that feed these
 * results.
 */
using Borland.Vcl;

namespace Hauptformular {
    public partial class TFHauptformular : TForm {
        
        /// <summary>
        /// Turns an infinite or NaN result into an OverflowException, so a failed calculation
        /// aborts the handler before anything is written; finite values pass through unchanged.
        /// </summary>
        private static double CheckFinite(double value) {
            if ((double.IsInfinity(value) || double.IsNaN(value))) {
                throw new global::System.OverflowException();
            }
            return value;
        }
        
        public void CBEPreisPauschalClick(object Sender) {
            bool checkedValue = true;
            int commaPosition;
            string servicePrice;
            string totalText;
            string vatAmount;
            string grossPrice;
            string serviceVat;
            string quantity = Borland.Vcl.Units.SysUtils.Trim(this.ELeistungAnzahl.Text);
            // An empty or zero quantity is reset to 1, both locally and in the field, so the later
            // multiplications never give zero.
            if ((string.IsNullOrEmpty(quantity) 
                        || (quantity == "0"))) {
                quantity = "1";
                this.ELeistungAnzahl.Text = "1";
            }
            string fee = "0";
            // With an empty unit price nothing is recalculated and no field changes.
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(this.ELeistungEinzelpreis.Text))) {
                commaPosition = Borland.Delphi.Units.System.Pos(",", Borland.Vcl.Units.SysUtils.Trim(this.ELeistungEinzelpreis.Text));
                // A unit price without a comma gets ",00" appended before parsing; for example
                // "12" becomes "12,00", is parsed as 12 and is written back as a two-decimal
                // string, with the padding of width 8 trimmed off.
                if ((commaPosition == 0)) {
                    this.ELeistungEinzelpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                    Borland.Vcl.Units.SysUtils.StrToFloat((Borland.Vcl.Units.SysUtils.Trim(this.ELeistungEinzelpreis.Text) + ",00"))}));
                    // For a price that is not flat, the unit price is multiplied by the quantity,
                    // so 12.50 × 3 gives 37.5; a flat price ignores the quantity.
                    if ((this.CBEPreisPauschal.Checked == false)) {
                        servicePrice = Borland.Vcl.Units.SysUtils.FloatToStr(CheckFinite(Borland.Vcl.Units.SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text) * Borland.Vcl.Units.SysUtils.StrToFloat(quantity)));
                    }
                    else {
                        servicePrice = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text));
                    }
                }
                else {
                    this.ELeistungEinzelpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                    Borland.Vcl.Units.SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text)}));
                    if ((this.CBEPreisPauschal.Checked == false)) {
                        servicePrice = Borland.Vcl.Units.SysUtils.FloatToStr(CheckFinite(Borland.Vcl.Units.SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text) * Borland.Vcl.Units.SysUtils.StrToFloat(quantity)));
                    }
                    else {
                        servicePrice = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text));
                    }
                    // Only in this branch is the line price reformatted to two decimals.
                    servicePrice = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                    Borland.Vcl.Units.SysUtils.StrToFloat(servicePrice)}));
                }
                // Without a fee, fee stays "0", so the VAT branches below add nothing for it.
                if (!string.IsNullOrEmpty(this.ELeistungGebuehr.Text)) {
                    fee = Borland.Vcl.Units.SysUtils.Trim(this.ELeistungGebuehr.Text);
                    serviceVat = Borland.Vcl.Units.SysUtils.Trim(this.EServiceMwSt.Text);
                    // A fee that is not flat is multiplied by the quantity like the price, so a
                    // fee of 2 with quantity 3 becomes 6.
                    if ((this.CBLeistungPauschal.Checked == false)) {
                        fee = Borland.Vcl.Units.SysUtils.FloatToStr(CheckFinite(Borland.Vcl.Units.SysUtils.StrToFloat(fee) * Borland.Vcl.Units.SysUtils.StrToFloat(quantity)));
                        serviceVat = Borland.Vcl.Units.SysUtils.FloatToStr(CheckFinite(Borland.Vcl.Units.SysUtils.StrToFloat(serviceVat) * Borland.Vcl.Units.SysUtils.StrToFloat(quantity)));
                    }
                    else {
                        fee = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(this.ELeistungGebuehr.Text));
                        serviceVat = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(this.EServiceMwSt.Text));
                    }
                    // The provisional total is fee plus line price; a whole-number result such as
                    // "15" has no comma and gets ",00" appended before being reparsed and
                    // formatted.
                    totalText = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.FloatToStr(CheckFinite(Borland.Vcl.Units.SysUtils.StrToFloat(fee) + Borland.Vcl.Units.SysUtils.StrToFloat(servicePrice))));
                    commaPosition = Borland.Delphi.Units.System.Pos(",", Borland.Vcl.Units.SysUtils.Trim(totalText));
                    if ((commaPosition == 0)) {
                        totalText = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                        Borland.Vcl.Units.SysUtils.StrToFloat((Borland.Vcl.Units.SysUtils.Trim(totalText) + ",00"))}));
                    }
                    this.ELeistungGesamtpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                    Borland.Vcl.Units.SysUtils.StrToFloat(totalText)}));
                }
                else {
                    this.ELeistungGesamtpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                    Borland.Vcl.Units.SysUtils.StrToFloat(servicePrice)}));
                }
                // Inclusive VAT: the net amount is price × 100 / (100 + rate), rounded to two
                // decimals, and the VAT is the price minus that net. With price 119 and rate 19,
                // the net is 100.00 and the VAT is 19. The total is the price plus the fee, and
                // the added-VAT field is cleared to zero.
                if ((this.CBLeistungInklusiveMwSt.Checked == checkedValue)) {
                    servicePrice = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(servicePrice));
                    vatAmount = Borland.Vcl.Units.SysUtils.FloatToStr(CheckFinite((Borland.Vcl.Units.SysUtils.StrToFloat(servicePrice) * 100) 
                                    / (100 + Borland.Vcl.Units.SysUtils.StrToFloat(this.ELeistungInklusiveMwSt1.Text))));
                    vatAmount = Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                            Borland.Vcl.Units.SysUtils.StrToFloat(vatAmount)});
                    vatAmount = Borland.Vcl.Units.SysUtils.FloatToStr(CheckFinite(Borland.Vcl.Units.SysUtils.StrToFloat(servicePrice) - Borland.Vcl.Units.SysUtils.StrToFloat(vatAmount)));
                    this.ELeistungInklusiveMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                    Borland.Vcl.Units.SysUtils.StrToFloat(vatAmount)}));
                    this.ELeistungGesamtpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                    (Borland.Vcl.Units.SysUtils.StrToFloat(servicePrice) + Borland.Vcl.Units.SysUtils.StrToFloat(fee))}));
                    this.ELeistungPlusMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                    0.0}));
                }
                // Added VAT: VAT = price × rate / 100, so 100 at 19 gives 19, a gross of 119, and
                // a total of gross plus fee. This block runs after the inclusive one, so if both
                // boxes are checked its total wins and the inclusive VAT field is reset to zero.
                if ((this.CBLeistungPlusMwSt.Checked == checkedValue)) {
                    servicePrice = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(servicePrice));
                    vatAmount = Borland.Vcl.Units.SysUtils.FloatToStr(CheckFinite((Borland.Vcl.Units.SysUtils.StrToFloat(servicePrice) * Borland.Vcl.Units.SysUtils.StrToFloat(this.ELeistungPlusMwSt1.Text)) 
                                    / 100));
                    this.ELeistungPlusMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                    Borland.Vcl.Units.SysUtils.StrToFloat(vatAmount)}));
                    grossPrice = Borland.Vcl.Units.SysUtils.FloatToStr(CheckFinite(Borland.Vcl.Units.SysUtils.StrToFloat(servicePrice) + Borland.Vcl.Units.SysUtils.StrToFloat(vatAmount)));
                    this.ELeistungGesamtpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                    (Borland.Vcl.Units.SysUtils.StrToFloat(grossPrice) + Borland.Vcl.Units.SysUtils.StrToFloat(fee))}));
                    this.ELeistungInklusiveMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                    0.0}));
                }
            }
        }
    }
}
