/*
 * Pairs the VorgaengeNachBuchungsdatumKundenbezogen report with a cached ICachedReport component,
 * each with a Meta derived from Borland.Delphi.TClass. A Meta stores its outer type's handle. Its
 * static constructor creates one Meta and then runs the outer static constructor, and
 * CreateInstance produces new objects.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace VorgaengeNachBuchungsdatumKundenbezogenUnit
{
    public partial class CachedVorgaengeNachBuchungsdatumKundenbezogen : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            /// <summary>
            /// Set by the static constructor to the Meta it creates.
            /// </summary>
            static Meta ob;
            public Meta()
            {
                FInstanceTypeHandle = typeof(CachedVorgaengeNachBuchungsdatumKundenbezogen).TypeHandle;
            }

            /// <summary>
            /// The outer type's initializer runs after the Meta exists and is not repeated if
            /// already done.
            /// </summary>
            static Meta() { ob = new CachedVorgaengeNachBuchungsdatumKundenbezogen.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedVorgaengeNachBuchungsdatumKundenbezogen).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new CachedVorgaengeNachBuchungsdatumKundenbezogen();
                return a;
            }
        }
    }

    public partial class VorgaengeNachBuchungsdatumKundenbezogen : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta oc;
            public Meta()
            {
                // Ties this Meta to the report type through the TClass handle field.
                FInstanceTypeHandle = typeof(VorgaengeNachBuchungsdatumKundenbezogen).TypeHandle;
            }

            static Meta() { oc = new VorgaengeNachBuchungsdatumKundenbezogen.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VorgaengeNachBuchungsdatumKundenbezogen).TypeHandle); }

            public virtual object CreateInstance()
            {
                // Every call creates a distinct report object; callers cast from object.
                object a = new VorgaengeNachBuchungsdatumKundenbezogen();
                return a;
            }
        }
    }
}
