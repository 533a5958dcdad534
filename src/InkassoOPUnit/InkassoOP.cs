/*
 * Supplies the InkassoOP.rpt report in two forms. InkassoOP is a typed ReportClass that exposes
 * seven sections and the two parameters Von and Bis by fixed index. CachedInkassoOP is a Component
 * implementing ICachedReport that gives fixed cache answers and creates a new InkassoOP on each
 * CreateReport call, passing on its own Site. Assignments to the wrapper's properties are dropped.
 * Warning 1591 is disabled for the file and restored at its end.
 */
#pragma warning disable 1591

namespace InkassoOPUnit
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using Borland.Delphi.Units;
    
    
    /// <summary>
    /// Stateless wrapper: no fields, only constant answers and a report factory.
    /// </summary>
    [Borland.Delphi.TUnitName("InkassoOPUnit")]
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedInkassoOP : Component, ICachedReport
    {
        
        public CachedInkassoOP()
        {
        }
        
        public virtual bool IsCacheable
        {
            get
            {
                // Always true; setting the property has no effect.
                bool isCacheable = true;
                return isCacheable;
            }
            set
            {
            }
        }
        
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Always false, so database logon information is not shared; the setter discards
                // its value.
                bool shareDBLogonInfo = false;
                return shareDBLogonInfo;
            }
            set
            {
            }
        }
        
        public virtual global::System.TimeSpan CacheTimeOut
        {
            get
            {
                // Returns the shared default from CachedReportConstants; any timeout assigned is
                // lost.
                global::System.TimeSpan cacheTimeOut = CachedReportConstants.DEFAULT_TIMEOUT;
                return cacheTimeOut;
            }
            set
            {
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            // Each call returns a separate InkassoOP instance rather than reusing one.
            InkassoOP rpt = new InkassoOP();
            // The report inherits this component's Site, or null when the component is unsited.
            rpt.Site = this.Site;
            ReportDocument tempVar = rpt;
            return tempVar;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key;
            // The result is null whatever request is passed; the parameter goes unused.
            string tempVar = null;
            key = tempVar;
            return key;
        }
    }

    [Borland.Delphi.TUnitName("InkassoOPUnit")]
    public class InkassoOP : ReportClass
    {
        
        public InkassoOP()
        {
        }
        
        [BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                // Same file name on every call; the empty setter ignores any assignment.
                string resourceName = "InkassoOP.rpt";
                return resourceName;
            }
            set
            {
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                // The position, not the name, chooses the section: Section3 is the first, index 0.
                CrystalDecisions.CrystalReports.Engine.Section section3 = this.ReportDefinition.Sections[0];
                return section3;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section section1 = this.ReportDefinition.Sections[1];
                return section1;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section6
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section section6 = this.ReportDefinition.Sections[2];
                return section6;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section section5 = this.ReportDefinition.Sections[3];
                return section5;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                // Section7 is index 4, between Section5 at 3 and Section4 at 5.
                CrystalDecisions.CrystalReports.Engine.Section section7 = this.ReportDefinition.Sections[4];
                return section7;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section section4 = this.ReportDefinition.Sections[5];
                return section4;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section section2 = this.ReportDefinition.Sections[6];
                return section2;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Von
        {
            get
            {
                // Von is parameter index 0 and Bis is index 1; neither value is cached between
                // reads.
                CrystalDecisions.Shared.IParameterField parameter_Von = this.DataDefinition.ParameterFields[0];
                return parameter_Von;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Bis
        {
            get
            {
                CrystalDecisions.Shared.IParameterField parameter_Bis = this.DataDefinition.ParameterFields[1];
                return parameter_Bis;
            }
        }
    }
}

#pragma warning restore 1591
