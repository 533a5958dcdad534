/*
 * This declares native kernel32, gdi32 and user32 entry points for copying, creating and deleting
 * files, closing handles, blitting between device contexts and showing message boxes. It also
 * defines a set of static initializers for a report-form host and many report units. Each class
 * forces the types it depends on through RuntimeHelpers.RunClassConstructor and then calls its own
 * empty Initialize, so touching any member first runs the listed dependencies in order.
 * Reportformular forces fourteen types, ending with the CrystalReportViewer wrapper, and holds one
 * shared form field. Each report unit forces only Borland.Delphi.Units.System; the using
 * directives between report namespaces create no initialization order.
 */
namespace Borland.Vcl.Units
{
	using System;
	using System.Runtime.InteropServices;
	using System.Security;
	using Borland.Delphi;
    using Borland.Vcl;   
	
	using Borland.Delphi.Units;

	/// <summary>
	/// This holds native Win32 imports plus the SW_SHOW show command. Its static constructor forces
	/// only System and Types, so the first call to any import runs those two initializers first.
	/// </summary>
	sealed internal class Windows
	{
		/// <summary>Show command of ShellExecute: activate the window in its current size.</summary>
		internal const Int32 SW_SHOW = 5;
		
        #region external 


        /// <summary>
        /// This releases a handle, such as the one CreateFile returns, passed as a 32-bit integer.
        /// SetLastError is on, so after a false result the error code is available from
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool CloseHandle(Int32 hObject);


		/// <summary>
		/// When bFailIfExists is true, the copy fails if lpNewFileName already exists; when it is
		/// false, the target is overwritten. CharSet.Auto passes both paths as Unicode on current
		/// Windows.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool CopyFile(  String lpExistingFileName, String lpNewFileName, Borland.Delphi.LongBool bFailIfExists);


		/// <summary>
		/// This returns the new handle as Int32, or -1 (INVALID_HANDLE_VALUE) on failure, with the
		/// reason in Marshal.GetLastWin32Error. Each successful handle must be closed with
		/// CloseHandle. Pass IntPtr.Zero for lpSecurityAttributes to use defaults, and 0 for
		/// hTemplateFile when there is no template.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern Int32 CreateFile(  String lpFileName, UInt32 dwDesiredAccess, UInt32 dwShareMode, IntPtr lpSecurityAttributes, UInt32 dwCreationDisposition, UInt32 dwFlagsAndAttributes, Int32 hTemplateFile);


		/// <summary>
		/// This returns false when the file cannot be deleted; the reason then comes from
		/// Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool DeleteFile(  String lpFileName);


		/// <summary>
		/// This copies a Width by Height block from SrcDC at (XSrc, YSrc) to DestDC at (X, Y),
		/// combining source and destination pixels as Rop selects. Both contexts can come from
		/// GetDC and must then be released afterwards.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool BitBlt(  [HDC()] UInt32 DestDC, Int32 X, Int32 Y, Int32 Width, Int32 Height, [HDC()] UInt32 SrcDC, Int32 XSrc, Int32 YSrc, UInt32 Rop);


		/// <summary>
		/// This returns a device context for the window's client area, or for the whole screen when
		/// hWnd is 0, and returns 0 on failure. Each non-zero result must be handed back through
		/// ReleaseDC with the same hWnd.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: HDC()]
		internal static extern UInt32 GetDC(  [HWND()] UInt32 hWnd);


		/// <summary>
		/// This blocks until the user closes the box, then returns the ID of the pressed button, or
		/// 0 on failure. uType combines the button, icon and default-button flags, and under
		/// CharSet.Auto the text and caption are marshalled as Unicode.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern Int32 MessageBox(  [HWND()] UInt32 hWnd, String lpText, String lpCaption, UInt32 uType);


		/// <summary>
		/// This returns 1 when the context was released and 0 otherwise. hWnd must match the window
		/// that was given to GetDC for that hDC.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern Int32 ReleaseDC(  [HWND()] UInt32 hWnd,  [HDC()] UInt32 hDC);


        #endregion

		#region Borland Initialization
		
