/*
 * Defines Borland.Delphi.TClass metaclasses for the Geburtstagsliste report and its cached
 * component, both marked with the namespace as unit name. The cached class also points its toolbox
 * bitmap at report.bmp via ExportOptions. Loading a Meta creates one instance and forces the outer
 * type's static initialization. CreateInstance then builds new objects.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace GeburtstagslisteUnit
{
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    [Borland.Delphi.TUnitNameAttribute("GeburtstagslisteUnit")]
    public partial class CachedGeburtstagsliste : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            /// <summary>
            /// Holds the Meta created during type initialization.
            /// </summary>
            static Meta nj;
            public Meta()
            {
                FInstanceTypeHandle = typeof(CachedGeburtstagsliste).TypeHandle;
            }

            /// <summary>
            /// Order: store the Meta, then run the cached type's static constructor.
            /// </summary>
            static Meta() { nj = new CachedGeburtstagsliste.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedGeburtstagsliste).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new CachedGeburtstagsliste();
                return a;
            }
        }
    }

    [Borland.Delphi.TUnitNameAttribute("GeburtstagslisteUnit")]
    public partial class Geburtstagsliste : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta nk;
            public Meta()
            {
                // The inherited FInstanceTypeHandle identifies Geburtstagsliste as this Meta's
                // instance type.
                FInstanceTypeHandle = typeof(Geburtstagsliste).TypeHandle;
            }

            static Meta() { nk = new Geburtstagsliste.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Geburtstagsliste).TypeHandle); }

            public virtual object CreateInstance()
            {
                // Produces a new Geburtstagsliste on every call, typed as object.
                object a = new Geburtstagsliste();
                return a;
            }
        }
    }
}
