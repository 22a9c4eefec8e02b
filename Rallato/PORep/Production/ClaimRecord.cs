/*
 * An insurance claim of a family (filed under the guarantor) and its processing status.
 */
using Rallato.Persist;

namespace Rallato.PORep.Production
{
	public enum EClaimStatus
	{
		OPEN = 0,
		PROCESSED = 1
	}

	public class ClaimRecord : Entity
	{
		protected override string KeyName { get { return "ClaimId"; } }

		public int ClaimId { get; set; }
		public int GuarantorId { get; set; }
		public EClaimStatus Status { get; set; }
		public decimal TotalBilled { get; set; }

		/// <summary>The guarantor's claims whose status is not <paramref name="status"/>.</summary>
		public static EntityCollection SelectByGuarIdAndNotStatus(int guarantorId, EClaimStatus status)
		{
			return Select<ClaimRecord>(r => r.GuarantorId == guarantorId && r.Status != status);
		}
	}
}
