/*
 * The window a report is previewed in: the report viewer filling a resizable window.
 */
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace Rallato.ReportBase.Preview
{
	public class ReportPreviewForm : Form
	{
		public ReportPreviewForm(ReportDocument report, string title)
		{
			Text = title;
			ClientSize = new Size(900, 600);
			Controls.Add(new CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = report });
		}
	}
}
