/*
 * One filled-in questionnaire (a QResponseSetRecord) with its form: OpenExistingResponseSet builds
 * the form's questions and feeds them the stored answers; OpenDefaultsByPatient builds the same
 * questions filled from a patient's family file instead, the baseline the answers are compared with.
 */
using Rallato.POAssist;
using Rallato.PORep.Questionaire;

namespace Rallato.Questionnaire
{
	public class QResponseSetManager
	{
		private QuestionnaireManager m_QManager;
		private QuestionnaireData m_CurrentQData;
		private QResponseSetRecord m_ResponseSet;

		public QuestionnaireManager QManager
		{
			get { return m_QManager; }
		}

		public QuestionnaireData CurrentQData
		{
			get { return m_CurrentQData; }
		}

		public QResponseSetRecord ResponseSet
		{
			get { return m_ResponseSet; }
		}

		public string FormName
		{
			get { return (m_QManager == null) ? null : m_QManager.CurrentQ.Name; }
		}

		/// <summary>
		/// Keeps <paramref name="responseSet"/> itself (it may hold the edit lock), loads its form and
		/// builds the form's questions with every stored answer of the set.
		/// </summary>
		public void OpenExistingResponseSet(QResponseSetRecord responseSet)
		{
			m_ResponseSet = responseSet;
			m_QManager = new QuestionnaireManager();
			m_QManager.SetQuestionnaireByFormID(responseSet.FormUniqueID);

			m_CurrentQData = NewData(m_QManager);
			foreach (QResponseRecord row in QResponseRecord.LoadByResponseSetUID(null, responseSet.ResponseSetUniqueID))
			{
				QResponseManager response = new QResponseManager();
				response.ResponseSetUniqueID = row.ResponseSetUniqueID;
				response.QuestionUniqueID = row.QuestionUniqueID;
				response.ResponseType = row.ResponseType;
				response.ResponseText = row.ResponseText;
				m_CurrentQData.AddResponse(response);
			}
			m_CurrentQData.RespSetUniqueID = responseSet.ResponseSetUniqueID;
			m_CurrentQData.PatientID = responseSet.PatientID;
			m_CurrentQData.ResponseDate = responseSet.ResponseDate;
		}

		/// <summary>
		/// Builds a fresh copy of <paramref name="qManager"/>'s questions filled from the patient's
		/// family file; <paramref name="overrideMedicalAlerts"/> takes the alert list from the
		/// current definitions.
		/// </summary>
		public void OpenDefaultsByPatient(QuestionnaireManager qManager, Patient patient, bool overrideMedicalAlerts)
		{
			m_QManager = qManager;
			m_CurrentQData = NewData(qManager);
			if (overrideMedicalAlerts)
				m_CurrentQData.OverrideMedicalAlerts = true;
			m_CurrentQData.AddInfo(patient);
		}

		/// <summary>The form's questions in form order, without default answers.</summary>
		private static QuestionnaireData NewData(QuestionnaireManager qManager)
		{
			Questionnaire q = qManager.CurrentQ;
			QuestionnaireData qData = new QuestionnaireData(q.UniqueID, q.Name, q.RespondentType, false);
			qData.FormGuid = q.QRecord.FormGUID;
			foreach (QuestionManager question in qManager.QuestionsList())
				qData.AddQuestion(question);
			return qData;
		}
	}
}
