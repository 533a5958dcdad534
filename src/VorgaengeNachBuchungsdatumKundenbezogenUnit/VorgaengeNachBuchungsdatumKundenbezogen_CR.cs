/*
 * Lets the Crystal Reports engine cache and build the VorgaengeNachBuchungsdatumKundenbezogen
 * report. The cached component gives constant answers to the engine's cache questions and creates
 * one new report object per CreateReport call, handing it its Site. The report class names its
 * .rpt resource and exposes seven sections and three parameters, Von, Bis and Kd_ID, by their
 * positions in the loaded report.
 */
namespace VorgaengeNachBuchungsdatumKundenbezogenUnit {

  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using CrystalDecisions.ReportSource;
  using CrystalDecisions.CrystalReports.Engine;
  using CrystalDecisions.Shared;
  using Borland.Delphi;

  [TUnitName(@"VorgaengeNachBuchungsdatumKundenbezogenUnit"), ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
  public partial class CachedVorgaengeNachBuchungsdatumKundenbezogen : Component, ICachedReport {
    public CachedVorgaengeNachBuchungsdatumKundenbezogen() {
    }

    /// <summary>
    /// Always true: the component allows caching of what CreateReport builds, and its setter leaves
    /// the value unchanged.
    /// </summary>
    public virtual bool IsCacheable {
      get {
        bool Result = true;
        return Result;
      }
      set {
      }
    }

    /// <summary>
    /// Always false, so cached copies do not share database logon information; the setter does
    /// nothing.
    /// </summary>
    public virtual bool ShareDBLogonInfo {
      get {
        bool Result = false;
        return Result;
      }
      set {
      }
    }

    /// <summary>
    /// Takes the common CachedReportConstants.DEFAULT_TIMEOUT; the report has no timeout of its
    /// own.
    /// </summary>
    public virtual TimeSpan CacheTimeOut {
      get {
        TimeSpan Result = CachedReportConstants.DEFAULT_TIMEOUT;
        return Result;
      }
      set {
      }
    }

    public virtual ReportDocument CreateReport() {
      VorgaengeNachBuchungsdatumKundenbezogen Result = new VorgaengeNachBuchungsdatumKundenbezogen();
      // Puts the report in this component's Site; when the component is unsited, the report's Site
      // stays null.
      Result.Site = Site;
      ReportDocument result = Result;
      return result;
    }

    /// <summary>
    /// Yields null for every request without reading it, so no custom key is supplied.
    /// </summary>
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
      string Result;
      string result1_ = null;
      Result = result1_;
      return Result;
    }

    static CachedVorgaengeNachBuchungsdatumKundenbezogen() {
      // Forces the unit class's class constructor to run before this component is first used.
      RuntimeHelpers.RunClassConstructor(typeof(VorgaengeNachBuchungsdatumKundenbezogenUnit.Units.VorgaengeNachBuchungsdatumKundenbezogenUnit).TypeHandle);
    }
  }

  [TUnitName(@"VorgaengeNachBuchungsdatumKundenbezogenUnit")]
  public partial class VorgaengeNachBuchungsdatumKundenbezogen : ReportClass {
    public VorgaengeNachBuchungsdatumKundenbezogen() {
    }

    /// <summary>
    /// The ReportClass base loads the report from this name, and assigned values are discarded.
    /// </summary>
    [Browsable(false)]
    public override string ResourceName {
      get {
        string Result = "VorgaengeNachBuchungsdatumKundenbezogen.rpt";
        return Result;
      }
      set {
      }
    }

    /// <summary>
    /// Section properties read ReportDefinition.Sections by index, and their numbers do not follow
    /// it: Section3 is index 0, Section5 index 3 and Section2 index 6. Keep them in step with the
    /// section order in the .rpt.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section3 {
      get {
        Section Result = base.ReportDefinition.Sections[0];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section1 {
      get {
        Section Result = base.ReportDefinition.Sections[1];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section6 {
      get {
        Section Result = base.ReportDefinition.Sections[2];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section5 {
      get {
        Section Result = base.ReportDefinition.Sections[3];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section7 {
      get {
        Section Result = base.ReportDefinition.Sections[4];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section4 {
      get {
        Section Result = base.ReportDefinition.Sections[5];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section2 {
      get {
        Section Result = base.ReportDefinition.Sections[6];
        return Result;
      }
    }

    /// <summary>
    /// Parameters are positional: Von is field 0, Bis is 1 and Kd_ID is 2. Reordering them in the
    /// .rpt makes these properties return the wrong fields.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IParameterField Parameter_Von {
      get {
        IParameterField Result = base.DataDefinition.ParameterFields[0];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IParameterField Parameter_Bis {
      get {
        IParameterField Result = base.DataDefinition.ParameterFields[1];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IParameterField Parameter_Kd_ID {
      get {
        IParameterField Result = base.DataDefinition.ParameterFields[2];
        return Result;
      }
    }

    /// <summary>
    /// Runs the same unit initialisation as the cached component, whichever class is used first.
    /// </summary>
    static VorgaengeNachBuchungsdatumKundenbezogen() {
      RuntimeHelpers.RunClassConstructor(typeof(VorgaengeNachBuchungsdatumKundenbezogenUnit.Units.VorgaengeNachBuchungsdatumKundenbezogenUnit).TypeHandle);
    }
  }
}
