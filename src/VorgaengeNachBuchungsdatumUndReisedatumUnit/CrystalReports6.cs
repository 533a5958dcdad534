namespace VorgaengeNachBuchungsdatumUndReisedatumUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedVorgaengeNachBuchungsdatumUndReisedatum : Component, ICachedReport
	{
	}


	/// <summary>
	/// Transactions by booking date and travel date. The viewer uses
	/// CachedVorgaengeNachBuchungsdatumUndReisedatum as the cached wrapper.
	/// </summary>
	public partial class VorgaengeNachBuchungsdatumUndReisedatum : ReportClass
	{
	}
}
