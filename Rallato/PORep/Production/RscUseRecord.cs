/*
 * The appointment book's use of a resource (a provider, or the practice's office) for one week.
 * A resource's default (template) week is dated on or before 1900-01-01; its week records are
 * dated on the Sunday that starts the week and override the default for that week.
 *   DayUse      6 bytes a weekday, Monday first; byte 4 of a day's six is 255 when the resource
 *               does not work that day (Monday DayUse[4] ... Saturday DayUse[34]).
 *   DayUseType  default: [5] is 255 when the resource does not work on Sunday.
 *               week record: [d] for DayOfWeek d; the value 2 (bit 2) marks the day off or closed.
 *   BeginTimes / EndTimes  6 bytes a day, Sunday first: three periods, each a 5-minute slot
 *               number after midnight as low byte, high byte (08:00 = 96,0; 22:00 = 8,1); an end
 *               of 0,0 leaves the period unset.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Production
{
	public class RscUseRecord : Entity
	{
		private static readonly DateTime ZeroDate = new DateTime(1900, 1, 1);

		public string RscId { get; set; } = "";
		public DateTime Date { get; set; }
		public byte[] DayUse { get; set; } = new byte[36];
		public byte[] DayUseType { get; set; } = new byte[7];
		public byte[] BeginTimes { get; set; } = new byte[42];
		public byte[] EndTimes { get; set; } = new byte[42];

		/// <summary>The resource's week records dated on or after <paramref name="fromWeek"/>, by date.</summary>
		public static EntityCollection GetPatByStatusAndVisitTypeOne(string resourceId, DateTime fromWeek)
		{
			return Select<RscUseRecord>(r => r.RscId == resourceId && r.Date > ZeroDate && r.Date >= fromWeek, (a, b) => a.Date.CompareTo(b.Date));
		}

		/// <summary>The resource's default week (records dated on or before <paramref name="zeroDate"/>).</summary>
		public static EntityCollection GetDefaultByRscId(string resourceId, DateTime zeroDate)
		{
			return Select<RscUseRecord>(r => r.RscId == resourceId && r.Date <= zeroDate);
		}

		/// <summary>
		/// The begin slots of the day's three periods. A provider's chair hours and the office hours
		/// of the practice are kept alike, so <paramref name="practice"/> does not change the layout.
		/// </summary>
		public byte[] GetBeginTimeArray(int dayOfWeek, bool practice)
		{
			return DayTimes(BeginTimes, dayOfWeek);
		}

		public byte[] GetEndTimeArray(int dayOfWeek, bool practice)
		{
			return DayTimes(EndTimes, dayOfWeek);
		}

		private static byte[] DayTimes(byte[] times, int dayOfWeek)
		{
			byte[] day = new byte[6];
			for (int i = 0; i < 6 && times != null && 6 * dayOfWeek + i < times.Length; i++)
				day[i] = times[6 * dayOfWeek + i];
			return day;
		}

		/// <summary>The built-in office week: Monday to Friday 08:00-12:00 and 13:00-17:00, closed at the weekend.</summary>
		public void SetupNewDefaultPracticeSchedule()
		{
			DayUse = new byte[36];
			DayUseType = new byte[7];
			BeginTimes = new byte[42];
			EndTimes = new byte[42];
			DayUseType[5] = 255;
			DayUse[34] = 255;
			for (int d = 1; d <= 5; d++)
			{
				BeginTimes[6 * d] = 96;
				EndTimes[6 * d] = 144;
				BeginTimes[6 * d + 2] = 156;
				EndTimes[6 * d + 2] = 204;
			}
		}
	}
}
