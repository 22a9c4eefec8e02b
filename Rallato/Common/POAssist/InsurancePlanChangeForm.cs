/*
 * Asks what to do with an insurance plan whose displayed information differs from the stored plan:
 * store it as a new plan for this patient's coverage only, or change the stored plan for every
 * patient it is assigned to. A changed plan name suggests another plan, so adding is then the
 * preset choice.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Rallato.Common.POAssist
{
	public enum EInsurancePlanChangeAdd
	{
		AddAsNewPlan,
		ChangeExistingPlan
	}

	public class InsurancePlanChangeForm : Form
	{
		private readonly RadioButton m_AddNew = new RadioButton();
		private readonly RadioButton m_Change = new RadioButton();

		public InsurancePlanChangeForm(bool planNameModified)
		{
			Text = "Insurance Plan Changed";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(400, 150);
			Label label = new Label { Text = "The displayed insurance plan information differs from the plan in the Family File.", Bounds = new Rectangle(10, 10, 380, 30) };
			m_AddNew.Name = "AddNew";
			m_AddNew.Text = "&Add as a new insurance plan for the patient's coverage";
			m_AddNew.Bounds = new Rectangle(20, 45, 370, 22);
			m_Change.Name = "Change";
			m_Change.Text = "&Change the insurance plan for all patients assigned to it";
			m_Change.Bounds = new Rectangle(20, 70, 370, 22);
			m_AddNew.Checked = planNameModified;
			m_Change.Checked = !planNameModified;
			Button ok = new Button { Name = "OK", Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(234, 115, 75, 25) };
			Button cancel = new Button { Name = "Cancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(315, 115, 75, 25) };
			Controls.AddRange(new Control[] { label, m_AddNew, m_Change, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>The choice made: add the plan as a new one, or change the stored one.</summary>
		public EInsurancePlanChangeAdd InsurancePlanChangeAdd
		{
			get { return m_AddNew.Checked ? EInsurancePlanChangeAdd.AddAsNewPlan : EInsurancePlanChangeAdd.ChangeExistingPlan; }
		}
	}
}
