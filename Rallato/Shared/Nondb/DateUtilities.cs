/*
 * Date and time formatting shared by the reports, and the calendar difference of two dates.
 */
using System;
using System.Globalization;

namespace Rallato.Shared.Nondb
{
	public static class DateUtilities
	{
		public static string DateToString(DateTime date, string format)
		{
			return date.ToString(format, CultureInfo.InvariantCulture);
		}

		/// <summary>MM/dd/yyyy.</summary>
		public static string DateToString(DateTime date)
		{
			return DateToString(date, "MM/dd/yyyy");
		}

		/// <summary>A time of day as "h:mm AM".</summary>
		public static string TimeSpanToString(TimeSpan time)
		{
			return DateTime.MinValue.Add(time).ToString("h:mm tt", CultureInfo.InvariantCulture);
		}

		/// <summary>Whole years, then months, then days from <paramref name="earlier"/> to <paramref name="later"/>.</summary>
		public static void DateTimeDifference(DateTime later, DateTime earlier, ref int days, ref int months, ref int years)
		{
			int total = (later.Year - earlier.Year) * 12 + later.Month - earlier.Month;
			if (later.Day < earlier.Day)
				total--;
			years = total / 12;
			months = total % 12;
			days = (later.Date - earlier.Date.AddMonths(total)).Days;
		}
	}
}
