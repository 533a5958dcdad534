/*
 * Provides TClass metaclasses for the Kundendaten report and its cached component. Each Meta
 * records the outer type handle, its static constructor stores one Meta and initializes the outer
 * type, and CreateInstance returns new instances.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace KundendatenUnit
{
    public partial class CachedKundendaten : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta od;
            public Meta()
            {
                FInstanceTypeHandle = typeof(CachedKundendaten).TypeHandle;
            }

            /// <summary>
            /// The Meta is stored before CachedKundendaten's static constructor is forced to run.
            /// </summary>
            static Meta() { od = new CachedKundendaten.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedKundendaten).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new CachedKundendaten();
                return a;
            }
        }
    }

    public partial class Kundendaten : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta oe;
            public Meta()
            {
                FInstanceTypeHandle = typeof(Kundendaten).TypeHandle;
            }

            /// <summary>
            /// Same order for the report: create the Meta, then initialize Kundendaten.
            /// </summary>
            static Meta() { oe = new Kundendaten.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Kundendaten).TypeHandle); }

            public virtual object CreateInstance()
            {
                // A new Kundendaten per call; callers cast from object.
                object a = new Kundendaten();
                return a;
            }
        }
    }
}
