/*
 * Provides OPBarverkauf.rpt as a typed ReportClass, together with a component that creates fresh
 * instances of it for report caching. CachedOPBarverkauf answers the ICachedReport queries with
 * constants and builds each OPBarverkauf with its own Site. The report class maps five sections
 * and three parameters to fixed positions in the loaded definition. Both static constructors first
 * run the class constructor of Units.OPBarverkaufUnit.
 */
using Borland.Delphi;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace OPBarverkaufUnit
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    [TUnitName("OPBarverkaufUnit")]
    public class CachedOPBarverkauf : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedOPBarverkauf()
        {

        }
        /// <summary>
        /// Always true, because the setter drops every assigned value.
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
        /// Returns the library's default timeout constant, and the setter does nothing.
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
        /// Returns a new OPBarverkauf on every call, with this component's Site, which is null when
        /// the component is not sited.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument result = new OPBarverkauf
            {
                Site = Site
            };

            return result;
        }
        /// <summary>
        /// Supplies no custom key and returns null for any request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string result = null;
            return result;
        }
        /// <summary>
        /// Makes sure the static initialization of Units.OPBarverkaufUnit has run before this type
        /// is used.
        /// </summary>
        static CachedOPBarverkauf()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.OPBarverkaufUnit).TypeHandle);
        }
    }
}


namespace OPBarverkaufUnit
{
    [TUnitName("OPBarverkaufUnit")]
    public class OPBarverkauf : ReportClass
    {
        public OPBarverkauf()
        {

        }
        /// <summary>
        /// Positions 0 through 4 map to Section3, Section1, Section5, Section4 and Section2 in that
        /// order. Keep these indexes in line with the report file whenever its sections change.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 => ReportDefinition.Sections[0];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 => ReportDefinition.Sections[1];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 => ReportDefinition.Sections[2];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 => ReportDefinition.Sections[3];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 => ReportDefinition.Sections[4];

        /// <summary>
        /// Names the embedded layout this class loads. Assignments are ignored.
        /// </summary>
        [Browsable(false)]
        public override string ResourceName
        {
            get
            {
                string result = "OPBarverkauf.rpt";
                return result;
            }
            set
            {
            }
        }
        /// <summary>
        /// Parameters are read by position: Anzeige is 0, Von 1 and Bis 2.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Anzeige => DataDefinition.ParameterFields[0];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Von => DataDefinition.ParameterFields[1];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Bis => DataDefinition.ParameterFields[2];

        static OPBarverkauf()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.OPBarverkaufUnit).TypeHandle);
        }
    }
}
