/*
 * Wraps the Crystal Reports definition BuchungenNachReisedatum.rpt in the same two-part pattern.
 * CachedBuchungenNachReisedatum implements ICachedReport. It reports constant cache settings that
 * ignore assignment, and it hands out a new BuchungenNachReisedatum from CreateReport on each
 * call. BuchungenNachReisedatum derives from ReportClass and supplies the resource name of the
 * embedded definition. It exposes nine sections and two parameter fields, all resolved by fixed
 * index against the loaded ReportDefinition and DataDefinition. No class here keeps fields; data
 * passes straight from the base ReportDocument to the caller.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace BuchungenNachReisedatumUnit
{
    [Borland.Delphi.TUnitNameAttribute("BuchungenNachReisedatumUnit")]
    public partial class CachedBuchungenNachReisedatum : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedBuchungenNachReisedatum() : base()
        {
        }

        /// <summary>
        /// Always true, telling a caching report source that reports from this wrapper may be
        /// cached; anything assigned to the setter is thrown away.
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
        /// Constant false, so no sharing of database logon information is requested; assignments
        /// have no effect.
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
        /// Returns the library's default cache timeout; the setter ignores its value, so reads
        /// never reflect a caller's change.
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
        /// Builds a fresh BuchungenNachReisedatum on every call, so two calls never return the same
        /// object.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            CrystalDecisions.CrystalReports.Engine.ReportDocument result= null ;
            // Passing Site on lets the new report use the same container or designer services as
            // this component; an unsited component passes on null.
            BuchungenNachReisedatum _r =   new BuchungenNachReisedatum(){Site=this.Site};
            result = _r;
            return result;
        }

        /// <summary>
        /// No customized key is produced: the request is ignored and the result is null in every
        /// case.
        /// </summary>
        public virtual System.String GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            System.String result= null ;
            return result;
        }
    }

    [Borland.Delphi.TUnitNameAttribute("BuchungenNachReisedatumUnit")]
    public partial class BuchungenNachReisedatum : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public BuchungenNachReisedatum() : base()
        {
        }

        /// <summary>
        /// The base class uses this string to find the embedded report definition, so renaming the
        /// .rpt resource without changing it here breaks loading; writes to the property are
        /// ignored.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]

        public override System.String ResourceName
        {
            get
            {
                System.String result= "BuchungenNachReisedatum.rpt" ;
                return result;
            }
            set
            {
            }
        }

        /// <summary>
        /// These attributes, repeated below, hide each accessor from the property grid and from
        /// designer serialization. Names and positions differ: Section3, Section1, Section6,
        /// Section8, Section5, Section9, Section7, Section4 and Section2 sit at indices 0 through 8
        /// in that order.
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

        /// <summary>
        /// Section8 is position 3, between Section6 and Section5, not after Section7.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section8
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[3];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[4];
                return result;
            }
        }

        /// <summary>
        /// Section9 resolves to position 5, so the largest name number does not mark the last
        /// section.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section9
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[5];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[6];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[7];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            // Index 8 is the highest used here, so the definition must hold at least nine sections
            // for every accessor to resolve.
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[8];
                return result;
            }
        }

        /// <summary>
        /// Parameter fields are taken by position: DatumVon is entry 0 and DatumBis entry 1. If the
        /// order of parameters in the .rpt changes, these properties return the other field without
        /// any error.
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
            // Requires a second parameter field; a definition with only one leaves position 1 out
            // of range.
            get
            {
                CrystalDecisions.Shared.IParameterField result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).DataDefinition.ParameterFields[1];
                return result;
            }
        }
    }
}
