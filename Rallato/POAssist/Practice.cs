/*
 * The practice as the patient programs see it: heading, address and phone from the practice record
 * and the practice-wide rule for showing social security numbers.
 */
using Rallato.PORep.Practice;

namespace Rallato.POAssist
{
	public class Practice
	{
		/// <summary>How SSNs are shown: as stored, all blanked, or only the last four digits.</summary>
		public enum EShowSSN : short
		{
			Show,
			Blank,
			RemoveLast5
		}

		private PracticeRecord m_Record;

		internal Practice(PracticeRecord record)
		{
			m_Record = record;
		}

		public string Title { get { return m_Record.Title; } }
		public string Street { get { return m_Record.Street; } }
		public string Street2 { get { return m_Record.Street2; } }
		public string City { get { return m_Record.City; } }
		public string State { get { return m_Record.State; } }
		public string ZipCode { get { return m_Record.ZipCode; } }
		public string Phone { get { return m_Record.Phone; } }
		public EShowSSN HideSSN { get { return (EShowSSN)m_Record.HideSSN; } }
	}
}
