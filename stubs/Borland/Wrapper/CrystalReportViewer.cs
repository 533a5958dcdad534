// Stand-in for VCL.NET's wrapper of the Crystal Reports viewer (Borland.Wrapper.CrystalDecisions.*):
// TImpCrystalReportViewer is a VCL control, placed by TForm1's form file, over the stand-in
// CrystalDecisions.Windows.Forms.CrystalReportViewer, whose members it passes on.
using System.ComponentModel;
using Borland.Vcl;
using CrystalDecisions.Shared;
using Viewer = CrystalDecisions.Windows.Forms.CrystalReportViewer;

namespace Borland.Wrapper.CrystalDecisions.Windows.Forms
{
	public class TImpCrystalReportViewer : TWinControl
	{
		public TImpCrystalReportViewer(Component AOwner) : base(AOwner, new Viewer()) { }

		public Viewer CrystalReportViewer { get { return (Viewer)Control; } }

		public ParameterFields ParameterFieldInfo
		{
			get { return CrystalReportViewer.ParameterFieldInfo; }
			set { CrystalReportViewer.ParameterFieldInfo = value; }
		}

		/// <summary>A typed report, also handed over as object.</summary>
		public object ReportSource
		{
			get { return CrystalReportViewer.ReportSource; }
			set { CrystalReportViewer.ReportSource = value; }
		}

		public bool DisplayGroupTree
		{
			get { return CrystalReportViewer.DisplayGroupTree; }
			set { CrystalReportViewer.DisplayGroupTree = value; }
		}

		/// <summary>VCL docking is not rebuilt: nothing is docked onto the viewer.</summary>
		public bool DockSite { get; set; }
	}
}

namespace Borland.Wrapper.CrystalDecisions.Windows.Forms.Units
{
	/// <summary>The wrapper's unit; the Reportformular unit runs its class constructor, which has nothing to set up.</summary>
	public sealed class CrystalReportViewer { }
}

// Imported by the report units but taken no type from.
namespace Borland.Wrapper.CrystalDecisions.CrystalReports.Engine { internal static class __Namespace { } }
namespace Borland.Wrapper.CrystalDecisions.Shared { internal static class __Namespace { } }
namespace Borland.Wrapper.CrystalDecisions.ReportSource { internal static class __Namespace { } }
