/*
 * An initial (brought-forward) balance entered for an account.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Finance
{
	public class BalInitRecord : LedgerRecord
	{
		/// <summary>
		/// Compares the service Date inclusively, so a balance dated exactly at from is returned
		/// despite the method's name.
		/// </summary>
		public static EntityCollection SelectByGreaterThanDate(DateTime from)
		{
			return SinceDate<BalInitRecord>(from);
		}

		/// <summary>
		/// The same inclusive test, but on CreateDate, the day the balance was entered.
		/// </summary>
		public static EntityCollection SelectByGreaterThanCreateDate(DateTime from)
		{
			return SinceCreateDate<BalInitRecord>(from);
		}
	}
}
