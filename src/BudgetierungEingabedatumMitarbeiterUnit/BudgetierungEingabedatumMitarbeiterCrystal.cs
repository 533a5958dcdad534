/*
 * Attaches Borland.Delphi.TClass metaclasses to a budgeting report and to its ICachedReport
 * component. Each Meta holds its outer type's handle, and initializing a Meta type also
 * initializes the outer type. CreateInstance builds new objects of that outer type.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace BudgetierungEingabedatumMitarbeiterUnit
{
    public partial class CachedBudgetierungEingabedatumMitarbeiter : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            /// <summary>
            /// Keeps the Meta created when this nested type is initialized.
            /// </summary>
            static Meta nt;
            public Meta()
            {
                FInstanceTypeHandle = typeof(CachedBudgetierungEingabedatumMitarbeiter).TypeHandle;
            }

            /// <summary>
            /// Builds the Meta before forcing the cached type's static constructor, so that
            /// initializer runs no later than this Meta's own.
            /// </summary>
            static Meta() { nt = new CachedBudgetierungEingabedatumMitarbeiter.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedBudgetierungEingabedatumMitarbeiter).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new CachedBudgetierungEingabedatumMitarbeiter();
                return a;
            }
        }
    }

    public partial class BudgetierungEingabedatumMitarbeiter : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta nu;
            public Meta()
            {
                FInstanceTypeHandle = typeof(BudgetierungEingabedatumMitarbeiter).TypeHandle;
            }

            static Meta() { nu = new BudgetierungEingabedatumMitarbeiter.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BudgetierungEingabedatumMitarbeiter).TypeHandle); }

            /// <summary>
            /// Virtual factory: a Meta subclass may override it, otherwise each call yields a new
            /// BudgetierungEingabedatumMitarbeiter.
            /// </summary>
            public virtual object CreateInstance()
            {
                object a = new BudgetierungEingabedatumMitarbeiter();
                return a;
            }
        }
    }
}
