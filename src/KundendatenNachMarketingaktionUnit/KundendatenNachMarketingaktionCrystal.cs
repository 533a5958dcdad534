/*
 * Attaches Borland.Delphi.TClass metaclasses to the KundendatenNachMarketingaktion report and its
 * cached component. Each Meta names its outer type through the inherited handle field. Its static
 * constructor creates a Meta before initializing the outer type, and CreateInstance yields new
 * objects.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace KundendatenNachMarketingaktionUnit
{
    public partial class CachedKundendatenNachMarketingaktion : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta nz;
            public Meta()
            {
                FInstanceTypeHandle = typeof(CachedKundendatenNachMarketingaktion).TypeHandle;
            }

            /// <summary>
            /// An exception from the cached type's static constructor makes this Meta's
            /// initialization fail with a TypeInitializationException.
            /// </summary>
            static Meta() { nz = new CachedKundendatenNachMarketingaktion.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedKundendatenNachMarketingaktion).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new CachedKundendatenNachMarketingaktion();
                return a;
            }
        }
    }

    public partial class KundendatenNachMarketingaktion : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta oa;
            public Meta()
            {
                // Identifies KundendatenNachMarketingaktion as the type this Meta stands for.
                FInstanceTypeHandle = typeof(KundendatenNachMarketingaktion).TypeHandle;
            }

            static Meta() { oa = new KundendatenNachMarketingaktion.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KundendatenNachMarketingaktion).TypeHandle); }

            public virtual object CreateInstance()
            {
                // Each call builds a separate KundendatenNachMarketingaktion, returned as object.
                object a = new KundendatenNachMarketingaktion();
                return a;
            }
        }
    }
}
