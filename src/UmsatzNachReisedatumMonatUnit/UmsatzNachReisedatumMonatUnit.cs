/*
 * Couples the UmsatzNachReisedatumMonat Crystal Reports class with
 * CachedUmsatzNachReisedatumMonat, its ICachedReport factory component. The component reports
 * constant cache settings: cacheable, no shared logon info, the default timeout and a null custom
 * key. It creates a new report on each CreateReport call, passing on its Site. The report class
 * supplies its .rpt resource name and exposes nine sections and two parameter fields by index into
 * its definitions. A static constructor on each type forces the unit class's static initialization
 * first.
 */
using Borland.Delphi;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace UmsatzNachReisedatumMonatUnit
{
    [TUnitName("UmsatzNachReisedatumMonatUnit")]
    public partial class CachedUmsatzNachReisedatumMonat : Component, ICachedReport
    {
        public CachedUmsatzNachReisedatumMonat()
        {
        }

        /// <summary>
        /// Always true; the empty setter discards any assignment.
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
        /// Always false; writes through the setter are ignored.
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
        /// Uses the shared CachedReportConstants.DEFAULT_TIMEOUT, so any change there applies here
        /// without edits to this class.
        /// </summary>
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                TimeSpan result = CachedReportConstants.DEFAULT_TIMEOUT;
                return result;
            }
            set
            {
            }
        }
        /// <summary>
        /// Every call yields a distinct UmsatzNachReisedatumMonat. Site is copied from this
        /// component so both share one container site, or neither has one.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            CrystalDecisions.CrystalReports.Engine.ReportDocument result = new UmsatzNachReisedatumMonat
            {
                Site = Site
            };
            return result;
        }

        /// <summary>
        /// The request is unused, and the result is null in every case.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string result;
            string text = null;
            result = text;
            return result;
        }

        /// <summary>
        /// The unit type's static constructor runs at most once per application domain; this call
        /// makes sure it has finished before this class is used.
        /// </summary>
        static CachedUmsatzNachReisedatumMonat()
        {
            RuntimeHelpers.RunClassConstructor(typeof(UmsatzNachReisedatumMonatUnit.Units.UmsatzNachReisedatumMonatUnit).TypeHandle);
        }
    }

    [TUnitName("UmsatzNachReisedatumMonatUnit")]
    public partial class UmsatzNachReisedatumMonat : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public UmsatzNachReisedatumMonat()
        {
        }
        [Browsable(false)]
        public override string ResourceName
        {
            get
            {
                // A constant file name; the setter's early return makes this property effectively
                // read-only.
                string result = "UmsatzNachReisedatumMonat.rpt";
                return result;
            }
            set
            {
                return;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                // Sections are bound by index, not name: Section3 maps to 0, Section1 to 1,
                // Section6 to 2, Section8 to 3, Section5 to 4, Section7 to 6, Section4 to 7 and
                // Section2 to 8.
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[0];
                return result;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[1];
                return result;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section6
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[2];
                return result;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section8
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[3];
                return result;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[4];
                return result;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                // Index 5 is skipped here, because Section7 takes index 6; index 5 belongs to
                // Section9, declared further down.
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[6];
                return result;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[7];
                return result;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                // Section2 uses index 8, the highest here, so the report must define at least nine
                // sections in this order.
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[8];
                return result;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section9
        {
            get
            {
                // Section9 is declared last but reads index 5, so declaration order is not section
                // order.
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[5];
                return result;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Von
        {
            get
            {
                // Parameter_Von is parameter field 0 and Parameter_Bis is field 1. Reordering the
                // parameters in the report file swaps what they return.
                IParameterField result = DataDefinition.ParameterFields[0];
                return result;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Bis
        {
            get
            {
                IParameterField result = DataDefinition.ParameterFields[1];
                return result;
            }
        }

        /// <summary>
        /// Runs the same unit initialization as the cached component, so constructing the report
        /// directly still triggers it.
        /// </summary>
        static UmsatzNachReisedatumMonat()
        {
            RuntimeHelpers.RunClassConstructor(typeof(UmsatzNachReisedatumMonatUnit.Units.UmsatzNachReisedatumMonatUnit).TypeHandle);
        }
    }
}
