/*
 * Validates and reformats day-and-month text in two edit fields of the main form:
 * EFilialeGesJahrBis is checked while the user types, and EFilialeGeJahrVon is checked when focus
 * leaves it. The key-up handler looks at the trimmed length after each key. At lengths 2, 3 and 5
 * it checks the day and month digits, then either inserts the separating dot or clears the field
 * with a message. The exit handler first requires the text to parse as a date, then zero-pads
 * single digits in short entries. Both handlers use the global FHauptformular instance rather than
 * Sender, and every digit comparison goes through the ordinal StrCmp helper.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace Hauptformular
{
	[Borland.Delphi.TUnitName("Hauptformular")]
	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		/// <summary>
		/// Compares ordinally and reads null as an empty string, so a missing value sorts before
		/// any digits. For two-digit strings of digits, the sign matches a numeric comparison: "40"
		/// against "31" is positive because '4' &gt; '3'. A longer string sorts after its own
		/// prefix, so "123" is greater than "12".
		/// </summary>
		private static int StrCmp(string S1, string S2)
		{
			return string.CompareOrdinal(S1 == null ? "" : S1, S2 == null ? "" : S2);
		}

		/// <summary>
		/// Called on each key release in the "bis" field, it validates the partly typed "DD.MM"
		/// text step by step as it grows.
		/// </summary>
		public void EFilialeGesJahrBisKeyUp(System.Object Sender, ref System.UInt16 Key, Borland.Vcl.TShiftState Shift)
		{
			int iLength = 0;
			int Pos = 0;
			// iLength is read once, before any block rewrites the text, so at most one of the
			// length-2, length-3 and length-5 blocks acts per key event.
			iLength = SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text) == null ? 0 : SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text).Length;
			if (iLength == 2)
			{
				// A two-character day is rejected when it is ordinally above "31", such as "32" or
				// "40". "3." passes because '.' sorts below '1'.
				if (StrCmp(SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text), "31") > 0)
				{
					Dialogs.ShowMessage("Tage überprüfen!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					return;
				}
				// A valid day gets the dot appended automatically, turning "15" into "15." so the
				// next keys type the month.
				Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text) + ".";
				Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SelStart = iLength + 2;
			}
			if (iLength == 3)
			{
				string sDatum = SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text);
				// Pos is the 1-based index of the first dot, or 0 if there is none. Substring(Pos)
				// therefore yields the text after the dot: "" for "12.", and the whole string for
				// a dotless "101".
				Pos = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text));
				string smonat = sDatum.Substring(Pos);
				// Because the test is ordinal, a dotless three-character entry starting above
				// "12", such as "123", is reported as a bad month. The text is then set to its
				// first three characters, with the caret at 4.
				if (StrCmp(smonat, "12") > 0)
				{
					Dialogs.ShowMessage("Monat überprüfen!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = sDatum.Substring(0, 3);
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SelStart = 4;
					return;
				}
				else if ((StrCmp(smonat, "01") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					return;
				}
				else if ((StrCmp(smonat, "02") == 0) && (StrCmp(sDatum.Substring(0, 2), "29") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 29!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					return;
				}
				else if ((StrCmp(smonat, "03") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					return;
				}
				else if ((StrCmp(smonat, "04") == 0) && (StrCmp(sDatum.Substring(0, 2), "30") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					return;
				}
				else if ((StrCmp(smonat, "05") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					return;
				}
				else if ((StrCmp(smonat, "06") == 0) && (StrCmp(sDatum.Substring(0, 2), "30") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					return;
				}
				else if ((StrCmp(smonat, "07") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					return;
				}
				else if ((StrCmp(smonat, "08") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					return;
				}
				else if ((StrCmp(smonat, "09") == 0) && (StrCmp(sDatum.Substring(0, 2), "30") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					return;
				}
				else if ((StrCmp(smonat, "10") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					return;
				}
				else if ((StrCmp(smonat, "11") == 0) && (StrCmp(sDatum.Substring(0, 2), "30") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					return;
				}
				else if ((StrCmp(smonat, "12") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					return;
				}
				// A dotless three-digit entry that passed the checks above gets the dot inserted
				// after two day digits, so "051" becomes "05.1", with the caret set to 5.
				if (Pos == 0)
				{
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = sDatum.Substring(0, 2) + "." + sDatum.Substring(2);
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SelStart = 5;
				}
			}
			// Five characters is a full "DD.MM" entry, so with the dot at 3, smonat is the two
			// month digits. "31.04" gives "04" with day "31" above "30" and clears the field with
			// the 30-day message; "29.02" passes.
			if (iLength == 5)
			{
				string sDatum = SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text);
				Pos = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text));
				string smonat = sDatum.Substring(Pos);
				// A month above "12", such as "13", shows the message but keeps all five
				// characters and puts the caret at 4, inside the month digits.
				if (StrCmp(smonat, "12") > 0)
				{
					Dialogs.ShowMessage("Monat überprüfen!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = sDatum.Substring(0, 5);
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SelStart = 4;
				}
				else if ((StrCmp(smonat, "01") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
				}
				else if ((StrCmp(smonat, "02") == 0) && (StrCmp(sDatum.Substring(0, 2), "29") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 29!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
				}
				else if ((StrCmp(smonat, "03") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
				}
				else if ((StrCmp(smonat, "04") == 0) && (StrCmp(sDatum.Substring(0, 2), "30") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
				}
				else if ((StrCmp(smonat, "05") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
				}
				else if ((StrCmp(smonat, "06") == 0) && (StrCmp(sDatum.Substring(0, 2), "30") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
				}
				else if ((StrCmp(smonat, "07") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
				}
				else if ((StrCmp(smonat, "08") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
				}
				else if ((StrCmp(smonat, "09") == 0) && (StrCmp(sDatum.Substring(0, 2), "30") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
				}
				else if ((StrCmp(smonat, "10") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
				}
				else if ((StrCmp(smonat, "11") == 0) && (StrCmp(sDatum.Substring(0, 2), "30") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
				}
				else if ((StrCmp(smonat, "12") == 0) && (StrCmp(sDatum.Substring(0, 2), "31") > 0))
				{
					Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "";
					Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
				}
			}
		}

		/// <summary>
		/// Called when focus leaves the "von" field; a blank field skips all checks.
		/// </summary>
		public void EFilialeGeJahrVonExit(System.Object Sender)
		{
			if (StrCmp(SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGeJahrVon.Text), "") != 0)
			{
				int Pos = 0;
				int iLength = 0;
				string sDatum = null;
				string sToken = null;
				string neuesJahr = null;
				TDateTime dateVonDat = default(TDateTime);
				try
				{
					// The untrimmed text must parse as a date under the current date settings. On
					// an EConvertError the user is told, focus goes back to the field, and nothing
					// is reformatted.
					dateVonDat = SysUtils.StrToDate(Units.Hauptformular.FHauptformular.EFilialeGeJahrVon.Text);
				}
				catch (Borland.Delphi.EConvertError)
				{
					Dialogs.ShowMessage("Hier darf nur ein gültiges Datum eingegeben werden! z.B. 11.11.2005");
					Units.Hauptformular.FHauptformular.EFilialeGeJahrVon.SetFocus();
					return;
				}
				// sToken is still null here, and StrCmp reads it as "", which sorts before "10".
				// So this block runs for every entry that parsed.
				if (StrCmp(sToken, "10") < 0)
				{
					Pos = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGeJahrVon.Text));
					iLength = (SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGeJahrVon.Text) == null ? 0 : SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGeJahrVon.Text).Length);
					sDatum = SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGeJahrVon.Text);
					// A dot at index 3 means a two-digit day. A four-character "DD.M" entry gets
					// its last digit padded, so "12.5" becomes "12.05"; entries of other lengths
					// are written back only trimmed.
					if (Pos == 3)
					{
						sToken = sDatum.Substring(0, 2);
						if (iLength == 4)
						{
							neuesJahr = "0" + sDatum.Substring(3, 1);
							sDatum = sToken + "." + neuesJahr;
						}
						Units.Hauptformular.FHauptformular.EFilialeGeJahrVon.Text = sDatum;
					}
					// A dot at index 2 means a one-digit day, but the result is written back only
					// for the three-character "D.M" form, where "5.3" becomes "05.03". Longer
					// entries such as "5.3.2005" are written back trimmed and unpadded.
					if (Pos == 2)
					{
						sToken = sDatum.Substring(0, 1);
						sToken = "0" + sToken;
						if (iLength == 3)
						{
							neuesJahr = "0" + sDatum.Substring(2, 1);
							sDatum = sToken + "." + neuesJahr;
						}
						Units.Hauptformular.FHauptformular.EFilialeGeJahrVon.Text = sDatum;
					}
				}
			}
		}
	}
}
