/*
 * Declares Delphi-style metaclasses for the BankSaldo report and its cached component, so either
 * type can be created through a virtual CreateInstance. Each Meta records its target type handle
 * when constructed.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace BankSaldoUnit
{
    public partial class CachedBankSaldo : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta oh;
            public Meta()
            {
                FInstanceTypeHandle = typeof(CachedBankSaldo).TypeHandle;
            }

            /// <summary>
            /// Type initialization stores a Meta in oh, then runs CachedBankSaldo's static
            /// constructor if it has not yet run.
            /// </summary>
            static Meta() { oh = new CachedBankSaldo.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedBankSaldo).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new CachedBankSaldo();
                return a;
            }
        }
    }

    public partial class BankSaldo : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta oi;
            public Meta()
            {
                // Stored in the inherited field, so the TClass base can tell which type this Meta
                // describes.
                FInstanceTypeHandle = typeof(BankSaldo).TypeHandle;
            }

            static Meta() { oi = new BankSaldo.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BankSaldo).TypeHandle); }

            public virtual object CreateInstance()
            {
                // A new BankSaldo is made on each call and returned as object.
                object a = new BankSaldo();
                return a;
            }
        }
    }
}
