/*
 * This exposes the shell32 ShellExecute entry point. On first use it initializes System, Windows
 * and Types before running its empty Initialize.
 */
namespace Borland.Vcl.Units
{
	using System;
	using System.Runtime.InteropServices;
	using System.Security;
	using Borland.Delphi;
    using Borland.Vcl;   
	
	using Borland.Delphi.Units;

	sealed internal class ShellAPI
	{
        #region external 

        /// <summary>
        /// CharSet.Auto binds the wide-character export on current Windows. A returned value above
        /// 32 means success; 32 or less is an error code, and SetLastError lets
        /// Marshal.GetLastWin32Error give more detail.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: HINST()]
		internal static extern int ShellExecute([HWND()] UInt32 hWnd, String Operation, String FileName, String Parameters, String Directory, Int32 ShowCmd);
        #endregion


		#region Borland Initialization
		
		static ShellAPI()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            Initialize();
        }
		
		internal static void Initialize()
		{
		}
		
		#endregion

	}
}
