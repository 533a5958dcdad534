namespace UmsatzMitarbeiterNachReisedatumUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedUmsatzMitarbeiterNachReisedatum : Component, ICachedReport
	{
	}


	/// <summary>
	/// Revenue per employee by travel date. The viewer uses CachedUmsatzMitarbeiterNachReisedatum
	/// as its cached wrapper.
	/// </summary>
	public class UmsatzMitarbeiterNachReisedatum : ReportClass
	{
	}
}
