/*
 * An insurance carrier/plan (CarrierRecord) as a patient's coverage slot refers to it, shared by
 * every patient it is assigned to; one that is not stored is empty and not valid. DentalCarrier and
 * MedicalCarrier are the two kinds a plan search starts from.
 */
using Rallato.PORep.Insurance;

namespace Rallato.POAssist.Insurance
{
	public class InsuranceCarrier
	{
		private CarrierRecord m_Record;

		protected InsuranceCarrier()
		{
			m_Record = new CarrierRecord();
		}

		internal InsuranceCarrier(int carrierId)
		{
			m_Record = new CarrierRecord(carrierId);
		}

		public bool IsValid { get { return m_Record.CarrierId != 0; } }
		public int CarrierId { get { return m_Record.CarrierId; } }
		public int InsuranceTableId { get { return m_Record.InsuranceTableId; } set { m_Record.InsuranceTableId = value; } }
		public string CompanyName { get { return m_Record.CompanyName; } set { m_Record.CompanyName = value; } }
		public string GroupNum { get { return m_Record.GroupNum; } set { m_Record.GroupNum = value; } }
		public string CompanyStreet { get { return m_Record.CompanyStreet; } set { m_Record.CompanyStreet = value; } }
		public string CompanyStreet2 { get { return m_Record.CompanyStreet2; } set { m_Record.CompanyStreet2 = value; } }
		public string CompanyCity { get { return m_Record.CompanyCity; } set { m_Record.CompanyCity = value; } }
		public string CompanyState { get { return m_Record.CompanyState; } set { m_Record.CompanyState = value; } }
		public string CompanyZip { get { return m_Record.CompanyZip; } set { m_Record.CompanyZip = value; } }

		/// <summary>Makes this object the stored carrier with that id (what a search picked).</summary>
		internal void Load(int carrierId)
		{
			m_Record = new CarrierRecord(carrierId);
		}

		/// <summary>Stores the plan as a new carrier with a new CarrierId; the carrier it was read from stays as it was.</summary>
		public void DbAddAsNew()
		{
			m_Record.Save();
		}

		/// <summary>Writes the plan over its stored carrier.</summary>
		public void DbUpdate()
		{
			m_Record.Update();
		}
	}

	public class DentalCarrier : InsuranceCarrier
	{
		public DentalCarrier()
		{
		}
	}

	public class MedicalCarrier : InsuranceCarrier
	{
		public MedicalCarrier()
		{
		}
	}

	/// <summary>Which plans a carrier search lists: dental or medical ones.</summary>
	public enum EInsuranceFindFlavor
	{
		NoFlavor,
		InsureType_Dental,
		InsureType_Medical,
		OurAddress_Dental,
		OurAddress_Medical
	}
}
