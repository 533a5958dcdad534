/*
 * Wraps Kundenmerkmal.rpt for Crystal Reports. CachedKundenmerkmal is a toolbox component whose
 * CreateReport returns a new Kundenmerkmal document, and its cache settings are fixed constants.
 * Kundenmerkmal maps seven report sections and one parameter to properties by their position in
 * the loaded report definition. Static constructors in both classes first run the type initializer
 * of KundenmerkmalUnit.Units.KundenmerkmalUnit.
 */
namespace KundenmerkmalUnit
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
    /// Each cache property returns a fixed value, and its setter discards input, so designer or
    /// code assignments have no effect.
    /// </summary>
    [TUnitName("KundenmerkmalUnit"), ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedKundenmerkmal : Component, ICachedReport
    {
        /// <summary>
        /// Always true: instances may be cached.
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
        /// False, so database logon information is kept per instance rather than shared.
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
        /// Takes the library's DEFAULT_TIMEOUT constant.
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
        /// A new Kundenmerkmal is created on every call, so cached copies never share one instance
        /// through this method. The wrapper's Site is passed on, which places the report in the
        /// same container or leaves it unsited.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument localReportDocument1;
            ReportDocument result1;
            Kundenmerkmal NewReport1;
            NewReport1 = new Kundenmerkmal();
            ((Component)(NewReport1)).Site = Site;
            result1 = NewReport1;
            localReportDocument1 = result1;
            return localReportDocument1;
        }

        /// <summary>
        /// Null for every request: no request-specific cache key is produced.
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
        /// A type initializer runs at most once per application domain, so this call and the one in
        /// Kundenmerkmal never repeat that work.
        /// </summary>
        static CachedKundenmerkmal()
        {
            RuntimeHelpers.RunClassConstructor(typeof(KundenmerkmalUnit.Units.KundenmerkmalUnit).TypeHandle);
        }
    }

    [TUnitName("KundenmerkmalUnit")]
    public class Kundenmerkmal : ReportClass
    {
        /// <summary>
        /// The base class loads the embedded resource by this name, and assignments are ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                string localResourceName;
                localResourceName = "Kundenmerkmal.rpt";
                return localResourceName;
            }
            set
            { }
        }

        /// <summary>
        /// This report has seven sections, read by index: Section3→[0], Section1→[1], Section6→[2],
        /// Section5→[3], Section7→[4], Section4→[5], Section2→[6]. The names do not follow the
        /// indexes, so reordering sections in the .rpt changes what each property returns.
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

        /// <summary>
        /// Index 2; the Section6 and Section7 slots sit between the numbers the other reports use,
        /// which shifts Section4 and Section2 to indexes 5 and 6.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section6
        {
            get
            {
                Section localSection3;
                localSection3 = ((ReportDocument)this).ReportDefinition.Sections[2];
                return localSection3;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                Section localSection4;
                localSection4 = ((ReportDocument)this).ReportDefinition.Sections[3];
                return localSection4;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section7
        {
            get
            {
                Section localSection5;
                localSection5 = ((ReportDocument)this).ReportDefinition.Sections[4];
                return localSection5;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4
        {
            get
            {
                Section localSection6;
                localSection6 = ((ReportDocument)this).ReportDefinition.Sections[5];
                return localSection6;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                Section localSection7;
                localSection7 = ((ReportDocument)this).ReportDefinition.Sections[6];
                return localSection7;
            }
        }

        /// <summary>
        /// The only parameter property, so it reads ParameterFields[0]. If another parameter is
        /// placed ahead of it in the .rpt, this property returns that one instead.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Kundenmerkmal
        {
            get
            {
                IParameterField localIParameterField1;
                localIParameterField1 = ((ReportDocument)this).DataDefinition.ParameterFields[0];
                return localIParameterField1;
            }
        }

        /// <summary>
        /// Empty: the layout comes through ResourceName in the base class.
        /// </summary>
        public Kundenmerkmal()
        { }

        /// <summary>
        /// Makes sure the unit's type initializer has run; once it has, the call does nothing.
        /// </summary>
        static Kundenmerkmal()
        {
            RuntimeHelpers.RunClassConstructor(typeof(KundenmerkmalUnit.Units.KundenmerkmalUnit).TypeHandle);
        }
    }
}
