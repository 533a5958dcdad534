/*
 * Gives the BudgetierungEingabedatum report and its cached component each a nested Meta derived
 * from Borland.Delphi.TClass. On type load, a Meta is created and stored, and the outer type's
 * static constructor is run. CreateInstance then returns new objects of that type.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace BudgetierungEingabedatumUnit
{
    public partial class CachedBudgetierungEingabedatum : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta nr;
            public Meta()
            {
                // The handle lets the TClass base identify CachedBudgetierungEingabedatum as this
                // Meta's instance type.
                FInstanceTypeHandle = typeof(CachedBudgetierungEingabedatum).TypeHandle;
            }

            /// <summary>
            /// If the cached type's static constructor throws, the error surfaces as a
            /// TypeInitializationException from this Meta's initialization.
            /// </summary>
            static Meta() { nr = new CachedBudgetierungEingabedatum.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedBudgetierungEingabedatum).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new CachedBudgetierungEingabedatum();
                return a;
            }
        }
    }

    public partial class BudgetierungEingabedatum : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta ns;
            public Meta()
            {
                FInstanceTypeHandle = typeof(BudgetierungEingabedatum).TypeHandle;
            }

            static Meta() { ns = new BudgetierungEingabedatum.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BudgetierungEingabedatum).TypeHandle); }

            public virtual object CreateInstance()
            {
                // Returns a new report object, boxed as object; the caller casts to
                // BudgetierungEingabedatum.
                object a = new BudgetierungEingabedatum();
                return a;
            }
        }
    }
}
