/*
 * Exposes ZahlungenVorgang_3 to a Crystal report cache through ICachedReport. The three properties
 * return constant answers: cacheable, no shared database logon, and the default timeout. Each
 * setter discards its value. CreateReport returns a new report instance on every call, and the
 * customized cache key is null regardless of the request.
 */
using Borland.Delphi;
using Borland.Vcl;
using ZahlungenVorgang_3Unit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace ZahlungenVorgang_3Unit
{
    [global::Borland.Delphi.TUnitNameAttribute("ZahlungenVorgang_3Unit")]
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedZahlungenVorgang_3 : Component, ICachedReport
    {
        public CachedZahlungenVorgang_3()
        {
        }

        public virtual bool IsCacheable
        {
            // True is returned unconditionally, and the empty setter leaves it unchanged.
            get { bool __ref__return_valueget_IsCacheable = true; return __ref__return_valueget_IsCacheable; }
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
            // The timeout is always CachedReportConstants.DEFAULT_TIMEOUT, and assigned values are
            // dropped.
            get { TimeSpan __ref__return_valueget_CacheTimeOut = CachedReportConstants.DEFAULT_TIMEOUT; return __ref__return_valueget_CacheTimeOut; }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            ZahlungenVorgang_3 o = new ZahlungenVorgang_3();
            // The report takes this component's Site, so it lives in the same container, or has no
            // site if this one has none.
            o.Site = Site;
            ReportDocument __ref__CreateReport = o;
            return __ref__CreateReport;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string __ref__GetCustomizedCacheKey;
            // No part of the request is used, so each call gives null.
            string Result = null;
            __ref__GetCustomizedCacheKey = Result;
            return __ref__GetCustomizedCacheKey;
        }
    }
}
