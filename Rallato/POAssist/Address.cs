/*
 * A family-file home address (AddressRecord); the home phone is kept with it. An address that is
 * not stored is empty and not valid.
 */
using Rallato.PORep.FamilyFile;

namespace Rallato.POAssist
{
	public class Address
	{
		private AddressRecord m_Record;

		public Address()
		{
			m_Record = new AddressRecord();
		}

		internal Address(int addressId)
		{
			m_Record = new AddressRecord(addressId);
		}

		public bool IsValid { get { return m_Record.AddressId != 0; } }
		public string Street { get { return m_Record.Street; } }
		public string Street2 { get { return m_Record.Street2; } }
		public string City { get { return m_Record.City; } }
		public string State { get { return m_Record.State; } }
		public string Zip { get { return m_Record.Zip; } }
		public string Phone { get { return m_Record.Phone; } }
	}
}
