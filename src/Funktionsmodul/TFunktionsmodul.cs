/*
 * Checks, completes and normalizes date text in day.month.year form, and separately tests whether
 * a string is a nonzero integer. Datum_Erzeugen works on partial text: it adds separator dots,
 * checks day and month against per-month limits, and widens a two-digit year with the current
 * century. When a check fails it shows a message dialog and returns an empty or shortened string.
 * Datum_Erzeugen_Exit works on finished text: it rejects what SysUtils.StrToDate cannot parse and
 * rebuilds the rest as dd.mm.yyyy with zero-padded day and month. The methods share no state, read
 * the clock on each call, and none writes to its ref parameters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Vcl.Design.DesignEditors;
using Borland.Wrapper;

namespace Funktionsmodul {
	/// <summary>
	/// TFunktionsmodul
	/// </summary>
	[TUnitName("Funktionsmodul")]
	public class TFunktionsmodul : TDataModule {
		#region Component Designer variables
		#endregion
		#region Methods
		/// <summary>
		/// Returns true only when Wert parses as an integer other than zero. "abc" fails conversion
		/// and leaves Test at 0, and "0" parses to 0, so both return false; "-7" returns true.
		/// </summary>
		public bool PuefungAufInt(ref string Wert) {
			bool result = false;
			int Test = 0;
			try {
				Test = SysUtils.StrToInt(Wert);
			} catch ( EConvertError ) {
			}
			if ( Test == 0 )
				result = false;
			else 
				result = true;
			return result;
		}
		/// <summary>
		/// Picks a completion step from the trimmed length of Datum. It returns the completed text,
		/// a shortened text after a rejected month, an empty string after a rejected day, or Datum
		/// unchanged. Lengths with no rule of their own, such as 1, 4, 6, 7 or 10, keep the
		/// untrimmed Datum set just before the length-3 step.
		/// </summary>
		public string Datum_Erzeugen(ref string Datum, ref string Taste) {
			string result = null;
			int Test = 0;
			int DatumLaenge = 0;
			TDateTime MyToday = SysUtils.Now();
			int JahreintAktuell = MyToday.Year();
			// Jahrestring is the first two digits of the current year as text, the century prefix
			// put in front of two-digit years below.
			string Jahrestring = SysUtils.IntToStr(JahreintAktuell).Substring(0, 2);
			string tmpString = SysUtils.Trim(Datum);
			DatumLaenge = tmpString == null ? 0 : tmpString.Length;
			// For any of these four Taste values the input goes back untouched and no check runs.
			if ( Taste != "8" && Taste != "37" && Taste != "39" && Taste != "9" ) {
				if ( DatumLaenge == 2 ) {
					// The compare is on text, so "32" to "99" are rejected as days; "12" passes
					// and becomes "12." so the month can follow.
					if ( String.Compare(SysUtils.Trim(Datum), "31") > 0 ) {
						Dialogs.ShowMessage("Tage überprüfen!");
						result = "";
						return result;
					}
					else
						result = SysUtils.Trim(Datum) + ".";
				}
				else if ( Taste != "37" && Taste != "39" )
					result = Datum;
				if ( DatumLaenge == 3 ) {
					string temp = SysUtils.Trim(Datum);
					// Pos is one-based and returns 0 when there is no dot, so Substring(Test)
					// yields the text after the dot, or the whole text when there is none.
					Test = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(Datum));
					string tmpMonat = temp.Substring(Test);
					// A month above "12" trims the input back to its first three characters so the
					// user can retype the month. A one-digit month, as in "1.5", counts as "05".
					if ( String.Compare(tmpMonat.PadLeft(2, '0'), "12") > 0 ) {
						Dialogs.ShowMessage("Monat überprüfen!");
						result = temp.Substring(0, 3);
						return result;
					}
					if ( (String.Compare(tmpMonat, "01") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "02") == 0) && String.Compare(temp.Substring(0, 2), "29") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 29!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "03") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "04") == 0) && String.Compare(temp.Substring(0, 2), "30") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "05") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "06") == 0) && String.Compare(temp.Substring(0, 2), "30") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "07") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "08") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "09") == 0) && String.Compare(temp.Substring(0, 2), "30") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "10") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "11") == 0) && String.Compare(temp.Substring(0, 2), "30") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "12") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					// Three characters with no dot are read as a two-digit day and the rest; a dot
					// is inserted, e.g. "125" becomes "12.5".
					if ( Test == 0 )
						result = temp.Substring(0, 2) + "." + temp.Substring(2);
				}
				if ( DatumLaenge == 5 ) {
					string temp = SysUtils.Trim(Datum);
					Test = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(Datum));
					// For "dd.mm" input such as "30.02" the dot is at position 3 and tmpMonat is
					// "02"; the day "30" exceeds February's limit of 29, so the text is cleared.
					string tmpMonat = temp.Substring(Test);
					// A month above "12" shows a message but keeps all five characters, so only
					// the month needs retyping.
					if ( String.Compare(tmpMonat, "12") > 0 ) {
						Dialogs.ShowMessage("Monat überprüfen!");
						result = temp.Substring(0, 5);
						return result;
					}
					if ( (String.Compare(tmpMonat, "01") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "02") == 0) && String.Compare(temp.Substring(0, 2), "29") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 29!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "03") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "04") == 0) && String.Compare(temp.Substring(0, 2), "30") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "05") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "06") == 0) && String.Compare(temp.Substring(0, 2), "30") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "07") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "08") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "09") == 0) && String.Compare(temp.Substring(0, 2), "30") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "10") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "11") == 0) && String.Compare(temp.Substring(0, 2), "30") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 30!");
						result = "";
						return result;
					}
					if ( (String.Compare(tmpMonat, "12") == 0) && String.Compare(temp.Substring(0, 2), "31") > 0 ) {
						Dialogs.ShowMessage("Max Anzahl der Tage für diesen Monat 31!");
						result = "";
						return result;
					}
					// A valid "dd.mm" gets its trailing dot, e.g. "12.05" becomes "12.05.", ready
					// for the year.
					result = temp.Substring(0, 5) + ".";
				}
				if ( DatumLaenge == 8 ) {
					string temp = SysUtils.Trim(Datum);
					Test = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(Datum));
					// In the dd.mm.yy form the seventh character is the first digit of the year; a
					// leading "0" counts as a short year and gets the century prefix, e.g.
					// "12.05.07" becomes "12.05.2007". "1.5.2007" is left as it is.
					string tmpMonat = temp.Substring(6, 1);
					if ( Test == 3 && String.Compare(tmpMonat, "0") == 0 )
						temp = temp.Substring(0, 5) + "." + Jahrestring + temp.Substring(6, 2);
					result = temp;
				}
				else
					if ( DatumLaenge == 9 ) {
					string temp = SysUtils.Trim(Datum);
					Test = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(Datum));
					// Nine characters with the dot at position 2 is the d.mm.yyyy form, returned
					// trimmed; other nine-character text keeps the untrimmed Datum set earlier.
					if ( Test == 2 )
						result = temp;
				}
			}
			else
				result = Datum;
			return result;
		}
		/// <summary>
		/// Returns null when Datum is blank. Otherwise the text must first pass SysUtils.StrToDate,
		/// which follows the current date settings; on failure a message is shown and an empty
		/// string returned. Parsed text is rebuilt from its trimmed length and the position of its
		/// first dot, and returns null when that dot is at neither position 2 nor 3.
		/// </summary>
		public string Datum_Erzeugen_Exit(ref string Datum) {
			string result = null;
			string ZeroDate = null;
			if ( !String.IsNullOrEmpty(SysUtils.Trim(Datum)) ) {
				int DatumLaenge = 0;
				int Position = 0;
				TDateTime MyToday = SysUtils.Now();
				int JahreintAktuell = MyToday.Year();
				string Jahrestring = SysUtils.IntToStr(JahreintAktuell).Substring(0, 2);
				TDateTime Test;
				try {
					// Test only serves the conversion check; the parsed value is not read
					// afterwards.
					Test = SysUtils.StrToDate(Datum);
				} catch ( EConvertError ) {
					Dialogs.ShowMessage("Hier darf nur ein gültiges Datum eingegeben werden! z.B. 11.11.2005");
					result = "";
					return result;
				}
				// String.Compare ranks null before any string, and ZeroDate is still null here, so
				// this branch is taken for every parsed input.
				if ( String.Compare(ZeroDate, "10") < 0 ) {
					Position = Borland.Delphi.Units.System.Pos(".", SysUtils.Trim(Datum));
					string tmpString = SysUtils.Trim(Datum);
					DatumLaenge = tmpString == null ? 0 : tmpString.Length;
					string Tag = null;
					string Monat = null;
					string Jahr = null;
					string temp = SysUtils.Trim(Datum);
					// Two-digit day. The trimmed length tells apart a one- or two-digit month and
					// a missing, two- or four-digit year: "12.5" (4) becomes "12.05." plus the
					// current year, and "12.5.07" (7) becomes "12.05." plus Jahrestring and "07".
					if ( Position == 3 ) {
						Tag = temp.Substring(0, 2);
						switch ( DatumLaenge ) {
							case 4:
								Monat = "0" + temp.Substring(3, 1);
								Jahr = SysUtils.IntToStr(JahreintAktuell);
								temp = Tag + "." + Monat + "." + Jahr;
								break;
							case 5:
								Monat = temp.Substring(3, 2);
								Jahr = SysUtils.IntToStr(JahreintAktuell);
								temp = Tag + "." + Monat + "." + Jahr;
								break;
							case 7:
								Monat = "0" + temp.Substring(3, 1);
								Jahr = Jahrestring + temp.Substring(5, 2);
								temp = Tag + "." + Monat + "." + Jahr;
								break;
							case 8:
								Monat = temp.Substring(3, 2);
								Jahr = Jahrestring + temp.Substring(6, 2);
								temp = Tag + "." + Monat + "." + Jahr;
								break;
							case 9:
								Monat = "0" + temp.Substring(3, 1);
								Jahr = temp.Substring(5, 4);
								temp = Tag + "." + Monat + "." + Jahr;
								break;
							// Ten characters, the full form such as "12.05.2007". The year is
							// compared as text, so "0999" is below "1900"; this only warns, and
							// the date is still returned.
							default:
								Monat = temp.Substring(3, 2);
								Jahr = temp.Substring(6, 4);
								if ( String.Compare(Jahr, "1900") < 0 )
									Dialogs.ShowMessage("Jahr darf nicht kleiner als 1900 sein!");
								temp = Tag + "." + Monat + "." + Jahr;
								break;
						}
						result = temp;
					}
					// One-digit day, padded with a leading zero. "1.5" (3) becomes "01.05." plus
					// the current year, "1.05.07" (7) becomes "01.05." plus Jahrestring and "07",
					// and "1.5.2007" (8) becomes "01.05.2007".
					if ( Position == 2 ) {
						Tag = temp.Substring(0, 1);
						Tag = "0" + Tag;
						switch ( DatumLaenge ) {
							case 3:
								Monat = "0" + temp.Substring(2, 1);
								Jahr = SysUtils.IntToStr(JahreintAktuell);
								temp = Tag + "." + Monat + "." + Jahr;
								break;
							case 4:
								Monat = temp.Substring(2, 2);
								Jahr = SysUtils.IntToStr(JahreintAktuell);
								temp = Tag + "." + Monat + "." + Jahr;
								break;
							case 6:
								Monat = "0" + temp.Substring(2, 1);
								Jahr = Jahrestring + temp.Substring(4, 2);
								temp = Tag + "." + Monat + "." + Jahr;
								break;
							case 7:
								Monat = temp.Substring(2, 2);
								Jahr = Jahrestring + temp.Substring(5, 2);
								temp = Tag + "." + Monat + "." + Jahr;
								break;
							case 8:
								Monat = "0" + temp.Substring(2, 1);
								Jahr = temp.Substring(4, 4);
								temp = Tag + "." + Monat + "." + Jahr;
								break;
							case 9:
								Monat = temp.Substring(2, 2);
								Jahr = temp.Substring(5, 4);
								temp = Tag + "." + Monat + "." + Jahr;
								break;
							default:
								Monat = temp.Substring(3, 2);
								Jahr = temp.Substring(6, 4);
								if ( String.Compare(Jahr, "1900") < 0 )
									Dialogs.ShowMessage("Jahr darf nicht kleiner als 1900 sein!");
								temp = Tag + "." + Monat + "." + Jahr;
								break;
						}
						result = temp;
					}
				}
			}
			return result;
		}

		#region Construction and Destruction
		/// <summary>
		/// Passes the owner to TDataModule and adds nothing of its own.
		/// </summary>
		public TFunktionsmodul(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		#region [TIdentifier("CreateNew")]
		/// <summary>
		/// CreateNew variant that forwards Dummy and a unchanged to the base constructor.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TFunktionsmodul(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue(TCreateNewDataModule.__a)] [System.Runtime.InteropServices.In] TCreateNewDataModule a) : base(AOwner, Dummy, a)
		{
		}
		#endregion
		#endregion
		#endregion

		/// <summary>
		/// Meta stores the TFunktionsmodul type handle in FInstanceTypeHandle. Its static Instance
		/// is created once, when the Meta type is initialized.
		/// </summary>
		public new class Meta : TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TFunktionsmodul).TypeHandle;
			}
		}
	}
}
