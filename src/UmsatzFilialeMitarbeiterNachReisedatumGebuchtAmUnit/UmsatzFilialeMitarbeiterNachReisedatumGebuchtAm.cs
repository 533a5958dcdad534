/*
 * Binds the embedded Crystal Reports layout UmsatzFilialeMitarbeiterNachReisedatumGebuchtAm.rpt to
 * a typed ReportClass, so callers can set up and run it. The base class loads the layout through
 * the fixed ResourceName. The properties then give typed access to nine sections and three
 * parameter fields of the loaded definition, each fetched by a fixed position on every read. No
 * caching component accompanies this report, so callers instantiate it directly. Because positions
 * are hard-coded, the section and parameter order in the .rpt must stay as these indexes expect.
 */
using Borland.Delphi;

namespace UmsatzFilialeMitarbeiterNachReisedatumGebuchtAmUnit
{
    [global::Borland.Delphi.TUnitNameAttribute(@"UmsatzFilialeMitarbeiterNachReisedatumGebuchtAmUnit")]
    public partial class UmsatzFilialeMitarbeiterNachReisedatumGebuchtAm : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// Does nothing beyond the base constructor; the layout is resolved through ResourceName.
        /// </summary>
        public UmsatzFilialeMitarbeiterNachReisedatumGebuchtAm()
        {
        }

        /// <summary>
        /// Constant name of the embedded layout; writing to the property has no effect.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                return("UmsatzFilialeMitarbeiterNachReisedatumGebuchtAm.rpt");
            }
            set
            {
            }
        }

        /// <summary>
        /// These section properties are hidden from the property grid and skipped by designer
        /// serialization. Each maps to a position unrelated to its digit: Section3→0, Section1→1,
        /// Section8→2, Section6→3, Section5→4, Section7→5, Section9→6, Section4→7, Section2→8.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return(this.ReportDefinition.Sections[0]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return(this.ReportDefinition.Sections[1]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section8
        {
            get
            {
                return(this.ReportDefinition.Sections[2]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section6
        {
            get
            {
                return(this.ReportDefinition.Sections[3]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return(this.ReportDefinition.Sections[4]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                return(this.ReportDefinition.Sections[5]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section9
        {
            get
            {
                return(this.ReportDefinition.Sections[6]);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return(this.ReportDefinition.Sections[7]);
            }
        }

        /// <summary>
        /// Last of the nine positions; a layout with fewer sections would leave no section at index
        /// 8 for this property.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return(this.ReportDefinition.Sections[8]);
            }
        }

        /// <summary>
        /// Parameters are resolved positionally on each read, so the report's own parameter order
        /// must start with Von.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Von
        {
            get
            {
                return(this.DataDefinition.ParameterFields[0]);
            }
        }

        /// <summary>
        /// Second parameter slot, index 1; Bis must follow Von in the layout.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Bis
        {
            get
            {
                return(this.DataDefinition.ParameterFields[1]);
            }
        }

        /// <summary>
        /// Third slot, index 2. Adding a parameter ahead of Datum in the .rpt would make this
        /// property return that new parameter instead.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Datum
        {
            get
            {
                return(this.DataDefinition.ParameterFields[2]);
            }
        }
    }
}
