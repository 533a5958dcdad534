/*
 * Typed wrapper over the embedded VorgaengeBuchungsartenNachReisedatum_V.rpt layout. The base
 * ReportClass locates the layout through ResourceName. The properties return five sections and
 * three parameter fields (from, to, booking type) by fixed index in the loaded definition. Callers
 * assign parameter values through these properties before running the report, so each index must
 * stay in step with the layout. The static constructor ensures the unit class's class-level setup
 * is done beforehand.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using VorgaengeBuchungsartenNachReisedatum_VUnit.Units;

namespace VorgaengeBuchungsartenNachReisedatum_VUnit
{
    [TUnitName("VorgaengeBuchungsartenNachReisedatum_VUnit")]
    public class VorgaengeBuchungsartenNachReisedatum_V : ReportClass
    {

        /// <summary>
        /// No work beyond the base constructor.
        /// </summary>
        public VorgaengeBuchungsartenNachReisedatum_V()
        { }

        /// <summary>
        /// Assignments are ignored; the value is always
        /// "VorgaengeBuchungsartenNachReisedatum_V.rpt".
        /// </summary>
        [BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                string result = default(string);
                result = "VorgaengeBuchungsartenNachReisedatum_V.rpt";
                return result;
            }
            set
            { }
        }
        /// <summary>
        /// Section properties map to positions that do not follow their digits: Section3 is 0,
        /// Section1 is 1, Section5 is 2, Section4 is 3 and Section2 is 4.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
        public Section Section3
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[0];
                return result;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
        public Section Section1
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[1];
                return result;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
        public Section Section5
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[2];
                return result;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
        public Section Section4
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[3];
                return result;
            }
        }
        /// <summary>
        /// With index 4 as the highest, the layout must keep at least five sections in this order
        /// for each property to return the intended section.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
        public Section Section2
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[4];
                return result;
            }
        }
        /// <summary>
        /// Von is parameter index 0, Bis is 1 and Buchungsart is 2. Lookup is positional only, so a
        /// reordered parameter list in the .rpt moves values to different properties.
        /// </summary>
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Von
        {
            get
            {
                IParameterField result = default(IParameterField);
                result = DataDefinition.ParameterFields[0];
                return result;
            }
        }
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Bis
        {
            get
            {
                IParameterField result = default(IParameterField);
                result = DataDefinition.ParameterFields[1];
                return result;
            }
        }
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Buchungsart
        {
            get
            {
                IParameterField result = default(IParameterField);
                result = DataDefinition.ParameterFields[2];
                return result;
            }
        }
        /// <summary>
        /// Forces the unit class's type initializer to run before this report type is used; the
        /// runtime runs it at most once.
        /// </summary>
        static VorgaengeBuchungsartenNachReisedatum_V()
			{
				RuntimeHelpers.RunClassConstructor(typeof(VorgaengeBuchungsartenNachReisedatum_VUnit.Units.VorgaengeBuchungsartenNachReisedatum_VUnit).TypeHandle);
			}
    }
}
