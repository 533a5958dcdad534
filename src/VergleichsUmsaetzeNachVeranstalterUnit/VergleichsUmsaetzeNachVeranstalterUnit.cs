/*
 * Two classes expose the Crystal Reports layout VergleichsUmsaetzeNachVeranstalter.rpt to the
 * report-source caching layer. The caching layer uses the Cached component's ICachedReport
 * members, whose cache settings are constants with write-ignoring setters. Its CreateReport
 * factory builds a fresh report for every call. The report class loads its embedded layout by
 * resource name and exposes five sections and four parameters by fixed index. Any reordering of
 * sections or parameters in the .rpt must be mirrored in those indexes, or the properties return
 * the wrong objects.
 */
using Borland.Delphi;

namespace VergleichsUmsaetzeNachVeranstalterUnit
{
    [global::Borland.Delphi.TUnitNameAttribute(@"VergleichsUmsaetzeNachVeranstalterUnit")]
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), @"report.bmp")]
    public partial class CachedVergleichsUmsaetzeNachVeranstalter : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedVergleichsUmsaetzeNachVeranstalter()
        {
        }

        /// <summary>
        /// Caching is reported as enabled on every read; since the setter is empty, it cannot be
        /// turned off through this property.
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
        /// Always false; assigned values are thrown away.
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
        /// Always the library's CachedReportConstants.DEFAULT_TIMEOUT; an assigned TimeSpan is
        /// ignored.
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
        /// Creates a separate report object per call and gives it this component's Site, so it sits
        /// in the same container; an unsited component leaves the report's Site null.
        /// </summary>
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            VergleichsUmsaetzeNachVeranstalter report = new VergleichsUmsaetzeNachVeranstalter();
            report.Site = this.Site;
            return(report);
        }

        /// <summary>
        /// Null is returned for every request; the request object plays no part in the key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
        {
            string key;
            string result = null;
            key = result;
            return(key);
        }
    }

    [global::Borland.Delphi.TUnitNameAttribute(@"VergleichsUmsaetzeNachVeranstalterUnit")]
    public partial class VergleichsUmsaetzeNachVeranstalter : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public VergleichsUmsaetzeNachVeranstalter()
        {
        }

        /// <summary>
        /// The ReportClass base uses this fixed name to locate the embedded layout; the setter
        /// drops assignments.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                return("VergleichsUmsaetzeNachVeranstalter.rpt");
            }
            set
            {
            }
        }

        /// <summary>
        /// Positions differ from the digits in the names: Section3→0, Section1→1, Section5→2,
        /// Section4→3, Section2→4. These and the parameter properties are hidden from the property
        /// grid and never serialized by the designer.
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

        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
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
        /// Four parameters are fetched by index on each read: Von→0, Bis→1, Art→2, Datum→3. The
        /// .rpt must list its parameters in that order.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Von
        {
            get
            {
                return(this.DataDefinition.ParameterFields[0]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Bis
        {
            get
            {
                return(this.DataDefinition.ParameterFields[1]);
            }
        }

        /// <summary>
        /// Art sits at index 2, so inserting a parameter before it in the layout shifts Art to a
        /// different slot and this property would return another field.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Art
        {
            get
            {
                return(this.DataDefinition.ParameterFields[2]);
            }
        }

        /// <summary>
        /// Datum is the last of the four slots; it stays valid only while the layout has at least
        /// four parameters in the order above.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Datum
        {
            get
            {
                return(this.DataDefinition.ParameterFields[3]);
            }
        }
    }
}
