/*
 * Binds the layout Umsatzsteuererklaerung19.rpt to a typed report class and supplies new instances
 * of it to a report cache through a companion component. The component fixes the ICachedReport
 * settings to constants and ignores any assignment, and CreateReport builds each report and hands
 * it the component's Site. The report class maps eleven named sections and three parameters to
 * positions in the report definition. Both types run the Units.Umsatzsteuererklaerung19Unit static
 * initializer before first use.
 */
namespace Umsatzsteuererklaerung19Unit {

    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Every getter below returns a constant, so all instances of this component behave alike.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    [TUnitName("Umsatzsteuererklaerung19Unit")]
    public class CachedUmsatzsteuererklaerung19 : Component, ICachedReport {
        
        public CachedUmsatzsteuererklaerung19() {
        }
        
        /// <summary>
        /// Caching is always allowed; the empty setter drops any value.
        /// </summary>
        public virtual bool IsCacheable {
            get {
                bool result = true;
                return result;
            }
            set {
            }
        }
        
        /// <summary>
        /// Never asks for database logon information to be shared.
        /// </summary>
        public virtual bool ShareDBLogonInfo {
            get {
                bool result = false;
                return result;
            }
            set {
            }
        }
        
        /// <summary>
        /// Same default timeout for every instance, read from CachedReportConstants.
        /// </summary>
        public virtual TimeSpan CacheTimeOut {
            get {
                TimeSpan result = CachedReportConstants.DEFAULT_TIMEOUT;
                return result;
            }
            set {
            }
        }
        
        /// <summary>
        /// Caller gets a new, unshared report; copying Site before returning lets it use this
        /// component's designer services.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            Umsatzsteuererklaerung19 result = new Umsatzsteuererklaerung19();
            result.Site = this.Site;
            ReportDocument _result = result;
            return _result;
        }
        
        /// <summary>
        /// Returns null for every request; the argument is never read.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string result;
            string _result = default(string);
            result = _result;
            return result;
        }
        
        /// <summary>
        /// Triggers the unit type's static constructor ahead of this class's own first use.
        /// </summary>
        static CachedUmsatzsteuererklaerung19() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.Umsatzsteuererklaerung19Unit).TypeHandle);
        }
    }
    
    /// <summary>
    /// Typed report over a fixed layout, with section and parameter accessors.
    /// </summary>
    [TUnitName("Umsatzsteuererklaerung19Unit")]
    public class Umsatzsteuererklaerung19 : ReportClass {
        
        public Umsatzsteuererklaerung19() {
        }
        
        [Browsable(false)]
        public override string ResourceName {
            get {
                // The layout name cannot be changed; assignments are discarded.
                string result = "Umsatzsteuererklaerung19.rpt";
                return result;
            }
            set {
            }
        }
        
        /// <summary>
        /// Positions and names disagree: index 0 is Section3, 1 Section1, 2 Section6, 3 Section8, 4
        /// Section10, 5 Section5, 6 Section11, 7 Section9, 8 Section7, 9 Section4 and 10 Section2.
        /// Each getter reads its slot on every call, so a reordered layout silently changes which
        /// section a name returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                Section result = this.ReportDefinition.Sections[0];
                return result;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1 {
            get {
                Section result = this.ReportDefinition.Sections[1];
                return result;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section6 {
            get {
                Section result = this.ReportDefinition.Sections[2];
                return result;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section8 {
            get {
                Section result = this.ReportDefinition.Sections[3];
                return result;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section10 {
            get {
                Section result = this.ReportDefinition.Sections[4];
                return result;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5 {
            get {
                Section result = this.ReportDefinition.Sections[5];
                return result;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section11 {
            get {
                Section result = this.ReportDefinition.Sections[6];
                return result;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section9 {
            get {
                Section result = this.ReportDefinition.Sections[7];
                return result;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section7 {
            get {
                Section result = this.ReportDefinition.Sections[8];
                return result;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                Section result = this.ReportDefinition.Sections[9];
                return result;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 {
            get {
                Section result = this.ReportDefinition.Sections[10];
                return result;
            }
        }
        
        /// <summary>
        /// The three parameter accessors read ParameterFields by positions 0, 1 and 2, in the order
        /// DatumVon, DatumBis, Druckdatum. A parameter added or moved earlier in the layout shifts
        /// which field each one returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DatumVon {
            get {
                IParameterField result = this.DataDefinition.ParameterFields[0];
                return result;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_DatumBis {
            get {
                IParameterField result = this.DataDefinition.ParameterFields[1];
                return result;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Druckdatum {
            get {
                IParameterField result = this.DataDefinition.ParameterFields[2];
                return result;
            }
        }
        
        /// <summary>
        /// Same forced initialization as the cache component, so either class may be touched first.
        /// </summary>
        static Umsatzsteuererklaerung19() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.Umsatzsteuererklaerung19Unit).TypeHandle);
        }
    }
}
