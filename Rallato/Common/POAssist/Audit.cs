/*
 * The patient audit trail: a snapshot of a patient's audited fields (name, SSN, primary provider,
 * chart number) taken before and after a change, and the entries written for every field that
 * differs between the two.
 */
using System;
using Rallato.PORep.Misc;
using Rallato.Shared.Legacy;

namespace Rallato.Common.POAssist
{
	public class PatientAuditInfo
	{
		public PatientAuditInfo(string lastName, string firstName, string middleName, string ssn, string primaryProviderId, string chartNum)
		{
			Values = new string[] { lastName, firstName, middleName, ssn, primaryProviderId, chartNum };
		}

		internal static readonly string[] Fields = { "LastName", "FirstName", "MiddleName", "SSN", "PrimaryProvider", "ChartNum" };

		internal readonly string[] Values;

		internal string ChartNum
		{
			get { return Values[5]; }
		}
	}

	public static class Audit
	{
		/// <summary>Writes one audit entry for each audited field that differs between <paramref name="before"/> and <paramref name="after"/>.</summary>
		public static void WritePatientChange(PatientAuditInfo before, PatientAuditInfo after)
		{
			DateTime now = DateTime.Now;
			for (int i = 0; i < PatientAuditInfo.Fields.Length; i++)
			{
				if ((before.Values[i] ?? "") == (after.Values[i] ?? "")) continue;
				PatientAuditRecord r = new PatientAuditRecord();
				r.ChangeDate = now;
				r.UserId = Password.GetLoggedUserId();
				r.ChartNum = after.ChartNum;
				r.Field = PatientAuditInfo.Fields[i];
				r.OldValue = before.Values[i];
				r.NewValue = after.Values[i];
				r.Save();
			}
		}
	}
}
