/*
 * Pairs a cache-aware factory component with a typed report class for one Crystal Reports layout
 * held in an embedded .rpt resource. The caching layer queries
 * CachedVorgaengeBuchungsartenNachBuchungsdatum through ICachedReport for its cache policy and
 * key, and calls CreateReport to obtain a VorgaengeBuchungsartenNachBuchungsdatum document. That
 * report class exposes five sections and three parameter fields (Von, Bis, Buchungsart) by fixed
 * position, so callers can fill the parameters before the report runs. Both classes make the
 * runtime initialize the same Units type before their own first use.
 */
namespace VorgaengeBuchungsartenNachBuchungsdatumUnit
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
    /// Every setter here is empty, so the cache policy is fixed by the getters: cacheable, no
    /// shared database logon, and the library's default timeout.
    /// </summary>
    [TUnitName("VorgaengeBuchungsartenNachBuchungsdatumUnit")]
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedVorgaengeBuchungsartenNachBuchungsdatum : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {

        
        public CachedVorgaengeBuchungsartenNachBuchungsdatum()
        {
        }
        
        /// <summary>
        /// The getter returns true on every read; after IsCacheable = false, a read still gives
        /// true.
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
        /// The getter returns false on every read, and the empty setter discards assignments as
        /// with IsCacheable.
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
        /// Reads CachedReportConstants.DEFAULT_TIMEOUT on each call and stores nothing, so
        /// assigning a TimeSpan has no effect.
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
        /// Builds a new report object on every call rather than reusing one, and returns it typed
        /// as ReportDocument, which ReportClass derives from.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument Result = default(ReportDocument);
            VorgaengeBuchungsartenNachBuchungsdatum rpt = default(VorgaengeBuchungsartenNachBuchungsdatum);
            rpt = new VorgaengeBuchungsartenNachBuchungsdatum();
            // Passing this component's Site on means the report is already sited when the caller
            // first uses it; an unsited component yields a report whose Site is null.
            rpt.Site = this.Site;
            Result = rpt;
            return Result;
        }
        
        /// <summary>
        /// The request argument is never read, so this method returns null for every request.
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
        
        static CachedVorgaengeBuchungsartenNachBuchungsdatum()
        {
            // RunClassConstructor makes the runtime run the Units type's static initializer, if it
            // has not run yet, before any member of this class is used; type initializers run at
            // most once.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VorgaengeBuchungsartenNachBuchungsdatumUnit.Units.VorgaengeBuchungsartenNachBuchungsdatumUnit).TypeHandle);
        }
    }
    
    /// <summary>
    /// Each accessor below looks up the loaded definition by position, so a reordered section or
    /// parameter list in the .rpt would silently change which object each property returns.
    /// </summary>
    [TUnitName("VorgaengeBuchungsartenNachBuchungsdatumUnit")]
    public class VorgaengeBuchungsartenNachBuchungsdatum : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        
        public VorgaengeBuchungsartenNachBuchungsdatum()
        {
        }
        
        /// <summary>
        /// ReportClass uses this name to find the embedded .rpt it loads; Browsable(false) hides it
        /// from the property grid, and the setter discards assignments.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                string Result = "VorgaengeBuchungsartenNachBuchungsdatum.rpt";
                return Result;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Section numbers do not follow index order: indices 0 to 4 hold Section3, 1, 5, 4, 2, so
        /// trust the index in each getter, not the number in the name.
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
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section Result = null;
                Result = base.ReportDefinition.Sections[1];
                return Result;
            }
        }
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section Result = null;
                Result = base.ReportDefinition.Sections[2];
                return Result;
            }
        }
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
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
        /// Section2 is the last position, index 4, even though its name suggests the second.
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
        /// Parameters are fetched by position in DataDefinition.ParameterFields: Von at 0, Bis at
        /// 1, Buchungsart at 2. Hidden serialization keeps designers from writing these lookups
        /// into initialization code.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Von
        {
            get
            {
                CrystalDecisions.Shared.IParameterField Result = null;
                Result = base.DataDefinition.ParameterFields[0];
                return Result;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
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
        /// This is the same initializer dependency as the cached component, so whichever class is
        /// touched first, the Units type is initialized before it.
        /// </summary>
        static VorgaengeBuchungsartenNachBuchungsdatum()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VorgaengeBuchungsartenNachBuchungsdatumUnit.Units.VorgaengeBuchungsartenNachBuchungsdatumUnit).TypeHandle);
        }
    }
}
