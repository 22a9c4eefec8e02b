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

		/// <summary>Display name of the question's type (the Response Type column of Form Setup).</summary>
		public string QuestionTypeText
		{
			get { return QuestionType >= 0 && QuestionType < QuestionTypeNames.Length ? QuestionTypeNames[QuestionType] : ""; }
		}

		/// <summary>Display name of each type code (index = code).</summary>
		public static readonly string[] QuestionTypeNames = new string[]
		{
			"", "Blank Line", "Separator", "Body Text", "Header Text", "Sub Header Text", "Condensed Text",
			"Note Response", "Short Text Response", "Date Response", "Yes or No Response", "Number Response",
			"Amount Response", "One Choice From List", "Checkbox List", "Confirmation", "Signature & Date",
			"Page Break", "", "", "",
			"PI-Patient Demographics, All", "PI-Patient Demographics, Brief", "PI-Patient Name Information",
			"PI-Patient Address Information", "PI-Patient Phone Information", "PI-Medical Alerts",
			"PI-Referral Name", "PI-Spouse/Responsible Party, All", "PI-Spouse/Responsible Party, Brief",
			"PI-Spouse/Responsible Party, Name Information", "PI-Employment Information",
			"PI-Primary Dental Insurance Information", "PI-Primary Dental Insurance Information, Brief",
			"PI-Secondary Dental Insurance Information", "PI-Secondary Dental Insurance Information, Brief",
			"PI-Primary Medical Insurance Information", "PI-Primary Medical Insurance Information, Brief",
			"PI-Secondary Medical Insurance Information", "PI-Secondary Medical Insurance Information, Brief"
		};

		public static EntityCollection LoadByQuestionId(Connection connection, int questionUniqueID)
		{
			return Select<QQuestionRecord>(r => r.QuestionUniqueID == questionUniqueID && questionUniqueID != 0);
		}
	}
}
