/*
 * Component that hands SummenSaldenlisteAb2007 to a Crystal report cache through ICachedReport. It
 * reports itself as cacheable, does not share database logon info, and uses the default timeout.
 * Setters on all three properties are ignored. CreateReport builds a fresh report per call, and
 * the custom cache key is always null.
 */
using Borland.Delphi;
using Borland.Vcl;
using SummenSaldenlisteAb2007Unit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace SummenSaldenlisteAb2007Unit
{
    [global::Borland.Delphi.TUnitNameAttribute("SummenSaldenlisteAb2007Unit")]
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedSummenSaldenlisteAb2007 : Component, ICachedReport
    {
        public CachedSummenSaldenlisteAb2007()
        {
        }

        public virtual bool IsCacheable
        {
            get { bool __ref__return_valueget_IsCacheable = true; return __ref__return_valueget_IsCacheable; }
            // The setter body is empty, so the getter's true can't be overridden by assignment.
            set
            {
            }
        }

        public virtual bool ShareDBLogonInfo
        {
            get { bool __ref__return_valueget_ShareDBLogonInfo = false; return __ref__return_valueget_ShareDBLogonInfo; }
            set
            {
            }
        }

        public virtual TimeSpan CacheTimeOut
        {
            // DEFAULT_TIMEOUT is read on every get, and a value assigned to the property is
            // dropped.
            get { TimeSpan __ref__return_valueget_CacheTimeOut = CachedReportConstants.DEFAULT_TIMEOUT; return __ref__return_valueget_CacheTimeOut; }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            SummenSaldenlisteAb2007 o = new SummenSaldenlisteAb2007();
            // A new SummenSaldenlisteAb2007 is created on each call and placed in this component's
            // Site, which may be null.
            o.Site = Site;
            ReportDocument __ref__CreateReport = o;
            return __ref__CreateReport;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string __ref__GetCustomizedCacheKey;
            // The request argument is ignored, and null is returned for every request.
            string Result = null;
            __ref__GetCustomizedCacheKey = Result;
            return __ref__GetCustomizedCacheKey;
        }
    }
}
