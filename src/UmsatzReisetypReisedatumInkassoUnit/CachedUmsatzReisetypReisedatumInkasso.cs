/*
 * Exposes the UmsatzReisetypReisedatumInkasso report to Crystal's report caching via
 * ICachedReport. Caching reads as enabled, logon sharing as disabled, and the timeout as
 * CachedReportConstants.DEFAULT_TIMEOUT. Assigning any of these three properties has no effect.
 * CreateReport is the only place a report object comes from.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using UmsatzReisetypReisedatumInkassoUnit.Units;

namespace UmsatzReisetypReisedatumInkassoUnit
{
	[TUnitName("UmsatzReisetypReisedatumInkassoUnit")]
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedUmsatzReisetypReisedatumInkasso : Component, ICachedReport
	{
		
		/// <summary>
		/// Triggers the static constructor of Units.UmsatzReisetypReisedatumInkassoUnit ahead of
		/// the first use of this type.
		/// </summary>
		static CachedUmsatzReisetypReisedatumInkasso()
		{
			RuntimeHelpers.RunClassConstructor(typeof(UmsatzReisetypReisedatumInkassoUnit.Units.UmsatzReisetypReisedatumInkassoUnit).TypeHandle);
		}

		
		public CachedUmsatzReisetypReisedatumInkasso() : base()
		{
		}

		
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
				TimeSpan Result = CachedReportConstants.DEFAULT_TIMEOUT;
				return Result;
			}
			set
			{
			}
		}

		
		/// <summary>
		/// Each call yields a separate report instance, sited in the same container as this
		/// component.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			UmsatzReisetypReisedatumInkasso rpt = new UmsatzReisetypReisedatumInkasso();
			rpt.Site = this.Site;
			return rpt;
		}

		
		/// <summary>
		/// Ignores the request and always returns null, so no request-specific cache key is
		/// supplied here.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
