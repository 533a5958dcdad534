/*
 * Gives code typed access to the Crystal Reports definition BuchungenNachBuchungsdatum3.rpt
 * through two classes. CachedBuchungenNachBuchungsdatum3 implements ICachedReport with fixed
 * caching settings, and its CreateReport builds a new BuchungenNachBuchungsdatum3 on every call,
 * passing on its own component Site. BuchungenNachBuchungsdatum3 derives from ReportClass and
 * names the embedded resource the definition comes from. It also offers shortcuts to seven
 * sections and two parameter fields, each fetched by a fixed position. Neither class stores data
 * of its own; every value is a constant or is read through to the underlying ReportDocument.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace BuchungenNachBuchungsdatum3Unit
{
    [Borland.Delphi.TUnitNameAttribute("BuchungenNachBuchungsdatum3Unit")]
    public partial class CachedBuchungenNachBuchungsdatum3 : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {

        public CachedBuchungenNachBuchungsdatum3() : base()
        {
        }

        /// <summary>
        /// The getter always answers true, so a caching report source may keep reports produced by
        /// this wrapper; the setter discards whatever is assigned, so the value cannot be changed
        /// at run time.
        /// </summary>
        public virtual bool IsCacheable
        {
            get
            {
                bool result= true ;
                return result;
            }
            set
            {
            }
        }

        /// <summary>
        /// Fixed at false, so this wrapper does not ask for database logon information to be
        /// shared; as with IsCacheable, assignments are dropped.
        /// </summary>
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                bool result= false ;
                return result;
            }
            set
            {
            }
        }

        /// <summary>
        /// Hands back the library's default timeout constant; a value written here is ignored and
        /// the next read yields the default again.
        /// </summary>
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                System.TimeSpan result= CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT ;
                return result;
            }
            set
            {
            }
        }

        /// <summary>
        /// Returns a new report object on each call rather than a shared one, typed as
        /// ReportDocument so callers can handle it like any other Crystal report.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            CrystalDecisions.CrystalReports.Engine.ReportDocument result= null ;
            // Copying Site ties the new report to the same container or designer host as this
            // component; if this component is not sited, Site is null and the report starts
            // unsited too.
            BuchungenNachBuchungsdatum3 _r =   new BuchungenNachBuchungsdatum3(){Site=this.Site};
            result = _r;
            return result;
        }

        /// <summary>
        /// The request is never examined and null comes back for every call, so no customized cache
        /// key is supplied.
        /// </summary>
        public virtual System.String GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            System.String result= null ;
            return result;
        }
    }

    [Borland.Delphi.TUnitNameAttribute("BuchungenNachBuchungsdatum3Unit")]
    public partial class BuchungenNachBuchungsdatum3 : CrystalDecisions.CrystalReports.Engine.ReportClass
    {

        public BuchungenNachBuchungsdatum3() : base()
        {
        }

        /// <summary>
        /// ReportClass locates the report definition under this name, so it has to match the
        /// embedded .rpt exactly; the empty setter means the resource cannot be redirected through
        /// this property.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]

        public override System.String ResourceName
        {
            get
            {
                System.String result= "BuchungenNachBuchungsdatum3.rpt" ;
                return result;
            }
            set
            {
            }
        }

        /// <summary>
        /// These attributes, repeated on each accessor below, hide the property from the property
        /// grid and keep the designer from writing it into generated code. The numbers in the names
        /// do not follow collection order: Section3 is position 0, then Section1, Section6,
        /// Section5, Section7, Section4 and Section2 at positions 1 to 6.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                // The collection is read afresh on each access, so the result follows whatever
                // definition is currently loaded.
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[0];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[1];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section6
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[2];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[3];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[4];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[5];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                // Position 6 is the highest used, so the loaded definition needs at least seven
                // sections for every accessor here to resolve.
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[6];
                return result;
            }
        }

        /// <summary>
        /// Parameters are looked up by position, not by name: DatumVon is entry 0 and DatumBis
        /// entry 1. Reordering the parameter fields inside the .rpt would therefore swap what these
        /// two properties return.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.Shared.IParameterField Parameter_DatumVon
        {
            get
            {
                CrystalDecisions.Shared.IParameterField result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).DataDefinition.ParameterFields[0];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.Shared.IParameterField Parameter_DatumBis
        {
            get
            {
                CrystalDecisions.Shared.IParameterField result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).DataDefinition.ParameterFields[1];
                return result;
            }
        }
    }
}