		/// <summary>
		/// This runs once per application domain, before the first use of any Windows member. The
		/// DllImport methods above read no state that it sets up.
		/// </summary>
		static Windows()
		{
            // The global:: prefix is needed because the using Borland.Delphi.Units directive in
            // this namespace imports a type named System, and a bare System.Runtime would bind to
            // that type first. System is initialized first, then Types.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            // If either forced initializer throws, this constructor fails too, and every later use
            // of Windows raises TypeInitializationException.
            Initialize();
        }
		
		/// <summary>
		/// The body is empty, so the two forced initializers are the class's only setup. Calling
		/// this from outside triggers them.
		/// </summary>
		internal static void Initialize()
		{
		}
		
		#endregion

	}
}



namespace Reportformular.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using ZahlungenNachBuchungsdatumUndReisedatumUnit.Units;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using AnkunftslisteUnit.Units;
using AbreiselisteUnit.Units;
using VorgaengeNachReisedatumUnit.Units;
using VorgaengeNachBuchungsdatumUndReisedatumUnit.Units;
using BuchungenNachReisedatumUnit.Units;
using BuchungenNachBuchungsdatum3Unit.Units;
using IATAListeUnit.Units;
using UmsatzNachReisedatumMonatUnit.Units;
using UmsatzNachBuchungsdatumMonatUnit.Units;
using UmsatzMitarbeiterNachReisedatumUnit.Units;
using UmsatzMitarbeiterNachBuchungsdatumUnit.Units;
using UmsatzFilialeMitarbeiterNachReisedatumUnit.Units;
using UmsatzFilialeMitarbeiterNachReisedatumGebuchtAmUnit.Units;
using UmsatzFilialeMitarbeiterNachBuchungsdatumUnit.Units;
using BudgetierungUnit.Units;
using VergleichsUmsaetzeNachVeranstalterUnit.Units;
using GeburtstagslisteUnit.Units;
using GeburtstagslisteAPUnit.Units;
using GeburtstagslisteAP_KDUnit.Units;
using AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit.Units;
using BudgetierungEingabedatumUnit.Units;
using BudgetierungEingabedatumMitarbeiterUnit.Units;
using AnzahlVorgaengeNachReisedatumMitarbeiterUnit.Units;
using KundendatenNachFilialeUnit.Units;
using KundendatenNachMarketingaktionUnit.Units;
using VorgaengeNachBuchungsdatumKundenbezogenUnit.Units;
using KundendatenUnit.Units;
using KontenblattUnit.Units;
using BankSaldoUnit.Units;
using VorgaengeBuchungsartenNachReisedatumUnit.Units;
using VorgaengeBuchungsartenNachReisedatum_VUnit.Units;
using VorgaengeBuchungsartenNachBuchungsdatumUnit.Units;
using VorgaengeBuchungsartenNachBuchungsdatum_VUnit.Units;
	
	using Borland.Delphi.Units;
	
	using Borland.Vcl.Units;
	/// <summary>
	/// This is the report-form host. Its static constructor forces the platform, form and control
	/// types plus the CrystalReportViewer wrapper, so all of them are ready before Form1 is read or
	/// Initialize is called.
	/// </summary>
	public sealed class Reportformular
	{
		
		#region Borland Initialization

		/// <summary>
		/// This is one process-wide slot shared by all code that names Reportformular.Form1, and
		/// reading it first triggers the static constructor below. This class never assigns it, so
		/// it holds whatever other code stores there.
		/// </summary>
		public static TForm1 Form1;

		/// <summary>
		/// The fourteen dependency initializers run strictly from top to bottom. Reordering the
		/// lines changes which initializers have already completed when each later one starts.
		/// </summary>
		static Reportformular()
		{
            // Inside this namespace, System by itself would mean the imported type, so the runtime
            // helper is reached through global::.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            // The three NetControl types come before the viewer wrapper, so they have finished
            // initializing when CrystalReportViewer's initializer starts.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.NetControlContainer).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.NetControl).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.NetControlWrapper).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Wrapper.CrystalDecisions.Windows.Forms.Units.CrystalReportViewer).TypeHandle);
            // This runs only after all fourteen initializers have returned, and it is empty, so
            // the constructor's whole effect is that ordering.
            Initialize();
        }
		
		/// <summary>
		/// This is public and empty. An outside call to it first runs the static constructor if it
		/// has not run yet, which makes it the explicit way to force the chain.
		/// </summary>
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace ZahlungenNachBuchungsdatumUndReisedatumUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// Reportformular.Units imports this namespace and this namespace imports Reportformular.Units,
	/// but neither static constructor names the other's type. The mutual import therefore never
	/// makes one initialize the other.
	/// </summary>
	public sealed class ZahlungenNachBuchungsdatumUndReisedatumUnit
	{
		#region Borland Initialization
		
		static ZahlungenNachBuchungsdatumUndReisedatumUnit()
		{
            // RunClassConstructor returns at once if System has already been initialized, so after
            // the first unit, each later unit pays only for its own empty Initialize.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace AnkunftslisteUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// Touching any static member, or creating an instance through the implicit public constructor,
	/// runs this static constructor first. A class with an explicit static constructor is
	/// initialized at first access rather than earlier.
	/// </summary>
	public sealed class AnkunftslisteUnit
	{
		#region Borland Initialization
		
		static AnkunftslisteUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace AbreiselisteUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using AnkunftslisteUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// The AnkunftslisteUnit.Units import only shortens names. Initializing this class leaves
	/// AnkunftslisteUnit's static constructor unrun until something touches that class itself.
	/// </summary>
	public sealed class AbreiselisteUnit
	{
		#region Borland Initialization
		
		static AbreiselisteUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace VorgaengeNachReisedatumUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using VorgaengeNachBuchungsdatumUndReisedatumUnit.Units;
using AbreiselisteUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// This imports three report namespaces, including
	/// VorgaengeNachBuchungsdatumUndReisedatumUnit.Units, which imports this one back. The cycle
	/// exists only in the using directives and sets no initialization order.
	/// </summary>
	public sealed class VorgaengeNachReisedatumUnit
	{
		#region Borland Initialization
		
		/// <summary>
		/// The runtime serializes concurrent first uses from several threads: one thread runs this
		/// constructor and the others wait until it finishes.
		/// </summary>
		static VorgaengeNachReisedatumUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace VorgaengeNachBuchungsdatumUndReisedatumUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using VorgaengeNachReisedatumUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// If System's initializer throws, the failure reaches this class as
	/// TypeInitializationException and leaves it unusable for the rest of the application domain.
	/// </summary>
	public sealed class VorgaengeNachBuchungsdatumUndReisedatumUnit
	{
		#region Borland Initialization
		
		static VorgaengeNachBuchungsdatumUndReisedatumUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace BuchungenNachReisedatumUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using VorgaengeNachBuchungsdatumUndReisedatumUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// Its one report import, VorgaengeNachBuchungsdatumUndReisedatumUnit.Units, adds no
	/// initialization dependency; only Borland.Delphi.Units.System is forced.
	/// </summary>
	public sealed class BuchungenNachReisedatumUnit
	{
		#region Borland Initialization
		
		static BuchungenNachReisedatumUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		/// <summary>
		/// Calling this from inside the static constructor does not start the constructor again,
		/// because the runtime already treats the type as being initialized on that thread.
		/// </summary>
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace BuchungenNachBuchungsdatum3Unit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using BuchungenNachReisedatumUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// The class holds no state, so first access only guarantees that System has been initialized
	/// and then runs an empty body.
	/// </summary>
	public sealed class BuchungenNachBuchungsdatum3Unit
	{
		#region Borland Initialization
		
		static BuchungenNachBuchungsdatum3Unit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace IATAListeUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using AbreiselisteUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// This shares the AbreiselisteUnit.Units import with VorgaengeNachReisedatumUnit. Two classes
	/// importing one namespace still initialize independently of each other and of that namespace's
	/// class.
	/// </summary>
	public sealed class IATAListeUnit
	{
		#region Borland Initialization
		
		static IATAListeUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace UmsatzNachReisedatumMonatUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using IATAListeUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// This imports IATAListeUnit.Units. If IATAListeUnit has to be initialized first, it needs its
	/// own RunClassConstructor line here, because the import alone does nothing at run time.
	/// </summary>
	public sealed class UmsatzNachReisedatumMonatUnit
	{
		#region Borland Initialization
		
		static UmsatzNachReisedatumMonatUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace UmsatzNachBuchungsdatumMonatUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using UmsatzNachReisedatumMonatUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// This imports UmsatzNachReisedatumMonatUnit.Units, but that unit's initializer is independent
	/// of this one and may run before it, after it, or not at all.
	/// </summary>
	public sealed class UmsatzNachBuchungsdatumMonatUnit
	{
		#region Borland Initialization
		
		static UmsatzNachBuchungsdatumMonatUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		/// <summary>
		/// This is public, so code in other assemblies can force this class's initialization with a
		/// plain call. The body adds nothing after System.
		/// </summary>
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace UmsatzMitarbeiterNachReisedatumUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using UmsatzNachBuchungsdatumMonatUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// The class is sealed and has only its two initialization members, so code reaches this setup
	/// through Initialize, an instance, or RunClassConstructor on its type.
	/// </summary>
	public sealed class UmsatzMitarbeiterNachReisedatumUnit
	{
		#region Borland Initialization
		
		static UmsatzMitarbeiterNachReisedatumUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace UmsatzMitarbeiterNachBuchungsdatumUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using UmsatzMitarbeiterNachReisedatumUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// Evaluating typeof on this class alone does not run its static constructor; member access,
	/// instantiation or RunClassConstructor does.
	/// </summary>
	public sealed class UmsatzMitarbeiterNachBuchungsdatumUnit
	{
		#region Borland Initialization
		
		static UmsatzMitarbeiterNachBuchungsdatumUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace UmsatzFilialeMitarbeiterNachReisedatumUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
	using UmsatzMitarbeiterNachBuchungsdatumUnit.Units;
	using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.CrystalReports.Engine;
	using Borland.Wrapper.CrystalDecisions.Shared;
	using Borland.Wrapper.CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using CrystalDecisions.ReportSource;
	using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// This imports UmsatzMitarbeiterNachBuchungsdatumUnit.Units. Because the directives sit inside
	/// this namespace block, they apply only here and not to the other namespaces in the file.
	/// </summary>
	public sealed class UmsatzFilialeMitarbeiterNachReisedatumUnit
	{
		#region Borland Initialization
		
		static UmsatzFilialeMitarbeiterNachReisedatumUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace UmsatzFilialeMitarbeiterNachReisedatumGebuchtAmUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
	using UmsatzFilialeMitarbeiterNachReisedatumUnit.Units;
	using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.CrystalReports.Engine;
	using Borland.Wrapper.CrystalDecisions.Shared;
	using Borland.Wrapper.CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using CrystalDecisions.ReportSource;
	using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// UmsatzFilialeMitarbeiterNachReisedatumUnit.Units is imported only for naming. Forcing that
	/// class would need its own typeof line in the constructor below.
	/// </summary>
	public sealed class UmsatzFilialeMitarbeiterNachReisedatumGebuchtAmUnit
	{
		#region Borland Initialization
		
		static UmsatzFilialeMitarbeiterNachReisedatumGebuchtAmUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace UmsatzFilialeMitarbeiterNachBuchungsdatumUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using UmsatzFilialeMitarbeiterNachReisedatumGebuchtAmUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// Once this constructor has finished, later RunClassConstructor calls on this type return
	/// immediately without running it again.
	/// </summary>
	public sealed class UmsatzFilialeMitarbeiterNachBuchungsdatumUnit
	{
		#region Borland Initialization
		
		static UmsatzFilialeMitarbeiterNachBuchungsdatumUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace BudgetierungUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using UmsatzFilialeMitarbeiterNachBuchungsdatumUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// This imports UmsatzFilialeMitarbeiterNachBuchungsdatumUnit.Units but forces no type from it;
	/// Initialize runs after System only.
	/// </summary>
	public sealed class BudgetierungUnit
	{
		#region Borland Initialization
		
		static BudgetierungUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace VergleichsUmsaetzeNachVeranstalterUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using BudgetierungUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// Like the other report units, this forces System first and then calls Initialize. Swapping
	/// the two would run Initialize before System is ready.
	/// </summary>
	public sealed class VergleichsUmsaetzeNachVeranstalterUnit
	{
		#region Borland Initialization
		
		static VergleichsUmsaetzeNachVeranstalterUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace GeburtstagslisteUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using VergleichsUmsaetzeNachVeranstalterUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// This imports VergleichsUmsaetzeNachVeranstalterUnit.Units. Imports like this chain through
	/// many of these report units without linking their initializers.
	/// </summary>
	public sealed class GeburtstagslisteUnit
	{
		#region Borland Initialization
		
		static GeburtstagslisteUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace GeburtstagslisteAPUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using GeburtstagslisteUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// The class has no fields, so Initialize has nothing to reset, and a second call after
	/// initialization just returns.
	/// </summary>
	public sealed class GeburtstagslisteAPUnit
	{
		#region Borland Initialization
		
		static GeburtstagslisteAPUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace GeburtstagslisteAP_KDUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using GeburtstagslisteAPUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// Like the GeburtstagslisteAPUnit class it imports, this forces Borland.Delphi.Units.System
	/// and nothing else, and the two initialize separately.
	/// </summary>
	public sealed class GeburtstagslisteAP_KDUnit
	{
		#region Borland Initialization
		
		static GeburtstagslisteAP_KDUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using GeburtstagslisteAP_KDUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// A static constructor cannot be called directly by outside code; it runs only on first access
	/// or through RuntimeHelpers.RunClassConstructor.
	/// </summary>
	public sealed class AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit
	{
		#region Borland Initialization
		
		static AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace BudgetierungEingabedatumUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit.Units is imported for type names only. The
	/// initialization order between the two units depends on which one is touched first.
	/// </summary>
	public sealed class BudgetierungEingabedatumUnit
	{
		#region Borland Initialization
		
		static BudgetierungEingabedatumUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace BudgetierungEingabedatumMitarbeiterUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using BudgetierungEingabedatumUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// Initializing this class does not initialize BudgetierungEingabedatumUnit, despite the import
	/// and the shared name stem.
	/// </summary>
	public sealed class BudgetierungEingabedatumMitarbeiterUnit
	{
		#region Borland Initialization
		
		static BudgetierungEingabedatumMitarbeiterUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace AnzahlVorgaengeNachReisedatumMitarbeiterUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using BudgetierungEingabedatumMitarbeiterUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// This imports BudgetierungEingabedatumMitarbeiterUnit.Units. A real dependency on it would
	/// need a RunClassConstructor line for that type placed before the Initialize call.
	/// </summary>
	public sealed class AnzahlVorgaengeNachReisedatumMitarbeiterUnit
	{
		#region Borland Initialization
		
		static AnzahlVorgaengeNachReisedatumMitarbeiterUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace KundendatenNachFilialeUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using AnzahlVorgaengeNachReisedatumMitarbeiterUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// There are no statics to set up beyond System, so repeated RunClassConstructor calls on this
	/// type cost only a check that it is already initialized.
	/// </summary>
	public sealed class KundendatenNachFilialeUnit
	{
		#region Borland Initialization
		
		static KundendatenNachFilialeUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace KundendatenNachMarketingaktionUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using KundendatenNachFilialeUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// This imports KundendatenNachFilialeUnit.Units. The class exposes only Initialize, which does
	/// no work after System is ready.
	/// </summary>
	public sealed class KundendatenNachMarketingaktionUnit
	{
		#region Borland Initialization
		
		static KundendatenNachMarketingaktionUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace VorgaengeNachBuchungsdatumKundenbezogenUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using KundendatenNachMarketingaktionUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// The namespace and the class share one name, so inside this block the bare name
	/// VorgaengeNachBuchungsdatumKundenbezogenUnit binds to the class, not to the outer namespace.
	/// </summary>
	public sealed class VorgaengeNachBuchungsdatumKundenbezogenUnit
	{
		#region Borland Initialization
		
		static VorgaengeNachBuchungsdatumKundenbezogenUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace KundendatenUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using VorgaengeNachBuchungsdatumKundenbezogenUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// Importing VorgaengeNachBuchungsdatumKundenbezogenUnit.Units brings the simple name of that
	/// namespace's same-named class into scope here, without initializing it.
	/// </summary>
	public sealed class KundendatenUnit
	{
		#region Borland Initialization
		
		static KundendatenUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace KontenblattUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using KundendatenUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// This imports KundendatenUnit.Units, but the static constructor still forces only
	/// Borland.Delphi.Units.System, so touching this class never initializes KundendatenUnit.
	/// </summary>
	public sealed class KontenblattUnit
	{
		#region Borland Initialization
		
		static KontenblattUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace BankSaldoUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using KontenblattUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// No report unit forces another report unit, so the order in which they are first accessed is
	/// decided by callers.
	/// </summary>
	public sealed class BankSaldoUnit
	{
		#region Borland Initialization
		
		static BankSaldoUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace VorgaengeBuchungsartenNachReisedatumUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using BankSaldoUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// Touching this class initializes neither BankSaldoUnit nor the fourteen dependencies of the
	/// form host, even though both namespaces are imported.
	/// </summary>
	public sealed class VorgaengeBuchungsartenNachReisedatumUnit
	{
		#region Borland Initialization
		
		static VorgaengeBuchungsartenNachReisedatumUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace VorgaengeBuchungsartenNachReisedatum_VUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using VorgaengeBuchungsartenNachReisedatumUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// This imports VorgaengeBuchungsartenNachReisedatumUnit.Units, but the two static constructors
	/// run independently.
	/// </summary>
	public sealed class VorgaengeBuchungsartenNachReisedatum_VUnit
	{
		#region Borland Initialization
		
		static VorgaengeBuchungsartenNachReisedatum_VUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace VorgaengeBuchungsartenNachBuchungsdatumUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using VorgaengeBuchungsartenNachReisedatum_VUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// Its one report import, VorgaengeBuchungsartenNachReisedatum_VUnit.Units, sets no
	/// initialization order.
	/// </summary>
	public sealed class VorgaengeBuchungsartenNachBuchungsdatumUnit
	{
		#region Borland Initialization
		
		static VorgaengeBuchungsartenNachBuchungsdatumUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}




namespace VorgaengeBuchungsartenNachBuchungsdatum_VUnit.Units
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl;
using Borland.Wrapper.CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports.Engine;
using Borland.Wrapper.CrystalDecisions.Shared;
using Borland.Wrapper.CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using VorgaengeBuchungsartenNachBuchungsdatumUnit.Units;
using Reportformular.Units;
	
	using Borland.Delphi.Units;
	/// <summary>
	/// This imports VorgaengeBuchungsartenNachBuchungsdatumUnit.Units. First access here runs
	/// System's initializer if no earlier unit has already done so.
	/// </summary>
	public sealed class VorgaengeBuchungsartenNachBuchungsdatum_VUnit
	{
		#region Borland Initialization
		
		static VorgaengeBuchungsartenNachBuchungsdatum_VUnit()
		{
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
		
		public static  void Initialize()
		{
		}
		
		#endregion

	}
	
	
}


// Report units that only their own report classes name, in typeof for RunClassConstructor; like the
// ones above they initialize System alone.
namespace Inkasso3Unit.Units
{
	/// <summary>
	/// This block declares no using directives, and the fully qualified names in the one-line
	/// constructor need none.
	/// </summary>
	public sealed class Inkasso3Unit
	{
		/// <summary>
		/// Calling Initialize from here does not restart this constructor.
		/// </summary>
		static Inkasso3Unit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace KontenrahmenNachKontonummerUnit.Units
{
	/// <summary>
	/// Written on single lines, this behaves like the multi-line units: it forces System and then
	/// calls the empty Initialize.
	/// </summary>
	public sealed class KontenrahmenNachKontonummerUnit
	{
		static KontenrahmenNachKontonummerUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace KundenEmailUnit.Units
{
	/// <summary>
	/// This is public, so other assemblies can call Initialize to force the one System initializer.
	/// </summary>
	public sealed class KundenEmailUnit
	{
		static KundenEmailUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace KundenUnit.Units
{
	/// <summary>
	/// Despite the shared stem, KundenUnit and KundendatenUnit are separate types, each with its
	/// own one-time initializer.
	/// </summary>
	public sealed class KundenUnit
	{
		static KundenUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace KundenmarketingUnit.Units
{
	/// <summary>
	/// The first access from any thread runs the constructor once, and concurrent callers wait for
	/// it to finish.
	/// </summary>
	public sealed class KundenmarketingUnit
	{
		static KundenmarketingUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace KundenmerkmalUnit.Units
{
	/// <summary>
	/// If System's initializer has failed, the first access here raises
	/// TypeInitializationException.
	/// </summary>
	public sealed class KundenmerkmalUnit
	{
		static KundenmerkmalUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace Kundenzahlungen2Unit.Units
{
	/// <summary>
	/// Inside this namespace block, the bare name Kundenzahlungen2Unit binds to the class rather
	/// than to the enclosing namespace part.
	/// </summary>
	public sealed class Kundenzahlungen2Unit
	{
		static Kundenzahlungen2Unit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace OPBarverkaufUnit.Units
{
	/// <summary>
	/// Creating an instance through the implicit parameterless constructor also triggers the static
	/// constructor first.
	/// </summary>
	public sealed class OPBarverkaufUnit
	{
		static OPBarverkaufUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace Report1Unit.Units
{
	/// <summary>
	/// typeof(Report1Unit) alone does not run this constructor; member access, instance creation or
	/// RunClassConstructor does.
	/// </summary>
	public sealed class Report1Unit
	{
		static Report1Unit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace SummenSaldenlisteUnit.Units
{
	/// <summary>
	/// The class holds no fields, so after first access it is simply marked as initialized.
	/// </summary>
	public sealed class SummenSaldenlisteUnit
	{
		static SummenSaldenlisteUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace UebersichtKontenrahmenUnit.Units
{
	/// <summary>
	/// A later RunClassConstructor call on this type returns without running the constructor again.
	/// </summary>
	public sealed class UebersichtKontenrahmenUnit
	{
		static UebersichtKontenrahmenUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace UmsatzReisetypReisedatumInkassoUnit.Units
{
	/// <summary>
	/// Touching this class forces only System; UmsatzReisetypReisedatum_VUnit below is left
	/// uninitialized.
	/// </summary>
	public sealed class UmsatzReisetypReisedatumInkassoUnit
	{
		static UmsatzReisetypReisedatumInkassoUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace UmsatzReisetypReisedatum_VUnit.Units
{
	/// <summary>
	/// This initializes independently of UmsatzReisetypReisedatumInkassoUnit, despite the shared
	/// name stem.
	/// </summary>
	public sealed class UmsatzReisetypReisedatum_VUnit
	{
		static UmsatzReisetypReisedatum_VUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace UmsatzServiceentgeltReiseBuchungsdatumUnit.Units
{
	/// <summary>
	/// Any static access, including Initialize, first runs System's initializer if nothing has run
	/// it yet.
	/// </summary>
	public sealed class UmsatzServiceentgeltReiseBuchungsdatumUnit
	{
		static UmsatzServiceentgeltReiseBuchungsdatumUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace Umsatzsteuererklaerung19Unit.Units
{
	/// <summary>
	/// Initialize is empty, so after System is ready the first call and every later call return
	/// immediately.
	/// </summary>
	public sealed class Umsatzsteuererklaerung19Unit
	{
		static Umsatzsteuererklaerung19Unit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace VorgaengeKundenVeranstalterzahlungUnit.Units
{
	/// <summary>
	/// A throw from System's initializer surfaces here on first access and again on every later
	/// access.
	/// </summary>
	public sealed class VorgaengeKundenVeranstalterzahlungUnit
	{
		static VorgaengeKundenVeranstalterzahlungUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace VorgaengeStatusNachReisedatumUnit.Units
{
	/// <summary>
	/// This forces System only, so it does not initialize VorgaengeStatusNachReisedatum_VUnit.
	/// </summary>
	public sealed class VorgaengeStatusNachReisedatumUnit
	{
		static VorgaengeStatusNachReisedatumUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace VorgaengeStatusNachReisedatum_VUnit.Units
{
	/// <summary>
	/// This initializes separately from VorgaengeStatusNachReisedatumUnit above, each once per
	/// application domain.
	/// </summary>
	public sealed class VorgaengeStatusNachReisedatum_VUnit
	{
		static VorgaengeStatusNachReisedatum_VUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
namespace ZahlungenVorgangUnit.Units
{
	/// <summary>
	/// Like the other one-line units, it needs one RunClassConstructor line per dependency before
	/// Initialize; System is its only dependency.
	/// </summary>
	public sealed class ZahlungenVorgangUnit
	{
		static ZahlungenVorgangUnit() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); Initialize(); }
		public static void Initialize() { }
	}
}
