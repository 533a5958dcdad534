namespace AbreiselisteUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedAbreiseliste : Component, ICachedReport
	{
	}


	/// <summary>
	/// Departure list report. The viewer loads it through the CachedAbreiseliste component in this
	/// namespace.
	/// </summary>
	public class Abreiseliste : ReportClass
	{
	}
}
