/*
 * The view/print settings a questionnaire's header takes besides the practice record: the header
 * style and the practice's web address and email. They are the practice's settings, kept in the
 * [QUESTIONNAIRE] section of Rallato.ini in the data folder.
 */
using Rallato.Shared.Nondb;

namespace Rallato.Questionnaire
{
	public class QFormProperties
	{
		private const string IniSection = "QUESTIONNAIRE";
		private string m_Style = RegFuncs.GetInfString(IniSection, "Style", "[None]");
		private string m_WebAddress = RegFuncs.GetInfString(IniSection, "WebAddress", "");
		private string m_Email = RegFuncs.GetInfString(IniSection, "Email", "");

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

		/// <summary>Writes the settings into Rallato.ini, where each new QFormProperties reads them.</summary>
		public void Save()
		{
			RegFuncs.WriteInfString(IniSection, "Style", m_Style);
			RegFuncs.WriteInfString(IniSection, "WebAddress", m_WebAddress);
			RegFuncs.WriteInfString(IniSection, "Email", m_Email);
		}
	}
}
