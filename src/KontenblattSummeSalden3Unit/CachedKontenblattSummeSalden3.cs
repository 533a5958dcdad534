/*
 * Wraps the KontenblattSummeSalden3 report as a component that implements Crystal's ICachedReport,
 * so a report cache can ask whether and how long to cache it and can have it build report
 * instances. Every property returns a fixed value and ignores assignments. CreateReport makes a
 * new report on each call, and GetCustomizedCacheKey yields null for any request.
 */
using Borland.Delphi;
using Borland.Vcl;
using KontenblattSummeSalden3Unit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace KontenblattSummeSalden3Unit
{
    [global::Borland.Delphi.TUnitNameAttribute("KontenblattSummeSalden3Unit")]
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedKontenblattSummeSalden3 : Component, ICachedReport
    {
        public CachedKontenblattSummeSalden3()
        {
        }

        public virtual bool IsCacheable
        {
            get { bool __ref__return_valueget_IsCacheable = true; return __ref__return_valueget_IsCacheable; }
            // Assignments are discarded, so IsCacheable always reads true whatever is set.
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
            // The timeout comes from the shared CachedReportConstants.DEFAULT_TIMEOUT rather than
            // a value kept by this component.
            get { TimeSpan __ref__return_valueget_CacheTimeOut = CachedReportConstants.DEFAULT_TIMEOUT; return __ref__return_valueget_CacheTimeOut; }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            KontenblattSummeSalden3 o = new KontenblattSummeSalden3();
            // The new report gets this component's Site, so it is sited in the same container; an
            // unsited component passes null.
            o.Site = Site;
            ReportDocument __ref__CreateReport = o;
            return __ref__CreateReport;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The request is never consulted, so every call returns null.
            string __ref__GetCustomizedCacheKey;
            string Result = null;
            __ref__GetCustomizedCacheKey = Result;
            return __ref__GetCustomizedCacheKey;
        }
    }
}
