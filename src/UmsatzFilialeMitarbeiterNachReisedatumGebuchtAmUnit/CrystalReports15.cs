namespace UmsatzFilialeMitarbeiterNachReisedatumGebuchtAmUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedUmsatzFilialeMitarbeiterNachReisedatumGebuchtAm : Component, ICachedReport
	{
	}


	/// <summary>
	/// Revenue per branch and employee by travel date, with booking date. Cached wrapper:
	/// CachedUmsatzFilialeMitarbeiterNachReisedatumGebuchtAm.
	/// </summary>
	public partial class UmsatzFilialeMitarbeiterNachReisedatumGebuchtAm : ReportClass
	{
	}
}
