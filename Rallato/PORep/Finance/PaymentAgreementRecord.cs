/*
 * A family's payment agreement: the balance left under it, the installment due on NextDueDate
 * and the last payment made.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Finance
{
	public class PaymentAgreementRecord : Entity
	{
		public int GuarantorId { get; set; }
		public decimal Balance { get; set; }
		public decimal AmountDue { get; set; }
		public DateTime NextDueDate { get; set; }
		public DateTime LastPayment { get; set; }

		public static EntityCollection SelectByGuarId(int guarantorId)
		{
			return Select<PaymentAgreementRecord>(r => r.GuarantorId == guarantorId);
		}
	}
}
