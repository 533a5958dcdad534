/*
 * Exposes a Crystal Reports layout as a typed class. The report engine finds its layout through
 * the embedded resource named by ResourceName, and every other property hands out a section or
 * parameter field by fixed position through ReportDefinition or DataDefinition. Those properties
 * therefore depend on the .rpt keeping the section and parameter order that the indexes assume.
 */
using System.ComponentModel;
using Borland.Delphi;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace MonatsauswertungAb2007_1Unit
{
	/// <summary>
	/// Holds no state of its own; the empty constructor leaves all loading to ReportClass.
	/// </summary>
	[TUnitName("MonatsauswertungAb2007_1Unit")]
	public class MonatsauswertungAb2007_1 : ReportClass
	{
		public MonatsauswertungAb2007_1()
		{
		}
		
		/// <summary>
		/// Browsable(false) keeps this out of designer property grids; the report is located by
		/// this string, so renaming the embedded .rpt means changing it here too.
		/// </summary>
		[Browsable(false)]
		public override string ResourceName
		{
			get
			{
				return "MonatsauswertungAb2007_1.rpt";
			}
			// Assigned values are discarded, so the resource name stays fixed for this class.
			set
			{
			}
		}
		
		/// <summary>
		/// Names do not follow positions: Section3 is index 0 and Section1 is index 1, so each
		/// getter is bound to the section order in the .rpt, not to the number in its name.
		/// DesignerSerializationVisibility.Hidden stops the designer writing these live objects
		/// into generated code.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section6
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section12
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section8
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section10
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section11
		{
			get
			{
				return this.ReportDefinition.Sections[7];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section9
		{
			get
			{
				return this.ReportDefinition.Sections[8];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section13
		{
			get
			{
				return this.ReportDefinition.Sections[9];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section7
		{
			get
			{
				return this.ReportDefinition.Sections[10];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[11];
			}
		}
		
		/// <summary>
		/// Index 12 is the highest used, so the layout must hold at least 13 sections for every
		/// getter here to work.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[12];
			}
		}
		
		/// <summary>
		/// Parameters are also fetched by position: DatumVon is entry 0, DatumBis entry 1 and
		/// Druckdatum entry 2 of ParameterFields. Reordering the parameters in the .rpt silently
		/// changes what each property returns.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_DatumVon
		{
			get
			{
				return this.DataDefinition.ParameterFields[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_DatumBis
		{
			get
			{
				return this.DataDefinition.ParameterFields[1];
			}
		}
		
		[Browsable(false)]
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
