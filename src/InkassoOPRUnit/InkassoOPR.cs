/*
 * Supplies the InkassoOPR.rpt report in two forms. InkassoOPR is a typed ReportClass that exposes
 * seven sections and three parameters by fixed index. CachedInkassoOPR is a Component implementing
 * ICachedReport that reports fixed cache settings and builds a new InkassoOPR on each CreateReport
 * call, passing on its own Site. All of the wrapper's setters discard their values, so its
 * settings can only change by editing the getters. Warning 1591 is off for the file.
 */
#pragma warning disable 1591

namespace InkassoOPRUnit
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using Borland.Delphi.Units;
    
    
    /// <summary>
    /// Keeps no fields; each member answers with a constant, null or a newly built report.
    /// </summary>
    [Borland.Delphi.TUnitName("InkassoOPRUnit")]
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedInkassoOPR : Component, ICachedReport
    {
        
        public CachedInkassoOPR()
        {
        }
        
        public virtual bool IsCacheable
        {
            get
            {
                // Always true, and the empty setter means caching cannot be turned off through
                // this property.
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
                // Always false: logon information is not shared, whatever a caller assigns.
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
                // Uses the default timeout from CachedReportConstants instead of a value of its
                // own, and assignments are ignored.
                global::System.TimeSpan cacheTimeOut = CachedReportConstants.DEFAULT_TIMEOUT;
                return cacheTimeOut;
            }
            set
            {
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            // A new InkassoOPR is built on every call, so the returned report shares no state with
            // earlier ones.
            InkassoOPR rpt = new InkassoOPR();
            // Copying Site puts the new report in the same container as this component. If this
            // component is not sited, Site is null and the report gets null too.
            rpt.Site = this.Site;
            ReportDocument tempVar = rpt;
            return tempVar;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key;
            // Returns null for every request; the request argument is never read.
            string tempVar = null;
            key = tempVar;
            return key;
        }
    }

    [Borland.Delphi.TUnitName("InkassoOPRUnit")]
    public class InkassoOPR : ReportClass
    {
        
        public InkassoOPR()
        {
        }
        
        [BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                // Fixed report file name; the empty setter below keeps it from being changed.
                string resourceName = "InkassoOPR.rpt";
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
                // Sections are taken by position: Section3 is index 0, Section1 index 1, Section6
                // index 2, Section5 index 3, Section7 index 4, Section4 index 5 and Section2 index
                // 6.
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
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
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
                // Parameters follow the same positional rule: Von is index 0 and Bis is index 1.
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
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ReisetypN
        {
            get
            {
                // Parameter_ReisetypN reads position 2. Inserting a parameter before it in the
                // report would make this property return a different field.
                CrystalDecisions.Shared.IParameterField parameter_ReisetypN = this.DataDefinition.ParameterFields[2];
                return parameter_ReisetypN;
            }
        }
    }
}

#pragma warning restore 1591
