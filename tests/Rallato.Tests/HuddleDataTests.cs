/*
 * Tests of the Daily Huddle data path: the load, the provider detail and scheduled patient list
 * data sets, and the date, schedule, section and sort rules they rest on. Each runs on the small practice of HuddlePractice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RptDailyHuddle;
using Xunit;

namespace Rallato.Tests
{
	/// <summary>
	/// Each test writes the practice into its own TestData store, which is disposed when the test's
	/// using block ends. It loads the store the way the report does and checks the figures the
	/// report would show against values traced from HuddlePractice's rows.
	/// </summary>
	public class HuddleDataTests
	{
		[Fact]
		public void LoadFindsTheOpenDaysAndTheRecords()
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				DatabaseData db = HuddlePractice.Load(HuddlePractice.Options());

				Assert.Equal(new DateTime(2024, 5, 15), db.m_priorDate);
				Assert.Equal(new DateTime(2024, 5, 21), db.m_tomorrowDate);
				Assert.Equal(new DateTime(2024, 5, 1), db.m_earliestProductionDate);
				// 12 is the count of PatientRecord rows written; the 100 is the one
				// PatPaymentRecord row, dated 05-15 and made out to D1.
				Assert.Equal(12, db.m_allPatients.m_patientDataCollection.Count);
				Assert.Equal(2, db.m_NumUnschedAppointments);
				Assert.Equal(1, db.m_NumASAP_Appointments);
				Assert.Equal(100m, db.m_allProviders.m_collectionsData.MTD_PatientPayments);
				Assert.Equal("Staff meeting at noon", db.AppointmentNote);
			}
		}
			[Fact]
		public void ProviderDetailHasEachProvidersFigures()
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				DatabaseData db = HuddlePractice.Load(HuddlePractice.Options());
				ProviderDetailDataSet ds = new ProviderDetailFormatter(db).m_DataSet;

				// Maps each ProviderGroup's GroupID to "SectionType ProviderName", so every row
				// below is labelled with its group's number and provider before its own row name.
				Dictionary<int, string> groups = ds.Tables["ProviderGroup"].Rows.Cast<DataRow>().ToDictionary(g => (int)g["GroupID"], g => g["SectionType"] + " " + g["ProviderName"]);
				// Joins the six value columns of each row with '|'. An empty cell prints as
				// nothing, which is why the unscheduled and ASAP rows show only a Total and the
				// scheduling rows have no Goal.
				string[] rows = ds.Tables["RowInformation"].Rows.Cast<DataRow>().Select(r => groups[(int)r["GroupID"]] + " / " + r["RowName"] + ": "
					+ string.Join("|", new[] { "PriorDay", "Today", "MTD", "Scheduled", "Total", "Goal" }.Select(c => r[c]))).ToArray();
				// Total is MTD plus Scheduled, as in 550 + 480 = 1,030 for D1 and 300 + 800 =
				// 1,100 for D2. D1's MTD of 550 matches its May procedures of 150 and 400, without
				// the 999 dated 04-30, and H1's 95 matches its one May procedure. In the
				// new-patient group the Goal column matches each row's total over the
				// Seen/Scheduled total, e.g. D1's Marketing 1 of 2 gives 50%.
				Assert.Equal(new[] {
					"1 D1 - Ann B Carter / D1 - Ann B Carter: 150.00|300.00|550.00|480.00|1,030.00|5,000.00",
					"1 D2 - Dan Evans / D2 - Dan Evans: 80.00|500.00|300.00|800.00|1,100.00|3,000.00",
					"2 D1 - Ann B Carter / # of New Patients Seen/Scheduled: 0|1|1|1|2|100%",
					"2 D1 - Ann B Carter / # of New Patients Referred BY Patient: 0|0|0|0|0|0%",
					"2 D1 - Ann B Carter / # of New Patients Referred BY Doctor/Person: 0|0|0|0|0|0%",
					"2 D1 - Ann B Carter / # of New Patients Referred BY Marketing: 0|0|0|1|1|50%",
					"2 D1 - Ann B Carter / # of New Patients Referred BY all: 0|0|0|1|1|50%",
					"2 D2 - Dan Evans / # of New Patients Seen/Scheduled: 1|0|1|0|1|100%",
					"2 D2 - Dan Evans / # of New Patients Referred BY Patient: 1|0|1|0|1|100%",
					"2 D2 - Dan Evans / # of New Patients Referred BY Doctor/Person: 0|0|0|0|0|0%",
					"2 D2 - Dan Evans / # of New Patients Referred BY Marketing: 0|0|0|0|0|0%",
					"2 D2 - Dan Evans / # of New Patients Referred BY all: 1|0|1|0|1|100%",
					"3 D1 - Ann B Carter / # of Patients Seen/Scheduled: 1|3|5|1|6|",
					"3 D1 - Ann B Carter / # of Broken Appts not re-scheduled: 0|0|0|0|0|",
					"3 D1 - Ann B Carter / Unfilled Hours: 7.00|6.00|91.00|70.50|161.50|",
					"3 D1 - Ann B Carter / # of Unscheduled Appointments: ||||1|",
					"3 D1 - Ann B Carter / # of Future ASAP Appointments: ||||1|",
					"3 D2 - Dan Evans / # of Patients Seen/Scheduled: 1|1|2|1|3|",
					"3 D2 - Dan Evans / # of Broken Appts not re-scheduled: 0|0|1|0|1|",
					"3 D2 - Dan Evans / Unfilled Hours: 5.00|4.50|45.50|29.00|74.50|",
					"3 D2 - Dan Evans / # of Unscheduled Appointments: ||||1|",
					"3 D2 - Dan Evans / # of Future ASAP Appointments: ||||0|",
					"4 H1 - Helen Grant / H1 - Helen Grant: 0.00|240.00|95.00|450.00|545.00|1,500.00",
					"5 H1 - Helen Grant / # of Patients Seen/Scheduled: 0|2|2|2|4|",
					"5 H1 - Helen Grant / # of Broken Appts not re-scheduled: 0|0|0|0|0|",
					"5 H1 - Helen Grant / Unfilled Hours: 0.00|6.00|86.00|70.00|156.00|",
					"5 H1 - Helen Grant / # of Unscheduled Appointments: ||||0|",
					"5 H1 - Helen Grant / # of Future ASAP Appointments: ||||0|" }, rows);
				AllProviders providers = db.m_allProviders;
				// The type totals are sums of the provider rows above: dentist unfilled hours
				// 161.50 + 74.50 = 236 and hygienist 156; goals 5,000 + 3,000 = 8,000 for dentists
				// and 8,000 + 1,500 = 9,500 for the practice.
				Assert.Equal(new[] { 236m, 156m, 8000m, 1500m, 9500m }, new[] { providers.totalDentistUnfilledHours, providers.totalHygienistUnfilledHours,
					providers.totalDentistGoalsAmount, providers.totalHygienistGoalsAmount, providers.totalPracticeGoalsAmount });
			}
		}
			[Fact]
		public void ScheduledPatientListHasEachCheckedSectionsPatients()
		{
			using (TestData data = new TestData())
			{
				// The status table is written a second time just after Write, and its two rows
				// take the place of Write's, so appointment status 1 reads "*Seen" when the note
				// row is checked at the end. Those rows are given already in attribute form, so
				// they skip Row's date and escape handling.
				HuddlePractice.Write(data);
				// a status name shorter than the report's 10 characters
				data.Table("DefRsStatusRecord", "DefId=\"1\" Description=\"*Seen\"", "DefId=\"2\" Description=\"*Arrived   In the office\"");
				HuddleOptions options = HuddlePractice.Options();
				// The check states are set by position after the reversal, so they follow the
				// reversed order: every section is checked except the no e-mail and no phone
				// sections.
				options.SectionsAndOrderSavedOrder.Reverse();
				for (int i = 0; i < options.SectionsAndOrderCheckState.Count; i++)
					options.SectionsAndOrderCheckState[i] = options.SectionsAndOrderSavedOrder[i] != EHuddleSectionAndOrder.PatientsWhoHaveNoEmailAddress
						&& options.SectionsAndOrderSavedOrder[i] != EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum;
				DatabaseData db = HuddlePractice.Load(options);
				ScheduledPatListFormatter formatter = new ScheduledPatListFormatter(db);
				DataSet ds = formatter.m_scheduledPatListDataSet;

				// a family's one entry in a family section is "+ name": written "+Family"
				string[] expected = { "Robert Adams", "George Baker", "Linda Adams", "Emma Baker, Robert Adams", "Linda Adams", "Robert Adams", "Nina Baker",
					"Linda Adams", "Timmy Adams", "Alice Newman, Emma Baker", "George Baker", "Sara Adams", "Henry Baker", "Sara Adams", "+Adams, +Baker",
					"George Baker", "Nina Baker", null, null, "Linda Adams, Timmy Adams", "Alice Newman, Timmy Adams", "+Baker", "+Adams", "Robert Adams", "+Adams" };
				DataRow[] boxes = ds.Tables["BoxSectionData"].Rows.Cast<DataRow>().ToArray();
				// Boxes come in the reversed saved order, so the expected texts run from section
				// 24 down to 0, with the two null entries (the unchecked sections) dropped. Each
				// text gets one argument: "2" for section 4, "7 days" for 8, "100" for 21 and "1
				// year" for the rest. string.Format ignores an argument that a text has no
				// placeholder for.
				Assert.Equal(Enumerable.Range(0, 25).Reverse().Where(n => expected[n] != null).Select(n => string.Format(formatter.m_reportSectionsAndOrderText[n],
					n == 4 ? "2" : n == 8 ? "7 days" : n == 21 ? "100" : "1 year")), boxes.Select(b => (string)b["Discription"]));
				// Group ids run from 1 to 23 in box order, one for each checked section (25 minus
				// the 2 left unchecked).
				Assert.Equal(Enumerable.Range(1, 23), boxes.Select(b => (int)b["GroupId"]));
				// Each box's names are sorted before joining, so the check does not depend on the
				// order in which the rows were written.
				Assert.Equal(Enumerable.Range(0, 25).Reverse().Where(n => expected[n] != null).Select(n => expected[n]), boxes.Select(b => string.Join(", ",
					ds.Tables["RowData"].Select("GroupId = " + b["GroupId"]).Select(r => (string)r["rPatient"]).Select(n => n.StartsWith("+ ") ? "+" + n.Split(' ').Last() : n).OrderBy(n => n))));

				// GroupId 4 is the fourth box, section 21, where the Baker family is listed. Its
				// columns match the Baker aging of 100 + 150 = 250, the OPEN claim's 400 (the
				// PROCESSED claim's 999 does not appear) and the last pay date.
				DataRow balance = ds.Tables["RowData"].Select("GroupId = 4")[0];
				Assert.Equal("250.00 400.00 04/20/2024", balance["rColumn1"] + " " + balance["rColumn2"] + " " + balance["rColumn3"]);
				// GroupId 23 is the last box, section 0, with Robert Adams's appointment 1. Its
				// status column holds the padded "Seen", so it is trimmed before the comparison.
				DataRow note = ds.Tables["RowData"].Select("GroupId = 23")[0];
				Assert.Equal("05/17/24 8:00 AM D1/OP1 Note: Bring x-rays", note["rApptDate"] + " " + note["rApptTime"] + " " + note["rProvider"] + " " + note["Note"]);
				Assert.Equal("Seen", ((string)note["rColumn1"]).TrimEnd());
			}
		}
		/// <summary>
		/// In the first case all dentists are off and only D2 is listed, yet H1 still comes in
		/// through all hygienists. In the second, all hygienists are off and none are listed, so no
		/// hygienist is kept while every dentist is.
		/// </summary>
		[Theory]
		[InlineData(false, "D2", true, "D2 H1")]
		[InlineData(true, "", false, "D1 D2")]
		public void ATypeLeftToItsOwnListKeepsTheOtherTypeWhole(bool allDentists, string dentists, bool allHygienists, string kept)
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				HuddleOptions options = HuddlePractice.Options();
				options.AllDentists = allDentists;
				options.AllHygienists = allHygienists;
				options.DentistsSelected.AddRange(dentists.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
				ProviderDataCollection providers = HuddlePractice.Load(options).m_allProviders.m_providerCollection;
				Assert.Equal(kept, string.Join(" ", providers.Cast<ProviderData>().Select(p => p.ProviderId).OrderBy(id => id)));
			}
		}
			[Theory]
		[InlineData("2024-05-21", "2024-05-17", "2024-05-22")]
		[InlineData("2024-05-15", "2024-05-14", "2024-05-17")]
		public void PriorAndNextOpenDaysSkipClosedDaysAndHolidays(string huddle, string prior, string next)
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				DatabaseData db = new DatabaseData();
				HuddleOptions options = HuddlePractice.Options();
				options.HuddleDate = DateTime.Parse(huddle);
				// InitStructuresAndDates returns false on success, as Load also reads it, and the
				// dates need no data load. From 05-15 the next open day skips the holiday on 05-16
				// and lands on 05-17.
				Assert.False(db.InitStructuresAndDates(options));
				Assert.Equal(prior + " " + next, db.m_priorDate.ToString("yyyy-MM-dd") + " " + db.m_tomorrowDate.ToString("yyyy-MM-dd"));
			}
		}

		/// <summary>
		/// D1's unfilled time today is 6.00 by default; with this option on the test expects 5.5,
		/// half an hour less. That is the overlap of appointment 1 (8:00, 60 minutes) and
		/// appointment 2 (8:30, 60 minutes).
		/// </summary>
		[Fact]
		public void DoubleBookedTimeCountsEachAppointmentWhenIncluded()
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				HuddleOptions options = HuddlePractice.Options();
				options.IncludeDoubleScheduledTime = true;
				ProviderData d1 = HuddlePractice.Load(options).m_allProviders.m_providerCollection["D1"];
				Assert.Equal(5.5m, d1.todayProviderUnfilledHours);
			}
		}

		/// <summary>
		/// Option 0 finds only Alice Newman's appointment on 05-17, option 1 only Emma Baker's on
		/// 05-21, and option 2 both. The not-eligible section is empty for option 1 because Linda
		/// and Timmy have no appointment on 05-21. Sort options 1 and 2 give the same patients in
		/// different orders.
		/// </summary>
		[Theory]
		[InlineData(0, 0, "Alice Newman", "Timmy Adams, Linda Adams")]
		[InlineData(1, 1, "Emma Baker", "")]
		[InlineData(2, 1, "Alice Newman, Emma Baker", "Linda Adams, Timmy Adams")]
		[InlineData(2, 2, "Emma Baker, Alice Newman", "Linda Adams, Timmy Adams")]
		public void SectionsListTheChosenDaysInTheChosenOrder(int useAppointmentsFor, int sortOption, string newPatients, string notEligible)
		{
			using (TestData data = new TestData())
			{
				HuddlePractice.Write(data);
				HuddleOptions options = HuddlePractice.Options();
				options.UseAppointmentsFor = useAppointmentsFor;
				options.SortOptions = sortOption;
				// Every section is checked and the saved order is left alone, so each section's
				// group id is its enum value plus one, as the names lambda below assumes.
				options.SectionsAndOrderCheckState = options.SectionsAndOrderCheckState.Select(c => true).ToList();
				DataSet ds = new ScheduledPatListFormatter(HuddlePractice.Load(options)).m_scheduledPatListDataSet;
				Func<EHuddleSectionAndOrder, string> names = s => string.Join(", ", ds.Tables["RowData"].Select("GroupId = " + ((int)s + 1)).Select(r => r["rPatient"]));
				Assert.Equal(newPatients + " / " + notEligible, names(EHuddleSectionAndOrder.NewPatients) + " / "
					+ names(EHuddleSectionAndOrder.PatientsWithInsuranceAndEligibilityStatusThatIsNotEligible));
			}
		}
	}
}
