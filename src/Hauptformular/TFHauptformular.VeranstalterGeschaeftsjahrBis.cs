/*
 * Two handlers check dates typed into the form's fiscal-year edit fields, always through the
 * global FHauptformular instance and not through this. EVeranstalterGesJahrBisKeyUp runs after
 * each key in EVeranstalterGesJahrBis. It treats the text as day and month: it adds the dot after
 * two digits, then checks the month and the day limit for each month, clearing the field when a
 * check fails. EVeranstalterGesJahrVonExit runs when EVeranstalterGesJahrVon loses focus. It
 * rejects text that StrToDate cannot parse and adds leading zeros to short day.month entries. The
 * two handlers share no state beyond the form's controls.
 */
using System; 
using System.Windows.Forms;

namespace Hauptformular 
{
	public partial class TFHauptformular : global::Borland.Vcl.TForm {
		/// <summary>
		/// The length of the trimmed text picks at most one of three branches, for lengths 2, 3 and
		/// 5; any other length leaves the field as it is. Each failed check shows a message, puts
		/// focus back in the field and ends the handler.
		/// </summary>
		public void EVeranstalterGesJahrBisKeyUp(object Sender,ref ushort Key,global::Borland.Vcl.TShiftState Shift) { 
			string trimmed = global::Borland.Vcl.Units.SysUtils.Trim(global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text);
			// The length is read once, before any edit. So when the dot is appended below, the
			// length-3 branch does not run in this call; it runs on the next key release. A null
			// text counts as length 0.
			int len = (trimmed?.Length??0);
			// Pos is 1-based and returns 0 when the dot is absent, so this branch only handles two
			// characters without a dot, such as "15".
			if ( len==2 && global::Borland.Delphi.Units.System.Pos(".",trimmed)==0 ) {
				// For two digits, ordinal order matches numeric order: "32" and "40" fail, while
				// "31" and "09" pass. The return that follows keeps the dot from being appended to
				// a rejected day.
				if ( string.CompareOrdinal(global::Borland.Vcl.Units.SysUtils.Trim(global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Tage überprüfen!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					return;
				}
				// When Backspace is released, the dot is not appended. Deleting the dot from "15."
				// leaves "15", and appending it here would put the dot straight back.
				if ( Key != (ushort)Keys.Back ) {
				global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = global::Borland.Vcl.Units.SysUtils.Trim(global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text) + ".";
				// The caret moves past the appended dot, so the next digit lands after "15.".
				global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SelStart = len + 2;
				}
			}
			// Length 3 covers text such as "15." or a day and month typed with no dot, such as
			// "104".
			if ( len==3 ) {
				string text = global::Borland.Vcl.Units.SysUtils.Trim(global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text);
				// Because Pos is 1-based, Substring(dotPos) starts right after the dot. For "15.",
				// dotPos is 3 and month is empty. An empty string sorts below "12" and equals no
				// month, so no check below fires. With no dot, dotPos is 0 and month is the whole
				// text.
				int dotPos = global::Borland.Delphi.Units.System.Pos(".",global::Borland.Vcl.Units.SysUtils.Trim(global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text));
				string month = text.Substring(dotPos);
				if ( string.CompareOrdinal(month,"12") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Monat überprüfen!");
					// Substring(0,3) keeps all three characters, so the text stays as typed and
					// only the caret moves to 4.
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = text.Substring(0,3);
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SelStart = 4;
					return;
				}
				// Each month check pairs one exact month string with the highest day allowed for
				// it, and compares the first two characters as the day.
				if ( string.CompareOrdinal(month,"01") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					return;
				}
				// The text carries no year, so February is capped at 29.
				if ( string.CompareOrdinal(month,"02") == 0 && string.CompareOrdinal(text.Substring(0,2),"29") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 29!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					return;
				}
				if ( string.CompareOrdinal(month,"03") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					return;
				}
				if ( string.CompareOrdinal(month,"04") == 0 && string.CompareOrdinal(text.Substring(0,2),"30") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					return;
				}
				if ( string.CompareOrdinal(month,"05") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					return;
				}
				if ( string.CompareOrdinal(month,"06") == 0 && string.CompareOrdinal(text.Substring(0,2),"30") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					return;
				}
				if ( string.CompareOrdinal(month,"07") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					return;
				}
				if ( string.CompareOrdinal(month,"08") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					return;
				}
				if ( string.CompareOrdinal(month,"09") == 0 && string.CompareOrdinal(text.Substring(0,2),"30") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					return;
				}
				if ( string.CompareOrdinal(month,"10") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					return;
				}
				if ( string.CompareOrdinal(month,"11") == 0 && string.CompareOrdinal(text.Substring(0,2),"30") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					return;
				}
				if ( string.CompareOrdinal(month,"12") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					return;
				}
				// This runs only when no check above matched and the text has no dot. For example,
				// "104" becomes "10.4" and the caret goes to position 5, at the end.
				if ( dotPos==0 ) {
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = text.Substring(0,2) + "." + text.Substring(2);
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SelStart = 5;
				}
			}
			// Length 5 is the complete "dd.mm" form. The dot is at position 3, so month is the
			// last two characters and the day is the first two.
			if ( len==5 ) {
				string text = global::Borland.Vcl.Units.SysUtils.Trim(global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text);
				int dotPos = global::Borland.Delphi.Units.System.Pos(".",global::Borland.Vcl.Units.SysUtils.Trim(global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text));
				string month = text.Substring(dotPos);
				// For example, "15.13" fails because "13" > "12". Substring(0,5) keeps the text
				// unchanged, and SelStart 4 puts the caret between the two month digits so the
				// second one can be corrected.
				if ( string.CompareOrdinal(month,"12") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Monat überprüfen!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = text.Substring(0,5);
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SelStart = 4;
				} else if ( string.CompareOrdinal(month,"01") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
				} else if ( string.CompareOrdinal(month,"02") == 0 && string.CompareOrdinal(text.Substring(0,2),"29") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 29!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
				} else if ( string.CompareOrdinal(month,"03") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
				} else if ( string.CompareOrdinal(month,"04") == 0 && string.CompareOrdinal(text.Substring(0,2),"30") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
				} else if ( string.CompareOrdinal(month,"05") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
				} else if ( string.CompareOrdinal(month,"06") == 0 && string.CompareOrdinal(text.Substring(0,2),"30") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
				} else if ( string.CompareOrdinal(month,"07") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
				} else if ( string.CompareOrdinal(month,"08") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
				} else if ( string.CompareOrdinal(month,"09") == 0 && string.CompareOrdinal(text.Substring(0,2),"30") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
				} else if ( string.CompareOrdinal(month,"10") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
				} else if ( string.CompareOrdinal(month,"11") == 0 && string.CompareOrdinal(text.Substring(0,2),"30") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
				} else if ( string.CompareOrdinal(month,"12") == 0 && string.CompareOrdinal(text.Substring(0,2),"31") > 0 ) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = "";
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
				}
			}
		}
		
		/// <summary>
		/// When the field is left, its text is checked with StrToDate. Day and month are then
		/// padded to two digits when only the day.month part was entered.
		/// </summary>
		public void EVeranstalterGesJahrVonExit(object Sender) { 
			string dayPart = default;
			
			// A blank or empty field skips every check, so the field may be left empty.
			if ( !string.IsNullOrEmpty(global::Borland.Vcl.Units.SysUtils.Trim(global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text)) ) {
				try {
					// The parsed date is discarded. The call only tests whether the text parses,
					// since an EConvertError means it does not.
					global::Borland.Vcl.Units.SysUtils.StrToDate(global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text);
				} catch (global::Borland.Delphi.EConvertError) {
					global::Borland.Vcl.Units.Dialogs.ShowMessage("Hier darf nur ein gültiges Datum eingegeben werden! z.B. 11.11.2005");
					global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.SetFocus();
					// Returning here leaves the rejected text in the field and keeps focus on it.
					return;
				}
				if ( string.CompareOrdinal(dayPart,"10") < 0 ) {
					// The 1-based dot position tells the day width: 3 means a two-digit day, and 2
					// means a one-digit day.
					int dotPos = global::Borland.Delphi.Units.System.Pos(".",global::Borland.Vcl.Units.SysUtils.Trim(global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text));
					string trimmed = global::Borland.Vcl.Units.SysUtils.Trim(global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text);
					int len = (trimmed?.Length??0);
					string text = global::Borland.Vcl.Units.SysUtils.Trim(global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text);
					if ( dotPos==3 ) {
						string day = text.Substring(0,2);
						// Length 4 with the dot at 3 is "dd.m". For example, "12.4" becomes
						// "12.04".
						if ( len==4 ) {
							string month = "0" + text.Substring(3,1);
							text = day + "." + month;
						}
						// When the length is not 4, the trimmed text is written back unchanged.
						// For example, " 12.04.2005" loses only its spaces.
						global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = text;
					}
					if ( dotPos==2 ) {
						// With the dot at 2, the day is one digit and gets a leading zero, so "5"
						// becomes "05".
						string day = text.Substring(0,1);
						day = "0" + day;
						// Length 3 with the dot at 2 is "d.m". For example, "5.3" becomes "05.03".
						if ( len==3 ) {
							string month = "0" + text.Substring(2,1);
							text = day + "." + month;
						}
						// The field text changes only through this assignment, so the caret
						// position is left to the control.
						global::Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrVon.Text = text;
					}
				}
			}
		}
		
	}
}
