/*
 * One home address of the family file, usually shared by a family; Phone is the home phone.
 */
using Rallato.Persist;

namespace Rallato.PORep.FamilyFile
{
	public class AddressRecord : Entity
	{
		public AddressRecord()
		{
		}

		/// <summary>Loads the address with that id; an empty record when there is none.</summary>
		public AddressRecord(int addressId)
		{
			LoadByKey(addressId);
		}

		protected override string KeyName { get { return "AddressId"; } }

		public int AddressId { get; set; }
		public string Phone { get; set; }
		public string Street { get; set; }
		public string Street2 { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string Zip { get; set; }
	}
}
