/*
 * Lets the Crystal Reports engine cache and build the KundendatenNachMarketingaktion report. The
 * cached component returns fixed cache settings. On each CreateReport call it makes a new report
 * object that inherits its Site. The report class names its .rpt resource and exposes seven
 * sections and one parameter through positional indexes.
 */
namespace KundendatenNachMarketingaktionUnit {

  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using CrystalDecisions.ReportSource;
  using CrystalDecisions.CrystalReports.Engine;
  using CrystalDecisions.Shared;
  using Borland.Delphi;

  [TUnitName(@"KundendatenNachMarketingaktionUnit"), ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
  public partial class CachedKundendatenNachMarketingaktion : Component, ICachedReport {
    public CachedKundendatenNachMarketingaktion() {
    }

    /// <summary>
    /// Fixed at true so the engine may cache the created documents; the empty setter, like the
    /// others in this class, drops any assigned value.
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
    /// Always false, so cached reports of this kind do not share database logon information.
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
    /// Uses the common CachedReportConstants.DEFAULT_TIMEOUT, the same constant the other cached
    /// reports here use.
    /// </summary>
    public virtual TimeSpan CacheTimeOut {
      get {
        TimeSpan Result = CachedReportConstants.DEFAULT_TIMEOUT;
        return Result;
      }
      set {
      }
    }

    /// <summary>
    /// Each call builds a new KundendatenNachMarketingaktion; this method reuses nothing between
    /// calls.
    /// </summary>
    public virtual ReportDocument CreateReport() {
      KundendatenNachMarketingaktion Result = new KundendatenNachMarketingaktion();
      // Copies the component's Site onto the report; it is null when the component is not sited.
      Result.Site = Site;
      ReportDocument result = Result;
      return result;
    }

    /// <summary>
    /// Always null whatever the request holds, so no custom cache key is produced.
    /// </summary>
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
      string Result;
      string result1_ = null;
      Result = result1_;
      return Result;
    }

    static CachedKundendatenNachMarketingaktion() {
      // Runs the class constructor of the unit class before this component is first used.
      RuntimeHelpers.RunClassConstructor(typeof(KundendatenNachMarketingaktionUnit.Units.KundendatenNachMarketingaktionUnit).TypeHandle);
    }
  }

  [TUnitName(@"KundendatenNachMarketingaktionUnit")]
  public partial class KundendatenNachMarketingaktion : ReportClass {
    public KundendatenNachMarketingaktion() {
    }

    /// <summary>
    /// Fixed resource name the base class loads the report from; assigning to it has no effect.
    /// </summary>
    [Browsable(false)]
    public override string ResourceName {
      get {
        string Result = "KundendatenNachMarketingaktion.rpt";
        return Result;
      }
      set {
      }
    }

    /// <summary>
    /// Positional access into ReportDefinition.Sections: Section3 is 0, Section1 is 1 and Section2
    /// is 6. The names do not give the order, so the section order in the .rpt must not shift.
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
    /// The one parameter this class exposes, read as field 0 of DataDefinition.ParameterFields.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IParameterField Parameter_Aktion {
      get {
        IParameterField Result = base.DataDefinition.ParameterFields[0];
        return Result;
      }
    }

    /// <summary>
    /// Triggers the same unit initialisation as the cached component.
    /// </summary>
    static KundendatenNachMarketingaktion() {
      RuntimeHelpers.RunClassConstructor(typeof(KundendatenNachMarketingaktionUnit.Units.KundendatenNachMarketingaktionUnit).TypeHandle);
    }
  }
}
