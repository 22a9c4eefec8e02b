/*
 * Loads, assembles and stores one questionnaire form. The manager holds a Questionnaire whose form
 * record is set by ID or by object, and QuestionsList and GetFormQuestionRecords read its
 * questions in link-table order. LoadQuestionnaireData wraps those questions and the practice
 * details into a QuestionnaireData, which is cached until the form changes and rendered by
 * GetQuestionnaireXml. SaveQuestionnaire inserts a new form or updates an existing one and
 * rewrites the question order, and CopyQuestionnaire builds a new form from an old one's settings
 * and questions. The nested Worker walks every form on a background thread to refresh the type 26
 * question with GetMedAlerts text.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

using System.Drawing.Imaging;

using Rallato.Shared.Forms;
using Rallato.Persist;
using Rallato.Persist.Core;
using Rallato.PORep.Questionaire;
using Rallato.POAssist;
using Rallato.POAssist.Masks;

namespace Rallato.Questionnaire
{
	public class QuestionnaireManager
	{
        // ================= MEMBERS =======================
		private Questionnaire m_Questionnaire;
		private bool m_ValidQuestionnaire;
		/// <summary>
		/// Cached built data; null means the next CurrentQData or GetQuestionnaireXml call rebuilds
		/// it from the database.
		/// </summary>
		private QuestionnaireData m_QData;
	    
		/// <summary>
		/// Static, so the style, web address and email held here are shared by every manager in the
		/// process and picked up by each later build.
		/// </summary>
		public static QFormProperties m_FormProperties = new QFormProperties();
        /// <summary>
        /// Passed into QuestionnaireData when it is built; change it before the data is loaded,
        /// since a cached build keeps the value it was made with.
        /// </summary>
        private bool m_includeQuestionDefaults = true;

        // ================= PROPERTIES ===================

		public Questionnaire CurrentQ
		{
			get{ return m_Questionnaire;}
			set{ m_Questionnaire = value;}
		}

		public bool ValidQuestionnaire 
		{
			get{ return m_ValidQuestionnaire; }
			set{ m_ValidQuestionnaire = value; }
		}

		public FormRespondentTypes RespondentType
		{
			get { return m_Questionnaire.RespondentType; }
		}

		public bool QHasQuestions
		{
			// Looks only at the in-memory QuestionRecords list; it gates the question and link
			// writes in SaveQuestionnaire and CreateFormQuestionLinkRecords.
			get{ if(m_Questionnaire.QuestionRecords!=null && m_Questionnaire.QuestionRecords.Count>0) return true; else return false; }
		}

		public bool FormIncludesSignatures
		{
			get 
			{  
				return (m_Questionnaire.PatientSignatureFlag || m_Questionnaire.ProviderSignatureFlag || m_Questionnaire.WitnessSignatureFlag);
			}
		}

		public QuestionnaireData CurrentQData
		{
			get 
			{  
				if(m_QData==null) 
					m_QData = LoadQuestionnaireData();
				return m_QData; 
			}
		}

		/// <summary>
		/// Builds a fresh QuestionnaireData on every read without touching the cache, so edits made
		/// through AddPracticeInfo on CurrentQData are not in it.
		/// </summary>
		public QuestionnaireData NewQData
		{
			get 
			{  
				return LoadQuestionnaireData();
			}
		}

        public bool IncludeQuestionDefaults
        {
            get { return m_includeQuestionDefaults; }
            set { m_includeQuestionDefaults = value; }
        }

		// ==============================================
		public QuestionnaireManager()
		{
			m_Questionnaire = new Questionnaire();
		}

		/// <summary>
		/// Replacing the form record also clears the cached data through LoadQuestionnaire, so the
		/// next CurrentQData reflects the new form.
		/// </summary>
		public void SetQuestionnaireByFormID(int FormUniqueID)
		{
            m_Questionnaire.QRecord = new QFormRecord(FormUniqueID);
			LoadQuestionnaire();
		}

		public void SetQuestionnaireByObject(QFormRecord qFormRecord)
		{
			m_Questionnaire.QRecord = qFormRecord;
			m_Questionnaire.QuestionRecords = null;
            LoadQuestionnaire();
		}

		// --------------------- Load QuestionnaireData ------------------------
		private QuestionnaireData LoadQuestionnaireData() 
		{
			
            // QRecord must already be set, since its FormGUID is read on the next line.
            QuestionnaireData qData = new QuestionnaireData(m_Questionnaire.UniqueID, m_Questionnaire.Name, m_Questionnaire.RespondentType, m_includeQuestionDefaults);
			qData.FormGuid = m_Questionnaire.QRecord.FormGUID;

			// When the practice flag is off, the contact fields are cleared but Style is still
			// taken from the shared form properties.
			if(CurrentQ.PracticeInfoFlag)
				AddGeneralInfo(qData);
			else
				ClearGeneralInfo(qData);
			
			// ################ begin add questions
			foreach(QuestionManager q in QuestionsList())
			{
					// Questions are added in the order QuestionsList yields them, which follows
					// the form's link-table order.
					qData.AddQuestion(q);
			}
			
			return qData;
		}

		private void AddGeneralInfo(QuestionnaireData qData)
		{
			Practice practice = RallatoSysCache.Practice;
			
			GeneralInfo generalInfo = qData.GeneralInfo;

			generalInfo.Doctor  = practice.Title;
            generalInfo.Street1 = practice.Street;
            generalInfo.Street2 = practice.Street2;
            generalInfo.City    = practice.City;
            generalInfo.State   = practice.State;
            generalInfo.Zip     = practice.ZipCode;
			generalInfo.Phone   = practice.Phone;
			// Style, website and email come from the static form properties, not from the practice
			// record.
			generalInfo.Style   = m_FormProperties.Style;
			generalInfo.Website = m_FormProperties.WebAddress;
			generalInfo.Email   = m_FormProperties.Email;
		}

		private void ClearGeneralInfo(QuestionnaireData qData)
		{
			GeneralInfo generalInfo = qData.GeneralInfo;
			generalInfo.Clear();
			generalInfo.Style = m_FormProperties.Style;
		}

        /// <summary>
        /// Edits the cached data, loading it first if needed; a later LoadQuestionnaire discards
        /// these values unless they are also in the shared form properties.
        /// </summary>
        public void AddPracticeInfo(string style, string webaddress, string email)
        {
            GeneralInfo generalInfo = CurrentQData.GeneralInfo;
            generalInfo.Style = style;
            generalInfo.Website = webaddress;
            generalInfo.Email = email;
        }

		// --------------------- END Load QuestionnaireData ------------------------


		// -------------------------------------------------------------
		public string GetQuestionnaireXml() 
		{
			// Uses the same cache as CurrentQData, so the XML keeps any AddPracticeInfo edits
			// until the next LoadQuestionnaire.
			if(m_QData==null)
				m_QData = LoadQuestionnaireData();
			return m_QData.GetXml();
		}

		public void IncrementToNextVersion()
		{
			CurrentQ.VersionNumber++; 			
		}
		// --------------------- Create/Save Questionnaire ------------------------

		
		public void LoadQuestionnaire() 
		{
            m_QData = null; // setting this to null causes CurrentQData to force a load, without the data loss risk of changing member refs.
		}

		/// <summary>
		/// Runs lazily: the database is queried when enumeration starts, and each new enumeration
		/// queries again and wraps every record in a new QuestionManager.
		/// </summary>
		public IEnumerable<QuestionManager> QuestionsList()
		{
            EntityCollection eCol = GetFormQuestionRecords();
            foreach(QQuestionRecord qRecord in eCol)
            {
                QuestionManager q = new QuestionManager();
                q.SetQuestionObject(qRecord);
                yield return q;
            }
		}

        public EntityCollection GetFormQuestionRecords()
        {
            Manager manager = new Manager();
            Connection connection = manager.CreateConnection();
            
            //Use the form/question link table to retrieve a list sorted by the question order
            EntityCollection results = QFormQuestionLinkRecord.LoadByFormUID(connection, m_Questionnaire.UniqueID);
            // Stays null until the first match, so the first load becomes the collection that
            // later loads are appended to.
            EntityCollection ResultsCollection = null; 

            // For each position 0 through count-1, scans every link and loads the questions whose
            // QuestionOrder equals that position. For example, links with orders 2, 0, 1 yield
            // questions in the order 0, 1, 2. A link whose order is negative or at least the link
            // count is never loaded, and two links sharing an order both load, in link-table
            // order.
            for(int i = 0; i < results.Count; i++)
            {
                foreach(QFormQuestionLinkRecord r in results)
                {
                    if(i == r.QuestionOrder)
                    {
                        if(ResultsCollection == null)
                            ResultsCollection = QQuestionRecord.LoadByQuestionId(connection, r.QuestionUniqueID);
                        else
                            ResultsCollection.Append(QQuestionRecord.LoadByQuestionId(connection, r.QuestionUniqueID));
                    }
                }
            }

            // With no matching links, the result is loaded for question ID 0 so callers get a
            // collection rather than null.
            if (ResultsCollection == null)
                ResultsCollection = QQuestionRecord.LoadByQuestionId(connection, 0);

            return ResultsCollection;
        }

        /// <summary>
        /// A new form (UniqueID 0) is only inserted, and the method returns without writing
        /// questions or links. An existing form is updated, then every in-memory question record is
        /// updated and its link gets its list position as QuestionOrder. A negative UniqueID does
        /// nothing and returns false, and the returned value reflects only the form update.
        /// </summary>
        public bool SaveQuestionnaire()
        {
            bool saveSuccess = false;
            if(m_Questionnaire.UniqueID == 0)
            {
                return AddQuestionnaireToDB();
            }
            else if(m_Questionnaire.UniqueID > 0)
            {
                saveSuccess = UpdateQuestionnaireToDB();

                if(QHasQuestions == true)
                {
                    short questionNumber = 0;
                    foreach(QQuestionRecord q in m_Questionnaire.QuestionRecords)
                    {
                        q.Update();
                        
                        // Finds links by question only and takes the first one; a question with no
                        // link gets a new link to this form at the current position.
                        EntityCollection fql = QFormQuestionLinkRecord.LoadByQuestionUID(null, q.QuestionUniqueID);
                        if(fql.Count > 0)
                        {
                            QFormQuestionLinkRecord fqlr = (QFormQuestionLinkRecord) fql[0];
                            fqlr.QuestionOrder = questionNumber;
                            fqlr.Update();
                        }
                        else
                        {
                            QFormQuestionLinkRecord fqlr = new QFormQuestionLinkRecord();
                            fqlr.FormUniqueID = m_Questionnaire.UniqueID;
                            fqlr.QuestionUniqueID = q.QuestionUniqueID;
                            fqlr.QuestionOrder = questionNumber;
                            fqlr.Save();
                        }
                        questionNumber++;
                    }
                }
            }
            return saveSuccess;
        }

        public bool DeleteQuestionnaire()
        {
            return DeleteQuestionnaireFromDB();
        }

        public void SetOrderOfQuestionsOnForm()
        {}

        public bool DoesQuestionnaireHaveResponses()
        {
            bool doesQuestionnaireHaveResponses = false;

            EntityCollection results = QResponseSetRecord.LoadByFormUID(null, m_Questionnaire.UniqueID);
            doesQuestionnaireHaveResponses = (results.Count > 0 ? true : false);

            return doesQuestionnaireHaveResponses;
        }

        /// <summary>
        /// Saves one new link for each in-memory question, numbered from zero in list order and
        /// using QuestionID; it returns the result of the last save, or false when there are no
        /// questions.
        /// </summary>
        public bool CreateFormQuestionLinkRecords()
        {
            bool saveSuccess = false;
            int currentOrder = 0; // form question link record

            if(QHasQuestions == true)
            {
                foreach(QQuestionRecord q in m_Questionnaire.QuestionRecords)
                {
                    QFormQuestionLinkRecord fql = new QFormQuestionLinkRecord();
                    fql.QuestionUniqueID = q.QuestionID;
                    fql.FormUniqueID = m_Questionnaire.UniqueID;
                    fql.QuestionOrder = (short)currentOrder;
                    currentOrder += 1;
                    saveSuccess = fql.Save();
                }
            }

            return saveSuccess;
        }

        /// <summary>
        /// Increments a trailing number in parentheses and otherwise appends (2). It parses the
        /// text between the last '(' and the final character: "Intake(3)" gives "Intake(4)",
        /// "Intake" gives "Intake(2)", and "Intake(new)" fails to parse and becomes
        /// "Intake(new)(2)". A '(' at index 0 is treated as absent.
        /// </summary>
        public static string GetNextFileName(string fileName)
        {
            string newName = null;

            int openParenIndex = fileName.LastIndexOf("(");
            if(openParenIndex > 0)
            {
                try
                {
                    newName = fileName.Substring(0, openParenIndex);

                    string number = fileName.Substring(openParenIndex + 1, fileName.Length - (openParenIndex + 2));
                    int num = 0;
                    num = Int32.Parse(number);
                    num = num + 1;
                    newName = newName + "(" + num + ")";
                }
                catch
                {
                    newName = fileName + "(2)";
                }
            }
            else
            {
                newName = fileName + "(2)";
            }

            return newName;
        }

        /// <summary>
        /// Goes through SaveQuestionnaire, so for a stored form it also rewrites the question order
        /// from the in-memory question list.
        /// </summary>
        public static void SetQuestionnaireToInactive(QuestionnaireManager QManager)
        {
            QManager.CurrentQ.ActiveFlag = false;
            QManager.SaveQuestionnaire();          
        }

        /// <summary>
        /// Saves the new form first, then copies each source question as a new record and saves the
        /// form again. Once the first save has given the form a UniqueID, that second save takes
        /// the update path and writes the link records in list order. The source manager's
        /// QuestionRecords is replaced by a fresh database load along the way.
        /// </summary>
        public static QuestionnaireManager CopyQuestionnaire(QuestionnaireManager QManager, string formName, int formCategory, NewQFormTypes type)
        {
            QuestionnaireManager newQManager = new QuestionnaireManager();
            newQManager.CurrentQ.NewFormTypes = type;
            newQManager.CurrentQ.Name = formName;
            newQManager.CurrentQ.ActiveFlag = true;
            newQManager.CurrentQ.VersionDate = DateTime.Now;
            // The copy restarts at version 0 with no responses or signature; only the signature,
            // practice-info, respondent and expiration settings carry over from the source.
            newQManager.CurrentQ.VersionNumber = 0;
            newQManager.CurrentQ.Category = formCategory;
            if (type != NewQFormTypes.ShallowCopy) newQManager.CurrentQ.QRecord.FormID = QManager.CurrentQ.FormID; // a new version stays in the form's family
            newQManager.CurrentQ.HasResponses = false;
            newQManager.CurrentQ.HasSignature = false;
            newQManager.CurrentQ.InstalledDefault = false;
            newQManager.CurrentQ.PatientSignatureFlag = QManager.CurrentQ.PatientSignatureFlag;
            newQManager.CurrentQ.PracticeInfoFlag = QManager.CurrentQ.PracticeInfoFlag;
            newQManager.CurrentQ.ProviderSignatureFlag = QManager.CurrentQ.ProviderSignatureFlag;
            newQManager.CurrentQ.RespondentType = QManager.CurrentQ.RespondentType;
            newQManager.CurrentQ.WitnessSignatureFlag = QManager.CurrentQ.WitnessSignatureFlag;
            newQManager.CurrentQ.ExpirationTimeSpan = QManager.CurrentQ.ExpirationTimeSpan;
            newQManager.SaveQuestionnaire();

            QManager.CurrentQ.QuestionRecords = QManager.GetFormQuestionRecords();

            
            foreach(QQuestionRecord q in QManager.CurrentQ.QuestionRecords)
            {
                QuestionManager newQ = new QuestionManager();
                // Questions of type 0x1a (26, the type the worker refreshes) take the current
                // GetMedAlerts text instead of the source's default.
                if(q.QuestionType == 0x1a)
                    newQ.QuestionRecord.DefaultResponseText = QuestionnaireData.GetMedAlerts();
                else
                    newQ.QuestionRecord.DefaultResponseText = q.DefaultResponseText;

                newQ.QuestionRecord.QuestionType = q.QuestionType;
                newQ.QuestionRecord.QuestionText = q.QuestionText;
                newQ.QuestionRecord.isRequired = q.isRequired;
                newQ.QuestionRecord.isUsedToUpdatePatientInfo = q.isUsedToUpdatePatientInfo;
                newQ.QuestionRecord.DefaultResponseNumber = q.DefaultResponseNumber;
                newQ.QuestionRecord.DefaultResponseBool = q.DefaultResponseBool;
                newQ.QuestionRecord.DefaultResponseDate = q.DefaultResponseDate;
                // Both IDs are reset to zero so the copy carries none of the source question's
                // identity.
                newQ.QuestionRecord.QuestionID = 0;
                newQ.QuestionRecord.QuestionUniqueID = 0;
                newQ.QuestionRecord.VersionDate = DateTime.Now;

                newQ.SetQuestionObject(newQ.QuestionRecord);
                newQ.SaveQuestion();

                // Filled on the first question from the new form's own stored questions, so the
                // copied questions are appended after any records it already has.
                if(newQManager.CurrentQ.QuestionRecords == null)
                    newQManager.CurrentQ.QuestionRecords = newQManager.GetFormQuestionRecords();
                
                newQManager.CurrentQ.QuestionRecords.Add(newQ.FormQuestion.QuestionRecord);
            }
            newQManager.SaveQuestionnaire();

            return newQManager;
        }
        // --------------------- END Create/Save Questionnaire ------------------------



		// --------------------- DATABASE METHODS ------------------------
		private bool AddQuestionnaireToDB() 
		{
			bool saveSuccess = m_Questionnaire.QRecord.Save();
			return saveSuccess;
		}


		private bool UpdateQuestionnaireToDB()
		{
			if (m_Questionnaire.QRecord.FormID == 0) m_Questionnaire.QRecord.FormID = m_Questionnaire.UniqueID; // a form's first version starts its family
			bool updateSuccess = m_Questionnaire.QRecord.Update();
			return updateSuccess;
		}

        private bool DeleteQuestionnaireFromDB()
        {
            bool deleteSuccess = m_Questionnaire.QRecord.Delete();
            return deleteSuccess;
        }

        #region Add Medical History Question to all forms - December 2008

        /// <summary>
        /// Blocks the caller: StartWorking shows a modal wait dialog until the background pass
        /// finishes.
        /// </summary>
        public static void UpdateQuestionnairesWithMedicalAlertQuestions()
        {
            Worker w = new Worker();
            w.StartWorking();            
        }
        
        public class Worker
        {
            #region Members

            PleaseWaitForm pwForm;

            #endregion

            #region Worker Thread
            /// <summary>
            /// RunWorkerAsync starts bw_DoWork on a thread-pool thread, and ShowDialog then holds
            /// the UI thread in a modal loop until the completed handler closes the dialog.
            /// Exceptions thrown while setting up or showing the dialog are swallowed.
            /// </summary>
            public  void StartWorking()
            {
                try 
                {

                    BackgroundWorker aWorker = new BackgroundWorker();

                    aWorker.DoWork += new DoWorkEventHandler(bw_DoWork);
                    aWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

                    pwForm = new PleaseWaitForm("Practice Definitions", "Updating Questionnaires, Please Wait. . .");

                    aWorker.RunWorkerAsync();
                    pwForm.ShowDialog();
                    pwForm.Dispose();
                }
                catch (Exception)
                {
                }
            }

            void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                // An exception from bw_DoWork arrives here as e.Error and is shown before the
                // dialog closes; the dialog is closed in both cases so StartWorking can return.
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message);
                    pwForm.Close();
                    return;
                }
                pwForm.Close();
            }

            void bw_DoWork(object sender, DoWorkEventArgs e)
            {
                Cursor  Old;
                // Save the current cursor state
                Old = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                    

                // For each active form, only the first question of response type 26 is handled,
                // and then the loop breaks. A form that already has response sets is marked
                // inactive and stays stored, and it is copied as a new version named by
                // GetNextFileName. Otherwise the question gets the current GetMedAlerts text and
                // the form is saved in place with a fresh version date.
                EntityCollection qForms = QFormRecord.LoadAll();
                foreach(QFormRecord q in qForms)
                {
                    QuestionnaireManager QManager = new QuestionnaireManager();
                    QManager.SetQuestionnaireByFormID(q.FormUniqueID);

                    if(QManager.CurrentQ.ActiveFlag)
                    {
                        foreach (QuestionManager qmm in QManager.QuestionsList())
                        {
                            if (qmm.ResponseType == 26)
                            {
                                EntityCollection rs = QResponseSetRecord.LoadByFormUID(null, QManager.CurrentQ.UniqueID);
                                if (rs.Count > 0)
                                {
                                    SetQuestionnaireToInactive(QManager);
                                    QuestionnaireManager.CopyQuestionnaire(QManager, GetNextFileName(QManager.CurrentQ.Name), QManager.CurrentQ.Category, NewQFormTypes.EditNewVersion);
                                    break;
                                }
                                else
                                {
                                    QManager.CurrentQ.VersionDate = DateTime.Now;
                                    QManager.CurrentQ.NewFormTypes = NewQFormTypes.EditSameVersion;
                                    qmm.StringResponse = QuestionnaireData.GetMedAlerts();
                                    qmm.SaveQuestion();
                                    // QuestionRecords is loaded before saving so that
                                    // SaveQuestionnaire rewrites every question and its link
                                    // order, not just this one.
                                    QManager.CurrentQ.QuestionRecords = QManager.GetFormQuestionRecords();
                                    QManager.SaveQuestionnaire();                                                   
                                    break;
                                }
                            }
                        }
                    }
                }

                Cursor.Current = Old;               
            }

            #endregion
        }

        #endregion
        // --------------------- END DATABASE METHODS ------------------------
	}
}
