/*
 * Supplies the OffenePostenAll.rpt report in two forms. OffenePostenAll is a typed ReportClass
 * exposing seven sections and four parameters, each by a fixed position in the report's
 * definition. CachedOffenePostenAll is a Component implementing ICachedReport that returns
 * constant cache settings, ignores assignments to them and creates a new OffenePostenAll with its
 * own Site on each CreateReport call. Because every property reads by index, the .rpt file's
 * section and parameter order must match these indexes. Warning 1591 is off for the file.
 */
#pragma warning disable 1591

namespace OffenePostenAllUnit
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using Borland.Delphi.Units;
    
    
    /// <summary>
    /// No fields; every member answers with a constant, null or a new report.
    /// </summary>
    [Borland.Delphi.TUnitName("OffenePostenAllUnit")]
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedOffenePostenAll : Component, ICachedReport
    {
        
        public CachedOffenePostenAll()
        {
        }
        
        public virtual bool IsCacheable
        {
            get
            {
                // Always true; the setter does nothing.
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
                // Always false; logon information is never shared through this wrapper.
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
                // The timeout is the CachedReportConstants default; a value assigned here is lost.
                global::System.TimeSpan cacheTimeOut = CachedReportConstants.DEFAULT_TIMEOUT;
                return cacheTimeOut;
            }
            set
            {
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            // A fresh OffenePostenAll is created for each call.
            OffenePostenAll rpt = new OffenePostenAll();
            // Passing Site on keeps the report in this component's container, or leaves it null
            // when this component is unsited.
            rpt.Site = this.Site;
            ReportDocument tempVar = rpt;
            return tempVar;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key;
            // Returns null for any request, and the request is ignored.
            string tempVar = null;
            key = tempVar;
            return key;
        }
    }

    [Borland.Delphi.TUnitName("OffenePostenAllUnit")]
    public class OffenePostenAll : ReportClass
    {
        
        public OffenePostenAll()
        {
        }
        
        [BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                // Fixed name of the report this class represents; assignments are discarded.
                string resourceName = "OffenePostenAll.rpt";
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
                // Sections are read by position: Section3 is index 0 and Section1 is index 1, so
                // the name numbers do not give the order.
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
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
                // Section2 is the last position read, index 6.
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
                // Parameter order here differs from the other reports: Von is index 0 but KundeNr
                // takes index 1.
                CrystalDecisions.Shared.IParameterField parameter_Von = this.DataDefinition.ParameterFields[0];
                return parameter_Von;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_KundeNr
        {
            get
            {
                // Because KundeNr sits at position 1, Bis moves to position 2 and Anzeige to
                // position 3.
                CrystalDecisions.Shared.IParameterField parameter_KundeNr = this.DataDefinition.ParameterFields[1];
                return parameter_KundeNr;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Bis
        {
            get
            {
                // Bis is index 2 here rather than 1, so code written for another report's Bis
                // index would read KundeNr instead.
                CrystalDecisions.Shared.IParameterField parameter_Bis = this.DataDefinition.ParameterFields[2];
                return parameter_Bis;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Anzeige
        {
            get
            {
                // Anzeige is the fourth parameter, index 3; each read goes back to DataDefinition
                // and returns whatever sits at that position.
                CrystalDecisions.Shared.IParameterField parameter_Anzeige = this.DataDefinition.ParameterFields[3];
                return parameter_Anzeige;
            }
        }
    }
}

#pragma warning restore 1591
