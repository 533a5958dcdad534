namespace VorgaengeStatusNachReisedatum_VUnit
{
  using Borland.Delphi;
  using CrystalDecisions.CrystalReports.Engine;
  using CrystalDecisions.Shared;
  using System.ComponentModel;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;

  /// <summary>
  /// VorgaengeStatusNachReisedatum_V Unit
  /// </summary>
  [TUnitName("VorgaengeStatusNachReisedatum_VUnit")]
  public class VorgaengeStatusNachReisedatum_V : ReportClass
  {
    /// <summary>
    /// Initializes a new instance of the VorgaengeStatusNachReisedatum_V class
    /// </summary>
    public VorgaengeStatusNachReisedatum_V() { }

    /// <summary>
    /// ResourceName
    /// </summary>
    [Browsable(false)]
    public override string ResourceName
    {
      // The report is located by this resource name, so it must match the embedded .rpt file
      // exactly. Renaming the file means changing this string.
      get { return "VorgaengeStatusNachReisedatum_V.rpt"; }
      // Assigned values are discarded, so every instance loads the same resource.
      set { /* Do nothing as base class ResourceName cannot be changed */ }
    }

    /// <summary>
    /// ReportDefinition Section definitions
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Section Section3
    {
      // Sections are read by position, not by name. Section3 is index 0, and the property names do
      // not follow index order. Adding, removing or reordering sections in the report file shifts
      // what each accessor returns.
      get { return ReportDefinition.Sections[0]; }
    }

    /// <summary>
    /// ReportDefinition Section definitions
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Section Section1
    {
      get { return ReportDefinition.Sections[1]; }
    }

    /// <summary>
    /// ReportDefinition Section definitions
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Section Section6
    {
      get { return ReportDefinition.Sections[2]; }
    }

    /// <summary>
    /// ReportDefinition Section definitions
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Section Section5
    {
      get { return ReportDefinition.Sections[3]; }
    }

    /// <summary>
    /// ReportDefinition Section definitions
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Section Section7
    {
      get { return ReportDefinition.Sections[4]; }
    }

    /// <summary>
    /// ReportDefinition Section definitions
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Section Section4
    {
      get { return ReportDefinition.Sections[5]; }
    }

    /// <summary>
    /// ReportDefinition Section definitions
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Section Section2
    {
      // Index 6 is the highest one used, so the report file is expected to hold at least seven
      // sections.
      get { return ReportDefinition.Sections[6]; }
    }

    /// <summary>
    /// DataDefinition Parameter Fields
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IParameterField Parameter_Von
    {
      // Parameters are also read by position. Von, Bis, Status and All must stay at indexes 0 to 3
      // in the report file, or each accessor returns a different parameter.
      get { return DataDefinition.ParameterFields[0]; }
    }

    /// <summary>
    /// DataDefinition Parameter Fields
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IParameterField Parameter_Bis
    {
      get { return DataDefinition.ParameterFields[1]; }
    }

    /// <summary>
    /// DataDefinition Parameter Fields
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IParameterField Parameter_Status
    {
      get { return DataDefinition.ParameterFields[2]; }
    }

    /// <summary>
    /// DataDefinition Parameter Fields
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IParameterField Parameter_All
    {
      // All sits at index 3, the last parameter read here. A report file with fewer than four
      // parameters leaves this accessor without a field to return.
      get { return DataDefinition.ParameterFields[3]; }
    }
  }
}
