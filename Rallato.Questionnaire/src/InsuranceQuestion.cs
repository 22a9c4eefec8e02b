/*
 * Keeps one insurance question's answers in three ResponseData lists, insured person, employer and
 * plan, and moves them between the patient chart (AddInfo and its helpers), stored response rows
 * (AddResponse in, ResponseList out), XML (ReadXml in, WriteXml and GetXmlString out) and a
 * baseline copy (MarkChanges). QuestionType decides which coverage the chart supplies and how much
 * of it: All types add ID, birth date, addresses, employer and plan details, while Brief types add
 * only relationship, names and carrier name. The list getters create empty lists on demand, and
 * every output walks Insured, Employer, Plan in that order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

namespace Rallato.Questionnaire
{
    /// <summary>
    /// QuestionnaireManagers are wrappers for questionnaire items, handling the loading,
    /// storing, and transfer of questionnaire item data.
    /// </summary>
    public class InsuranceQuestion : IQuestionData, ICloneable
    {
        /// <summary>
        /// Names of the three group elements in the XML; ReadXml and WriteXml both use them, so
        /// renaming one changes the stored format in both directions.
        /// </summary>
        private static readonly string ELEMENT_INSURED_LIST = "insured";
        private static readonly string ELEMENT_EMPLOYER_LIST = "employer";
        private static readonly string ELEMENT_PLAN_LIST = "plan";

        /// <summary>
        /// Used only by GetXmlString, which passes it to QuestionnaireData.WriteHeader when it
        /// builds a full document.
        /// </summary>
        private QuestionnaireData m_QData;
        private eQuestionTypes m_QuestionType;
        private int m_UniqueID;
        private bool m_IsRequired;
        private bool m_IsUsedAsPatientInfo;

        /// <summary>
        /// Backing fields for the lists. Setting one to null makes its getter start a fresh empty
        /// list, which is how AddPatient and AddEmployer discard old answers.
        /// </summary>
        private List<ResponseData> m_Insured;
        private List<ResponseData> m_Employer;
        private List<ResponseData> m_Plan;

        /// <summary>
        /// Set by MarkChanges when any of the three lists differs from the compared question.
        /// </summary>
        private bool m_Changed;

        #region Properties

        /// <summary>
        /// Returns the type of the question.
        /// </summary>
        public eQuestionTypes QuestionType
        {
            get { return m_QuestionType; }
            set { m_QuestionType = value; }
        }

        /// <summary>
        /// Gets or sets the unique identifier for this question.
        /// </summary>
        public int UniqueID
        {
            get { return m_UniqueID; }
            set { m_UniqueID = value; }
        }

        /// <summary>
        /// Gets or sets whether question is required or not.
        /// </summary>
        public bool IsRequired
        {
            get { return m_IsRequired; }
            set { m_IsRequired = value; }
        }

        /// <summary>
        /// Gets or sets whether question is used as patient info or not.
        /// </summary>
        public bool IsUsedAsPatientInfo
        {
            get { return m_IsUsedAsPatientInfo; }
            set { m_IsUsedAsPatientInfo = value; }
        }

        /// <summary>
        /// Gets or sets the list of insured data.
        /// </summary>
        public List<ResponseData> Insured
        {
            get
            {
                // Because the list is created lazily, the getter never returns null, even after
                // the setter was given null.
                if (m_Insured == null)
                {
                    m_Insured = new List<ResponseData>(11); // insurance has 11 responses
                }
                return m_Insured;
            }
            set { m_Insured = value; }
        }

        /// <summary>
        /// Gets or sets the list of employer info.
        /// </summary>
        public List<ResponseData> Employer
        {
            get
            {
                if (m_Employer == null)
                {
                    m_Employer = new List<ResponseData>(7); // employment has 7 responses
                }
                return m_Employer;
            }
            set { m_Employer = value; }
        }

        /// <summary>
        /// Gets or sets the list of insurance plan info.
        /// </summary>
        public List<ResponseData> Plan
        {
            get
            {
                if (m_Plan == null)
                {
                    m_Plan = new List<ResponseData>(9);  // insurance plan has 9 responses
                }
                return m_Plan;
            }
            set { m_Plan = value; }
        }

        /// <summary>
        /// Gets or sets whether this question has been changed from the based
        /// question when returning from filling out a questionnaire.
        /// </summary>
        public bool Changed
        {
            get { return m_Changed; }
            set { m_Changed = value; }
        }

        /// <summary>
        /// Gets a list of all the responses contained in interal member lists.
        /// </summary>
        public List<ResponseData> Responses
        {
            get
            {
                // Builds a new list on every read, so adding to or removing from it leaves the
                // three member lists untouched, but the ResponseData entries themselves are
                // shared.
                List<ResponseData> all = new List<ResponseData>();
                all.AddRange(Insured);
                all.AddRange(Employer);
                all.AddRange(Plan);
                return all;
            }
        }

        #endregion

        #region Constructor and data conversion to/from QuestionManager

        /// <summary>
        /// Creates a new instance of the InsuranceQuestion.
        /// </summary>
        public InsuranceQuestion(eQuestionTypes type, QuestionnaireData qData)
        {
            // The lists stay null until their getters are first used.
            QuestionType = type;
            m_QData = qData;
        }

        /// <summary>
        /// Extracts data from a QuestionManager and populates this object with the retrieved info.
        /// </summary>
        public virtual void AddData(QuestionManager question)
        {
            // Only the ID and the required flag are copied here; the answers are filled by
            // AddResponse, ReadXml or AddInfo.
            UniqueID = question.QuestionUniqueID;
            IsRequired = question.IsRequired;
        }

        /// <summary>
        /// Makes a new QuestionMananger with all the data from this QuestionManager.
        /// </summary>
        public virtual QuestionManager MakeNewQuestion()
        {
            // The new question carries the type as its Int16 code and the required flag, starts
            // with empty response fields and is stamped with the current time.
            return new QuestionManager()
            {
                ResponseType = (Int16)this.QuestionType,
                IsRequired = this.IsRequired,
                VersionDate = DateTime.Now,
                BoolResponse = false,
                NumberResponse = 0,
                StringResponse = ""
            };
        }

        #endregion

        #region Xml import/export

        /// <summary>
        /// Import from an Xml file.
        /// </summary>
        public virtual void ReadXml(XmlReader xmlReader)
        {
            // read initial question element
            xmlReader.Read();

            // loop until done with this item. nodes that fail to parse are skipped
            List<ResponseData> currList = null;
            // The reader is expected to sit just before the question element. That element's
            // attributes are not read here, so UniqueID and IsRequired keep the values set
            // elsewhere.
            bool more = xmlReader.Read();
            // Runs until Read returns false, not until the question's end tag, so every later
            // element in the reader is handled as part of this question.
            while (more)
            {
                if (xmlReader.NodeType == XmlNodeType.Element)
                {
                    // A group element only switches the target list. Elements that come before the
                    // first group element are skipped, because currList is still null.
                    if (ELEMENT_INSURED_LIST.Equals(xmlReader.Name))
                    {
                        currList = this.Insured;
                    }
                    else if (ELEMENT_EMPLOYER_LIST.Equals(xmlReader.Name))
                    {
                        currList = this.Employer;
                    }
                    else if (ELEMENT_PLAN_LIST.Equals(xmlReader.Name))
                    {
                        currList = this.Plan;
                    }
                    else if (currList != null)
                    {
                        // A date element is stored as the insured birthday whichever list is
                        // current. Its type attribute is kept, so WriteXml emits the same element
                        // name and type.
                        if (QuestionnaireData.DATE_TYPE_TEXT.Equals(xmlReader.Name))
                        {
                            try
                            {
                                string name = xmlReader.Name;
                                string type = null;
                                while (xmlReader.MoveToNextAttribute())
                                {
                                    if (ResponseData.ATTRIB_TYPE_TEXT.Equals(xmlReader.Name))
                                    {
                                        type = xmlReader.Value;
                                    }
                                }
                                // Reading the attributes moved the reader onto them;
                                // ReadElementString steps back to the owning element before it
                                // reads the text.
                                string val = xmlReader.ReadElementString().Trim();
                                // Blank or whitespace-only values are dropped rather than stored
                                // as empty answers.
                                if (val.Length > 0)
                                {
                                    currList.Add(new ResponseData(name, val, type, null, false, (Int16)ePatientResponseTypes.bday));
                                }
                            }
                            catch (Exception)
                            {
                                // Any failure skips the element without an error: one Read moves
                                // on, and the loop resumes at whatever node that reaches.
                                more = xmlReader.Read();
                            }
                            // continue bypasses the Read at the end of the loop. A successful
                            // ReadElementString has already left the reader on the node after the
                            // end tag, so reading again would pass over the next sibling.
                            continue;
                        }

                        // Enum.Parse matches case-sensitively and throws for a name that isn't a
                        // member of the list's enum; the catch then skips that element.
                        try
                        {
                            Int16 responseID;
                            // The same element name maps to a different enum in each list, so
                            // street1 under insured gets its ID from ePatientResponseTypes, and
                            // street1 under plan gets it from eInsuranceResponseTypes.
                            if (currList == this.Insured)
                            {
                                // insured
                                responseID = (Int16)Enum.Parse(typeof(ePatientResponseTypes), xmlReader.Name);
                            }
                            else if (currList == this.Employer)
                            {
                                // employer
                                responseID = (Int16)Enum.Parse(typeof(eEmployerResponseTypes), xmlReader.Name);
                            }
                            else
                            {
                                // plan
                                responseID = (Int16)Enum.Parse(typeof(eInsuranceResponseTypes), xmlReader.Name);
                            }
                            string name = xmlReader.Name;
                            string val = xmlReader.ReadElementString().Trim();
                            if (val.Length > 0)
                            {
                                currList.Add(new ResponseData(name, val, responseID));
                            }
                        }
                        catch (Exception)
                        {
                            more = xmlReader.Read();
                        }
                        continue;
                    }
                }

                // Reached for non-element nodes, for unrecognised elements outside any list and
                // for the group elements themselves, whose children are visited next.
                more = xmlReader.Read();
            }
        }

        #endregion

        /// <summary>
        /// Routes a stored response row back into a list by its type ID, checking the patient enum
        /// first, then employer, then insurance. An ID defined in more than one enum always lands
        /// in the first list checked, and an ID defined in none is dropped silently. Each entry is
        /// named after its enum member, which is the inverse of ResponseList.
        /// </summary>
        public void AddResponse(QResponseManager response)
        {
            if (Enum.IsDefined(typeof(ePatientResponseTypes), response.ResponseType))
            {
                // The birthday gets the date element name and a bday type attribute, the same
                // shape that ReadXml and AddPatient produce, so ResponseData.Equals applies its
                // date rule to it.
                if (response.ResponseType == (Int16)ePatientResponseTypes.bday)
                {
                    Insured.Add(new ResponseData(QuestionnaireData.DATE_TYPE_TEXT, response.ResponseText, ePatientResponseTypes.bday.ToString("G"), null, false, response.ResponseType));
                }
                else
                {
                    Insured.Add(new ResponseData(((ePatientResponseTypes)response.ResponseType).ToString("G"), response.ResponseText, response.ResponseType));
                }
            }
            else if (Enum.IsDefined(typeof(eEmployerResponseTypes), response.ResponseType))
            {
                Employer.Add(new ResponseData(((eEmployerResponseTypes)response.ResponseType).ToString("G"), response.ResponseText, response.ResponseType));
            }
            else if (Enum.IsDefined(typeof(eInsuranceResponseTypes), response.ResponseType))
            {
                Plan.Add(new ResponseData(((eInsuranceResponseTypes)response.ResponseType).ToString("G"), response.ResponseText, response.ResponseType));
            }
        }

        public void WriteXml(XmlWriter xmlWriter)
        {
            // The default form includes the required attribute.
            this.WriteXml(xmlWriter, false);
        }

        /// <summary>
        /// Writes an element named after the QuestionType member, with the numeric type code, the
        /// ID and, unless ignoreRequiredFields is set, the required flag. Inside it come the
        /// insured, employer and plan group elements in that order, each one written even when its
        /// list is empty.
        /// </summary>
        public void WriteXml(XmlWriter xmlWriter, bool ignoreRequiredFields)
        {
            xmlWriter.WriteStartElement(this.QuestionType.ToString("G"));
            xmlWriter.WriteAttributeString(QuestionnaireData.TYPE_ATTRIB_TEXT, this.QuestionType.ToString("D"));
            xmlWriter.WriteAttributeString(QuestionnaireData.QUESTION_ID_ATTRIB_TEXT, this.UniqueID.ToString());
            if (!ignoreRequiredFields)
            {
                xmlWriter.WriteAttributeString(QuestionnaireData.QUESTION_REQUIRED_ATTRIB_TEXT, this.IsRequired.ToString());
            }

            xmlWriter.WriteStartElement(ELEMENT_INSURED_LIST);
            foreach (ResponseData rd in this.Insured)
            {
                rd.WriteXml(xmlWriter);
            }
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement(ELEMENT_EMPLOYER_LIST);
            foreach (ResponseData rd in this.Employer)
            {
                rd.WriteXml(xmlWriter);
            }
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement(ELEMENT_PLAN_LIST);
            foreach (ResponseData rd in this.Plan)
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

        /// <summary>
        /// Builds a standalone document: the QuestionnaireData header built from m_QData, then this
        /// question, then the footer.
        /// </summary>
        public virtual string GetXmlString(bool ignoreRequiredFields)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter xmlWriter = XmlWriter.Create(sb);

            QuestionnaireData.WriteHeader(xmlWriter, m_QData, null);

            this.WriteXml(xmlWriter, ignoreRequiredFields);

            QuestionnaireData.WriteFooter(xmlWriter);

            // Close flushes the writer's buffered output into sb; calling ToString before it could
            // return a truncated string.
            xmlWriter.Close();

            return sb.ToString();
        }

        /// <summary>
        /// Works as a lazy iterator: rows are built as the caller enumerates, fresh on each
        /// enumeration, and changing a list while enumerating it makes List's enumerator throw.
        /// Each row carries the question ID, the given response set ID, the text, and the
        /// enum-based type ID that AddResponse later uses to route it back.
        /// </summary>
        public virtual IEnumerable<QResponseManager> ResponseList(int responseSetUniqueID)
        {
            foreach (ResponseData rd in this.Insured)
            {
                QResponseManager rm = new QResponseManager();
                rm.QuestionUniqueID = this.UniqueID;
                rm.ResponseSetUniqueID = responseSetUniqueID;
                rm.ResponseText = rd.Value;
                rm.ResponseType = rd.ResponseType;
                yield return rm;
            }
            foreach (ResponseData rd in this.Employer)
            {
                QResponseManager rm = new QResponseManager();
                rm.QuestionUniqueID = this.UniqueID;
                rm.ResponseSetUniqueID = responseSetUniqueID;
                rm.ResponseText = rd.Value;
                rm.ResponseType = rd.ResponseType;
                yield return rm;
            }
            foreach (ResponseData rd in this.Plan)
            {
                QResponseManager rm = new QResponseManager();
                rm.QuestionUniqueID = this.UniqueID;
                rm.ResponseSetUniqueID = responseSetUniqueID;
                rm.ResponseText = rd.Value;
                rm.ResponseType = rd.ResponseType;
                yield return rm;
            }
        }

        #region Patient chart interaction

        /// <summary>
        /// Fills the lists from the coverage that matches QuestionType. If the patient lacks that
        /// coverage, or the type is none of the eight insurance types, the lists are left as they
        /// are. AddPatient runs before AddInsurancePlan because it writes relationship and ID into
        /// Plan, and the ClearPlan call inside AddInsurancePlan keeps exactly those two entries
        /// while dropping the rest.
        /// </summary>
        public void AddInfo(POAssist.Patient patient)
        {
            if (this.QuestionType == eQuestionTypes.PriDentInsAll || this.QuestionType == eQuestionTypes.PriDentInsBrief)
            {
                if (patient.HasPrimaryDentalIns)
                {
                    this.AddPatient(patient, patient.PrimaryDentalInsuranceSubscriber);
                    this.AddInsurancePlan(patient.PrimaryDentalInsurance);
                    this.AddEmployer(patient.PrimaryDentalInsuranceSubscriber.PatientEmployer);
                }
            }
            else if (this.QuestionType == eQuestionTypes.SecDentInsAll || this.QuestionType == eQuestionTypes.SecDentInsBrief)
            {
                if (patient.HasSecondaryDentalIns)
                {
                    this.AddPatient(patient, patient.SecondaryDentalInsuranceSubscriber);
                    this.AddInsurancePlan(patient.SecondaryDentalInsurance);
                    this.AddEmployer(patient.SecondaryDentalInsuranceSubscriber.PatientEmployer);
                }
            }
            else if (this.QuestionType == eQuestionTypes.PriMedInsAll || this.QuestionType == eQuestionTypes.PriMedInsBrief)
            {
                if (patient.HasPrimaryMedicalInsurance)
                {
                    this.AddPatient(patient, patient.PrimaryMedicalInsuranceSubscriber);
                    this.AddInsurancePlan(patient.PrimaryMedicalInsurance);
                    this.AddEmployer(patient.PrimaryMedicalInsuranceSubscriber.PatientEmployer);
                }
            }
            else if (this.QuestionType == eQuestionTypes.SecMedInsAll || this.QuestionType == eQuestionTypes.SecMedInsBrief)
            {
                if (patient.HasSecondaryMedicalInsurance)
                {
                    this.AddPatient(patient, patient.SecondaryMedicalInsuranceSubscriber);
                    this.AddInsurancePlan(patient.SecondaryMedicalInsurance);
                    this.AddEmployer(patient.SecondaryMedicalInsuranceSubscriber.PatientEmployer);
                }
            }
        }

        /// <summary>
        /// Does nothing when the subscriber is null or invalid; otherwise the Insured list is
        /// rebuilt from scratch. The relationship and, for All types, the policy ID go into Plan,
        /// not Insured.
        /// </summary>
        public void AddPatient(POAssist.Patient patient, POAssist.Patient insSubscriber)
        {
            if (insSubscriber != null && insSubscriber.IsValid)
            {
                // Dropping the old list lets the getter start an empty one, so repeated calls
                // don't pile up duplicate names.
                m_Insured = null;

                if (this.QuestionType == eQuestionTypes.PriDentInsAll || this.QuestionType == eQuestionTypes.PriDentInsBrief)
                {
                    AddRelationShip(patient.PriInsRelationship.ToString());
                    if (this.QuestionType == eQuestionTypes.PriDentInsAll)
                    {
                        AddID(patient.PrimaryDentalInsuranceIDNum);
                    }
                }
                else if (this.QuestionType == eQuestionTypes.SecDentInsAll || this.QuestionType == eQuestionTypes.SecDentInsBrief)
                {
                    AddRelationShip(patient.SecInsRelationship.ToString());
                    if (this.QuestionType == eQuestionTypes.SecDentInsAll)
                    {
                        AddID(patient.SecondaryDentalInsuranceIDNum);
                    }
                }
                else if (this.QuestionType == eQuestionTypes.PriMedInsAll || this.QuestionType == eQuestionTypes.PriMedInsBrief)
                {
                    AddRelationShip(patient.PriMedInsRelationship.ToString());
                    if (this.QuestionType == eQuestionTypes.PriMedInsAll)
                    {
                        AddID(patient.PrimaryMedicalInsuranceIDNum);
                    }
                }
                else if (this.QuestionType == eQuestionTypes.SecMedInsAll || this.QuestionType == eQuestionTypes.SecMedInsBrief)
                {
                    AddRelationShip(patient.SecMedInsRelationship.ToString());
                    if (this.QuestionType == eQuestionTypes.SecMedInsAll)
                    {
                        AddID(patient.SecondaryMedicalInsuranceIDNum);
                    }
                }
                // Name parts are added for Brief and All types alike, with no check for empty
                // values.
                Insured.Add(new ResponseData(ePatientResponseTypes.last.ToString("G"), insSubscriber.LastName, (Int16)ePatientResponseTypes.last));
                Insured.Add(new ResponseData(ePatientResponseTypes.first.ToString("G"), insSubscriber.FirstName, (Int16)ePatientResponseTypes.first));
                Insured.Add(new ResponseData(ePatientResponseTypes.mi.ToString("G"), insSubscriber.MiddleName, (Int16)ePatientResponseTypes.mi));

                if (this.QuestionType == eQuestionTypes.PriDentInsAll || this.QuestionType == eQuestionTypes.SecDentInsAll
                    || this.QuestionType == eQuestionTypes.PriMedInsAll || this.QuestionType == eQuestionTypes.SecMedInsAll)
                {
                    // A BirthDay equal to DateTime.MinValue is treated as no date on file and
                    // adds no entry.
                    if (insSubscriber.BirthDay != DateTime.MinValue)
                    {
                        Insured.Add(new ResponseData(QuestionnaireData.DATE_TYPE_TEXT, insSubscriber.BirthDay.ToShortDateString(),
                            Enum.GetName(typeof(ePatientResponseTypes), ePatientResponseTypes.bday), null, false, (Int16)ePatientResponseTypes.bday));
                    }

                    // The address is all or nothing: an invalid address adds none of the five
                    // entries, and a valid one adds all five, including street2 even when it is
                    // blank.
                    if (insSubscriber.Address.IsValid)
                    {
                        Insured.Add(new ResponseData(ePatientResponseTypes.street1.ToString("G"), insSubscriber.Address.Street, (Int16)ePatientResponseTypes.street1));
                        Insured.Add(new ResponseData(ePatientResponseTypes.street2.ToString("G"), insSubscriber.Address.Street2, (Int16)ePatientResponseTypes.street2));
                        Insured.Add(new ResponseData(ePatientResponseTypes.city.ToString("G"), insSubscriber.Address.City, (Int16)ePatientResponseTypes.city));
                        Insured.Add(new ResponseData(ePatientResponseTypes.state.ToString("G"), insSubscriber.Address.State, (Int16)ePatientResponseTypes.state));
                        Insured.Add(new ResponseData(ePatientResponseTypes.zip.ToString("G"), QuestionnaireData.FormatZip(insSubscriber.Address.Zip), (Int16)ePatientResponseTypes.zip));
                    }
                }
            }
        }

        /// <summary>
        /// Always empties the Employer list first, so a Brief question, or a null or invalid
        /// employer, ends up with no employer entries.
        /// </summary>
        public void AddEmployer(POAssist.Employer employer)
        {
            m_Employer = null;

            if (this.QuestionType == eQuestionTypes.PriDentInsAll || this.QuestionType == eQuestionTypes.SecDentInsAll
                || this.QuestionType == eQuestionTypes.PriMedInsAll || this.QuestionType == eQuestionTypes.SecMedInsAll)
            {
                if (employer != null && employer.IsValid)
                {
                    Employer.Add(new ResponseData(eEmployerResponseTypes.name.ToString("G"), employer.Name, (Int16)eEmployerResponseTypes.name));
                    Employer.Add(new ResponseData(eEmployerResponseTypes.street1.ToString("G"), employer.Street, (Int16)eEmployerResponseTypes.street1));
                    Employer.Add(new ResponseData(eEmployerResponseTypes.street2.ToString("G"), employer.Street2, (Int16)eEmployerResponseTypes.street2));
                    Employer.Add(new ResponseData(eEmployerResponseTypes.city.ToString("G"), employer.City, (Int16)eEmployerResponseTypes.city));
                    Employer.Add(new ResponseData(eEmployerResponseTypes.state.ToString("G"), employer.State, (Int16)eEmployerResponseTypes.state));
                    Employer.Add(new ResponseData(eEmployerResponseTypes.zip.ToString("G"), QuestionnaireData.FormatZip(employer.Zip), (Int16)eEmployerResponseTypes.zip));
                }
            }
        }

        /// <summary>
        /// The carrier name is added for every type; the group number and carrier address are added
        /// only for All types. An invalid carrier still clears the plan details.
        /// </summary>
        public void AddInsurancePlan(POAssist.Insurance.InsuranceCarrier insCarrier)
        {
            // ClearPlan keeps relationship and ID, which come from the patient rather than the
            // carrier.
            ClearPlan();
            if (insCarrier != null && insCarrier.IsValid)
            {                
                Plan.Add(new ResponseData(eInsuranceResponseTypes.name.ToString("G"), insCarrier.CompanyName, (Int16)eInsuranceResponseTypes.name));

                if (this.QuestionType == eQuestionTypes.PriDentInsAll || this.QuestionType == eQuestionTypes.SecDentInsAll
                    || this.QuestionType == eQuestionTypes.PriMedInsAll || this.QuestionType == eQuestionTypes.SecMedInsAll)
                {
                    Plan.Add(new ResponseData(eInsuranceResponseTypes.group.ToString("G"), insCarrier.GroupNum, (Int16)eInsuranceResponseTypes.group));
                    Plan.Add(new ResponseData(eInsuranceResponseTypes.street1.ToString("G"), insCarrier.CompanyStreet, (Int16)eInsuranceResponseTypes.street1));
                    Plan.Add(new ResponseData(eInsuranceResponseTypes.street2.ToString("G"), insCarrier.CompanyStreet2, (Int16)eInsuranceResponseTypes.street2));
                    Plan.Add(new ResponseData(eInsuranceResponseTypes.city.ToString("G"), insCarrier.CompanyCity, (Int16)eInsuranceResponseTypes.city));
                    Plan.Add(new ResponseData(eInsuranceResponseTypes.state.ToString("G"), insCarrier.CompanyState, (Int16)eInsuranceResponseTypes.state));
                    Plan.Add(new ResponseData(eInsuranceResponseTypes.zip.ToString("G"), QuestionnaireData.FormatZip(insCarrier.CompanyZip), (Int16)eInsuranceResponseTypes.zip));
                }
            }
        }

        /// <summary>
        /// Upserts the relationship entry in Plan: the first existing one is overwritten, otherwise
        /// a new one is appended. Null or empty input becomes "0", so the entry always has a value.
        /// For example, calls with "1" and then "" leave a single entry holding "0".
        /// </summary>
        private void AddRelationShip(string relationship)
        {
            bool found = false;
            if (relationship == null || relationship.Length == 0)
            {
                relationship = "0";
            }
            foreach (ResponseData rd in Plan)
            {
                if (rd.ResponseType == (Int16)eInsuranceResponseTypes.relationship)
                {
                    rd.Value = relationship;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                Plan.Add(new ResponseData(eInsuranceResponseTypes.relationship.ToString("G"), relationship, (Int16)eInsuranceResponseTypes.relationship));
            }
        }

        /// <summary>
        /// Works the same way as AddRelationShip but has no default, so a null or empty ID is
        /// stored as given.
        /// </summary>
        private void AddID(string ID)
        {
            bool found = false;
            foreach (ResponseData rd in Plan)
            {
                if (rd.ResponseType == (Int16)eInsuranceResponseTypes.id)
                {
                    rd.Value = ID;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                Plan.Add(new ResponseData(eInsuranceResponseTypes.id.ToString("G"), ID, (Int16)eInsuranceResponseTypes.id));
            }
        }

        /// <summary>
        /// Empties Plan but puts the relationship and ID entries back, relationship first, so they
        /// outlive a carrier refresh. When several entries share a type, only the last one found is
        /// kept.
        /// </summary>
        private void ClearPlan()
        {
            ResponseData relationship = null;
            ResponseData id = null;
            foreach (ResponseData response in Plan)
            {
                if (response.ResponseType == (Int16)eInsuranceResponseTypes.relationship)
                {
                    relationship = response;
                }
                else if (response.ResponseType == (Int16)eInsuranceResponseTypes.id)
                {
                    id = response;
                }
            }

            Plan.Clear();
            if (relationship != null)
            {
                Plan.Add(relationship);
            }
            if (id != null)
            {
                Plan.Add(id);
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// True only when Insured holds both a last-name and a first-name entry and both values are
        /// non-empty; the loop stops once it has seen both.
        /// </summary>
        public bool HasValidNameData()
        {
            string fName = null;
            string lName = null;
            foreach (ResponseData response in Insured)
            {
                if (response.ResponseType == (Int16)ePatientResponseTypes.last)
                {
                    fName = response.Value;
                }
                else if (response.ResponseType == (Int16)ePatientResponseTypes.first)
                {
                    lName = response.Value;
                }
                if (fName != null && lName != null)
                {
                    break;
                }
            }

            if (fName != null && fName.Length > 0 && lName != null && lName.Length > 0)
            {
                return true;
            }
            return false;
        }

        public bool HasValidInsurancePlanName()
        {
            if (GetInsurancePlanName() != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the first name entry in Plan counts: if its value is null or empty, the result is
        /// null even when a later name entry has text. HasValidInsurancePlanName relies on this
        /// null.
        /// </summary>
        public string GetInsurancePlanName()
        {
            string rtnVal = null;
            foreach (ResponseData response in Plan)
            {
                if (response.ResponseType == (Int16)eInsuranceResponseTypes.name)
                {
                    rtnVal = response.Value;
                    if (rtnVal != null && rtnVal.Length > 0)
                    {
                        return rtnVal;
                    }
                    break;
                }
            }
            return null;
        }

        /// <summary>
        /// Applies the same first-entry rule as GetInsurancePlanName, here to the employer name.
        /// </summary>
        public string GetEmployerName()
        {
            foreach (ResponseData response in Employer)
            {
                if (response.ResponseType == (Int16)eEmployerResponseTypes.name)
                {
                    if (response.Value != null && response.Value.Length > 0)
                    {
                        return response.Value;
                    }
                    break;
                }
            }
            return null;
        }

        public bool HasValidEmployerName()
        {
            if (GetEmployerName() != null)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Question compare

        public void MarkChanges(IQuestionData other)
        {
            this.MarkChanges(other, true);
        }

        /// <summary>
        /// Resets Changed, then sets it if any list differs from the matching list of other; a
        /// question of a different type leaves Changed false without comparing anything. Each
        /// comparison runs even after an earlier one found a change, so
        /// QuestionnaireData.MarkChanges sees all three list pairs. When the types match, other
        /// must be an InsuranceQuestion, because the casts throw InvalidCastException otherwise.
        /// </summary>
        public void MarkChanges(IQuestionData other, bool includeSkipAbleValues)
        {
            this.Changed = false;

            bool changed = false;
            if (this.QuestionType == other.QuestionType)
            {
                changed = QuestionnaireData.MarkChanges(this.Insured, ((InsuranceQuestion)other).Insured, includeSkipAbleValues);
                if (changed)
                {
                    this.Changed = changed;
                }

                changed = QuestionnaireData.MarkChanges(this.Employer, ((InsuranceQuestion)other).Employer, includeSkipAbleValues);
                if (changed)
                {
                    this.Changed = changed;
                }

                changed = QuestionnaireData.MarkChanges(this.Plan, ((InsuranceQuestion)other).Plan, includeSkipAbleValues);
                if (changed)
                {
                    this.Changed = changed;
                }
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Makes a shallow copy: the clone shares m_QData, every list already created and their
        /// ResponseData entries with the original, so adding to the clone's Insured list also
        /// changes the original's.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
    }
}
