/*
 * Tests of the Daily Huddle report run on the practice of HuddlePractice, from the start command
 * (which reads the practice's saved theme) and through its entry, DailyHuddleReport.Run. The form
 * driver acts on each window the run opens: the setup dialog, the status window, message boxes and
 * the report previews (whose data sets are kept).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using RptDailyHuddle;
using Xunit;

namespace Rallato.Tests
{
	public class HuddleRunTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so this list starts empty every time. The
		/// handlers that Previews registers fill it during the run, and the checks read it
		/// afterwards.
		/// </summary>
		private readonly List<DataSet> m_previews = new List<DataSet>();

		[Fact]
		public void RunOnTheSavedThemeListsWhatTheDialogSetAndQueuesTheRouteSlips()
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				// the practice's theme: the dentists' production detail, both days, the Prophy continuing care, route slips
				File.WriteAllText(Path.Combine(data.Folder, "HuddleOptions.xml"), "<HuddleOptions><DailyHuddleSummary>true</DailyHuddleSummary>"
					+ "<Production>true</Production><IncludeProcDentDetail>true</IncludeProcDentDetail><UseAppointmentsFor>2</UseAppointmentsFor><MissedAppts>2</MissedAppts>"
					+ "<AllContinuingCareTypes>false</AllContinuingCareTypes><ContinuingCareTypesSelected>0</ContinuingCareTypesSelected><RouteSlip>true</RouteSlip></HuddleOptions>");
				// The theme file written above sits in the data folder, where the start command
				// reads it before the dialog opens.
				decimal shownMissed = 0;
				int exit = -1;
				// The dialog handler first records the missed-appointment count that the theme put
				// on screen. It then unchecks section 0, moves New Patients up one place and
				// raises the count to 3 before pressing OK.
				Previews(new FormDriver().On("AppointedPatListSetup", form =>
				{
					shownMissed = Find<NumericUpDown>(form, "UpDownMissedAppts").Value;
					CheckedListBox sections = Find<CheckedListBox>(form, "checkedListBoxSectionOrder");
					sections.SetItemChecked(0, false);
					sections.SelectedIndex = (int)EHuddleSectionAndOrder.NewPatients;
					Find<Button>(form, "btnMoveUp").PerformClick();
					Find<NumericUpDown>(form, "UpDownMissedAppts").Value = 3;
					Find<Button>(form, "btnOK").PerformClick();
				})).Run(() => exit = Start.Program.Main(new[] { "daily-huddle", "2024-05-17" }));

				Assert.Equal(0, exit);
				Assert.Equal(2, shownMissed);
				Assert.Equal(2, m_previews.Count);
				DataRow today = m_previews[0].Tables["RowInformation"].Rows[0];
				Assert.Equal("D1 - Ann B Carter 300.00", today["RowName"] + " " + today["Today"]);
				DataSet list = m_previews[1];
				// The first four boxes show the dialog's changes: section 0 is gone, New Patients
				// has moved up one place, and the missed-appointment title carries 3.
				Assert.Equal(new[] { "Appointments with a Lab Case", "Patients with 3 or more Missed Appointments", "Patients who have Medical Alerts", "New Patients" },
					list.Tables["BoxSectionData"].Rows.Cast<DataRow>().Take(4).Select(b => (string)b["Discription"]));
				// Finds a box by the start of its description with a LIKE filter, then joins the
				// patient names of that box's group.
				Func<string, string> patients = title => string.Join(", ", list.Tables["RowData"].Select("GroupId = "
					+ list.Tables["BoxSectionData"].Select("Discription LIKE '" + title + "*'")[0]["GroupId"]).Select(r => r["rPatient"]));
				Assert.Equal("Linda Adams", patients("Patients with 3 or more"));
				Assert.Equal("Sara Adams", patients("Patients who have overdue Continuing Care"));
				XElement slip = XDocument.Load(Path.Combine(data.Folder, "ReportRouteSlipRecord.xml")).Root.Element("Row");
				// The slip carries the huddle date; its end date is the next open day, 05-21,
				// because the theme lists both days.
				Assert.Equal("PULLRSLP.RTC 20240517 20240517 20240521 1", string.Join(" ", new[] { "ReportName", "ReportDate", "DateStart", "DateEnd", "TestPattern" }
					.Select(a => (string)slip.Attribute(a))));
			}
		}

		[Fact]
		public void UnreadableSavedThemeEndsTheRunBeforeItsDialog()
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				// "two" can't be read as a number, so Main returns 1.
				File.WriteAllText(Path.Combine(data.Folder, "HuddleOptions.xml"), "<HuddleOptions><MissedAppts>two</MissedAppts></HuddleOptions>");
				int exit = -1;
				new FormDriver().Run(() => exit = Start.Program.Main(new[] { "daily-huddle", "2024-05-17" }));
				Assert.Equal(1, exit);
			}
		}

		[Fact]
		public void UntouchedDialogRunsTheDefaultThemeAsShown()
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				decimal shownMissed = 0;
				// GetDefaultTheme's result is cast to HuddleOptions before it is set as the
				// current theme; the dialog is confirmed without changes.
				Assert.True(Run((HuddleOptions)HuddleSettingManager.TheInstance.GetDefaultTheme(), Previews(new FormDriver().On("AppointedPatListSetup", form =>
				{
					shownMissed = Find<NumericUpDown>(form, "UpDownMissedAppts").Value;
					Find<Button>(form, "btnOK").PerformClick();
				}))));

				DataSet list = m_previews[1];
				// Row 2 of the default box order is the missed-appointment section, and its title
				// holds the count the dialog showed.
				DataRow missed = list.Tables["BoxSectionData"].Rows[2];
				Assert.Equal("Patients with " + shownMissed + " or more Missed Appointment", missed["Discription"]);
				Assert.Equal(new object[] { "Linda Adams" }, list.Tables["RowData"].Select("GroupId = " + missed["GroupId"]).Select(r => r["rPatient"]));
			}
		}

		[Fact]
		public void InvalidAmountIsRefusedAndCancelEndsTheRun()
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				HuddleOptions theme = HuddlePractice.Options();
				theme.RouteSlip = true;
				DialogResult afterInvalid = DialogResult.Abort;
				bool ran = Run(theme, new FormDriver().On("AppointedPatListSetup", form =>
				{
					// OK with "12a" raises the message that Answer expects, and the dialog's
					// result stays None. The form is still open, so Cancel can then end the run.
					Find<TextBox>(form, "textBoxAccountBalance").Text = "12a";
					Find<Button>(form, "btnOK").PerformClick();
					afterInvalid = form.DialogResult;
					Find<Button>(form, "btnCancel").PerformClick();
				}).Answer("OK", "Invalid amount."));

				Assert.False(ran);
				Assert.Equal(DialogResult.None, afterInvalid);
				Assert.Empty(m_previews);
				// RouteSlip is on in this theme, yet a cancelled run writes no route-slip file.
				Assert.False(File.Exists(Path.Combine(data.Folder, "ReportRouteSlipRecord.xml")));
			}
		}

		[Fact]
		public void CancelOnTheStatusWindowEndsTheRunWithoutAReport()
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				bool ran = Run(HuddlePractice.Options(), new FormDriver()
					.On("AppointedPatListSetup", form => Find<Button>(form, "btnOK").PerformClick())
					.On("ReportStatusForm", form => form.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick())
					.Answer("OK"));

				Assert.False(ran);
				Assert.Empty(m_previews);
			}
		}

		/// <summary>Runs the report on the huddle day with the theme, the driver answering its windows.</summary>
		private static bool Run(HuddleOptions theme, FormDriver driver)
		{
			// The theme goes on the shared settings instance, so it must be set before
			// DailyHuddleReport.Run reads it.
			HuddleSettingManager.TheInstance.CurrentTheme = theme;
			bool ran = false;
			driver.Run(() => ran = DailyHuddleReport.Run(HuddlePractice.Huddle));
			return ran;
		}

		/// <summary>The two report previews of a run: each one's data set is kept and the preview closed.</summary>
		private FormDriver Previews(FormDriver driver)
		{
			Action<Form> keep = preview =>
			{
				// Each preview's data set is taken from the report document behind its viewer,
				// before the preview is closed.
				m_previews.Add(((ReportDocument)preview.Controls.OfType<CrystalReportViewer>().Single().ReportSource).DataSource);
				preview.Close();
			};
			return driver.On("ReportPreviewForm", keep).On("ReportPreviewForm", keep);
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
			// Searches nested controls as well; Single throws if no control, or more than one, has
			// the name.
			return (T)form.Controls.Find(name, true).Single();
		}
	}
}
