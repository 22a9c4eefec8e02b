/*
 * Tests of the Questionnaire Setup window (001) and its start commands: each job driven as a user
 * would through the windows (FormDriver answers them), then the stored forms checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Rallato.Controls.RallatoUltraGrid;
using Rallato.Persist;
using Rallato.PORep.Questionaire;
using Rallato.Questionnaire;
using Rallato.Shared.Legacy;
using Xunit;

namespace Rallato.Tests
{
	public class QuestionnaireSetupTests
	{
		private static string FormRow(int id, string name, string date, bool active, int formId = 0)
		{
			return "FormUniqueID='" + id + "' FormID='" + (formId == 0 ? id : formId) + "' FormName='" + name + "' VersionDate='" + date +
				"T00:00:00' ActiveString='" + (active ? "Y" : "N") + "' CategoryID='1' RespondentType='1' FormGUID='g" + id + "'";
		}

		/// <summary>Category 1 "General" and the ADMIN user logged in.</summary>
		private static TestData Data()
		{
			TestData data = new TestData();
			data.Table("QCategoryRecord", "CategoryID='1' Description='General'");
			Password.Login("ADMIN");
			return data;
		}

		private static List<QFormRecord> Rows(Form setup)
		{
			RallatoUltraGrid grid = FormDriver.Field<RallatoUltraGrid>(setup, "DUGQuestionnairesGrid");
			return Enumerable.Range(0, grid.UltraGrid.Rows.Count).Select(i => (QFormRecord)grid.UltraGrid.Rows[i].ListObject).ToList();
		}

		private static string[] Names(Form setup)
		{
			return Rows(setup).Select(r => r.FormName + " " + r.VersionDate.Year).ToArray();
		}

		private static QFormRecord Selected(Form setup)
		{
			return (QFormRecord)FormDriver.Field<RallatoUltraGrid>(setup, "DUGQuestionnairesGrid").SelectedItem;
		}

		private static List<QFormRecord> Stored()
		{
			return QFormRecord.LoadAll().Cast<QFormRecord>().ToList();
		}

		[Fact]
		public void SetupListsFormsByNameAndDate_InactiveOnRequest_NothingWithoutRights()
		{
			using (TestData data = Data())
			{
				data.Table("QFormRecord", FormRow(1, "Medical History", "2021-03-01", true), FormRow(2, "Consent", "2020-01-01", true),
					FormRow(3, "Medical History", "2019-05-01", false, 1));
				string[] active = null, all = null;
				new FormDriver().On("QSetupForm", f =>
				{
					active = Names(f);
					FormDriver.RaiseClick(FormDriver.Field<CheckBox>(f, "checkBox1"));
					all = Names(f);
					FormDriver.Click(f, "CloseButton");
				}).Run(() => QSetupForm.Launch("ADMIN"));
				Assert.Equal(new[] { "Consent 2020", "Medical History 2021" }, active);
				Assert.Equal(new[] { "Consent 2020", "Medical History 2019", "Medical History 2021" }, all);

				Password.Login("NOBODY");
				new FormDriver().Run(() => QSetupForm.Launch("NOBODY"));
			}
		}

		[Fact]
		public void NewBlankForm_CancelDeletesIt_OkListsAndSelectsIt()
		{
			using (TestData data = Data())
			{
				int afterCancel = -1;
				QFormRecord selected = null;
				new FormDriver()
					.On("QSetupForm", f => FormDriver.Click(f, "NewFormButton"))
					.On("NewQFormOptionsForm", f => FormDriver.Click(f, "OkButton"))
					.On("QFormSetupDialog", f => FormDriver.Click(f, "CloseButton"))
					.Answer("OK", "will not be saved")
					.On("QSetupForm", f => { afterCancel = Stored().Count; FormDriver.Click(f, "NewFormButton"); })
					.On("NewQFormOptionsForm", f => FormDriver.Click(f, "OkButton"))
					.On("QFormSetupDialog", f => { FormDriver.Field<TextBox>(f, "FormNameTextBox").Text = "Intake"; FormDriver.Click(f, "CloseButton"); })
					.On("QSetupForm", f => { selected = Selected(f); FormDriver.Click(f, "CloseButton"); })
					.Run(() => QSetupForm.Launch("ADMIN"));
				Assert.Equal(0, afterCancel);
				Assert.Equal("Intake", selected.FormName);
				QFormRecord stored = Stored().Single();
				Assert.Equal(new object[] { "Intake", "Y", stored.FormUniqueID }, new object[] { stored.FormName, stored.ActiveString, stored.FormID });
			}
		}
	}
}
