namespace VorgaengeStatusNachBuchungsdatum_VUnit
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
  /// VorgaengeStatusNachBuchungsdatum_VUnit not designable as this is a cached report that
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
  [TUnitName("VorgaengeStatusNachBuchungsdatum_VUnit")]
  public class CachedVorgaengeStatusNachBuchungsdatum_V : Component, ICachedReport
  {
    /// <summary>
    /// This is a bool property which is used to specify if the
    /// report object is cacheable or not. This property must
    /// return true.
    /// </summary>
    public virtual bool IsCacheable
    {
      // Always reports true. The setter beneath does not store anything, so this wrapper is always
      // offered to the cache.
      get { return true; }
      // Assignments have no effect. Override the getter to change the value.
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
      // With false, logon details held by a cached object are not carried over. Every instance
      // handed to the viewer needs its database logon information set first, whether it was newly
      // created or taken from the cache.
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
      // Library default duration. Since the setter discards values, only an override of this
      // getter changes the timeout.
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
      // Each call creates a separate report instance, so nothing set on an earlier instance
      // carries over to this one.
      VorgaengeStatusNachBuchungsdatum_V VorgaengeStatusNachBuchungsdatum_Vobj = new VorgaengeStatusNachBuchungsdatum_V();
      // Passing on the Site places the report in this component's container, so it sees the same
      // designer and service context.
      VorgaengeStatusNachBuchungsdatum_Vobj.Site = this.Site;
      rptDoc = VorgaengeStatusNachBuchungsdatum_Vobj;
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
      // Returning null makes the key identical for all requests. Different Von, Bis or Status
      // values, browser cultures, and print or export requests all map to one cached entry.
      // Including any of them in the key gives each value its own entry.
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
  /// VorgaengeStatusNachBuchungsdatum_V Unit
  /// </summary>
  [TUnitName("VorgaengeStatusNachBuchungsdatum_VUnit")]
  public class VorgaengeStatusNachBuchungsdatum_V : ReportClass
  {
    /// <summary>
    /// Initializes a new instance of the VorgaengeStatusNachBuchungsdatum_V class
    /// </summary>
    public VorgaengeStatusNachBuchungsdatum_V() { }

    /// <summary>
    /// ResourceName
    /// </summary>
    [Browsable(false)]
    public override string ResourceName
    {
      // The embedded .rpt must carry exactly this name for the layout to be found. Assigned values
      // are ignored.
      get { return "VorgaengeStatusNachBuchungsdatum_V.rpt"; }
      set { /* Do nothing as base class ResourceName cannot be changed */ }
    }

    /// <summary>
    /// ReportDefinition Section definitions
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Section Section3
    {
      // Sections are fetched by position rather than name, and the property names are not in index
      // order: Section3 is index 0, Section6 index 2, Section2 index 6. Changing the section
      // layout in the report file moves every accessor.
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
      // Index 6 is the highest one read, so at least seven sections are expected in the report
      // file.
      get { return ReportDefinition.Sections[6]; }
    }

    /// <summary>
    /// DataDefinition Parameter Fields
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IParameterField Parameter_Von
    {
      // Parameters are fetched by position. The report file must keep Von, Bis, Status and All at
      // indexes 0 to 3, or each accessor returns another parameter.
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
      // All is read from index 3, the last parameter used, so the report file needs at least four
      // parameters.
      get { return DataDefinition.ParameterFields[3]; }
    }
  }
}
