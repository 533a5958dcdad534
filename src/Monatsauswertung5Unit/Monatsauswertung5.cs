namespace Monatsauswertung5Unit
{
	using System.ComponentModel;
	using CrystalDecisions.CrystalReports.Engine;

	/// <summary>
	/// Typed wrapper over Monatsauswertung5.rpt. Monthly evaluation up to 2006. The parameters are set by name through the
	/// viewer's ParameterFieldInfo.
	/// </summary>
	[Borland.Delphi.TUnitName("Monatsauswertung5Unit")]
	public class Monatsauswertung5 : ReportClass
	{
		public Monatsauswertung5()
		{
		}

		[BrowsableAttribute(false)]
		public override string ResourceName
		{
			get
			{
				// Must equal the layout's embedded file name, or the report cannot be loaded.
				return "Monatsauswertung5.rpt";
			}
			set
			{
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_DatumVon
		{
			get
			{
				// Positions follow the order in which the caller adds the values.
				return this.DataDefinition.ParameterFields[0];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_DatumBis
		{
			get
			{
				return this.DataDefinition.ParameterFields[1];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Druckdatum
		{
			get
			{
				return this.DataDefinition.ParameterFields[2];
			}
		}
	}
}
