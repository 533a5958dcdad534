namespace UmsatzReisetypBuchungsdatumUnit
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
  /// UmsatzReisetypBuchungsdatumUnit not designable as this is a cached report that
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
  [TUnitName("UmsatzReisetypBuchungsdatumUnit")]
  public class CachedUmsatzReisetypBuchungsdatum : Component, ICachedReport
  {
    /// <summary>
    /// This is a bool property which is used to specify if the
    /// report object is cacheable or not. This property must
    /// return true.
    /// </summary>
    public virtual bool IsCacheable
    {
      // Always true, independent of the setter, so this wrapper is always offered to the cache.
      get { return true; }
      // Stores nothing. A different value requires overriding the getter.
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
      // False means logon information in a cached object is not reused. Whoever serves this report
      // must set database logon details on every returned instance, cached or new.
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
      // Returns the library default. Because assignments are discarded, only an override of this
      // getter changes how long the object stays cached.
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
      // Every call builds a new report object, so instances do not share state set after creation.
      UmsatzReisetypBuchungsdatum UmsatzReisetypBuchungsdatumobj = new UmsatzReisetypBuchungsdatum();
      // Handing over the Site puts the report in the same container as this wrapper, with the same
      // designer and service context.
      UmsatzReisetypBuchungsdatumobj.Site = this.Site;
      rptDoc = UmsatzReisetypBuchungsdatumobj;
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
      // Null yields one key for every request, so report parameter values, browser culture and
      // request type never separate cached copies of this report. Deriving the key from any of
      // these creates one entry per distinct value.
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
}
