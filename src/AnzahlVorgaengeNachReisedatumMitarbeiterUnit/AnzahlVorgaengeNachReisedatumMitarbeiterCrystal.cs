/*
 * Supplies Borland.Delphi.TClass metaclasses for a cached Crystal Reports component and for the
 * matching ReportClass report. Loading either Meta type creates one Meta in a static field and
 * then runs the outer type's static constructor. CreateInstance is the route by which new report
 * or cache objects are made.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace AnzahlVorgaengeNachReisedatumMitarbeiterUnit
{
    public partial class CachedAnzahlVorgaengeNachReisedatumMitarbeiter : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            /// <summary>
            /// Filled once, by the static constructor, with a Meta of this class.
            /// </summary>
            static Meta nv;
            public Meta()
            {
                // Records the cached type's runtime handle in the field inherited from TClass.
                FInstanceTypeHandle = typeof(CachedAnzahlVorgaengeNachReisedatumMitarbeiter).TypeHandle;
            }

            static Meta() { nv = new CachedAnzahlVorgaengeNachReisedatumMitarbeiter.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedAnzahlVorgaengeNachReisedatumMitarbeiter).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new CachedAnzahlVorgaengeNachReisedatumMitarbeiter();
                return a;
            }
        }
    }

    public partial class AnzahlVorgaengeNachReisedatumMitarbeiter : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta nw;
            public Meta()
            {
                FInstanceTypeHandle = typeof(AnzahlVorgaengeNachReisedatumMitarbeiter).TypeHandle;
            }

            /// <summary>
            /// Forces the report type's static constructor only after the Meta exists.
            /// </summary>
            static Meta() { nw = new AnzahlVorgaengeNachReisedatumMitarbeiter.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AnzahlVorgaengeNachReisedatumMitarbeiter).TypeHandle); }

            public virtual object CreateInstance()
            {
                // Returns a freshly constructed report; no instance is kept or shared between
                // calls.
                object a = new AnzahlVorgaengeNachReisedatumMitarbeiter();
                return a;
            }
        }
    }
}
