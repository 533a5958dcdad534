/*
 * Couples a cache-aware factory with a typed report class for the VorgaengeStatusNachReisedatum
 * layout, stored as an embedded .rpt resource. CachedVorgaengeStatusNachReisedatum answers
 * ICachedReport queries with fixed values and a null custom key, and creates a new
 * VorgaengeStatusNachReisedatum, carrying its own Site, on every CreateReport call. The report
 * class exposes seven sections and four parameter fields (Von, Bis, Status, All), each looked up
 * by fixed position in the loaded definition. Both classes force the Units type of this namespace
 * to initialize before their first use.
 */
namespace VorgaengeStatusNachReisedatumUnit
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
    /// Because every setter is empty, the cache settings cannot be changed through this component:
    /// cacheable is true, database logon sharing is false, and the timeout is the library default.
    /// </summary>
    [TUnitName("VorgaengeStatusNachReisedatumUnit")]
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedVorgaengeStatusNachReisedatum : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {

        
        public CachedVorgaengeStatusNachReisedatum()
        {
        }
        
        /// <summary>
        /// The getter produces true for every read; an assignment of false is silently dropped.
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
        /// The getter produces false for every read; any assigned value is discarded.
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
        /// Yields CachedReportConstants.DEFAULT_TIMEOUT each time it is read; nothing is stored, so
        /// the setter has no effect.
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
        /// A fresh report object is built per call, so callers never share parameter values or
        /// section settings through this factory.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument Result = default(ReportDocument);
            VorgaengeStatusNachReisedatum rpt = default(VorgaengeStatusNachReisedatum);
            rpt = new VorgaengeStatusNachReisedatum();
            // The report inherits this component's Site before being returned, keeping both in the
            // same container; an unsited component yields a report with a null Site.
            rpt.Site = this.Site;
            Result = rpt;
            return Result;
        }
        
        /// <summary>
        /// The request parameter is ignored, so every call returns null regardless of the request.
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
        
        static CachedVorgaengeStatusNachReisedatum()
        {
            // Forces the runtime to run the Units type's static initializer, at most once, before
            // any static or instance member of this class is touched.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VorgaengeStatusNachReisedatumUnit.Units.VorgaengeStatusNachReisedatumUnit).TypeHandle);
        }
    }
    
    /// <summary>
    /// The accessors below use fixed indices into ReportDefinition.Sections and
    /// DataDefinition.ParameterFields; if the .rpt layout changes order, each property returns a
    /// different object without any error here.
    /// </summary>
    [TUnitName("VorgaengeStatusNachReisedatumUnit")]
    public class VorgaengeStatusNachReisedatum : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        
        public VorgaengeStatusNachReisedatum()
        {
        }
        
        /// <summary>
        /// ReportClass loads the embedded report named by this value; Browsable(false) hides it in
        /// the property grid, and writes are ignored.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                string Result = "VorgaengeStatusNachReisedatum.rpt";
                return Result;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// With seven sections the names run 3, 1, 6, 5, 7, 4, 2 over indices 0 to 6, so Section3
        /// is index 0 and Section1 is index 1.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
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
        
        /// <summary>
        /// Section6 is the third section, at index 2.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section6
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
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section Result = null;
                Result = base.ReportDefinition.Sections[3];
                return Result;
            }
        }
        
        /// <summary>
        /// Section7 is at index 4, in the middle of the seven sections, not at the end.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section Result = null;
                Result = base.ReportDefinition.Sections[4];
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
                Result = base.ReportDefinition.Sections[5];
                return Result;
            }
        }
        
        /// <summary>
        /// Section2 is the final section, at index 6, the highest index used.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section Result = null;
                Result = base.ReportDefinition.Sections[6];
                return Result;
            }
        }
        
        /// <summary>
        /// Parameter order in DataDefinition.ParameterFields is Von 0, Bis 1, Status 2, All 3; this
        /// report has one more parameter than the Buchungsarten reports.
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
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Status
        {
            get
            {
                CrystalDecisions.Shared.IParameterField Result = null;
                Result = base.DataDefinition.ParameterFields[2];
                return Result;
            }
        }
        
        /// <summary>
        /// Parameter_All is the fourth parameter, at index 3, the highest parameter index read.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_All
        {
            get
            {
                CrystalDecisions.Shared.IParameterField Result = null;
                Result = base.DataDefinition.ParameterFields[3];
                return Result;
            }
        }
        
        /// <summary>
        /// This is the same initializer dependency as the cached component, so the Units type is
        /// ready whichever class is loaded first.
        /// </summary>
        static VorgaengeStatusNachReisedatum()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VorgaengeStatusNachReisedatumUnit.Units.VorgaengeStatusNachReisedatumUnit).TypeHandle);
        }
    }
}
