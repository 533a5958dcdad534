/*
 * Links the layout KontenrahmenNachKontonummer.rpt to a typed report class and to a component that
 * supplies fresh copies of it to a report cache. The component answers the ICachedReport settings
 * with fixed values and builds each report in CreateReport. Both types run the
 * Units.KontenrahmenNachKontonummerUnit static initializer before their own first use.
 */
namespace KontenrahmenNachKontonummerUnit {

    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    
    
    [TUnitName("KontenrahmenNachKontonummerUnit")]
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedKontenrahmenNachKontonummer : Component, ICachedReport {
        
        public CachedKontenrahmenNachKontonummer() {
        }
        
        /// <summary>
        /// Always true; like every setter in this class, the setter discards the assigned value.
        /// </summary>
        public virtual bool IsCacheable {
            get {
                bool result = true;
                return result;
            }
            set {
            }
        }
        
        public virtual bool ShareDBLogonInfo {
            get {
                bool result = false;
                return result;
            }
            set {
            }
        }
        
        /// <summary>
        /// Every instance uses the shared default timeout, never a per-report one.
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
        /// Builds a new report on every call, so no two callers share one, and passes on this
        /// component's Site for designer and service access.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            KontenrahmenNachKontonummer result = new KontenrahmenNachKontonummer();
            result.Site = this.Site;
            ReportDocument _result = result;
            return _result;
        }
        
        /// <summary>
        /// Always null; the request is never read, so the key cannot vary by request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string result;
            string _result = default(string);
            result = _result;
            return result;
        }
        
        /// <summary>
        /// Runs the unit type's static constructor first, so its initialization is done before this
        /// class is used.
        /// </summary>
        static CachedKontenrahmenNachKontonummer() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.KontenrahmenNachKontonummerUnit).TypeHandle);
        }
    }
    
    [TUnitName("KontenrahmenNachKontonummerUnit")]
    public class KontenrahmenNachKontonummer : ReportClass {
        
        public KontenrahmenNachKontonummer() {
        }
        
        [Browsable(false)]
        public override string ResourceName {
            get {
                // The setter ignores its value, so the layout name stays fixed.
                string result = "KontenrahmenNachKontonummer.rpt";
                return result;
            }
            set {
            }
        }
        
        /// <summary>
        /// Names do not follow position: Section3 is index 0, Section1 index 1, Section5 index 2,
        /// Section4 index 3 and Section2 index 4. The attributes hide these properties from the
        /// property grid and from designer-generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                Section result = this.ReportDefinition.Sections[2];
                return result;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 {
            get {
                Section result = this.ReportDefinition.Sections[3];
                return result;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 {
            get {
                Section result = this.ReportDefinition.Sections[4];
                return result;
            }
        }
        
        static KontenrahmenNachKontonummer() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.KontenrahmenNachKontonummerUnit).TypeHandle);
        }
    }
}
