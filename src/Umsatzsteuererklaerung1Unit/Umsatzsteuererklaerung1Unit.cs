/*
 * Provides a typed Crystal Reports class, Umsatzsteuererklaerung1, and a caching component that
 * produces instances of it for the report engine. The cache queries the fixed settings on
 * CachedUmsatzsteuererklaerung1 and calls CreateReport whenever it needs a new report object. The
 * report class finds its layout through the embedded .rpt named by ResourceName. It reaches eleven
 * sections and three parameters by position, so the layout's order must match these indexes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Borland.Delphi;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
namespace Umsatzsteuererklaerung1Unit
{
	/// <summary>
	/// Implements ICachedReport with constant answers; each setter discards what it is given.
	/// </summary>
	[TUnitName("Umsatzsteuererklaerung1Unit")]
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedUmsatzsteuererklaerung1 : Component, ICachedReport
	{
		public CachedUmsatzsteuererklaerung1()
		{
		}
		
		/// <summary>
		/// Always true, so the report is eligible for caching, with the default timeout below and
		/// no shared database logon.
		/// </summary>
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
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}
		
		/// <summary>
		/// Returns a fresh report on every call and copies this component's Site onto it, which may
		/// be null when the component is not sited.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			Umsatzsteuererklaerung1 report = new Umsatzsteuererklaerung1();
			report.Site = Site;
			return report;
		}
		
		/// <summary>
		/// Always returns null without reading the request, so no customized cache key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
	
	/// <summary>
	/// Typed wrapper over Umsatzsteuererklaerung1.rpt with no state of its own beyond ReportClass.
	/// </summary>
	[TUnitName("Umsatzsteuererklaerung1Unit")]
	public class Umsatzsteuererklaerung1 : ReportClass
	{
		public Umsatzsteuererklaerung1()
		{
		}
		
		[Browsable(false)]
		public override string ResourceName
		{
			get
			{
				// The report is found by this exact resource name, and the empty setter keeps it
				// fixed.
				return "Umsatzsteuererklaerung1.rpt";
			}
			set
			{
			}
		}
		
		/// <summary>
		/// Names are not positions: Section3 is index 0, Section1 index 1 and Section6 index 2.
		/// Every getter returns whatever section sits at its index in the .rpt.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section6
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section8
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section10
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section11
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section9
		{
			get
			{
				return this.ReportDefinition.Sections[7];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section7
		{
			get
			{
				return this.ReportDefinition.Sections[8];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[9];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			// Index 10 is the highest used, so this layout needs at least 11 sections.
			get
			{
				return this.ReportDefinition.Sections[10];
			}
		}
		
		/// <summary>
		/// DatumVon, DatumBis and Druckdatum are entries 0, 1 and 2 of ParameterFields. Moving a
		/// parameter in the .rpt changes which one each property returns.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_DatumVon
		{
			get
			{
				return this.DataDefinition.ParameterFields[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_DatumBis
		{
			get
			{
				return this.DataDefinition.ParameterFields[1];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_Druckdatum
		{
			get
			{
				return this.DataDefinition.ParameterFields[2];
			}
		}
	}
}
