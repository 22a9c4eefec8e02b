/*
 * A referral source as shown to the user: its display name (title, last, first, middle) and, for a
 * doctor/other source, the ReferralRecord it is (ReferralId). One that is not stored is not valid.
 * ReferredByEntity is the empty source a referral search fills in.
 */
using Rallato.PORep.Referral;

namespace Rallato.Common.Referral
{
	public class ReferredEntityBase
	{
		private string m_Name_TLFM;
		private int m_ReferralId;

		protected ReferredEntityBase()
		{
			m_Name_TLFM = "";
		}

		internal ReferredEntityBase(string name_TLFM)
		{
			m_Name_TLFM = name_TLFM;
		}

		internal ReferredEntityBase(ReferralRecord record)
		{
			Load(record);
		}

		public string Name_TLFM
		{
			get { return m_Name_TLFM; }
		}

		public int ReferralId
		{
			get { return m_ReferralId; }
		}

		public bool IsValid
		{
			get { return m_ReferralId != 0; }
		}

		/// <summary>Makes this object the stored referral source <paramref name="record"/>.</summary>
		internal void Load(ReferralRecord record)
		{
			m_ReferralId = record.ReferralId;
			m_Name_TLFM = Rallato.POAssist.Patient.Name_TLFM_Of(record.Title, record.LastName, record.FirstName, record.MiddleName);
		}
	}

	public class ReferredByEntity : ReferredEntityBase
	{
		public ReferredByEntity()
		{
		}
	}
}
