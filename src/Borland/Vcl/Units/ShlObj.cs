/*
 * The first time ShlObj is used, this initializes nine types in the listed order, from System
 * through Types, so all of them are ready before its empty Initialize runs.
 */
namespace Borland.Vcl.Units
{
	using System.Security;
	using Borland.Delphi;
    using Borland.Vcl;   
	
	using Borland.Delphi.Units;
	sealed internal class ShlObj
	{
		
		#region Borland Initialization
		
		static ShlObj()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CommCtrl).TypeHandle);
            // ShellAPI repeats System, Windows and Types, which are already done by this point, so
            // forcing it adds only its own constructor. A static constructor runs at most once per
            // application domain.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ShellAPI).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinInet).TypeHandle);
            // UrlMon forces ActiveX, which the line before has already initialized.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.UrlMon).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            Initialize();
        }
		
		internal static void Initialize()
		{
		}
		
		#endregion

	}
}
