/*
 * Asked before a changed address is written for a patient who shares the address with other
 * family members: add it as a new address for this patient only, or change the shared address for
 * the whole family. Cancel writes nothing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Rallato.Questionnaire
{
	public class AddressChanged : Form
	{
		private readonly RadioButton m_AddNew = new RadioButton();
		private readonly RadioButton m_ChangeShared = new RadioButton();

		public AddressChanged()
		{
			Text = "Address Changed";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(400, 150);
			Label label = new Label { Text = "Other family members have the same address as this patient.", Bounds = new Rectangle(10, 10, 380, 30) };
			m_AddNew.Name = "AddNew";
			m_AddNew.Text = "&Add as a new address for this patient only";
			m_AddNew.Bounds = new Rectangle(20, 45, 370, 22);
			m_AddNew.Checked = true;
			m_ChangeShared.Name = "ChangeShared";
			m_ChangeShared.Text = "&Change the address for all family members with it";
			m_ChangeShared.Bounds = new Rectangle(20, 70, 370, 22);
			Button ok = new Button { Name = "OK", Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(234, 115, 75, 25) };
			Button cancel = new Button { Name = "Cancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(315, 115, 75, 25) };
			Controls.AddRange(new Control[] { label, m_AddNew, m_ChangeShared, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>True: give the patient a new address; false: change the shared one.</summary>
		public bool AddAsNewAddress
		{
			get { return m_AddNew.Checked; }
		}
	}
}
