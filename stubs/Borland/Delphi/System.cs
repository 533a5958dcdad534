// Stand-in for the VCL.NET runtime (Borland.Delphi): TDateTime, EConvertError, the metaclass base
// and the unit class Borland.Delphi.Units.System, with the meaning their callers in src/ show.
using System;
using System.Globalization;

namespace Borland.Delphi
{
	/// <summary>
	/// Delphi's TDateTime: days since 30.12.1899, the time as the fraction. There is no implicit
	/// conversion from TDateTime: callers use op_Implicit(TDateTime) by name, which would clash.
	/// </summary>
	public struct TDateTime
	{
		public double Value;

		public TDateTime(double value) { Value = value; }

		public static implicit operator TDateTime(double d) { return new TDateTime(d); }
		public static implicit operator TDateTime(DateTime d) { return new TDateTime(d.ToOADate()); }
		public static TDateTime op_Implicit(TDateTime d) { return d; }

		public DateTime AsDateTime { get { return DateTime.FromOADate(Value); } }

		/// <summary>As DateTimeToStr writes it: the date, and the time only where there is one.</summary>
		public override string ToString()
		{
			return AsDateTime.ToString(Value == Math.Floor(Value) ? "dd.MM.yyyy" : "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
		}

		public int Year() { return AsDateTime.Year; }
		public int Month() { return AsDateTime.Month; }
		public int Day() { return AsDateTime.Day; }
		public TDateTime Date() { return Math.Floor(Value); }
		public TDateTime Time() { return Value - Math.Floor(Value); }

		public static TDateTime operator +(TDateTime d, double days) { return d.Value + days; }
		public static TDateTime operator -(TDateTime d, double days) { return d.Value - days; }
		public static bool operator ==(TDateTime a, TDateTime b) { return a.Value == b.Value; }
		public static bool operator !=(TDateTime a, TDateTime b) { return a.Value != b.Value; }
		public static bool operator <(TDateTime a, TDateTime b) { return a.Value < b.Value; }
		public static bool operator >(TDateTime a, TDateTime b) { return a.Value > b.Value; }
		public static bool operator <=(TDateTime a, TDateTime b) { return a.Value <= b.Value; }
		public static bool operator >=(TDateTime a, TDateTime b) { return a.Value >= b.Value; }
	}

	/// <summary>Raised by the StrToX functions on text they cannot read.</summary>
	public class EConvertError : Exception
	{
		public EConvertError(string message) : base(message) { }
	}

	/// <summary>Base of Delphi metaclasses ("class of"): FInstanceTypeHandle names the class to create.</summary>
	public class TClass
	{
		public RuntimeTypeHandle FInstanceTypeHandle;
		public TClass() { }
	}
}

namespace Borland.Delphi.Units
{
	/// <summary>Delphi's System unit.</summary>
	public static class System
	{

		/// <summary>1-based position of SubStr in S, 0 when absent.</summary>
		public static int Pos(string SubStr, string S)
		{
			if (string.IsNullOrEmpty(SubStr) || S == null) return 0;
			return S.IndexOf(SubStr, StringComparison.Ordinal) + 1;
		}

		/// <summary>Delphi's string comparison behind =, &lt;&gt;, &lt; and &gt;: ordinal, nil equals ''.</summary>
		public static int CompareStr(string S1, string S2) { return string.CompareOrdinal(S1 ?? "", S2 ?? ""); }

		public static string UpperCase(string S) { return (S ?? "").ToUpperInvariant(); }

		public static string ParamStr(int Index)
		{
			var args = Environment.GetCommandLineArgs();
			if (Index == 0) return global::System.Reflection.Assembly.GetEntryAssembly()?.Location ?? args[0];
			return Index < args.Length ? args[Index] : "";
		}
	}
}
