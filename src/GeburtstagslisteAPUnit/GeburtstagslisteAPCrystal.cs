/*
 * Attaches Borland.Delphi.TClass metaclasses to a birthday-list report and its cached component.
 * Both classes carry a unit-name attribute matching the namespace, and the cached class names
 * report.bmp, resolved against ExportOptions, as its toolbox bitmap. Each Meta records its outer
 * type handle and forces that type's static constructor on load. Its CreateInstance returns fresh
 * objects.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace GeburtstagslisteAPUnit
{
    [Borland.Delphi.TUnitNameAttribute("GeburtstagslisteAPUnit")]
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public partial class CachedGeburtstagslisteAP : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            /// <summary>
            /// Set once by the static constructor below.
            /// </summary>
            static Meta nl;
            public Meta()
            {
                FInstanceTypeHandle = typeof(CachedGeburtstagslisteAP).TypeHandle;
            }

            /// <summary>
            /// Creates the Meta, then runs CachedGeburtstagslisteAP's static constructor unless it
            /// already ran.
            /// </summary>
            static Meta() { nl = new CachedGeburtstagslisteAP.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedGeburtstagslisteAP).TypeHandle); }

            public virtual object CreateInstance()
            {
                // A new component is created per call and returned as object.
                object a = new CachedGeburtstagslisteAP();
                return a;
            }
        }
    }

    [Borland.Delphi.TUnitNameAttribute("GeburtstagslisteAPUnit")]
    public partial class GeburtstagslisteAP : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta nm;
            public Meta()
            {
                FInstanceTypeHandle = typeof(GeburtstagslisteAP).TypeHandle;
            }

            /// <summary>
            /// The report class is initialized after its Meta, in the same way as the cached class
            /// above.
            /// </summary>
            static Meta() { nm = new GeburtstagslisteAP.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GeburtstagslisteAP).TypeHandle); }

            public virtual object CreateInstance()
            {
                // Each call yields a distinct GeburtstagslisteAP.
                object a = new GeburtstagslisteAP();
                return a;
            }
        }
    }
}
