/*
 * Holds the employer answer of a patient questionnaire as a list of typed ResponseData rows: a
 * headofhouse code plus the employer's name, address lines, city, state, zip and phone. Rows
 * arrive three ways: AddInfo picks an employer from the patient or the guarantor and passes it to
 * AddEmployer, ReadXml parses response elements, and AddResponse takes stored response rows. They
 * leave as XML through WriteXml or GetXmlString, or as QResponseManager rows through ResponseList.
 * GetXmlString wraps the one question in the header and footer of the QuestionnaireData given to
 * the constructor. MarkChanges compares the list with another instance of the same question type
 * and sets Changed.
 */
using System;
using System.Xml;
using System.Text;
using System.Collections.Generic;

using Rallato.POAssist;

namespace Rallato.Questionnaire
{
    /// <summary>
    /// Employer question.
    /// </summary>
    public class EmployerQuestion : IQuestionData, ICloneable
    {
        /// <summary>
        /// The questionnaire passed to the constructor. It is used only to write the XML header in
        /// GetXmlString.
        /// </summary>
        private QuestionnaireData m_QData;

        #region Properties

        /// <summary>
        /// Gets or sets the type of the question.
        /// </summary>
        public eQuestionTypes QuestionType
        {
            get { return m_QuestionType; }
            set { m_QuestionType = value; }
        }
        private eQuestionTypes m_QuestionType;

        /// <summary>
        /// Gets or sets the unique ID
        /// </summary>
        public int UniqueID
        {
            get { return m_UniqueID; }
            set { m_UniqueID = value; }
        }
        private int m_UniqueID;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is required.
        /// </summary>
        public bool IsRequired
        {
            get { return m_IsRequired; }
            set { m_IsRequired = value; }
        }
        private bool m_IsRequired;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is used as patient info.
        /// </summary>
        public bool IsUsedAsPatientInfo
        {
            get { return m_IsUsedAsPatientInfo; }
            set { m_IsUsedAsPatientInfo = value; }
        }
        private bool m_IsUsedAsPatientInfo;

        /// <summary>
        /// Gets or sets the responses.
        /// </summary>
        public List<ResponseData> Responses
        {
            get
            {
                // The list is created on first read, sized for the eight response kinds
                // AddEmployer can produce, so readers never get null. Setting null through the
                // setter makes the next read start an empty list.
                if (m_Responses == null)
                {
                    m_Responses = new List<ResponseData>(8);
                }

                return m_Responses;
            }
            set
            {
                m_Responses = value;
            }
        }
        private List<ResponseData> m_Responses = null;

        /// <summary>
        /// Gets or sets a value indicating whether changed
        /// </summary>
        public bool Changed
        {
            get { return m_Changed; }
            set { m_Changed = value; }
        }
        private bool m_Changed;

        #endregion

