/*
 * A specialty (purpose) a patient can be referred out for.
 */
using Rallato.Persist;

namespace Rallato.PORep.Referral
{
	public class ReferralSpecialtyRecord : Entity
	{
		public int SpecialtyId { get; set; }
		public string Description { get; set; } = "";

		public static EntityCollection LoadAll()
		{
			return Select<ReferralSpecialtyRecord>(null);
		}
	}
}
