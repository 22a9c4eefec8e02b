/*
 * A referral act: on RefActDate the patient was referred to the practice by a referral source.
 * ReferralType says which kind of source: 1 a patient of the practice, 2 a doctor or other
 * person, 3 marketing.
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
		public DateTime RefActDate { get; set; }
		public byte ReferralType { get; set; }

		/// <summary>The patient's referral acts, earliest first.</summary>
		public static EntityCollection LoadByPatId(int patientId)
		{
			return Select<ReferralActsRec>(r => r.PatientId == patientId, (a, b) => a.RefActDate.CompareTo(b.RefActDate));
		}
	}
}
