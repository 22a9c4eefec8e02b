/*
 * One appointment of the appointment book. A booked appointment has neither the Broken nor the
 * UnscheduledCall flag; a broken one stays in the book flagged Broken, and one on the will-call
 * list is flagged UnscheduledCall. Date is the day (00:00), Time the start, AppointLen the length
 * in minutes; PatientId 0 is a standing appointment with no patient record yet.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Production
{
	public class ApptRecord : Entity
	{
		[Flags]
		public enum EFlags : short
		{
			Broken = 0x01,
			UnscheduledCall = 0x02,
			Asap = 0x04
		}

		public ApptRecord()
		{
		}

		/// <summary>Loads the appointment with that key; an unknown id leaves Date at MinValue.</summary>
		public ApptRecord(int appointmentId)
		{
			LoadByKey(appointmentId);
		}

		protected override string KeyName { get { return "AppointmentId"; } }

		public int AppointmentId { get; set; }
		public int PatientId { get; set; }
		public DateTime Date { get; set; }
		public TimeSpan Time { get; set; }
		public int AppointLen { get; set; }
		public string ProviderId { get; set; } = "";
		public string OperatoryId { get; set; } = "";
		public string PatientName { get; set; } = "";
		public string Phone { get; set; } = "";
		public short Status { get; set; }
		public short ApptType { get; set; }
		public string AppointReason { get; set; } = "";
		public decimal Amount { get; set; }
		public short Flags { get; set; }
		public string Note { get; set; } = "";

		private bool Has(EFlags flag)
		{
			return (Flags & (short)flag) != 0;
		}

		private bool IsBooked
		{
			get { return !Has(EFlags.Broken) && !Has(EFlags.UnscheduledCall); }
		}

		/// <summary>Booked appointments with from &lt;= Date &lt;= to.</summary>
		public static EntityCollection BetweenDates(DateTime from, DateTime to)
		{
			return Select<ApptRecord>(a => a.IsBooked && a.Date >= from && a.Date <= to);
		}

		public static EntityCollection BetweenBrokenDates(DateTime from, DateTime to)
		{
			return Select<ApptRecord>(a => a.Has(EFlags.Broken) && a.Date >= from && a.Date <= to);
		}

		public static EntityCollection BetweenWCallDates(DateTime from, DateTime to)
		{
			return Select<ApptRecord>(a => a.Has(EFlags.UnscheduledCall) && a.Date >= from && a.Date <= to);
		}

		/// <summary>Appointments dated on or after <paramref name="from"/> that carry <paramref name="flag"/>.</summary>
		public static EntityCollection FlagGreaterThanDate(DateTime from, short flag)
		{
			return Select<ApptRecord>(a => (a.Flags & flag) != 0 && a.Date >= from);
		}

		public static EntityCollection SelectByWCallOrBrokenApptByPatientId(int patientId)
		{
			return Select<ApptRecord>(a => a.PatientId == patientId && !a.IsBooked);
		}

		/// <summary>The patient's booked appointments dated on or after <paramref name="from"/>.</summary>
		public static EntityCollection SelectByGreaterThanDateAndPatId(DateTime from, int patientId)
		{
			return Select<ApptRecord>(a => a.PatientId == patientId && a.IsBooked && a.Date >= from);
		}
	}
}
