/*
 * Typed wrapper around the embedded layout UmsatzServiceentgeltReiseBuchungsdatum.rpt, which
 * ReportClass loads using ResourceName. Its properties expose seven sections and three parameter
 * fields purely by position in ReportDefinition.Sections and DataDefinition.ParameterFields. The
 * indices are looked up afresh on every read, so they must match the order stored in the .rpt
 * file. Moving a section or parameter there changes which object each property returns, with no
 * error from this class.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using CrystalDecisions.CrystalReports.Engine;
using UmsatzServiceentgeltReiseBuchungsdatumUnit.Units;

namespace UmsatzServiceentgeltReiseBuchungsdatumUnit
{
	[TUnitName("UmsatzServiceentgeltReiseBuchungsdatumUnit")]
	public class UmsatzServiceentgeltReiseBuchungsdatum : ReportClass
	{
		
		/// <summary>
		/// Ensures Units.UmsatzServiceentgeltReiseBuchungsdatumUnit has been initialized before
		/// this report type is used.
		/// </summary>
		static UmsatzServiceentgeltReiseBuchungsdatum()
		{
			RuntimeHelpers.RunClassConstructor(typeof(UmsatzServiceentgeltReiseBuchungsdatumUnit.Units.UmsatzServiceentgeltReiseBuchungsdatumUnit).TypeHandle);
		}

		
		public UmsatzServiceentgeltReiseBuchungsdatum() : base()
		{
		}

		
		/// <summary>
		/// Layout name is fixed; setting it has no effect, so this class always loads the same
		/// embedded .rpt.
		/// </summary>
		[Browsable(false)]
		public override string ResourceName
		{
			get
			{
				string Result = "UmsatzServiceentgeltReiseBuchungsdatum.rpt";
				return Result;
			}
			set
			{
			}
		}

		/// <summary>
		/// The section names do not match the indices: Section3 is 0, Section1 is 1, Section6 is 2,
		/// Section5 is 3, Section7 is 4, Section4 is 5 and Section2 is 6. Each accessor is hidden
		/// from the property grid and excluded from designer serialization.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section3
		{
			get
			{
				Section Result = this.ReportDefinition.Sections[0];
				return Result;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section1
		{
			get
			{
				Section Result = this.ReportDefinition.Sections[1];
				return Result;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section6
		{
			get
			{
				Section Result = this.ReportDefinition.Sections[2];
				return Result;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				Section Result = this.ReportDefinition.Sections[3];
				return Result;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section7
		{
			get
			{
				Section Result = this.ReportDefinition.Sections[4];
				return Result;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				Section Result = this.ReportDefinition.Sections[5];
				return Result;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section2
		{
			get
			{
				Section Result = this.ReportDefinition.Sections[6];
				return Result;
			}
		}

		/// <summary>
		/// Parameters are positional: 0 is Parameter_Von, 1 is Parameter_Bis and 2 is
		/// Parameter_BRDatum. The third one differs from the Reisetyp parameter of the sibling
		/// reports.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Von
		{
			get
			{
				CrystalDecisions.Shared.IParameterField Result = this.DataDefinition.ParameterFields[0];
				return Result;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Bis
		{
			get
			{
				CrystalDecisions.Shared.IParameterField Result = this.DataDefinition.ParameterFields[1];
				return Result;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_BRDatum
		{
			get
			{
				CrystalDecisions.Shared.IParameterField Result = this.DataDefinition.ParameterFields[2];
				return Result;
			}
		}
	}
}
