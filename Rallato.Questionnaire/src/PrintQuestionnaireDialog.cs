/*
 * Views or prints one questionnaire form: the form is built afresh from the database
 * (QuestionnaireManager.GetQuestionnaireXml) and handed to the questionnaire renderer. PrintReport
 * shows it in this window until Close.
 */
namespace Rallato.Questionnaire.QManagerForms
{
	using System;
	using System.Windows.Forms;

	public class PrintQuestionnaireDialog : System.Windows.Forms.Form
	{
		private FlashViewer.QFlashControl qFlashControl1;
		private Infragistics.Win.Misc.UltraButton CloseButton;
		private QuestionnaireManager m_QManager;

		/// <param name="qManager">Points at the form to view or print.</param>
		/// <param name="withResponses">Unused: the setup screens print the blank form.</param>
		/// <param name="withSignatures">Unused: the setup screens print the blank form.</param>
		public PrintQuestionnaireDialog(QuestionnaireManager qManager, bool withResponses, bool withSignatures)
		{
			m_QManager = qManager;
			InitializeComponent();
		}

		/// <summary>Shows the preview window (modal); every caller asks for the preview.</summary>
		public void PrintReport(bool preview)
		{
			m_QManager.LoadQuestionnaire();
			Text = "View/Print Form - " + m_QManager.CurrentQ.Name;
			qFlashControl1.SetReadOnly();
			qFlashControl1.LoadXml(m_QManager.GetQuestionnaireXml());
			ShowDialog();
			Dispose();
		}

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.qFlashControl1 = new FlashViewer.QFlashControl();
			this.CloseButton = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			this.qFlashControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.qFlashControl1.DisplayType = FlashViewer.QFlashControl.eDisplayType.Actual;
			this.qFlashControl1.Location = new System.Drawing.Point(12, 12);
			this.qFlashControl1.Name = "qFlashControl1";
			this.qFlashControl1.Size = new System.Drawing.Size(760, 500);
			this.qFlashControl1.TabIndex = 1;
			this.CloseButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(697, 522);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(75, 23);
			this.CloseButton.TabIndex = 0;
			this.CloseButton.Text = "Close";
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			this.AcceptButton = this.CloseButton;
			this.CancelButton = this.CloseButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 557);
			this.Controls.Add(this.qFlashControl1);
			this.Controls.Add(this.CloseButton);
			this.MinimizeBox = false;
			this.Name = "PrintQuestionnaireDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "View/Print Form";
			this.ResumeLayout(false);
		}
	}
}
