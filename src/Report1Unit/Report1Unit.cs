/*
 * Exposes Report1.rpt to Crystal Reports through the same two-class arrangement as the other
 * report units. CachedReport1 is a component with constant cache settings, and its CreateReport
 * returns a new Report1 that shares the wrapper's Site. Report1 names the embedded resource and
 * maps five sections to properties by their index in ReportDefinition.Sections. Both static
 * constructors first run the type initializer of Report1Unit.Units.Report1Unit.
 */
namespace Report1Unit
{
    using System;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Drawing;
    using Borland.Delphi;
    using Borland.Vcl;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;

    /// <summary>
    /// The getters return constants and the setters drop their value, so the cache settings cannot
    /// be changed from outside.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp"), TUnitName("Report1Unit")]
    public class CachedReport1 : Component, ICachedReport
    {
        /// <summary>
        /// Always true, marking documents from CreateReport as cacheable.
        /// </summary>
        public virtual bool IsCacheable
        {
            get
            {
                bool localbool1;
                localbool1 = true;
                return localbool1;
            }
            set
            { }
        }

        /// <summary>
        /// False: no database logon sharing between cached instances.
        /// </summary>
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                bool localbool2;
                localbool2 = false;
                return localbool2;
            }
            set
            { }
        }

        /// <summary>
        /// Uses the library-wide DEFAULT_TIMEOUT constant.
        /// </summary>
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                TimeSpan localTimeSpan1;
                localTimeSpan1 = CachedReportConstants.DEFAULT_TIMEOUT;
                return localTimeSpan1;
            }
            set
            { }
        }

        /// <summary>
        /// Builds a separate Report1 on every call and copies this component's Site into it, so the
        /// report sits in the wrapper's container, or none if the wrapper has no Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument localReportDocument1;
            ReportDocument result1;
            Report1 NewReport1;
            NewReport1 = new Report1();
            ((Component)(NewReport1)).Site = Site;
            result1 = NewReport1;
            localReportDocument1 = result1;
            return localReportDocument1;
        }

        /// <summary>
        /// Returns null for every request; no request-specific key is produced.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string localstring1;
            string result2;
            result2 = null;
            localstring1 = result2;
            return localstring1;
        }

        /// <summary>
        /// The unit's type initializer runs only once per application domain, so this call and the
        /// one in Report1 never repeat its work.
        /// </summary>
        static CachedReport1()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Report1Unit.Units.Report1Unit).TypeHandle);
        }
    }

    [TUnitName("Report1Unit")]
    public class Report1 : ReportClass
    {
        /// <summary>
        /// Names the embedded layout the base class loads. It cannot be reassigned, because the
        /// setter stores nothing.
        /// </summary>
        [Browsable(false)]
        public override string ResourceName
        {
            get
            {
                string localResourceName;
                localResourceName = "Report1.rpt";
                return localResourceName;
            }
            set
            { }
        }

        /// <summary>
        /// Indexes differ from the names: Section3→[0], Section1→[1], Section5→[2], Section4→[3],
        /// Section2→[4]. The .rpt must keep this section order for the properties to stay correct.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                Section localSection1;
                localSection1 = ((ReportDocument)this).ReportDefinition.Sections[0];
                return localSection1;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section1
        {
            get
            {
                Section localSection2;
                localSection2 = ((ReportDocument)this).ReportDefinition.Sections[1];
                return localSection2;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                Section localSection3;
                localSection3 = ((ReportDocument)this).ReportDefinition.Sections[2];
                return localSection3;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4
        {
            get
            {
                Section localSection4;
                localSection4 = ((ReportDocument)this).ReportDefinition.Sections[3];
                return localSection4;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                Section localSection5;
                localSection5 = ((ReportDocument)this).ReportDefinition.Sections[4];
                return localSection5;
            }
        }

        /// <summary>
        /// No setup is needed; the base class and ResourceName supply the layout.
        /// </summary>
        public Report1()
        { }

        static Report1()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Report1Unit.Units.Report1Unit).TypeHandle);
        }
    }
}
