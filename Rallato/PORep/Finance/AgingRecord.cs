/*
 * The account aging of a family (one row per guarantor): the balance split by age, the billing
 * (ledger) type and the last payment.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Finance
{
	public class AgingRecord : Entity
	{
		public int GuarantorId { get; set; }
		public int BillingType { get; set; }
		public decimal Aging0to30 { get; set; }
		public decimal Aging31to60 { get; set; }
		public decimal Aging61to90 { get; set; }
		public decimal Aging91plus { get; set; }
		public DateTime LastPayDate { get; set; }

		public static EntityCollection LoadInsByGuarId(int guarantorId)
		{
			return Select<AgingRecord>(r => r.GuarantorId == guarantorId);
		}
	}
}
