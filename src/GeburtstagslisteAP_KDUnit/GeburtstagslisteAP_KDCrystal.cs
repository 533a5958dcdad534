/*
 * Pairs the GeburtstagslisteAP_KD report with a cached ICachedReport component, each tagged with
 * the namespace as its unit name. The cached class also takes report.bmp from the ExportOptions
 * assembly as its toolbox bitmap. Each nested Meta, a Borland.Delphi.TClass, stores its outer
 * type's handle and initializes that type when it is itself initialized. It then creates instances
 * on request.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace GeburtstagslisteAP_KDUnit
{
    [Borland.Delphi.TUnitNameAttribute("GeburtstagslisteAP_KDUnit")]
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public partial class CachedGeburtstagslisteAP_KD : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta nn;
            public Meta()
            {
                // Records CachedGeburtstagslisteAP_KD as the type this Meta describes.
                FInstanceTypeHandle = typeof(CachedGeburtstagslisteAP_KD).TypeHandle;
            }

            /// <summary>
            /// The Meta is assigned before RunClassConstructor, which runs the outer static
            /// constructor at most once.
            /// </summary>
            static Meta() { nn = new CachedGeburtstagslisteAP_KD.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedGeburtstagslisteAP_KD).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new CachedGeburtstagslisteAP_KD();
                return a;
            }
        }
    }

    [Borland.Delphi.TUnitNameAttribute("GeburtstagslisteAP_KDUnit")]
    public partial class GeburtstagslisteAP_KD : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta no;
            public Meta()
            {
                FInstanceTypeHandle = typeof(GeburtstagslisteAP_KD).TypeHandle;
            }

            static Meta() { no = new GeburtstagslisteAP_KD.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GeburtstagslisteAP_KD).TypeHandle); }

            public virtual object CreateInstance()
            {
                // Returns a brand-new report; callers cast from object.
                object a = new GeburtstagslisteAP_KD();
                return a;
            }
        }
    }
}
