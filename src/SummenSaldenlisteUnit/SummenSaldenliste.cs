namespace SummenSaldenlisteUnit
{
	using System.ComponentModel;
	using CrystalDecisions.CrystalReports.Engine;

	/// <summary>
	/// Typed wrapper over SummenSaldenliste.rpt. Postings by account number between two accounts. The parameters are set by name through the
	/// viewer's ParameterFieldInfo.
	/// </summary>
	[Borland.Delphi.TUnitName("SummenSaldenlisteUnit")]
	public class SummenSaldenliste : ReportClass
	{
		public SummenSaldenliste()
		{
		}

		[BrowsableAttribute(false)]
		public override string ResourceName
		{
			get
			{
				// Must equal the layout's embedded file name, or the report cannot be loaded.
				return "SummenSaldenliste.rpt";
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
		public CrystalDecisions.Shared.IParameterField Parameter_Konto
		{
			get
			{
				return this.DataDefinition.ParameterFields[2];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Konto2
		{
			get
			{
				return this.DataDefinition.ParameterFields[3];
			}
		}
	}
}
