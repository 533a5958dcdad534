/*
 * Gives code typed access to the Crystal Reports definition VorgaengeNachReisedatum.rpt through
 * one ReportClass subclass. ResourceName tells the base class which embedded definition to load.
 * The other properties fetch seven sections and two parameter fields by fixed position from
 * ReportDefinition and DataDefinition. The class keeps no fields; each property reads through to
 * the base ReportDocument whenever it is accessed.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace VorgaengeNachReisedatumUnit
{
    [Borland.Delphi.TUnitNameAttribute("VorgaengeNachReisedatumUnit")]
    public partial class VorgaengeNachReisedatum : CrystalDecisions.CrystalReports.Engine.ReportClass
    {

        public VorgaengeNachReisedatum() : base()
        {
        }

        /// <summary>
        /// The base class finds the report definition by this resource name, so it must stay in
        /// step with the embedded .rpt; assignments to the setter are ignored.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]

        public override System.String ResourceName
        {
            get
            {
                System.String result= "VorgaengeNachReisedatum.rpt" ;
                return result;
            }
            set
            {
            }
        }

        /// <summary>
        /// These attributes, repeated on each accessor below, hide it from the property grid and
        /// from designer serialization. Index order differs from the names: Section3, Section1,
        /// Section6, Section5, Section7, Section4 and Section2 occupy positions 0 to 6.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                // Looked up again on every read, so the section returned always belongs to the
                // definition loaded at that moment.
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[0];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[1];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section6
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[2];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[3];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[4];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[5];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            // Position 6 is the highest index used, so the loaded definition needs at least seven
            // sections for all accessors to work.
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[6];
                return result;
            }
        }

        /// <summary>
        /// Parameter fields are chosen by position, with Von at 0 and Bis at 1, so reordering
        /// parameters in the .rpt changes which field each property returns.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.Shared.IParameterField Parameter_Von
        {
            get
            {
                CrystalDecisions.Shared.IParameterField result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).DataDefinition.ParameterFields[0];
                return result;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]

        public CrystalDecisions.Shared.IParameterField Parameter_Bis
        {
            get
            {
                // A definition with just one parameter field has no position 1, so this lookup
                // needs both parameters present.
                CrystalDecisions.Shared.IParameterField result = ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).DataDefinition.ParameterFields[1];
                return result;
            }
        }
    }
}
