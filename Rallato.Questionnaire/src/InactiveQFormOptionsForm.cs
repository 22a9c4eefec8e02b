/*
 * Asks what to do with an active questionnaire form that has no responses: delete it, or keep it
 * as an inactive form. OK stores the chosen radio button in ReturnType (0 delete, 1 make inactive)
 * and closes with DialogResult.OK; Cancel and Escape close with DialogResult.Cancel.
 */
namespace Rallato.Questionnaire
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class InactiveQFormOptionsForm : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraButton OkButton;
		private Infragistics.Win.Misc.UltraButton CancelButton;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;

		/// <summary>
		/// Starts at 1 and only OK changes it, so after Cancel or Escape it still reads 1; check
		/// DialogResult to learn whether a choice was made.
		/// </summary>
		private int returnType = 1;

		/// <summary>0 deletes the form; 1 makes it inactive.</summary>
		public int ReturnType
		{
			get {return returnType;}
		}

		public InactiveQFormOptionsForm()
		{
			InitializeComponent();
			// Making the form inactive keeps it, so it is preselected.
			radioButton2.Checked = true;
		}

		private void OkButton_Click(object sender, System.EventArgs e)
		{
			// radioButton1 is the delete option, so any other state, including neither button
			// checked, gives 1 (make inactive).
			returnType = radioButton1.Checked ? 0 : 1;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InactiveQFormOptionsForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The CancelButton field hides Form.CancelButton, so the form has no cancel button to
			// take Escape; KeyPreview, set in InitializeComponent, routes Escape here before the
			// focused control gets it.
			if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		private void InitializeComponent()
		{
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.OkButton = new Infragistics.Win.Misc.UltraButton();
			this.CancelButton = new Infragistics.Win.Misc.UltraButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			this.ultraLabel1.Location = new System.Drawing.Point(9, 10);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(268, 19);
			this.ultraLabel1.TabIndex = 4;
			this.ultraLabel1.Text = "The selected Questionnaire form has not been used.";
			this.radioButton1.Location = new System.Drawing.Point(22, 38);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(253, 24);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "&Delete the selected form.";
			this.radioButton2.Location = new System.Drawing.Point(22, 66);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(253, 24);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = "Make the selected form &inactive.";
			this.OkButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.OkButton.Location = new System.Drawing.Point(62, 104);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 2;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.CancelButton.Location = new System.Drawing.Point(153, 104);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(75, 23);
			this.CancelButton.TabIndex = 3;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			this.AcceptButton = this.OkButton;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(291, 140);
			this.ControlBox = false;
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.ultraLabel1);
			this.KeyPreview = true;
			this.Name = "InactiveQFormOptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Inactivate Questionnaire Form Options";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InactiveQFormOptionsForm_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
