/*
 * One stored answer: the answer code and text given to one question within one response set.
 */
using Rallato.Persist;
using Rallato.Persist.Core;

namespace Rallato.PORep.Questionaire
{
	public class QResponseRecord : Entity
	{
		protected override string KeyName { get { return "ResponseUniqueID"; } }

		public int ResponseUniqueID { get; set; }
		public int ResponseSetUniqueID { get; set; }
		public int QuestionUniqueID { get; set; }
		public short ResponseType { get; set; }
		public string ResponseText { get; set; }

		public static EntityCollection LoadByResponseSetUID(Connection connection, int responseSetUniqueID)
		{
			return Select<QResponseRecord>(r => r.ResponseSetUniqueID == responseSetUniqueID);
		}
	}
}
