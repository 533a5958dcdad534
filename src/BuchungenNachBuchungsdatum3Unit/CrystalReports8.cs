namespace BuchungenNachBuchungsdatum3Unit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedBuchungenNachBuchungsdatum3 : Component, ICachedReport
	{
	}


	/// <summary>
	/// Bookings grouped by booking date. The viewer uses CachedBuchungenNachBuchungsdatum3; keep
	/// the names paired.
	/// </summary>
	public partial class BuchungenNachBuchungsdatum3 : ReportClass
	{
	}
}
