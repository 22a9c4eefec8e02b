/*
 * A lab case sent out for an appointment, with its tracking status text ("Sent", "Received", ...).
 */
using Rallato.Persist;

namespace Rallato.PORep.Production
{
	public class LabCaseRecord : Entity
	{
		protected override string KeyName { get { return "LabCaseId"; } }

		public int LabCaseId { get; set; }
		public int AppointmentId { get; set; }
		public string Status { get; set; } = "";

		public static EntityCollection SelectByApptId(int appointmentId)
		{
			return Select<LabCaseRecord>(r => r.AppointmentId == appointmentId);
		}
	}
}
