/*
 * Before CommCtrl is first used, this makes sure six types are initialized in the listed order:
 * System, Types, Windows, Messages, ActiveX and WinUtils. Its own Initialize adds no further
 * setup.
 */
namespace Borland.Vcl.Units
{
	using System.Security;
	using Borland.Delphi;
    using Borland.Vcl;   
	
	using Borland.Delphi.Units;
	sealed internal class CommCtrl
	{
		
		#region Borland Initialization
		
		static CommCtrl()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            // ActiveX forces System, Messages, Windows and Types again, but those were already
            // forced above. At this point only ActiveX's own constructor does new work.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
            Initialize();
        }
		
		internal static void Initialize()
		{
		}
		
		#endregion

	}
}
