/*
 * Defines the Crystal Reports class for Kundenzahlungen2.rpt together with a component that
 * creates instances of it for report caching. CachedKundenzahlungen2 answers the ICachedReport
 * queries with fixed values and builds each new Kundenzahlungen2 with its own Site.
 * Kundenzahlungen2 exposes the report's sections and four parameter fields as typed properties
 * that look them up by position in the loaded definition. The static constructors of both classes
 * first run the class constructor of Units.Kundenzahlungen2Unit.
 */
using Borland.Delphi;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Kundenzahlungen2Unit
{
    [TUnitName("Kundenzahlungen2Unit")]
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedKundenzahlungen2 : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedKundenzahlungen2()
        {

        }
        /// <summary>
        /// Always reads true, even after false has been assigned.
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
        /// Always reads false, and assignments do not change it.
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
        /// Returns the library's default timeout constant for every instance instead of a value set
        /// on this report.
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
        /// Builds a new report on every call and copies this component's Site into it. When the
        /// component is not sited, Site is null, so the report gets a null Site too.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument result = new Kundenzahlungen2
            {
                Site = Site
            };

            return result;
        }
        /// <summary>
        /// Returns null for every request without reading the argument, so this report never
        /// supplies a custom cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string result = null;
            return result;
        }
        /// <summary>
        /// RunClassConstructor runs the unit type's static initializer at most once, so that
        /// initializer has finished before this class is first used.
        /// </summary>
        static CachedKundenzahlungen2()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.Kundenzahlungen2Unit).TypeHandle);
        }
    }
}


namespace Kundenzahlungen2Unit
{
    [TUnitName("Kundenzahlungen2Unit")]
    public class Kundenzahlungen2 : ReportClass
    {
        public Kundenzahlungen2()
        {

        }
        /// <summary>
        /// The section names do not follow the index order: Section3 is at position 0, Section1 at
        /// 1, Section6 at 2 and so on up to Section2 at 10. Each getter reads the definition on
        /// every access, and each index has to match the section order in Kundenzahlungen2.rpt.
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 => ReportDefinition.Sections[4];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section17 => ReportDefinition.Sections[5];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section10 => ReportDefinition.Sections[6];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section9 => ReportDefinition.Sections[7];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section7 => ReportDefinition.Sections[8];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 => ReportDefinition.Sections[9];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 => ReportDefinition.Sections[10];

        /// <summary>
        /// Gives the fixed name of the embedded report layout. The setter ignores assignments, so
        /// the name cannot be changed.
        /// </summary>
        [Browsable(false)]
        public override string ResourceName
        {
            get
            {
                string result = "Kundenzahlungen2.rpt";
                return result;
            }
            set
            {
            }
        }
        /// <summary>
        /// The parameters are read by position: DatumVon is 0, DatumBis 1, KundeNr 2 and Konto 3.
        /// This order has to match the parameter order in the report file.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DatumVon => DataDefinition.ParameterFields[0];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DatumBis => DataDefinition.ParameterFields[1];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_KundeNr => DataDefinition.ParameterFields[2];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Konto => DataDefinition.ParameterFields[3];

        /// <summary>
        /// Does the same unit initialization as the cached component, so either class can be used
        /// first.
        /// </summary>
        static Kundenzahlungen2()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.Kundenzahlungen2Unit).TypeHandle);
        }
    }
}
