/*
 * Gives a report cache a component that produces new SummenSaldenliste reports, with fixed answers
 * for the ICachedReport settings. The static constructor runs the Units.SummenSaldenlisteUnit
 * initializer before this class is first used, and CreateReport passes the component's Site on to
 * each report.
 */
namespace SummenSaldenlisteUnit {

    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    
    
    [TUnitName("SummenSaldenlisteUnit")]
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedSummenSaldenliste : Component, ICachedReport {
        
        public CachedSummenSaldenliste() {
        }
        
        /// <summary>
        /// Always true; an assigned value is dropped.
        /// </summary>
        public virtual bool IsCacheable {
            get {
                bool result = true;
                return result;
            }
            set {
            }
        }
        
        /// <summary>
        /// Always false, so no database logon sharing is requested.
        /// </summary>
        public virtual bool ShareDBLogonInfo {
            get {
                bool result = false;
                return result;
            }
            set {
            }
        }
        
        public virtual TimeSpan CacheTimeOut {
            get {
                TimeSpan result = CachedReportConstants.DEFAULT_TIMEOUT;
                return result;
            }
            set {
            }
        }
        
        /// <summary>
        /// Each call yields a separate instance; none is kept here.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            SummenSaldenliste result = new SummenSaldenliste();
            result.Site = this.Site;
            ReportDocument _result = result;
            return _result;
        }
        
        /// <summary>
        /// Returns null for any request, including a null one, because the argument is never read.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string result;
            string _result = default(string);
            result = _result;
            return result;
        }
        
        static CachedSummenSaldenliste() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.SummenSaldenlisteUnit).TypeHandle);
        }
    }
}
