/*
 * Defines the Crystal Reports class for VorgaengeKundenVeranstalterzahlung.rpt along with a
 * component that hands out instances of it for report caching. The cached component answers every
 * ICachedReport query with a constant, and its CreateReport makes a new report that carries the
 * component's Site. The report class exposes nine sections and three parameter fields as
 * properties that index into the loaded definition by position. Before either class is used, its
 * static constructor runs the class constructor of Units.VorgaengeKundenVeranstalterzahlungUnit.
 */
using Borland.Delphi;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace VorgaengeKundenVeranstalterzahlungUnit
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    [TUnitName("VorgaengeKundenVeranstalterzahlungUnit")]
    public class CachedVorgaengeKundenVeranstalterzahlung : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedVorgaengeKundenVeranstalterzahlung()
        {

        }
        /// <summary>
        /// Reads true no matter what is assigned, since the setter is empty.
        /// </summary>
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        /// <summary>
        /// Reads false no matter what is assigned.
        /// </summary>
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        /// <summary>
        /// Uses the library-wide default timeout. A value assigned here is discarded.
        /// </summary>
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        /// <summary>
        /// Builds a separate report object for each call, so callers do not share one instance. The
        /// component's Site, or null if it has none, is passed on to the report.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument result = new VorgaengeKundenVeranstalterzahlung
            {
                Site = Site
            };

            return result;
        }
        /// <summary>
        /// Gives a null key for every request and never reads the request argument.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string result = null;
            return result;
        }
        /// <summary>
        /// Forces the unit type's static initializer to run once before this class is first used.
        /// </summary>
        static CachedVorgaengeKundenVeranstalterzahlung()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.VorgaengeKundenVeranstalterzahlungUnit).TypeHandle);
        }
    }
}


namespace VorgaengeKundenVeranstalterzahlungUnit
{
    [TUnitName("VorgaengeKundenVeranstalterzahlungUnit")]
    public class VorgaengeKundenVeranstalterzahlung : ReportClass
    {
        public VorgaengeKundenVeranstalterzahlung()
        {

        }
        /// <summary>
        /// Section names and indexes differ: Section3 is 0, Section1 is 1, Section6 is 2, Section8
        /// is 3, Section5 is 4, Section9 is 5, Section7 is 6, Section4 is 7 and Section2 is 8. Each
        /// index has to follow the section order in the report file.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 => ReportDefinition.Sections[0];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 => ReportDefinition.Sections[1];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section6 => ReportDefinition.Sections[2];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section8 => ReportDefinition.Sections[3];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5 => ReportDefinition.Sections[4];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section9 => ReportDefinition.Sections[5];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section7 => ReportDefinition.Sections[6];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 => ReportDefinition.Sections[7];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 => ReportDefinition.Sections[8];

        /// <summary>
        /// The fixed resource name of the embedded layout. The setter keeps it from being changed.
        /// </summary>
        [Browsable(false)]
        public override string ResourceName
        {
            get
            {
                string result = "VorgaengeKundenVeranstalterzahlung.rpt";
                return result;
            }
            set
            {
            }
        }
        /// <summary>
        /// Parameters are read by position: Von is 0, Bis 1 and Auswertung 2. Reordering the
        /// parameters in the report file changes which field each property returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Von => DataDefinition.ParameterFields[0];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Bis => DataDefinition.ParameterFields[1];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Auswertung => DataDefinition.ParameterFields[2];

        /// <summary>
        /// Runs the same unit initialization as the cached component, so the first access to either
        /// class triggers it.
        /// </summary>
        static VorgaengeKundenVeranstalterzahlung()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.VorgaengeKundenVeranstalterzahlungUnit).TypeHandle);
        }
    }
}
