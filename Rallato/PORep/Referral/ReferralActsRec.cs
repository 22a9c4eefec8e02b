/*
 * One referral act: on RefActDate PatientId was referred by SourceId, a patient (ReferralType
 * ReferralFile, SourceId = PatientId) or a doctor/other referral source (a ReferralRecord).
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Referral
{
	public class ReferralActsRec : Entity
	{
		protected override string KeyName { get { return "RefActId"; } }

		public int RefActId { get; set; }
		public int PatientId { get; set; }
		public byte ReferralType { get; set; }
		public int SourceId { get; set; }
		public DateTime RefActDate { get; set; }

		/// <summary>The referral acts of one patient, latest first.</summary>
		public static EntityCollection LoadByPatient(int patientId)
		{
			return Select<ReferralActsRec>(r => r.PatientId == patientId, (a, b) => b.RefActDate.CompareTo(a.RefActDate));
		}
	}
}
