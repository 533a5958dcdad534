namespace UmsatzMitarbeiterNachBuchungsdatumUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedUmsatzMitarbeiterNachBuchungsdatum : Component, ICachedReport
	{
	}


	/// <summary>
	/// Revenue per employee by booking date. The viewer uses
	/// CachedUmsatzMitarbeiterNachBuchungsdatum as its cached wrapper, matched by name.
	/// </summary>
	public class UmsatzMitarbeiterNachBuchungsdatum : ReportClass
	{
	}
}
