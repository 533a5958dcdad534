/*
 * Provides the Crystal Reports wrapper pair for Kunden.rpt. CachedKunden is a designer-placeable
 * component whose CreateReport builds a new Kunden document, while Kunden names the embedded
 * resource and maps the report's sections to properties by their position. Before either class is
 * first used, its static constructor makes sure the type initializer of
 * KundenUnit.Units.KundenUnit has run.
 */
namespace KundenUnit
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
    /// Cache behaviour is hard-wired: each property getter returns a constant and each setter
    /// discards the assigned value.
    /// </summary>
    [TUnitName("KundenUnit"), ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedKunden : Component, ICachedReport
    {
        /// <summary>
        /// Always reports the document as cacheable.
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
        /// Always false, so cached instances do not share database logon details.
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
        /// Returns the shared DEFAULT_TIMEOUT constant, not a value tuned for this report.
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
        /// Each call builds a separate Kunden instance. Copying Site into it places the report in
        /// the wrapper's container, or leaves it unsited when the wrapper itself has no Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument result1;
            Kunden NewReport1;
            NewReport1 = new Kunden();
            ((Component)(NewReport1)).Site = Site;
            result1 = NewReport1;
            return result1;
        }

        /// <summary>
        /// Always null, so no request-specific cache key is derived.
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
        /// The runtime runs the unit's type initializer only once. This call and the matching one
        /// in Kunden can appear in either order without repeating the work.
        /// </summary>
        static CachedKunden()
        {
            RuntimeHelpers.RunClassConstructor(typeof(KundenUnit.Units.KundenUnit).TypeHandle);
        }
    }

    [TUnitName("KundenUnit")]
    public class Kunden : ReportClass
    {
        /// <summary>
        /// This is the resource name the base class resolves to the embedded layout. Assignments
        /// are ignored, so it always points at Kunden.rpt.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                string localResourceName;
                localResourceName = "Kunden.rpt";
                return localResourceName;
            }
            set
            { }
        }

        /// <summary>
        /// The property names do not follow the index order. Section3→[0], Section1→[1],
        /// Section5→[2], Section4→[3], Section2→[4], so the .rpt must keep its sections in this
        /// order for each name to mean the same section.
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                Section localSection4;
                localSection4 = ((ReportDocument)this).ReportDefinition.Sections[3];
                return localSection4;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Nothing to set up here; the layout comes through ResourceName in the base class.
        /// </summary>
        public Kunden()
        { }

        static Kunden()
        {
            RuntimeHelpers.RunClassConstructor(typeof(KundenUnit.Units.KundenUnit).TypeHandle);
        }
    }
}
