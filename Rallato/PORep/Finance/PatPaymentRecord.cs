/*
 * A payment a patient (family) made.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Finance
{
	public class PatPaymentRecord : LedgerRecord
	{
		/// <summary>
		/// Inclusive on Date, so a payment dated exactly at from is among the results.
		/// </summary>
		public static EntityCollection SelectByGreaterThanDate(DateTime from)
		{
			return SinceDate<PatPaymentRecord>(from);
		}

		/// <summary>
		/// Does the entry-day test instead, comparing CreateDate against from.
		/// </summary>
		public static EntityCollection SelectByGreaterThanCreateDate(DateTime from)
		{
			return SinceCreateDate<PatPaymentRecord>(from);
		}
	}
}
