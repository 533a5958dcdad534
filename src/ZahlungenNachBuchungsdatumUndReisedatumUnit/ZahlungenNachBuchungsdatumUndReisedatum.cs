/*
 * Defines the ZahlungenNachBuchungsdatumUndReisedatum report class, which loads the embedded
 * ZahlungenNachBuchungsdatumUndReisedatum.rpt and exposes four parameter fields by position.
 * Indices 0 and 1 give the Von–Bis pair and indices 2 and 3 give the DatumVom–DatumBis pair, each
 * read afresh from DataDefinition.ParameterFields.
 */
namespace ZahlungenNachBuchungsdatumUndReisedatumUnit
{
	using System.ComponentModel;
	using CrystalDecisions.CrystalReports.Engine;


	public class ZahlungenNachBuchungsdatumUndReisedatum : ReportClass
	{
		public ZahlungenNachBuchungsdatumUndReisedatum()
		{
		}

		[BrowsableAttribute(false)]
		public override string ResourceName
		{
			get
			{
				return "ZahlungenNachBuchungsdatumUndReisedatum.rpt";
			}
			// Assigned values are discarded, so the resource name stays fixed.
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
		public CrystalDecisions.Shared.IParameterField Parameter_DatumVom
		{
			get
			{
				// Index 2 opens the second date pair, and DatumBis follows at 3.
				return this.DataDefinition.ParameterFields[2];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_DatumBis
		{
			get
			{
				// This is the fourth and last parameter field the class exposes.
				return this.DataDefinition.ParameterFields[3];
			}
		}
	}
}
