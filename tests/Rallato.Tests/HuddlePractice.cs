/*
 * Test helper: a small practice for the Daily Huddle tests, written as table files. Huddle day is
 * Friday 2024-05-17. The office is open Monday to Friday; Thursday 05-16 and Monday 05-20 are
 * holidays, so the prior open day is 05-15 and the next one 05-21. Dentists D1 (office hours) and
 * D2 (Mon/Wed/Fri 8-12, 13-15), hygienist H1 (office hours, off on 05-15); the Adams family
 * (guarantor 1) and the Baker family (guarantor 7), and a standing appointment for Alice Newman.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using Rallato.ReportBase;
using RptDailyHuddle;

namespace Rallato.Tests
{
	/// <summary>
	/// The practice is built as rows of "Key=Value;..." text. Each row is turned into XML
	/// attributes by Row and handed to TestData.Table, one call per table. Options and Load give
	/// the run settings and the load sequence that the data tests share.
	/// </summary>
	internal static class HuddlePractice
	{
		/// <summary>
		/// This is the huddle day that Options sets and that the run tests pass to
		/// DailyHuddleReport.Run.
		/// </summary>
		public static readonly DateTime Huddle = new DateTime(2024, 5, 17);

		public static void Write(TestData data)
		{
			T(data, "PracticeRecord", "PracticeId=1;Title=Test Dental");
			T(data, "ProviderRecord", "ProviderId=D1;FirstName=Ann;MiddleName=B;LastName=Carter;ProviderType=Dentist",
				"ProviderId=D2;FirstName=Dan;LastName=Evans;ProviderType=Dentist", "ProviderId=H1;FirstName=Helen;LastName=Grant;ProviderType=Hygienist");
			// Rsc already returns attribute text, so its rows go straight to data.Table. The dated
			// rows mark day 4 of the week of Sunday 05-12 (05-16) and day 1 of the week of 05-19
			// (05-20) off for the office, and day 3 of the week of 05-12 (05-15) off for H1.
			data.Table("RscUseRecord", Rsc("OFFICE", null, new[] { 0, 6 }, null, new[] { 1, 2, 3, 4, 5 }, 96, 144, 156, 204),
				Rsc("OFFICE", "2024-05-12", null, new[] { 4 }, null), Rsc("OFFICE", "2024-05-19", null, new[] { 1 }, null),
				Rsc("D2", null, new[] { 0, 2, 4, 6 }, null, new[] { 1, 3, 5 }, 96, 144, 156, 180), Rsc("H1", "2024-05-12", null, new[] { 3 }, null));
			T(data, "DefApptCodeRecord", "DefId=1;Description=Exam", "DefId=2;Description=Filling", "DefId=3;Description=Prophy");
			T(data, "DefRsStatusRecord", "DefId=1;Description=*Confirmed Patient confirmed", "DefId=2;Description=*Arrived   In the office");
			T(data, "DefBillingTypeRecord", "DefId=1;Description=Standard", "DefId=2;Description=Payment plan");
			T(data, "DefMedAlertRecord", "DefId=1;Description=Penicillin", "DefId=2;Description=Aspirin", "DefId=3;Description=Latex");
			T(data, "RecallTypeRecord", "RecallId=1;Name=Prophy", "RecallId=2;Name=Perio");
			// These are the fields shared by every patient. Each patient's own fields follow them
			// and win in Row, so Timmy's empty Email and zero PrimInsuredId replace the shared
			// values, as do Henry's empty WorkPhone and Emma's 0001-01-01 FirstVisit.
			string p = "Status=ACTIVE;BirthDate=1980-06-15;FirstVisit=2015-01-05;Email=x@mail.test;WorkPhone=555-2000;Pager=555-3000;Fax=555-4000;OtherPhone=555-5000;ConsentDate=2024-01-02;PrimInsuredId=1;";
			T(data, "PatientRecord",
				p + "PatientId=1;GuarantorId=1;AddressId=1;FirstName=Robert;LastName=Adams;BirthDate=1970-05-30;MedicalAlertMask=5;GuarantorNote=Pays by check",
				p + "PatientId=2;GuarantorId=1;AddressId=1;FirstName=Linda;LastName=Adams;MissedAppt=3;LastMissedAppt=2024-04-02;PatientNote=Prefers afternoons",
				p + "PatientId=3;GuarantorId=1;AddressId=1;FirstName=Timmy;LastName=Adams;BirthDate=2012-05-19;Email=;PrimInsuredId=0",
				p + "PatientId=4;GuarantorId=1;AddressId=1;FirstName=Sara;LastName=Adams",
				p + "PatientId=5;GuarantorId=1;AddressId=1;FirstName=Mike;LastName=Adams",
				p + "PatientId=6;GuarantorId=1;AddressId=1;FirstName=Grace;LastName=Adams",
				p + "PatientId=7;GuarantorId=7;AddressId=7;FirstName=George;LastName=Baker;ConsentDate=2021-03-01",
				p + "PatientId=8;GuarantorId=7;AddressId=7;FirstName=Nina;LastName=Baker;PatientAlert=1",
				p + "PatientId=9;GuarantorId=7;AddressId=7;FirstName=Emma;LastName=Baker;FirstVisit=0001-01-01",
				p + "PatientId=10;GuarantorId=7;AddressId=7;FirstName=Henry;LastName=Baker;WorkPhone=",
				p + "PatientId=11;GuarantorId=7;AddressId=7;FirstName=Oliver;LastName=Baker;FirstVisit=2024-05-15",
				p + "PatientId=12;GuarantorId=7;AddressId=7;FirstName=Zoe;LastName=Baker");
			T(data, "AddressRecord", "AddressId=1;Phone=555-0101", "AddressId=7;Phone=555-0107");
			// id, patient, provider, date, time, minutes, amount, status, type, reason, more
			T(data, "ApptRecord",
				A(1, 1, "D1", "05-17", "08:00", 60, 200, 1, 1, "Crown prep", "Note=Bring x-rays"),
				A(2, 3, "D1", "05-17", "08:30", 60, 100, 1, 2, "Filling"),
				A(3, 0, "D1", "05-17", "10:00", 30, 0, 0, 0, "New patient exam", "PatientName=Newman, Alice;Phone=555-0100"),
				A(4, 2, "H1", "05-17", "08:00", 60, 120, 2, 3, "Cleaning"),
				A(5, 7, "D2", "05-17", "09:00", 90, 500, 1, 2, "Root canal"),
				A(6, 8, "H1", "05-17", "10:00", 60, 120, 0, 3, "Cleaning"),
				A(7, 9, "D1", "05-21", "10:00", 60, 180, 1, 1, "New patient exam"),
				A(8, 4, "H1", "05-21", "13:00", 60, 120, 1, 3, "Cleaning"),
				A(9, 5, "D1", "05-15", "08:00", 60, 150, 100, 1, "Exam"),
				A(10, 11, "D2", "05-15", "09:00", 60, 80, 100, 1, "Exam"),
				A(11, 6, "D1", "05-06", "08:00", 120, 400, 100, 2, "Crown"),
				A(12, 7, "D2", "05-28", "09:00", 60, 300, 1, 2, "Crown seat"),
				A(13, 1, "D1", "06-10", "09:00", 60, 0, 1, 1, "Exam"),
				A(15, 10, "D2", "05-10", "09:00", 60, 0, 0, 2, "Filling", "Flags=1"),
				A(16, 10, "H1", "05-21", "11:00", 60, 90, 1, 3, "Cleaning"),
				A(17, 12, "D1", "05-03", "09:00", 30, 0, 0, 1, "Exam", "Flags=2"),
				A(18, 9, "D1", "05-24", "14:00", 30, 0, 1, 2, "Filling", "Flags=4"));
			// The one lab case is on appointment 5, D2's root canal on the huddle day, which the
			// run test lists first under "Appointments with a Lab Case".
			T(data, "LabCaseRecord", "LabCaseId=1;AppointmentId=5;Status=Sent");
			// The 999 dated 04-30 falls before May, and the data tests' MTD figures leave it out.
			T(data, "CompletedProcedureRecord", L("D1", "05-15", 150), L("D1", "05-06", 400), L("D2", "05-15", 80), L("D2", "05-10", 220), L("H1", "05-08", 95), L("D1", "04-30", 999));
			T(data, "PatPaymentRecord", L("D1", "05-15", 100));
			T(data, "InsPaymentRecord", L("D2", "05-10", 250));
			// Each goal spans all of May. BegBalance holds the amount that shows in the provider
			// detail's Goal column, e.g. 5,000.00 for D1.
			T(data, "GoalsRecord", G("D1", 5000), G("D2", 3000), G("H1", 1500));
			T(data, "PatientAlertsRecord", "AlertId=1;PatientId=8;GuarantorId=7;Description=Anxious", "AlertId=2;GuarantorId=7;Description=Collections");
			T(data, "AgingRecord", "GuarantorId=1;BillingType=2;Aging0to30=50", "GuarantorId=7;BillingType=1;Aging0to30=100;Aging31to60=150;LastPayDate=2024-04-20");
			T(data, "PaymentAgreementRecord", "GuarantorId=1;Balance=600;AmountDue=75;NextDueDate=2024-04-01;LastPayment=2024-03-01");
			T(data, "ClaimRecord", "ClaimId=1;GuarantorId=7;Status=OPEN;TotalBilled=400", "ClaimId=2;GuarantorId=7;Status=PROCESSED;TotalBilled=999");
			// Every patient except 2 and 3 gets a verified row; patient 2 gets one with Verified=0
			// and patient 3 none. These two are the patients the not-eligible section lists.
			T(data, "EligibilityRecord", new[] { 1, 4, 5, 6, 7, 8, 9, 10, 11, 12 }.Select(id => "PatientId=" + id + ";RequestedDate=2024-05-01;Verified=1;ExpirationDate=2024-12-31")
				.Concat(new[] { "PatientId=2;RequestedDate=2024-05-01;Verified=0" }).ToArray());
			T(data, "RecallPendingRecord", "PatientId=4;RecallId=1;RecallType=Prophy;DueDate=2024-03-01", "PatientId=1;RecallId=1;RecallType=Prophy;DueDate=2024-04-01");
			T(data, "ProcTxRecord", "PatientId=4;ProviderId=D1;Date=2024-05-02;Amount=350");
			T(data, "TxReferralRecord", "RefActId=1;PatientId=7;RefActDate=2024-05-10;ReferToName=Dr. Stone;SpecialtyId=1");
			T(data, "ReferralSpecialtyRecord", "SpecialtyId=1;Description=Endodontics");
			// In the provider detail, referral type 1 for patient 11 on 05-15 shows as D2's
			// "Referred BY Patient" on the prior day. Type 3 for patient 9, scheduled on 05-21,
			// shows as D1's "Referred BY Marketing".
			T(data, "ReferralActsRec", "RefActId=1;PatientId=11;RefActDate=2024-05-15;ReferralType=1", "RefActId=2;PatientId=9;RefActDate=2024-05-01;ReferralType=3");
			T(data, "QFormRecord", "FormUniqueID=1;FormName=Medical History");
			T(data, "QResponseSetRecord", "ResponseSetUniqueID=1;PatientID=8;FormUniqueID=1;ResponseDate=2022-02-01", "ResponseSetUniqueID=2;PatientID=1;FormUniqueID=1;ResponseDate=2024-04-01");
			// The day note for the huddle date is what DatabaseData.AppointmentNote returns after
			// the load.
			T(data, "AppointmentDayNote", "Date=2024-05-17;Notetext=Staff meeting at noon");
		}

		/// <summary>Options of a run on the huddle day: every report part on, both days listed.</summary>
		public static HuddleOptions Options()
		{
			// The "all" flags for statuses, appointment types and billing types are off, so each
			// of the lists filled below holds one id: status 2, appointment type 1 and billing
			// type 2.
			HuddleOptions o = new HuddleOptions { HuddleDate = Huddle, UseAppointmentsFor = 2, SortOptions = 1, MissedAppts = 2, BirthdayNum = 7, BirthdayType = 0,
				ConsentDateNum = 1, ResponseNum = 1, AccountBalance = 100, AllApptStatusesSelected = false, AllAppointmentTypes = false, AllBillingTypes = false };
			o.DailyHuddleSummary = o.Production = o.NewPatients = o.Scheduling = true;
			o.IncludeProcDentDetail = o.IncludeNewPatDetail = o.IncludeSchedulingDentDetail = o.IncludeProcHygDetail = o.IncludeSchedulingHygDetail = true;
			o.ApptStatusesSelected.Add(2);
			o.AppointmentTypesSelected.Add(1);
			o.BillingTypesSelected.Add(2);
			return o;
		}

		/// <summary>The report's load as its run does it; fails the test on an error.</summary>
		public static DatabaseData Load(HuddleOptions options)
		{
			// Each step returns true on failure and is turned into an exception here. The steps
			// run in a fixed order: dialog data, then dates, then the load with the status window
			// open, then the summary. The status window is disposed before the summary step.
			DatabaseData db = new DatabaseData();
			db.LoadDialogData();
			if (db.InitStructuresAndDates(options)) throw new Exception("InitStructuresAndDates failed");
			using (ReportStatusForm status = new ReportStatusForm())
			{
				status.Show();
				if (db.LoadDatabaseData(status)) throw new Exception("LoadDatabaseData failed");
			}
			if (db.SetAllSummaryInfo()) throw new Exception("SetAllSummaryInfo failed");
			return db;
		}

		private static void T(TestData data, string table, params string[] rows)
		{
			// Every row text passes through Row, so dates and escaping are handled the same way in
			// each table.
			data.Table(table, rows.Select(Row).ToArray());
		}

		/// <summary>"Key=Value;Key=Value" as the attributes of a row; a later key wins, dates get the stored time part.</summary>
		private static string Row(string spec)
		{
			Dictionary<string, string> fields = new Dictionary<string, string>();
			// Each part is split at its first '=', so a value may hold '=' but not ';'. A part
			// without '=' makes IndexOf return -1 and Substring throw, and so does an empty spec.
			foreach (string pair in spec.Split(';'))
				fields[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
			// A value that is exactly yyyy-MM-dd gains a time part, e.g. 2024-05-17 becomes
			// 2024-05-17T00:00:00. SecurityElement.Escape turns characters such as '&', '<' and
			// quotes into XML entities before each value is wrapped in double quotes.
			return string.Join(" ", fields.Select(f => f.Key + "=\"" + SecurityElement.Escape(Regex.IsMatch(f.Value, @"^\d{4}-\d\d-\d\d$") ? f.Value + "T00:00:00" : f.Value) + "\""));
		}

		private static string A(int id, int patient, string prov, string date, string time, int len, int amount, int status, int type, string reason, string more = null)
		{
			// names is indexed by the patient id, so the id must be 0 to 12. Id 0 gives an empty
			// name, which a PatientName in more can replace, as appointment 3 does for Alice
			// Newman. The date gains "2024-" and the time gains ":00".
			string[] names = { "", "Adams, Robert", "Adams, Linda", "Adams, Timmy", "Adams, Sara", "Adams, Mike", "Adams, Grace", "Baker, George", "Baker, Nina", "Baker, Emma", "Baker, Henry", "Baker, Oliver", "Baker, Zoe" };
			return "AppointmentId=" + id + ";PatientId=" + patient + ";PatientName=" + names[patient] + ";ProviderId=" + prov + ";OperatoryId=OP1;Date=2024-" + date + ";Time=" + time
				+ ":00;AppointLen=" + len + ";Amount=" + amount + ";Status=" + status + ";ApptType=" + type + ";AppointReason=" + reason + (more == null ? "" : ";" + more);
		}

		private static string L(string prov, string date, int amount)
		{
			// Date and CreateDate always get the same day.
			return "ProviderId=" + prov + ";Date=2024-" + date + ";CreateDate=2024-" + date + ";Amount=" + amount;
		}

		private static string G(string prov, int amount)
		{
			// Every goal row covers 05-01 to 05-31 and carries the amount in BegBalance.
			return "ProviderId=" + prov + ";StartDate=2024-05-01;EndDate=2024-05-31;BegBalance=" + amount;
		}

		/// <summary>A resource week: closed days (DayOfWeek), days marked off (type 2), working days' periods (begin, end slots).</summary>
		private static string Rsc(string id, string week, int[] closed, int[] off, int[] days, params int[] periods)
		{
			// Closed days write 255 into use, or into type for day 0, and off days get type 2.
			// Each working day d has each period's begin and end written from offset 6 * d as a
			// low byte, then a high byte; for example 96 gives 96, 0 and 300 would give 44, 1.
			byte[] use = new byte[36], type = new byte[7], begin = new byte[42], end = new byte[42];
			foreach (int d in closed ?? new int[0])
			{
				if (d == 0) type[5] = 255;
				else use[6 * d - 2] = 255;
			}
			foreach (int d in off ?? new int[0]) type[d] = 2;
			foreach (int d in days ?? new int[0])
			{
				// periods is read in begin/end pairs, so an odd count makes periods[i + 1] fall
				// outside the array.
				for (int i = 0; i < periods.Length; i += 2)
				{
					begin[6 * d + i] = (byte)(periods[i] % 256); begin[6 * d + i + 1] = (byte)(periods[i] / 256);
					end[6 * d + i] = (byte)(periods[i + 1] % 256); end[6 * d + i + 1] = (byte)(periods[i + 1] / 256);
				}
			}
			// Each byte array is written as decimal numbers separated by spaces. A row without a
			// week gets no Date field at all.
			return Row("RscId=" + id + (week == null ? "" : ";Date=" + week) + ";DayUse=" + string.Join(" ", use) + ";DayUseType=" + string.Join(" ", type)
				+ ";BeginTimes=" + string.Join(" ", begin) + ";EndTimes=" + string.Join(" ", end));
		}
	}
}
