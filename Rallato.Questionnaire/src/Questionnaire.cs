/*
 * One questionnaire form version as the forms manager edits it: a thin layer over its QFormRecord,
 * whose fields every property reads and writes, plus the in-memory question list (QuestionRecords,
 * null until loaded) and how the edit session was started (NewFormTypes). A new questionnaire is an
 * active patient form with a new form GUID.
 */
using System;

using Rallato.Persist;
using Rallato.PORep.Questionaire;

namespace Rallato.Questionnaire
{
	public class Questionnaire
	{
		private QFormRecord m_QRecord;
		private EntityCollection m_QuestionRecords;
		private NewQFormTypes m_NewFormTypes;

		public Questionnaire()
		{
			m_QRecord = new QFormRecord();
			m_QRecord.FormGUID = Guid.NewGuid().ToString();
			RespondentType = FormRespondentTypes.Patient;
			ActiveFlag = true;
			VersionDate = DateTime.Now;
		}

		public QFormRecord QRecord
		{
			get { return m_QRecord; }
			set { m_QRecord = value; }
		}

		/// <summary>The form's questions (QQuestionRecord) in form order; null until loaded.</summary>
		public EntityCollection QuestionRecords
		{
			get { return m_QuestionRecords; }
			set { m_QuestionRecords = value; }
		}

		/// <summary>0 until the form is saved.</summary>
		public int UniqueID
		{
			get { return m_QRecord.FormUniqueID; }
		}

		/// <summary>The form family shared by all its versions.</summary>
		public int FormID
		{
			get { return m_QRecord.FormID; }
		}

		public string Name
		{
			get { return m_QRecord.FormName; }
			set { m_QRecord.FormName = value; }
		}

		public int Category
		{
			get { return m_QRecord.CategoryID; }
			set { m_QRecord.CategoryID = (short)value; }
		}

		public FormRespondentTypes RespondentType
		{
			get { return (FormRespondentTypes)m_QRecord.RespondentType; }
			set { m_QRecord.RespondentType = (short)value; }
		}

		public bool ActiveFlag
		{
			get { return m_QRecord.ActiveString == "Y"; }
			set { m_QRecord.ActiveString = value ? "Y" : "N"; }
		}

		public DateTime VersionDate
		{
			get { return m_QRecord.VersionDate; }
			set { m_QRecord.VersionDate = value; }
		}

		public int VersionNumber
		{
			get { return m_QRecord.FormVersion; }
			set { m_QRecord.FormVersion = value; }
		}

		public NewQFormTypes NewFormTypes
		{
			get { return m_NewFormTypes; }
			set { m_NewFormTypes = value; }
		}

		public bool PatientSignatureFlag
		{
			get { return m_QRecord.PatientSignature; }
			set { m_QRecord.PatientSignature = value; }
		}

		public bool ProviderSignatureFlag
		{
			get { return m_QRecord.ProviderSignature; }
			set { m_QRecord.ProviderSignature = value; }
		}

		public bool WitnessSignatureFlag
		{
			get { return m_QRecord.WitnessSignature; }
			set { m_QRecord.WitnessSignature = value; }
		}

		public bool PracticeInfoFlag
		{
			get { return m_QRecord.PracticeInfo; }
			set { m_QRecord.PracticeInfo = value; }
		}

		public bool HasResponses
		{
			get { return m_QRecord.HasResponses; }
			set { m_QRecord.HasResponses = value; }
		}

		public bool HasSignature
		{
			get { return m_QRecord.HasSignature; }
			set { m_QRecord.HasSignature = value; }
		}

		public bool InstalledDefault
		{
			get { return m_QRecord.InstalledDefault; }
			set { m_QRecord.InstalledDefault = value; }
		}

		/// <summary>Months an answer set stays current; 0 = never expires.</summary>
		public short ExpirationTimeSpan
		{
			get { return m_QRecord.ExpirationTimeSpan; }
			set { m_QRecord.ExpirationTimeSpan = value; }
		}
	}
}
