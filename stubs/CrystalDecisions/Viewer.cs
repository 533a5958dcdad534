// Stand-in for the Crystal Reports viewer (CrystalDecisions.Windows.Forms.CrystalReportViewer): the
// report engine is not rebuilt, so instead of pages the viewer shows, read-only, which report was set
// (its .rpt and class) and every parameter name with its values.
using System;
using System.Text;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using WF = System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : WF.Panel
	{
		readonly WF.TextBox page = new WF.TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = WF.ScrollBars.Both, Dock = WF.DockStyle.Fill };
		object reportSource;

		public CrystalReportViewer() { Controls.Add(page); }

		public ParameterFields ParameterFieldInfo { get; set; } = new ParameterFields();
		public bool DisplayGroupTree { get; set; } = true;

		/// <summary>The last zoom asked for; there are no pages to scale.</summary>
		public int ZoomLevel { get; private set; }
		public void Zoom(int level) { ZoomLevel = level; }

		/// <summary>Setting it shows the report with the parameters given so far, as Crystal renders on this set.</summary>
		public object ReportSource
		{
			get { return reportSource; }
			set { reportSource = value; Render(); }
		}

		public override string Text { get { return page.Text; } set { page.Text = value; } }

		void Render()
		{
			if (reportSource == null) { page.Text = ""; return; }
			var text = new StringBuilder("Bericht: " + ((reportSource as ReportClass)?.ResourceName ?? "-") + " (" + reportSource.GetType().FullName + ")");
			foreach (var field in ParameterFieldInfo)
				text.Append("\r\n" + field.ParameterFieldName + " = "
					+ string.Join("; ", field.CurrentValues.ConvertAll(v => Convert.ToString(v is ParameterDiscreteValue d ? d.Value : v))));
			page.Text = text.ToString();
		}
	}
}
