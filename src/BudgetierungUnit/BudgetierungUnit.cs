/*
 * Two classes expose the Crystal Reports layout Budgetierung.rpt to the report-source caching
 * layer. The caching layer reaches the report only through CachedBudgetierung, whose ICachedReport
 * members give fixed cache settings and a factory. That factory, CreateReport, returns a new
 * Budgetierung each time. Budgetierung names its embedded resource and exposes sections and
 * parameter fields of the loaded definition by position, so every index must match the order
 * inside the .rpt.
 */
using Borland.Delphi;

namespace BudgetierungUnit
{
    [global::Borland.Delphi.TUnitNameAttribute(@"BudgetierungUnit")]
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), @"report.bmp")]
    public partial class CachedBudgetierung : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedBudgetierung()
        {
        }

        /// <summary>
        /// Always true: the setter body is empty, so assigning false changes nothing.
        /// </summary>
        public virtual bool IsCacheable
        {
            get
            {
                bool result = true;
                return result;
            }
            set
            {
            }
        }

        /// <summary>
        /// Fixed at false, because the setter discards whatever is assigned.
        /// </summary>
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                bool result = false;
                return result;
            }
            set
            {
            }
        }

        /// <summary>
        /// Every read yields the library constant CachedReportConstants.DEFAULT_TIMEOUT, and
        /// assignments are ignored, so the timeout cannot be tuned per instance.
        /// </summary>
        public virtual global::System.TimeSpan CacheTimeOut
        {
            get
            {
                global::System.TimeSpan result = global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
                return result;
            }
            set
            {
            }
        }

        /// <summary>
        /// Builds a fresh report on each call instead of reusing one, and passes on this
        /// component's Site so both share one container; an unsited component passes null.
        /// </summary>
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            Budgetierung report = new Budgetierung();
            report.Site = this.Site;
            return(report);
        }

        /// <summary>
        /// Returns null for every request, and the request argument is never read.
        /// </summary>
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
        {
            string key;
            string result = null;
            key = result;
            return(key);
        }
    }

    [global::Borland.Delphi.TUnitNameAttribute(@"BudgetierungUnit")]
    public partial class Budgetierung : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public Budgetierung()
        {
        }

        /// <summary>
        /// Supplies the resource name the ReportClass base loads; assigned values are dropped, so
        /// the name cannot be redirected at run time.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                return("Budgetierung.rpt");
            }
            set
            {
            }
        }

        /// <summary>
        /// Sections are looked up by position, not by the digit in the name: Section3→0,
        /// Section1→1, Section5→2, Section4→3, Section2→4. Moving a section in the .rpt silently
        /// changes what each property returns.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return(this.ReportDefinition.Sections[0]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return(this.ReportDefinition.Sections[1]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return(this.ReportDefinition.Sections[2]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return(this.ReportDefinition.Sections[3]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return(this.ReportDefinition.Sections[4]);
            }
        }

        /// <summary>
        /// ParameterFields is read by index on every access, so KundeSeitVon must remain the first
        /// parameter of the report and KundeSeitBis the second.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_KundeSeitVon
        {
            get
            {
                return(this.DataDefinition.ParameterFields[0]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_KundeSeitBis
        {
            get
            {
                return(this.DataDefinition.ParameterFields[1]);
            }
        }
    }
}
