/*
 * Tests of the Daily Huddle report run through its entry, DailyHuddleReport.Run, on the practice of
 * HuddlePractice. A timer acts on each window the run opens: the setup dialog, the status window,
 * message boxes and the report previews (whose data sets it keeps).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Rallato.ReportBase;
using Rallato.ReportBase.Preview;
using RptDailyHuddle;
using Xunit;

namespace Rallato.Tests
{
	public class HuddleRunTests
	{
		private readonly List<DataSet> m_previews = new List<DataSet>();
		private int m_messageBoxes;

		[Fact]
		public void RunListsWhatTheDialogSetAndQueuesTheRouteSlips()
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				HuddleOptions theme = HuddlePractice.Options();
				theme.RouteSlip = true;
				decimal shownMissed = 0;
				bool ran = Run(theme, form =>
				{
					if (!(form is AppointedPatListSetup)) return;
					shownMissed = Find<NumericUpDown>(form, "UpDownMissedAppts").Value;
					CheckedListBox sections = Find<CheckedListBox>(form, "checkedListBoxSectionOrder");
					sections.SetItemChecked(0, false);
					sections.SelectedIndex = (int)EHuddleSectionAndOrder.NewPatients;
					Find<Button>(form, "btnMoveUp").PerformClick();
					Find<NumericUpDown>(form, "UpDownMissedAppts").Value = 3;
					Find<ListBox>(form, "listBoxCCTypes").SetSelected(0, true);
					Find<Button>(form, "btnOK").PerformClick();
				});

				Assert.True(ran);
				Assert.Equal(2, shownMissed);
				Assert.Equal(2, m_previews.Count);
				DataRow today = m_previews[0].Tables["RowInformation"].Rows[0];
				Assert.Equal("D1 - Ann B Carter 300.00", today["RowName"] + " " + today["Today"]);
				DataSet list = m_previews[1];
				Assert.Equal(new[] { "Appointments with a Lab Case", "Patients with 3 or more Missed Appointments", "Patients who have Medical Alerts", "New Patients" },
					list.Tables["BoxSectionData"].Rows.Cast<DataRow>().Take(4).Select(b => (string)b["Discription"]));
				Func<string, string> patients = title => string.Join(", ", list.Tables["RowData"].Select("GroupId = "
					+ list.Tables["BoxSectionData"].Select("Discription LIKE '" + title + "*'")[0]["GroupId"]).Select(r => r["rPatient"]));
				Assert.Equal("Linda Adams", patients("Patients with 3 or more"));
				Assert.Equal("Sara Adams", patients("Patients who have overdue Continuing Care"));
				Assert.Contains("DateStart=\"20240517\" DateEnd=\"20240521\"", File.ReadAllText(Path.Combine(data.Folder, "ReportRouteSlipRecord.xml")));
			}
		}

		[Fact]
		public void UntouchedDialogRunsTheDefaultThemeAsShown()
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				decimal shownMissed = 0;
				Assert.True(Run((HuddleOptions)HuddleSettingManager.TheInstance.GetDefaultTheme(), form =>
				{
					if (!(form is AppointedPatListSetup)) return;
					shownMissed = Find<NumericUpDown>(form, "UpDownMissedAppts").Value;
					Find<Button>(form, "btnOK").PerformClick();
				}));

				DataSet list = m_previews[1];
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
				bool ran = Run(theme, form =>
				{
					if (!(form is AppointedPatListSetup)) return;
					Find<TextBox>(form, "textBoxAccountBalance").Text = "12a";
					Find<Button>(form, "btnOK").PerformClick();
					afterInvalid = form.DialogResult;
					Find<Button>(form, "btnCancel").PerformClick();
				});

				Assert.False(ran);
				Assert.Equal(DialogResult.None, afterInvalid);
				Assert.Equal(1, m_messageBoxes);
				Assert.Empty(m_previews);
				Assert.False(File.Exists(Path.Combine(data.Folder, "ReportRouteSlipRecord.xml")));
			}
		}

		[Fact]
		public void CancelOnTheStatusWindowEndsTheRunWithoutAReport()
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				bool ran = Run(HuddlePractice.Options(), form =>
				{
					if (form is AppointedPatListSetup)
						Find<Button>(form, "btnOK").PerformClick();
					else if (form is ReportStatusForm)
						form.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
				});

				Assert.False(ran);
				Assert.Equal(1, m_messageBoxes);
				Assert.Empty(m_previews);
			}
		}

		/// <summary>
		/// Runs the report on the huddle day with the theme; each window the run opens is handed once
		/// to the action; a preview is kept and closed and a message box counted and closed.
		/// After 30 s every window is closed, so a stuck run ends.
		/// </summary>
		private bool Run(HuddleOptions theme, Action<Form> act)
		{
			HuddleSettingManager.TheInstance.CurrentTheme = theme;
			HashSet<Form> seen = new HashSet<Form>();
			DateTime giveUp = DateTime.Now.AddSeconds(30);
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
					{
						if (DateTime.Now > giveUp)
							form.Close();
						else if (seen.Add(form))
						{
							ReportPreviewForm preview = form as ReportPreviewForm;
							if (preview != null)
							{
								m_previews.Add(((ReportDocument)preview.Controls.OfType<CrystalReportViewer>().Single().ReportSource).DataSource);
								preview.Close();
							}
							else if (form.GetType().Name.Contains("MessageBox"))
							{
								m_messageBoxes++;
								form.Close();
							}
							else
								form.BeginInvoke(act, form); // outside the tick, so a message box it opens is closed by the next tick
						}
					}
				};
				timer.Start();
				return DailyHuddleReport.Run(HuddlePractice.Huddle);
			}
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}
	}
}
