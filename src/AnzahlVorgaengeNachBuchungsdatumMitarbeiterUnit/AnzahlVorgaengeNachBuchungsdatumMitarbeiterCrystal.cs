/*
 * Pairs a Crystal Reports cached-report component with its ReportClass report, and gives each a
 * nested Meta class derived from Borland.Delphi.TClass. A Meta stores its outer type's handle. Its
 * static constructor builds one Meta and then forces the outer type's static initialization, and
 * CreateInstance makes fresh objects.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit
{
    public partial class CachedAnzahlVorgaengeNachBuchungsdatumMitarbeiter : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta np;
            public Meta()
            {
                // Binds this Meta to the cached type through the FInstanceTypeHandle field
                // inherited from TClass.
                FInstanceTypeHandle = typeof(CachedAnzahlVorgaengeNachBuchungsdatumMitarbeiter).TypeHandle;
            }

            /// <summary>
            /// The Meta is built before the cached type's initializer runs; RunClassConstructor
            /// does nothing if that initializer has already run.
            /// </summary>
            static Meta() { np = new CachedAnzahlVorgaengeNachBuchungsdatumMitarbeiter.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedAnzahlVorgaengeNachBuchungsdatumMitarbeiter).TypeHandle); }

            public virtual object CreateInstance()
            {
                // Each call returns a new instance typed as object, so callers must cast.
                object a = new CachedAnzahlVorgaengeNachBuchungsdatumMitarbeiter();
                return a;
            }
        }
    }

    public partial class AnzahlVorgaengeNachBuchungsdatumMitarbeiter : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta nq;
            public Meta()
            {
                FInstanceTypeHandle = typeof(AnzahlVorgaengeNachBuchungsdatumMitarbeiter).TypeHandle;
            }

            /// <summary>
            /// The report type is initialized in the same order: Meta first, then its static
            /// constructor.
            /// </summary>
            static Meta() { nq = new AnzahlVorgaengeNachBuchungsdatumMitarbeiter.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AnzahlVorgaengeNachBuchungsdatumMitarbeiter).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new AnzahlVorgaengeNachBuchungsdatumMitarbeiter();
                return a;
            }
        }
    }
}
