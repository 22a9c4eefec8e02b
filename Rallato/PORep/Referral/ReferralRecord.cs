/*
 * One referral source: a referring doctor or other entity, or (PatientId set) the referral entry of a
 * patient who refers others.
 */
using Rallato.Persist;

namespace Rallato.PORep.Referral
{
	public class ReferralRecord : Entity
	{
		public ReferralRecord()
		{
		}

		/// <summary>Loads the referral source with that id; an empty record when there is none.</summary>
		public ReferralRecord(int referralId)
		{
			LoadByKey(referralId);
		}

		protected override string KeyName { get { return "ReferralId"; } }

		public int ReferralId { get; set; }
		public string Title { get; set; }
		public string LastName { get; set; }
		public string FirstName { get; set; }
		public string MiddleName { get; set; }
		public int PatientId { get; set; }

		/// <summary>Every referral source, by LastName.</summary>
		public static EntityCollection LoadAll()
		{
			return Select<ReferralRecord>(null, (a, b) => string.Compare(a.LastName, b.LastName, System.StringComparison.CurrentCultureIgnoreCase));
		}
	}
}
