/*
 * A small modal notice shown while a long job runs on another thread; whoever started the job
 * closes it when the job is done. It has no buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Rallato.Shared.Forms
{
	public class PleaseWaitForm : Form
	{
		public PleaseWaitForm(string caption, string message)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(320, 80);
			Label label = new Label();
			label.Text = message;
			label.Dock = DockStyle.Fill;
			label.TextAlign = ContentAlignment.MiddleCenter;
			Controls.Add(label);
		}
	}
}
