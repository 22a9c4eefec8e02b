/*
 * One question of one form version: its type code, text, required and patient-information flags
 * and its default answer.
 */
using System;
using System.ComponentModel;
using Rallato.Persist;
using Rallato.Persist.Core;

namespace Rallato.PORep.Questionaire
{
	public class QQuestionRecord : Entity
	{
		/// <summary>The type codes that are no question to answer (the others are the questionnaire's own).</summary>
		public enum QuestionTypes : short
		{
			qtQuestionLabel = 1,
			qtSeperator = 2,
			qtPageBreak = 17,
			qtMedAlerts = 26
		}

		public QQuestionRecord()
		{
		}

		/// <summary>Loads the question with that key; an empty record when there is none.</summary>
		public QQuestionRecord(int questionUniqueID)
		{
			LoadByKey(questionUniqueID);
		}

		protected override string KeyName { get { return "QuestionUniqueID"; } }

		public int QuestionUniqueID { get; set; }
		public int QuestionID { get; set; }
		public short QuestionType { get; set; }
		public string QuestionText { get; set; }
		public bool isRequired { get; set; }
		public bool isUsedToUpdatePatientInfo { get; set; }
		public string DefaultResponseText { get; set; }
		public int DefaultResponseNumber { get; set; }
		public bool DefaultResponseBool { get; set; }
		public DateTime DefaultResponseDate { get; set; }
		public DateTime VersionDate { get; set; }

		public static EntityCollection LoadByQuestionId(Connection connection, int questionUniqueID)
		{
			return Select<QQuestionRecord>(r => r.QuestionUniqueID == questionUniqueID && questionUniqueID != 0);
		}
	}
}
