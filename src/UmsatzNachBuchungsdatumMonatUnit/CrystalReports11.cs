namespace UmsatzNachBuchungsdatumMonatUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedUmsatzNachBuchungsdatumMonat : Component, ICachedReport
	{
	}


	/// <summary>
	/// Revenue per month by booking date. The viewer uses CachedUmsatzNachBuchungsdatumMonat as its
	/// cached wrapper.
	/// </summary>
	public partial class UmsatzNachBuchungsdatumMonat : ReportClass
	{
	}
}
