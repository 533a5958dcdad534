/*
 * Connects the UmsatzServiceentgeltReiseBuchungsdatum report to Crystal's cached report source by
 * implementing ICachedReport. The properties answer with constants: cacheable, no shared database
 * logon, and CachedReportConstants.DEFAULT_TIMEOUT. Values written to them are dropped by the
 * empty setters.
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
using UmsatzServiceentgeltReiseBuchungsdatumUnit.Units;

namespace UmsatzServiceentgeltReiseBuchungsdatumUnit
{
	[TUnitName("UmsatzServiceentgeltReiseBuchungsdatumUnit")]
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedUmsatzServiceentgeltReiseBuchungsdatum : Component, ICachedReport
	{
		
		/// <summary>
		/// Runs the static constructor of Units.UmsatzServiceentgeltReiseBuchungsdatumUnit before
		/// this type is first used.
		/// </summary>
		static CachedUmsatzServiceentgeltReiseBuchungsdatum()
		{
			RuntimeHelpers.RunClassConstructor(typeof(UmsatzServiceentgeltReiseBuchungsdatumUnit.Units.UmsatzServiceentgeltReiseBuchungsdatumUnit).TypeHandle);
		}

		
		public CachedUmsatzServiceentgeltReiseBuchungsdatum() : base()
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
		/// Returns a new report instance per call, carrying this component's Site so it lives in
		/// the same container.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			UmsatzServiceentgeltReiseBuchungsdatum rpt = new UmsatzServiceentgeltReiseBuchungsdatum();
			rpt.Site = this.Site;
			return rpt;
		}

		
		/// <summary>
		/// No key is derived from the request; null is returned for every call.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
