/*
 * A provider's production goal for a period (usually a month).
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.Practice
{
	public class GoalsRecord : Entity
	{
		public string ProviderId { get; set; } = "";
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public decimal BegBalance { get; set; }

		/// <summary>The goals whose period holds <paramref name="date"/>.</summary>
		public static EntityCollection ByDate(DateTime date)
		{
			return Select<GoalsRecord>(g => g.StartDate <= date && date <= g.EndDate);
		}
	}
}
