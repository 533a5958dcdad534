/*
 * Provides a cache-aware factory and a typed report class for the
 * VorgaengeBuchungsartenNachBuchungsdatum_V layout, loaded from an embedded .rpt resource. Through
 * ICachedReport, CachedVorgaengeBuchungsartenNachBuchungsdatum_V reports a fixed cache policy,
 * returns a null custom key, and builds fresh VorgaengeBuchungsartenNachBuchungsdatum_V documents
 * on demand. The report class maps five sections and three parameter fields to positional lookups
 * in the loaded definition. Before either class is first used, its static constructor forces the
 * Units type of this namespace to initialize.
 */
namespace VorgaengeBuchungsartenNachBuchungsdatum_VUnit
{
    using System;
    using Borland.Delphi;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.Runtime.CompilerServices;
    
    
    #region Implementation Statement
    #endregion
    
    /// <summary>
    /// Each ICachedReport property has a getter with a fixed value and an empty setter, so
    /// configuring the component from outside changes nothing.
    /// </summary>
    [TUnitName("VorgaengeBuchungsartenNachBuchungsdatum_VUnit")]
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedVorgaengeBuchungsartenNachBuchungsdatum_V : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        
        
        public CachedVorgaengeBuchungsartenNachBuchungsdatum_V()
        {
        }
        
        /// <summary>
        /// Returns true on every read; assignments are discarded, so the report stays cacheable.
        /// </summary>
        public virtual bool IsCacheable
        {
            get
            {
                bool Result = true;
                return Result;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Returns false on every read; setting it to true is ignored, and the next read gives
        /// false again.
        /// </summary>
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                bool Result = false;
                return Result;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Returns the library constant CachedReportConstants.DEFAULT_TIMEOUT on each read without
        /// storing it; the setter drops the value.
        /// </summary>
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                TimeSpan Result = global::CrystalDecisions.ReportSource.CachedReportConstants.@DEFAULT_TIMEOUT;
                return Result;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Each call constructs a separate report instance, so two calls give two independent
        /// documents whose parameters and sections do not affect each other.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument Result = default(ReportDocument);
            VorgaengeBuchungsartenNachBuchungsdatum_V rpt = default(VorgaengeBuchungsartenNachBuchungsdatum_V);
            rpt = new VorgaengeBuchungsartenNachBuchungsdatum_V();
            // The new report receives this component's Site before it is returned, so it shares
            // the component's container context, or gets null if the component is unsited.
            rpt.Site = this.Site;
            Result = rpt;
            return Result;
        }
        
        /// <summary>
        /// The request argument is not used, so the result is null no matter which request comes
        /// in.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            string Result = null;
            string key = null;
            // This is just the default key that will be used unless this method is overridden.
            key = null;
            Result = key;
            return Result;
        }
        
        static CachedVorgaengeBuchungsartenNachBuchungsdatum_V()
        {
            // RunClassConstructor runs the static initializer of this namespace's Units type if it
            // has not already run, before any member of this class is used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VorgaengeBuchungsartenNachBuchungsdatum_VUnit.Units.VorgaengeBuchungsartenNachBuchungsdatum_VUnit).TypeHandle);
        }
    }
    
    /// <summary>
    /// All section and parameter accessors read by position from the loaded report, so their
    /// correctness depends on the .rpt keeping the same order.
    /// </summary>
    [TUnitName("VorgaengeBuchungsartenNachBuchungsdatum_VUnit")]
    public class VorgaengeBuchungsartenNachBuchungsdatum_V : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        
        public VorgaengeBuchungsartenNachBuchungsdatum_V()
        {
        }
        
        /// <summary>
        /// ReportClass uses this resource name to locate the embedded .rpt; it differs from the
        /// non-_V report only by the _V suffix. Writes are discarded.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                string Result = "VorgaengeBuchungsartenNachBuchungsdatum_V.rpt";
                return Result;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// The names run 3, 1, 5, 4, 2 across indices 0 to 4, so Section3 is the first section in
        /// the definition, not the third.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section Result = null;
                Result = base.ReportDefinition.Sections[0];
                return Result;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section Result = null;
                Result = base.ReportDefinition.Sections[1];
                return Result;
            }
        }
        
        /// <summary>
        /// Section5 sits at index 2, the middle of the five sections.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section Result = null;
                Result = base.ReportDefinition.Sections[2];
                return Result;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section Result = null;
                Result = base.ReportDefinition.Sections[3];
                return Result;
            }
        }
        
        /// <summary>
        /// Section2 is at index 4, the last position, despite its number.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section Result = null;
                Result = base.ReportDefinition.Sections[4];
                return Result;
            }
        }
        
        /// <summary>
        /// Positional parameter lookup: Von at 0, Bis at 1, Buchungsart at 2 in
        /// DataDefinition.ParameterFields. Browsable(false) and hidden serialization keep these out
        /// of designers.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Von
        {
            get
            {
                CrystalDecisions.Shared.IParameterField Result = null;
                Result = base.DataDefinition.ParameterFields[0];
                return Result;
            }
        }
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Bis
        {
            get
            {
                CrystalDecisions.Shared.IParameterField Result = null;
                Result = base.DataDefinition.ParameterFields[1];
                return Result;
            }
        }
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Buchungsart
        {
            get
            {
                CrystalDecisions.Shared.IParameterField Result = null;
                Result = base.DataDefinition.ParameterFields[2];
                return Result;
            }
        }
        
        /// <summary>
        /// This mirrors the cached component's static constructor, so the Units type initializes
        /// before whichever class is used first.
        /// </summary>
        static VorgaengeBuchungsartenNachBuchungsdatum_V()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VorgaengeBuchungsartenNachBuchungsdatum_VUnit.Units.VorgaengeBuchungsartenNachBuchungsdatum_VUnit).TypeHandle);
        }
    }
}
