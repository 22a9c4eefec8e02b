/*
 * An employer of the family file (EmployerRecord), shared by the patients who work there. A new or
 * not stored employer is empty and not valid. Changes are kept until a patient that the employer is
 * assigned to saves it, which then changes it for every patient it is assigned to.
 */
using Rallato.PORep.FamilyFile;

namespace Rallato.POAssist
{
	public class Employer
	{
		private EmployerRecord m_Record;
		private bool m_Changed;

		public Employer()
		{
			m_Record = new EmployerRecord();
		}

		internal Employer(int employerId)
		{
			m_Record = new EmployerRecord(employerId);
		}

		public bool IsValid { get { return m_Record.EmployerId != 0; } }
		public string Name { get { return m_Record.Name; } set { m_Record.Name = value; m_Changed = true; } }
		public string Street { get { return m_Record.Street; } set { m_Record.Street = value; m_Changed = true; } }
		public string Street2 { get { return m_Record.Street2; } set { m_Record.Street2 = value; m_Changed = true; } }
		public string City { get { return m_Record.City; } set { m_Record.City = value; m_Changed = true; } }
		public string State { get { return m_Record.State; } set { m_Record.State = value; m_Changed = true; } }
		public string Zip { get { return m_Record.Zip; } set { m_Record.Zip = value; m_Changed = true; } }
		public string Phone { get { return m_Record.Phone; } set { m_Record.Phone = value; m_Changed = true; } }

		/// <summary>Makes this object the stored employer with that id (what a search picked).</summary>
		internal void Load(int employerId)
		{
			m_Record = new EmployerRecord(employerId);
			m_Changed = false;
		}

		/// <summary>Writes the changes: over the stored employer, or as a new one. Returns the employer id.</summary>
		internal int Save()
		{
			if (m_Changed)
			{
				if (IsValid)
					m_Record.Update();
				else
					m_Record.Save();
				m_Changed = false;
			}
			return m_Record.EmployerId;
		}
	}
}
