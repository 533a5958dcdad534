/*
 * Defines the Borland.Delphi.TClass metaclass for the cached VorgaengeBuchungsartenNachReisedatum
 * component. It stores that type's handle, initializes the type when the Meta is first
 * initialized, and creates new components through CreateInstance.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace VorgaengeBuchungsartenNachReisedatumUnit
{
    public partial class CachedVorgaengeBuchungsartenNachReisedatum : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta oj;
            public Meta()
            {
                FInstanceTypeHandle = typeof(CachedVorgaengeBuchungsartenNachReisedatum).TypeHandle;
            }

            /// <summary>
            /// Creates the Meta, then forces the cached type's static constructor.
            /// </summary>
            static Meta() { oj = new CachedVorgaengeBuchungsartenNachReisedatum.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedVorgaengeBuchungsartenNachReisedatum).TypeHandle); }

            public virtual object CreateInstance()
            {
                // Each call returns a fresh component as object.
                object a = new CachedVorgaengeBuchungsartenNachReisedatum();
                return a;
            }
        }
    }
}
