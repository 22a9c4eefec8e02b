/*
 * A continuing-care (recall) visit a patient is due for: its type, due date and, once booked,
 * the appointment it is booked on (0 = none). Sorts by type name.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep
{
	public class RecallPendingRecord : Entity, IComparable<RecallPendingRecord>
	{
		protected override string KeyName { get { return "RecallPendingId"; } }

		public int RecallPendingId { get; set; }
		public int PatientId { get; set; }
		public int RecallId { get; set; }
		public string RecallType { get; set; } = "";
		public DateTime DueDate { get; set; }
		public int AppointmentId { get; set; }

		public static EntityCollection GetPendingRecallsForPatient(int patientId)
		{
			return Select<RecallPendingRecord>(r => r.PatientId == patientId);
		}

		public int CompareTo(RecallPendingRecord other)
		{
			return string.Compare(RecallType, other.RecallType, StringComparison.CurrentCulture);
		}
	}
}
