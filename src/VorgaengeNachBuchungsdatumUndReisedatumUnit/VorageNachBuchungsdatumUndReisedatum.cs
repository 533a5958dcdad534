/*
 * Wraps the Crystal Reports definition VorgaengeNachBuchungsdatumUndReisedatum.rpt.
 * CachedVorgaengeNachBuchungsdatumUndReisedatum implements ICachedReport with constant settings
 * whose setters do nothing, and its CreateReport makes a new report object on every call and
 * passes on its own Site. VorgaengeNachBuchungsdatumUndReisedatum derives from ReportClass, which
 * uses the given resource name to find the definition. It exposes seven sections and four
 * parameter fields by fixed position, and it holds no state of its own: each property reads
 * through to the base ReportDocument.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace VorgaengeNachBuchungsdatumUndReisedatumUnit
{
    [Borland.Delphi.TUnitNameAttribute("VorgaengeNachBuchungsdatumUndReisedatumUnit")]
    public partial class CachedVorgaengeNachBuchungsdatumUndReisedatum : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {

        public CachedVorgaengeNachBuchungsdatumUndReisedatum() : base()
        {
        }

        /// <summary>
        /// The getter yields true on every read, marking reports from this wrapper as cacheable; a
        /// value assigned to the setter is discarded.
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
        /// Always false, so no sharing of database logon information is requested; assignment is
        /// ignored.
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
        /// Passes through the library's default timeout; writing a different TimeSpan changes
        /// nothing.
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
        /// Creates a separate report instance per call and returns it typed as the ReportDocument
        /// base.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            CrystalDecisions.CrystalReports.Engine.ReportDocument result= null ;
            // Carrying Site over connects the report to the same container as this component; with
            // no site, the report receives null.
            VorgaengeNachBuchungsdatumUndReisedatum _r=   new VorgaengeNachBuchungsdatumUndReisedatum(){Site=this.Site};
            result = _r;
            return result;
        }

        /// <summary>
        /// Returns null whatever the request holds, so no custom cache key is supplied.
        /// </summary>
        public virtual System.String GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            System.String result= null ;
            return result;
        }
    }

    [Borland.Delphi.TUnitNameAttribute("VorgaengeNachBuchungsdatumUndReisedatumUnit")]
    public partial class VorgaengeNachBuchungsdatumUndReisedatum : CrystalDecisions.CrystalReports.Engine.ReportClass
    {

        public VorgaengeNachBuchungsdatumUndReisedatum() : base()
        {
        }

        /// <summary>
        /// Must match the embedded .rpt name exactly, since ReportClass loads the definition by it;
        /// the setter ignores writes.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]

        public override System.String ResourceName
        {
            get
            {
                System.String result= "VorgaengeNachBuchungsdatumUndReisedatum.rpt" ;
                return result;
            }
            set
            {
            }
        }

        /// <summary>
        /// These attributes, repeated on each accessor below, hide it from the property grid and
        /// from generated designer code. Sections are mapped by index, not by the number in the
        /// name: Section3, Section1, Section6, Section5, Section7, Section4 and Section2 are
        /// indices 0 to 6.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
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

        /// <summary>
        /// Index 6 is the last used, so fewer than seven sections in the loaded definition leaves
        /// this accessor unresolved.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[6];
                return result;
            }
        }

        /// <summary>
        /// The four parameters are read purely by position: Von 0, Bis 1, DatumVom 2, DatumBis 3. A
        /// different parameter order in the .rpt would silently swap which field each property
        /// returns.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.Shared.IParameterField Parameter_Von
        {
            get
            {
                CrystalDecisions.Shared.IParameterField result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).DataDefinition.ParameterFields[0];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.Shared.IParameterField Parameter_Bis
        {
            get
            {
                CrystalDecisions.Shared.IParameterField result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).DataDefinition.ParameterFields[1];
                return result;
            }
        }

        /// <summary>
        /// DatumVom is the third parameter field, after the Von and Bis pair.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.Shared.IParameterField Parameter_DatumVom
        {
            get
            {
                CrystalDecisions.Shared.IParameterField result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).DataDefinition.ParameterFields[2];
                return result;
            }
        }

        /// <summary>
        /// Position 3 is the last one used here, so the definition has to declare at least four
        /// parameter fields.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.Shared.IParameterField Parameter_DatumBis
        {
            get
            {
                CrystalDecisions.Shared.IParameterField result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).DataDefinition.ParameterFields[3];
                return result;
            }
        }
    }
}
