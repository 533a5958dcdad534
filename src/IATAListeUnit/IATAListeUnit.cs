/*
 * Pairs a Crystal Reports report class, IATAListe, with CachedIATAListe, an ICachedReport
 * component that produces it. The component returns fixed cache settings and builds a fresh
 * IATAListe on each CreateReport call, passing on its own Site. IATAListe names its report
 * resource and exposes the report's sections and two parameter fields through properties that read
 * the underlying definitions by position. Both classes run the static constructor of
 * IATAListeUnit.Units.IATAListeUnit before first use.
 */
using Borland.Delphi;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace IATAListeUnit
{
    [TUnitName("IATAListeUnit")]
    public partial class CachedIATAListe : Component, ICachedReport
    {
        public CachedIATAListe()
        {
        }

        /// <summary>
        /// Always true; the setter discards any assigned value, so callers cannot turn caching off
        /// through this property.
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
        /// Always false, and read-only in effect, because the setter body is empty.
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
        /// Returns the shared CachedReportConstants.DEFAULT_TIMEOUT rather than a value of its own,
        /// so changing that constant changes the timeout reported here.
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
        /// Builds a new IATAListe on every call, so two callers never receive the same instance
        /// from this method. Copying Site attaches the report to the same container site as this
        /// component; if the component is unsited, the report is unsited too.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            CrystalDecisions.CrystalReports.Engine.ReportDocument result = new IATAListe
            {
                Site = Site
            };
            return result;
        }

        /// <summary>
        /// Returns null for every request; the request argument is never read.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string result;
            string text = null;
            result = text;
            return result;
        }

        /// <summary>
        /// RunClassConstructor runs the unit type's static constructor at most once per application
        /// domain, so it has finished before any member of this class is used.
        /// </summary>
        static CachedIATAListe()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IATAListeUnit.Units.IATAListeUnit).TypeHandle);
        }
    }
    [TUnitName("IATAListeUnit")]
    public partial class IATAListe : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public IATAListe()
        {
        }
        [Browsable(false)]
        public override string ResourceName
        {
            get
            {
                // Only the bare file name is returned. The setter ignores assignments, so this
                // report cannot be pointed at another resource.
                string result = "IATAListe.rpt";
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
                // Sections are fetched by position, not by name: Section3 is index 0, Section1 is
                // 1, Section6 is 2, Section5 is 3, Section7 is 4, Section4 is 5 and Section2 is 6.
                // Reordering sections in the .rpt changes which section each property returns.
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
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section6
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[2];
                return result;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[3];
                return result;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[4];
                return result;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[5];
                return result;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ReportDefinition.Sections[6];
                return result;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Von
        {
            get
            {
                // Parameter_Von is parameter field 0 and Parameter_Bis is field 1. Both depend on
                // the order in which parameters are defined in the report file.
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
        /// Runs the same unit initialization as the cached component, so constructing IATAListe
        /// directly still triggers it.
        /// </summary>
        static IATAListe()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IATAListeUnit.Units.IATAListeUnit).TypeHandle);
        }
    }
}
