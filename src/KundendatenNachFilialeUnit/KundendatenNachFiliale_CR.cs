/*
 * Lets the Crystal Reports engine cache and build the KundendatenNachFiliale report.
 * CachedKundendatenNachFiliale answers the cache settings with fixed values and creates a fresh
 * report object on each CreateReport call, passing on its own Site. KundendatenNachFiliale names
 * the .rpt resource to load and reaches its sections and its two parameters by position.
 */
namespace KundendatenNachFilialeUnit {

  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using CrystalDecisions.ReportSource;
  using CrystalDecisions.CrystalReports.Engine;
  using CrystalDecisions.Shared;
  using Borland.Delphi;

  [TUnitName(@"KundendatenNachFilialeUnit"), ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
  public partial class CachedKundendatenNachFiliale : Component, ICachedReport {
    public CachedKundendatenNachFiliale() {
    }

    /// <summary>
    /// Always true, so created reports may be cached; the empty setter ignores assignments, as do
    /// the other setters in this class.
    /// </summary>
    public virtual bool IsCacheable {
      get {
        bool Result = true;
        return Result;
      }
      set {
      }
    }

    public virtual bool ShareDBLogonInfo {
      get {
        bool Result = false;
        return Result;
      }
      set {
      }
    }

    /// <summary>
    /// Uses the shared CachedReportConstants.DEFAULT_TIMEOUT rather than a value of its own.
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
      KundendatenNachFiliale Result = new KundendatenNachFiliale();
      // Hands on this component's Site, so the report sits in the same container; an unsited
      // component gives the report a null Site.
      Result.Site = Site;
      ReportDocument result = Result;
      return result;
    }

    /// <summary>
    /// Ignores the request and returns null, so no report-specific cache key is supplied.
    /// </summary>
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
      string Result;
      string result1_ = null;
      Result = result1_;
      return Result;
    }

    static CachedKundendatenNachFiliale() {
      // Forces the class constructor of
      // KundendatenNachFilialeUnit.Units.KundendatenNachFilialeUnit to run before this type is
      // first used.
      RuntimeHelpers.RunClassConstructor(typeof(KundendatenNachFilialeUnit.Units.KundendatenNachFilialeUnit).TypeHandle);
    }
  }

  [TUnitName(@"KundendatenNachFilialeUnit")]
  public partial class KundendatenNachFiliale : ReportClass {
    public KundendatenNachFiliale() {
    }

    /// <summary>
    /// The ReportClass base loads the report from this resource name; the setter discards values,
    /// so the name cannot be redirected.
    /// </summary>
    [Browsable(false)]
    public override string ResourceName {
      get {
        string Result = "KundendatenNachFiliale.rpt";
        return Result;
      }
      set {
      }
    }

    /// <summary>
    /// Sections are taken by index, and the numbers in the names do not follow it: Section3 is
    /// index 0 and Section2 is index 6. These indexes must match the section order stored in the
    /// .rpt file.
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
    /// Parameters are positional too: Filiale is field 0 and Filiale_ID is field 1.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IParameterField Parameter_Filiale {
      get {
        IParameterField Result = base.DataDefinition.ParameterFields[0];
        return Result;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IParameterField Parameter_Filiale_ID {
      get {
        IParameterField Result = base.DataDefinition.ParameterFields[1];
        return Result;
      }
    }

    /// <summary>
    /// Runs the same unit initialisation as the cached component, so it happens whichever class is
    /// used first.
    /// </summary>
    static KundendatenNachFiliale() {
      RuntimeHelpers.RunClassConstructor(typeof(KundendatenNachFilialeUnit.Units.KundendatenNachFilialeUnit).TypeHandle);
    }
  }
}
