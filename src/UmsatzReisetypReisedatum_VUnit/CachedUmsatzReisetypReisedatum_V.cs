/*
 * Provides the UmsatzReisetypReisedatum_V report to Crystal's cached report source through
 * ICachedReport. Its getters are constant: caching on, logon sharing off, and
 * CachedReportConstants.DEFAULT_TIMEOUT as the timeout. The empty setters leave those answers
 * unchanged.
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
using UmsatzReisetypReisedatum_VUnit.Units;

namespace UmsatzReisetypReisedatum_VUnit
{
	[TUnitName("UmsatzReisetypReisedatum_VUnit")]
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedUmsatzReisetypReisedatum_V : Component, ICachedReport
	{
		
		/// <summary>
		/// Forces the Units.UmsatzReisetypReisedatum_VUnit static constructor to run before this
		/// type is first touched.
		/// </summary>
		static CachedUmsatzReisetypReisedatum_V()
		{
			RuntimeHelpers.RunClassConstructor(typeof(UmsatzReisetypReisedatum_VUnit.Units.UmsatzReisetypReisedatum_VUnit).TypeHandle);
		}

		
		public CachedUmsatzReisetypReisedatum_V() : base()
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
		/// Builds a new UmsatzReisetypReisedatum_V on each call and gives it this component's Site,
		/// so both sit in the same container.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			UmsatzReisetypReisedatum_V rpt = new UmsatzReisetypReisedatum_V();
			rpt.Site = this.Site;
			return rpt;
		}

		
		/// <summary>
		/// The request argument is unused; the result is null in every case.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
