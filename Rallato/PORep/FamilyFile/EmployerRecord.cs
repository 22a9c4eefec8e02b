/*
 * One employer of the family file, shared by the patients who work there.
 */
using Rallato.Persist;

namespace Rallato.PORep.FamilyFile
{
	public class EmployerRecord : Entity
	{
		public EmployerRecord()
		{
		}

		/// <summary>Loads the employer with that id; an empty record when there is none.</summary>
		public EmployerRecord(int employerId)
		{
			LoadByKey(employerId);
		}

		protected override string KeyName { get { return "EmployerId"; } }

		public int EmployerId { get; set; }
		public string Name { get; set; }
		public string Street { get; set; }
		public string Street2 { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string Zip { get; set; }
		public string Phone { get; set; }

		/// <summary>Every employer, by Name.</summary>
		public static EntityCollection LoadAll()
		{
			return Select<EmployerRecord>(null, (a, b) => string.Compare(a.Name, b.Name, System.StringComparison.CurrentCultureIgnoreCase));
		}
	}
}
