/*
 * A component for report caching that implements ICachedReport and creates ZahlungenVorgang
 * reports. It gives fixed answers for caching, timeout and logon sharing, and its static
 * constructor runs the class constructor of Units.ZahlungenVorgangUnit before first use.
 */
using Borland.Delphi;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace ZahlungenVorgangUnit
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    [TUnitName("ZahlungenVorgangUnit")]
    public class CachedZahlungenVorgang : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedZahlungenVorgang()
        {

        }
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
        /// Returns a new ZahlungenVorgang for each call, carrying this component's Site, which is
        /// null when the component is not sited.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument result = new ZahlungenVorgang
            {
                Site = Site
            };

            return result;
        }
        /// <summary>
        /// Returns null for every request, so no custom cache key is given.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string result = null;
            return result;
        }
        static CachedZahlungenVorgang()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.ZahlungenVorgangUnit).TypeHandle);
        }
    }
}
