/*
 * A referral source as shown to the user: its display name (title, last, first, middle).
 */
namespace Rallato.Common.Referral
{
	public class ReferredEntityBase
	{
		private string m_Name_TLFM;

		internal ReferredEntityBase(string name_TLFM)
		{
			m_Name_TLFM = name_TLFM;
		}

		public string Name_TLFM
		{
			get { return m_Name_TLFM; }
		}
	}
}
