/*
 * Edits the view/print settings every questionnaire's header takes besides the practice record:
 * the style and the practice's web address and email (QuestionnaireManager.m_FormProperties,
 * shared by all forms). OK writes them there and into Rallato.ini, so each form built afterwards,
 * also after a restart, carries them; Cancel and Escape leave them as they were.
 */
namespace Rallato.Questionnaire
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class QViewPrintSetupDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox StyleComboBox;
		private System.Windows.Forms.TextBox WebAddressTextBox;
		private System.Windows.Forms.TextBox EmailTextBox;
		private Infragistics.Win.Misc.UltraButton OkButton;
		private Infragistics.Win.Misc.UltraButton CancelButton;

		/// <param name="qManager">The form selected when the dialog was opened; the settings apply to every form.</param>
		public QViewPrintSetupDialog(QuestionnaireManager qManager)
		{
			InitializeComponent();
			// m_FormProperties is one static instance shared by all forms, so the fields show the
			// values last saved or read from Rallato.ini, not settings of the selected form.
			QFormProperties props = QuestionnaireManager.m_FormProperties;
			// "[None]" is the only list item; any other text set or typed into the box is kept as
			// the style.
			StyleComboBox.Items.Add("[None]");
			StyleComboBox.Text = props.Style;
			WebAddressTextBox.Text = props.WebAddress;
			EmailTextBox.Text = props.Email;
		}

		private void OkButton_Click(object sender, System.EventArgs e)
		{
			QFormProperties props = QuestionnaireManager.m_FormProperties;
			// A style that is empty after trimming falls back to "[None]", the same default
			// QFormProperties reads when the key is missing; for example "  " is saved as
			// "[None]". Web address and email may be saved empty.
			props.Style = StyleComboBox.Text.Trim().Length > 0 ? StyleComboBox.Text.Trim() : "[None]";
			props.WebAddress = WebAddressTextBox.Text.Trim();
			props.Email = EmailTextBox.Text.Trim();
			// The shared object is changed before Save, so forms built later in this session take
			// the new values without rereading Rallato.ini.
			props.Save();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void QViewPrintSetupDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.StyleComboBox = new System.Windows.Forms.ComboBox();
			this.WebAddressTextBox = new System.Windows.Forms.TextBox();
			this.EmailTextBox = new System.Windows.Forms.TextBox();
			this.OkButton = new Infragistics.Win.Misc.UltraButton();
			this.CancelButton = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 20);
			this.label1.Text = "&Style:";
			this.StyleComboBox.Location = new System.Drawing.Point(105, 12);
			this.StyleComboBox.Name = "StyleComboBox";
			this.StyleComboBox.Size = new System.Drawing.Size(220, 21);
			this.StyleComboBox.TabIndex = 0;
			this.label2.Location = new System.Drawing.Point(12, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 20);
			this.label2.Text = "&Web Address:";
			this.WebAddressTextBox.Location = new System.Drawing.Point(105, 42);
			this.WebAddressTextBox.Name = "WebAddressTextBox";
			this.WebAddressTextBox.Size = new System.Drawing.Size(220, 20);
			this.WebAddressTextBox.TabIndex = 1;
			this.label3.Location = new System.Drawing.Point(12, 75);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 20);
			this.label3.Text = "&Email:";
			this.EmailTextBox.Location = new System.Drawing.Point(105, 72);
			this.EmailTextBox.Name = "EmailTextBox";
			this.EmailTextBox.Size = new System.Drawing.Size(220, 20);
			this.EmailTextBox.TabIndex = 2;
			this.OkButton.Location = new System.Drawing.Point(88, 110);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 3;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			this.CancelButton.Location = new System.Drawing.Point(179, 110);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(75, 23);
			this.CancelButton.TabIndex = 4;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			this.AcceptButton = this.OkButton;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(340, 146);
			this.ControlBox = false;
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.EmailTextBox);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.WebAddressTextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.StyleComboBox);
			this.Controls.Add(this.label1);
			this.KeyPreview = true;
			this.Name = "QViewPrintSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "View/Print Setup";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QViewPrintSetupDialog_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
