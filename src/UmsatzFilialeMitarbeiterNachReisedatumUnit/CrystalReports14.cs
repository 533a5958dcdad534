namespace UmsatzFilialeMitarbeiterNachReisedatumUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedUmsatzFilialeMitarbeiterNachReisedatum : Component, ICachedReport
	{
	}


	/// <summary>
	/// Revenue per branch and employee by travel date. The viewer uses
	/// CachedUmsatzFilialeMitarbeiterNachReisedatum as cached wrapper.
	/// </summary>
	public class UmsatzFilialeMitarbeiterNachReisedatum : ReportClass
	{
	}
}
