/*
 * Asks whether to edit an unused questionnaire form in place, or keep it as an inactive version
 * and edit a new active one. OK stores the chosen radio button in ReturnType and closes with
 * DialogResult.OK. Cancel and Escape close with DialogResult.Cancel and leave ReturnType as it
 * was, so callers should read it only after OK.
 */
namespace Rallato.Questionnaire
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win;

	public class EditQFormOptionsForm : System.Windows.Forms.Form
	{
		public enum eReturnType
		{
			EditCurrentVersion = 0,
			MakeNewVersion = 1,
		}
		
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraButton OkButton;
		private Infragistics.Win.Misc.UltraButton CancelButton;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;

		/// <summary>
		/// Holds 0 or 1, the same numbers as eReturnType's EditCurrentVersion and MakeNewVersion.
		/// </summary>
		private int returnType;

		public int ReturnType
		{
			get {return returnType;}
		}


		public EditQFormOptionsForm()
		{
			InitializeComponent();
			// The in-place option is preselected, so pressing OK without changing it yields 0.
			radioButton1.Checked = true;
		}

		private void OkButton_Click(object sender, System.EventArgs e)
		{
			if (radioButton1.Checked)
			{
				returnType = 0;
			}
			else if (radioButton2.Checked)
			{
				returnType = 1;
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// This handler fires because KeyPreview sends keys to the form before the focused control.
		/// </summary>
		private void EditQFormOptionsForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditQFormOptionsForm));
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.OkButton = new Infragistics.Win.Misc.UltraButton();
			this.CancelButton = new Infragistics.Win.Misc.UltraButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(7, 10);
			this.ultraLabel1.Margin = new System.Windows.Forms.Padding(2);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(268, 19);
			this.ultraLabel1.TabIndex = 5;
			this.ultraLabel1.Text = "The selected Questionnaire form has not been used.";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(9, 33);
			this.ultraLabel2.Margin = new System.Windows.Forms.Padding(2);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(202, 19);
			this.ultraLabel2.TabIndex = 4;
			this.ultraLabel2.Text = "Choose one of the following options.";
			// 
			// OkButton
			// 
			this.OkButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.OkButton.Location = new System.Drawing.Point(62, 174);
			this.OkButton.Margin = new System.Windows.Forms.Padding(2);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 2;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.CancelButton.Location = new System.Drawing.Point(153, 174);
			this.CancelButton.Margin = new System.Windows.Forms.Padding(2);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(75, 23);
			this.CancelButton.TabIndex = 3;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// radioButton1
			// 
			this.radioButton1.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButton1.Location = new System.Drawing.Point(22, 58);
			this.radioButton1.Margin = new System.Windows.Forms.Padding(2);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(253, 46);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Make changes to the selected form without creating a new version of the form.  The" +
    " current version of the form will not be saved.";
			this.radioButton1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButton1.UseCompatibleTextRendering = true;
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// radioButton2
			// 
			this.radioButton2.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButton2.Location = new System.Drawing.Point(22, 113);
			this.radioButton2.Margin = new System.Windows.Forms.Padding(2);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(253, 46);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "Save the current version of the form, making it inactive, and make changes for a " +
    "new, active version of the form.";
			this.radioButton2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// EditQFormOptionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(291, 214);
			this.ControlBox = false;
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditQFormOptionsForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Questionnaire Form Options";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditQFormOptionsForm_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
