/*
 * Typed wrapper around the embedded layout UmsatzReisetypReisedatum_V.rpt, named through
 * ResourceName for ReportClass to load. Seven Section properties and three parameter properties
 * index straight into ReportDefinition.Sections and DataDefinition.ParameterFields each time they
 * are read. This wrapper depends on the .rpt keeping at least that many sections and parameters in
 * the same order. If the file is edited, the indices here must be updated to match.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using CrystalDecisions.CrystalReports.Engine;
using UmsatzReisetypReisedatum_VUnit.Units;

namespace UmsatzReisetypReisedatum_VUnit
{
	[TUnitName("UmsatzReisetypReisedatum_VUnit")]
	public class UmsatzReisetypReisedatum_V : ReportClass
	{
		
		/// <summary>
		/// Initializes Units.UmsatzReisetypReisedatum_VUnit before any member of this report type
		/// runs.
		/// </summary>
		static UmsatzReisetypReisedatum_V()
		{
			RuntimeHelpers.RunClassConstructor(typeof(UmsatzReisetypReisedatum_VUnit.Units.UmsatzReisetypReisedatum_VUnit).TypeHandle);
		}

		
		public UmsatzReisetypReisedatum_V() : base()
		{
		}

		
		/// <summary>
		/// Constant layout name; assignments to it are ignored, so the loaded layout is always
		/// UmsatzReisetypReisedatum_V.rpt.
		/// </summary>
		[Browsable(false)]
		public override string ResourceName
		{
			get
			{
				string Result = "UmsatzReisetypReisedatum_V.rpt";
				return Result;
			}
			set
			{
			}
		}

		/// <summary>
		/// Index mapping of the sections, which the names do not reflect: Section3 is 0, Section1
		/// is 1, Section6 is 2, Section5 is 3, Section7 is 4, Section4 is 5 and Section2 is 6. All
		/// of these accessors are kept out of the property grid and out of designer serialization.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		/// Parameter_Reisetyp.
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
		public CrystalDecisions.Shared.IParameterField Parameter_Reisetyp
		{
			get
			{
				CrystalDecisions.Shared.IParameterField Result = this.DataDefinition.ParameterFields[2];
				return Result;
			}
		}
	}
}
