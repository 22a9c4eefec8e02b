using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using FlashViewer;

namespace Rallato.Questionnaire
{
    partial class QPatientInfoForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private FlashViewer.QFlashControl qFlashControl1;

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton OkButton;
        private Infragistics.Win.Misc.UltraButton CancelButton;
        private CheckBox requiedFieldsCKB;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QPatientInfoForm));
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.OkButton = new Infragistics.Win.Misc.UltraButton();
            this.CancelButton = new Infragistics.Win.Misc.UltraButton();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.qFlashControl1 = new FlashViewer.QFlashControl();
            this.requiedFieldsCKB = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(13, 4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(233, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Response &Type (choose any of the following):";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(302, 4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Example:";
            // 
            // OkButton
            // 
            this.OkButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.OkButton.Location = new System.Drawing.Point(711, 388);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 5;
            this.OkButton.Text = "OK";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.CancelButton.Location = new System.Drawing.Point(807, 388);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 6;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Items.AddRange(new object[] {
            "PI-Patient Demographics, All",
            "PI-Patient Demographics, Brief",
            "PI-Patient Name Information",
            "PI-Patient Address Information",
            "PI-Patient Phone Information",
            "PI-Medical Alerts",
            "PI-Referral Name",
            "PI-Spouse/Responsible Party, All",
            "PI-Spouse/Responsible Party, Brief",
            "PI-Spouse/Responsible Party, Name Information",
            "PI-Employment Information",
            "PI-Primary Dental Insurance Information",
            "PI-Primary Dental Insurance Information, Brief",
            "PI-Secondary Dental Insurance Information",
            "PI-Secondary Dental Insurance Information, Brief",
            "PI-Primary Medical Insurance Information",
            "PI-Primary Medical Insurance Information, Brief",
            "PI-Secondary Medical Insurance Information",
            "PI-Secondary Medical Insurance Information, Brief"});
            this.checkedListBox1.Location = new System.Drawing.Point(13, 21);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(283, 289);
            this.checkedListBox1.TabIndex = 7;
            this.checkedListBox1.SelectedIndexChanged += new System.EventHandler(this.checkedListBox1_SelectedIndexChanged);
            // 
            // qFlashControl1
            // 
            this.qFlashControl1.DisplayType = FlashViewer.QFlashControl.eDisplayType.Actual;
            this.qFlashControl1.Location = new System.Drawing.Point(302, 23);
            this.qFlashControl1.Margin = new System.Windows.Forms.Padding(2);
            this.qFlashControl1.Name = "qFlashControl1";
            this.qFlashControl1.Size = new System.Drawing.Size(580, 341);
            this.qFlashControl1.TabIndex = 9;
            this.qFlashControl1.TabStop = false;
            this.qFlashControl1.Enter += new System.EventHandler(this.qFlashControl1_Enter);
            // 
            // requiedFieldsCKB
            // 
            this.requiedFieldsCKB.AutoSize = true;
            this.requiedFieldsCKB.Location = new System.Drawing.Point(302, 369);
            this.requiedFieldsCKB.Name = "requiedFieldsCKB";
            this.requiedFieldsCKB.Size = new System.Drawing.Size(250, 17);
            this.requiedFieldsCKB.TabIndex = 10;
            this.requiedFieldsCKB.Text = "R&equire response for fields marked with asterisk";
            this.requiedFieldsCKB.UseVisualStyleBackColor = true;
            this.requiedFieldsCKB.CheckedChanged += new System.EventHandler(this.requiedFieldsCKB_CheckedChanged);
            // 
            // QPatientInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(898, 422);
            this.ControlBox = false;
            this.Controls.Add(this.requiedFieldsCKB);
            this.Controls.Add(this.qFlashControl1);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QPatientInfoForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Questionnaire Patient Info";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QPatientInfoForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
