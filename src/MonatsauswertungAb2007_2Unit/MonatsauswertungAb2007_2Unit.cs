/*
 * Pairs a typed Crystal Reports class with a component that lets the report engine's cache create
 * and manage instances of it. The cache reads IsCacheable, ShareDBLogonInfo and CacheTimeOut and
 * calls CreateReport to get a fresh MonatsauswertungAb2007_2, which carries over this component's
 * Site. The report class loads its layout from the embedded .rpt named by ResourceName and exposes
 * its sections and parameters by fixed index. Those indexes assume the section and parameter order
 * in that .rpt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Borland.Delphi;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
namespace MonatsauswertungAb2007_2Unit
{
	/// <summary>
	/// Implements ICachedReport with fixed answers; every setter below ignores its value, so cache
	/// behaviour cannot be changed at runtime through these properties.
	/// </summary>
	[TUnitName("MonatsauswertungAb2007_2Unit")]
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedMonatsauswertungAb2007_2 : Component, ICachedReport
	{
		public CachedMonatsauswertungAb2007_2()
		{
		}
		
		/// <summary>
		/// Always true, so this report is offered to the cache.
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
		
		/// <summary>
		/// Always false, so database logon information is not shared between cached instances.
		/// </summary>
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
		
		/// <summary>
		/// Uses the library's default timeout constant rather than a value of its own.
		/// </summary>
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
		/// Builds a new report on each call, so each caller gets a separate instance rather than
		/// one shared through this component.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			MonatsauswertungAb2007_2 report = new MonatsauswertungAb2007_2();
			// Copying Site gives the report the same container and services as this component;
			// when the component is not sited, this is null.
			report.Site = Site;
			return report;
		}
		
		/// <summary>
		/// Always returns null, so no customized cache key is supplied and the request is never
		/// consulted.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
	
	
	/// <summary>
	/// Typed wrapper over MonatsauswertungAb2007_2.rpt; like the cached factory, it keeps no fields
	/// of its own.
	/// </summary>
	[TUnitName("MonatsauswertungAb2007_2Unit")]
	public class MonatsauswertungAb2007_2 : ReportClass
	{
		public MonatsauswertungAb2007_2()
		{
		}
		
		[Browsable(false)]
		public override string ResourceName
		{
			get
			{
				// The report is located by this resource name, and assignments to the setter below
				// are discarded.
				return "MonatsauswertungAb2007_2.rpt";
			}
			set
			{
			}
		}
		
		/// <summary>
		/// Section names do not follow positions: Section3 is index 0, Section8 is index 3 and
		/// Section12 is index 5. Each getter is bound to that position in the .rpt.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section10
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section12
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section13
		{
			get
			{
				return this.ReportDefinition.Sections[7];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section11
		{
			get
			{
				return this.ReportDefinition.Sections[8];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section9
		{
			get
			{
				return this.ReportDefinition.Sections[9];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section7
		{
			get
			{
				return this.ReportDefinition.Sections[10];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[11];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				// Index 12 is the highest used, so the layout must contain at least 13 sections.
				return this.ReportDefinition.Sections[12];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_DatumVon
		{
			get
			{
				// Parameters resolve by position: DatumVon is entry 0, DatumBis entry 1 and
				// Druckdatum entry 2, so their order in the .rpt must not change.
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
