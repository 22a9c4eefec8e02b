/*
 * A family's home address; the home phone lives here.
 */
using Rallato.Persist;

namespace Rallato.PORep.FamilyFile
{
	public class AddressRecord : Entity
	{
		public AddressRecord()
		{
		}

		public AddressRecord(int addressId)
		{
			LoadByKey(addressId);
		}

		protected override string KeyName { get { return "AddressId"; } }

		public int AddressId { get; set; }
		public string Phone { get; set; }
	}
}
