/*
 * An employer of the family file (EmployerRecord). A new or not stored employer is empty and not
 * valid.
 */
using Rallato.PORep.FamilyFile;

namespace Rallato.POAssist
{
	public class Employer
	{
		private EmployerRecord m_Record;

		public Employer()
		{
			m_Record = new EmployerRecord();
		}

		internal Employer(int employerId)
		{
			m_Record = new EmployerRecord(employerId);
		}

		public bool IsValid { get { return m_Record.EmployerId != 0; } }
		public string Name { get { return m_Record.Name; } }
		public string Street { get { return m_Record.Street; } }
		public string Street2 { get { return m_Record.Street2; } }
		public string City { get { return m_Record.City; } }
		public string State { get { return m_Record.State; } }
		public string Zip { get { return m_Record.Zip; } }
		public string Phone { get { return m_Record.Phone; } }
	}
}
