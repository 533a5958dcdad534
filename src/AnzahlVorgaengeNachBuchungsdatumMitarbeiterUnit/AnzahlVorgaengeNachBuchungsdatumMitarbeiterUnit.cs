/*
 * Wraps one Crystal Reports layout, embedded as an .rpt resource, so it can be used from code and
 * through the report cache. The Cached class implements ICachedReport with fixed settings. On each
 * CreateReport call it builds a fresh report object and hands over its own Site. The report class
 * reaches the layout's seven sections and two parameters by position. Both static constructors
 * force the unit class's type initializer to run first, whichever class is touched first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

using Borland.Delphi;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit
{
    using AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit.Units;

    [TUnitName("AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit")]
    [ToolboxBitmap(typeof (ExportOptions), "report.bmp")]
    public partial class CachedAnzahlVorgaengeNachBuchungsdatumMitarbeiter : Component, ICachedReport
    {
        /// <summary>
        /// Forcing the unit class's type initializer here means its static setup has finished
        /// before this component's first use.
        /// </summary>
        static CachedAnzahlVorgaengeNachBuchungsdatumMitarbeiter()
        {
            RuntimeHelpers.RunClassConstructor(typeof (AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit).TypeHandle);
        }

        public CachedAnzahlVorgaengeNachBuchungsdatumMitarbeiter()
        {
        }

        /// <summary>
        /// Always true; the empty setter accepts assignments from callers or the designer but keeps
        /// nothing.
        /// </summary>
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// The timeout comes from the shared CachedReportConstants.DEFAULT_TIMEOUT, so it changes
        /// together with every other report reading that constant; assignments are discarded.
        /// </summary>
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Each call returns a new report object, not a shared one; copying Site lets that object
        /// reach the same container services as this component.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            var temp = new AnzahlVorgaengeNachBuchungsdatumMitarbeiter();
            temp.Site = Site;
            return temp;
        }

        /// <summary>
        /// Returns null for every request, so nothing from the RequestContext feeds into a custom
        /// cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }

    [TUnitName("AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit")]
    public partial class AnzahlVorgaengeNachBuchungsdatumMitarbeiter : ReportClass
    {
        static AnzahlVorgaengeNachBuchungsdatumMitarbeiter()
        {
            RuntimeHelpers.RunClassConstructor(typeof (AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit).TypeHandle);
        }

        public AnzahlVorgaengeNachBuchungsdatumMitarbeiter()
        {
        }

        /// <summary>
        /// ReportClass uses this name to find the embedded layout, so it must match the resource's
        /// file name exactly; assignments are ignored.
        /// </summary>
        [Browsable(false)]
        public override string ResourceName
        {
            get { return "AnzahlVorgaengeNachBuchungsdatumMitarbeiter.rpt"; }
            set { }
        }

        /// <summary>
        /// Sections are read by index, not by name: Section3 is index 0, Section1 is index 1 and
        /// Section2 is index 6. Reordering sections in the .rpt silently changes what each property
        /// returns, and removing one makes the higher indexes throw. Both attributes hide the
        /// property from the property grid and from designer-generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section6
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section7
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[6]; }
        }

        /// <summary>
        /// Von is parameter 0 and Bis is parameter 1 in the layout's parameter list, so values set
        /// through these properties land correctly only while the .rpt keeps that order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Von
        {
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Bis
        {
            get { return DataDefinition.ParameterFields[1]; }
        }
    }
}
