/*
 * Two classes make the Crystal Reports layout UmsatzFilialeMitarbeiterNachBuchungsdatum.rpt
 * available to the report-source caching layer. The caching layer obtains reports through the
 * ICachedReport members of the Cached class. Those members report constant settings, and each
 * CreateReport call yields a new report object. The report class binds to its embedded .rpt by
 * resource name and exposes nine sections and two parameters purely by index into the loaded
 * definition. Editing the layout's section or parameter order therefore requires matching edits to
 * those indexes.
 */
using Borland.Delphi;

namespace UmsatzFilialeMitarbeiterNachBuchungsdatumUnit
{
    [global::Borland.Delphi.TUnitNameAttribute(@"UmsatzFilialeMitarbeiterNachBuchungsdatumUnit")]
    public partial class CachedUmsatzFilialeMitarbeiterNachBuchungsdatum : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedUmsatzFilialeMitarbeiterNachBuchungsdatum()
        {
        }

        /// <summary>
        /// Reads are always true; the empty setter means any assigned value is lost.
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
        /// Constant false; writes are accepted but have no effect on later reads.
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
        /// Returns CachedReportConstants.DEFAULT_TIMEOUT from the Crystal Reports library on each
        /// read; the setter ignores its value.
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
        /// A new report per call, never a shared instance. The report receives this component's
        /// Site, so designer or container services visible to the component reach the report too;
        /// if Site is null here, it is null there.
        /// </summary>
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            UmsatzFilialeMitarbeiterNachBuchungsdatum report = new UmsatzFilialeMitarbeiterNachBuchungsdatum();
            report.Site = this.Site;
            return(report);
        }

        /// <summary>
        /// Yields null no matter what request arrives, because the request parameter is not
        /// consulted.
        /// </summary>
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
        {
            string key;
            string result = null;
            key = result;
            return(key);
        }
    }

    [global::Borland.Delphi.TUnitNameAttribute(@"UmsatzFilialeMitarbeiterNachBuchungsdatumUnit")]
    public partial class UmsatzFilialeMitarbeiterNachBuchungsdatum : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public UmsatzFilialeMitarbeiterNachBuchungsdatum()
        {
        }

        /// <summary>
        /// Fixed resource name used by the ReportClass base to find the embedded layout;
        /// assignments to it are discarded.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                return("UmsatzFilialeMitarbeiterNachBuchungsdatum.rpt");
            }
            set
            {
            }
        }

        /// <summary>
        /// Hidden from the property grid and not serialized by the designer, like the other section
        /// and parameter properties. The digit in each name does not match its position:
        /// Section3→0, Section1→1, Section8→2, Section6→3, Section5→4, Section7→5, Section9→6,
        /// Section4→7, Section2→8.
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
        public global::CrystalDecisions.CrystalReports.Engine.Section Section8
        {
            get
            {
                return(this.ReportDefinition.Sections[2]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section6
        {
            get
            {
                return(this.ReportDefinition.Sections[3]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return(this.ReportDefinition.Sections[4]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                return(this.ReportDefinition.Sections[5]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section9
        {
            get
            {
                return(this.ReportDefinition.Sections[6]);
            }
        }

        /// <summary>
        /// Index 7 of nine. If the .rpt gains or loses a section ahead of this one, the property
        /// returns a different section.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return(this.ReportDefinition.Sections[7]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return(this.ReportDefinition.Sections[8]);
            }
        }

        /// <summary>
        /// Parameter_Von is looked up as ParameterFields[0] each time it is read, so it depends on
        /// Von staying first in the report's parameter list.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Von
        {
            get
            {
                return(this.DataDefinition.ParameterFields[0]);
            }
        }

        /// <summary>
        /// Parameter_Bis is ParameterFields[1]; if the parameters are reordered in the layout, this
        /// property returns whichever parameter ends up second.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Bis
        {
            get
            {
                return(this.DataDefinition.ParameterFields[1]);
            }
        }
    }
}
