/*
 * Binds a Crystal Reports layout stored as an embedded .rpt to typed code and to the report cache.
 * The Cached class reports fixed cache settings through ICachedReport. CreateReport builds a new
 * report object each time and gives it this component's Site. The report class reaches seven
 * layout sections and three parameters purely by index. Both classes' static constructors make the
 * unit class's type initializer run before their own use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

using Borland.Delphi;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace BudgetierungEingabedatumMitarbeiterUnit
{
    using BudgetierungEingabedatumMitarbeiterUnit.Units;

    [TUnitName("BudgetierungEingabedatumMitarbeiterUnit")]
    [ToolboxBitmap(typeof (ExportOptions), "report.bmp")]
    public partial class CachedBudgetierungEingabedatumMitarbeiter : Component, ICachedReport
    {
        /// <summary>
        /// Runs the unit class's static initializer before this class is first used, so the order
        /// does not depend on which type the caller touches first.
        /// </summary>
        static CachedBudgetierungEingabedatumMitarbeiter()
        {
            RuntimeHelpers.RunClassConstructor(typeof (BudgetierungEingabedatumMitarbeiterUnit).TypeHandle);
        }

        public CachedBudgetierungEingabedatumMitarbeiter()
        {
        }

        /// <summary>
        /// Caching is always on; the setter ignores whatever is assigned.
        /// </summary>
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Always false; assignments are ignored, so this report never asks to share database logon
        /// information.
        /// </summary>
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Taken from the shared default constant, so a change there changes this report too;
        /// values assigned here are dropped.
        /// </summary>
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Returns a separate report object per call; copying Site gives it the same container and
        /// services as this component.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            var temp = new BudgetierungEingabedatumMitarbeiter();
            temp.Site = Site;
            return temp;
        }

        /// <summary>
        /// No request-specific key is built: every RequestContext yields null.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }

    [TUnitName("BudgetierungEingabedatumMitarbeiterUnit")]
    public partial class BudgetierungEingabedatumMitarbeiter : ReportClass
    {
        static BudgetierungEingabedatumMitarbeiter()
        {
            RuntimeHelpers.RunClassConstructor(typeof (BudgetierungEingabedatumMitarbeiterUnit).TypeHandle);
        }

        public BudgetierungEingabedatumMitarbeiter()
        {
        }

        /// <summary>
        /// ReportClass finds the layout by this name among the embedded resources, so renaming the
        /// .rpt requires changing this string; the setter does nothing.
        /// </summary>
        [Browsable(false)]
        public override string ResourceName
        {
            get { return "BudgetierungEingabedatumMitarbeiter.rpt"; }
            set { }
        }

        /// <summary>
        /// Sections resolve by position in ReportDefinition.Sections: Section3 is index 0, Section7
        /// is index 4 and Section2 is index 6. Changing the section count or order in the .rpt
        /// changes these results or makes an index throw. The attributes hide the property from the
        /// property grid and from designer serialization.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section6
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section7
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[6]; }
        }

        /// <summary>
        /// Parameters are fetched by position: KundeSeitVon is 0, KundeSeitBis is 1 and Mitarbeiter
        /// is 2, so the .rpt must keep that order for values to reach the intended parameter.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_KundeSeitVon
        {
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_KundeSeitBis
        {
            get { return DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Mitarbeiter
        {
            get { return DataDefinition.ParameterFields[2]; }
        }
    }
}
