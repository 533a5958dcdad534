namespace ZahlungenNachBuchungsdatumUndReisedatumUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedZahlungenNachBuchungsdatumUndReisedatum : Component, ICachedReport
	{
	}
}
