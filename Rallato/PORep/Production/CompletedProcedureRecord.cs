/*
 * A posted (completed) procedure: the provider's production on its service date.
 */
using System;
using Rallato.Persist;
using Rallato.PORep.Finance;

namespace Rallato.PORep.Production
{
	public class CompletedProcedureRecord : LedgerRecord
	{
		public int PatientId { get; set; }

		public static EntityCollection SelectByGreaterThanDate(DateTime from)
		{
			return SinceDate<CompletedProcedureRecord>(from);
		}

		public static EntityCollection SelectByGreaterThanCreateDate(DateTime from)
		{
			return SinceCreateDate<CompletedProcedureRecord>(from);
		}
	}
}
