/*
 * Binds the embedded layout KontenblattSummeSalden3.rpt to a Crystal ReportClass and gives typed
 * access to its seven sections and three parameter fields. Every accessor reads by position from
 * ReportDefinition.Sections or DataDefinition.ParameterFields each time it is called, so the
 * properties are correct only while the .rpt keeps that order. The attributes keep these members
 * out of the property grid and out of designer-generated code.
 */
using Borland.Delphi;
using Borland.Vcl;
using KontenblattSummeSalden3Unit;
using System.ComponentModel;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace KontenblattSummeSalden3Unit
{
    [global::Borland.Delphi.TUnitNameAttribute("KontenblattSummeSalden3Unit")]
    public class KontenblattSummeSalden3 : ReportClass
    {
        public KontenblattSummeSalden3()
        {
        }

        [Browsable(false)]
        public override string ResourceName
        {
            // ReportClass uses this name to find the embedded .rpt resource. Assignments are
            // ignored, so renaming the resource means changing this string.
            get { string __ref__return_value = "KontenblattSummeSalden3.rpt"; return __ref__return_value; }
            set
            {
            }
        }

        /// <summary>
        /// The number in a section's name is not its position: Section3 is index 0, Section1 is
        /// index 1, Section8 is index 2, and so on up to Section2 at index 6.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3 { get { Section __ref__return_value = this.ReportDefinition.Sections[0]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 { get { Section __ref__return_value = this.ReportDefinition.Sections[1]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section8 { get { Section __ref__return_value = this.ReportDefinition.Sections[2]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 { get { Section __ref__return_value = this.ReportDefinition.Sections[3]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section9 { get { Section __ref__return_value = this.ReportDefinition.Sections[4]; return __ref__return_value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 { get { Section __ref__return_value = this.ReportDefinition.Sections[5]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 { get { Section __ref__return_value = this.ReportDefinition.Sections[6]; return __ref__return_value; } }

        /// <summary>
        /// Parameter indexes follow the report's parameter list: DatumVon is 0, DatumBis is 1 and
        /// Konto is 2. Inserting a parameter ahead of these in the .rpt shifts every index after
        /// it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DatumVon { get { IParameterField __ref__return_value = this.DataDefinition.ParameterFields[0]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DatumBis { get { IParameterField __ref__return_value = this.DataDefinition.ParameterFields[1]; return __ref__return_value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Konto { get { IParameterField __ref__return_value = this.DataDefinition.ParameterFields[2]; return __ref__return_value; } }
    }
}
