/*
 * Asks where a referral came from: a patient of the family file, or a doctor or other referral
 * source.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Rallato.Common.Referral
{
	public class SelectReferralByTypeForm : Form
	{
		private readonly RadioButton m_Patient = new RadioButton();
		private readonly RadioButton m_DoctorOther = new RadioButton();

		public SelectReferralByTypeForm()
		{
			Text = "Select Referred By";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 120);
			m_Patient.Name = "Patient";
			m_Patient.Text = "&Patient (Family File)";
			m_Patient.Bounds = new Rectangle(20, 15, 270, 22);
			m_Patient.Checked = true;
			m_DoctorOther.Name = "DoctorOther";
			m_DoctorOther.Text = "&Doctor or other referral";
			m_DoctorOther.Bounds = new Rectangle(20, 42, 270, 22);
			Button ok = new Button { Name = "OK", Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(134, 85, 75, 25) };
			Button cancel = new Button { Name = "Cancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(215, 85, 75, 25) };
			Controls.AddRange(new Control[] { m_Patient, m_DoctorOther, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>ReferralFile for a patient, ReferralDoctorOther for a doctor or other source.</summary>
		public EReferralType ReferralType
		{
			get { return m_Patient.Checked ? EReferralType.ReferralFile : EReferralType.ReferralDoctorOther; }
		}
	}
}
