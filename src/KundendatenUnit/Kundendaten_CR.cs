/*
 * Lets the Crystal Reports engine cache and build the Kundendaten report. CachedKundendaten
 * supplies constant cache settings and produces a new report object per CreateReport call, placed
 * in its own Site. Kundendaten names the .rpt resource and maps nine sections and the KD_NR
 * parameter to fixed positions in the loaded report.
 */
namespace KundendatenUnit {

  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using CrystalDecisions.ReportSource;
  using CrystalDecisions.CrystalReports.Engine;
  using CrystalDecisions.Shared;
  using Borland.Delphi;

  [TUnitName(@"KundendatenUnit"), ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
  public partial class CachedKundendaten : Component, ICachedReport {
    public CachedKundendaten() {
    }

    /// <summary>
    /// Constant true, so documents built by CreateReport are cacheable; the setter, like every
    /// setter in this file, does nothing.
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
    /// Constant false, so database logon information is not shared between cached reports.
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
    /// The lifetime comes from CachedReportConstants.DEFAULT_TIMEOUT, and setting another value is
    /// ignored.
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
      Kundendaten Result = new Kundendaten();
      // The new report takes the component's Site, which is null for an unsited component.
      Result.Site = Site;
      ReportDocument result = Result;
      return result;
    }

    /// <summary>
    /// Returns null for any request and never reads the request itself.
    /// </summary>
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
      string Result;
      string result1_ = null;
      Result = result1_;
      return Result;
    }

    static CachedKundendaten() {
      // Makes sure KundendatenUnit.Units.KundendatenUnit has run its class constructor before this
      // type is used.
      RuntimeHelpers.RunClassConstructor(typeof(KundendatenUnit.Units.KundendatenUnit).TypeHandle);
    }
  }

  [TUnitName(@"KundendatenUnit")]
  public partial class Kundendaten : ReportClass {
    public Kundendaten() {
    }

    /// <summary>
    /// Resource name the base class uses to load Kundendaten.rpt; it cannot be changed through the
    /// setter.
    /// </summary>
    [Browsable(false)]
    public override string ResourceName {
      get {
        string Result = "Kundendaten.rpt";
        return Result;
      }
      set {
      }
    }

    /// <summary>
    /// Nine section properties cover indexes 0 to 8, and their names are not in index order:
    /// Section3 is at 0, Section8 at 3 and Section2 at 8. Adding or removing a section in the .rpt
    /// shifts every later property.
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
    public Section Section8 {
      get {
        Section Result = base.ReportDefinition.Sections[3];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section5 {
      get {
        Section Result = base.ReportDefinition.Sections[4];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section9 {
      get {
        Section Result = base.ReportDefinition.Sections[5];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section7 {
      get {
        Section Result = base.ReportDefinition.Sections[6];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section4 {
      get {
        Section Result = base.ReportDefinition.Sections[7];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section2 {
      get {
        Section Result = base.ReportDefinition.Sections[8];
        return Result;
      }
    }

    /// <summary>
    /// KD_NR is read as parameter field 0.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IParameterField Parameter_KD_NR {
      get {
        IParameterField Result = base.DataDefinition.ParameterFields[0];
        return Result;
      }
    }

    /// <summary>
    /// Shares the unit initialisation with CachedKundendaten.
    /// </summary>
    static Kundendaten() {
      RuntimeHelpers.RunClassConstructor(typeof(KundendatenUnit.Units.KundendatenUnit).TypeHandle);
    }
  }
}
