/*
 * Holds one demographic question's answers as a flat list of ResponseData entries, each tagged
 * with an ePatientResponseTypes code, or with an eResponsiblePartyResponseTypes code when read
 * back from XML. Three methods fill the list: AddInfo copies fields from a Patient record,
 * AddResponse rebuilds entries from stored QResponseManager rows, and ReadXml parses them from
 * questionnaire XML. None of these clears earlier entries, so loading twice gives duplicates.
 * WriteXml and GetXmlString turn the list back into XML, ResponseList turns it into response rows,
 * and MarkChanges compares it with another question of the same type. The owning QuestionnaireData
 * supplies the SSN masking flag and the XML header.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Rallato.POAssist;
using Rallato.PORep;

namespace Rallato.Questionnaire
{
    /// <summary>
    /// m_QData must be set before AddResponse, AddInfo or GetXmlString run, since each of them
    /// reads it. The cached name fields below are filled only on the first read of LastName,
    /// FirstName or MI.
    /// </summary>
    public class PatientQuestion : IQuestionData
    {
/******************************************************************************
 * USAGE METHODS
 ******************************************************************************/
	
		private QuestionnaireData m_QData;
        // the last name
        private string m_LastName;
        // the first name
        private string m_FirstName;
        // the middle initial
        private string m_MiddleInitial;
        // the type of the question
        protected eQuestionTypes m_QuestionType;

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

        /// <summary>
        /// List of responses to this question
        /// </summary>
        protected List<ResponseData> m_Responses;

        /// <summary>
        /// QuestionnaireProperty for public access of internal value
        /// </summary>
        public List<ResponseData> Responses
        {
            get 
            {
                // The list is created on first access with room for 24 entries, so callers never
                // see null; assigning null through the setter just makes the next read allocate a
                // fresh empty list.
                if (m_Responses == null)
                {
                    m_Responses = new List<ResponseData>(24);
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

/******************************************************************************
 * FACTORY METHODS
 ******************************************************************************/
		
		/// <summary>
		/// The constructor
		/// </summary>
		/// <param name="type">The type of the question created</param>
        public PatientQuestion(eQuestionTypes type, QuestionnaireData qData)
        {
            // Only the type and the owning questionnaire are set here; UniqueID and IsRequired
            // stay at 0 and false until AddData or the property setters fill them.
            QuestionType = type;
			m_QData = qData;
        }
		
		/// <summary>
		/// Copies only the identity fields and takes no answer text from the QuestionManager,
		/// because patient answers arrive through AddResponse, AddInfo or ReadXml.
		/// </summary>
		public virtual void AddData(QuestionManager question)
		{
			//Get the identifying information for this question.
            UniqueID = question.QuestionUniqueID;
            IsRequired = question.IsRequired;
		}
		
		public virtual QuestionManager MakeNewQuestion()
		{
			// Builds a fresh QuestionManager for saving this question: the response type is the
			// numeric eQuestionTypes value, the version stamp is the local time of the call, and
			// all three answer fields start blank. UniqueID is not set here.
			QuestionManager question = new QuestionManager();
			question.ResponseType = (short) QuestionType;
			question.IsRequired = this.IsRequired;
			question.VersionDate = DateTime.Now;
			
			question.BoolResponse = false;
			question.StringResponse = "";
			question.NumberResponse = 0;
			
			return question;
		}
		
        /// <summary>
        /// Expects the reader on the question's start tag. Child elements come in two shapes: date
        /// and phone elements carry a type attribute that names an ePatientResponseTypes member,
        /// while every other element is itself named after a member of ePatientResponseTypes or,
        /// failing that, eResponsiblePartyResponseTypes. Elements with blank text are dropped. Any
        /// element whose name or type attribute matches neither enum is skipped by the empty catch
        /// blocks.
        /// </summary>
        public virtual void ReadXml(XmlReader xmlReader)
        {
            xmlReader.Read();		//MOVE PAST - encounter start tag
			bool notAtEndTag = xmlReader.Read();
            // notAtEndTag changes only in the non-element branch. ReadElementString already moves
            // past each element it reads, so the loop needs no extra Read there, and it ends only
            // when a Read on some other node returns false.
            while(notAtEndTag)
            {
                if (xmlReader.NodeType == XmlNodeType.Element)
                {
                    if (QuestionnaireData.DATE_TYPE_TEXT.Equals(xmlReader.Name) || 
                        QuestionnaireData.PHONE_TYPE_TEXT.Equals(xmlReader.Name))
                    {
                        // The element name is kept before walking the attributes, because
                        // MoveToNextAttribute repositions the reader, and Name then reports
                        // attribute names.
                        string txt = xmlReader.Name;
                        string type = null;
                        //move through meta data to get to the question type
                        while (xmlReader.MoveToNextAttribute())
                        {
                            if (ResponseData.ATTRIB_TYPE_TEXT.Equals(xmlReader.Name))
                            {
                                type = xmlReader.Value;
                            }
                        }
                        //get the question from the element
                        try
                        {
                            // ReadElementString returns the element's text and leaves the reader
                            // on the following node; trimming means a whitespace-only answer
                            // counts as empty.
                            string respStr = xmlReader.ReadElementString().Trim();
                            if (respStr.Length > 0)
                            {
                                // The type attribute text is parsed into ePatientResponseTypes for
                                // the numeric code. If the attribute was missing, type is still
                                // null, Enum.Parse throws, and the element is dropped.
                                Responses.Add(new ResponseData(txt, respStr, 
                                type, null, false, (short) (
                                        System.Enum.Parse(typeof(ePatientResponseTypes), type))));
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                    else
                    {
                        //get the question from the element
                        try
                        {
                            string txt = xmlReader.Name;
                            string respStr = xmlReader.ReadElementString().Trim();
                            if (respStr.Length > 0)
                            {
                                short type;
                                // Enum.IsDefined decides which enum the element name belongs to.
                                // For example, an element named last gets the
                                // ePatientResponseTypes.last code, while a name defined only in
                                // eResponsiblePartyResponseTypes takes that enum's code instead. A
                                // name found in neither makes the second Parse throw, and the
                                // answer is lost.
                                if (System.Enum.IsDefined(typeof(ePatientResponseTypes), txt))
                                {
                                    type = ((short)System.Enum.Parse(
                                            typeof(ePatientResponseTypes), txt));
                                }
                                else
                                {
                                    type = (short)((int)System.Enum.Parse(
                                            typeof(eResponsiblePartyResponseTypes), txt));
                                }

                                Responses.Add(new ResponseData(txt, respStr, type));
                            }
                        }
                        catch(System.Exception)
                        {
                        }
                    }
                }
                else
                {
                    notAtEndTag = xmlReader.Read();
                }
            }
        }
		
		/// <summary>
		/// Turns one stored response row back into a ResponseData of the same shape that AddInfo
		/// and ReadXml produce. Birthday and previous visit become date entries, the five phone
		/// kinds become phone entries with the enum name as the type text, SSN goes through
		/// masking, and everything else is keyed by the enum name. The numeric code is cast
		/// straight to ePatientResponseTypes, so a code outside that enum falls to the last branch
		/// with its number as the name. Any exception drops the response.
		/// </summary>
		public virtual void AddResponse(QResponseManager response)
		{
            try
            {
                ePatientResponseTypes respType = (ePatientResponseTypes)response.ResponseType;
                if (respType == ePatientResponseTypes.bday ||
                    respType == ePatientResponseTypes.prevvisit)
                {
                    Responses.Add(new ResponseData(QuestionnaireData.DATE_TYPE_TEXT, response.ResponseText,
                    respType.ToString("G"), null, false, (short)respType));
                }
                else if (respType == ePatientResponseTypes.home ||
                    respType == ePatientResponseTypes.work ||
                    respType == ePatientResponseTypes.mobile ||
                    respType == ePatientResponseTypes.fax ||
                    respType == ePatientResponseTypes.other)
                {
                    Responses.Add(new ResponseData(QuestionnaireData.PHONE_TYPE_TEXT, response.ResponseText,
                    respType.ToString("G"), null, false, (short)respType));
                }
                else if (respType == ePatientResponseTypes.ssn)
                {
                    String maskedSSN = "";
                    //somthing is stored in the DB and this is NOT the PO.
                    if (m_QData.MaskSSN && response.ResponseText.Length > 0)
                    {
                        try
                        {
                            // The practice-wide HideSSN setting picks the form. Blank replaces
                            // every character with #, keeping the dashes only when the stored
                            // value is not exactly nine characters long. RemoveLast5 hides the
                            // first five digits and keeps the last four: a nine-character value
                            // becomes five # followed by characters 6 to 9, and any other length
                            // becomes ###-##- followed by everything from index 7. Any other
                            // setting leaves maskedSSN empty.
                            switch (RallatoSysCache.Practice.HideSSN)
                            {
                                case Practice.EShowSSN.Show:
                                    maskedSSN = response.ResponseText;
                                    break;

                                case Practice.EShowSSN.Blank:
                                    if (!String.IsNullOrEmpty(response.ResponseText))
                                    {
                                        if (response.ResponseText.Length == 9)
                                        {
                                            maskedSSN = "#########";
                                        }
                                        else
                                        {
                                            maskedSSN = "###-##-####";
                                        }
                                    }
                                    break;

                                case Practice.EShowSSN.RemoveLast5:
                                    if (!String.IsNullOrEmpty(response.ResponseText))
                                    {
                                        if (response.ResponseText.Length == 9)
                                        {
                                            maskedSSN = "#####" + response.ResponseText.Substring(5);
                                        }
                                        else
                                        {
                                            // A value of another length that is shorter than seven
                                            // characters makes Substring throw, and the catch
                                            // below then stores an empty string.
                                            maskedSSN = "###-##-" + response.ResponseText.Substring(7);
                                        }
                                    }
                                    break;

                            }
                        }
                        catch (System.Exception ex)
                        {
                            // A failed format is logged to the console, and the answer is stored
                            // empty rather than unmasked.
                            System.Console.WriteLine("Error formating SSN defaulting to empty string : " + ex.Message);
                            maskedSSN = "";
                        }
                    }
                    else
                    {
                        maskedSSN = response.ResponseText;
                    }
                    Responses.Add(new ResponseData(respType.ToString("G"), maskedSSN, (short)respType));
                }
                else
                {
                    Responses.Add(new ResponseData(respType.ToString("G"), response.ResponseText, (short)respType));
                }
            }
            catch (System.Exception)
            {
            }
		}
		
        public void WriteXml(XmlWriter xmlWriter)
        {
            // Writes the question with the required attribute included.
            WriteXml(xmlWriter, false);
        }
        /// <summary>
        /// Writes one element named after the question type, with the numeric type, the question id
        /// and, unless ignoreRequiredFields is set, the required flag as attributes. Each response
        /// then writes itself as a direct child, which is the flat shape ReadXml walks.
        /// </summary>
        public void WriteXml(XmlWriter xmlWriter, bool ignoreRequiredFields)
        {
            xmlWriter.WriteStartElement(QuestionType.ToString("G"));
            xmlWriter.WriteAttributeString(QuestionnaireData.TYPE_ATTRIB_TEXT, QuestionType.ToString("D"));
            xmlWriter.WriteAttributeString(QuestionnaireData.QUESTION_ID_ATTRIB_TEXT, UniqueID.ToString());
            if (!ignoreRequiredFields)
            {
                xmlWriter.WriteAttributeString(QuestionnaireData.QUESTION_REQUIRED_ATTRIB_TEXT, IsRequired.ToString());
            }
            foreach(ResponseData rd in Responses)
            {
                rd.WriteXml(xmlWriter);
            }
            xmlWriter.WriteEndElement();
        }

        public virtual string GetXmlString()
        {
            return GetXmlString(false);
        }

        public virtual string GetXmlString(bool ignoreRequiredFields)
        {
            StringBuilder bldr = new StringBuilder();
            // Produces a standalone document for just this question: the header from the owning
            // questionnaire, this question, then the footer. The writer must be closed before
            // ToString, because XmlWriter buffers its output and the StringBuilder holds
            // everything only once the writer is flushed.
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
		/// Yields one QResponseManager per response, in list order, tagged with this question's id
		/// and the given response set id. Because this is an iterator, nothing is built until the
		/// caller enumerates it, and changing Responses during enumeration makes List throw.
		/// </summary>
		public virtual IEnumerable<QResponseManager> ResponseList(int responseSetUniqueID)
		{
			foreach(ResponseData rd in Responses)
			{
				QResponseManager respMgr = new QResponseManager();
				respMgr.QuestionUniqueID = this.UniqueID;
				respMgr.ResponseType = rd.ResponseType;
				respMgr.ResponseText = rd.Value;
				respMgr.ResponseSetUniqueID = responseSetUniqueID;
				yield return respMgr;
			}
			
		}

		/// <summary>
		/// Copies the Patient record into responses, choosing field groups by question type. Names
		/// go to every patient and responsible-party type. Title, gender, status, birthday and
		/// email go to the All and Brief types. Address goes to those types plus PatientAddress,
		/// and phones to those types plus PatientPhone. SSN, fax and other phone go only to the All
		/// types, and chart number and last visit only to PatientAll and PatientBrief. Null fields
		/// are skipped, but empty strings are still added.
		/// </summary>
		public virtual void AddInfo(Patient patient)
		{
            //Only add in the patient info if this question is about the patient.
            if (QuestionType == eQuestionTypes.PatientAll ||
                QuestionType == eQuestionTypes.PatientBrief ||
                QuestionType == eQuestionTypes.PatientName ||
                QuestionType == eQuestionTypes.RespPartyAll ||
                QuestionType == eQuestionTypes.RespPartyBrief ||
                QuestionType == eQuestionTypes.RespPartyName)
            {

                if (patient.LastName != null)
                {
                    Responses.Add(new ResponseData(ePatientResponseTypes.last.ToString("G"), patient.LastName,
                            (short)ePatientResponseTypes.last));
                }
                if (patient.MiddleName != null)
                {
                    Responses.Add(new ResponseData(ePatientResponseTypes.mi.ToString("G"), patient.MiddleName,
                            (short)ePatientResponseTypes.mi));
                }
                if (patient.FirstName != null)
                {
                    Responses.Add(new ResponseData(ePatientResponseTypes.first.ToString("G"), patient.FirstName,
                            (short)ePatientResponseTypes.first));
                }
                if (patient.PreferredName != null)
                {
                    Responses.Add(new ResponseData(ePatientResponseTypes.preferred.ToString("G"), patient.PreferredName,
                            (short)ePatientResponseTypes.preferred));
                }
            }
            if (QuestionType == eQuestionTypes.PatientAll ||
                QuestionType == eQuestionTypes.PatientBrief ||
                QuestionType == eQuestionTypes.RespPartyAll ||
                QuestionType == eQuestionTypes.RespPartyBrief)
            {
                if (patient.Title != null)
                {
                    Responses.Add(new ResponseData(ePatientResponseTypes.title.ToString("G"), patient.Title,
                                (short)ePatientResponseTypes.title));
                }
                // Gender and family position have no null check, so they are always added for
                // these types. They are stored as their numeric enum values; for example, a Gender
                // whose underlying value is 2 is stored as "2".
                Responses.Add(new ResponseData(ePatientResponseTypes.gender.ToString("G"),
                                ((System.Int32)patient.Gender).ToString("D"), (short)ePatientResponseTypes.gender));
                Responses.Add(new ResponseData(ePatientResponseTypes.status.ToString("G"),
                                ((System.Int32)patient.FamPos).ToString("D"), (short)ePatientResponseTypes.status));
                // DateTime.MinValue marks an unset birthday, so no date entry is written for it; a
                // set date uses the current culture's short date format.
                if (patient.BirthDay != DateTime.MinValue)
                {
                    Responses.Add(new ResponseData(QuestionnaireData.DATE_TYPE_TEXT,
                                    patient.BirthDay.ToShortDateString(), ePatientResponseTypes.bday.ToString("G"),
                                    null, false, (short)ePatientResponseTypes.bday));
                }
                if (patient.Email_Address != null)
                {
                    Responses.Add(new ResponseData(ePatientResponseTypes.email.ToString("G"), patient.Email_Address,
                                    (short)ePatientResponseTypes.email));
                }
            }
            if (QuestionType == eQuestionTypes.PatientAll ||
                QuestionType == eQuestionTypes.PatientBrief ||
                QuestionType == eQuestionTypes.RespPartyAll ||
                QuestionType == eQuestionTypes.RespPartyBrief ||
                QuestionType == eQuestionTypes.PatientAddress)
            {

                // Each address field checks Address for null on its own, so a patient without an
                // address adds nothing here instead of throwing.
                if (patient.Address != null && patient.Address.Street != null)
                {
                    Responses.Add(new ResponseData(ePatientResponseTypes.street1.ToString("G"),
                                patient.Address.Street, (short)ePatientResponseTypes.street1));
                }
                if (patient.Address != null && patient.Address.Street2 != null)
                {
                    Responses.Add(new ResponseData(ePatientResponseTypes.street2.ToString("G"),
                                patient.Address.Street2, (short)ePatientResponseTypes.street2));
                }
                if (patient.Address != null && patient.Address.City != null)
                {
                    Responses.Add(new ResponseData(ePatientResponseTypes.city.ToString("G"), patient.Address.City,
                                (short)ePatientResponseTypes.city));
                }
                if (patient.Address != null && patient.Address.State != null)
                {
                    Responses.Add(new ResponseData(ePatientResponseTypes.state.ToString("G"), patient.Address.State,
                                (short)ePatientResponseTypes.state));
                }
                if (patient.Address != null && patient.Address.Zip != null)
                {
                    // The zip code is passed through QuestionnaireData.FormatZip before it is
                    // stored.
                    Responses.Add(new ResponseData(ePatientResponseTypes.zip.ToString("G"), 
                            QuestionnaireData.FormatZip(patient.Address.Zip), (short)ePatientResponseTypes.zip));
                }
            }
			if (QuestionType == eQuestionTypes.PatientAll ||
			    QuestionType == eQuestionTypes.PatientBrief	||
			    QuestionType == eQuestionTypes.RespPartyAll	||
			    QuestionType == eQuestionTypes.RespPartyBrief||
			    QuestionType == eQuestionTypes.PatientPhone )
			{
				if (patient.HomePhone != null)
				{
					Responses.Add(new ResponseData(QuestionnaireData.PHONE_TYPE_TEXT,
							patient.HomePhone,
							ePatientResponseTypes.home.ToString("G"), null, false, (short)ePatientResponseTypes.home));
				}				
				if (patient.WorkPhone != null)
				{
					Responses.Add(new ResponseData(QuestionnaireData.PHONE_TYPE_TEXT,
							patient.WorkPhone,
							ePatientResponseTypes.work.ToString("G"), null, false, (short)ePatientResponseTypes.work));
				}
				// The work extension is stored as a phone-type entry tagged ext, while the best
				// time to call below is a plain entry keyed call.
				if (patient.WorkExt != null)
				{
					Responses.Add(new ResponseData(QuestionnaireData.PHONE_TYPE_TEXT,
							patient.WorkExt,
							ePatientResponseTypes.ext.ToString("G"), null, false, (short)ePatientResponseTypes.ext));
				}
				if (patient.BestTime != null)
				{
					Responses.Add(new ResponseData(ePatientResponseTypes.call.ToString("G"),
							patient.BestTime,
							(short)ePatientResponseTypes.call));
				}
				if (patient.MobilePhone != null)
				{
					Responses.Add(new ResponseData(QuestionnaireData.PHONE_TYPE_TEXT,
							patient.MobilePhone,
							ePatientResponseTypes.mobile.ToString("G"), null, false, (short)ePatientResponseTypes.mobile));
				}
			}
			if (QuestionType == eQuestionTypes.PatientAll ||
			    QuestionType == eQuestionTypes.RespPartyAll)
			{
				if (patient.SSN != null)
				{
                    // With masking on, the Patient's SSN property is used; with it off, ActualSSN
                    // is used instead. Either way the entry is keyed ssn, the same key AddResponse
                    // produces.
                    if (m_QData.MaskSSN)
                    {
                        Responses.Add(new ResponseData(ePatientResponseTypes.ssn.ToString("G"),
                                patient.SSN, (short)ePatientResponseTypes.ssn));
                    }
                    else
                    {
                        Responses.Add(new ResponseData(ePatientResponseTypes.ssn.ToString("G"),
                                patient.ActualSSN, (short)ePatientResponseTypes.ssn));
                    }
				}
				if (patient.Fax != null)
				{
					Responses.Add(new ResponseData(QuestionnaireData.PHONE_TYPE_TEXT,
							patient.Fax,
							ePatientResponseTypes.fax.ToString("G"), null, false, (short)ePatientResponseTypes.fax));
				}
				if (patient.OtherPhone != null)
				{
					Responses.Add(new ResponseData(QuestionnaireData.PHONE_TYPE_TEXT,
							patient.OtherPhone,
							ePatientResponseTypes.other.ToString("G"), null, false, (short)ePatientResponseTypes.other));
				}
			}
			if (QuestionType == eQuestionTypes.PatientAll ||
				QuestionType == eQuestionTypes.PatientBrief)
			{
				if (patient.ChartNumber != null)
				{
					Responses.Add(new ResponseData(ePatientResponseTypes.chart.ToString("G"),
							patient.ChartNumber, (short)ePatientResponseTypes.chart));
				}
				// Uses the same MinValue test as the birthday, so no entry is written when the
				// last visit is unset.
				if (patient.LastVisit != DateTime.MinValue)
				{
					Responses.Add(new ResponseData(QuestionnaireData.DATE_TYPE_TEXT,
							patient.LastVisit.ToShortDateString(),
							ePatientResponseTypes.prevvisit.ToString("G"), null, false, (short)ePatientResponseTypes.prevvisit));
				}
			}
		}
		
        // returns true if there is valid data
        // validity means that at least a last and first are entered
        public bool HasValidNameData()
        {
            // Scans for the last and first name responses and stops as soon as both have been
            // seen. The result is true only when both exist and are non-empty, so a non-empty last
            // name with an empty first name returns false.
            string lName = null;
            string fName = null;

            foreach (ResponseData rd in Responses)
            {
                if (rd.ResponseType == (short)ePatientResponseTypes.last)
                {
                    lName = rd.Value;
                }
                else if (rd.ResponseType == (short)ePatientResponseTypes.first)
                {
                    fName = rd.Value;
                }

                if (lName != null && fName != null)
                    break;
            }
            if (lName != null && lName.Length > 0 && fName != null && fName.Length > 0)
                return true;
            else
                return false;
        }

        // get the last name
        public string LastName
        {
          get 
          {
            // The value is filled from Responses on first read and cached afterwards. Once it is
            // non-null, later changes to Responses are not seen. A question with no last response
            // stays null and rescans on every read.
            if(m_LastName == null)
              SetNameFields();
            return m_LastName;
          }
        }
    
        // get the first name
        public string FirstName
        {
          get 
          {
            // Uses the same lazy caching as LastName, reading the first response.
            if(m_FirstName == null)
              SetNameFields();
            return m_FirstName;
          }
        }
    
        // get the middle initial
        public string MI
        {
          get 
          {
            // Uses the same lazy caching as LastName, reading the mi response.
            if(m_MiddleInitial == null)
              SetNameFields();
            return m_MiddleInitial;
          }
        }
    
        // assign the name fields
        private void SetNameFields()
        {
            // One pass sets all three cached fields; when a type appears more than once, the last
            // entry in the list wins.
            foreach (ResponseData rd in Responses)
            {
                if (rd.ResponseType == (short)ePatientResponseTypes.last)
                {
                    m_LastName = rd.Value;
                }
                else if (rd.ResponseType == (short)ePatientResponseTypes.first)
                {
                    m_FirstName = rd.Value;
                }
                else if (rd.ResponseType == (short)ePatientResponseTypes.mi)
                {
                    m_MiddleInitial = rd.Value;
                }
            }
        }
        public virtual void MarkChanges(IQuestionData other)
        {
            // By default, skippable values are included in the comparison.
            MarkChanges(other, true);
        }
        public virtual void MarkChanges(IQuestionData other, bool includeSkipAbleValues)
        {
            // Only questions of the same type are compared, and the cast treats any question with
            // a matching type as a PatientQuestion. For any other type, Changed keeps its old
            // value; otherwise Changed takes the result of QuestionnaireData.MarkChanges over the
            // two response lists.
            if (this.QuestionType == other.QuestionType)
            {
                PatientQuestion pq = (PatientQuestion)other;
                Changed = QuestionnaireData.MarkChanges(Responses, pq.Responses, includeSkipAbleValues);
            }
        }
    }
}
