/*
 * Gives typed and cacheable access to an embedded Crystal Reports layout. The Cached class
 * implements ICachedReport with constant answers. Its CreateReport returns a new report object
 * that shares this component's Site. The report class exposes five layout sections and two
 * parameters by fixed index. Static constructors in both classes first run the unit class's type
 * initializer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

using Borland.Delphi;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace BudgetierungEingabedatumUnit
{
    using BudgetierungEingabedatumUnit.Units;

    [TUnitName("BudgetierungEingabedatumUnit")]
    [ToolboxBitmap(typeof (ExportOptions), "report.bmp")]
    public partial class CachedBudgetierungEingabedatum : Component, ICachedReport
    {
        /// <summary>
        /// Makes sure the unit class's static setup has run before this component is used.
        /// </summary>
        static CachedBudgetierungEingabedatum()
        {
            RuntimeHelpers.RunClassConstructor(typeof (BudgetierungEingabedatumUnit).TypeHandle);
        }

        public CachedBudgetierungEingabedatum()
        {
        }

        /// <summary>
        /// Always true, whatever is assigned through the empty setter.
        /// </summary>
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Returns the shared default timeout; setting a value has no effect.
        /// </summary>
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// New report per call; Site is copied so the report lives in the same container as this
        /// component.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            var temp = new BudgetierungEingabedatum();
            temp.Site = Site;
            return temp;
        }

        /// <summary>
        /// Always null, so the RequestContext never contributes a custom cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }

    [TUnitName("BudgetierungEingabedatumUnit")]
    public partial class BudgetierungEingabedatum : ReportClass
    {
        static BudgetierungEingabedatum()
        {
            RuntimeHelpers.RunClassConstructor(typeof (BudgetierungEingabedatumUnit).TypeHandle);
        }

        public BudgetierungEingabedatum()
        {
        }

        /// <summary>
        /// Must match the embedded layout's name, which ReportClass uses to load it; assignments
        /// are ignored.
        /// </summary>
        [Browsable(false)]
        public override string ResourceName
        {
            get { return "BudgetierungEingabedatum.rpt"; }
            set { }
        }

        /// <summary>
        /// This layout has five sections, indexed 0 to 4: Section3 is 0, Section5 is 2 and Section2
        /// is 4. The names do not follow that order, so check the index rather than the name before
        /// editing. Reordering the .rpt's sections changes what each property returns.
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
        public Section Section5
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[4]; }
        }

        /// <summary>
        /// KundeSeitVon is parameter 0 and KundeSeitBis is parameter 1; the lookup is positional,
        /// so it relies on the .rpt keeping that order.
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
    }
}
