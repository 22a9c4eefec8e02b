/*
 * Tests of the Questionnaire Setup window and its start commands: each job driven as a user
 * would through the windows (FormDriver answers them), then the stored forms checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win.UltraWinListView;
using Rallato.Controls.RallatoUltraGrid;
using Rallato.Persist;
using Rallato.PORep.Questionaire;
using Rallato.Questionnaire;
using Rallato.Shared.Legacy;
using Xunit;

namespace Rallato.Tests
{
	/// <summary>
	/// Each test seeds a fresh data set, scripts the windows in the order they are expected to open
	/// (the FormDriver's On and Answer steps), launches the setup, and then checks the stored
	/// records rather than the screens.
	/// </summary>
	public class QuestionnaireSetupTests
	{
		/// <summary>
		/// Builds the attribute text of one QFormRecord row; a formId of 0 makes FormID equal the
		/// unique id. For example, FormRow(3, "Medical History", "2019-05-01", false, 1) gives
		/// FormUniqueID 3 with FormID 1, an inactive earlier version of form 1.
		/// </summary>
		private static string FormRow(int id, string name, string date, bool active, int formId = 0)
		{
			return "FormUniqueID='" + id + "' FormID='" + (formId == 0 ? id : formId) + "' FormName='" + name + "' VersionDate='" + date +
				"T00:00:00' ActiveString='" + (active ? "Y" : "N") + "' CategoryID='1' RespondentType='1' FormGUID='g" + id + "'";
		}

		/// <summary>Category 1 "General" and the ADMIN user logged in.</summary>
		private static TestData Data()
		{
			// The TestData is disposed by each test's using block, so tables seeded here belong to
			// that test only.
			TestData data = new TestData();
			data.Table("QCategoryRecord", "CategoryID='1' Description='General'");
			Password.Login("ADMIN");
			return data;
		}

		/// <summary>
		/// Reads the bound QFormRecord of every grid row in display order, so callers can assert
		/// both which forms are listed and how they are sorted.
		/// </summary>
		private static List<QFormRecord> Rows(Form setup)
		{
			RallatoUltraGrid grid = FormDriver.Field<RallatoUltraGrid>(setup, "DUGQuestionnairesGrid");
			return Enumerable.Range(0, grid.UltraGrid.Rows.Count).Select(i => (QFormRecord)grid.UltraGrid.Rows[i].ListObject).ToList();
		}

		private static string[] Names(Form setup)
		{
			// The version year is appended because several rows can share one form name. For
			// example, form 3 above is listed as "Medical History 2019".
			return Rows(setup).Select(r => r.FormName + " " + r.VersionDate.Year).ToArray();
		}

		private static QFormRecord Selected(Form setup)
		{
			return (QFormRecord)FormDriver.Field<RallatoUltraGrid>(setup, "DUGQuestionnairesGrid").SelectedItem;
		}

		private static List<QFormRecord> Stored()
		{
			// Reads all forms from storage; the assertions below rely on the stored order and
			// include inactive forms.
			return QFormRecord.LoadAll().Cast<QFormRecord>().ToList();
		}

		/// <summary>Form 1's questions: a header and a yes/no question.</summary>
		private static void TwoQuestions(TestData data)
		{
			// The second question stores DefaultResponseNumber 2; the copy test checks that this
			// value carries over to the copied question.
			data.Table("QQuestionRecord", "QuestionUniqueID='1' QuestionType='4' QuestionText='Welcome'",
				"QuestionUniqueID='2' QuestionType='10' QuestionText='Smoker?' DefaultResponseNumber='2'");
			data.Table("QFormQuestionLinkRecord", "LinkUniqueID='1' FormUniqueID='1' QuestionUniqueID='1' QuestionOrder='0'",
				"LinkUniqueID='2' FormUniqueID='1' QuestionUniqueID='2' QuestionOrder='1'");
		}

		private static List<QQuestionRecord> Questions(int formUniqueID)
		{
			// A fresh manager per call, so the questions are read back from storage and not from
			// any manager the test drove.
			QuestionnaireManager qm = new QuestionnaireManager();
			qm.SetQuestionnaireByFormID(formUniqueID);
			return qm.GetFormQuestionRecords().Cast<QQuestionRecord>().ToList();
		}

		/// <summary>Selects the grid row of that form.</summary>
		private static void Select(Form setup, int formUniqueID)
		{
			// Single throws if the form is not in the grid. This is why tests tick checkBox1 to
			// show inactive forms before selecting one of them.
			FormDriver.Field<RallatoUltraGrid>(setup, "DUGQuestionnairesGrid").SelectedItem = Rows(setup).Single(r => r.FormUniqueID == formUniqueID);
		}

		private static void Edit(FormDriver driver, Action<Form> inSetup)
		{
			// A null inSetup closes the form dialog without changes; the edit test uses this to
			// check what the chosen option alone does to storage.
			driver.On("QFormSetupDialog", f => { if (inSetup != null) inSetup(f); FormDriver.Click(f, "CloseButton"); });
		}

		[Fact]
		public void SetupListsFormsByNameAndDate_InactiveOnRequest_NothingWithoutRights()
		{
			using (TestData data = Data())
			{
				// Row 3 shares FormID 1 with row 1 and is inactive, so it appears only once
				// inactive forms are shown.
				data.Table("QFormRecord", FormRow(1, "Medical History", "2021-03-01", true), FormRow(2, "Consent", "2020-01-01", true),
					FormRow(3, "Medical History", "2019-05-01", false, 1));
				string[] active = null, all = null;
				// checkBox1 is clicked between the two reads; the expected lists show active forms
				// sorted by name, and then the full list sorted by name and then by date.
				new FormDriver().On("QSetupForm", f =>
				{
					active = Names(f);
					FormDriver.RaiseClick(FormDriver.Field<CheckBox>(f, "checkBox1"));
					all = Names(f);
					FormDriver.Click(f, "CloseButton");
				}).Run(() => QSetupForm.Launch("ADMIN"));
				Assert.Equal(new[] { "Consent 2020", "Medical History 2021" }, active);
				Assert.Equal(new[] { "Consent 2020", "Medical History 2019", "Medical History 2021" }, all);

				// The second user gets a run with no window handlers, because the test name holds
				// that a user without rights is shown nothing.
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
				// The first pass closes a new blank form without naming it and confirms the "will
				// not be saved" message. The second pass names the form Intake, so only that form
				// should end up stored and selected.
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
				// A new blank form is stored active, with FormID equal to its own unique id.
				Assert.Equal(new object[] { "Intake", "Y", stored.FormUniqueID }, new object[] { stored.FormName, stored.ActiveString, stored.FormID });
			}
		}

		[Fact]
		public void NewFormAsCopy_GetsTheNextNameAndItsOwnCopiesOfTheQuestions()
		{
			using (TestData data = Data())
			{
				data.Table("QFormRecord", FormRow(1, "Intake", "2021-01-01", true));
				TwoQuestions(data);
				string shown = null;
				new FormDriver()
					.On("QSetupForm", f => FormDriver.Click(f, "NewFormButton"))
					.On("NewQFormOptionsForm", f => { FormDriver.Field<RadioButton>(f, "radioButton2").Checked = true; FormDriver.Click(f, "OkButton"); })
					.On("QFormSetupDialog", f => { shown = FormDriver.Field<TextBox>(f, "FormNameTextBox").Text; FormDriver.Click(f, "CloseButton"); })
					.On("QSetupForm", f => FormDriver.Click(f, "CloseButton"))
					.Run(() => QSetupForm.Launch("ADMIN"));
				QFormRecord copy = Stored().Single(r => r.FormUniqueID != 1);
				Assert.Equal(new object[] { "Intake(2)", "Intake(2)", copy.FormUniqueID }, new object[] { shown, copy.FormName, copy.FormID });
				List<QQuestionRecord> questions = Questions(copy.FormUniqueID);
				Assert.Equal(new[] { "Welcome", "Smoker?" }, questions.Select(q => q.QuestionText));
				// Both copied questions must have new ids above the seeded 1 and 2, so editing the
				// copy cannot change form 1's questions.
				Assert.DoesNotContain(questions, q => q.QuestionUniqueID <= 2);
				Assert.Equal(2, questions[1].DefaultResponseNumber);
			}
		}

		[Fact]
		public void FormSetup_InsertsEveryKindOfQuestion_MovesDeletesDrags_AndCloseSavesAll()
		{
			using (TestData data = Data())
			{
				data.Table("QCategoryRecord", "CategoryID='1' Description='General'", "CategoryID='2' Description='Adult'");
				data.Table("DefMedAlertRecord", "DefId='2' Description='Latex'", "DefId='1' Description='Asthma'");
				QuestionnaireManager qm = new QuestionnaireManager();
				// A blank form is saved before the dialog opens; the Stored().Single() check at
				// the end expects it to be the only form.
				qm.CurrentQ.NewFormTypes = NewQFormTypes.New;
				qm.SaveQuestionnaire();
				string requiredShown = "";
				// The first question is OK'd with no text. The script answers No to the "There is
				// no Question Text" message and then cancels, and the count check at the end shows
				// that nothing was stored for it.
				FormDriver driver = new FormDriver()
					.On("QFormSetupDialog", f => FormDriver.Click(f, "NewQuestionButton"))
					.On("QuestionSetupDialog", f => FormDriver.Click(f, "OkButton"))
					.Answer("No", "There is no Question Text")
					.On("QuestionSetupDialog", f => FormDriver.Click(f, "CancelButton"));
				// Fourteen questions, of types 3 to 16. Each type sits at list index type - 3, so
				// type 10 is index 7.
				for (int i = 0; i < 14; i++)
				{
					int type = i + 3;
					driver.On("QFormSetupDialog", f => FormDriver.Click(f, "NewQuestionButton")).On("QuestionSetupDialog", f =>
					{
						ListBox types = FormDriver.Field<ListBox>(f, "ResponseTypeListBox");
						types.SelectedIndex = type - 3;
						FormDriver.RaiseClick(types);
						CheckBox required = FormDriver.Field<CheckBox>(f, "requiredCKB");
						// Records whether the required box is shown for each type. The expected
						// "----RRRRRRRRR-" means hidden for types 3 to 6 and type 16, and shown
						// for types 7 to 15.
						requiredShown += required.Visible ? "R" : "-";
						required.Checked = type == 10;
						FormDriver.Field<TextBox>(f, "QuestionText").Text = "Q" + type;
						// Every question is given two response lines; only type 13 is later
						// checked for them.
						FormDriver.Field<TextBox>(f, "ResponseText").Text = "Red\r\nBlue";
						FormDriver.Click(f, "OkButton");
					});
				}
				Action<Form> patientInfo = f =>
				{
					// Items 0 and 5 come out as the "PI-Patient Demographics, All" and "PI-Medical
					// Alerts" questions, which are stored as types 21 and 26.
					CheckedListBox items = FormDriver.Field<CheckedListBox>(f, "checkedListBox1");
					items.SetItemChecked(0, true);
					items.SetItemChecked(5, true);
					FormDriver.Field<CheckBox>(f, "requiedFieldsCKB").Checked = true;
					FormDriver.Click(f, "OkButton");
				};
				Action<Form, int> respondent = (f, index) =>
				{
					ComboBox combo = FormDriver.Field<ComboBox>(f, "RespondantsComboBox");
					combo.SelectedIndex = index;
					// The handler is called directly after setting the index, because the
					// respondent change is acted on in that handler.
					FormDriver.Call(f, "RespondantsComboBox_DropDownClosed", combo, EventArgs.Empty);
				};
				string[] afterSwitch = null;
				// Provider/Staff removes the patient information items, the last question is deleted; back on Patient the items are inserted again
				driver.On("QFormSetupDialog", f => FormDriver.Click(f, "InsertPatInfoButton")).On("QPatientInfoForm", patientInfo)
					.On("QFormSetupDialog", f => respondent(f, 1)).Answer("Yes", "Patient Info Items will be removed").On("QFormSetupDialog", f =>
				{
					// After the switch to respondent index 1 and the Yes answer, the grid must
					// hold only Q3 to Q16, with the patient-info items gone.
					DataGridView grid = FormDriver.Field<DataGridView>(f, "QuestionsGrid");
					afterSwitch = grid.Rows.Cast<DataGridViewRow>().Select(r => ((QQuestionRecord)r.DataBoundItem).QuestionText).ToArray();
					// Row 13 of those 14 rows is Q16, so Q16 is the question deleted, and type 16
					// is absent from the stored list.
					grid.CurrentCell = grid.Rows[13].Cells[0];
					FormDriver.Click(f, "DeleteButton");
				}).Answer("Yes", "Delete question?")
					.On("QFormSetupDialog", f => { respondent(f, 0); FormDriver.Click(f, "InsertPatInfoButton"); }).On("QPatientInfoForm", patientInfo)
					.On("QFormSetupDialog", f =>
				{
					DataGridView grid = FormDriver.Field<DataGridView>(f, "QuestionsGrid");
					// Moving row 1 up gives Q4 Q3 Q5. Dragging row 0 onto row 2 then gives Q3 Q5
					// Q4, the order the stored types assert.
					grid.CurrentCell = grid.Rows[1].Cells[0];
					FormDriver.Click(f, "MoveUpButton");
					// drag row 0 onto row 2
					Rectangle from = grid.GetRowDisplayRectangle(0, false), to = grid.GetRowDisplayRectangle(2, false);
					FormDriver.Call(f, "QuestionsGrid_MouseDown", grid, new MouseEventArgs(MouseButtons.Left, 1, from.X + 20, from.Y + 5, 0));
					// DragEventArgs takes screen coordinates, so the drop point is converted from
					// grid coordinates; the drag source comes from the earlier MouseDown at row 0.
					Point drop = grid.PointToScreen(new Point(to.X + 20, to.Y + 5));
					FormDriver.Call(f, "QuestionsGrid_DragDrop", grid, new DragEventArgs(new DataObject(grid.Rows[0]), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));
					FormDriver.Field<TextBox>(f, "FormNameTextBox").Text = "Health";
					// "Adult" is category 2, which is what the stored CategoryID is checked
					// against.
					FormDriver.Field<ComboBox>(f, "FormCategoryComboBox").Text = "Adult";
					FormDriver.Field<CheckBox>(f, "PatientCheckBox").Checked = true;
					FormDriver.Field<CheckBox>(f, "WitnessCheckBox").Checked = true;
					FormDriver.Field<CheckBox>(f, "IncludePracticeInfoCheckBox").Checked = false;
					FormDriver.Field<CheckBox>(f, "ExpirationCheckBox").Checked = true;
					FormDriver.Field<NumericUpDown>(f, "ExpirationNumericUpDown").Value = 6;
					FormDriver.Click(f, "CloseButton");
				}).Run(() => Assert.Equal(DialogResult.OK, QFormSetupDialog.ShowFormSetupDialog(qm)));

				Assert.Equal("----RRRRRRRRR-", requiredShown);
				Assert.Equal(Enumerable.Range(3, 14).Select(t => "Q" + t), afterSwitch);
				QFormRecord form = Stored().Single();
				// RespondentType 1 follows from switching back to respondent index 0 before
				// saving. The signature flags show that only the ticked patient and witness boxes
				// are set.
				Assert.Equal(new object[] { "Health", (short)2, (short)1, true, false, true, false, (short)6 }, new object[] { form.FormName, form.CategoryID,
					form.RespondentType, form.PatientSignature, form.ProviderSignature, form.WitnessSignature, form.PracticeInfo, form.ExpirationTimeSpan });
				List<QQuestionRecord> questions = Questions(form.FormUniqueID);
				Assert.Equal(new short[] { 3, 5, 4, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 21, 26 }, questions.Select(q => q.QuestionType));
				Assert.Equal("Q3 Q5 Q4 Q6 Q7 Q8 Q9 Q10 Q11 Q12 Q13 Q14 Q15 PI-Patient Demographics, All PI-Medical Alerts", string.Join(" ", questions.Select(q => q.QuestionText)));
				// Type 10 was marked required in its dialog. Type 21 is required through
				// requiedFieldsCKB on the patient-info form.
				Assert.Equal(new[] { 10, 21 }, questions.Where(q => q.isRequired).Select(q => (int)q.QuestionType));
				Assert.Equal("Red\r\nBlue", questions.Single(q => q.QuestionType == 13).DefaultResponseText);
				// The alert text lists the seeded alerts in description order, Asthma then Latex,
				// even though Latex was seeded first.
				Assert.Equal("Asthma[1]\r\nLatex[2]", questions.Single(q => q.QuestionType == 26).DefaultResponseText);
				// Thirteen typed questions plus two patient-info ones. The deleted Q16 and the
				// first pair of patient-info items are not left behind as rows.
				Assert.Equal(15, Table(data, "QQuestionRecord").Count());
			}
		}

		/// <summary>The stored rows of a table.</summary>
		private static IEnumerable<XElement> Table(TestData data, string table)
		{
			// Reads the stored rows straight from the table's XML file in the data folder,
			// bypassing the record classes.
			return XDocument.Load(Path.Combine(data.Folder, table + ".xml")).Root.Elements("Row");
		}

		[Fact]
		public void Edit_ModifiesOrRevisesAnUnusedForm_RevisesAUsedOne_CopiesAnInactiveOneAsTheNewVersion()
		{
			using (TestData data = Data())
			{
				data.Table("QFormRecord", FormRow(1, "Intake", "2021-01-01", true), FormRow(2, "Consent", "2021-01-01", true),
					FormRow(3, "History", "2019-01-01", false), FormRow(4, "History(2)", "2020-01-01", true, 3));
				TwoQuestions(data);
				// A response set on form 2 marks Consent as used, which makes editing it offer
				// only a new version.
				data.Table("QResponseSetRecord", "ResponseSetUniqueID='1' FormUniqueID='2' PatientID='1'");
				FormDriver driver = new FormDriver()
					.On("QSetupForm", f => { FormDriver.RaiseClick(FormDriver.Field<CheckBox>(f, "checkBox1")); Select(f, 1); FormDriver.Click(f, "EditFormButton"); })
					.On("EditQFormOptionsForm", f => FormDriver.Click(f, "OkButton"));
				// Edit with the default option renames form 1 in place; the stored result keeps
				// "Intake A" under unique id 1.
				Edit(driver, f => FormDriver.Field<TextBox>(f, "FormNameTextBox").Text = "Intake A");
				driver.On("QSetupForm", f => { Select(f, 1); FormDriver.Click(f, "EditFormButton"); })
					.On("EditQFormOptionsForm", f => { FormDriver.Field<RadioButton>(f, "radioButton2").Checked = true; FormDriver.Click(f, "OkButton"); });
				Edit(driver, null);
				driver.On("QSetupForm", f => { Select(f, 2); FormDriver.Click(f, "EditFormButton"); }).Answer("Yes", "new version of the form will be created");
				Edit(driver, null);
				// Editing inactive History gives a new active "History(2)" version, and the
				// earlier active History(2) of FormID 3 becomes inactive.
				driver.On("QSetupForm", f => { Select(f, 3); FormDriver.Click(f, "EditFormButton"); }).Answer("Yes", "INACTIVE");
				Edit(driver, null);
				driver.On("QSetupForm", f => FormDriver.Click(f, "CloseButton")).Run(() => QSetupForm.Launch("ADMIN"));

				string Version(QFormRecord r) => r.FormName + "/" + r.FormID + "/" + r.ActiveString;
				Assert.Equal(new[] { "Intake A/1/N", "Consent/2/N", "History/3/N", "History(2)/3/N", "Intake A(2)/1/Y", "Consent/2/Y", "History(2)/3/Y" },
					Stored().Select(Version));
				// Stored()[4] is the fifth stored form, "Intake A(2)", which must carry form 1's
				// questions.
				Assert.Equal(new[] { "Welcome", "Smoker?" }, Questions(Stored()[4].FormUniqueID).Select(q => q.QuestionText));
			}
		}

		[Fact]
		public void Inactivate_RefusedForTheLastActiveForm_DeleteOrInactivateAnUnusedOne_DeleteAnInactiveOne()
		{
			using (TestData data = Data())
			{
				data.Table("QFormRecord", FormRow(1, "Intake", "2021-01-01", true), FormRow(2, "Consent", "2021-01-01", true),
					FormRow(3, "Old", "2019-01-01", false), FormRow(4, "Draft", "2021-01-01", true));
				data.Table("QQuestionRecord", "QuestionUniqueID='1' QuestionType='4' QuestionText='Old header'");
				data.Table("QFormQuestionLinkRecord", "LinkUniqueID='1' FormUniqueID='3' QuestionUniqueID='1' QuestionOrder='0'");
				// Draft is unused and deleted with radioButton1. Consent is inactivated with the
				// default option. Intake is then the only active form, so its inactivation is
				// refused with an OK message.
				new FormDriver()
					.On("QSetupForm", f => { Select(f, 4); FormDriver.Click(f, "InactiveFormButton"); })
					.On("InactiveQFormOptionsForm", f => { FormDriver.Field<RadioButton>(f, "radioButton1").Checked = true; FormDriver.Click(f, "OkButton"); })
					.On("QSetupForm", f => { Select(f, 2); FormDriver.Click(f, "InactiveFormButton"); })
					.On("InactiveQFormOptionsForm", f => FormDriver.Click(f, "OkButton"))
					.On("QSetupForm", f => { Select(f, 1); FormDriver.Click(f, "InactiveFormButton"); })
					.Answer("OK", "at least one Questionnaire form that is Active")
					.On("QSetupForm", f => { FormDriver.RaiseClick(FormDriver.Field<CheckBox>(f, "checkBox1")); Select(f, 3); FormDriver.Click(f, "InactiveFormButton"); })
					.Answer("Yes", "DELETE")
					.On("QSetupForm", f => FormDriver.Click(f, "CloseButton"))
					.Run(() => QSetupForm.Launch("ADMIN"));
				Assert.Equal(new[] { "Intake Y", "Consent N" }, Stored().Select(r => r.FormName + " " + r.ActiveString));
				Assert.Empty(Table(data, "QQuestionRecord"));
			}
		}

		[Fact]
		public void CategorySetup_AddsRenamesAndDeletes_RefusingADuplicateNameAUsedCategoryAndTheLastOne()
		{
			using (TestData data = Data())
			{
				data.Table("QCategoryRecord", "CategoryID='1' Description='General'", "CategoryID='2' Description='Adult'");
				data.Table("QFormRecord", FormRow(1, "Intake", "2021-01-01", true));
				UltraListView list = null;
				// Clears the selection first so each button acts on a single category.
				Action<Form, string> select = (f, text) =>
				{
					list = FormDriver.Field<UltraListView>(f, "ultraListView1");
					list.SelectedItems.Clear();
					list.SelectedItems.Add(list.Items.Cast<UltraListViewItem>().Single(i => i.Text == text));
				};
				Action<string, bool> type = (text, apply) =>
				{
					// Types into the editor of the item in edit mode, found through the list's
					// m_EditBox field; apply is passed to EndEdit.
					UltraListViewItem editing = list.Items.Cast<UltraListViewItem>().Single(i => i.IsInEditMode);
					FormDriver.Field<TextBox>(list, "m_EditBox").Text = text;
					editing.EndEdit(apply);
				};
				bool deleteEnabled = true;
				// The rename to "general" must be refused as a duplicate of General despite the
				// different case, leaving the item in edit mode. The next step then types "Adults"
				// into it.
				new FormDriver()
					.On("QSetupForm", f => FormDriver.Click(f, "CategorySetupButton"))
					.On("CategorySetupForm", f => { FormDriver.Click(f, "NewCategoryButton"); list = FormDriver.Field<UltraListView>(f, "ultraListView1"); type("Children", true); })
					.On("CategorySetupForm", f => { select(f, "Adult"); FormDriver.Click(f, "RenameCategoryButton"); type("general", true); })
					.Answer("OK", "already exists")
					.On("CategorySetupForm", f => { type("Adults", true); select(f, "General"); FormDriver.Click(f, "DeleteCategoryButton"); })
					.Answer("OK", "is used by a questionnaire")
					.On("CategorySetupForm", f =>
					{
						select(f, "Adults");
						FormDriver.Click(f, "DeleteCategoryButton");
						select(f, "Children");
						FormDriver.Click(f, "DeleteCategoryButton");
						// After both deletes only General is left, and the test expects the delete
						// button to be disabled then.
						deleteEnabled = FormDriver.Field<Button>(f, "DeleteCategoryButton").Enabled;
						FormDriver.Click(f, "CloseButton");
					})
					.On("QSetupForm", f => FormDriver.Click(f, "CloseButton"))
					.Run(() => QSetupForm.Launch("ADMIN"));
				Assert.False(deleteEnabled);
				Assert.Equal(new[] { "General" }, new CategoryManager().GetCategories().Select(c => c.Description));
			}
		}

		[Fact]
		public void CategorySetup_EscapeCancelsANewCategoryThenARename_AndDeleteTakesTheFirstOfTwoSelected()
		{
			using (TestData data = Data())
			{
				data.Table("QCategoryRecord", "CategoryID='1' Description='General'", "CategoryID='2' Description='Adult'", "CategoryID='3' Description='Child'");
				data.Table("QFormRecord", FormRow(1, "Intake", "2021-01-01", true));
				new FormDriver()
					.On("QSetupForm", f => FormDriver.Click(f, "CategorySetupButton"))
					.On("CategorySetupForm", f =>
					{
						UltraListView list = FormDriver.Field<UltraListView>(f, "ultraListView1");
						Action<string> select = text => list.SelectedItems.Add(list.Items.Cast<UltraListViewItem>().Single(i => i.Text == text));
						// Escape is sent through the form's KeyDown handler; the first one drops
						// the new category and the second drops the rename.
						Action escape = () => FormDriver.Call(f, "CategorySetupForm_KeyDown", f, new KeyEventArgs(Keys.Escape));
						FormDriver.Click(f, "NewCategoryButton");
						escape();
						list.SelectedItems.Clear();
						select("Adult");
						FormDriver.Click(f, "RenameCategoryButton");
						FormDriver.Field<TextBox>(list, "m_EditBox").Text = "Adults";
						escape();
						list.SelectedItems.Clear();
						select("Adult");
						// Two items are selected and one delete is clicked. Only Adult goes, so
						// Child and General remain, compared in sorted order.
						select("Child");
						FormDriver.Click(f, "DeleteCategoryButton");
						FormDriver.Click(f, "CloseButton");
					})
					.On("QSetupForm", f => FormDriver.Click(f, "CloseButton"))
					.Run(() => QSetupForm.Launch("ADMIN"));
				Assert.Equal(new[] { "Child", "General" }, new CategoryManager().GetCategories().Select(c => c.Description).OrderBy(d => d));
			}
		}

		[Fact]
		public void ViewPrintSetup_StyleWebAndEmailShowInTheNextFormsPreview_AndInFormsBuiltAfterARestart()
		{
			using (TestData data = Data())
			{
				// Inserts PracticeInfo='1' into the row so the form includes practice info; the
				// preview is then expected to show the doctor line.
				data.Table("QFormRecord", FormRow(1, "Intake", "2021-01-01", true).Replace("CategoryID=", "PracticeInfo='1' CategoryID="));
				TwoQuestions(data);
				string preview = null, rebuilt;
				try
				{
					new FormDriver()
						.On("QSetupForm", f => FormDriver.Click(f, "ViewPrintSetupButton"))
						.On("QViewPrintSetupDialog", f =>
						{
							FormDriver.Field<ComboBox>(f, "StyleComboBox").Text = "Blue";
							FormDriver.Field<TextBox>(f, "WebAddressTextBox").Text = "www.example.com";
							FormDriver.Field<TextBox>(f, "EmailTextBox").Text = "office@example.com";
							FormDriver.Click(f, "OkButton");
						})
						.On("QSetupForm", f => FormDriver.Click(f, "ViewPrintFormButton"))
						.On("PrintQuestionnaireDialog", f => { preview = AllText(f); FormDriver.Click(f, "CloseButton"); })
						.On("QSetupForm", f => FormDriver.Click(f, "CloseButton"))
						.Run(() => QSetupForm.Launch("ADMIN"));
					// a restart: the static settings read afresh from the data folder
					QuestionnaireManager.m_FormProperties = new QFormProperties();
					// The static m_FormProperties was just replaced, so this rebuild reads the
					// view and print settings from the data folder, not from memory.
					QuestionnaireManager qm = new QuestionnaireManager();
					qm.SetQuestionnaireByFormID(1);
					rebuilt = qm.GetQuestionnaireXml();
				}
				finally
				{
					// the next test starts from a data folder without these settings
					File.Delete(Path.Combine(data.Folder, "Rallato.ini"));
					// Also clears the static settings, so later tests do not see this test's
					// style.
					QuestionnaireManager.m_FormProperties = new QFormProperties();
				}
				foreach (string shown in new[] { "style: Blue", "website: www.example.com", "email: office@example.com", "doctor: Dental Practice", "Welcome", "Smoker?" })
					Assert.Contains(shown, preview);
				XElement header = XDocument.Parse(rebuilt).Descendants("GeneralInfo").Single();
				Assert.Equal(new[] { "Blue", "www.example.com", "office@example.com" }, new[] { "style", "website", "email" }.Select(n => (string)header.Element(n)));
			}
		}

		private static string AllText(Control c)
		{
			// Gathers the text of a control and all its children, depth first, one per line.
			// Assertions can then look for a string anywhere in the preview window.
			return c.Text + "\n" + string.Join("\n", c.Controls.Cast<Control>().Select(AllText));
		}

		[Fact]
		public void SetExpiration_SavesTheSpanOnOkOnly()
		{
			using (TestData data = Data())
			{
				data.Table("QFormRecord", FormRow(1, "Intake", "2021-01-01", true));
				short afterCancel = -1;
				// Shared by the cancel and OK passes, so both enter the same expiration of 6.
				Action<Form> six = f => { FormDriver.Field<CheckBox>(f, "ExpirationCheckBox").Checked = true; FormDriver.Field<NumericUpDown>(f, "ExpirationNumericUpDown").Value = 6; };
				new FormDriver()
					.On("QSetupForm", f => FormDriver.Click(f, "SetExpirationButton"))
					.On("SetExpirationForm", f => { six(f); FormDriver.Click(f, "CancelButton"); })
					.On("QSetupForm", f => { afterCancel = Stored()[0].ExpirationTimeSpan; FormDriver.Click(f, "SetExpirationButton"); })
					.On("SetExpirationForm", f => { six(f); FormDriver.Click(f, "OkButton"); })
					.On("QSetupForm", f => FormDriver.Click(f, "CloseButton"))
					.Run(() => QSetupForm.Launch("ADMIN"));
				// The value read after Cancel must still be 0, the value of the seeded row.
				Assert.Equal(0, afterCancel);
				Assert.Equal(6, Stored()[0].ExpirationTimeSpan);
			}
		}

		[Fact]
		public void SpellCheck_OffersCorrectionsAndWritesTheChosenOneBack()
		{
			using (TestData data = Data())
			{
				string[] offered = null;
				string corrected = null;
				new FormDriver()
					.On("QuestionSetupDialog", f => { FormDriver.Field<TextBox>(f, "QuestionText").Text = "Plese answer"; FormDriver.Click(f, "SpellChecker1"); })
					.On("MisspeltWordDialog", f =>
					{
						// The misspelt-word window is found by its only ListBox and its "&Change"
						// button, not by field names.
						ListBox list = f.Controls.OfType<ListBox>().Single();
						offered = list.Items.Cast<string>().ToArray();
						list.SelectedItem = "Please";
						f.Controls.OfType<Button>().Single(b => b.Text == "&Change").PerformClick();
					})
					.Answer("OK", "complete")
					.On("QuestionSetupDialog", f => { corrected = FormDriver.Field<TextBox>(f, "QuestionText").Text; FormDriver.Click(f, "CancelButton"); })
					.Run(() => new QuestionSetupDialog(new QuestionManager()).ShowDialog());
				Assert.Contains("Please", offered);
				Assert.Equal("Please answer", corrected);
			}
		}

		[Fact]
		public void ImportQuestionnaire_SavesTheExportedFormUnderAUniqueNameInTheNamedCategory()
		{
			using (TestData data = Data())
			{
				data.Table("QCategoryRecord", "CategoryID='1' Description='General'", "CategoryID='2' Description='Adult'");
				data.Table("QFormRecord", FormRow(1, "Intake", "2021-01-01", true));
				TwoQuestions(data);
				QuestionnaireManager qm = new QuestionnaireManager();
				qm.SetQuestionnaireByFormID(1);
				string file = Path.Combine(data.Folder, "intake.xml");
				// The exported XML of form 1 becomes the file imported later.
				File.WriteAllText(file, qm.GetQuestionnaireXml());
				// a file that is no questionnaire is stored as a form without a name, and later imports still go
				string notes = Path.Combine(data.Folder, "notes.txt");
				File.WriteAllText(notes, "call the lab");
				// Main returns 0 for a finished import and 1 for the missing file below.
				Assert.Equal(0, Start.Program.Main(new[] { "import-questionnaire", notes }));

				// The third argument names the category; "adult" in lower case must match category
				// 2, Adult.
				Assert.Equal(0, Start.Program.Main(new[] { "import-questionnaire", file, "adult" }));
				Assert.Equal(1, Start.Program.Main(new[] { "import-questionnaire", file + ".missing" }));
				QFormRecord imported = Stored().Last();
				// Stored().Last() is the second import. Its name becomes "Intake(2)" because
				// Intake is already stored.
				Assert.Equal(new object[] { "Intake(2)", (short)2, "Y" }, new object[] { imported.FormName, imported.CategoryID, imported.ActiveString });
				Assert.Equal(new[] { "4 Welcome", "10 Smoker?" }, Questions(imported.FormUniqueID).Select(q => q.QuestionType + " " + q.QuestionText));
			}
		}

		[Fact]
		public void UpdateMedicalAlertQuestions_InPlaceWithoutResponses_NewVersionWithResponses()
		{
			using (TestData data = Data())
			{
				data.Table("DefMedAlertRecord", "DefId='2' Description='Latex'", "DefId='1' Description='Asthma'");
				// second versions: Intake's first one has the responses, Consent's second one
				data.Table("QFormRecord", FormRow(1, "Intake", "2020-01-01", false), FormRow(2, "Intake", "2021-01-01", true, 1),
					FormRow(3, "Consent", "2020-01-01", false), FormRow(4, "Consent", "2021-01-01", true, 3));
				data.Table("QQuestionRecord", "QuestionUniqueID='1' QuestionType='26' DefaultResponseText='Asthma[1]'",
					"QuestionUniqueID='2' QuestionType='26' DefaultResponseText='Asthma[1]'");
				data.Table("QFormQuestionLinkRecord", "LinkUniqueID='1' FormUniqueID='2' QuestionUniqueID='1' QuestionOrder='0'",
					"LinkUniqueID='2' FormUniqueID='4' QuestionUniqueID='2' QuestionOrder='0'");
				data.Table("QResponseSetRecord", "ResponseSetUniqueID='1' FormUniqueID='1' PatientID='1'", "ResponseSetUniqueID='2' FormUniqueID='4' PatientID='1'");
				int rc = -1;
				new FormDriver().Run(() => rc = Start.Program.Main(new[] { "update-medical-alert-questions" }));
				Assert.Equal(0, rc);
				// Intake form 2 stays active and is updated in place. Consent form 4 becomes
				// inactive, and a new "Consent(2)" version with FormID 3 is added as form 5.
				Assert.Equal(new[] { "Intake/1/N", "Intake/1/Y", "Consent/3/N", "Consent/3/N", "Consent(2)/3/Y" }, Stored().Select(r => r.FormName + "/" + r.FormID + "/" + r.ActiveString));
				const string alerts = "Asthma[1]\r\nLatex[2]";
				// Form 2 now lists both alerts in description order. Form 4 keeps its old single
				// alert, and the new form 5 gets the full list.
				Assert.Equal(alerts, Questions(2).Single().DefaultResponseText);
				Assert.Equal("Asthma[1]", Questions(4).Single().DefaultResponseText);
				Assert.Equal(alerts, Questions(5).Single().DefaultResponseText);
			}
		}

		[Fact]
		public void PointingTheSetupsManagerAtAnotherForm_SavesThatFormWithoutTheFirstOnesQuestions()
		{
			using (TestData data = Data())
			{
				data.Table("QFormRecord", FormRow(1, "Intake", "2021-01-01", true), FormRow(2, "Consent", "2021-01-01", true));
				TwoQuestions(data);
				QuestionnaireManager qm = new QuestionnaireManager();
				// Loads form 1's questions into CurrentQ, then changes question 1 in storage
				// behind the manager's back.
				qm.SetQuestionnaireByObject(new QFormRecord(1));
				qm.CurrentQ.QuestionRecords = qm.GetFormQuestionRecords();
				QQuestionRecord elsewhere = new QQuestionRecord(1);
				elsewhere.QuestionText = "Hello";
				elsewhere.Update();
				// Switching to form 2 and saving must not write form 1's loaded questions:
				// question 1 keeps "Hello" and form 2 gets no questions.
				qm.SetQuestionnaireByObject(new QFormRecord(2));
				qm.CurrentQ.ExpirationTimeSpan = 6;
				qm.SaveQuestionnaire();
				Assert.Equal("Hello", Questions(1)[0].QuestionText);
				Assert.Empty(Questions(2));
			}
		}
	}
}
