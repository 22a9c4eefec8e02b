/*
 * Common fields and date queries of the ledger's money rows (posted procedures, payments, initial
 * balances): the service or payment Date, the CreateDate it was entered on, the provider and the
 * amount.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Finance
{
	public abstract class LedgerRecord : Entity
	{
		protected override string KeyName { get { return "LedgerId"; } }

		public int LedgerId { get; set; }
		public DateTime Date { get; set; }
		public DateTime CreateDate { get; set; }
		public string ProviderId { get; set; } = "";
		public decimal Amount { get; set; }

		/// <summary>Rows dated on or after <paramref name="from"/>.</summary>
		protected static EntityCollection SinceDate<T>(DateTime from) where T : LedgerRecord, new()
		{
			return Select<T>(r => r.Date >= from);
		}

		/// <summary>Rows entered on or after <paramref name="from"/>.</summary>
		protected static EntityCollection SinceCreateDate<T>(DateTime from) where T : LedgerRecord, new()
		{
			return Select<T>(r => r.CreateDate >= from);
		}
	}
}
