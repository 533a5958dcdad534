/*
 * Lets a reporting host build and cache a Crystal Reports layout kept as an embedded .rpt
 * resource. The wrapper component answers every caching query with a constant. Each CreateReport
 * call makes a brand-new report that inherits the wrapper's Site. The report class supplies the
 * resource name and typed, read-only shortcuts to seven sections and three parameters. Those
 * shortcuts are picked by index in the loaded definition, so they depend on the layout's order,
 * not its names.
 */
using System;
using System.ComponentModel;

using Borland.Delphi;

using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;


namespace UmsatzReisetypBuchungsdatum_VUnit
{
	/// <summary>
	/// ICachedReport implementation for the report class below, whose toolbox icon is "report.bmp"
	/// from the resources next to ExportOptions. All setters are empty, so values assigned to its
	/// properties are lost.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
	[TUnitName("UmsatzReisetypBuchungsdatum_VUnit")]
    public class CachedUmsatzReisetypBuchungsdatum_V : Component, ICachedReport
    {
        public CachedUmsatzReisetypBuchungsdatum_V()
        {
        }
        
        /// <summary>
        /// Always true, so a host may hold on to report instances and hand them out again.
        /// </summary>
        public virtual bool IsCacheable
        {
            get
            {
                bool resultResult;
                resultResult = true;
                return resultResult;
            }
            set
            {
             }
        }
        
        /// <summary>
        /// Always false regardless of assignment, telling the host not to share database logon
        /// information across cached copies.
        /// </summary>
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                bool resultResult;
                resultResult = false;
                return resultResult;
            }
            set
            {
             }
        }
        
        /// <summary>
        /// Returns CachedReportConstants.DEFAULT_TIMEOUT each time. Since assignments are
        /// discarded, only an override of this virtual property can change the timeout.
        /// </summary>
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                TimeSpan resultResult;
                resultResult = CachedReportConstants.DEFAULT_TIMEOUT;
                return resultResult;
            }
            set
            {
             }
        }
        
        /// <summary>
        /// Constructs a fresh report per call, so no two callers share an instance. Passing on Site
        /// puts the report in this component's container, or leaves it unsited when Site is null.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument resultResult;
            UmsatzReisetypBuchungsdatum_V resultValue;
            resultValue = new UmsatzReisetypBuchungsdatum_V();
            resultValue.Site = Site;
            resultResult = resultValue;
            return resultResult;
        }
        
        /// <summary>
        /// Returns null for every request without inspecting it, so this type adds no customised
        /// cache key.
        /// </summary>
        public virtual String GetCustomizedCacheKey(RequestContext request)
        {
            String resultResult;
            string nextKey = null;
            resultResult = nextKey;
            return resultResult;
        }
    }
    
    /// <summary>
    /// Report whose layout comes from the resource named by ResourceName. Its accessors are
    /// read-only, hidden in the property grid and skipped by designer serialization.
    /// </summary>
    [TUnitName("UmsatzReisetypBuchungsdatum_VUnit")]
    public class UmsatzReisetypBuchungsdatum_V : ReportClass
    {
        public UmsatzReisetypBuchungsdatum_V()
        {
        }
        
        /// <summary>
        /// The base class finds the layout by this file name, so renaming the embedded .rpt means
        /// changing this string too. The setter has no effect.
        /// </summary>
        [Browsable(false)]
        public override String ResourceName
        {
            get
            {
                String resultResult;
                resultResult = "UmsatzReisetypBuchungsdatum_V.rpt";
                return resultResult;
            }
            set
            {
             }
        }
        
        /// <summary>
        /// Section properties use fixed indexes: Section3 reads 0, Section1 reads 1, Section6 2,
        /// Section5 3, Section7 4, Section4 5 and Section2 6. Any change to the section order in
        /// the .rpt moves these mappings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[0];
                return resultResult;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[1];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section6
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[2];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[3];
                return resultResult;
            }
        }
        [Browsable(false)]
         [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[4];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[5];
                return resultResult;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                CrystalDecisions.CrystalReports.Engine.Section resultResult;
                resultResult = base.ReportDefinition.Sections[6];
                return resultResult;
            }
        }
        /// <summary>
        /// Von, Bis and Reisetyp read parameter indexes 0, 1 and 2. A reordered parameter list in
        /// the report would swap what they return.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)][Browsable(false)]
        public IParameterField Parameter_Von
        {
            get
            {
                IParameterField resultResult;
                resultResult = base.DataDefinition.ParameterFields[0];
                return resultResult;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Bis
        {
            get
            {
                IParameterField resultResult;
                resultResult = base.DataDefinition.ParameterFields[1];
                return resultResult;
            }
        }
        /// <summary>
        /// Assumes a third parameter field exists in the report.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Reisetyp
        {
            get
            {
                IParameterField resultResult;
                resultResult = base.DataDefinition.ParameterFields[2];
                return resultResult;
            }
        }
    }
}
