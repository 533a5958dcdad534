/*
 * Gives the VergleichsUmsaetzeNachVeranstalter report and its ICachedReport component nested
 * metaclasses derived from Borland.Delphi.TClass. A Meta binds to its outer type's handle. When
 * the Meta type is initialized it creates one Meta and runs the outer type's static constructor,
 * and CreateInstance later builds fresh objects.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace VergleichsUmsaetzeNachVeranstalterUnit
{
    public partial class CachedVergleichsUmsaetzeNachVeranstalter : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            /// <summary>
            /// Receives the Meta built during static initialization.
            /// </summary>
            static Meta nh;
            public Meta()
            {
                FInstanceTypeHandle = typeof(CachedVergleichsUmsaetzeNachVeranstalter).TypeHandle;
            }

            /// <summary>
            /// RunClassConstructor runs the cached type's initializer only if it has not already
            /// run.
            /// </summary>
            static Meta() { nh = new CachedVergleichsUmsaetzeNachVeranstalter.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedVergleichsUmsaetzeNachVeranstalter).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new CachedVergleichsUmsaetzeNachVeranstalter();
                return a;
            }
        }
    }

    public partial class VergleichsUmsaetzeNachVeranstalter : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta ni;
            public Meta()
            {
                // Stores the report type's handle in the inherited FInstanceTypeHandle.
                FInstanceTypeHandle = typeof(VergleichsUmsaetzeNachVeranstalter).TypeHandle;
            }

            static Meta() { ni = new VergleichsUmsaetzeNachVeranstalter.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VergleichsUmsaetzeNachVeranstalter).TypeHandle); }

            public virtual object CreateInstance()
            {
                // Constructs and returns a new report on each call, typed as object.
                object a = new VergleichsUmsaetzeNachVeranstalter();
                return a;
            }
        }
    }
}
