/*
 * A referral act the other way round: on RefActDate the practice referred the patient TO another
 * provider (ReferToName) for a specialty (ReferralSpecialtyRecord.SpecialtyId).
 */
using Rallato.Persist;

namespace Rallato.PORep.Referral
{
	public class TxReferralRecord : ReferralActsRec
	{
		public string ReferToName { get; set; } = "";
		public int SpecialtyId { get; set; }
		public int PatientBase { get; set; }

		/// <summary>The outgoing referrals of the patients of that base (EPatientBase).</summary>
		public static EntityCollection LoadReferredTo(int patientBase)
		{
			return Select<TxReferralRecord>(r => r.PatientBase == patientBase, (a, b) => a.RefActDate.CompareTo(b.RefActDate));
		}
	}
}
