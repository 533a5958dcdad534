/*
 * Ties a Crystal Reports class to the embedded OffenePostenAllR.rpt and gives its seven parameters
 * typed accessors. ResourceName names the report that the base ReportClass works with. Each
 * Parameter_ property returns the entry at a fixed position of DataDefinition.ParameterFields,
 * from Von at 0 to Auswertung at 6, and the class holds no state of its own.
 */
namespace OffenePostenAllRUnit
{
	using System.ComponentModel;
	using CrystalDecisions.CrystalReports.Engine;

	/// <summary>
	/// Typed wrapper over OffenePostenAllR.rpt. Open items of customers and tour operators for one travel type (Reisetyp). The parameters are set by name through the
	/// viewer's ParameterFieldInfo.
	/// </summary>
	[Borland.Delphi.TUnitName("OffenePostenAllRUnit")]
	public class OffenePostenAllR : ReportClass
	{
		public OffenePostenAllR()
		{
		}

		[BrowsableAttribute(false)]
		public override string ResourceName
		{
			get
			{
				return "OffenePostenAllR.rpt";
			}
			// The assigned value is dropped, so the getter keeps naming OffenePostenAllR.rpt
			// whatever a caller or the designer sets.
			set
			{
			}
		}

		/// <summary>
		/// These attributes keep the property out of the property grid and out of
		/// designer-generated code, so it does not appear in the designer.
		/// </summary>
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
		public CrystalDecisions.Shared.IParameterField Parameter_KundeNr
		{
			get
			{
				return this.DataDefinition.ParameterFields[2];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Anzeige
		{
			get
			{
				return this.DataDefinition.ParameterFields[3];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Reisetyp
		{
			get
			{
				// Reisetyp at 4 and ReisetypN at 5 are separate slots; a report that lists them
				// the other way round would swap what these two properties return.
				return this.DataDefinition.ParameterFields[4];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_ReisetypN
		{
			get
			{
				return this.DataDefinition.ParameterFields[5];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Auswertung
		{
			get
			{
				return this.DataDefinition.ParameterFields[6];
			}
		}
	}
}
