/*
 * One entry of the patient audit trail: on ChangeDate UserId changed one audited field (Field) of
 * the patient with chart number ChartNum from OldValue to NewValue.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Misc
{
	public class PatientAuditRecord : Entity
	{
		protected override string KeyName { get { return "AuditId"; } }

		public int AuditId { get; set; }
		public DateTime ChangeDate { get; set; }
		public string UserId { get; set; }
		public string ChartNum { get; set; }
		public string Field { get; set; }
		public string OldValue { get; set; }
		public string NewValue { get; set; }
	}
}
