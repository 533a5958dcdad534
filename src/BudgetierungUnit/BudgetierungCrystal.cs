/*
 * Provides TClass metaclasses for the Budgetierung report and its cached counterpart. Each nested
 * Meta binds to its outer type's handle, triggers that type's static initialization when first
 * used, and creates fresh instances through CreateInstance.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace BudgetierungUnit
{
    public partial class CachedBudgetierung : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta nf;
            public Meta()
            {
                FInstanceTypeHandle = typeof(CachedBudgetierung).TypeHandle;
            }

            /// <summary>
            /// The Meta is stored first; the cached type's static initializer runs afterwards, at
            /// most once.
            /// </summary>
            static Meta() { nf = new CachedBudgetierung.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedBudgetierung).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new CachedBudgetierung();
                return a;
            }
        }
    }

    public partial class Budgetierung : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta ng;
            public Meta()
            {
                // Ties this Meta to Budgetierung through the inherited FInstanceTypeHandle.
                FInstanceTypeHandle = typeof(Budgetierung).TypeHandle;
            }

            static Meta() { ng = new Budgetierung.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Budgetierung).TypeHandle); }

            public virtual object CreateInstance()
            {
                // Constructs a separate Budgetierung per call.
                object a = new Budgetierung();
                return a;
            }
        }
    }
}
