/*
 * The view/print settings a questionnaire's header takes besides the practice record: the header
 * style and the practice's web address and email.
 */
namespace Rallato.Questionnaire
{
	public class QFormProperties
	{
		private string m_Style = "[None]";
		private string m_WebAddress;
		private string m_Email;

		public string Style
		{
			get { return m_Style; }
			set { m_Style = value; }
		}

		public string WebAddress
		{
			get { return m_WebAddress; }
			set { m_WebAddress = value; }
		}

		public string Email
		{
			get { return m_Email; }
			set { m_Email = value; }
		}
	}
}
