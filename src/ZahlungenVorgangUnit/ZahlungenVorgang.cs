/*
 * Links the embedded layout ZahlungenVorgang.rpt to a Crystal ReportClass and exposes its nine
 * sections and its single parameter field as typed properties. Every getter looks up its object by
 * position in ReportDefinition.Sections or DataDefinition.ParameterFields at the time of the read.
 * Nothing is stored here, and the properties follow whatever report is loaded. The layout has no
 * date or account parameter, only VorgangNr.
 */
using Borland.Delphi;
using Borland.Vcl;
using ZahlungenVorgangUnit;
using System.ComponentModel;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace ZahlungenVorgangUnit
{
    [global::Borland.Delphi.TUnitNameAttribute("ZahlungenVorgangUnit")]
    public class ZahlungenVorgang : ReportClass
    {
        public ZahlungenVorgang()
        {
        }

        [Browsable(false)]
        public override string ResourceName
        {
            // ReportClass finds the embedded layout by this name. Assignments do nothing, so the
            // name is fixed in code.
            get { string __ref__return_value = "ZahlungenVorgang.rpt"; return __ref__return_value; }
            set
            {
            }
        }

        /// <summary>
        /// Sections are read in this order: Section3, Section1, Section14, Section18, Section5,
        /// Section19, Section15, Section4 and Section2, at indexes 0 to 8.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 { get { Section __ref__return_value = this.ReportDefinition.Sections[0]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 { get { Section __ref__return_value = this.ReportDefinition.Sections[1]; return __ref__return_value; } }

        /// <summary>
        /// Indexes 2 to 6 hold the sections numbered above 5, placed between Section1 and Section4.
        /// Moving a section in the .rpt means moving its index here too.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section14 { get { Section __ref__return_value = this.ReportDefinition.Sections[2]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section18 { get { Section __ref__return_value = this.ReportDefinition.Sections[3]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 { get { Section __ref__return_value = this.ReportDefinition.Sections[4]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section19 { get { Section __ref__return_value = this.ReportDefinition.Sections[5]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section15 { get { Section __ref__return_value = this.ReportDefinition.Sections[6]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 { get { Section __ref__return_value = this.ReportDefinition.Sections[7]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 { get { Section __ref__return_value = this.ReportDefinition.Sections[8]; return __ref__return_value; } }

        /// <summary>
        /// VorgangNr is the only parameter and sits at index 0.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_VorgangNr { get { IParameterField __ref__return_value = this.DataDefinition.ParameterFields[0]; return __ref__return_value; } }
    }
}
