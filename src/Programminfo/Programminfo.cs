/*
 * Opens a text file from a shared folder on a server named in BBOffice.ini. SolnoRia_Info reads
 * the server name, builds the UNC path and hands the file to the shell only if it exists.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Programminfo
{
	namespace Units
	{
		[Borland.Delphi.TUnitNameAttribute("Programminfo")]
		public sealed class Programminfo
		{
			public static TProgramminfo Programm_Info;
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("Programminfo")]
	public class TProgramminfo : Borland.Vcl.TDataModule
	{
		static TProgramminfo()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Programminfo.Units.Programminfo).TypeHandle);
		}
		public TProgramminfo(System.ComponentModel.Component AOwner):base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TProgramminfo(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] Int32 Dummy, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCreateNewDataModule)0)] Borland.Vcl.TCreateNewDataModule a):base(AOwner, Dummy, a)
		{
		}
		public void SolnoRia_Info()
		{
			System.String server = new string('\0', 1);
			System.String datei = new string('\0', 1);
			{
				// The ini file is looked up next to the running executable. ExtractFilePath keeps
				// the trailing backslash, so the file name can be appended directly.
				Borland.Vcl.TIniFile ini = new Borland.Vcl.TIniFile("" + Borland.Vcl.Units.SysUtils.ExtractFilePath(Borland.Delphi.Units.System.ParamStr(0)) + "BBOffice.ini");
				try
				{
					// A missing key yields "0", and the path then points at a host named "0".
					server = ini.ReadString("Programm", "Server1", "0");
				}
				finally
				{
					((Borland.Vcl.TCustomIniFile)ini).Free();
				}
			}
			// Builds a UNC path, \\server\bb-reiseoffice\SolnoRia-Info.txt. If the file is not
			// reachable, nothing happens and no message is shown.
			datei = "\\\\" + server + "\\bb-reiseoffice\\SolnoRia-Info.txt";
			if (Borland.Vcl.Units.SysUtils.FileExists(datei))
			{
				// The file is opened by the shell with the "open" verb, so it is handled by
				// whatever the system associates with .txt files.
				Borland.Vcl.Units.ShellAPI.ShellExecute(0, "open", "\\\\" + server + "\\bb-reiseoffice\\SolnoRia-Info.txt", "", "", 5);
			}
		}

		public new class Meta : Borland.Vcl.TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TProgramminfo).TypeHandle;
			}
		}
	}
}
