/*
 * A family-file home address (AddressRecord); the home phone is kept with it. An address that is
 * not stored is empty and not valid. Two patients have the same address when both point at the
 * same stored record. Changes are kept until the patient that holds the address saves it.
 */
using Rallato.PORep.FamilyFile;

namespace Rallato.POAssist
{
	public class Address
	{
		private AddressRecord m_Record;
		private bool m_Changed;

		public Address()
		{
			m_Record = new AddressRecord();
		}

		internal Address(int addressId)
		{
			m_Record = new AddressRecord(addressId);
		}

		public bool IsValid { get { return m_Record.AddressId != 0; } }
		public string Street { get { return m_Record.Street; } set { m_Record.Street = value; m_Changed = true; } }
		public string Street2 { get { return m_Record.Street2; } set { m_Record.Street2 = value; m_Changed = true; } }
		public string City { get { return m_Record.City; } set { m_Record.City = value; m_Changed = true; } }
		public string State { get { return m_Record.State; } set { m_Record.State = value; m_Changed = true; } }
		public string Zip { get { return m_Record.Zip; } set { m_Record.Zip = value; m_Changed = true; } }
		public string Phone { get { return m_Record.Phone; } set { m_Record.Phone = value; m_Changed = true; } }

		internal int AddressId { get { return m_Record.AddressId; } }

		/// <summary>Writes the changes: over the stored address, or as a new one. Returns the address id.</summary>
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
			return m_Record.AddressId;
		}

		public override bool Equals(object obj)
		{
			Address other = obj as Address;
			return other != null && IsValid && other.AddressId == AddressId;
		}

		public override int GetHashCode()
		{
			return AddressId;
		}
	}
}
