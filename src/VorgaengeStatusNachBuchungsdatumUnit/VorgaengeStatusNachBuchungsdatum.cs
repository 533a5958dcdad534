namespace VorgaengeStatusNachBuchungsdatumUnit
{
  using Borland.Delphi;
  using CrystalDecisions.CrystalReports.Engine;
  using CrystalDecisions.ReportSource;
  using CrystalDecisions.Shared;
  using CrystalDecisions.Windows.Forms;
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Printing;
  using System.Resources;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;

  /// <summary>
  /// VorgaengeStatusNachBuchungsdatumUnit not designable as this is a cached report that
  /// is expected to be served by a single reportsource class object.
  /// To Create/Use a Cached report create the regular
  /// report object as normal through coding or through
  /// the designer as you would normally. When this object
  /// is created the Cached report source portion of this
  /// file will in turn create a regular report class 
  /// object within this object's CreateReport method. 
  /// To serve the report through the cached source either
  /// create an object of this report or a report source
  /// factory method which will handle the retrieval/creation
  /// of the actual report object it returns. Follow with
  /// a call to SetDataSource to fill the report object with data. 
  /// </summary>
  [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
  [TUnitName("VorgaengeStatusNachBuchungsdatumUnit")]
  public class CachedVorgaengeStatusNachBuchungsdatum : Component, ICachedReport
  {
    /// <summary>
    /// This is a bool property which is used to specify if the
    /// report object is cacheable or not. This property must
    /// return true.
    /// </summary>
    public virtual bool IsCacheable
    {
      // Fixed at true whatever is assigned, so this wrapper is always offered to the cache.
      get { return true; }
      // Assignments are ignored. Only an override of the getter changes the value.
      set { /* Not implemented in Base */ }
    }

    /// <summary>
    /// ShareDBLogonInformation specifies that the database logon
    /// information contained within the cached report object could
    /// be used for subsequent report objects if property returns   
    /// true otherwise they must be provided before returning the 
    /// report object if property returns false. Returning false 
    /// slows down the overall process and is not recommended by 
    /// report caching best practices or for performance. In most 
    /// cases the database logon information is saved separately 
    /// and would need to be set before an instance of the report
    /// object is returned to the report viewer.
    /// </summary>
    public virtual bool ShareDBLogonInfo
    {
      // Because this is false, cached logon details are not reused. Code serving this report has
      // to apply database logon information to every returned instance, including one taken from
      // the cache.
      get { return false; }
      set { /* Not implemented in Base */ }
    }

    /// <summary>
    /// CacheTimeOut signals the Web Form Viewer how long to cache the 
    /// given report object. This property must be set to a valid TimeSpan.  
    /// This property returns DEFAULT_TIMEOUT for the Base implementation. 
    /// You must override to change the cache timeout if so desired.
    /// </summary>
    public virtual TimeSpan CacheTimeOut
    {
      // Takes the library default. The setter below ignores values, so a different timeout needs
      // an override of this getter.
      get { return CachedReportConstants.DEFAULT_TIMEOUT; }
      set { /* Not implemented in Base */ }
    }

    /// <summary>
    /// Method used to create a new instance of the report object. This method
    /// is called anytime the report needs to be created or recreated. 
    /// </summary>
    /// <returns>Report object of type ReportDocument</returns>
    public virtual ReportDocument CreateReport()
    {
      ReportDocument rptDoc;
      // A fresh report object is built on each call, so one created here shares no state with
      // earlier instances.
      VorgaengeStatusNachBuchungsdatum VorgaengeStatusNachBuchungsdatumobj = new VorgaengeStatusNachBuchungsdatum();
      // Copying the Site puts the report in the same container as this component, giving it the
      // same designer and service context.
      VorgaengeStatusNachBuchungsdatumobj.Site = this.Site;
      rptDoc = VorgaengeStatusNachBuchungsdatumobj;
      return rptDoc;
    }

    /// <summary>
    /// This method is used by the caching engine to retrieve
    /// a unique caching key from the developer. This unique
    /// key is used to retrieve the right cached report out of
    /// the application or session cache. This is completely
    /// dependent on the implementor of the cached report object.
    /// Some developers may decide for example to use only report 
    /// parameters as the differentiating factor (in cases where 
    /// the same report object would be used repeatedly), the culture object, 
    /// the request type (print or not) or any combination of 
    /// these. Here we elect to return null, so the cache key does not
    /// depend on the request. Please check documenation in 
    /// <see cref="CrystalDecisions.ReportSource.CachedReportConstants"></see>
    /// namespace for more details on the arguments for this method. 
    /// </summary>
    /// <param name="request">RequestContext contains the report parameters
    /// contained in any subreport request made to this object. It contains 
    /// the ExportRequestContext if this is a report export request. The type
    /// property on the object is set to RequestTypeCode Export, Print, Other. 
    /// </param>
    /// <returns>returns null, the common cache key for all requests.
    /// </returns>
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
      // Null gives every request the same key. Requests with different Von, Bis or Status values,
      // different cultures, and print or export requests therefore all resolve to one cache entry.
      // Building the key from any of these splits the cache per value.
      string strCacheKey = null;
      /* Return null if the cacheKey is common and/or does 
      ** not depend on the given report and parameters. The
      ** RequestContext object allows you to return a unique string
      ** for each report object instance or even on each export or print 
      ** request if you like by using the following methods :
      ** 1) report parameter(s) <request.ParameterFields["myParam"].CurrentValues[0]>
      ** 2) culture of the browser<System.Threading.Thread.CurrentThread.CurrentCulture.Name> 
      ** 3) type of request <request.Type> 
      ** 4) export request format <((ExportRequestContext)request).ExportFormatType.ToString()>
      ** None, any or all of the above could be used to create a custom cache key.
      */
      return strCacheKey;
    }
  }

  /// <summary>
  /// VorgaengeStatusNachBuchungsdatum Unit
  /// </summary>
  [TUnitName("VorgaengeStatusNachBuchungsdatumUnit")]
  public class VorgaengeStatusNachBuchungsdatum : ReportClass
  {
    /// <summary>
    /// Initializes a new instance of the VorgaengeStatusNachBuchungsdatum class
    /// </summary>
    public VorgaengeStatusNachBuchungsdatum() { }

    /// <summary>
    /// ResourceName
    /// </summary>
    [Browsable(false)]
    public override string ResourceName
    {
      // Must match the embedded .rpt resource name, since the report layout is located by it. The
      // setter cannot change it.
      get { return "VorgaengeStatusNachBuchungsdatum.rpt"; }
      set { /* Do nothing as base class ResourceName cannot be changed */ }
    }

    /// <summary>
    /// ReportDefinition Section definitions
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Section Section3
    {
      // Accessors read sections by position, and the names do not follow index order: Section3 is
      // index 0 and Section2 is index 6. Reordering sections in the report file silently changes
      // what these properties return.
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
      // Highest section index read, so the layout needs at least seven sections.
      get { return ReportDefinition.Sections[6]; }
    }

    /// <summary>
    /// DataDefinition Parameter Fields
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IParameterField Parameter_Von
    {
      // Parameter order in the report file must stay Von, Bis, Status, All at indexes 0 to 3. A
      // different order makes these accessors hand back the wrong fields without any error here.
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
      // The last parameter read. A report file with fewer than four parameters leaves this
      // accessor without a field to return.
      get { return DataDefinition.ParameterFields[3]; }
    }
  }
}
