/*
 * Gives the Kontenblatt report and its cached component each a TClass-derived Meta. A Meta
 * remembers its outer type's handle, and its static constructor creates one Meta and then ensures
 * the outer type is initialized. CreateInstance makes new instances.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
namespace KontenblattUnit
{
    public partial class CachedKontenblatt : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta of;
            public Meta()
            {
                FInstanceTypeHandle = typeof(CachedKontenblatt).TypeHandle;
            }

            /// <summary>
            /// RunClassConstructor has no effect if CachedKontenblatt is already initialized.
            /// </summary>
            static Meta() { of = new CachedKontenblatt.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CachedKontenblatt).TypeHandle); }

            public virtual object CreateInstance()
            {
                object a = new CachedKontenblatt();
                return a;
            }
        }
    }

    public partial class Kontenblatt : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class Meta : Borland.Delphi.TClass
        {
            static Meta og;
            public Meta()
            {
                // Binds this Meta to Kontenblatt.
                FInstanceTypeHandle = typeof(Kontenblatt).TypeHandle;
            }

            static Meta() { og = new Kontenblatt.Meta(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Kontenblatt).TypeHandle); }

            public virtual object CreateInstance()
            {
                // Every call constructs a fresh Kontenblatt and returns it as object.
                object a = new Kontenblatt();
                return a;
            }
        }
    }
}
