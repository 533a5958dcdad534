/*
 * Lets a reporting host create and cache one Crystal Reports layout that ships as an embedded .rpt
 * resource. The cached wrapper answers each caching question with a fixed value. On every
 * CreateReport call it builds a fresh report object that takes over the wrapper's Site. The report
 * class names its resource file and gives typed shortcuts to seven sections and three parameter
 * fields. Each shortcut is chosen by its position in the loaded definition rather than by its
 * name.
 */
using System;
using System.ComponentModel;

using Borland.Delphi;

using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;


namespace UmsatzReisetypBuchungsdatumInkassoUnit
{
	/// <summary>
	/// Implements ICachedReport for the report class below, and its toolbox icon is the
	/// "report.bmp" resource looked up beside ExportOptions. Every setter is empty, so none of
	/// these settings can be changed at run time.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
	[TUnitName("UmsatzReisetypBuchungsdatumInkassoUnit")]
    public class CachedUmsatzReisetypBuchungsdatumInkasso : Component, ICachedReport
    {
        public CachedUmsatzReisetypBuchungsdatumInkasso()
        {
        }
        
        /// <summary>
        /// Always true, which tells a caching host it may keep and reuse instances of this report.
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
        /// Always false, whatever is assigned, so the host is told not to share database logon
        /// details between cached instances.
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
        /// Reads the shared default from CachedReportConstants on every call. Because the setter
        /// drops values, a different timeout needs an override of this virtual property.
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
        /// Returns a new report on each call rather than a stored one, so each caller gets its own
        /// instance. Copying Site places the report in the same container as this component, and an
        /// unsited wrapper passes null.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument resultResult;
            UmsatzReisetypBuchungsdatumInkasso resultValue;
            resultValue = new UmsatzReisetypBuchungsdatumInkasso();
            resultValue.Site = Site;
            resultResult = resultValue;
            return resultResult;
        }
        
        /// <summary>
        /// Always null, whatever the request contains, so no custom cache key is offered and the
        /// request is never read.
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
    /// Report bound to its layout through ResourceName. The accessors below are read-only, hidden
    /// from the property grid and left out of designer-generated code, so only code can reach them.
    /// </summary>
    [TUnitName("UmsatzReisetypBuchungsdatumInkassoUnit")]
    public class UmsatzReisetypBuchungsdatumInkasso : ReportClass
    {
        public UmsatzReisetypBuchungsdatumInkasso()
        {
        }
        
        /// <summary>
        /// The base report class loads the layout under this name, so it must match the embedded
        /// .rpt file exactly. Assigning a value does nothing.
        /// </summary>
        [Browsable(false)]
        public override String ResourceName
        {
            get
            {
                String resultResult;
                resultResult = "UmsatzReisetypBuchungsdatumInkasso.rpt";
                return resultResult;
            }
            set
            {
             }
        }
        
        /// <summary>
        /// Each section property reads a fixed index, not a name: Section3 is index 0, Section1
        /// index 1, and so on to Section2 at index 6. Reordering sections in the .rpt changes what
        /// every one of these properties returns.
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
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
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
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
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
        /// Parameters are positional too: Von is index 0, Bis is 1 and Reisetyp is 2, in the order
        /// the report defines them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public IParameterField Parameter_Von
        {
            get
            {
                IParameterField resultResult;
                resultResult = base.DataDefinition.ParameterFields[0];
                return resultResult;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Bis
        {
            get
            {
                IParameterField resultResult;
                resultResult = base.DataDefinition.ParameterFields[1];
                return resultResult;
            }
        }
        /// <summary>
        /// Needs the report to define at least three parameter fields, because this accessor reads
        /// the third one.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public IParameterField Parameter_Reisetyp
        {
            get
            {
                IParameterField resultResult;
                resultResult = base.DataDefinition.ParameterFields[2];
                return resultResult;
            }
        }
    }
}
