/*
 * A report request queued for the batch printer: which report, for which station, and the ranges
 * (dates as Rallato dates, provider, employee, operatory and patient keys) it covers.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Misc
{
	public class ReportRouteSlipRecord : Entity
	{
		protected override string KeyName { get { return "ReportId"; } }

		public int ReportId { get; set; }
		public string ReportName { get; set; } = "";
		public string Description { get; set; } = "";
		public DateTime Date { get; set; }
		public short Gender { get; set; }
		public short OutputOption { get; set; }
		public short TestPattern { get; set; }
		public int ReportDate { get; set; }
		public int DateStart { get; set; }
		public int DateEnd { get; set; }
		public int MinPastDueDate { get; set; }
		public string ProvStart { get; set; } = "";
		public string ProvEnd { get; set; } = "";
		public string EmpStart { get; set; } = "";
		public string EmpEnd { get; set; } = "";
		public string OperatoryStart { get; set; } = "";
		public string OperatorEnd { get; set; } = "";
		public string PatientStart { get; set; } = "";
		public string PatientEnd { get; set; } = "";
		public string FullPatNameStart { get; set; } = "";
		public string FullPatNameEnd { get; set; } = "";
	}

	/// <summary>Which day's appointments a report covers.</summary>
	public enum TodaysAppointmentsEnum : short
	{
		Today = 0,
		Tomorrow = 1
	}
}
