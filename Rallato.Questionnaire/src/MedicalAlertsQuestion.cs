/*
 * Holds the practice's medical alerts as ResponseData entries, each with an item id and a selected
 * flag, and records which alerts apply to a patient. The alert list comes from a separator-joined
 * string of text[id] entries, through AddData or, when the questionnaire overrides alerts, through
 * AddInfo; ReadXml instead reads it from response elements. Selection comes from AddResponse,
 * using stored string ids, or from AddInfo, using the patient's integer ids, and only ever turns
 * flags on. ResponseList sends back one row listing the selected ids. MarkChanges compares by item
 * id against another alerts question.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Rallato.Questionnaire
{
    public class MedicalAlertsQuestion : IQuestionData
    {
        //Pointer back to the QuestionnaireData object that generated this question.
        private QuestionnaireData m_QData;
        
        //Flag that is specific for determining if this question has Alert changes.
        private bool m_HasMedicalAlertsChanged;
        /// <summary>
        /// QuestionnaireProperty for public access of internal value
        /// </summary>
        public bool HasMedicalAlertsChanged
        {
            // Set only inside MarkChanges and MarkMedicalAlertChanges and never cleared, so once
            // true it stays true for this object. A difference in the selected flag alone does not
            // set it.
            get { return m_HasMedicalAlertsChanged;}
        }

        /*********************************
         * COPIED from IQuestionData
         * *******************************/
        //the type of the question
        private eQuestionTypes m_QuestionType;

        /// <summary>
        /// QuestionnaireProperty for public access of internal value
        /// </summary>
        public eQuestionTypes QuestionType
        {
            get { return m_QuestionType; }
            set { m_QuestionType = value; }
        }

        //Unique ID to identify this question from the PO.
        private int m_UniqueID;

        /// <summary>
        /// QuestionnaireProperty for public access of internal value
        /// </summary>
        public int UniqueID
        {
            get { return m_UniqueID; }
            set { m_UniqueID = value; }
        }

        // is an answer to this question required
        private bool m_IsRequired;

        /// <summary>
        /// QuestionnaireProperty for public access of internal value
        /// </summary>
        public bool IsRequired
        {
            get { return m_IsRequired; }
            set { m_IsRequired = value; }
        }

        //Is used to fill the Patient Info Field on the form.
        private bool m_IsUsedAsPatientInfo;

        /// <summary>
        /// QuestionnaireProperty for public access of internal value
        /// </summary>
        public bool IsUsedAsPatientInfo
        {
            get { return m_IsUsedAsPatientInfo; }
            set { m_IsUsedAsPatientInfo = value; }
        }


        /*********************************
         * COPIED from GeneralQestion
         * *******************************/
        /// <summary>
        /// List of responses to this question
        /// </summary>
        private List<ResponseData> m_Responses;

        /// <summary>
        /// QuestionnaireProperty for public access of internal value
        /// </summary>
        public List<ResponseData> Responses
        {
            get 
            {
                if (m_Responses == null)
                {
                    // The list is created with default capacity on first access, and
                    // AddMedicalAlerts replaces it outright.
                    m_Responses = new List<ResponseData>();
                }
                return m_Responses; 
            }
            set { m_Responses = value; }
        }

        //	has this question been changed
        private bool m_Changed;

        /// <summary>
        /// QuestionnaireProperty for public access of internal value
        /// </summary>
        public bool Changed
        {
            get { return m_Changed; }
            set { m_Changed = value; }
        }

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="type">The type of the question created</param>
        public MedicalAlertsQuestion(eQuestionTypes type, QuestionnaireData qData)
        {
            QuestionType = type;
            m_QData = qData;
        }

        public virtual void AddData(QuestionManager question)
        {
            //Get the identifying information for this question.
            UniqueID = question.QuestionUniqueID;
            IsRequired = question.IsRequired;
            // The QuestionManager's string answer is the alert list itself, so loading a stored
            // question rebuilds all entries and drops any earlier ones.
            AddMedicalAlerts(question.StringResponse);
        }

        //breaks up the response into the list of responses.
        private void AddMedicalAlerts(String strList)
        {
            // This always starts a new list, sized to the old count, so existing entries and their
            // selected flags are discarded even when strList is empty.
            m_Responses = new List<ResponseData>(Responses.Count);
            if (strList != null && strList.Length > 0)
            {
                // Entries are split on the questionnaire's separator, and each one must look like
                // text[id]. For example, "Latex[12]" gives the value "Latex", with "12" passed as
                // the third argument. An entry with no '[' or no ']' after it is skipped.
                string[] strListArray = strList.Split(QuestionnaireData.QUESTION_LIST_SEPERATOR,
                        StringSplitOptions.RemoveEmptyEntries);
                int startChar, endChar;
                foreach (string strAlert in strListArray)
                {
                    try
                    {
                        startChar = strAlert.IndexOf('[');
                        endChar = -1;
                        if (startChar > -1)
                        {
                            endChar = strAlert.IndexOf(']', startChar);
                            if (endChar > -1)
                            {
                                Responses.Add(new ResponseData(QuestionnaireData.RESPONSE_ELEMENT_TEXT, 
                                        strAlert.Substring(0, startChar),
                                        strAlert.Substring(startChar + 1, endChar - startChar - 1), (short)ePatientResponseTypes.medalerts));
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // A malformed entry is logged to the console, and parsing carries on with
                        // the next one.
                        System.Console.Out.WriteLine("QuestionnaireData: Error getting Medical Alerts: " + ex.Message);
                    }
                }
            }
        }

        public virtual QuestionManager MakeNewQuestion()
        {
            QuestionManager question = new QuestionManager();
            question.ResponseType = (short) QuestionType;
            question.IsRequired = this.IsRequired;
            question.VersionDate = DateTime.Now;
            
            question.BoolResponse = false;
            question.NumberResponse = 0;
            // The string answer comes from QuestionnaireData.GetMedAlerts(), the same text that
            // AddInfo feeds to AddMedicalAlerts, so a saved question can be rebuilt through
            // AddData.
            question.StringResponse = QuestionnaireData.GetMedAlerts();
            
            return question;
        }

        /// <summary>
        /// Reads only response elements. For each one, the selected attribute goes through
        /// ParseSelected, the item id is kept as text, and the element text is stored untrimmed.
        /// Entries are appended to the existing list. The loop advances with ReadElementString on
        /// matching elements and with Read elsewhere, and it ends when Read returns false.
        /// </summary>
        public virtual void ReadXml(XmlReader xmlReader)
        {
            xmlReader.Read();		//MOVE PAST - encounter start tag
			bool notAtEndTag = xmlReader.Read();
            while(notAtEndTag)
            {
				if (xmlReader.NodeType == XmlNodeType.Element && QuestionnaireData.RESPONSE_ELEMENT_TEXT.Equals(xmlReader.Name))
                {
                    string respItemId = null;
                    bool? respSelected = null;
                    while (xmlReader.MoveToNextAttribute())
                    {
                        if (ResponseData.ATTRIB_SELECTED_TEXT.Equals(xmlReader.Name))
                        {
                            respSelected = QuestionnaireData.ParseSelected(xmlReader.Value);
                        }
                        else if (ResponseData.ATTRIB_ITEM_ID_TEXT.Equals(xmlReader.Name))
                        {
                            respItemId = xmlReader.Value;
                        }
                    }
                    Responses.Add(new ResponseData(QuestionnaireData.RESPONSE_ELEMENT_TEXT, xmlReader.ReadElementString(), null, respSelected, false, respItemId, (short)ePatientResponseTypes.medalerts));
                }
                else
                {
                    notAtEndTag = xmlReader.Read();
                }
            }
        }

		/// <summary>
		/// Marks every entry whose item id appears in the stored response's id list. Entries that
		/// are not listed keep their current flag, so this can add selections but never clear them.
		/// </summary>
		public void AddResponse(QResponseManager response)
		{
            List<String> respIds = response.ResponseList;
			foreach(ResponseData rd in Responses)
			{
                if (respIds.Contains(rd.ItemID))
                {
                    rd.Selected = true;
                }
            }
		}

        public void WriteXml(XmlWriter xmlWriter)
        {
            WriteXml(xmlWriter, false);
        }
        public void WriteXml(XmlWriter xmlWriter, bool ignoreRequiredFields)
        {
            xmlWriter.WriteStartElement(QuestionType.ToString("G"));
            xmlWriter.WriteAttributeString(QuestionnaireData.TYPE_ATTRIB_TEXT, QuestionType.ToString("D"));
            xmlWriter.WriteAttributeString(QuestionnaireData.QUESTION_ID_ATTRIB_TEXT, UniqueID.ToString());
            if (!ignoreRequiredFields)
            {
                xmlWriter.WriteAttributeString(QuestionnaireData.QUESTION_REQUIRED_ATTRIB_TEXT, IsRequired.ToString());
            }

            // Unlike the patient question, the responses are wrapped in a response list element
            // inside the question element.
            xmlWriter.WriteStartElement(QuestionnaireData.RESPONSE_LIST_ELEMENT_TEXT);
            //write out the responses
            foreach (ResponseData rd in Responses)
            {
                rd.WriteXml(xmlWriter);
            }
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();
        }

        public virtual string GetXmlString()
        {
            return GetXmlString(false);
        }

        public virtual string GetXmlString(bool ignoreRequiredFields)
        {
            StringBuilder bldr = new StringBuilder();
            XmlWriter xmlWriter = XmlWriter.Create(bldr);

            //needed for obvious reasons...
            QuestionnaireData.WriteHeader(xmlWriter, m_QData, null);

            WriteXml(xmlWriter, ignoreRequiredFields);

            //add in the footer of the document
            QuestionnaireData.WriteFooter(xmlWriter);
            //now close the document.
            xmlWriter.Close();

            //return the whole string!!!
            return bldr.ToString();
        }

        /// <summary>
        /// When OverrideMedicalAlerts is set, the entries are first rebuilt from the current alert
        /// list, which drops any loaded selections. Each entry whose item id parses to one of the
        /// patient's alert ids is then selected. Entries with non-numeric ids fail int.Parse and
        /// are left unselected.
        /// </summary>
        public void AddInfo(Rallato.POAssist.Patient patient)
        {
            //Now at this point we need to test the question and replace any responses that need to be...
            if (m_QData.OverrideMedicalAlerts)
            {
                AddMedicalAlerts(QuestionnaireData.GetMedAlerts());
            }
            //If this is the same database then we want to make sure to flag these items as selected.
            int[] respIntIds = patient.MedicalAlertIDList;
            if (respIntIds != null)
            {
                List<Int32> respUniqueIds = new List<Int32>(patient.MedicalAlertIDList);
                if (respUniqueIds != null)
                {
                    foreach (ResponseData rd in Responses)
                    {
                        try
                        {
                            if (respUniqueIds.Contains(int.Parse(rd.ItemID)))
                            {
                                rd.Selected = true;
                            }
                        }
                        catch (System.Exception) { /*Do nothing*/ }
                    }
                }
            }
        }

        public virtual void MarkChanges(IQuestionData other)
        {
            MarkChanges(other, true);
        }

        public virtual void MarkChanges(IQuestionData other, bool includeSkipAbleValues)
        {
            // No QuestionType check is made here. Any question that is not a medical alerts
            // question counts as a full change and sets both flags.
            if (other is MedicalAlertsQuestion)
            {
                MedicalAlertsQuestion malt = (MedicalAlertsQuestion)other;
                Changed = MarkMedicalAlertChanges(malt.Responses);
            }
            else
            {
                Changed = true;
                m_HasMedicalAlertsChanged = true;
            }
        }

        //The other side may use different ID numbers then our system, so the potential to re-enter items is introduced.  
        //Therefore we are going to sort each list and compare the two lists in 
        //This should be done in the light of the fact that the 2 lists are NOT required to be the same length.
        public bool MarkMedicalAlertChanges(List<ResponseData> otherResponses)
        {
            // Walks both lists in item id order, like a merge. A matching id whose text differs
            // marks our entry changed and sets HasMedicalAlertsChanged. A matching id whose
            // selected flag alone differs marks only the entry's Changed. An id found only in our
            // list is also marked changed, and ids found only in the other list are passed over.
            // The result is true if any of our entries was marked.
            bool changeFound = false;

            //el sorto!
            Responses.Sort(delegate(ResponseData rd1, ResponseData rd2)
                            {
                                // Ids are compared as strings, so "10" sorts before "9"; the sort
                                // and the walk both use string order, so they agree.
                                return Comparer<string>.Default.Compare(rd1.ItemID, rd2.ItemID);
                            });
            otherResponses.Sort(delegate(ResponseData rd1, ResponseData rd2)
                            {
                                return Comparer<string>.Default.Compare(rd1.ItemID, rd2.ItemID);
                            });
            //At this point the lists should be sorted and we should be able to iterate through them and mark changes
            Queue<ResponseData> checkedData = new Queue<ResponseData>(Responses);
            Queue<ResponseData> compData = new Queue<ResponseData>(otherResponses);
            ResponseData checkedRD = null;
            ResponseData compRD = null;

            try
            {
                // The walk holds one current item from each side and stops once either side has
                // neither a queued nor a held item left.
                while ((checkedData.Count > 0 || checkedRD != null) && (compData.Count > 0 || compRD != null))
                {
                    if (checkedRD == null)
                    {
                        checkedRD = checkedData.Dequeue();
                    }
                    if (compRD == null)
                    {
                        compRD = compData.Dequeue();
                    }

                    if (String.Compare(checkedRD.ItemID, compRD.ItemID) == 0)
                    {
                        //Pull the next two items to compare.
                        if (!checkedRD.Value.Equals(compRD.Value))
                        {
                            m_HasMedicalAlertsChanged = true;
                            checkedRD.Changed = true;
                            changeFound = true;
                        }
                        else if (checkedRD.Selected.GetValueOrDefault(false) != compRD.Selected.GetValueOrDefault(false))
                        {
                            checkedRD.Changed = true;
                            changeFound = true;
                        }
                        compRD = null;
                        checkedRD = null;
                    }
                    else if (String.Compare(checkedRD.ItemID, compRD.ItemID) < 0)
                    {
                        m_HasMedicalAlertsChanged = true;
                        checkedRD.Changed = true;
                        changeFound = true;
                        checkedRD = null;
                    }
                    else
                    {
                        compRD = null;
                    }
                }
            }
            catch (InvalidOperationException)
            {/*ignore, destination items will have filled up*/ }
            finally
            {
                // Whatever is left on our side, including a held item, is marked as changed. For
                // example, if ours holds ids 1 and 2 and the other holds only 1, then after 1
                // matches the other queue is empty, the loop ends, and 2 is marked here.
                while (checkedData.Count > 0 || checkedRD != null)
                {
                    if (checkedRD == null)
                    {
                        checkedRD = checkedData.Dequeue();
                    }
                    m_HasMedicalAlertsChanged = true;
                    checkedRD.Changed = true;
                    changeFound = true;
                    checkedRD = null;
                }
            }

            // Both lists are put back into ResponseData's default ordering, so the id order is
            // used only during the comparison; the other question's list is reordered as well.
            Responses.Sort();
            otherResponses.Sort();

            return changeFound;
        }
        
        public virtual IEnumerable<QResponseManager> ResponseList(int responseSetUniqueID)
        {
            // Produces a single row for the whole question, whose ResponseList holds the item ids
            // of the selected entries. With nothing selected, the row is still yielded with an
            // empty list.
            QResponseManager respMgr = new QResponseManager();
            respMgr.QuestionUniqueID = this.UniqueID;
            respMgr.ResponseSetUniqueID = responseSetUniqueID;
            respMgr.ResponseType = (short)ePatientResponseTypes.medalerts;
            List<string> innerResp = new List<string>();
            foreach (ResponseData respData in Responses)
            {
                if (respData.Selected.GetValueOrDefault(false))
                {
                    innerResp.Add(respData.ItemID);
                }
            }
            respMgr.ResponseList = innerResp;
            
            yield return respMgr;
        }
    }
}
