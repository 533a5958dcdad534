/*
 * Lets the Crystal Reports caching service obtain VorgaengeBuchungsartenNachReisedatum reports.
 * The service reads IsCacheable, ShareDBLogonInfo and CacheTimeOut, then calls CreateReport for
 * each report document it needs. The answers are fixed: caching on, logon sharing off, and the
 * shared default timeout. Every setter throws its value away, so assigning these properties has no
 * effect.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using VorgaengeBuchungsartenNachReisedatumUnit.Units;

namespace VorgaengeBuchungsartenNachReisedatumUnit
{
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    [TUnitName("VorgaengeBuchungsartenNachReisedatumUnit")]
    public partial class CachedVorgaengeBuchungsartenNachReisedatum : Component, ICachedReport
    {

        public CachedVorgaengeBuchungsartenNachReisedatum()
        {
        }

        #region ICachedReport Members
        public virtual bool IsCacheable
        {
            get
            {
                bool result = true;
                result = true;
                return result;
            }
            set
            { }
        }

        public virtual bool ShareDBLogonInfo
        {
            get
            {
                bool result = false;
                result = false;
                return result;
            }
            set
            { }
        }

        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                TimeSpan result = CachedReportConstants.DEFAULT_TIMEOUT;
                result = CachedReportConstants.DEFAULT_TIMEOUT;
                return result;
            }
            set
            { }
        }

        /// <summary>
        /// Builds a new report instance on each call, with parameters not yet set. The instance
        /// gets this component's Site, which is null if the component is not sited.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument result = default(ReportDocument);
            VorgaengeBuchungsartenNachReisedatum reportObject = null;
            reportObject = new VorgaengeBuchungsartenNachReisedatum();
            reportObject.Site = Site;
            result = reportObject;
            return result;
        }

        /// <summary>
        /// Always returns null without looking at the request, so the cache key carries nothing
        /// from the request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string result = default(string);
            string key = null;
            result = key;
            return result;
        }
        #endregion
        /// <summary>
        /// Ensures the unit class's type initializer has run before this component type is first
        /// touched.
        /// </summary>
        static CachedVorgaengeBuchungsartenNachReisedatum()
			{
				RuntimeHelpers.RunClassConstructor(typeof(VorgaengeBuchungsartenNachReisedatumUnit.Units.VorgaengeBuchungsartenNachReisedatumUnit).TypeHandle);
			}
    }
}
