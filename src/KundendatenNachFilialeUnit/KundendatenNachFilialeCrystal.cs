/*
 * Supplies metaclasses, derived from Borland.Delphi.TClass, for the KundendatenNachFiliale report
 * and its ICachedReport component. Initializing a Meta type stores one Meta instance and runs the
 * outer class's static constructor. CreateInstance then creates new objects of the outer type on
 * demand.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace KundendatenNachFilialeUnit
{
    public partial class CachedKundendatenNachFiliale : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            /// <summary>
            /// Assigned once, in the static constructor.
            /// </summary>
            static Meta nx;
            public Meta()
            {
                // Stores the cached type's handle in the field TClass provides.
                FInstanceTypeHandle = typeof(CachedKundendatenNachFiliale).TypeHandle;
            }

            /// <summary>
            /// Builds the Meta, then forces CachedKundendatenNachFiliale's static initializer,
            /// which runs at most once.
            /// </summary>
            static Meta() { nx = new CachedKundendatenNachFiliale.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedKundendatenNachFiliale).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new CachedKundendatenNachFiliale();
                return a;
            }
        }
    }

    public partial class KundendatenNachFiliale : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta ny;
            public Meta()
            {
                FInstanceTypeHandle = typeof(KundendatenNachFiliale).TypeHandle;
            }

            static Meta() { ny = new KundendatenNachFiliale.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KundendatenNachFiliale).TypeHandle); }

            public virtual object CreateInstance()
            {
                // Returns a new report instance; nothing is reused across calls.
                object a = new KundendatenNachFiliale();
                return a;
            }
        }
    }
}
