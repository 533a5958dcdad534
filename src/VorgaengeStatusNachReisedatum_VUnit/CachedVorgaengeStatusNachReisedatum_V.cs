/*
 * Supplies only the cache-aware factory for the VorgaengeStatusNachReisedatum_V report: through
 * ICachedReport it reports cacheable true, no shared database logon, the library's default timeout
 * and a null custom key, each fixed because the setters are empty. CreateReport builds a new
 * VorgaengeStatusNachReisedatum_V per call and passes it this component's Site. The static
 * constructor makes the runtime initialize this namespace's Units type before the class is first
 * used.
 */
namespace VorgaengeStatusNachReisedatum_VUnit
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
    
    [TUnitName("VorgaengeStatusNachReisedatum_VUnit")]
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedVorgaengeStatusNachReisedatum_V : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        
        
        public CachedVorgaengeStatusNachReisedatum_V()
        {
        }
        
        /// <summary>
        /// Reads return true; assignments are discarded.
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
        /// Reads return false; assignments are discarded.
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
        /// Each call returns a separate report instance typed as ReportDocument, sited like this
        /// component.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument Result = default(ReportDocument);
            VorgaengeStatusNachReisedatum_V rpt = default(VorgaengeStatusNachReisedatum_V);
            rpt = new VorgaengeStatusNachReisedatum_V();
            rpt.Site = this.Site;
            Result = rpt;
            return Result;
        }
        
        /// <summary>
        /// The request is not read, so the result is null for any request.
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
        
        static CachedVorgaengeStatusNachReisedatum_V()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VorgaengeStatusNachReisedatum_VUnit.Units.VorgaengeStatusNachReisedatum_VUnit).TypeHandle);
        }
    }
}
