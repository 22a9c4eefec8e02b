/*
 * Sets how many months the responses to one questionnaire form stay current (0 = they never
 * expire), the same setting as the expiration box of Form Setup. OK stores the span in
 * ExpirationTimeSpan and closes with DialogResult.OK; Cancel and Escape close with
 * DialogResult.Cancel, so callers read ExpirationTimeSpan only after OK.
 */
namespace Rallato.Questionnaire
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class SetExpirationForm : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraButton OkButton;
		private Infragistics.Win.Misc.UltraButton CancelButton;
		private System.Windows.Forms.CheckBox ExpirationCheckBox;
		private System.Windows.Forms.NumericUpDown ExpirationNumericUpDown;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Holds the months passed in until OK overwrites it, so after Cancel or Escape
		/// ExpirationTimeSpan still returns the caller's original value.
		/// </summary>
		private short expirationTimeSpan;

		/// <summary>Months; 0 when the responses never expire.</summary>
		public short ExpirationTimeSpan
		{
			get {return expirationTimeSpan;}
		}

		public SetExpirationForm(string formName, short expirationMonths)
		{
			InitializeComponent();
			ultraLabel1.Text = "Form: " + formName;
			expirationTimeSpan = expirationMonths;
			// Zero or a negative value leaves the box unchecked and the up-down disabled at its
			// designer value of 12; checking the box raises CheckedChanged, which enables the
			// up-down.
			if (expirationMonths > 0)
			{
				ExpirationCheckBox.Checked = true;
				// Clamps to the up-down's Maximum of 99, so 120 months shows as 99.
				ExpirationNumericUpDown.Value = Math.Min(expirationMonths, (short)ExpirationNumericUpDown.Maximum);
			}
		}

		private void ExpirationCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			ExpirationNumericUpDown.Enabled = ExpirationCheckBox.Checked;
		}

		private void OkButton_Click(object sender, System.EventArgs e)
		{
			// An unchecked box always gives 0, whatever the up-down shows: for example, 12 shown
			// with the box unchecked stores 0.
			expirationTimeSpan = ExpirationCheckBox.Checked ? (short)ExpirationNumericUpDown.Value : (short)0;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void SetExpirationForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview lets the form see Escape before the focused control does.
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
			this.ExpirationCheckBox = new System.Windows.Forms.CheckBox();
			this.ExpirationNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.ExpirationNumericUpDown)).BeginInit();
			this.SuspendLayout();
			this.ultraLabel1.Location = new System.Drawing.Point(9, 10);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(300, 19);
			this.ultraLabel1.TabIndex = 4;
			this.ExpirationCheckBox.AutoSize = true;
			this.ExpirationCheckBox.Location = new System.Drawing.Point(12, 40);
			this.ExpirationCheckBox.Name = "ExpirationCheckBox";
			this.ExpirationCheckBox.TabIndex = 0;
			this.ExpirationCheckBox.Text = "Responses to form e&xpire every";
			this.ExpirationCheckBox.CheckedChanged += new System.EventHandler(this.ExpirationCheckBox_CheckedChanged);
			this.ExpirationNumericUpDown.Enabled = false;
			this.ExpirationNumericUpDown.Location = new System.Drawing.Point(200, 39);
			this.ExpirationNumericUpDown.Maximum = 99;
			this.ExpirationNumericUpDown.Minimum = 1;
			this.ExpirationNumericUpDown.Name = "ExpirationNumericUpDown";
			this.ExpirationNumericUpDown.Size = new System.Drawing.Size(40, 20);
			this.ExpirationNumericUpDown.TabIndex = 1;
			this.ExpirationNumericUpDown.Value = 12;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(244, 41);
			this.label1.Name = "label1";
			this.label1.Text = "months";
			this.OkButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.OkButton.Location = new System.Drawing.Point(82, 76);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 2;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.CancelButton.Location = new System.Drawing.Point(173, 76);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(75, 23);
			this.CancelButton.TabIndex = 3;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			this.AcceptButton = this.OkButton;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(330, 112);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ExpirationNumericUpDown);
			this.Controls.Add(this.ExpirationCheckBox);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.ultraLabel1);
			this.KeyPreview = true;
			this.Name = "SetExpirationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Expiration";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetExpirationForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ExpirationNumericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
