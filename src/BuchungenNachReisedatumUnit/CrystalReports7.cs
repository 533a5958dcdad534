namespace BuchungenNachReisedatumUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedBuchungenNachReisedatum : Component, ICachedReport
	{
	}


	/// <summary>
	/// Bookings grouped by travel date. The viewer uses CachedBuchungenNachReisedatum as its cached
	/// wrapper.
	/// </summary>
	public partial class BuchungenNachReisedatum : ReportClass
	{
	}
}
