/*
 * One step in the status history of a treatment case (a patient's treatment plan presented as a
 * case): the status the case reached and the date.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.TreatmentPlan
{
	public class ETxCase
	{
		public enum Status
		{
			High = 1
		}
	}

	public class TxCaseStatusRecord : Entity
	{
		public int CaseId { get; set; }
		public short Status { get; set; }
		public DateTime Date { get; set; }

		/// <summary>Rows with that status dated on or after <paramref name="from"/>, earliest first.</summary>
		public static EntityCollection SelectByStatusAndDate(short status, DateTime from)
		{
			return Select<TxCaseStatusRecord>(r => r.Status == status && r.Date >= from, (a, b) => a.Date.CompareTo(b.Date));
		}
	}
}
