// Stand-in for the VCL.NET runtime (Borland.Vcl.Units): the unit classes SysUtils and DateUtils,
// with the German formats the program was written for (decimal comma, dd.mm.yyyy), and the unit
// classes that the project's src/Borland/Vcl/Units only name in typeof.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
	[Flags]
	public enum TReplaceFlags { rfReplaceAll = 1, rfIgnoreCase = 2 }
}

namespace Borland.Vcl.Units
{
	public static class SysUtils
	{
		/// <summary>The German number format, fixed so that it does not hang on the machine's locale data.</summary>
		public static readonly NumberFormatInfo German = new NumberFormatInfo
		{
			NumberDecimalSeparator = ",", NumberGroupSeparator = ".",
			CurrencyDecimalSeparator = ",", CurrencyGroupSeparator = "."
		};

		public static string Trim(string S) { return S == null ? "" : S.Trim(' ', '\t', '\r', '\n', '\0'); }
		public static string IntToStr(int Value) { return Value.ToString(CultureInfo.InvariantCulture); }
		public static string QuotedStr(string S) { return "'" + (S ?? "").Replace("'", "''") + "'"; }
		public static int CompareStr(string S1, string S2) { return string.CompareOrdinal(S1 ?? "", S2 ?? ""); }

		public static int StrToInt(string S)
		{
			int v;
			// This stub reads only decimal digits with an optional sign. Delphi's StrToInt also
			// takes hexadecimal written with a leading $.
			if (S != null && int.TryParse(S.TrimStart(' '), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out v)) return v;
			throw new EConvertError("'" + S + "' ist kein gültiger Integerwert");
		}

		public static double StrToFloat(string S)
		{
			double v;
			if (S != null && double.TryParse(S, NumberStyles.Float, German, out v)) return v;
			throw new EConvertError("'" + S + "' ist kein gültiger Gleitkommawert");
		}

		public static double StrToFloatDef(string S, double Default)
		{
			double v;
			return S != null && double.TryParse(S, NumberStyles.Float, German, out v) ? v : Default;
		}

		public static string FloatToStr(double Value) { return Value.ToString("G15", German); }

		/// <summary>Delphi's Format for %[-][width][.prec](d|f|n|s|e|g|x) and %%.</summary>
		public static string Format(string Fmt, object[] Args)
		{
			var sb = new StringBuilder();
			int arg = 0;
			for (int i = 0; i < Fmt.Length; i++)
			{
				if (Fmt[i] != '%') { sb.Append(Fmt[i]); continue; }
				if (++i < Fmt.Length && Fmt[i] == '%') { sb.Append('%'); continue; }
				bool left = false;
				if (i < Fmt.Length && Fmt[i] == '-') { left = true; i++; }
				int width = ReadNumber(Fmt, ref i), prec = -1;
				if (i < Fmt.Length && Fmt[i] == '.') { i++; prec = ReadNumber(Fmt, ref i); }
				if (i >= Fmt.Length) throw new EConvertError("Ungültiges Format: " + Fmt);
				// With fewer arguments than format specifiers, this index throws
				// IndexOutOfRangeException. Delphi raises EConvertError for that case.
				object a = Args[arg++];
				string s;
				switch (char.ToLowerInvariant(Fmt[i]))
				{
					case 'd': s = Convert.ToInt64(a).ToString(prec > 0 ? "D" + prec : "D", CultureInfo.InvariantCulture); break;
					case 'f': s = Convert.ToDouble(a).ToString("F" + (prec < 0 ? 2 : prec), German); break;
					case 'n': s = Convert.ToDouble(a).ToString("N" + (prec < 0 ? 2 : prec), German); break;
					case 'e': s = Convert.ToDouble(a).ToString("E" + (prec < 0 ? 15 : prec), German); break;
					case 'g': s = Convert.ToDouble(a).ToString("G" + (prec < 0 ? 15 : prec), German); break;
					case 'x': s = Convert.ToInt64(a).ToString("X" + (prec > 0 ? prec : 0)); break;
					case 's': s = Convert.ToString(a); if (prec >= 0 && s.Length > prec) s = s.Substring(0, prec); break;
					// In this stub, the u, m and p types, an argument index such as %0:s and a *
					// width all end here in EConvertError. Delphi's Format accepts all of them.
					default: throw new EConvertError("Ungültiges Format: " + Fmt);
				}
				sb.Append(left ? s.PadRight(width) : s.PadLeft(width));
			}
			return sb.ToString();
		}

		static int ReadNumber(string s, ref int i)
		{
			int n = 0;
			while (i < s.Length && char.IsDigit(s[i])) n = n * 10 + (s[i++] - '0');
			return n;
		}

		public static TDateTime Now() { return DateTime.Now; }

