namespace IATAListeUnit
{
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public partial class CachedIATAListe : Component, ICachedReport
	{
	}


	/// <summary>
	/// Airline ticket (IATA) list report. The viewer uses CachedIATAListe as its cached wrapper.
	/// </summary>
	public partial class IATAListe : ReportClass
	{
	}
}
