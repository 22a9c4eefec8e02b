/*
 * A payment an insurance carrier made.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Finance
{
	/// <summary>
	/// Passes its own type to LedgerRecord's shared helpers, so these queries return insurance
	/// payment rows only.
	/// </summary>
	public class InsPaymentRecord : LedgerRecord
	{
		public static EntityCollection SelectByGreaterThanDate(DateTime from)
		{
			return SinceDate<InsPaymentRecord>(from);
		}

		/// <summary>
		/// Filters on the entry CreateDate rather than the payment Date, and rows at from itself
		/// count.
		/// </summary>
		public static EntityCollection SelectByGreaterThanCreateDate(DateTime from)
		{
			return SinceCreateDate<InsPaymentRecord>(from);
		}
	}
}
