/*
 * Plugs the Inkasso3 report into Crystal's cached report source through ICachedReport. The getters
 * return fixed values: caching on, database logon sharing off, and
 * CachedReportConstants.DEFAULT_TIMEOUT as the timeout. Their setters discard whatever is
 * assigned. CreateReport builds a new Inkasso3 that shares this component's Site.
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
using Inkasso3Unit.Units;

namespace Inkasso3Unit
{
	[TUnitName("Inkasso3Unit")]
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedInkasso3 : Component, ICachedReport
	{
		
		/// <summary>
		/// Runs the static constructor of Units.Inkasso3Unit before this type is first used, so
		/// that class is initialized before any report is created.
		/// </summary>
		static CachedInkasso3()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Inkasso3Unit.Units.Inkasso3Unit).TypeHandle);
		}

		
		public CachedInkasso3() : base()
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

		
		public virtual ReportDocument CreateReport()
		{
			Inkasso3 rpt = new Inkasso3();
			rpt.Site = this.Site;
			return rpt;
		}

		
		/// <summary>
		/// Ignores the request and returns null every time.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
