/*
 * Lets a reporting host create and cache a Crystal Reports layout embedded as an .rpt resource.
 * The cached wrapper returns fixed answers to every caching question. On each CreateReport call it
 * builds a new report object and gives it the wrapper's Site. The report class names its resource
 * and exposes seven sections and three parameter fields through read-only properties. Each
 * property reads a fixed position in the loaded definition, so each depends on the layout's
 * ordering rather than on names.
 */
using System;
using System.ComponentModel;

using Borland.Delphi;

using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;


namespace UmsatzReisetypReisedatumUnit
{
	/// <summary>
	/// Component implementing ICachedReport for the report class below, and it takes its toolbox
	/// icon from "report.bmp" beside ExportOptions. Every property setter is empty, so the values
	/// it reports never change.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
	[TUnitName("UmsatzReisetypReisedatumUnit")]
    public class CachedUmsatzReisetypReisedatum : Component, ICachedReport
    {
        public CachedUmsatzReisetypReisedatum()
        {
        }
        
        /// <summary>
        /// Always true, allowing a caching host to keep and reuse instances of this report.
        /// </summary>
        public virtual bool IsCacheable
        {
            get
            {
                bool resultResult;
                resultResult = true;
                return resultResult;
            }
            set
            {
             }
        }
        
        /// <summary>
        /// Always false, whatever is assigned, so logon details for the database are not offered
        /// for sharing between cached instances.
        /// </summary>
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                bool resultResult;
                resultResult = false;
                return resultResult;
            }
            set
            {
             }
        }
        
        /// <summary>
        /// Yields the common default from CachedReportConstants on every read. A new timeout needs
        /// an override of this virtual property, because the setter drops values.
        /// </summary>
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                TimeSpan resultResult;
                resultResult = CachedReportConstants.DEFAULT_TIMEOUT;
                return resultResult;
            }
            set
            {
             }
        }
        
        /// <summary>
        /// Makes a new report each time and never returns a kept one, so every caller holds its own
        /// instance. Copying Site sites the report in the same container, and a wrapper with no
        /// Site passes null on.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument resultResult;
            UmsatzReisetypReisedatum resultValue;
            resultValue = new UmsatzReisetypReisedatum();
            resultValue.Site = Site;
            resultResult = resultValue;
            return resultResult;
        }
        
        /// <summary>
        /// Gives back null for any request and does not look at it, so no customised cache key is
        /// provided.
        /// </summary>
        public virtual String GetCustomizedCacheKey(RequestContext request)
        {
            String resultResult;
            string nextKey = null;
            resultResult = nextKey;
            return resultResult;
        }
    }
    
    /// <summary>
    /// Report tied to its embedded layout by ResourceName. The accessors below can only be read
    /// from code, since the designer neither shows nor serializes them.
    /// </summary>
    [TUnitName("UmsatzReisetypReisedatumUnit")]
    public class UmsatzReisetypReisedatum : ReportClass
    {
        public UmsatzReisetypReisedatum()
        {
        }
        
        /// <summary>
        /// Must equal the name of the embedded .rpt file, because the base report class loads the
        /// layout by it. Assignments are ignored.
        /// </summary>
        [Browsable(false)]
        public override String ResourceName
        {
            get
            {
                String resultResult;
                resultResult = "UmsatzReisetypReisedatum.rpt";
                return resultResult;
            }
            set
            {
             }
        }
        
         /// <summary>
         /// Sections are reached by index rather than by name: Section3 is 0, Section1 is 1,
         /// Section6 is 2, and so on up to Section2 at 6. Editing the section order in the .rpt
         /// changes which section each property yields.
         /// </summary>
         [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[0];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[1];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section6
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[2];
                return resultResult;
            }
        }
        [Browsable(false)]
         [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[3];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[4];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[5];
                return resultResult;
            }
        }
        [Browsable(false)]
         [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[6];
                return resultResult;
            }
        }
        /// <summary>
        /// Parameter fields are positional as well, with Von at 0, Bis at 1 and Reisetyp at 2.
        /// Inserting a parameter before them in the report shifts every mapping.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Von
        {
            get
            {
                CrystalDecisions.Shared.IParameterField resultResult;
                resultResult = base.DataDefinition.ParameterFields[0];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Bis
        {
            get
            {
                CrystalDecisions.Shared.IParameterField resultResult;
                resultResult = base.DataDefinition.ParameterFields[1];
                return resultResult;
            }
        }
        /// <summary>
        /// Depends on the report defining at least three parameter fields, because this accessor
        /// reads the third.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Reisetyp
        {
            get
            {
                CrystalDecisions.Shared.IParameterField resultResult;
                resultResult = base.DataDefinition.ParameterFields[2];
                return resultResult;
            }
        }
    }
}
