namespace UmsatzNachReisedatumMonatUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedUmsatzNachReisedatumMonat : Component, ICachedReport
	{
	}


	/// <summary>
	/// Revenue per month by travel date. The viewer uses CachedUmsatzNachReisedatumMonat as its
	/// cached wrapper.
	/// </summary>
	public partial class UmsatzNachReisedatumMonat : ReportClass
	{
	}
}
