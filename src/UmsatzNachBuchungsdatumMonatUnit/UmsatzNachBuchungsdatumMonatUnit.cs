/*
 * Declares the UmsatzNachBuchungsdatumMonat Crystal Reports class and
 * CachedUmsatzNachBuchungsdatumMonat, the ICachedReport component that creates it. The component
 * returns fixed settings: cacheable, no shared logon info, the shared default timeout and a null
 * custom key. It constructs a new report on each CreateReport call and hands over its own Site.
 * The report class names its .rpt resource and exposes nine sections and two parameter fields by
 * position in its definitions. Both types force the unit class's static constructor to run first.
 */
using Borland.Delphi;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace UmsatzNachBuchungsdatumMonatUnit
{
    [TUnitName("UmsatzNachBuchungsdatumMonatUnit")]
    public partial class CachedUmsatzNachBuchungsdatumMonat : Component, ICachedReport
    {
        public CachedUmsatzNachBuchungsdatumMonat()
        {
        }

        /// <summary>
        /// Fixed at true; assigning a value has no effect because the setter is empty.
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
        /// Fixed at false; the empty setter ignores writes.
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
        /// Reads the shared CachedReportConstants.DEFAULT_TIMEOUT on every get, so this report
        /// cannot have a timeout of its own.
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
        /// Creates a new UmsatzNachBuchungsdatumMonat per call, so instances are never reused
        /// through this method. The report inherits this component's Site, which may be null if the
        /// component is unsited.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            CrystalDecisions.CrystalReports.Engine.ReportDocument result = new UmsatzNachBuchungsdatumMonat
            {
                Site = Site
            };
            return result;
        }

        /// <summary>
        /// Null is returned for every request, and the request is not inspected.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string result;
            string text = null;
            result = text;
            return result;
        }

        /// <summary>
        /// RunClassConstructor runs the unit type's static constructor at most once, so it is
        /// complete before members of this class execute.
        /// </summary>
        static CachedUmsatzNachBuchungsdatumMonat()
        {
            RuntimeHelpers.RunClassConstructor(typeof(UmsatzNachBuchungsdatumMonatUnit.Units.UmsatzNachBuchungsdatumMonatUnit).TypeHandle);
        }
    }
    [TUnitName("UmsatzNachBuchungsdatumMonatUnit")]
    public partial class UmsatzNachBuchungsdatumMonat : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public UmsatzNachBuchungsdatumMonat()
        {
        }
        [Browsable(false)]
        public override string ResourceName
        {
            get
            {
                // Returns the report file name as a constant. The setter returns immediately, so
                // assignments cannot change it.
                string result = "UmsatzNachBuchungsdatumMonat.rpt";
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
                // Property names do not follow section order: Section3 maps to index 0, Section1
                // to 1, Section6 to 2, Section8 to 3, Section5 to 4, Section9 to 5, Section7 to 6,
                // Section4 to 7 and Section2 to 8.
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
                // Section8 sits at index 3, between Section6 and Section5. It is bound by position
                // only, so inserting or removing a section in the .rpt shifts it.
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
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section9
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[5];
                return result;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[6];
                return result;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
                // The highest index used here is 8, so all nine properties depend on the report
                // defining at least nine sections in this order.
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[8];
                return result;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Von
        {
            get
            {
                // Parameter_Von reads parameter field 0 and Parameter_Bis reads field 1, both by
                // position in DataDefinition.
                IParameterField result = DataDefinition.ParameterFields[0];
                return result;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Bis
        {
            get
            {
                IParameterField result = DataDefinition.ParameterFields[1];
                return result;
            }
        }

        /// <summary>
        /// Repeats the unit initialization so that creating the report directly, without the cached
        /// component, still triggers it.
        /// </summary>
        static UmsatzNachBuchungsdatumMonat()
        {
            RuntimeHelpers.RunClassConstructor(typeof(UmsatzNachBuchungsdatumMonatUnit.Units.UmsatzNachBuchungsdatumMonatUnit).TypeHandle);
        }
    }
}
