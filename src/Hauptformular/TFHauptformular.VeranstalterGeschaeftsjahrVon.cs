/*
 * Two handlers check and shape day.month text typed into two edit fields on the main form, reading
 * and writing the controls through the form held in Units.Hauptformular.FHauptformular. The key-up
 * handler for EVeranstalterGesJahrVon acts on the entry as it grows: after two characters it
 * checks the day and adds a dot, after three it reshapes dotless input, and after five it checks
 * the month and the day limit for that month. The exit handler for EFilialeGesJahrBis requires
 * StrToDate to accept the text, then pads one-digit parts. All limits are tested with the ordinal
 * string comparison CompareStr, so they act like numeric checks only on two-digit parts.
 */
namespace Hauptformular
{
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;

[TUnitNameAttribute("Hauptformular")]
public partial class TFHauptformular : Borland.Vcl.TForm
{
    /// <summary>
    /// Runs after each key release in EVeranstalterGesJahrVon. The trimmed length is measured once
    /// on entry and not measured again after the text is changed, so at most one of the length-2,
    /// length-3 and length-5 blocks runs per key event. Lengths 0, 1, 4 and above 5 pass through
    /// untouched.
    /// </summary>
    public void EVeranstalterGesJahrVonKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
        int textLength;
        int dotPos;
        string monthPart;
        string text;
        String trimmedText = Borland.Vcl.Units.SysUtils.Trim(Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text);
        // A null Trim result counts as length 0, which matches none of the blocks below, so the
        // handler then does nothing.
        if (trimmedText == null)
            textLength = 0;
        else
            textLength = trimmedText.Length;
        // Only two characters with no dot count as a finished day; "5." also has length 2 but
        // contains a dot, so it is skipped.
        if (textLength == 2 && System.Pos(".", trimmedText) == 0)
        {
            // CompareStr compares ordinally, character by character, so "32" and "40" are above
            // "31" and are rejected, while "01" to "31" pass.
            if (System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text), "31") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Tage überprüfen!");
                // The whole field is cleared, so the length is 0 on the next events until two new
                // characters are typed.
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
            }
            else if (Key != (ushort)global::System.Windows.Forms.Keys.Back)
            {
                // Adds the separator so the user can type the month next, for example "15" becomes
                // "15.". Backspace over the dot leaves it deleted.
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = Borland.Vcl.Units.SysUtils.Trim(Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text) + ".";
                // textLength still holds the length from before the dot was added, so the caret
                // position is set to 2 + 2 = 4.
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SelStart = textLength + 2;
            }
        }
        if (textLength == 3)
        {
            // Typical three-character texts are "15." right after the automatic dot, "1.1", or
            // three digits typed with no dot, such as "111" after the dot was removed.
            text = Borland.Vcl.Units.SysUtils.Trim(Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text);
            dotPos = System.Pos(".", Borland.Vcl.Units.SysUtils.Trim(Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text));
            // Pos returns a 1-based index, or 0 when there is no dot, so Substring(dotPos) gives
            // the text after the dot, or the whole text when there is none: "15." gives "", "1.1"
            // gives "1", "151" gives "151".
            monthPart = text.Substring(dotPos);
            // An ordinal comparison with "12" rejects "151", because '5' is greater than '2', but
            // accepts "111" and "1.1".
            if (System.CompareStr(monthPart, "12") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Monat überprüfen!");
                // Taking the first three characters of a three-character text writes it back
                // unchanged. The digits stay for the user to edit, and only the message, the focus
                // and the caret change.
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = text.Substring(1 - 1, 3);
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SelStart = 4;
            }
            else if (System.CompareStr(monthPart, "01") == 0 && System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
            }
            else if (System.CompareStr(monthPart, "02") == 0 && System.CompareStr(text.Substring(1 - 1, 2), "29") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 29!");
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
            }
            else if (System.CompareStr(monthPart, "03") == 0 && System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
            }
            else if (System.CompareStr(monthPart, "04") == 0 && System.CompareStr(text.Substring(1 - 1, 2), "30") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
            }
            else if (System.CompareStr(monthPart, "05") == 0 && System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
            }
            else if (System.CompareStr(monthPart, "06") == 0 && System.CompareStr(text.Substring(1 - 1, 2), "30") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
            }
            else if (System.CompareStr(monthPart, "07") == 0 && System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
            }
            else if (System.CompareStr(monthPart, "08") == 0 && System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
            }
            else if (System.CompareStr(monthPart, "09") == 0 && System.CompareStr(text.Substring(1 - 1, 2), "30") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
            }
            else if (System.CompareStr(monthPart, "10") == 0 && System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
            }
            else if (System.CompareStr(monthPart, "11") == 0 && System.CompareStr(text.Substring(1 - 1, 2), "30") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
            }
            else if (System.CompareStr(monthPart, "12") == 0 && System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
            }
            else if (dotPos == 0)
            {
                // With no dot and no rejection, the first two characters become the day and the
                // third starts the month. For example "111" becomes "11.1", with the caret set to
                // 5.
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = text.Substring(1 - 1, 2) + "." + text.Substring(3 - 1);
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SelStart = 5;
            }
        }
        // Five characters is a full entry such as "31.04". With the dot third, monthPart is the
        // two month digits.
        if (textLength == 5)
        {
            text = Borland.Vcl.Units.SysUtils.Trim(Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text);
            dotPos = System.Pos(".", Borland.Vcl.Units.SysUtils.Trim(Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text));
            monthPart = text.Substring(dotPos);
            // For "15.13" the month part "13" is above "12". For "1.123" the month part "123" is
            // also above "12", because it starts with "12" and is longer.
            if (System.CompareStr(monthPart, "12") > 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Monat überprüfen!");
                // The first five characters of a five-character text are the whole text, so the
                // entry is kept. The caret is set to 4, just after the first month digit in
                // "15.13", so the month can be corrected.
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = text.Substring(1 - 1, 5);
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SelStart = 4;
            }
            else if (System.CompareStr(monthPart, "01") == 0)
            {
                // The month branches are nested tests, so once a month matches, a valid day ends
                // the check and the text is left as typed. For example "31.01" passes because "31"
                // is not above "31".
                if (System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                }
            }
            else if (System.CompareStr(monthPart, "02") == 0)
            {
                // February's limit is fixed at 29, because only day and month are known here.
                // "29.02" passes, while "30.02" shows the message and clears the field.
                if (System.CompareStr(text.Substring(1 - 1, 2), "29") > 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 29!");
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                }
            }
            else if (System.CompareStr(monthPart, "03") == 0)
            {
                if (System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                }
            }
            else if (System.CompareStr(monthPart, "04") == 0)
            {
                // For example "31.04": the month part is "04", and "31" is above "30" as a string,
                // so the message with limit 30 appears and both day and month are discarded.
                if (System.CompareStr(text.Substring(1 - 1, 2), "30") > 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                }
            }
            else if (System.CompareStr(monthPart, "05") == 0)
            {
                if (System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                }
            }
            else if (System.CompareStr(monthPart, "06") == 0)
            {
                if (System.CompareStr(text.Substring(1 - 1, 2), "30") > 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                }
            }
            else if (System.CompareStr(monthPart, "07") == 0)
            {
                if (System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                }
            }
            else if (System.CompareStr(monthPart, "08") == 0)
            {
                if (System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                }
            }
            else if (System.CompareStr(monthPart, "09") == 0)
            {
                if (System.CompareStr(text.Substring(1 - 1, 2), "30") > 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                }
            }
            else if (System.CompareStr(monthPart, "10") == 0)
            {
                if (System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                }
            }
            else if (System.CompareStr(monthPart, "11") == 0)
            {
                if (System.CompareStr(text.Substring(1 - 1, 2), "30") > 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                }
            }
            else if (System.CompareStr(monthPart, "12") == 0)
            {
                if (System.CompareStr(text.Substring(1 - 1, 2), "31") > 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = "";
                    Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
                }
            }
        }
    }

    /// <summary>
    /// Runs when focus leaves EFilialeGesJahrBis. Empty or whitespace-only text is left alone. Any
    /// other text must first pass StrToDate, and is then padded and written back, based on where
    /// its first dot is.
    /// </summary>
    public void EFilialeGesJahrBisExit(object Sender)
    {
        if (System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text), "") != 0)
        {
            int textLength;
            int dotPos;
            string text;
            string monthPart;
            string dayPart;
            try
            {
                // The parsed date is discarded, because the call serves only as a validity test.
                // An EConvertError shows the example message, returns focus to the field and ends
                // the handler before any reformatting. Other exception types are not caught here.
                Borland.Vcl.Units.SysUtils.StrToDate(Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text);
            }
            catch (Borland.Delphi.EConvertError)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Hier darf nur ein gültiges Datum eingegeben werden! z.B. 11.11.2005");
                Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.SetFocus();
                return;
            }
            // dotPos is the 1-based position of the first dot in the trimmed text. A value of 3
            // means a two-digit day and a value of 2 means a one-digit day; any other value leaves
            // the field as it is.
            dotPos = System.Pos(".", Borland.Vcl.Units.SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text));
            String trimmedText = Borland.Vcl.Units.SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text);
            if (trimmedText == null)
                textLength = 0;
            else
                textLength = trimmedText.Length;
            text = Borland.Vcl.Units.SysUtils.Trim(Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text);
            if (dotPos == 3)
            {
                dayPart = text.Substring(1 - 1, 2);
                // Only a four-character text such as "15.3" has its month padded, which gives
                // "15.03". Longer texts such as "15.03.2005" keep the trimmed text as it is.
                if (textLength == 4)
                {
                    monthPart = "0" + text.Substring(4 - 1, 1);
                    text = dayPart + "." + monthPart;
                }
                // The field is written back even when the text was not changed, so leading and
                // trailing spaces are removed.
                Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = text;
            }
            if (dotPos == 2)
            {
                // The day is padded, so "5" becomes "05", but the padded day is used only when the
                // text is three characters long.
                dayPart = text.Substring(1 - 1, 1);
                dayPart = "0" + dayPart;
                // A three-character text such as "5.3" becomes "05.03". Texts such as "5.03" or
                // "5.3.2005" are written back trimmed, with the one-digit day kept.
                if (textLength == 3)
                {
                    monthPart = "0" + text.Substring(3 - 1, 1);
                    text = dayPart + "." + monthPart;
                }
                // Because dotPos does not change, only one of the two padding blocks can run for a
                // given entry.
                Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = text;
            }
        }
    }

} // TFHauptformular

} // Hauptformular
