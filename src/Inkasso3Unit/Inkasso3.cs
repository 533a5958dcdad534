/*
 * Wraps the Inkasso3.rpt report as a typed ReportClass so callers reach its sections and its two
 * parameters by property instead of by position. Each property reads the base class's
 * ReportDefinition or DataDefinition collection at a fixed index on every call and stores nothing,
 * so the .rpt layout and these indexes must stay in step. Warning 1591 (missing XML documentation
 * on public members) is switched off for the whole file and restored at its end.
 */
#pragma warning disable 1591

namespace Inkasso3Unit
{
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using Borland.Delphi.Units;
    
    
    /// <summary>
    /// Holds no fields of its own; all it exposes comes from the report definition the base class
    /// provides.
    /// </summary>
    [Borland.Delphi.TUnitName("Inkasso3Unit")]
    public class Inkasso3 : ReportClass
    {
        
        /// <summary>
        /// Adds nothing to the base constructor, and no section or parameter is read here.
        /// </summary>
        public Inkasso3()
        {
        }
        
        [BrowsableAttribute(false)]
        public override string ResourceName
        {
            // Returns the same file name on every call, which ties this class to exactly one
            // report.
            get
            {
                string resourceName = "Inkasso3.rpt";
                return resourceName;
            }
            // Assignments are dropped, so ResourceName cannot be pointed at another report file.
            set
            {
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                // The index picks the section, not the number in the name: Section3 is position 0
                // and Section1 is position 1. Adding, removing or reordering sections in the .rpt
                // changes which object each of these properties returns.
                CrystalDecisions.CrystalReports.Engine.Section section3 = this.ReportDefinition.Sections[0];
                return section3;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section section1 = this.ReportDefinition.Sections[1];
                return section1;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section6
        {
            get
            {
                // Section6 is position 2, so the names follow no numeric order.
                CrystalDecisions.CrystalReports.Engine.Section section6 = this.ReportDefinition.Sections[2];
                return section6;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section section5 = this.ReportDefinition.Sections[3];
                return section5;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section section7 = this.ReportDefinition.Sections[4];
                return section7;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section section4 = this.ReportDefinition.Sections[5];
                return section4;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                // Section2 reads the last position used here, index 6, which assumes the report
                // has at least seven sections.
                CrystalDecisions.CrystalReports.Engine.Section section2 = this.ReportDefinition.Sections[6];
                return section2;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Von
        {
            get
            {
                // Parameter_Von is parameter position 0 and Parameter_Bis is position 1. Each read
                // asks DataDefinition again and returns whatever field sits at that position now.
                CrystalDecisions.Shared.IParameterField parameter_Von = this.DataDefinition.ParameterFields[0];
                return parameter_Von;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Bis
        {
            get
            {
                CrystalDecisions.Shared.IParameterField parameter_Bis = this.DataDefinition.ParameterFields[1];
                return parameter_Bis;
            }
        }
    }
}

#pragma warning restore 1591
