namespace AnkunftslisteUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedAnkunftsliste : Component, ICachedReport
	{
	}


	/// <summary>
	/// Arrival list report. The viewer loads it through the CachedAnkunftsliste component in this
	/// namespace.
	/// </summary>
	public class Ankunftsliste : ReportClass
	{
	}
}
