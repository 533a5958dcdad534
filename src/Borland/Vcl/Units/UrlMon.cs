/*
 * On first use this forces System, Windows and ActiveX to initialize, in that order, before the
 * empty Initialize runs. ActiveX's own chain also covers Messages and Types.
 */
namespace Borland.Vcl.Units
{
	using System.Security;
	using Borland.Delphi;
    using Borland.Vcl;   
	
	using Borland.Delphi.Units;
	sealed internal class UrlMon
	{
		
		#region Borland Initialization
		
		static UrlMon()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
            Initialize();
        }
		
		internal static void Initialize()
		{
		}
		
		#endregion

	}
}
