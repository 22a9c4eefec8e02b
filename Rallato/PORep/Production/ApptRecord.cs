/*
 * One appointment of the appointment book. It keeps its own copy of the patient's name and phone.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Production
{
	public class ApptRecord : Entity
	{
		public ApptRecord()
		{
		}

		protected override string KeyName { get { return "AppointmentId"; } }

		public int AppointmentId { get; set; }
		public int PatientId { get; set; }
		public DateTime Date { get; set; }
		public string PatientName { get; set; }
		public string Phone { get; set; }
	}
}