        #region Constructors
        /// <summary> Constructor for the responses </summary>
        /// <param name="type">Type of response</param>
        public EmployerQuestion(eQuestionTypes type, QuestionnaireData qData)
        {
            this.QuestionType = type;
            this.m_QData = qData;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Adds the data.
        /// </summary>
        /// <param name="question">The question.</param>
        public virtual void AddData(QuestionManager question)
        {
            // Copies only the ID and the required flag; responses arrive separately through
            // AddResponse or ReadXml.
            this.UniqueID = question.QuestionUniqueID;
            this.IsRequired = question.IsRequired;
        }

        /// <summary>
        /// Makes a new question.
        /// </summary>
        /// <returns></returns>
        public virtual QuestionManager MakeNewQuestion()
        {
            // The question type becomes the manager's ResponseType. The answer fields start blank
            // (false, 0 and an empty string), and VersionDate is the current local time.
            QuestionManager manager = new QuestionManager();
            manager.ResponseType = (short)this.QuestionType;
            manager.IsRequired = this.IsRequired;
            manager.VersionDate = DateTime.Now;
            manager.BoolResponse = false;
            manager.NumberResponse = 0;
            manager.StringResponse = "";

            return manager;
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public virtual void ReadXml(XmlReader xmlReader)
        {
            // Two reads are made before the loop, so the node the reader starts on is passed over
            // before elements are examined.
            xmlReader.Read();
            bool fRead = xmlReader.Read();
            // fRead changes only in the non-element branch, because ReadElementString already
            // moves the reader past the element it reads.
            while (fRead)
            {
                if (xmlReader.NodeType == XmlNodeType.Element)
                {
                    try
                    {
                        string name = xmlReader.Name;
                        // The element name must match an eEmployerResponseTypes member, e.g.
                        // <city> maps to eEmployerResponseTypes.city. An unknown name makes
                        // Enum.Parse throw, and the catch below drops that element.
                        string value = xmlReader.ReadElementString().Trim();

                        // get the response type to add
                        eEmployerResponseTypes response = (eEmployerResponseTypes)Enum.Parse(typeof(eEmployerResponseTypes), name);

                        //IMP we only want to store the response that are not empty
                        if (value.Length > 0)
                        {
                            // An element such as <phone> </phone> trims to empty and is not
                            // stored, so blank answers never reach Responses.
                            this.Responses.Add(new ResponseData(name, value, (short)response));
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                }
                else
                {
                    fRead = xmlReader.Read();
                }
            }
        }

        /// <summary>
        /// Adds the response.
        /// </summary>
        /// <param name="response">The response.</param>
        public void AddResponse(QResponseManager response)
        {
            try
            {
                // Casting a short to the enum does not check the value, so an undefined number is
                // stored with its digits as the name, e.g. type 99 gives the name "99".
                eEmployerResponseTypes type = (eEmployerResponseTypes)response.ResponseType;
                this.Responses.Add(new ResponseData(type.ToString(), response.ResponseText, response.ResponseType));
            }
            catch (InvalidCastException)
            {
                // do nothing
            }
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public void WriteXml(XmlWriter xmlWriter)
        {
            // This overload always writes the required attribute.
            WriteXml(xmlWriter, false);
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="ignoreRequiredFields">if set to <c>true</c> [ignore required fields].</param>
        public void WriteXml(XmlWriter xmlWriter, bool ignoreRequiredFields)
        {
            // The element is named after the question type's enum name and also carries its number
            // through the "D" format. ignoreRequiredFields drops only the required attribute,
            // never any responses.
            xmlWriter.WriteStartElement(QuestionType.ToString());
            xmlWriter.WriteAttributeString(QuestionnaireData.TYPE_ATTRIB_TEXT, QuestionType.ToString("D"));
            xmlWriter.WriteAttributeString(QuestionnaireData.QUESTION_ID_ATTRIB_TEXT, UniqueID.ToString());

            if (!ignoreRequiredFields)
            {
                xmlWriter.WriteAttributeString(QuestionnaireData.QUESTION_REQUIRED_ATTRIB_TEXT, IsRequired.ToString());
            }

            foreach (ResponseData item in Responses)
            {
                // Each ResponseData writes its own XML inside the question element, in list order.
                item.WriteXml(xmlWriter);
            }

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Gets the XML string.
        /// </summary>
        /// <returns>Xml representation of data</returns>
        public virtual string GetXmlString()
        {
            return GetXmlString(false);
        }

        /// <summary>
        /// Gets the XML string.
        /// </summary>
        /// <param name="ignoreRequiredFields">if set to <c>true</c> [ignore required fields].</param>
        /// <returns></returns>
        public virtual string GetXmlString(bool ignoreRequiredFields)
        {
            StringBuilder xmlString = new StringBuilder();

            System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(xmlString);

            // Header, question and footer are written in this order so that the single question
            // sits inside one complete questionnaire document.
            QuestionnaireData.WriteHeader(xmlWriter, m_QData, null);
            this.WriteXml(xmlWriter, ignoreRequiredFields);
            QuestionnaireData.WriteFooter(xmlWriter);

            // Closing flushes the writer, so xmlString is read only after all output has reached
            // it.
            xmlWriter.Close();

            return xmlString.ToString();
        }

        /// <summary>
        /// Gets the response list.
        /// </summary>
        /// <returns>A list of responses</returns>
        public virtual IEnumerable<QResponseManager> ResponseList(int responseSetUniqueID)
        {
            // This is an iterator, so rows are built only while the caller enumerates and reflect
            // Responses at that moment. Changing the list during enumeration makes List throw.
            foreach (ResponseData rd in this.Responses)
            {
                QResponseManager rm = new QResponseManager();
                rm.QuestionUniqueID = this.UniqueID;
                rm.ResponseSetUniqueID = responseSetUniqueID;
                rm.ResponseText = rd.Value;
                rm.ResponseType = rd.ResponseType;

                yield return rm;
            }
        }

        /// <summary>
        /// Adds the info.
        /// </summary>
        /// <param name="patient">The patient.</param>
        public void AddInfo(Patient patient)
        {
            Employer patEmployer = null;
            // The code passed to AddEmployer: 3 when the patient heads the house and has a valid
            // employer, 2 for the guarantor's employer, 1 for a non-head patient's own employer,
            // and 0 when none is valid. Example: a child whose guarantor has no valid employer but
            // who has one gets "1".
            string newHOH = "0";

            if (patient.IsHeadOfHouse)
            {
                if (patient.PatientEmployer.IsValid)
                {
                    patEmployer = patient.PatientEmployer;
                    newHOH = "3"; // this question, yes
                }
                else
                {
                    patEmployer = null;
                    newHOH = "0"; //  no hoh = patient, but no employer info
                }
            }
            else
            {
                Patient guar = patient.Guarantor;
                // The guarantor's employer wins over the patient's own. A null guarantor falls
                // through to the patient.
                if ((guar != null) && guar.PatientEmployer.IsValid)
                {
                    patEmployer = guar.PatientEmployer;
                    newHOH = "2";
                }
                else if (patient.PatientEmployer.IsValid)
                {
                    patEmployer = patient.PatientEmployer;
                    newHOH = "1";
                }
                else
                {
                    newHOH = "0";
                    patEmployer = null;
                }
            }

            // When no valid employer is found, nothing is added and the existing Responses stay as
            // they were.
            if ((patEmployer != null) && patEmployer.IsValid)
            {
                this.AddEmployer(patEmployer, newHOH);
            }
        }

        /// <summary>
        /// Adds the employer.
        /// </summary>
        /// <param name="employer">The employer.</param>
        /// <param name="newHOH">The new HOH.</param>
        public void AddEmployer(Employer employer, string newHOH)
        {
            // A fresh list replaces Responses, so afterwards it holds only the headofhouse row and
            // this employer's fields.
            List<ResponseData> hoh = new List<ResponseData>(8);
            if (newHOH != null)
            {
                hoh.Add(new ResponseData(eEmployerResponseTypes.headofhouse.ToString(), newHOH, (short)eEmployerResponseTypes.headofhouse));
            }
            else
            {
                // With a null code, the first existing headofhouse row, if there is one, is
                // carried over by reference and every other row is discarded.
                foreach (ResponseData item in this.Responses)
                {
                    if (item.ResponseType == (short)eEmployerResponseTypes.headofhouse)
                    {
                        if (newHOH != null)
                        {
                            item.Value = newHOH;
                        }

                        hoh.Add(item);
                        break;
                    }
                }
            }

            this.m_Responses = hoh;

            // Only null fields are skipped; an empty string is still stored as a row.
            if (employer.Name != null)
            {
                this.Responses.Add(new ResponseData(eEmployerResponseTypes.name.ToString(), employer.Name, (short)eEmployerResponseTypes.name));
            }

            if (employer.Street != null)
            {
                this.Responses.Add(new ResponseData(eEmployerResponseTypes.street1.ToString(), employer.Street, (short)eEmployerResponseTypes.street1));
            }

            if (employer.Street2 != null)
            {
                this.Responses.Add(new ResponseData(eEmployerResponseTypes.street2.ToString(), employer.Street2, (short)eEmployerResponseTypes.street2));
            }

            if (employer.City != null)
            {
                this.Responses.Add(new ResponseData(eEmployerResponseTypes.city.ToString(), employer.City, (short)eEmployerResponseTypes.city));
            }

            if (employer.State != null)
            {
                this.Responses.Add(new ResponseData(eEmployerResponseTypes.state.ToString(), employer.State, (short)eEmployerResponseTypes.state));
            }

            if (employer.Zip != null)
            {
                // The zip is stored through QuestionnaireData.FormatZip rather than as given.
                this.Responses.Add(new ResponseData(eEmployerResponseTypes.zip.ToString(), QuestionnaireData.FormatZip(employer.Zip), (short)eEmployerResponseTypes.zip));
            }

            if (employer.Phone != null)
            {
                this.Responses.Add(new ResponseData(eEmployerResponseTypes.phone.ToString(), employer.Phone, (short)eEmployerResponseTypes.phone));
            }
        }

        /// <summary>
        /// Marks the changes.
        /// </summary>
        /// <param name="other">Other instance</param>
        public virtual void MarkChanges(IQuestionData other)
        {
            // By default, skippable values are included in the comparison.
            MarkChanges(other, true);
        }

        /// <summary>
        /// Marks the changes.
        /// </summary>
        /// <param name="other">Other instance</param>
        public virtual void MarkChanges(IQuestionData other, bool includeSkipAbleValues)
        {
            // When the types differ nothing happens and Changed keeps its earlier value. When they
            // match, other must be an EmployerQuestion, or the cast throws InvalidCastException.
            if (this.QuestionType == other.QuestionType)
            {
                this.Changed = QuestionnaireData.MarkChanges(this.Responses, ((EmployerQuestion)other).Responses, includeSkipAbleValues);
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Object Clone</returns>
        public object Clone()
        {
            // This is a shallow copy: the clone shares the response list and its ResponseData
            // items. Adding a row to one shows in the other until AddEmployer or the setter
            // assigns a new list.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Gets the checked employer.
        /// </summary>
        /// <returns>Number assocaited to checked employer</returns>
        public short GetCheckedEmployer()
        {
            // loop over all response data
            foreach (ResponseData item in Responses)
            {
                if (item.ResponseType == (short)eEmployerResponseTypes.headofhouse)
                {
                    short resp;
                    // The first headofhouse row wins. A non-numeric code parses to 0, the same
                    // result as when no such row exists.
                    short.TryParse(item.Value, out resp);
                    return resp;
                }
            }

            return 0;
        }

        /// <summary>
        /// Gets the employer data
        /// </summary>
        /// <returns></returns>
        public string GetEmployerName()
        {
            foreach (ResponseData item in Responses)
            {
                // Null and empty names are skipped, so a later non-empty name row can still be
                // returned.
                if (item.ResponseType == (short)eEmployerResponseTypes.name && item.Value != null && item.Value.Length > 0)
                {
                    return item.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Determines whether [has valid employer data].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [has valid employer data]; otherwise, <c>false</c>.
        /// </returns>
        public bool HasValidEmployerData()
        {
            // Valid means only that some name row is non-empty; address and phone are not checked.
            if (this.GetEmployerName() != null)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
