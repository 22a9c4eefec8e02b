/*
 * A proposed (treatment-plan) procedure of a patient.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Production
{
	public class ProcTxRecord : Entity
	{
		protected override string KeyName { get { return "ProcTxId"; } }

		public int ProcTxId { get; set; }
		public int PatientId { get; set; }
		public string ProviderId { get; set; } = "";
		public DateTime Date { get; set; }
		public decimal Amount { get; set; }

		public static EntityCollection SelectByPatId(int patientId)
		{
			return Select<ProcTxRecord>(r => r.PatientId == patientId);
		}

		/// <summary>Plan procedures dated on or after <paramref name="from"/>.</summary>
		public static EntityCollection SelectByGreaterThanDate(DateTime from)
		{
			return Select<ProcTxRecord>(r => r.Date >= from);
		}
	}
}
