/*
 * Handles keystrokes and focus loss for the form's date and time edit fields. Date fields pass
 * their trimmed text to Datum_Erzeugen or Datum_Erzeugen_Exit in Funktionsmodul and write the
 * trimmed result back. On key-up they also pass the key code as a decimal string. The formatting
 * rules for dates therefore live in those functions, and these handlers only move text and the
 * caret. Time fields are formatted here: key-up appends the colon after two hour characters and
 * checks hours and minutes by ordinal string comparison, and exit fills an empty field with 00:00
 * or rejects text that StrToTime cannot parse. Leaving EVorgangBis also derives EVorgangDauer from
 * EVorgangBis and EVorgangVom, so it uses whatever EVorgangVom holds at that moment.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.VclInterop;
using Borland.Vcl.Units;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Funktionsmodul;

namespace Hauptformular
{
	// Types
	[Borland.Delphi.TUnitName("Hauptformular")]
	public partial class TFHauptformular : TForm
	{
		// Methods
		public void EBusDatumKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			// Runs after every key release in EBusDatum, so the field is reformatted keystroke by
			// keystroke from its current text plus the released key.
			int Cursor;
			string StrDatum;
			string StrEingabe;
			string Datum_String;
			StrDatum = SysUtils.Trim(EBusDatum.Text);
			// The key is passed as its virtual-key code in decimal, not as the typed character, so
			// backspace arrives as "8" and the digit key 1 as "49".
			StrEingabe = Key.ToString();
			Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref StrDatum, ref StrEingabe);
			// The caret position is taken from the result before trimming, so the caret is placed
			// at the end of the returned text; a null result puts it at 0.
			Cursor = (Datum_String==null)?0:Datum_String.Length;
			EBusDatum.Text = SysUtils.Trim(Datum_String);
			EBusDatum.SelStart = Cursor;
		}
		public void EFlugdatenExit(object Sender)
		{
			string DatString;
			string Datum_String;
			DatString = SysUtils.Trim(EFlugdaten.Text);
			// On leaving the field the text is normalised once more by Datum_Erzeugen_Exit, and
			// the field shows its trimmed result; no message is raised here if the date is
			// incomplete.
			Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref DatString);
			EFlugdaten.Text = SysUtils.Trim(Datum_String);
		}
		/// <summary>
		/// Same keystroke formatting as EBusDatumKeyUp, applied to EFlugdaten, including for the
		/// Tab key.
		/// </summary>
		public void EFlugdatenKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor;
			string StrDatum;
			string StrEingabe;
			string Datum_String;
			StrDatum = SysUtils.Trim(EFlugdaten.Text);
			StrEingabe = Key.ToString();
			Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref StrDatum, ref StrEingabe);
			Cursor = (Datum_String==null)?0:Datum_String.Length;
			EFlugdaten.Text = SysUtils.Trim(Datum_String);
			EFlugdaten.SelStart = Cursor;
		}
		public void ELeistungBisExit(object Sender)
		{
			string DatString;
			string Datum_String;
			DatString = SysUtils.Trim(ELeistungBis.Text);
			Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref DatString);
			ELeistungBis.Text = SysUtils.Trim(Datum_String);
		}
		public void ELeistungBisKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor;
			string StrDatum;
			string StrEingabe;
			string Datum_String;
			StrDatum = SysUtils.Trim(ELeistungBis.Text);
			StrEingabe = Key.ToString();
			// Key 9 is Tab. When focus arrives by Tab, the key release can land in this field, and
			// skipping it keeps Tab from being fed to Datum_Erzeugen and rewriting the text
			// already there.
			if (Key != 9)
			{
				Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref StrDatum, ref StrEingabe);
				Cursor = (Datum_String==null)?0:Datum_String.Length;
				ELeistungBis.Text = SysUtils.Trim(Datum_String);
				ELeistungBis.SelStart = Cursor;
			}
		}
		public void ELeistungVonExit(object Sender)
		{
			string DatString;
			string Datum_String;
			DatString = SysUtils.Trim(ELeistungVon.Text);
			Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref DatString);
			ELeistungVon.Text = SysUtils.Trim(Datum_String);
		}
		public void ELeistungVonKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor;
			string StrDatum;
			string StrEingabe;
			string Datum_String;
			StrDatum = SysUtils.Trim(ELeistungVon.Text);
			StrEingabe = Key.ToString();
			if (Key != 9)
			{
				Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref StrDatum, ref StrEingabe);
				Cursor = (Datum_String==null)?0:Datum_String.Length;
				ELeistungVon.Text = SysUtils.Trim(Datum_String);
				ELeistungVon.SelStart = Cursor;
			}
		}
		/// <summary>
		/// EVorgangAP, EUnterlageAusgang, EUnterlage_Eingang and Edit1 use this same pattern
		/// without the Tab check.
		/// </summary>
		public void EVorgangAPKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor;
			string StrDatum;
			string StrEingabe;
			string Datum_String;
			StrDatum = SysUtils.Trim(EVorgangAP.Text);
			StrEingabe = Key.ToString();
			Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref StrDatum, ref StrEingabe);
			Cursor = (Datum_String==null)?0:Datum_String.Length;
			EVorgangAP.Text = SysUtils.Trim(Datum_String);
			EVorgangAP.SelStart = Cursor;
		}
		public void EVorgangBisKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor;
			string StrDatum;
			string StrEingabe;
			string Datum_String;
			StrDatum = SysUtils.Trim(EVorgangBis.Text);
			StrEingabe = Key.ToString();
			if (Key != 9)
			{
				Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref StrDatum, ref StrEingabe);
				Cursor = (Datum_String==null)?0:Datum_String.Length;
				EVorgangBis.Text = SysUtils.Trim(Datum_String);
				EVorgangBis.SelStart = Cursor;
			}
		}
		public void EVorgangBisExit(object Sender)
		{
			string DatString;
			string Datum_String;
			// Bis is normalised before the duration below is computed, so the computation parses
			// the final text rather than what was typed.
			DatString = SysUtils.Trim(EVorgangBis.Text);
			Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref DatString);
			EVorgangBis.Text = SysUtils.Trim(Datum_String);
			// The duration is the number of whole days between the two dates. DaysBetween ignores
			// their order, so 01.03. to 05.03. gives 4 either way. If either field does not hold a
			// valid date, including when EVorgangVom is still empty, the duration is left empty.
			// Bis is normalised first so the parse sees the final text.
			try
			{
				EVorgangDauer.Text = SysUtils.IntToStr(DateUtils.DaysBetween(SysUtils.StrToDate(EVorgangBis.Text), SysUtils.StrToDate(EVorgangVom.Text)));
			}
			catch (Borland.Delphi.EConvertError)
			{
				EVorgangDauer.Text = "";
			}
		}
		public void EVorgangVomExit(object Sender)
		{
			string DatString;
			string Datum_String;
			// Leaving EVorgangVom does not recompute EVorgangDauer; the duration is only refreshed
			// when EVorgangBis is left.
			DatString = SysUtils.Trim(EVorgangVom.Text);
			Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref DatString);
			EVorgangVom.Text = SysUtils.Trim(Datum_String);
		}
		public void EVorgangVomKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor;
			string StrDatum;
			string StrEingabe;
			string Datum_String;
			StrDatum = SysUtils.Trim(EVorgangVom.Text);
			StrEingabe = Key.ToString();
			if (Key != 9)
			{
				Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref StrDatum, ref StrEingabe);
				Cursor = (Datum_String==null)?0:Datum_String.Length;
				EVorgangVom.Text = SysUtils.Trim(Datum_String);
				EVorgangVom.SelStart = Cursor;
			}
		}
		public void EUnterlageAusgangKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor;
			string StrDatum;
			string StrEingabe;
			string Datum_String;
			StrDatum = SysUtils.Trim(EUnterlageAusgang.Text);
			StrEingabe = Key.ToString();
			Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref StrDatum, ref StrEingabe);
			Cursor = (Datum_String==null)?0:Datum_String.Length;
			EUnterlageAusgang.Text = SysUtils.Trim(Datum_String);
			EUnterlageAusgang.SelStart = Cursor;
		}
		public void EUnterlage_EingangKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor;
			string StrDatum;
			string StrEingabe;
			string Datum_String;
			StrDatum = SysUtils.Trim(EUnterlage_Eingang.Text);
			StrEingabe = Key.ToString();
			Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref StrDatum, ref StrEingabe);
			Cursor = (Datum_String==null)?0:Datum_String.Length;
			EUnterlage_Eingang.Text = SysUtils.Trim(Datum_String);
			EUnterlage_Eingang.SelStart = Cursor;
		}
		public void Edit1Exit(object Sender)
		{
			string DatString;
			string Datum_String;
			DatString = SysUtils.Trim(Edit1.Text);
			Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref DatString);
			Edit1.Text = SysUtils.Trim(Datum_String);
		}
		public void Edit1KeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Cursor;
			string StrDatum;
			string StrEingabe;
			string Datum_String;
			StrDatum = SysUtils.Trim(Edit1.Text);
			StrEingabe = Key.ToString();
			Datum_String = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref StrDatum, ref StrEingabe);
			Cursor = (Datum_String==null)?0:Datum_String.Length;
			Edit1.Text = SysUtils.Trim(Datum_String);
			Edit1.SelStart = Cursor;
		}
		public void ComBVorgang_StatusExit(object Sender)
		{
			string S;
			// Only non-blank text is changed, since Substring(0, 1) would throw on an empty
			// string.
			if ((SysUtils.Trim(ComBVorgang_Status.Text) != ""))
			{
				string TmpStr1;
				TmpStr1 = SysUtils.Trim(ComBVorgang_Status.Text);
				string S1;
				// The first character is upper-cased and the rest kept as typed, and the trimmed
				// text is written back, so " in Arbeit" becomes "In Arbeit".
				S = TmpStr1.Substring(0, 1);
				S1 = TmpStr1.Substring(1);
				ComBVorgang_Status.Text = (S.ToUpper() + S1);
			}
		}
		public void IBuchungenClick(object Sender)
		{
		}
		public void EBusAnExit(object Sender)
		{
			DateTime Zeit;
			string StrZeit;
			StrZeit = SysUtils.Trim(EBusAn.Text);
			// An empty field is not treated as an error but filled with 00:00.
			if ((StrZeit == ""))
			{
				EBusAn.Text = "00:00";
			}
			else
			{
				// StrToTime only tests the text; the parsed value is not kept, and valid text
				// stays exactly as typed. On failure a message is shown and focus is put back on
				// the field.
				try
				{
					Zeit = SysUtils.StrToTime(SysUtils.Trim(EBusAn.Text));
				}
				catch (Borland.Delphi.EConvertError)
				{
					Dialogs.ShowMessage("Kein gültiges Zeitformat! z.B. 13:52");
					EBusAn.SetFocus();
				}
			}
		}
		public void EBusAnKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int StrLen;
			int punkt;
			string Minuten;
			string StrZeit;
			// StrLen is read once here, before any change below, and all branches use it, so a
			// single key release runs either the colon step or the minute check, never both.
			StrZeit = SysUtils.Trim(EBusAn.Text);
			StrLen = (StrZeit==null)?0:StrZeit.Length;
			// Backspace (8) and the left and right arrows (37, 39) are excluded so that deleting
			// and moving the caret do not trigger the automatic colon or the range checks.
			if (((Key.ToString() != "8") && (Key.ToString() != "37")) && (Key.ToString() != "39"))
			{
				// At exactly two characters the hours are taken as complete. The ordinal
				// comparison with "24" lets "24" and "09" pass but rejects "25" or "30", and
				// clears the field; otherwise a colon is appended, so "13" becomes "13:".
				if ((StrLen == 2) && (Key.ToString() != "8"))
				{
					if (string.CompareOrdinal(SysUtils.Trim(EBusAn.Text), "24") > 0)
					{
						Dialogs.ShowMessage("Stunden gößer 24!");
						EBusAn.Text = "";
						EBusAn.SetFocus();
					}
					else
					{
						EBusAn.Text = (SysUtils.Trim(EBusAn.Text) + ":");
						EBusAn.SelStart = StrLen + 2;
					}
				}
				else if ((Key.ToString() != "37") && (Key.ToString() != "39"))
				{
					EBusAn.SelStart = StrLen + 1;
				}
				if (StrLen >= 3)
				{
					string TmpStr1;
					string TmpStr2;
					// Pos is 1-based and returns 0 when there is no colon, so Substring(punkt) on
					// the 0-based string starts just after the colon: "13:75" gives punkt 3 and
					// minutes "75". Without a colon it yields the whole text.
					punkt = Borland.Delphi.Units.System.Pos(":", SysUtils.Trim(EBusAn.Text));
					TmpStr1 = SysUtils.Trim(EBusAn.Text);
					TmpStr2 = StrZeit;
					TmpStr1 = TmpStr1.Substring(punkt);
					Minuten = TmpStr1;
					// Minutes are compared as strings, so "75" exceeds "59" and the text is cut
					// back to its first three characters, "13:", with the caret after them. A text
					// without a colon such as "1352" sorts below "59" because "1" comes before
					// "5", and it reaches the next branch.
					if (string.CompareOrdinal(Minuten, "59") > 0)
					{
						Dialogs.ShowMessage("Minuten gößer 59!");
						EBusAn.Text = TmpStr2.Substring(0, 3);
						EBusAn.SetFocus();
						EBusAn.SelStart = 4;
					}
					else if ((punkt == 0))
					{
						EBusAn.Text = (TmpStr2.Substring(0, 2) + ":" + TmpStr2.Substring(2));
						EBusAn.SetFocus();
						EBusAn.SelStart = 5;
					}
				}
			}
		}
		/// <summary>
		/// Same exit check as EBusAnExit, for EBusAb: blank becomes 00:00, and unparsable text
		/// keeps focus with a message.
		/// </summary>
		public void EBusAbExit(object Sender)
		{
			DateTime Zeit;
			string StrZeit;
			StrZeit = SysUtils.Trim(EBusAb.Text);
			if ((StrZeit == ""))
			{
				EBusAb.Text = "00:00";
			}
			else
			{
				try
				{
					Zeit = SysUtils.StrToTime(SysUtils.Trim(EBusAb.Text));
				}
				catch (Borland.Delphi.EConvertError)
				{
					Dialogs.ShowMessage("Kein gültiges Zeitformat! z.B. 13:52");
					EBusAb.SetFocus();
				}
			}
		}
		/// <summary>
		/// Same colon insertion and hour and minute checks as EBusAnKeyUp, applied to EBusAb.
		/// </summary>
		public void EBusAbKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int StrLen;
			int punkt;
			string Minuten;
			string StrZeit;
			StrZeit = SysUtils.Trim(EBusAb.Text);
			StrLen = (StrZeit==null)?0:StrZeit.Length;
			if (((Key.ToString() != "8") && (Key.ToString() != "37")) && (Key.ToString() != "39"))
			{
				if ((StrLen == 2) && (Key.ToString() != "8"))
				{
					if (string.CompareOrdinal(SysUtils.Trim(EBusAb.Text), "24") > 0)
					{
						Dialogs.ShowMessage("Stunden gößer 24!");
						EBusAb.Text = "";
						EBusAb.SetFocus();
					}
					else
					{
						EBusAb.Text = (SysUtils.Trim(EBusAb.Text) + ":");
						EBusAb.SelStart = StrLen + 2;
					}
				}
				else if ((Key.ToString() != "37") && (Key.ToString() != "39"))
				{
					EBusAb.SelStart = StrLen + 1;
				}
				if (StrLen >= 3)
				{
					string TmpStr1;
					string TmpStr2;
					punkt = Borland.Delphi.Units.System.Pos(":", SysUtils.Trim(EBusAb.Text));
					TmpStr1 = SysUtils.Trim(EBusAb.Text);
					TmpStr2 = StrZeit;
					TmpStr1 = TmpStr1.Substring(punkt);
					Minuten = TmpStr1;
					if (string.CompareOrdinal(Minuten, "59") > 0)
					{
						Dialogs.ShowMessage("Minuten gößer 59!");
						EBusAb.Text = TmpStr2.Substring(0, 3);
						EBusAb.SetFocus();
						EBusAb.SelStart = 4;
					}
					else if ((punkt == 0))
					{
						EBusAb.Text = (TmpStr2.Substring(0, 2) + ":" + TmpStr2.Substring(2));
						EBusAb.SetFocus();
						EBusAb.SelStart = 5;
					}
				}
			}
		}
		/// <summary>
		/// Same exit check as EBusAnExit, for the EFlugdatenAn field.
		/// </summary>
		public void EFlugdatenAnExit(object Sender)
		{
			DateTime Zeit;
			string StrZeit;
			StrZeit = SysUtils.Trim(EFlugdatenAn.Text);
			if ((StrZeit == ""))
			{
				EFlugdatenAn.Text = "00:00";
			}
			else
			{
				try
				{
					Zeit = SysUtils.StrToTime(SysUtils.Trim(EFlugdatenAn.Text));
				}
				catch (Borland.Delphi.EConvertError)
				{
					Dialogs.ShowMessage("Kein gültiges Zeitformat! z.B. 13:52");
					EFlugdatenAn.SetFocus();
				}
			}
		}
		/// <summary>
		/// Same keystroke handling as EBusAnKeyUp, for EFlugdatenAn; the two-character hour check
		/// runs before the minute check, which needs at least three characters.
		/// </summary>
		public void EFlugdatenAnKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int StrLen;
			int punkt;
			string Minuten;
			string StrZeit;
			StrZeit = SysUtils.Trim(EFlugdatenAn.Text);
			StrLen = (StrZeit==null)?0:StrZeit.Length;
			if (((Key.ToString() != "8") && (Key.ToString() != "37")) && (Key.ToString() != "39"))
			{
				if ((StrLen == 2) && (Key.ToString() != "8"))
				{
					if (string.CompareOrdinal(SysUtils.Trim(EFlugdatenAn.Text), "24") > 0)
					{
						Dialogs.ShowMessage("Stunden gößer 24!");
						EFlugdatenAn.Text = "";
						EFlugdatenAn.SetFocus();
					}
					else
					{
						EFlugdatenAn.Text = (SysUtils.Trim(EFlugdatenAn.Text) + ":");
						EFlugdatenAn.SelStart = StrLen + 2;
					}
				}
				else if ((Key.ToString() != "37") && (Key.ToString() != "39"))
				{
					EFlugdatenAn.SelStart = StrLen + 1;
				}
				if (StrLen >= 3)
				{
					string TmpStr1;
					string TmpStr2;
					punkt = Borland.Delphi.Units.System.Pos(":", SysUtils.Trim(EFlugdatenAn.Text));
					TmpStr1 = SysUtils.Trim(EFlugdatenAn.Text);
					TmpStr2 = StrZeit;
					TmpStr1 = TmpStr1.Substring(punkt);
					Minuten = TmpStr1;
					if (string.CompareOrdinal(Minuten, "59") > 0)
					{
						Dialogs.ShowMessage("Minuten gößer 59!");
						EFlugdatenAn.Text = TmpStr2.Substring(0, 3);
						EFlugdatenAn.SetFocus();
						EFlugdatenAn.SelStart = 4;
					}
					else if ((punkt == 0))
					{
						EFlugdatenAn.Text = (TmpStr2.Substring(0, 2) + ":" + TmpStr2.Substring(2));
						EFlugdatenAn.SetFocus();
						EFlugdatenAn.SelStart = 5;
					}
				}
			}
		}
		/// <summary>
		/// Same exit check as EBusAnExit, for EFlugdatenAb: empty text is replaced by 00:00, and
		/// text StrToTime rejects triggers the format message.
		/// </summary>
		public void EFlugdatenAbExit(object Sender)
		{
			DateTime Zeit;
			string StrZeit;
			StrZeit = SysUtils.Trim(EFlugdatenAb.Text);
			if ((StrZeit == ""))
			{
				EFlugdatenAb.Text = "00:00";
			}
			else
			{
				try
				{
					Zeit = SysUtils.StrToTime(SysUtils.Trim(EFlugdatenAb.Text));
				}
				catch (Borland.Delphi.EConvertError)
				{
					Dialogs.ShowMessage("Kein gültiges Zeitformat! z.B. 13:52");
					EFlugdatenAb.SetFocus();
				}
			}
		}
	}
}
