// Stand-in for the VCL.NET runtime (Borland.Delphi, Borland.Vcl): the attributes and types that the
// project's own Win32 import files in src/Borland/Vcl/Units need.
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>Marks a Win32 device-context handle; the marshalling is plain UInt32.</summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class HDCAttribute : Attribute { }

	/// <summary>Marks a Win32 window handle.</summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class HWNDAttribute : Attribute { }

	/// <summary>Marks a Win32 module-instance handle.</summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class HINSTAttribute : Attribute { }
}

namespace Borland.Delphi
{
	/// <summary>Delphi's unit name of a class; partial classes repeat it.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class TUnitNameAttribute : Attribute
	{
		public readonly string UnitName;
		public TUnitNameAttribute(string unitName) { UnitName = unitName; }
	}

	/// <summary>Delphi's identifier of a constructor (CreateNew).</summary>
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = true)]
	public sealed class TIdentifierAttribute : Attribute
	{
		public TIdentifierAttribute(string name) { }
	}

	/// <summary>The 4-byte Win32 BOOL.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LongBool
	{
		public int Value;
		public static implicit operator bool(LongBool b) { return b.Value != 0; }
		public static implicit operator LongBool(bool b) { return new LongBool { Value = b ? 1 : 0 }; }
	}
}
