/*
 * The referral writers of the practice program: the referral entry of a patient who refers others,
 * the referral acts that record who referred a patient and when, and a new doctor/other referral
 * source made from a typed name.
 */
using System;
using Rallato.Persist;
using Rallato.PORep.FamilyFile;
using Rallato.PORep.Referral;

namespace Rallato.Common.Referral
{
	public static class ReferralFuncs
	{
		/// <summary>Creates the referral entry of the patient, or brings its name up to date.</summary>
		public static void LaunchUpdatePatientReferralRec(int referringPatientId)
		{
			PatientRecord patient = new PatientRecord(referringPatientId);
			if (patient.PatientId == 0) return;
			ReferralRecord entry = null;
			foreach (ReferralRecord r in ReferralRecord.LoadAll())
				if (r.PatientId == referringPatientId)
					entry = r;
			bool isNew = entry == null;
			if (isNew)
			{
				entry = new ReferralRecord();
				entry.PatientId = referringPatientId;
			}
			entry.Title = patient.Title;
			entry.LastName = patient.LastName;
			entry.FirstName = patient.FirstName;
			entry.MiddleName = patient.MiddleName;
			if (isNew)
				entry.Save();
			else
				entry.Update();
		}

		/// <summary>
		/// Records that <paramref name="patientId"/> was referred on <paramref name="rallatoDate"/>
		/// (yyyymmdd) by <paramref name="sourceId"/>: a PatientId for ReferralFile, a ReferralId for
		/// ReferralDoctorOther.
		/// </summary>
		public static void LaunchCreateReferralActs(int patientId, byte referralType, int sourceId, int rallatoDate)
		{
			ReferralActsRec act = new ReferralActsRec();
			act.PatientId = patientId;
			act.ReferralType = referralType;
			act.SourceId = sourceId;
			act.RefActDate = rallatoDate == 0 ? DateTime.MinValue : new DateTime(rallatoDate / 10000, rallatoDate / 100 % 100, rallatoDate % 100);
			act.Save();
		}

		/// <summary>Stores a new doctor/other referral source under the typed name; returns its ReferralId.</summary>
		public static int LaunchCreatSimpleReferralRec(string name)
		{
			ReferralRecord r = new ReferralRecord();
			r.LastName = (name ?? "").Trim();
			r.Save();
			return r.ReferralId;
		}
	}
}
