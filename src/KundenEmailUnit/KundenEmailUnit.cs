/*
 * Wraps the KundenEmail.rpt report for the Crystal Reports engine. CachedKundenEmail is a
 * component a host can drop onto a form or page, and its CreateReport builds a new KundenEmail
 * document for each request. KundenEmail names its embedded report resource and exposes the
 * report's sections as typed properties, each looked up by position in ReportDefinition.Sections.
 * Both classes' static constructors first force the type initializer of
 * KundenEmailUnit.Units.KundenEmailUnit to run, so that unit's setup is done before either class
 * is used.
 */
namespace KundenEmailUnit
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
    /// Every cache setting here is a constant. The getters return fixed values and the setters keep
    /// nothing, so a value only changes if its getter is edited.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp"), TUnitName("KundenEmailUnit")]
    public class CachedKundenEmail : Component, ICachedReport
    {
        /// <summary>
        /// Always true, so documents from CreateReport may be cached.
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
        /// Fixed at false: database logon information is not shared between cached instances.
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
        /// Uses the library-wide DEFAULT_TIMEOUT rather than a timeout specific to this report.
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
        /// Returns a new KundenEmail on each call and passes it this component's Site, so the
        /// report joins the same container and services as its wrapper. A wrapper with no Site
        /// hands on null.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument localReportDocument1;
            ReportDocument result1;
            KundenEmail NewReport1;
            NewReport1 = new KundenEmail();
            ((Component)(NewReport1)).Site = Site;
            result1 = NewReport1;
            localReportDocument1 = result1;
            return localReportDocument1;
        }

        /// <summary>
        /// Returns null for every request, so no request-specific cache key is produced.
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
        /// RunClassConstructor runs a type initializer at most once per application domain. The
        /// identical call in KundenEmail therefore repeats no work, whichever class is touched
        /// first.
        /// </summary>
        static CachedKundenEmail()
        {
            RuntimeHelpers.RunClassConstructor(typeof(KundenEmailUnit.Units.KundenEmailUnit).TypeHandle);
        }
    }

    [TUnitName("KundenEmailUnit")]
    public class KundenEmail : ReportClass
    {
        /// <summary>
        /// The ReportClass base uses this name to find the embedded .rpt resource. Because the
        /// setter stores nothing, the name cannot be changed at run time.
        /// </summary>
        [Browsable(false)]
        public override string ResourceName
        {
            get
            {
                string localResourceName;
                localResourceName = "KundenEmail.rpt";
                return localResourceName;
            }
            set
            { }
        }

        /// <summary>
        /// Section properties are read by index, not by their names: Section3 is Sections[0],
        /// Section1 is [1], Section5 is [2], Section4 is [3] and Section2 is [4]. Reordering or
        /// removing sections in the .rpt changes which section each property returns.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                Section localSection1;
                localSection1 = ((ReportDocument)this).ReportDefinition.Sections[0];
                return localSection1;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                Section localSection2;
                localSection2 = ((ReportDocument)this).ReportDefinition.Sections[1];
                return localSection2;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Empty: everything this report needs comes from the base class and ResourceName.
        /// </summary>
        public KundenEmail()
        { }

        static KundenEmail()
        {
            RuntimeHelpers.RunClassConstructor(typeof(KundenEmailUnit.Units.KundenEmailUnit).TypeHandle);
        }
    }
}
