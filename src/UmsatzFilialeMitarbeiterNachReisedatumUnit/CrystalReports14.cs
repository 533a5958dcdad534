/*
 * Binds the UmsatzFilialeMitarbeiterNachReisedatum report class to its embedded .rpt and exposes
 * three parameter fields by fixed position: Von at 0, Bis at 1 and Datum at 2. Each is read from
 * the report's data definition on every access. A component type implementing ICachedReport sits
 * beside it.
 */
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


	public class UmsatzFilialeMitarbeiterNachReisedatum : ReportClass
	{
		public UmsatzFilialeMitarbeiterNachReisedatum()
		{
		}

		[BrowsableAttribute(false)]
		public override string ResourceName
		{
			get
			{
				return "UmsatzFilialeMitarbeiterNachReisedatum.rpt";
			}
			// Assignments are dropped, keeping the resource name fixed.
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

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Datum
		{
			get
			{
				// Index 2 must stay in step with the parameter order in the .rpt, or Datum would
				// return another field.
				return this.DataDefinition.ParameterFields[2];
			}
		}
	}
}
