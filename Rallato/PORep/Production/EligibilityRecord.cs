/*
 * One insurance eligibility check of a patient: when it was requested, whether the carrier
 * verified it, and the day the verified coverage runs out. EligibilityEnums holds the states a
 * patient's eligibility can be in.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Production
{
	public static class EligibilityEnums
	{
		public enum EligibilityCurrentStatus
		{
			UNKNOWN,
			NOT_VERIFIED,
			PAST,
			CURRENT
		}
	}

	public class EligibilityRecord : Entity
	{
		protected override string KeyName { get { return "EligibilityId"; } }

		public int EligibilityId { get; set; }
		public int PatientId { get; set; }
		public DateTime RequestedDate { get; set; }
		public bool Verified { get; set; }
		public DateTime ExpirationDate { get; set; }

		/// <summary>The patient's checks, latest request first.</summary>
		public static EntityCollection SelectByPatId(int patientId)
		{
			return Select<EligibilityRecord>(r => r.PatientId == patientId, (a, b) => b.RequestedDate.CompareTo(a.RequestedDate));
		}
	}
}
