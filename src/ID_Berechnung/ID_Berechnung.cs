/*
 * Computes the next ID from a stored numeric string while keeping the string's width with leading
 * zeros. IdBerechnen either returns the given ID untouched or strips its leading zeros, parses it,
 * adds one and pads the result back to the trimmed input length. Padding is applied only for
 * widths two to eight; other widths return the bare number. The class carries no state, so calls
 * are independent of each other.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ID_Berechnung
{
	namespace Units
	{
		/// <summary>
		/// Unit-level holder for the shared TIDBerechnung reference; as a static field of class
		/// type it stays null until something assigns it.
		/// </summary>
		[Borland.Delphi.TUnitNameAttribute("ID_Berechnung")]
		public sealed class ID_Berechnung
		{
			public static TIDBerechnung IdBerechnung;
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("ID_Berechnung")]
	public class TIDBerechnung : Borland.Vcl.TDataModule
	{
		/// <summary>
		/// Forces the unit holder's static initialization to run before any member of TIDBerechnung
		/// is used.
		/// </summary>
		static TIDBerechnung()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ID_Berechnung.Units.ID_Berechnung).TypeHandle);
		}
		public TIDBerechnung(System.ComponentModel.Component AOwner):base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TIDBerechnung(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] Int32 Dummy, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCreateNewDataModule)0)] Borland.Vcl.TCreateNewDataModule a):base(AOwner, Dummy, a)
		{
		}
		/// <summary>
		/// Neither ref argument is assigned, so the caller's strings stay as they were. The result
		/// is the only output.
		/// </summary>
		public System.String IdBerechnen(ref System.String Last_ID, ref System.String First_ID)
		{
			System.String result = default(System.String);
			System.String ID_neu = default(System.String);
			System.String rueck = default(System.String);
			// "0" means the stored ID is still free, so it is returned exactly as passed, without
			// trimming.
			if (First_ID == "0")
			{
				rueck = Last_ID;
			} 
			else
			{
				Int32 laenge = 0;
				// The width to restore later is taken from the trimmed ID. The digit checks below
				// still index the untrimmed string.
				System.String getrimmt = Borland.Vcl.Units.SysUtils.Trim(Last_ID);
				if (getrimmt == null)
				{
					laenge = 0;
				} 
				else
				{
					laenge = getrimmt.Length;
				}
				Int32 stelle = 0;
				stelle = laenge;
				Int32 ziff = 0;
				// Finds the first non-zero digit among the first seven characters and keeps the
				// rest of the string from there. Only the branch for the current test runs its
				// checks, and it stops at the first non-zero character before. So only characters
				// up to that digit are parsed by StrToInt, which raises on a non-digit.
				for (Int32 test = 1; test <= stelle; ++test)
				{
					// Example "00000123": tests 1 to 5 fail because the earlier characters are
					// zero. Test 6 sees '1' after five zeros and takes Substring(5), giving "123".
					if (test == 1 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[1 - 1])) != 0)
					{
						ziff = test - 1;
						ID_neu = Last_ID.Substring(ziff);
					} 
					else if (test == 2 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[1 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[2 - 1])) != 0)
					{
						ziff = test - 1;
						ID_neu = Last_ID.Substring(ziff);
					} 
					else if (test == 3 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[1 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[2 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[3 - 1])) != 0)
					{
						ziff = test - 1;
						ID_neu = Last_ID.Substring(ziff);
					} 
					else if (test == 4 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[1 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[2 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[3 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[4 - 1])) != 0)
					{
						ziff = test - 1;
						ID_neu = Last_ID.Substring(ziff);
					} 
					else if (test == 5 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[1 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[2 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[3 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[4 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[5 - 1])) != 0)
					{
						ziff = test - 1;
						ID_neu = Last_ID.Substring(ziff);
					} 
					else if (test == 6 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[1 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[2 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[3 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[4 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[5 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[6 - 1])) != 0)
					{
						ziff = test - 1;
						ID_neu = Last_ID.Substring(ziff);
					} 
					else if (test == 7 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[1 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[2 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[3 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[4 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[5 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[6 - 1])) == 0 && Borland.Vcl.Units.SysUtils.StrToInt(Char.ToString(Last_ID[7 - 1])) != 0)
					{
						ziff = test - 1;
						ID_neu = Last_ID.Substring(ziff);
					}
				}
				// Adds one numerically, which drops leading zeros: "12345" becomes "12346". A
				// value with no non-zero digit in the first seven positions is taken whole.
				if (ID_neu == null)
				{
					ID_neu = Last_ID;
				}
				// An empty ID reaches StrToInt with an empty string here, which raises
				// EConvertError in Delphi's SysUtils.
				ID_neu = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.Trim(ID_neu)) + 1);
				Int32 stelle_2 = 0;
				if (ID_neu == null)
				{
					stelle_2 = 0;
				} 
				else
				{
					stelle_2 = ID_neu.Length;
				}
				// Pads with zeros so that the result has the input width stelle. The number of
				// zeros prepended is stelle minus stelle_2. Example: width 8 and "124" give
				// "00000" + "124" = "00000124".
				if (stelle == 8)
				{
					if (stelle_2 == 1)
					{
						rueck = "0000000" + ID_neu;
					} 
					else if (stelle_2 == 2)
					{
						rueck = "000000" + ID_neu;
					} 
					else if (stelle_2 == 3)
					{
						rueck = "00000" + ID_neu;
					} 
					else if (stelle_2 == 4)
					{
						rueck = "0000" + ID_neu;
					} 
					else if (stelle_2 == 5)
					{
						rueck = "000" + ID_neu;
					} 
					else if (stelle_2 == 6)
					{
						rueck = "00" + ID_neu;
					} 
					else if (stelle_2 == 7)
					{
						rueck = "0" + ID_neu;
					} 
					else if (stelle_2 > 7)
					{
						// When adding one adds a digit, the wider number is returned unpadded. For
						// example "99999999" becomes "100000000", nine characters.
						rueck = ID_neu;
					}
				} 
				else if (stelle == 7)
				{
					if (stelle_2 == 1)
					{
						rueck = "000000" + ID_neu;
					} 
					else if (stelle_2 == 2)
					{
						rueck = "00000" + ID_neu;
					} 
					else if (stelle_2 == 3)
					{
						rueck = "0000" + ID_neu;
					} 
					else if (stelle_2 == 4)
					{
						rueck = "000" + ID_neu;
					} 
					else if (stelle_2 == 5)
					{
						rueck = "00" + ID_neu;
					} 
					else if (stelle_2 == 6)
					{
						rueck = "0" + ID_neu;
					} 
					else if (stelle_2 > 6)
					{
						rueck = ID_neu;
					}
				} 
				else if (stelle == 6)
				{
					if (stelle_2 == 1)
					{
						rueck = "00000" + ID_neu;
					} 
					else if (stelle_2 == 2)
					{
						rueck = "0000" + ID_neu;
					} 
					else if (stelle_2 == 3)
					{
						rueck = "000" + ID_neu;
					} 
					else if (stelle_2 == 4)
					{
						rueck = "00" + ID_neu;
					} 
					else if (stelle_2 == 5)
					{
						rueck = "0" + ID_neu;
					} 
					else if (stelle_2 > 5)
					{
						rueck = ID_neu;
					}
				} 
				else if (stelle == 5)
				{
					if (stelle_2 == 1)
					{
						rueck = "0000" + ID_neu;
					} 
					else if (stelle_2 == 2)
					{
						rueck = "000" + ID_neu;
					} 
					else if (stelle_2 == 3)
					{
						rueck = "00" + ID_neu;
					} 
					else if (stelle_2 == 4)
					{
						rueck = "0" + ID_neu;
					} 
					else if (stelle_2 > 4)
					{
						rueck = ID_neu;
					}
				} 
				else if (stelle == 4)
				{
					if (stelle_2 == 1)
					{
						rueck = "000" + ID_neu;
					} 
					else if (stelle_2 == 2)
					{
						rueck = "00" + ID_neu;
					} 
					else if (stelle_2 == 3)
					{
						rueck = "0" + ID_neu;
					} 
					else if (stelle_2 > 3)
					{
						rueck = ID_neu;
					}
				} 
				else if (stelle == 3)
				{
					if (stelle_2 == 1)
					{
						rueck = "00" + ID_neu;
					} 
					else if (stelle_2 == 2)
					{
						rueck = "0" + ID_neu;
					} 
					else if (stelle_2 > 2)
					{
						rueck = ID_neu;
					}
				} 
				else if (stelle == 2)
				{
					if (stelle_2 == 1)
					{
						rueck = "0" + ID_neu;
					} 
					else if (stelle_2 > 1)
					{
						rueck = ID_neu;
					}
				} 
				else
				{
					// Widths of one and of nine or more are not padded. "000000001" becomes "2",
					// because no non-zero digit lies in the first seven places, the whole string
					// is parsed and the result is left bare.
					rueck = ID_neu;
				}
			}
			result = rueck;
			return result;
		}

		/// <summary>
		/// Metaclass object whose constructor stores the type handle of TIDBerechnung, tying this
		/// metaclass to that type.
		/// </summary>
		public new class Meta : Borland.Vcl.TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TIDBerechnung).TypeHandle;
			}
		}
	}
}
