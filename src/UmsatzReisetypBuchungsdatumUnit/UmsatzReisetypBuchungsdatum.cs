/*
 * Describes one Crystal Reports layout stored as an embedded .rpt resource and gives typed access
 * to its parts. The class names the resource file for the base report class to load. It then maps
 * seven section properties and three parameter properties onto fixed positions in the loaded
 * definition. It keeps no state of its own, and every accessor reads through to the base report
 * each time it is called.
 */
using System;
using System.ComponentModel;

using Borland.Delphi;

using CrystalDecisions.CrystalReports.Engine;

namespace UmsatzReisetypBuchungsdatumUnit
{
    /// <summary>
    /// Created directly with new. The empty constructor leaves all loading to the base report
    /// class, which reads the layout named by ResourceName.
    /// </summary>
    [TUnitName("UmsatzReisetypBuchungsdatumUnit")]
    public class UmsatzReisetypBuchungsdatum : ReportClass
    {
        public UmsatzReisetypBuchungsdatum()
        {
        }
        
        /// <summary>
        /// Must match the embedded .rpt name exactly, or the base class cannot find the layout. The
        /// setter ignores any value.
        /// </summary>
        [Browsable(false)]
        public override String ResourceName
        {
            get
            {
                String resultResult;
                resultResult = "UmsatzReisetypBuchungsdatum.rpt";
                return resultResult;
            }
            set
            {
             }
        }
        
         /// <summary>
         /// Sections are picked by index, not by the name in the property: Section3 reads index 0
         /// and Section2 reads index 6. Adding, removing or reordering sections in the .rpt
         /// silently changes what each property returns.
         /// </summary>
         [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[0];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[1];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section6
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[2];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[3];
                return resultResult;
            }
        }
        /// <summary>
        /// Reads index 4, which lies between Section5 at 3 and Section4 at 5, since the numbers in
        /// the names do not follow the index order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[4];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[5];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[6];
                return resultResult;
            }
        }
        /// <summary>
        /// Von, Bis and Reisetyp are read at indexes 0, 1 and 2 of the parameter fields. A
        /// parameter inserted ahead of them in the report would shift all three.
        /// </summary>
        [Browsable(false)]
         [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Von
        {
            get
            {
                CrystalDecisions.Shared.IParameterField resultResult;
                resultResult = base.DataDefinition.ParameterFields[0];
                return resultResult;
            }
        }
         [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Bis
        {
            get
            {
                CrystalDecisions.Shared.IParameterField resultResult;
                resultResult = base.DataDefinition.ParameterFields[1];
                return resultResult;
            }
        }
        /// <summary>
        /// Relies on the report defining at least three parameters.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Reisetyp
        {
            get
            {
                CrystalDecisions.Shared.IParameterField resultResult;
                resultResult = base.DataDefinition.ParameterFields[2];
                return resultResult;
            }
        }
    }
}
