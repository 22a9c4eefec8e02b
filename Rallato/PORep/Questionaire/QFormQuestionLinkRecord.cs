/*
 * Places one question on one form version at a position (QuestionOrder, from 0).
 */
using Rallato.Persist;
using Rallato.Persist.Core;

namespace Rallato.PORep.Questionaire
{
	public class QFormQuestionLinkRecord : Entity
	{
		protected override string KeyName { get { return "LinkUniqueID"; } }

		public int LinkUniqueID { get; set; }
		public int FormUniqueID { get; set; }
		public int QuestionUniqueID { get; set; }
		public short QuestionOrder { get; set; }

		/// <summary>The links of one form, sorted by the question order.</summary>
		public static EntityCollection LoadByFormUID(Connection connection, int formUniqueID)
		{
			return Select<QFormQuestionLinkRecord>(r => r.FormUniqueID == formUniqueID, (a, b) => a.QuestionOrder.CompareTo(b.QuestionOrder));
		}

		public static EntityCollection LoadByQuestionUID(Connection connection, int questionUniqueID)
		{
			return Select<QFormQuestionLinkRecord>(r => r.QuestionUniqueID == questionUniqueID);
		}
	}
}
