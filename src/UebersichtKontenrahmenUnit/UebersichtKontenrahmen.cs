/*
 * Wraps the layout UebersichtKontenrahmen.rpt in a typed report class and offers it to a report
 * cache through a companion component. The component's ICachedReport members return constants and
 * ignore assignments, and CreateReport makes a new report carrying the component's Site. The
 * report class reads its nine named sections by position from ReportDefinition.Sections. Both
 * classes trigger the Units.UebersichtKontenrahmenUnit static initializer before their first use.
 */
namespace UebersichtKontenrahmenUnit {

    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Holds no state of its own; each property getter returns a constant.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    [TUnitName("UebersichtKontenrahmenUnit")]
    public class CachedUebersichtKontenrahmen : Component, ICachedReport {
        
        public CachedUebersichtKontenrahmen() {
        }
        
        public virtual bool IsCacheable {
            get {
                bool result = true;
                return result;
            }
            set {
            }
        }
        
        /// <summary>
        /// Always false; turning logon sharing on through the setter has no effect.
        /// </summary>
        public virtual bool ShareDBLogonInfo {
            get {
                bool result = false;
                return result;
            }
            set {
            }
        }
        
        public virtual TimeSpan CacheTimeOut {
            get {
                TimeSpan result = CachedReportConstants.DEFAULT_TIMEOUT;
                return result;
            }
            set {
            }
        }
        
        /// <summary>
        /// The new report takes this component's Site, so a report made from a sited component sees
        /// the same container.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            UebersichtKontenrahmen result = new UebersichtKontenrahmen();
            result.Site = this.Site;
            ReportDocument _result = result;
            return _result;
        }
        
        /// <summary>
        /// Yields null for every request, so the cache key does not depend on the request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string result;
            string _result = default(string);
            result = _result;
            return result;
        }
        
        /// <summary>
        /// Makes sure the unit type's static setup has run before anything in this class executes.
        /// </summary>
        static CachedUebersichtKontenrahmen() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.UebersichtKontenrahmenUnit).TypeHandle);
        }
    }
    
    /// <summary>
    /// Typed access to one fixed report layout and its sections.
    /// </summary>
    [TUnitName("UebersichtKontenrahmenUnit")]
    public class UebersichtKontenrahmen : ReportClass {
        
        public UebersichtKontenrahmen() {
        }
        
        [Browsable(false)]
        public override string ResourceName {
            get {
                // Name of the embedded layout; assignments are ignored.
                string result = "UebersichtKontenrahmen.rpt";
                return result;
            }
            set {
            }
        }
        
        /// <summary>
        /// The section names are out of order against their positions: Section3, Section1,
        /// Section6, Section8, Section5, Section9, Section7, Section4 and Section2 take indexes 0
        /// to 8. For example, Section9 returns Sections[5]. Reordering sections in the layout file
        /// shifts what each property returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3 {
            get {
                Section result = this.ReportDefinition.Sections[0];
                return result;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                Section result = this.ReportDefinition.Sections[1];
                return result;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section6 {
            get {
                Section result = this.ReportDefinition.Sections[2];
                return result;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section8 {
            get {
                Section result = this.ReportDefinition.Sections[3];
                return result;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                Section result = this.ReportDefinition.Sections[4];
                return result;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section9 {
            get {
                Section result = this.ReportDefinition.Sections[5];
                return result;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section7 {
            get {
                Section result = this.ReportDefinition.Sections[6];
                return result;
            }
        }
        
        /// <summary>
        /// Section4 and Section2 read the highest positions used here, 7 and 8.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 {
            get {
                Section result = this.ReportDefinition.Sections[7];
                return result;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 {
            get {
                Section result = this.ReportDefinition.Sections[8];
                return result;
            }
        }
        
        static UebersichtKontenrahmen() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.UebersichtKontenrahmenUnit).TypeHandle);
        }
    }
}
