/*
 * Recomputes a service line's pricing when the quantity edit loses focus. The quantity is
 * normalised to a whole-number string, and zero or unparsable input is replaced by 1. That
 * quantity is multiplied into the unit price unless the flat-price box is ticked. When a fee is
 * entered, the fee and a database sum of service charges are scaled the same way. Finally the
 * included-tax or added-tax box splits out the tax and rewrites the total set earlier. All
 * arithmetic round-trips through strings with StrToFloat and Format and relies on a comma decimal
 * separator.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Datenmodul.Units;
using System;

namespace Hauptformular
{
	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		public void ELeistungAnzahlExit(object Sender)
		{
			// xhelp starts at "0" so the tax blocks at the end can add it as the fee even when no
			// fee was entered. bcondition is never reassigned, so the later checks only test
			// whether a box is ticked.
			bool bcondition = true; int mm; string xhelp = "0", yhelp, zhelp, thelp, laenge = "";
			try
			{
				// Parsing and reprinting drops spaces and leading zeros, e.g. " 007" becomes "7".
				// Non-integer text makes StrToInt throw, so control goes to the catch with laenge
				// still empty.
				laenge = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.Trim(ELeistungAnzahl.Text)));
				ELeistungAnzahl.Text = laenge;
				if (Borland.Vcl.Units.SysUtils.Trim(laenge) == "0")
				{
					Borland.Vcl.Units.Dialogs.ShowMessage("Geben Sie eine gültige Zahl ein, mindestens eine 1!");
					ELeistungAnzahl.Text = "1";
					ELeistungAnzahl.SetFocus();
				}
			}
			catch (Exception)
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("Geben Sie eine gültige Zahl ein, mindestens eine 1!");
				ELeistungAnzahl.Text = "1";
				ELeistungAnzahl.SetFocus();
			}
			// Covers both the zero case and the exception case (laenge left empty), so the
			// calculation below uses a quantity of 1, matching the text put back into the edit.
			if (laenge == "" || laenge == "0")
			{
				laenge = "1";
			}
			string spreis = ""; //Gebühr, die Anzahl wird mit dem Betrag multipliziert!
			// With an empty unit price nothing below runs, so the total and tax fields keep their
			// previous values.
			if (Borland.Vcl.Units.SysUtils.Trim(ELeistungEinzelpreis.Text) != "")
			{
				mm = Borland.Delphi.Units.System.Pos(",", Borland.Vcl.Units.SysUtils.Trim(ELeistungEinzelpreis.Text));
				if (mm == 0)
				{
					// Appending ",00" before parsing and printing with two decimals turns "12"
					// into "12,00". In this branch spreis is left unformatted, e.g. 12,00 × 3
					// gives "36".
					ELeistungEinzelpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(ELeistungEinzelpreis.Text) + ",00") }));
					if (!CBEPreisPauschal.Checked)
						spreis = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(ELeistungEinzelpreis.Text) * Borland.Vcl.Units.SysUtils.StrToFloat(laenge));
					else
						spreis = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(ELeistungEinzelpreis.Text));
				}
				else
				{
					ELeistungEinzelpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(ELeistungEinzelpreis.Text) }));
					if (!CBEPreisPauschal.Checked)
						spreis = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(ELeistungEinzelpreis.Text) * Borland.Vcl.Units.SysUtils.StrToFloat(laenge));
					else
						spreis = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(ELeistungEinzelpreis.Text));
					// Rounds the line amount to two decimals, e.g. 2,50 × 3 gives "7,50".
					spreis = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(spreis) }));
				}
				if (ELeistungGebuehr.Text != "")
				{
					// The query is closed before its SQL text is replaced and reopened after the
					// parameter is set, so the shared ADOQAllgemain query ends open on this
					// result.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select SUM(\"SERVICEENTGELT_MWST\") from \"VORGANG_SERVICE_RELATION\" where \"LEISTUNG_ID_FK\"=:LEISTUNG_ID");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LEISTUNG_ID").Value = Borland.Vcl.Units.SysUtils.Trim(ELeistungLeistung_ID.Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					xhelp = Borland.Vcl.Units.SysUtils.Trim(ELeistungGebuehr.Text);
					// SUM over no matching rows yields an empty field, which is treated as zero.
					if (Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "")
						yhelp = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
					else
						yhelp = "0,00";
					// For a per-unit fee, both the fee and the charge sum scale with quantity,
					// e.g. fee 5 and sum 1,50 at quantity 2 give 10 and 3,00. For a flat fee, the
					// fee is taken once and the sum is shown unscaled.
					if (!CBLeistungPauschal.Checked)
					{
						xhelp = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(xhelp) * Borland.Vcl.Units.SysUtils.StrToFloat(laenge));
						yhelp = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(yhelp) * Borland.Vcl.Units.SysUtils.StrToFloat(laenge));
						EServiceMwSt.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(yhelp) }));
					}
					else
					{
						xhelp = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(ELeistungGebuehr.Text));
						EServiceMwSt.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(yhelp) }));
					}
					zhelp = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(xhelp) + Borland.Vcl.Units.SysUtils.StrToFloat(spreis)));
					// FloatToStr prints whole numbers without a comma, so ",00" is appended before
					// formatting.
					mm = Borland.Delphi.Units.System.Pos(",", Borland.Vcl.Units.SysUtils.Trim(zhelp));
					if (mm == 0)
						zhelp = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(zhelp) + ",00") }));
					ELeistungGesamtpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(zhelp) }));
				}
				else
					ELeistungGesamtpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(spreis) }));
				// Treats spreis as gross: at rate 19 a spreis of 119 gives a net of 100,00 and a
				// shown tax of 19,00. The total becomes spreis plus fee, replacing the total set
				// above, and the added-tax field is zeroed.
				if (CBLeistungInklusiveMwSt.Checked == bcondition)
				{
					spreis = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(spreis));
					thelp = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(spreis) * 100.0 / (100.0 + Borland.Vcl.Units.SysUtils.StrToFloat(ELeistungInklusiveMwSt1.Text)));
					thelp = Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(thelp) });
					thelp = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(spreis) - Borland.Vcl.Units.SysUtils.StrToFloat(thelp));
					ELeistungInklusiveMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(thelp) }));
					ELeistungGesamtpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { (Borland.Vcl.Units.SysUtils.StrToFloat(spreis) + Borland.Vcl.Units.SysUtils.StrToFloat(xhelp)) }));
					ELeistungPlusMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { 0.0 }));
				}
				// Adds tax on top: spreis 100 at rate 19 gives 19,00 tax and a total of 119,00
				// plus fee. This block runs after the included-tax block, so its fields win if
				// both boxes are ticked.
				if (CBLeistungPlusMwSt.Checked == bcondition)
				{
					spreis = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(spreis));
					thelp = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(spreis) * Borland.Vcl.Units.SysUtils.StrToFloat(ELeistungPlusMwSt1.Text) / 100.0);
					ELeistungPlusMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(thelp) }));
					zhelp = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(spreis) + Borland.Vcl.Units.SysUtils.StrToFloat(thelp));
					ELeistungGesamtpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { (Borland.Vcl.Units.SysUtils.StrToFloat(zhelp) + Borland.Vcl.Units.SysUtils.StrToFloat(xhelp)) }));
					ELeistungInklusiveMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { 0.0 }));
				}
			} //Gebühr, die Anzahl wird mit dem Betrag multipliziert!
		}
	}
}
