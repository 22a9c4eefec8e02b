/*
 * The practice's own record (one row): its name heading, address, phone and SSN display rule.
 */
using Rallato.Persist;

namespace Rallato.PORep.Practice
{
	public class PracticeRecord : Entity
	{
		/// <summary>Loads the practice record.</summary>
		public PracticeRecord()
		{
			LoadByKey(1);
		}

		protected override string KeyName { get { return "PracticeId"; } }

		public int PracticeId { get; set; }
		public string Title { get; set; }
		public string Street { get; set; }
		public string Street2 { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string ZipCode { get; set; }
		public string Phone { get; set; }
		public short HideSSN { get; set; }
	}
}
