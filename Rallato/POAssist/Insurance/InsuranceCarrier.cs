/*
 * An insurance carrier/plan (CarrierRecord) as a patient's coverage slot refers to it; one that is
 * not stored is empty and not valid.
 */
using Rallato.PORep.Insurance;

namespace Rallato.POAssist.Insurance
{
	public class InsuranceCarrier
	{
		private CarrierRecord m_Record;

		internal InsuranceCarrier(int carrierId)
		{
			m_Record = new CarrierRecord(carrierId);
		}

		public bool IsValid { get { return m_Record.CarrierId != 0; } }
		public string CompanyName { get { return m_Record.CompanyName; } }
		public string GroupNum { get { return m_Record.GroupNum; } }
		public string CompanyStreet { get { return m_Record.CompanyStreet; } }
		public string CompanyStreet2 { get { return m_Record.CompanyStreet2; } }
		public string CompanyCity { get { return m_Record.CompanyCity; } }
		public string CompanyState { get { return m_Record.CompanyState; } }
		public string CompanyZip { get { return m_Record.CompanyZip; } }
	}
}
