/*
 * Wraps OffenePostenKD_Vom.rpt in a ReportClass and gives read access to its parameters through
 * seven typed properties. ResourceName returns the report's fixed file name. The properties Von,
 * Bis, KundeNr, Anzeige, Reisetyp, ReisetypN and Auswertung return ParameterFields positions 0 to
 * 6 of DataDefinition, the same slots OffenePostenKD uses.
 */
namespace OffenePostenKD_VomUnit
{
	using System.ComponentModel;
	using CrystalDecisions.CrystalReports.Engine;

	/// <summary>
	/// Typed wrapper over OffenePostenKD_Vom.rpt. Open items of customers, sorted by travel date. The parameters are set by name through the
	/// viewer's ParameterFieldInfo.
	/// </summary>
	[Borland.Delphi.TUnitName("OffenePostenKD_VomUnit")]
	public class OffenePostenKD_Vom : ReportClass
	{
		/// <summary>
		/// Relies entirely on the base ReportClass constructor.
		/// </summary>
		public OffenePostenKD_Vom()
		{
		}

		[BrowsableAttribute(false)]
		public override string ResourceName
		{
			get
			{
				return "OffenePostenKD_Vom.rpt";
			}
			// Assignments have no effect, so the resource always stays OffenePostenKD_Vom.rpt.
			set
			{
			}
		}

		/// <summary>
		/// These attributes hide the property from the designer's grid and from the code the
		/// designer generates.
		/// </summary>
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Von
		{
			// Indexing by position means a parameter added or moved in the report changes which
			// field this and every later getter returns.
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
				// Reisetyp and ReisetypN take neighbouring slots 4 and 5; their order in the
				// report decides which field each of these properties returns.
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
