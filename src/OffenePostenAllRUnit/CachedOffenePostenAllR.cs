/*
 * Provides CachedOffenePostenAllR, a Component implementing ICachedReport whose fixed answers say
 * the report may be cached, logon data is not shared and the default timeout applies. Each setter
 * discards its value, and CreateReport builds a new OffenePostenAllR that carries this component's
 * Site.
 */
#pragma warning disable 1591

namespace OffenePostenAllRUnit
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using Borland.Delphi.Units;
    
    
    [Borland.Delphi.TUnitName("OffenePostenAllRUnit")]
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedOffenePostenAllR : Component, ICachedReport
    {
        
        public CachedOffenePostenAllR()
        {
        }
        
        public virtual bool IsCacheable
        {
            get
            {
                bool isCacheable = true;
                return isCacheable;
            }
            set
            {
            }
        }
        
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                bool shareDBLogonInfo = false;
                return shareDBLogonInfo;
            }
            set
            {
            }
        }
        
        public virtual global::System.TimeSpan CacheTimeOut
        {
            get
            {
                global::System.TimeSpan cacheTimeOut = CachedReportConstants.DEFAULT_TIMEOUT;
                return cacheTimeOut;
            }
            set
            {
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            // A new report object is built on every call; nothing is reused.
            OffenePostenAllR rpt = new OffenePostenAllR();
            // The created report takes this component's Site, which is null if the component is
            // not sited.
            rpt.Site = this.Site;
            ReportDocument tempVar = rpt;
            return tempVar;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key;
            // Null for every request; the request argument is not read.
            string tempVar = null;
            key = tempVar;
            return key;
        }
    }
}

#pragma warning restore 1591
