namespace UmsatzFilialeMitarbeiterNachBuchungsdatumUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedUmsatzFilialeMitarbeiterNachBuchungsdatum : Component, ICachedReport
	{
	}


	/// <summary>
	/// Revenue per branch and employee by booking date. Cached wrapper:
	/// CachedUmsatzFilialeMitarbeiterNachBuchungsdatum, matched by name.
	/// </summary>
	public partial class UmsatzFilialeMitarbeiterNachBuchungsdatum : ReportClass
	{
	}
}
