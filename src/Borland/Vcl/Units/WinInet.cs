/*
 * On first use this forces only System and Windows to initialize, then calls its empty Initialize.
 */
namespace Borland.Vcl.Units
{
	using System.Security;
	using Borland.Delphi;
    using Borland.Vcl;   
	
	using Borland.Delphi.Units;
	sealed internal class WinInet
	{
		
		#region Borland Initialization
		
		static WinInet()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            // This runs after both dependencies have finished, because each RunClassConstructor
            // call normally returns only once that type's initializer has completed.
            Initialize();
        }
		
		internal static void Initialize()
		{
		}
		
		#endregion

	}
}