		public static string DateToStr(TDateTime Date) { return Date.AsDateTime.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture); }
		public static string TimeToStr(TDateTime Time) { return Time.AsDateTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture); }

		/// <summary>Reads d.m.yyyy, d.m.yy (years within 50 of today) or d.m (this year); a time after a blank is ignored.</summary>
		public static TDateTime StrToDate(string S)
		{
			string[] p = Trim(S).Split(' ')[0].Split('.');
			int d, m, y = DateTime.Today.Year;
			if ((p.Length == 2 || p.Length == 3 && p[2] != "") && int.TryParse(p[0], out d) && int.TryParse(p[1], out m)
				&& (p.Length == 2 || int.TryParse(p[2], out y)) && d >= 1 && m >= 1 && m <= 12 && y >= 1 && y <= 9999)
			{
				if (p.Length == 3 && p[2].Length <= 2)
				{
					y += DateTime.Today.Year / 100 * 100;
					if (y > DateTime.Today.Year + 50) y -= 100; else if (y <= DateTime.Today.Year - 50) y += 100;
				}
				if (d <= DateTime.DaysInMonth(y, m)) return new DateTime(y, m, d);
			}
			throw new EConvertError("'" + S + "' ist kein gültiges Datum");
		}

		/// <summary>Reads h:n[:s]; the result is a time of 30.12.1899, as Delphi's.</summary>
		public static DateTime StrToTime(string S)
		{
			string[] p = Trim(S).Split(':');
			int h, n, s = 0;
			if (p.Length >= 2 && p.Length <= 3 && int.TryParse(p[0], out h) && int.TryParse(p[1], out n)
				&& (p.Length == 2 || int.TryParse(p[2], out s)) && h >= 0 && h < 24 && n >= 0 && n < 60 && s >= 0 && s < 60)
				return new DateTime(1899, 12, 30, h, n, s);
			throw new EConvertError("'" + S + "' ist keine gültige Zeit");
		}

		/// <summary>Delphi's StrToBool: "-1"/"True" and any other number but 0 are true.</summary>
		public static bool StrToBool(string S, bool UseBoolStrs)
		{
			string t = Trim(S);
			double v;
			if (string.Equals(t, "True", StringComparison.OrdinalIgnoreCase)) return true;
			if (string.Equals(t, "False", StringComparison.OrdinalIgnoreCase)) return false;
			if (double.TryParse(t, NumberStyles.Float, German, out v)) return v != 0;
			throw new EConvertError("'" + S + "' ist kein gültiger boolescher Wert");
		}

		public static string BoolToStr(bool B, bool UseBoolStrs)
		{
			return UseBoolStrs ? (B ? "True" : "False") : (B ? "-1" : "0");
		}

		public static string StringReplace(string S, string OldPattern, string NewPattern, TReplaceFlags Flags)
		{
			var cmp = (Flags & TReplaceFlags.rfIgnoreCase) != 0 ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			var sb = new StringBuilder();
			int from = 0, at;
			while (!string.IsNullOrEmpty(OldPattern) && (at = S.IndexOf(OldPattern, from, cmp)) >= 0)
			{
				sb.Append(S, from, at - from).Append(NewPattern);
				from = at + OldPattern.Length;
				if ((Flags & TReplaceFlags.rfReplaceAll) == 0) break;
			}
			return sb.Append(S, from, S.Length - from).ToString();
		}

		public static bool FileExists(string FileName) { return File.Exists(FileName); }
		public static bool DirectoryExists(string Directory) { return global::System.IO.Directory.Exists(Directory); }
		public static bool ForceDirectories(string Dir) { return global::System.IO.Directory.CreateDirectory(Dir).Exists; }

		public static bool DeleteFile(string FileName)
		{
			if (!File.Exists(FileName)) return false;
			File.Delete(FileName);
			return true;
		}

		/// <summary>The path up to and including the last separator.</summary>
		public static string ExtractFilePath(string FileName)
		{
			// '/' counts as a separator here as well, besides the backslash and the drive colon
			// that Delphi uses on Windows.
			int i = FileName.LastIndexOfAny(new[] { '\\', '/', ':' });
			return FileName.Substring(0, i + 1);
		}
	}

	public static class DateUtils
	{
		// Delphi adds half a millisecond so that whole days computed from text are not lost to rounding.
		const double HalfMilliSecond = 0.5 / (24 * 60 * 60 * 1000);

		public static int DaysBetween(TDateTime ANow, TDateTime AThen)
		{
			return (int)Math.Truncate(Math.Abs(ANow.Value - AThen.Value) + HalfMilliSecond);
		}

		public static int MonthsBetween(TDateTime ANow, TDateTime AThen)
		{
			return (int)Math.Truncate((Math.Abs(ANow.Value - AThen.Value) + HalfMilliSecond) / 30.4375);
		}
	}

	// Units that the project only names in RuntimeHelpers.RunClassConstructor(typeof(...)).
	public static class Types { }
	public static class Messages { }
	public static class Variants { }
	public static class Classes { }
	public static class Graphics { }
	public static class Controls { }
	public static class NetControlContainer { }
	public static class NetControl { }
	public static class NetControlWrapper { }
	public static class WinUtils { }
}
