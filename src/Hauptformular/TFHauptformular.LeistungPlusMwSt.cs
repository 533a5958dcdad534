/*
 * Recalculates the amount fields of a service line on the main form when the unit price field is
 * left or the plus-VAT checkbox is clicked. Both handlers read quantity, unit price, fee and VAT
 * rate as text from edit fields and parse them with the locale-aware StrToFloat. They write
 * results back as two-decimal strings made by Format with %8.2f and then trimmed. The flat-rate
 * checkboxes decide whether price and fee are multiplied by the quantity. The inclusive and plus
 * VAT checkboxes decide whether VAT is taken out of the price or added on top. The exit handler
 * also fills the service VAT field from a database sum, while the click handler takes the fee
 * field as it stands and runs no query.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelphiSystem = Borland.Delphi.Units.System;

namespace Hauptformular
{
    public partial class TFHauptformular : Borland.Vcl.TForm
    {
        /// <summary>
        /// Normalises the unit price, defaults the quantity, and then builds the line price from
        /// unit price and quantity. It adds the fee when one is entered and finally applies
        /// whichever VAT mode is checked, overwriting the total field at each stage.
        /// </summary>
        public void ELeistungEinzelpreisExit(object Sender)
        {
            bool PreisMitMwSt;
            string Menge;
            string GesPreis, Preis, Gebuehr = "0";
            string Bruchrechnung, GesGeb;
            int PointPos;

            // Stays true, so every comparison with it below just tests whether a checkbox is
            // checked.
            PreisMitMwSt = true;

            Menge = SysUtils.Trim(ELeistungEinzelpreis.Text);
            // Pos is 1-based and returns 0 when there is no minus sign.
            PointPos = DelphiSystem.Pos(@"-", SysUtils.Trim(Menge));
            if (PointPos != 0)
            {
                // Keeps the minus sign and everything after it and drops whatever came before it.
                // For example "3-4,50" has the minus at position 2 and becomes "-" + "4,50" =
                // "-4,50".
                Menge = SysUtils.Trim(Menge.Substring(PointPos - 1, 1)) + SysUtils.Trim(Menge.Substring(PointPos));
                ELeistungEinzelpreis.Text = Menge;
            }

            Menge = SysUtils.Trim(ELeistungAnzahl.Text);
            // An empty or zero quantity becomes 1 and is written back to the field, so the
            // multiplications below never zero out the price.
            if (Menge == "" || Menge == "0")
            {
                Menge = "1";
                ELeistungAnzahl.Text = "1";
            }

            if (SysUtils.Trim(ELeistungAnzahl.Text) != "")
            {
                PointPos = DelphiSystem.Pos(@",", SysUtils.Trim(ELeistungEinzelpreis.Text));
                if (PointPos == 0)
                {
                    // Without a comma the text is a whole number, so ",00" is appended before
                    // parsing; "12" becomes "12,00". The code assumes comma is the decimal
                    // separator.
                    ELeistungEinzelpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(ELeistungEinzelpreis.Text) + @",00") }));
                    if (CBEPreisPauschal.Checked == false)
                    {
                        // The quantity applies only when the price is not flat. For example 12,00
                        // × 3 gives "36" through FloatToStr, which is left unpadded in this
                        // branch.
                        Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungEinzelpreis.Text) * SysUtils.StrToFloat(Menge));
                    }
                    else
                    {
                        Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungEinzelpreis.Text));
                    }
                }
                else
                {
                    ELeistungEinzelpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(ELeistungEinzelpreis.Text) }));
                    if (CBEPreisPauschal.Checked == false)
                    {
                        Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungEinzelpreis.Text) * SysUtils.StrToFloat(Menge));
                    }
                    else
                    {
                        Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungEinzelpreis.Text));
                    }
                    // Only the comma branch rounds the line price to two decimals. For example
                    // 4,50 × 3 = 13,5 becomes "13,50".
                    Preis = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(Preis) }));
                }

                if (ELeistungGebuehr.Text != "")
                {
                    // The query is deactivated before its SQL is replaced and reactivated
                    // afterwards, which executes the sum for the trimmed service ID.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select SUM(""SERVICEENTGELT_MWST"") " + @"from ""VORGANG_SERVICE_RELATION"" where """ + @"LEISTUNG" + @"_ID_FK""=:LeistungID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName(@"LeistungID").Value = SysUtils.Trim(ELeistungLeistung_ID.Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

                    Gebuehr = SysUtils.Trim(ELeistungGebuehr.Text);

                    // SUM over no matching rows yields NULL, which shows as empty text, so the
                    // code falls back to "0,00".
                    if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) != "")
                    {
                        Bruchrechnung = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    }
                    else
                    {
                        Bruchrechnung = @"0,00";
                    }

                    // For a non-flat fee, both the fee and the summed service VAT scale with
                    // quantity. For example fee 2 and sum 0,38 at quantity 3 give 6 and 1,14. In
                    // the flat branch, the fee is taken unscaled from the field and the sum is
                    // shown unscaled.
                    if (CBLeistungPauschal.Checked == false)
                    {
                        Gebuehr = SysUtils.FloatToStr(SysUtils.StrToFloat(Gebuehr) * SysUtils.StrToFloat(Menge));
                        Bruchrechnung = SysUtils.FloatToStr(SysUtils.StrToFloat(Bruchrechnung) * SysUtils.StrToFloat(Menge));
                        EServiceMwSt.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(Bruchrechnung) }));
                    }
                    else
                    {
                        Gebuehr = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungGebuehr.Text));
                        EServiceMwSt.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(Bruchrechnung) }));
                    }
                    // Gross of fee and line price before any VAT handling; the VAT blocks below
                    // may replace the total shown.
                    GesPreis = SysUtils.Trim(SysUtils.FloatToStr(SysUtils.StrToFloat(Gebuehr) + SysUtils.StrToFloat(Preis)));
                    PointPos = DelphiSystem.Pos(@",", SysUtils.Trim(GesPreis));
                    if (PointPos == 0)
                    {
                        GesPreis = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(GesPreis) + @",00") }));
                    }
                    ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(GesPreis) }));
                }
                else
                {
                    ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(Preis) }));
                }

                // Treats the line price as already including VAT. The net is Preis × 100 / (100 +
                // rate), and the VAT is the price minus that net. For example 119 at 19 gives a
                // net of 100,00 and VAT of 19,00. The total becomes price plus fee, and the
                // plus-VAT amount is zeroed.
                if (CBLeistungInklusiveMwSt.Checked == PreisMitMwSt)
                {
                    Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis));
                    // When the fee field is empty, Gebuehr still holds its initial "0", so the
                    // totals here add nothing.
                    GesGeb = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis) * 100 / (100 + SysUtils.StrToFloat(ELeistungInklusiveMwSt1.Text)));
                    // Rounding the net to cents before subtracting keeps net plus VAT equal to the
                    // price exactly.
                    GesGeb = SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(GesGeb) });
                    GesGeb = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis) - SysUtils.StrToFloat(GesGeb));
                    ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(GesGeb) }));
                    ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { (SysUtils.StrToFloat(Preis) + SysUtils.StrToFloat(Gebuehr)) }));
                    ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { 0.0 }));
                }

                // Adds VAT on top: VAT = price × rate / 100, and the total = price + VAT + fee.
                // For example 100 at 19 with fee 6 gives 19,00 and 125,00. This block runs after
                // the inclusive one, so if both boxes are checked its values are the ones left.
                if (CBLeistungPlusMwSt.Checked == PreisMitMwSt)
                {
                    Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis));
                    GesGeb = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis) * SysUtils.StrToFloat(ELeistungPlusMwSt1.Text) / 100);
                    ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(GesGeb) }));
                    GesPreis = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis) + SysUtils.StrToFloat(GesGeb));
                    ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { (SysUtils.StrToFloat(GesPreis) + SysUtils.StrToFloat(Gebuehr)) }));
                    ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { 0.0 }));
                }

                if (Menge == "0" && SysUtils.Trim(ELeistungEinzelpreis.Text) != "")
                {
                    PointPos = DelphiSystem.Pos(@",", SysUtils.Trim(ELeistungEinzelpreis.Text));
                    if (PointPos == 0)
                    {
                        ELeistungEinzelpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(ELeistungEinzelpreis.Text) + @",00") }));
                        if (CBEPreisPauschal.Checked == false)
                        {
                            Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungEinzelpreis.Text) * SysUtils.StrToFloat(Menge));
                        }
                        else
                        {
                            Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungEinzelpreis.Text));
                        }
                    }
                    else
                    {
                        ELeistungEinzelpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(ELeistungEinzelpreis.Text) }));
                        Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungEinzelpreis.Text));
                        Preis = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(Preis) }));
                    }
                    if (ELeistungGebuehr.Text != "")
                    {
                        Gebuehr = SysUtils.Trim(ELeistungGebuehr.Text);
                        Bruchrechnung = SysUtils.Trim(EServiceMwSt.Text);
                        Gebuehr = SysUtils.FloatToStr(SysUtils.StrToFloat(ELeistungGebuehr.Text));
                        GesPreis = SysUtils.Trim(SysUtils.FloatToStr(SysUtils.StrToFloat(Gebuehr) + SysUtils.StrToFloat(Preis)));
                        PointPos = DelphiSystem.Pos(@",", SysUtils.Trim(GesPreis));
                        if (PointPos == 0)
                        {
                            GesPreis = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(GesPreis) + @",00") }));
                        }
                        ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(GesPreis) }));
                    }
                    else
                    {
                        ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(Preis) }));
                    }

                    if (CBLeistungInklusiveMwSt.Checked == PreisMitMwSt)
                    {
                        Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis));
                        GesGeb = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis) * 100 / (100 + SysUtils.StrToFloat(ELeistungInklusiveMwSt1.Text)));
                        GesGeb = SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(GesGeb) });
                        GesGeb = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis) - SysUtils.StrToFloat(GesGeb));
                        ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(GesGeb) }));
                        ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { (SysUtils.StrToFloat(Preis) + SysUtils.StrToFloat(Gebuehr)) }));
                        ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { 0.0 }));
                    }

                    if (CBLeistungPlusMwSt.Checked == PreisMitMwSt)
                    {
                        Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis));
                        GesGeb = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis) * SysUtils.StrToFloat(ELeistungPlusMwSt1.Text) / 100);
                        ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(GesGeb) }));
                        GesPreis = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis) + SysUtils.StrToFloat(GesGeb));
                        ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { (SysUtils.StrToFloat(GesPreis) + SysUtils.StrToFloat(Gebuehr)) }));
                        ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { 0.0 }));
                    }
                }
            }
            else
            {
                Dialogs.ShowMessage(@"Anzahl eingebe!");
                ELeistungAnzahl.SetFocus();
            }
        }
        /// <summary>
        /// Recomputes the total when plus-VAT is toggled, starting from the unit price text rather
        /// than from the line price computed on exit.
        /// </summary>
        public void CBLeistungPlusMwStClick(object Sender)
        {
            bool PreisMitMwSt;
            string Preis, GesGeb, GesPreis, Gebuehr, Menge, Bruchrechnung;

            PreisMitMwSt = true;

            // Unchecking the inclusive mode and clearing its amount keeps the two VAT modes from
            // both being active after this click.
            CBLeistungInklusiveMwSt.Checked = false;
            ELeistungInklusiveMwSt2.Text = @"";

            // An empty fee becomes "0" so the StrToFloat calls below can parse it. The unit price
            // gets no such default, so an empty price makes StrToFloat raise EConvertError.
            Gebuehr = SysUtils.Trim(ELeistungGebuehr.Text);
            if (Gebuehr == "")
            {
                Gebuehr = "0";
            }
            Bruchrechnung = SysUtils.Trim(EServiceMwSt.Text);
            if (Bruchrechnung == "")
            {
                Bruchrechnung = "0";
            }
            Preis = SysUtils.Trim(ELeistungEinzelpreis.Text);
            Menge = SysUtils.Trim(ELeistungAnzahl.Text);
            // Same default as in the exit handler: an empty or zero quantity becomes 1 and is
            // written back.
            if (Menge == "" || Menge == "0")
            {
                Menge = "1";
                ELeistungAnzahl.Text = "1";
            }

            // The four conditions cover every combination of the two flat-rate boxes, so exactly
            // one block runs. In this first case both price and fee scale with quantity. For
            // example price 4,50 and fee 2 at quantity 3 give 13,5 and 6.
            if (CBEPreisPauschal.Checked == false && CBLeistungPauschal.Checked == false)
            {
                Gebuehr = SysUtils.FloatToStr(SysUtils.StrToFloat(Gebuehr) * SysUtils.StrToFloat(Menge));
                Bruchrechnung = SysUtils.FloatToStr(SysUtils.StrToFloat(Bruchrechnung) * SysUtils.StrToFloat(Menge));
                Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis) * SysUtils.StrToFloat(Menge));
            }

            // Flat unit price with a per-unit fee: only the fee scales with quantity.
            if (CBEPreisPauschal.Checked == PreisMitMwSt && CBLeistungPauschal.Checked == false)
            {
                Gebuehr = SysUtils.FloatToStr(SysUtils.StrToFloat(Gebuehr) * SysUtils.StrToFloat(Menge));
                Bruchrechnung = SysUtils.FloatToStr(SysUtils.StrToFloat(Bruchrechnung) * SysUtils.StrToFloat(Menge));
                Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis));
            }

            // Per-unit price with a flat fee: only the price scales with quantity.
            if (CBEPreisPauschal.Checked == false && CBLeistungPauschal.Checked == PreisMitMwSt)
            {
                Gebuehr = SysUtils.FloatToStr(SysUtils.StrToFloat(Gebuehr));
                Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis) * SysUtils.StrToFloat(Menge));
            }

            // Both flat: price and fee stay as entered regardless of quantity.
            if (CBEPreisPauschal.Checked == PreisMitMwSt && CBLeistungPauschal.Checked == PreisMitMwSt)
            {
                Gebuehr = SysUtils.FloatToStr(SysUtils.StrToFloat(Gebuehr));
                Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis));
            }

            Preis = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis));

            // Adds VAT to the price and puts the fee on top, then zeroes the inclusive amount. For
            // example 13,5 at 19 gives 2,565, shown as 2,57 (or 2,56 depending on binary
            // rounding). The total is formatted from the unrounded sum 13,5 + 2,565 + 6 = 22,065,
            // shown as 22,07 (or 22,06).
            if (CBLeistungPlusMwSt.Checked == PreisMitMwSt)
            {
                GesGeb = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis) * SysUtils.StrToFloat(ELeistungPlusMwSt1.Text) / 100);
                ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { SysUtils.StrToFloat(GesGeb) }));
                GesPreis = SysUtils.FloatToStr(SysUtils.StrToFloat(Preis) + SysUtils.StrToFloat(GesGeb));
                ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { (SysUtils.StrToFloat(GesPreis) + SysUtils.StrToFloat(Gebuehr)) }));
                ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { 0.0 }));
            }

            // When unchecked, both VAT amounts show 0,00 and the total is just price plus fee. For
            // example 13,5 + 6 gives 19,50.
            if (CBLeistungPlusMwSt.Checked == false)
            {
                ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { 0.0 }));
                ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { (SysUtils.StrToFloat(Preis) + SysUtils.StrToFloat(Gebuehr)) }));
                ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format(@"%8.2f", new object[] { 0.0 }));
            }
        }
    }
}
