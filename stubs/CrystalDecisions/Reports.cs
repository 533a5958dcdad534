// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine, .Shared, .ReportSource): the
// report engine and the .rpt files are not rebuilt. A report is a plain object that names its .rpt,
// and parameters are kept as given, so the viewer stand-in can show which report was asked for and
// with what values.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>A report. A Component, because the cached-report classes hand their Site on to it.</summary>
	public class ReportDocument : Component
	{
		public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
		public DataDefinition DataDefinition { get; } = new DataDefinition();
	}

	/// <summary>
	/// Base of the generated typed reports. ResourceName is virtual and not abstract: the typed
	/// reports override it with the name of their .rpt, the empty ones keep it unset.
	/// </summary>
	public class ReportClass : ReportDocument
	{
		public virtual string ResourceName { get; set; }
	}

	// Without a report layout there are no sections and no declared parameters: the generated
	// SectionN and Parameter_X getters are never read by the program.
	public class ReportDefinition
	{
		public List<Section> Sections { get; } = new List<Section>();
	}

	public class DataDefinition
	{
		public global::CrystalDecisions.Shared.ParameterFields ParameterFields { get; } = new global::CrystalDecisions.Shared.ParameterFields();
	}

	public class Section { }
}

namespace CrystalDecisions.Shared
{
	public interface IParameterField { }

	/// <summary>A named report parameter with the values it is given.</summary>
	public class ParameterField : IParameterField
	{
		public string ParameterFieldName { get; set; }
		public ParameterValues CurrentValues { get; } = new ParameterValues();
	}

	/// <summary>Callers add the values typed and as object.</summary>
	public class ParameterValues : List<object> { }

	public class ParameterDiscreteValue
	{
		public object Value { get; set; }
	}

	/// <summary>The parameters handed to the viewer; callers add them typed and as object.</summary>
	public class ParameterFields : List<ParameterField>
	{
		public void Add(object field) { base.Add((ParameterField)field); }
	}

	/// <summary>Named only by the toolbox-bitmap attribute of the cached-report classes.</summary>
	public class ExportOptions { }

	public class RequestContext { }
}

namespace CrystalDecisions.ReportSource
{
	/// <summary>
	/// Implemented by the generated cached-report classes. It declares no members: ten of them are
	/// empty partial declarations and nothing calls through the interface.
	/// </summary>
	public interface ICachedReport { }

	public static class CachedReportConstants
	{
		// The stand-in keeps no report cache, so nothing times out.
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.Zero;
	}
}
