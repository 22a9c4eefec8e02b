/*
 * One referral source that is not a patient: a referring doctor or other entity.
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
	}
}
