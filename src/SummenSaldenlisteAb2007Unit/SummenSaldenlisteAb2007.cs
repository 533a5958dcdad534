/*
 * Ties the embedded layout SummenSaldenlisteAb2007.rpt to a Crystal ReportClass and exposes its
 * five sections and four parameter fields as typed properties. Each getter indexes
 * ReportDefinition.Sections or DataDefinition.ParameterFields by position on every read. The
 * properties therefore match the report only while its order of sections and parameters stays as
 * written here. CachedSummenSaldenlisteAb2007 creates instances of this class for the report
 * cache.
 */
using Borland.Delphi;
using Borland.Vcl;
using SummenSaldenlisteAb2007Unit;
using System.ComponentModel;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace SummenSaldenlisteAb2007Unit
{
    [global::Borland.Delphi.TUnitNameAttribute("SummenSaldenlisteAb2007Unit")]
    public class SummenSaldenlisteAb2007 : ReportClass
    {
        public SummenSaldenlisteAb2007()
        {
        }

        [Browsable(false)]
        public override string ResourceName
        {
            // This resource name locates the embedded layout that ReportClass loads, and writes to
            // it are ignored.
            get { string __ref__return_value = "SummenSaldenlisteAb2007.rpt"; return __ref__return_value; }
            set
            {
            }
        }

        /// <summary>
        /// Section3 is index 0, Section1 is index 1, Section5 is index 2, Section4 is index 3 and
        /// Section2 is index 4. The number in the name is not the position.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 { get { Section __ref__return_value = this.ReportDefinition.Sections[0]; return __ref__return_value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1 { get { Section __ref__return_value = this.ReportDefinition.Sections[1]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 { get { Section __ref__return_value = this.ReportDefinition.Sections[2]; return __ref__return_value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 { get { Section __ref__return_value = this.ReportDefinition.Sections[3]; return __ref__return_value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 { get { Section __ref__return_value = this.ReportDefinition.Sections[4]; return __ref__return_value; } }

        /// <summary>
        /// DatumVon, DatumBis and Konto take indexes 0 to 2, the same positions as in
        /// KontenblattSummeSalden3.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DatumVon { get { IParameterField __ref__return_value = this.DataDefinition.ParameterFields[0]; return __ref__return_value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_DatumBis { get { IParameterField __ref__return_value = this.DataDefinition.ParameterFields[1]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Konto { get { IParameterField __ref__return_value = this.DataDefinition.ParameterFields[2]; return __ref__return_value; } }

        /// <summary>
        /// Vordatum is the fourth parameter, at index 3. If the loaded layout had only three
        /// parameters, reading this getter would fail.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Vordatum { get { IParameterField __ref__return_value = this.DataDefinition.ParameterFields[3]; return __ref__return_value; } }
    }
}
