namespace VorgaengeNachReisedatumUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedVorgaengeNachReisedatum : Component, ICachedReport
	{
	}


	/// <summary>
	/// Transactions grouped by travel date. The viewer uses CachedVorgaengeNachReisedatum as its
	/// cached wrapper.
	/// </summary>
	public partial class VorgaengeNachReisedatum : ReportClass
	{
	}
}
