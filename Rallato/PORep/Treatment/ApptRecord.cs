/*
 * The appointment book's records (Rallato.PORep.Production.ApptRecord, the same table) as the
 * patient programs query them: by patient.
 */
using Rallato.Persist;

namespace Rallato.PORep.Treatment
{
	public class ApptRecord : Rallato.PORep.Production.ApptRecord
	{
		/// <summary>Every appointment of the patient.</summary>
		public static EntityCollection GetAppointmentsForPatient(int patientId)
		{
			return Select<ApptRecord>(a => a.PatientId == patientId);
		}
	}
}
