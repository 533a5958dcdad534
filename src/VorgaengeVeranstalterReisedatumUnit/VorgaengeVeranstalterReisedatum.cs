namespace VorgaengeVeranstalterReisedatumUnit
{
	using System.ComponentModel;
	using CrystalDecisions.CrystalReports.Engine;

	/// <summary>
	/// Typed wrapper over VorgaengeVeranstalterReisedatum.rpt. Bookings of one tour operator by travel date. The parameters are set by name through the
	/// viewer's ParameterFieldInfo.
	/// </summary>
	[Borland.Delphi.TUnitName("VorgaengeVeranstalterReisedatumUnit")]
	public class VorgaengeVeranstalterReisedatum : ReportClass
	{
		public VorgaengeVeranstalterReisedatum()
		{
		}

		[BrowsableAttribute(false)]
		public override string ResourceName
		{
			get
			{
				// Must equal the layout's embedded file name, or the report cannot be loaded.
				return "VorgaengeVeranstalterReisedatum.rpt";
			}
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
		public CrystalDecisions.Shared.IParameterField Parameter_Ver_ID
		{
			get
			{
				return this.DataDefinition.ParameterFields[2];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Art
		{
			get
			{
				return this.DataDefinition.ParameterFields[3];
			}
		}
	}
}
