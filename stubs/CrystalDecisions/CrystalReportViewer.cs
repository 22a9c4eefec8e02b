/*
 * Stand-in for the Crystal Reports viewer control: shows the report it is given as one tab a
 * table of the report's data set, each listing the table's rows, so the figures the report was
 * filled with can be read.
 */
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : UserControl
	{
		private readonly TabControl m_tables = new TabControl { Dock = DockStyle.Fill };
		private object m_reportSource;

		public CrystalReportViewer()
		{
			Controls.Add(m_tables);
			// a grid is sized to its text only once its tab is shown
			m_tables.SelectedIndexChanged += delegate
			{
				if (m_tables.SelectedTab != null)
					((DataGridView)m_tables.SelectedTab.Controls[0]).AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
			};
		}

		public object ReportSource
		{
			get { return m_reportSource; }
			set
			{
				m_reportSource = value;
				m_tables.TabPages.Clear();
				ReportDocument report = value as ReportDocument;
				if (report == null || report.DataSource == null)
					return;
				foreach (DataTable table in report.DataSource.Tables)
				{
					TabPage page = new TabPage(table.TableName + " (" + table.Rows.Count + ")");
					page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells, DataSource = table });
					m_tables.TabPages.Add(page);
				}
			}
		}
	}
}
