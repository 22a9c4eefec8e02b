/*
 * Holds one questionnaire form in memory as a list of question objects and converts it to and from
 * XML. Questions are built by CreateQuestion from a numeric type. This happens either when a form
 * is assembled with AddQuestion and AddResponse, or when the XML constructor parses a stored form.
 * Each question receives this instance as its owner and writes its own element between the header
 * and footer written here. GetXml caches its output in m_XmlString, which SetSignatures and
 * MarkChanges reset to null. MarkChanges compares this form with an earlier one, and the static
 * list overload pairs responses by type to flag differences.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Globalization;

using Rallato.Persist;
using Rallato.PORep.Misc;
using Rallato.PORep.Questionaire;
using Rallato.POAssist;

namespace Rallato.Questionnaire
{
	public class QuestionnaireData
	{
		#region Variables
		/// <summary>
		/// Identifies the form; MarkChanges refuses to compare two instances whose values differ.
		/// </summary>
		private int m_FormUniqueID;
		private string m_FormName;
		private string m_FormGuid;
		private int m_RespSetUniqueID;
		private bool m_OverrideMedicalAlerts;
		private int m_PatientID;
		private string m_PatientGuid;
		private string m_ProviderID;
		private GeneralInfo m_GeneralInfo;
		private List<IQuestionData> m_QuestionList;
		/// <summary>
		/// When true and no response date has been set, WriteFooter writes today's date; when false
		/// that element is left empty.
		/// </summary>
		bool m_IncludeDefaults = true;
		/// <summary>
		/// Decides whether WriteHeader writes the provider id or the patient id and guid. ReadXml
		/// sets it from whichever of those elements it meets last.
		/// </summary>
		private FormRespondentTypes m_RespondentType = FormRespondentTypes.Patient;

		/// <summary>
		/// Cache for GetXml; null means the XML is rebuilt on the next call.
		/// </summary>
		private string m_XmlString;
		/// <summary>
		/// The ignoreRequiredFields value the cached XML was built with.
		/// </summary>
		private bool m_XmlIgnoreRequiredFields;
		/// <summary>
		/// DateTime.MinValue means no date has been set, which WriteFooter handles as a separate
		/// case.
		/// </summary>
		private DateTime m_ResponseDate = DateTime.MinValue;

		/// <summary>
		/// Set to true by CreateQuestion whenever a patient, alert, referral, responsible party,
		/// employer or insurance question is built; only the setter sets it back.
		/// </summary>
		private bool m_HasPatientInfo;

		/// <summary>
		/// Null means the footer writes no signature block.
		/// </summary>
		private Signatures m_Signatures;
		#endregion

		#region Constants
		public static readonly char[] QUESTION_LIST_SEPERATOR = new char[] {'\r', '\n'};
		
		public static readonly string DATE_TYPE_TEXT = "date";
		public static readonly string PHONE_TYPE_TEXT = "phone";
		public static readonly string TYPE_ATTRIB_TEXT = "type";
		public static readonly string ZIP_TYPE_TEXT = "zip";
		public static readonly string SSN_TYPE_TEXT = "ssn";

		/// <summary>
		/// Attributes read from each question element in ReadXml.
		/// </summary>
		public static readonly string QUESTION_ID_ATTRIB_TEXT = "qId";
		public static readonly string QUESTION_REQUIRED_ATTRIB_TEXT = "required";

		public static readonly string QUESTIONNAIRE_ELEMENT_TEXT = "Questionnaire";
		public static readonly string QUESTIONNAIRE_PROPERTIES_ELEMENT = "Properties";
		public static readonly string QUESTIONNAIRE_RESPONSEDATE_TEXT = "ResponseDate";
        public static readonly string QUESTIONNAIRE_EXPERATION_TIMESPAN_TEXT = "ExpTimeSpan";
		public static readonly string QUESTIONNAIRE_FORM_UNIQUE_ID_TEXT = "formid";
		public static readonly string QUESTIONNAIRE_FORM_NAME_TEXT = "formname";
		public static readonly string QUESTIONNAIRE_FORM_GUID_ID_TEXT = "formguid";
		public static readonly string QUESTIONNAIRE_RESPSET_UNIQUE_ID_TEXT = "rsetid";
		public static readonly string QUESTIONNAIRE_PATIENT_ID_TEXT = "patientid";
		public static readonly string QUESTIONNAIRE_PATIENT_GUID_TEXT = "patguid";
		public static readonly string QUESTIONNAIRE_PROVIDER_ID_TEXT = "providerid";
		public static readonly string QUESTIONNAIRE_REGION_TEXT = "region";

		public static readonly string QUESTIONS_ELEMENT_TEXT = "Questions";
		public static readonly string QUESTION_ELEMENT_TEXT = "Question";

		public static readonly string GENERALINFO_ELEMENT_TEXT = "GeneralInfo";
		public static readonly string RESPONSE_LIST_ELEMENT_TEXT = "responses";
		public static readonly string RESPONSE_ELEMENT_TEXT = "response";

		public static readonly string TEXT_ELEMENT_TEXT = "text"; 
		
		#endregion

		#region Static Functions
		/// <summary>
		/// Loads every medical alert definition and formats each as its description followed by its
		/// DefId in square brackets. The strings are sorted and joined with "\r\n". Because the id
		/// follows the description, the sort orders by description first; "Asthma[3]" comes before
		/// "Diabetes[1]". With no records the join loop never runs and null is returned rather than
		/// an empty string.
		/// </summary>
		public static string GetMedAlerts()
		{
			string medAlert = null;

			EntityCollection medAlerts = DefMedAlertRecord.LoadAll();

			//We want to sort the alerts based on the description
			string[] listAlerts = new string[medAlerts.Count];
			int index = 0;
			int count = medAlerts.Count;
			foreach (DefMedAlertRecord record in medAlerts)
			{
				listAlerts[index] = record.Description + "[" + record.DefId.ToString() + "]";
				index++;
			}

			Array.Sort(listAlerts);

			//Build the string
			index = 0;
			// The separator is added only between entries, so the result never ends with a line
			// break.
			for (; index < count; index++)
			{
				medAlert += listAlerts[index];

				if (index < count - 1)
				{
					medAlert += "\r\n";
				}
			}

			return medAlert;
		}

		/// <summary>
		/// Formats a postal code by the machine's current region. originalZip must not be null,
		/// since its Length is read first. Regions other than USA, GBR and CAN get the input back
		/// unchanged.
		/// </summary>
		public static string FormatZip(string originalZip)
		{
			StringBuilder sb = new StringBuilder(originalZip.Length);

			if (RegionInfo.CurrentRegion.ThreeLetterISORegionName == "USA")
			{
				//Only the digits are kept.  A standard US code (ie: ZZZZZ) is left as it is and a 9-digit
				//code comes out as (ie: ZZZZZ-ZZZZ).  Any other number of digits gives an empty string.
				foreach (char c in originalZip)
				{
					if (Char.IsDigit(c))
					{
						sb.Append(c);
					}
				}

				// Example: "12345 6789" keeps "123456789", nine digits, and the hyphen goes in
				// after the fifth to give "12345-6789". "1234" keeps four digits and is cleared to
				// "".
				if ((sb.Length != 5) && (sb.Length != 9))
				{
					sb.Length = 0;
				}
				else if (sb.Length == 9)
				{
					sb.Insert(5, '-');
				}
				
				return sb.ToString();
			}
			else if ((RegionInfo.CurrentRegion.ThreeLetterISORegionName == "GBR") ||
					(RegionInfo.CurrentRegion.ThreeLetterISORegionName == "CAN"))
			{
				//The code has to alternate letter and digit (ie: ANANAN).  It comes out with a hyphen after
				//the third character (ie: ANA-NAN).  Any other character or length gives an empty string.
				const short NUMBER_1 = 0;
				const short LETTER_2 = 1;
				short state = NUMBER_1;
				foreach (char c in originalZip)
				{
					switch (state)
					{
						case NUMBER_1:
						case 2:
						case 4:
							if (Char.IsLetter(c))
							{
								sb.Append(c);
							}
							else
							{
								return "";
							}
							break;
						case LETTER_2:
						case 3:
						case 5:
							if (Char.IsDigit(c))
							{
								sb.Append(c);
							}
							else
							{
								return "";
							}
							break;
					}
					//Setup the next state
					state++;
				}
				
				// Input that ends early, such as "K1A0", leaves four characters and is cleared to
				// "".
				if (sb.Length != 6)
				{
					sb.Length = 0;
				}
				else
				{
					sb.Insert(3, '-');
				}

				return sb.ToString();
			}

			return originalZip;
		}

		/// <summary>
		/// Keeps only the digit characters; null gives an empty string. For example, "(12) 345-678"
		/// gives "12345678". The capacity of 15 is only the starting size.
		/// </summary>
		public static string StripPhone(string phone)
		{
			StringBuilder sb = new StringBuilder(15);

			if (phone != null)
			{
				foreach (char c in phone)
				{
					if (Char.IsDigit(c))
					{
						sb.Append(c);
					}
				}
			}

			return sb.ToString();
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Used by GetQuestionXML; leaves the form id at zero and the respondent type at Patient.
		/// </summary>
		private QuestionnaireData()
		{
			Initialize();
		}

		public QuestionnaireData(int formUniqueID, string formName, FormRespondentTypes respondentType)
			: this(formUniqueID, formName, respondentType, true)
		{
		}

		/// <summary>
		/// includeDefaults decides whether an unset response date is written as today when the XML
		/// is built.
		/// </summary>
		public QuestionnaireData(int formUniqueID, string formName, FormRespondentTypes respondentType, bool includeDefaults)
		{
			Initialize();

			m_FormUniqueID = formUniqueID;
			m_FormName = formName;
			m_RespondentType = respondentType;
			m_IncludeDefaults = includeDefaults;
		}

		/// <summary>
		/// Parses a stored form. ReadXml returns quietly on empty or wrongly rooted input and
		/// swallows parse errors, so whatever was read before a failure stays.
		/// </summary>
		public QuestionnaireData(string xml)
		{
			Initialize();

			ReadXml(xml);
		}
		#endregion

		#region Static Public Functions

		/// <summary>
		/// Renders a single question on its own. A throwaway holder with the NoHeader style builds
		/// the question from the manager's ResponseType and fills it from the manager. Only that
		/// question's XML is returned, without the questionnaire header or footer.
		/// </summary>
		public static string GetQuestionXML(QuestionManager question)
		{
			QuestionnaireData qData = new QuestionnaireData();
			qData.GeneralInfo.Style = "NoHeader";
			IQuestionData iq = qData.CreateQuestion(question.ResponseType);
			iq.AddData(question);
			return iq.GetXmlString();
		}
		#endregion

		#region Private Functions
		/// <summary>
		/// Every constructor calls this first, so GeneralInfo and the question list are never null
		/// straight after construction.
		/// </summary>
		private void Initialize()
		{
			m_GeneralInfo = new GeneralInfo();
			m_QuestionList = new List<IQuestionData>();
			m_Signatures = null;
		}
		#endregion

		#region Public Properties
		public int FormUniqueID
		{
			get { return m_FormUniqueID; }
			set { m_FormUniqueID = value; }
		}

		public string FormName
		{
			get { return m_FormName; }
			set { m_FormName = value; }
		}

		public string FormGuid
		{
			get
			{
				return m_FormGuid;
			}
			set
			{
				m_FormGuid = value;
			}
		}

		public int RespSetUniqueID
		{
			get { return m_RespSetUniqueID; }
			set { m_RespSetUniqueID = value; }
		}

		public bool OverrideMedicalAlerts
		{
			get
			{
				return m_OverrideMedicalAlerts;
			}

			set
			{
				m_OverrideMedicalAlerts = value;
			}
		}

		public bool IncludeDefaults
		{
			get { return m_IncludeDefaults; }
			set { m_IncludeDefaults = value; }
		}

		/// <summary>
		/// Read-only here; only the constructors and ReadXml change it.
		/// </summary>
		public FormRespondentTypes RespondentType
		{
			get { return m_RespondentType; }
		}

		public int PatientID
		{
			get { return m_PatientID; }
			set { m_PatientID = value; }
		}

		public string PatientGuid
		{
			get
			{
				return m_PatientGuid;
			}
			set
			{
				m_PatientGuid = value;
			}
		}
		public string ProviderID
		{
			get { return m_ProviderID; }
			set { m_ProviderID = value; }
		}

		public GeneralInfo GeneralInfo
		{
			get { return m_GeneralInfo; }
			set { m_GeneralInfo = value; }
		}
		
		public List<IQuestionData> Questions
		{
			get { return m_QuestionList; }
			set { m_QuestionList = value; }
		}
		/// <summary>
		/// Goes through GetXml(false). The string is built once and reused until SetSignatures,
		/// ClearSignatures or MarkChanges sets the cache back to null.
		/// </summary>
		public string XmlString
		{
			get { return GetXml(); }
		}

		public bool HasPatientInfo
		{
			get { return m_HasPatientInfo; }
			set { m_HasPatientInfo = value; }
		}

		public DateTime ResponseDate
		{
			get { return m_ResponseDate; }
			set { m_ResponseDate = value; }
		}

		/// <summary>
		/// Resets the cached XML so the next GetXml writes the new signature block into the footer.
		/// </summary>
		public void SetSignatures(int patientID, string relation, int providerID, int witnessID)
		{
			m_Signatures = new Signatures(patientID, relation, providerID, witnessID);
			m_XmlString = null;
		}

		private bool m_MaskSSN;

		public bool MaskSSN 
		{
			get { return m_MaskSSN; }
			set { m_MaskSSN = value; }
		}

		public void ClearSignatures()
		{
			m_Signatures = null;
			m_XmlString = null;
		}

		/// <summary>
		/// The manager's ResponseType picks the question class through CreateQuestion, and the
		/// question is appended at the end of the list.
		/// </summary>
		public void AddQuestion(QuestionManager question)
		{
			IQuestionData iq = CreateQuestion(question.ResponseType);
			iq.AddData(question);
			m_QuestionList.Add(iq);
		}

		/// <summary>
		/// Hands the response to every question whose UniqueID matches. If no question matches, the
		/// response is dropped without notice.
		/// </summary>
		public void AddResponse(QResponseManager response)
		{
			foreach (IQuestionData iq in m_QuestionList)
			{
				if (iq.UniqueID == response.QuestionUniqueID)
				{
					iq.AddResponse(response);
				}
			}
		}

		/// <summary>
		/// Returns null for an index out of range instead of throwing.
		/// </summary>
		public IQuestionData this[int index]
		{
			get
			{
				if (index >= 0 && index < Questions.Count)
				{
					return Questions[index];
				}

				return null;
			}
		}

		public bool HasChangesMarked
		{
			get
			{
				foreach (IQuestionData iq in Questions)
				{
					//This will toggle to true any time that we have something in the response.
					if (iq.Changed)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Counts only questions whose type value is PatientAll or higher, so the result depends on
		/// the numeric order of eQuestionTypes.
		/// </summary>
		public bool HasPIChangesMarked
		{
			get
			{
				foreach (IQuestionData iq in Questions)
				{
					//This will toggle to true any time that we have something in the response.
					if ((((short)iq.QuestionType) >= ((short)eQuestionTypes.PatientAll)) && iq.Changed)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Compares with skippable ChoiceList values included.
		/// </summary>
		public void MarkChanges(QuestionnaireData otherData)
		{
			MarkChanges(otherData, true);
		}

		/// <summary>
		/// Nothing happens when the two forms have different FormUniqueID values. With equal
		/// question counts, questions are paired by position, so both forms must list them in the
		/// same order. A one-question form is matched to the first earlier question of the same
		/// type. Any other count mismatch marks nothing.
		/// </summary>
		public void MarkChanges(QuestionnaireData otherData, bool includeSkipAbleValues)
		{
			if (FormUniqueID != otherData.FormUniqueID)
			{
				return;
			}

			// Reset before marking so the next GetXml carries the Changed flags. It is reset even
			// when nothing ends up marked.
			m_XmlString = null;

			//Go through each question and compare it to the last response.  If it is different, then we want
			//to either highlight it if it is a question or we want to make it a response.
			if (Questions.Count == otherData.Questions.Count)
			{
				for (int i = 0; i < Questions.Count; i++)
				{
					this[i].MarkChanges(otherData[i], includeSkipAbleValues);
				}
			}
			else if (Questions.Count == 1)
			{
				//If there is only one question there might have been a demographic update for that question.
				//In that form, we would have the question only and the response would be in a separate 
				//list.  If we find that, go ahead and process it.
				foreach (IQuestionData iq in otherData.Questions)
				{
					if (iq.QuestionType == this[0].QuestionType)
					{
						this[0].MarkChanges(iq, includeSkipAbleValues);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Decides which responses the comparison ignores. Confirmation responses are always
		/// skipped. ChoiceList responses are skipped outright when includeSkipAbleValues is false.
		/// When it is true, they are skipped only if their value is empty or "0", so a null or
		/// other value is still compared.
		/// </summary>
		private static bool IsSkipAble(ResponseData response, bool includeSkipAbleValues)
		{
			if (!includeSkipAbleValues)
			{
				switch ((eResponseTypes)response.ResponseType)
				{
					case eResponseTypes.ChoiceList:
						return true;
				}
			}

			switch ((eResponseTypes)response.ResponseType)
			{
				case eResponseTypes.Confirmation: //Checkbox
					return true;

				case eResponseTypes.ChoiceList: //Does a list have another value other than an option in the list?
					if (response.Value != null)
					{
						if ((response.Value.Length == 0) || (response.Value.Equals("0")))
						{
							return true;
						}
					}
					break;
			}

			return false;
		}

		/// <summary>
		/// Dequeues until it finds a response that is not skippable. Skipped entries are consumed,
		/// and an exhausted queue gives null.
		/// </summary>
		private static ResponseData GetNextValue(Queue<ResponseData> queue, bool includeSkipAbleValues)
		{
			try
			{
				while (queue.Count > 0)
				{
					ResponseData response = queue.Dequeue();

					if (!IsSkipAble(response, includeSkipAbleValues))
					{
						return response;
					}
				}
			}
			catch (Exception)
			{
				//Do nothing
			}

			return null;
		}

		/// <summary>
		/// Pairs current responses (list1) with earlier ones (list2) like a merge of two sorted
		/// sequences, matching by ResponseType. Both lists are sorted in place with ResponseData's
		/// own comparison. Flags go on list1 items, and an earlier response with no counterpart is
		/// copied into list1 as a changed entry. Returns true if anything was flagged or added; a
		/// null list gives false.
		/// </summary>
		public static bool MarkChanges(List<ResponseData> list1, List<ResponseData> list2, bool includeSkipAbleValues)
		{
			bool changeMarked = false;

			if ((list1 == null) || (list2 == null))
			{
				return false;
			}

			//Sort the lists first.  This is from smallest to largest for the response types
			list1.Sort();
			list2.Sort();

			// The queues are snapshots taken before any list1.Add, so entries added during the
			// walk are never compared again.
			Queue<ResponseData> list1Queue = new Queue<ResponseData>(list1);
			Queue<ResponseData> list2Queue = new Queue<ResponseData>(list2);

			ResponseData responseOne = null;
			ResponseData responseTwo = null;
			try
			{
				while(true)
				{
					if (responseOne == null)
					{
						responseOne = GetNextValue(list1Queue, includeSkipAbleValues);
					}
					if (responseTwo == null)
					{
						responseTwo = GetNextValue(list2Queue, includeSkipAbleValues);
					}
					// When either side runs out, the loop stops and the finally block deals with
					// what is left.
					if (responseOne == null || responseTwo == null)
					{
						break;
					}
					// Example: list1 types [2, 5] and list2 types [2, 3]. The two type-2 items are
					// compared first. Then 5 is greater than 3, so the earlier type-3 response is
					// copied into list1. list2 then runs out, and the type-5 item is handled in
					// the finally block.
					if (responseOne.ResponseType == responseTwo.ResponseType)
					{
						//We have two of the same response types.  Compare 
						//the values and mark it if it is different.
						if (responseOne.Equals(responseTwo) == false)
						{
							//Now determine which response type we are dealing with.  If they
							//are the same, we do not want to mark it as a change.
							if (responseOne.ResponseType != (short) eResponseTypes.ChoiceList)
							{
								responseOne.Changed = true;
								changeMarked = true;
							}
						}

						//Clear out the responses so that we can dequeue the next value.
						responseTwo = null;
						responseOne = null;
					}
					else if (responseOne.ResponseType < responseTwo.ResponseType)
					{
						//We know that we can safely make response one a change
						//because if there were a matching response type then we
						//would have caught it up above.
						if (responseOne.Value != null && responseOne.Value.Length > 0 && responseOne.ResponseType != (short) eResponseTypes.ChoiceList)
						{
							responseOne.Changed = true;
							changeMarked = true;
						}
						responseOne = null;
					}
					else
					{
						//We know that this is the case because otherwise we 
						//would have encountered the first condition.
						if (responseTwo.Value != null && responseTwo.Value.Length > 0 && responseTwo.ResponseType != (short)eResponseTypes.ChoiceList)
						{
							//Create a blank response to set as changed.
							ResponseData responseChanged = (ResponseData) responseTwo.Clone();
							responseChanged.Changed = true;

							//This only applies to Selected responses, but we import all responses anyway.
							if (responseTwo.Selected != null)
							{
								if (responseTwo.Selected == true)
								{
									responseChanged.Selected = false;
								}
								else
								{
									responseChanged.Selected = true;
								}
							}
							else
							{
								//If it is not a Selected response it will be a value.  Go ahead and clear the value out.
								responseChanged.Value = "";
							}

							list1.Add(responseChanged);
							changeMarked = true;
						}
						responseTwo = null;
					}
					//End While
				}
			}
			catch (InvalidOperationException)
			{
			}
			finally
			{
				//See if we are missing any responses from the first or second.
				while ((list1Queue.Count > 0) || (responseOne != null))
				{
					if (responseOne == null)
					{
						responseOne = GetNextValue(list1Queue, includeSkipAbleValues);
					}

					if ((responseOne != null) && (responseOne.Value != null) &&
						(responseOne.Value.Length > 0) &&
						(responseOne.ResponseType != (short) eResponseTypes.ChoiceList) &&
						(responseOne.ResponseType != (short) eResponseTypes.ChoiceList))
					{
						responseOne.Changed = true;
						changeMarked = true;
					}

					responseOne = null;
				}

				while ((list2Queue.Count > 0) || (responseTwo != null))
				{
					if (responseTwo == null)
					{
						responseTwo = GetNextValue(list2Queue, includeSkipAbleValues);
					}

					if ((responseTwo != null) && (responseTwo.Value != null) && (responseTwo.Value.Length > 0) &&
						(responseTwo.ResponseType != (short) eResponseTypes.ChoiceList))
					{
						//Now we have to make a new response to add.
						ResponseData responseChanged = (ResponseData) responseTwo.Clone();
						responseChanged.Changed = true;

						//This only applies to Selected responses, but we import all responses anyway.
						if (responseTwo.Selected != null)
						{
							if (responseTwo.Selected == true)
							{
								responseChanged.Selected = false;
							}
							else
							{
								responseChanged.Selected = true;
							}
						}
						else
						{
							//If it is not a Selected response it will be a value.  Go ahead and clear the value out.
							responseChanged.Value = "";
						}

						list1.Add(responseChanged);
						changeMarked = true;
					}

					responseTwo = null;
				}
			}

			return changeMarked;
		}

		/// <summary>
		/// Maps a numeric type to the question class that handles it, passing this instance as
		/// owner. Values that match no listed type reach default and return null. Patient-related
		/// types also set m_HasPatientInfo to true.
		/// </summary>
		public IQuestionData CreateQuestion(short questionType)
		{
			eQuestionTypes type;
			try
			{
				type = (eQuestionTypes) questionType;
			}
			catch (InvalidCastException)
			{
				return null;
			}

			switch (type)
			{
				case eQuestionTypes.BlankLine:
				case eQuestionTypes.Separator:
				case eQuestionTypes.BodyText:
				case eQuestionTypes.HeaderText:
				case eQuestionTypes.SubHeaderText:
				case eQuestionTypes.CondensedText:
				case eQuestionTypes.PageBreak:
					return new GeneralQuestionNoResponse(type, this);

				case eQuestionTypes.NoteText:
				case eQuestionTypes.ShortText:
				case eQuestionTypes.DateText:
				case eQuestionTypes.YesNo:
				case eQuestionTypes.Number:
				case eQuestionTypes.Amount:
				case eQuestionTypes.Confirmation:
				case eQuestionTypes.SignatureAndDate:
					return new GeneralQuestionWithResponse(type, this);

				case eQuestionTypes.OneChoiceList:
				case eQuestionTypes.CheckboxList:
					return new GeneralQuestionChoice(type, this);

				case eQuestionTypes.PatientAll:
				case eQuestionTypes.PatientBrief:
				case eQuestionTypes.PatientName:
				case eQuestionTypes.PatientAddress:
				case eQuestionTypes.PatientPhone:
					m_HasPatientInfo = true;
					return new PatientQuestion(type, this);

				case eQuestionTypes.MedicalAlerts:
					m_HasPatientInfo = true;
					return new MedicalAlertsQuestion(type, this);

				case eQuestionTypes.Referral:
					m_HasPatientInfo = true;
					return new ReferralQuestion(type, this);
					
				case eQuestionTypes.RespPartyAll:
				case eQuestionTypes.RespPartyBrief:
				case eQuestionTypes.RespPartyName:
					m_HasPatientInfo = true;
					return new ResponsiblePartyQuestion(type, this);

				case eQuestionTypes.Employer:
					m_HasPatientInfo = true;
					return new EmployerQuestion(type, this);

				case eQuestionTypes.PriDentInsAll:
				case eQuestionTypes.PriDentInsBrief:
				case eQuestionTypes.SecDentInsAll:
				case eQuestionTypes.SecDentInsBrief:
				case eQuestionTypes.PriMedInsAll:
				case eQuestionTypes.PriMedInsBrief:
				case eQuestionTypes.SecMedInsAll:
				case eQuestionTypes.SecMedInsBrief:
					m_HasPatientInfo = true;
					return new InsuranceQuestion(type, this);

				default: //Not a valid type
					return null;
			}
		}
		#endregion

		#region XML Stuff
		/// <summary>
		/// Required fields are not ignored.
		/// </summary>
		public string GetXml()
		{
			return GetXml(false);
		}

		/// <summary>
		/// Writes the header, then each question's WriteXml, then the footer, in that order. The
		/// header leaves the Questionnaire and Questions elements open and the footer closes them.
		/// </summary>
		public string GetXml(bool ignoreRequiredFields)
		{
			if ((m_XmlString == null) || (m_XmlIgnoreRequiredFields != ignoreRequiredFields))
			{
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.OmitXmlDeclaration = false;
				settings.Encoding = Encoding.UTF8;
				settings.NewLineHandling = NewLineHandling.None;

				StringBuilder sb = new StringBuilder();
				XmlWriter xmlWriter = XmlWriter.Create(sb, settings);

				//Write header information
				WriteHeader(xmlWriter, this, GeneralInfo);

				//Write questionlist
				foreach (IQuestionData iq in m_QuestionList)
				{
					iq.WriteXml(xmlWriter, ignoreRequiredFields);
				}

				//Write the footer
				WriteFooter(xmlWriter, m_Signatures);

				// Close flushes the writer's buffered output into sb, so it has to come before
				// sb.ToString().
				xmlWriter.Close();

				m_XmlString = sb.ToString();
				m_XmlIgnoreRequiredFields = ignoreRequiredFields;
			}

			return m_XmlString;
		}

		/// <summary>
		/// Yields the id as text for patient respondents and null for any other respondent type.
		/// </summary>
		private string GetPatientID(int PatientID)
		{
			if (m_RespondentType == FormRespondentTypes.Patient)
			{
				return PatientID.ToString();
			}

			return null;
		}

		/// <summary>
		/// Streams through the document once. Properties children set ids and names, and whichever
		/// id element appears sets the respondent type. GeneralInfo replaces m_GeneralInfo. Inside
		/// Questions, each element with a type attribute becomes a question that reads its own
		/// subtree. An exception outside the per-element handlers ends the read and keeps what was
		/// parsed so far.
		/// </summary>
		private void ReadXml(string xml)
		{
			bool readQuestions = false;

			if ((xml == null) || (xml.Length == 0))
			{
				return;
			}

			try
			{
				XmlReader xmlReader = XmlReader.Create(new StringReader(xml));
				// Skips the declaration and whitespace so the root element name can be checked.
				xmlReader.MoveToContent();

				//Check root element name
				if (!QUESTIONNAIRE_ELEMENT_TEXT.Equals(xmlReader.Name))
				{
					return;
				}

				//Now begin to read the general record properties
				bool read = xmlReader.Read();

				while (read)
				{
					if (xmlReader.NodeType == XmlNodeType.Element)
					{
						if (QUESTIONNAIRE_PROPERTIES_ELEMENT.Equals(xmlReader.Name))
						{
							XmlReader subReader = xmlReader.ReadSubtree();

							bool propSubRead = subReader.Read();

							while (propSubRead)
							{
								try
								{
									if (subReader.NodeType == XmlNodeType.Element)
									{
										//Reading the element content already moves to the next node.
										if (QUESTIONNAIRE_FORM_UNIQUE_ID_TEXT.Equals(subReader.Name))
										{
											FormUniqueID = subReader.ReadElementContentAsInt();
											continue;
										}
										else if (QUESTIONNAIRE_FORM_GUID_ID_TEXT.Equals(subReader.Name))
										{
											FormGuid = subReader.ReadElementContentAsString();
											continue;
										}
										else if (QUESTIONNAIRE_RESPSET_UNIQUE_ID_TEXT.Equals(subReader.Name))
										{
											RespSetUniqueID = subReader.ReadElementContentAsInt();
											continue;
										}
										else if (QUESTIONNAIRE_FORM_NAME_TEXT.Equals(subReader.Name))
										{
											FormName = subReader.ReadElementContentAsString();
											continue;
										}
										else if (QUESTIONNAIRE_PATIENT_ID_TEXT.Equals(subReader.Name))
										{
											PatientID = subReader.ReadElementContentAsInt();
											m_RespondentType = FormRespondentTypes.Patient;
											continue;
										}
										else if (QUESTIONNAIRE_PROVIDER_ID_TEXT.Equals(subReader.Name))
										{
											ProviderID = subReader.ReadElementContentAsString();
											m_RespondentType = FormRespondentTypes.Provider_Staff;
											continue;
										}
										else if (QUESTIONNAIRE_PATIENT_GUID_TEXT.Equals(subReader.Name))
										{
											PatientGuid = subReader.ReadElementContentAsString();
											m_RespondentType = FormRespondentTypes.Patient;
											continue;
										}
									}
									propSubRead = subReader.Read();
								}
								catch (Exception)
								{
									//This allows us to be a little more lenient on the xml,
									//skipping errors in one element instead of skipping
									//all the elements in this contect.
									propSubRead = subReader.Read();
								}
							}
							subReader.Close();
						}
						else if (GENERALINFO_ELEMENT_TEXT.Equals(xmlReader.Name))
						{
							XmlReader subReader = xmlReader.ReadSubtree();
							m_GeneralInfo = new GeneralInfo();
							m_GeneralInfo.ReadXml(subReader);
							subReader.Close();
						}
						else if (QUESTIONS_ELEMENT_TEXT.Equals(xmlReader.Name))
						{
							// A second Questions element would discard the questions read from the
							// first.
							readQuestions = true;
							m_QuestionList = new List<IQuestionData>();
						}
						else if (QUESTIONNAIRE_RESPONSEDATE_TEXT.Equals(xmlReader.Name))
						{
							try
							{
								// Only the ResponseDate that follows Questions reaches this
								// branch. The copy WriteHeader puts inside Properties is passed
								// over with that subtree. It is written month first, so it is parsed
								// month first whatever the culture, and an unparsable date becomes
								// the current time.
								ResponseDate = DateTime.Parse(xmlReader.ReadElementContentAsString(), CultureInfo.InvariantCulture);
								continue;
							}
							catch (Exception exc)
							{
								ResponseDate = DateTime.Now;
								Console.WriteLine(@"Questionnaire: Error parsing ResponseDate. " + exc.Message);
								continue;
							}
						}
						else if (readQuestions == true)
						{
							//Here we are reading the actual question
							string typeString = null;
							string qIdString = null;
							bool qRequired = false;

							while (xmlReader.MoveToNextAttribute())
							{
								if (TYPE_ATTRIB_TEXT.Equals(xmlReader.Name))
								{
									typeString = xmlReader.Value;
								}
								else if (QUESTION_ID_ATTRIB_TEXT.Equals(xmlReader.Name))
								{
									qIdString = xmlReader.Value;
								}
								else if (QUESTION_REQUIRED_ATTRIB_TEXT.Equals(xmlReader.Name))
								{
									try
									{
										string sBool = xmlReader.Value;
										qRequired = Boolean.Parse(sBool);
									}
									catch (Exception)
									{
										qRequired = false;
									}
								}
							}

							// ReadSubtree must start from the element node, not from the last
							// attribute visited.
							xmlReader.MoveToElement();

							if (typeString != null)
							{
								XmlReader subReader = null;
								try
								{
									// A type that fails to parse, or maps to no question, ends in
									// an exception that the catch below swallows, so that question
									// is left out of the list.
									IQuestionData question = CreateQuestion(short.Parse(typeString));
									if(qIdString != null)
									{
										int qId;
										// An unparsable id leaves qId, and so UniqueID, at 0.
										Int32.TryParse(qIdString, out qId);
										question.UniqueID = qId;
									}
									question.IsRequired = qRequired;

									subReader = xmlReader.ReadSubtree();
									
									question.ReadXml(subReader);

									m_QuestionList.Add(question);
								}
								catch (Exception)
								{
									//Just drop out
								}
								finally
								{
									if (subReader != null)
									{
										// Closing the subtree reader leaves the outer reader on
										// the question's end tag, so the Read at the end of the
										// loop moves past the whole question.
										subReader.Close();
									}
								}
							}
						}
					}
					else if ((xmlReader.NodeType == XmlNodeType.EndElement) && QUESTIONS_ELEMENT_TEXT.Equals(xmlReader.Name))
					{
						readQuestions = false;
					}
					read = xmlReader.Read();
				}
			}
			catch (Exception)
			{
				//Default setting if we do not have anything
			}
		}

		/// <summary>
		/// "1" gives true and any other number gives false, so "0" and "2" both give false. null or
		/// non-numeric text such as "yes" gives null.
		/// </summary>
		public static bool? ParseSelected(string value)
		{
			if (value == null)
			{
				return null;
			}

			try
			{
				return (short.Parse(value) == 1) ? true : false;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Sets PatientID first, then lets every question pull its own fields from the patient
		/// record.
		/// </summary>
		public void AddInfo(Patient patientInfo)
		{
			PatientID = patientInfo.PatientId;
			foreach (IQuestionData iq in Questions)
			{
				iq.AddInfo(patientInfo);
			}
		}

		/// <summary>
		/// Opens Questionnaire, writes Properties in full, writes GeneralInfo and opens Questions.
		/// It leaves two elements open that a WriteFooter overload must close after the questions.
		/// ResponseDate and ExpTimeSpan appear only when RespSetUniqueID is not zero. The
		/// expiration comes from a QFormRecord loaded by the form id.
		/// </summary>
		public static void WriteHeader(XmlWriter xmlWriter, QuestionnaireData qData, GeneralInfo generalInfo)
		{
			xmlWriter.WriteStartElement(QUESTIONNAIRE_ELEMENT_TEXT);
			xmlWriter.WriteStartElement(QUESTIONNAIRE_PROPERTIES_ELEMENT);
			xmlWriter.WriteElementString(QUESTIONNAIRE_FORM_UNIQUE_ID_TEXT, qData.FormUniqueID.ToString());
			xmlWriter.WriteElementString(QUESTIONNAIRE_FORM_NAME_TEXT, qData.FormName);
			xmlWriter.WriteElementString(QUESTIONNAIRE_FORM_GUID_ID_TEXT, qData.FormGuid);
			xmlWriter.WriteElementString(QUESTIONNAIRE_RESPSET_UNIQUE_ID_TEXT, qData.RespSetUniqueID.ToString());

		    if (qData.RespSetUniqueID != 0)
		    {
		        // In a custom format the "/" becomes the current culture's date separator.
		        xmlWriter.WriteElementString(QUESTIONNAIRE_RESPONSEDATE_TEXT, qData.ResponseDate.ToString("MM/dd/yyyy"));

                var formQuery = new QFormRecord(qData.FormUniqueID);

                if (formQuery.ExpirationTimeSpan != 0)
                {
                    xmlWriter.WriteElementString(QUESTIONNAIRE_EXPERATION_TIMESPAN_TEXT, formQuery.ExpirationTimeSpan.ToString());
                }
            }

            if (qData.m_RespondentType == FormRespondentTypes.Provider_Staff)
			{
				xmlWriter.WriteElementString(QUESTIONNAIRE_PROVIDER_ID_TEXT, qData.ProviderID);
			}
			else
			{
				xmlWriter.WriteElementString(QUESTIONNAIRE_PATIENT_ID_TEXT, qData.PatientID.ToString());
				xmlWriter.WriteElementString(QUESTIONNAIRE_PATIENT_GUID_TEXT, qData.PatientGuid);
			}
			// Records the machine's region, the same value FormatZip branches on.
			xmlWriter.WriteElementString(QUESTIONNAIRE_REGION_TEXT, RegionInfo.CurrentRegion.ThreeLetterISORegionName);
			xmlWriter.WriteEndElement();

			//We need an initialized part of the generalinfo.
			if (generalInfo == null)
			{
				// A null GeneralInfo is replaced by an empty one with the NoHeader style, so the
				// element is always present.
				generalInfo = new GeneralInfo();
				generalInfo.Style = "NoHeader";
			}
			generalInfo.WriteXml(xmlWriter);

			//Write questions container element
			xmlWriter.WriteStartElement(QUESTIONS_ELEMENT_TEXT);
		}

		/// <summary>
		/// The first WriteEndElement closes Questions. The ResponseDate element is always written.
		/// An unset date with IncludeDefaults gives today, an unset date without it leaves the
		/// element empty, and today or a set date is written as MM/dd/yyyy.
		/// Signatures follow, and the final WriteEndElement closes Questionnaire.
		/// </summary>
		private void WriteFooter(XmlWriter xmlWriter, Signatures signatures)
		{
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(QUESTIONNAIRE_RESPONSEDATE_TEXT);
			if (m_ResponseDate == DateTime.MinValue)
			{
				if (IncludeDefaults)
				{
					xmlWriter.WriteString(DateTime.Now.ToString("MM/dd/yyyy"));
				}
			}
			else
			{
				xmlWriter.WriteString(m_ResponseDate.ToString("MM/dd/yyyy"));
			}
			xmlWriter.WriteEndElement();

			//Write Signatures
			if (signatures != null)
			{
				signatures.WriteXml(xmlWriter);
			}

			//Write footer
			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Closes Questions and Questionnaire with no ResponseDate or signatures, for callers that
		/// write their own questions after the static WriteHeader.
		/// </summary>
		public static void WriteFooter(XmlWriter xmlWriter)
		{
			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndElement();
		}
		#endregion
	}
}
