/*
 * The first time ActiveX is touched, this forces the static initializers of System, Messages,
 * Windows and Types to run, in that order, and then calls its own empty Initialize.
 */
namespace Borland.Vcl.Units
{
	using System.Security;
	using Borland.Delphi;
    using Borland.Vcl;   
	
	using Borland.Delphi.Units;
	sealed internal class ActiveX
	{
		
		#region Borland Initialization
		
		static ActiveX()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            Initialize();
        }
		
		/// <summary>
		/// This is empty, but an outside call to it still runs the static constructor above first.
		/// </summary>
		internal static void Initialize()
		{
		}
		
		#endregion

	}
}
