/*
 * Ties a Crystal Reports report class to the embedded layout Abreiseliste.rpt and exposes its
 * parameter fields by position, beside a toolbox component that implements ICachedReport.
 * Parameter_Von reads field 0 and Parameter_Bis reads field 1 from the report's data definition.
 */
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


	public class Abreiseliste : ReportClass
	{
		public Abreiseliste()
		{
		}

		[BrowsableAttribute(false)]
		public override string ResourceName
		{
			get
			{
				return "Abreiseliste.rpt";
			}
			// Values assigned here are discarded, so the getter's fixed name is the only resource
			// the report loads.
			set
			{
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Von
		{
			get
			{
				// Positions follow the order in which the caller adds the values.
				return this.DataDefinition.ParameterFields[0];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Bis
		{
			get
			{
				return this.DataDefinition.ParameterFields[1];
			}
		}
	}
}
