/*
 * Wraps one stored question (QQuestionRecord): its type code, display text, flags and default
 * answer, under the names the questionnaire uses. A new manager holds a fresh record;
 * SetQuestionObject points it at an existing one, so edits made here show in that record.
 * SaveQuestion inserts a new question or updates a stored one.
 */
using Rallato.PORep.Questionaire;

namespace Rallato.Questionnaire
{
	public class QuestionManager
	{
		/// <summary>
		/// Type codes of the questions set up in the question dialog (list position + 3); the
		/// same numbers as eQuestionTypes.
		/// </summary>
		public static class ResponseTypes
		{
			public const short BodyText = 3;
			public const short HeaderText = 4;
			public const short SubHeaderText = 5;
			public const short CondensedText = 6;
			public const short NoteResponse = 7;
			public const short ShortStringResponse = 8;
			public const short DateResponse = 9;
			public const short YesOrNoResponse = 10;
			public const short NumberResponse = 11;
			public const short AmountResponse = 12;
			public const short OneChoiceFromList = 13;
			public const short CheckboxList = 14;
			public const short Confirmation = 15;
			public const short SignatureAndDate = 16;
		}

		private QQuestionRecord m_QuestionRecord = new QQuestionRecord();

		public QQuestionRecord QuestionRecord
		{
			get { return m_QuestionRecord; }
			set { m_QuestionRecord = value; }
		}

		/// <summary>The saved question; its QuestionRecord carries the key SaveQuestion gave it.</summary>
		public QuestionManager FormQuestion
		{
			get { return this; }
		}

		public string[] ResponseTypeDisplay
		{
			get { return QQuestionRecord.QuestionTypeNames; }
		}

		public void SetQuestionObject(QQuestionRecord question)
		{
			m_QuestionRecord = question;
		}

		/// <summary>Inserts a question that has no key yet, else updates the stored one.</summary>
		public void SaveQuestion()
		{
			if (m_QuestionRecord.QuestionUniqueID == 0)
				m_QuestionRecord.Save();
			else
				m_QuestionRecord.Update();
		}

		/// <summary>Deletes the question and its places on forms.</summary>
		public void DeleteQuestion()
		{
			foreach (QFormQuestionLinkRecord link in QFormQuestionLinkRecord.LoadByQuestionUID(null, m_QuestionRecord.QuestionUniqueID))
				link.Delete();
			m_QuestionRecord.Delete();
		}

		public short ResponseType
		{
			get { return m_QuestionRecord.QuestionType; }
			set { m_QuestionRecord.QuestionType = value; }
		}

		public string QuestionDisplay
		{
			get { return m_QuestionRecord.QuestionText; }
			set { m_QuestionRecord.QuestionText = value; }
		}

		public bool IsRequired
		{
			get { return m_QuestionRecord.isRequired; }
			set { m_QuestionRecord.isRequired = value; }
		}

		public bool IsUsedToUpdatePatientInfo
		{
			get { return m_QuestionRecord.isUsedToUpdatePatientInfo; }
			set { m_QuestionRecord.isUsedToUpdatePatientInfo = value; }
		}

		/// <summary>Default text; for choice lists the items, for medical alerts the "Desc[DefId]" list (CR LF separated).</summary>
		public string StringResponse
		{
			get { return m_QuestionRecord.DefaultResponseText; }
			set { m_QuestionRecord.DefaultResponseText = value; }
		}

		/// <summary>Note line count; Yes/No default (1 yes, 0 no, 2 none).</summary>
		public int NumberResponse
		{
			get { return m_QuestionRecord.DefaultResponseNumber; }
			set { m_QuestionRecord.DefaultResponseNumber = value; }
		}

		/// <summary>Date "default to today"; Confirmation checked.</summary>
		public bool BoolResponse
		{
			get { return m_QuestionRecord.DefaultResponseBool; }
			set { m_QuestionRecord.DefaultResponseBool = value; }
		}

		/// <summary>Default date; MinValue = none.</summary>
		public System.DateTime DateResponse
		{
			get { return m_QuestionRecord.DefaultResponseDate; }
			set { m_QuestionRecord.DefaultResponseDate = value; }
		}

		public System.DateTime VersionDate
		{
			get { return m_QuestionRecord.VersionDate; }
			set { m_QuestionRecord.VersionDate = value; }
		}

		public int QuestionID
		{
			get { return m_QuestionRecord.QuestionID; }
			set { m_QuestionRecord.QuestionID = value; }
		}

		public int QuestionUniqueID
		{
			get { return m_QuestionRecord.QuestionUniqueID; }
			set { m_QuestionRecord.QuestionUniqueID = value; }
		}
	}
}
