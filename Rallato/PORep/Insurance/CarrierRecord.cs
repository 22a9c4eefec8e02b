/*
 * One insurance carrier/plan: the company, its address and the group number; Medical marks a medical
 * (not dental) plan, InsuranceTableId the coverage table (InsTab2Record rows) it uses.
 */
using Rallato.Persist;

namespace Rallato.PORep.Insurance
{
	public class CarrierRecord : Entity
	{
		public CarrierRecord()
		{
		}

		/// <summary>Loads the carrier with that id; an empty record when there is none.</summary>
		public CarrierRecord(int carrierId)
		{
			LoadByKey(carrierId);
		}

		protected override string KeyName { get { return "CarrierId"; } }

		public int CarrierId { get; set; }
		public string CompanyName { get; set; }
		public string GroupNum { get; set; }
		public string CompanyStreet { get; set; }
		public string CompanyStreet2 { get; set; }
		public string CompanyCity { get; set; }
		public string CompanyState { get; set; }
		public string CompanyZip { get; set; }
		public bool Medical { get; set; }
		public int InsuranceTableId { get; set; }

		/// <summary>Every carrier, by CompanyName.</summary>
		public static EntityCollection LoadAll()
		{
			return Select<CarrierRecord>(null, (a, b) => string.Compare(a.CompanyName, b.CompanyName, System.StringComparison.CurrentCultureIgnoreCase));
		}
	}
}
