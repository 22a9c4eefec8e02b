/*
 * The status window a report shows while it loads its data: the current stage, its progress, a
 * list of the stages and details so far, and a Cancel button. The load runs on the window's own
 * thread and calls in between its steps; each call lets the window repaint and handle a Cancel
 * click, and answers false once Cancel was pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rallato.ReportBase
{
	public class ReportStatusForm : Form
	{
		private readonly Label m_stageLabel = new Label { Location = new Point(12, 12), Size = new Size(456, 20) };
		private readonly ProgressBar m_progressBar = new ProgressBar { Location = new Point(12, 36), Size = new Size(456, 20) };
		private readonly Label m_progressLabel = new Label { Location = new Point(12, 60), Size = new Size(456, 20) };
		private readonly ListBox m_listBox = new ListBox { Location = new Point(12, 84), Size = new Size(456, 160) };
		private readonly Button m_cancelButton = new Button { Text = "Cancel", Location = new Point(393, 252), Size = new Size(75, 25) };
		private bool m_cancelled;

		public ReportStatusForm()
		{
			Text = "Report Status";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(480, 289);
			StartPosition = FormStartPosition.CenterScreen;
			m_cancelButton.Click += delegate
			{
				m_cancelled = true;
				m_cancelButton.Enabled = false;
				m_stageLabel.Text = "Canceling...";
			};
			Controls.AddRange(new Control[] { m_stageLabel, m_progressBar, m_progressLabel, m_listBox, m_cancelButton });
		}

		/// <summary>Starts a stage: shows its text, lists it and resets the progress.</summary>
		public bool ShowProgress(string stageText)
		{
			m_stageLabel.Text = stageText;
			m_listBox.Items.Add(stageText);
			m_progressBar.Value = 0;
			m_progressLabel.Text = "";
			return Pump();
		}

		/// <summary>Sets the stage's progress (0-100) with a label such as "Process Progress -".</summary>
		public bool UpdateProgress(int percent, string label)
		{
			m_progressBar.Value = Math.Max(0, Math.Min(100, percent));
			m_progressLabel.Text = label + " " + m_progressBar.Value + "%";
			return Pump();
		}

		public bool UpdateProgress(int percent)
		{
			return UpdateProgress(percent, "Process Progress -");
		}

		/// <summary>Marks the current stage done.</summary>
		public void MarkProcessProgressComplete()
		{
			m_progressBar.Value = 100;
			m_progressLabel.Text = "Complete";
			Pump();
		}

		/// <summary>Adds a detail line under the stages.</summary>
		public void UpdateListBox(string text)
		{
			m_listBox.Items.Add("    " + text);
			m_listBox.TopIndex = m_listBox.Items.Count - 1;
			Pump();
		}

		private bool Pump()
		{
			Application.DoEvents();
			return !m_cancelled;
		}
	}
}
