/*
 * Binds the embedded layout ZahlungenVorgang_3.rpt to a Crystal ReportClass, with the same nine
 * sections in the same order as ZahlungenVorgang plus three more parameter fields. Each property
 * reads its object by position from ReportDefinition.Sections or DataDefinition.ParameterFields on
 * every call. CachedZahlungenVorgang_3 creates instances of this class for caching. Any change to
 * the .rpt's section or parameter order has to be matched here.
 */
using Borland.Delphi;
using Borland.Vcl;
using ZahlungenVorgang_3Unit;
using System.ComponentModel;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace ZahlungenVorgang_3Unit
{
    [global::Borland.Delphi.TUnitNameAttribute("ZahlungenVorgang_3Unit")]
    public class ZahlungenVorgang_3 : ReportClass
    {
        public ZahlungenVorgang_3()
        {
        }

        [Browsable(false)]
        public override string ResourceName
        {
            // This name selects the embedded .rpt that ReportClass loads, and the empty setter
            // keeps it constant.
            get { string __ref__return_value = "ZahlungenVorgang_3.rpt"; return __ref__return_value; }
            set
            {
            }
        }

        /// <summary>
        /// Section3 is index 0, Section1 is index 1, Section14 is index 2, Section18 is index 3,
        /// Section5 is index 4, Section19 is index 5, Section15 is index 6 and Section4 is index 7.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 { get { Section __ref__return_value = this.ReportDefinition.Sections[0]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 { get { Section __ref__return_value = this.ReportDefinition.Sections[1]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section14 { get { Section __ref__return_value = this.ReportDefinition.Sections[2]; return __ref__return_value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section18 { get { Section __ref__return_value = this.ReportDefinition.Sections[3]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 { get { Section __ref__return_value = this.ReportDefinition.Sections[4]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section19 { get { Section __ref__return_value = this.ReportDefinition.Sections[5]; return __ref__return_value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section15 { get { Section __ref__return_value = this.ReportDefinition.Sections[6]; return __ref__return_value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 { get { Section __ref__return_value = this.ReportDefinition.Sections[7]; return __ref__return_value; } }

        /// <summary>
        /// Section2 is the last section, at index 8. A layout with fewer than nine sections makes
        /// this getter fail.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 { get { Section __ref__return_value = this.ReportDefinition.Sections[8]; return __ref__return_value; } }

        /// <summary>
        /// Parameter order differs from KontenblattSummeSalden3: here VorgangNr is 0 and Konto is
        /// 1, and DatumVon and DatumBis move to 2 and 3. Code that fills parameters by index cannot
        /// reuse positions between the two reports.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_VorgangNr { get { IParameterField __ref__return_value = this.DataDefinition.ParameterFields[0]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Konto { get { IParameterField __ref__return_value = this.DataDefinition.ParameterFields[1]; return __ref__return_value; } }

        /// <summary>
        /// DatumVon at index 2 still comes before DatumBis at index 3, as in the other reports, but
        /// shifted by two.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DatumVon { get { IParameterField __ref__return_value = this.DataDefinition.ParameterFields[2]; return __ref__return_value; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DatumBis { get { IParameterField __ref__return_value = this.DataDefinition.ParameterFields[3]; return __ref__return_value; } }
    }
}
