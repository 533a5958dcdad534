/*
 * Wraps one Crystal Reports definition as a typed report. ResourceName fixes which embedded report
 * file is loaded. Six read-only properties hand out the report's parameter fields by position, 0
 * through 5, so callers can fill them without looking them up by name.
 */
namespace GeburtstagslisteAPUnit
{
	using System.ComponentModel;
	using CrystalDecisions.CrystalReports.Engine;

	/// <summary>
	/// The report part of GeburtstagslisteAP; its metaclass and unit name are in GeburtstagslisteAPCrystal.cs.
	/// </summary>
	public partial class GeburtstagslisteAP : ReportClass
	{
		public GeburtstagslisteAP()
		{
		}

		[BrowsableAttribute(false)]
		public override string ResourceName
		{
			get
			{
				// The report is found by this name, so it has to match the embedded report file
				// exactly.
				return "GeburtstagslisteAP.rpt";
			}
			// Assignments are ignored, so the resource name stays fixed.
			set
			{
			}
		}

		/// <summary>
		/// Kept out of the property grid and out of designer serialization, like the other five
		/// parameter properties.
		/// </summary>
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_GebVon
		{
			get
			{
				// Positions follow the order in which the caller adds the values.
				return this.DataDefinition.ParameterFields[0];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_GebBis
		{
			get
			{
				return this.DataDefinition.ParameterFields[1];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Tag1
		{
			get
			{
				return this.DataDefinition.ParameterFields[2];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Monat1
		{
			get
			{
				return this.DataDefinition.ParameterFields[3];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Tag2
		{
			get
			{
				return this.DataDefinition.ParameterFields[4];
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Monat2
		{
			get
			{
				// Every property reads a fixed slot, so reordering the report's parameters shifts
				// what each one returns.
				return this.DataDefinition.ParameterFields[5];
			}
		}
	}
}
