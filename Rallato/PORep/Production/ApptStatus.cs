/*
 * Appointment status values the appointment book sets itself. The practice's own statuses
 * (DefRsStatusRecord) are numbered from 1 to 99.
 */
namespace Rallato.PORep.Production
{
	public static class ApptStatus
	{
		/// <summary>The appointment was completed and its procedures posted.</summary>
		public const short Completed = 100;
	}
}
