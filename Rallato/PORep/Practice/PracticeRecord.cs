/*
 * The practice itself (one record).
 */
using Rallato.Persist;

namespace Rallato.PORep.Practice
{
	public class PracticeRecord : Entity
	{
		/// <summary>Loads the practice record; empty when none is stored.</summary>
		public PracticeRecord()
		{
			LoadByKey(1);
		}

		protected override string KeyName { get { return "PracticeId"; } }

		public int PracticeId { get; set; }
		public string Name { get; set; } = "";
	}
}
