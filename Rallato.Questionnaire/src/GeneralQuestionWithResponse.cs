/*
 * Models a question that holds at most one answer, such as a date, a note, a yes/no or a free-text
 * question, kept in a single ResponseData. AddData loads the question from a stored record and,
 * when the shared questionnaire data asks for defaults, also loads its default answer.
 * MakeNewQuestion maps the answer back into the record field that belongs to its type. ReadXml and
 * WriteXml round-trip the question text, the answer and the optional "lines" attribute.
 * ResponseList produces the record used to save the answer, and MarkChanges flags where the answer
 * differs from the same question in another version.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using Rallato.PORep.Questionaire;


namespace Rallato.Questionnaire
{
	public class GeneralQuestionWithResponse : GeneralQuestionNoResponse
	{
		#region Constructor
		public GeneralQuestionWithResponse(eQuestionTypes type, QuestionnaireData qData) :
			base (type, qData)
		{
		}
		#endregion

		#region member variables
		ResponseData m_Response;
		/// <summary>
		/// Line count for NoteText questions, kept as a string. It stays null unless the stored
		/// record or the XML supplies it, and when it is null the lines attribute is not written.
		/// </summary>
		String m_LineNumber;
		#endregion

		#region properties

		public ResponseData Response
		{
			get { return m_Response; }
			set { m_Response = value; }
		}

		public override List<ResponseData> Responses
		{
			// Always returns a one-item list, even when that item is a null response.
			get { return new List<ResponseData>(1) { m_Response }; }
		}
		#endregion

		#region public methods
		public override void AddData(QuestionManager question)
		{
			base.AddData(question);

			// A NoteText marked for updating patient information sets a flag on the shared
			// questionnaire data, which the other questions can then see.
			if (QuestionType == eQuestionTypes.NoteText)
			{
                if (question.IsUsedToUpdatePatientInfo) { m_QData.HasPatientInfo = true; }
				// A count of zero or less is not stored, so MakeNewQuestion later falls back to a
				// count of 1.
				if (question.NumberResponse > 0) { m_LineNumber = question.NumberResponse.ToString(); }
			}

			// Defaults are loaded only when the shared data asks for them. For DateText,
			// BoolResponse means "today", so the current date is written in short-date form with
			// the type "today". Otherwise any stored date other than MinValue is used. The empty
			// else closes the inner date chain so that the following else-if pairs with the
			// DateText test. YesNo always gets its number, including 0, and every other type gets
			// its string only when that string is not empty.
			if (m_QData.IncludeDefaults)
				if (QuestionType == eQuestionTypes.DateText)
					if (question.BoolResponse)
						AddResponse(new ResponseData(QuestionnaireData.RESPONSE_ELEMENT_TEXT, DateTime.Now.ToString("d"), "today", (false), false, "", question.ResponseType));
					else if (question.DateResponse != DateTime.MinValue)
						AddResponse(new ResponseData(QuestionnaireData.RESPONSE_ELEMENT_TEXT, question.DateResponse.ToString("d"), question.ResponseType));
					else { }
				else if (QuestionType == eQuestionTypes.YesNo)
					AddResponse(new ResponseData(QuestionnaireData.RESPONSE_ELEMENT_TEXT, question.NumberResponse.ToString(), question.ResponseType));
				else if ((question.StringResponse != null) && (question.StringResponse.Length > 0))
					AddResponse(new ResponseData(QuestionnaireData.RESPONSE_ELEMENT_TEXT, question.StringResponse, question.ResponseType));
		}

		public override QuestionManager MakeNewQuestion()
		{
			QuestionManager question = base.MakeNewQuestion();

			question.BoolResponse = false;
			question.StringResponse = "";
			question.NumberResponse = 0;

			// Each type puts its answer back into the field AddData reads it from. For YesNo, a
			// missing response or a value that is not a number raises an exception inside the try,
			// which leaves NumberResponse at 0.
			if (question.ResponseType == (short)eQuestionTypes.NoteText)
			{
				// If m_LineNumber is null or not a number, the parse throws and the count becomes
				// 1. For example, a note loaded with a NumberResponse of 0 is saved again with 1.
				try { question.NumberResponse = int.Parse(m_LineNumber); }
				catch (Exception)
				{ question.NumberResponse = 1; }

				if (Response != null)
					question.StringResponse = Response.Value;
			}
			else if (question.ResponseType == (short)eQuestionTypes.DateText)
			{
				if (Response != null)
					try
					{
						// A "today" answer is saved as BoolResponse true instead of a fixed date,
						// so AddData fills in the current date each time the questionnaire loads.
						if ((Response.Type != null) && Response.Type.Equals("today", StringComparison.CurrentCultureIgnoreCase))
							question.BoolResponse = true;
						else
							question.DateResponse = DateTime.Parse(Response.Value).Date;
					}
					catch (Exception)
					{
						// MinValue is the value AddData treats as no default date.
						question.DateResponse = DateTime.MinValue;
					}
			}
			else if (question.ResponseType == (short)eQuestionTypes.YesNo)
				try
				{ question.NumberResponse = int.Parse(Response.Value); }
				catch (Exception)
				{ question.NumberResponse = 0; }
			else if (Response != null)
				question.StringResponse = Response.Value;

			return question;
		}

		/// <summary>
		/// Reads the xml for a question. 
		/// Precondition: the xmlReader.NodeType must be of type element
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{

			// This Read moves the reader onto the question element, so the lines attribute can be
			// read from that element before the loop steps into its children.
			xmlReader.Read();
			m_LineNumber = xmlReader.GetAttribute(LINES_ATTRIBUTE);
			bool foundEnd = xmlReader.Read();
			while (foundEnd)
			{
				if ((xmlReader.NodeType == XmlNodeType.Element)
					&& (QuestionnaireData.TEXT_ELEMENT_TEXT.Equals(xmlReader.Name)))
				{
					this.Text = xmlReader.ReadElementString();
				}
				else if ((xmlReader.NodeType == XmlNodeType.Element)
					&& (QuestionnaireData.RESPONSE_ELEMENT_TEXT.Equals(xmlReader.Name)))
				{
					// The name is saved before the attribute loop starts, because moving onto the
					// attributes changes what xmlReader.Name returns.
					String itemName = xmlReader.Name;
					String type = null;

					while (xmlReader.MoveToNextAttribute())
					{
						if (ResponseData.ATTRIB_TYPE_TEXT.Equals(xmlReader.Name))
							type = xmlReader.Value;
					}

					// ReadElementString moves the reader back from the attribute to the element
					// and reads its text. A value that is empty after trimming creates no
					// response. If several non-empty response elements appear, the last one wins.
					string val = xmlReader.ReadElementString().Trim();
					if (val.Length > 0)
						if ((this.QuestionType == eQuestionTypes.DateText) && (type != null) && (type.Equals("today", StringComparison.CurrentCultureIgnoreCase)))
							this.Response = new ResponseData(itemName, val, "today", (false), false, (short)this.QuestionType);
						else if (QuestionType == eQuestionTypes.Referral)
							this.Response = new ResponseData(itemName, val, (short)eQuestionTypes.Referral);
						else
							this.Response = new ResponseData(itemName, val, (short)this.QuestionType);
				}
				else // move to the next one
					foundEnd = xmlReader.Read();
			}
			// check to see if this is the head note which provides info
			if (QuestionType == eQuestionTypes.NoteText)
			{
				// Applies the same patient-information check as AddData, using the record looked
				// up by this question's ID.
				QQuestionRecord question = new QQuestionRecord(UniqueID);
				if (question.isUsedToUpdatePatientInfo)
				{ m_QData.HasPatientInfo = true; }
			}

		}


		public override void AddResponse(QResponseManager responseRecord)
		{
			// Replaces any answer already held, because this type keeps only one.
			m_Response = new ResponseData(QuestionnaireData.RESPONSE_ELEMENT_TEXT, responseRecord.ResponseText, responseRecord.ResponseType);
		}

		public void AddResponse(ResponseData response)
		{
			Response = response;
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			this.WriteXml(xmlWriter, false);
		}

		/// <summary>
		/// Writes this object to the given xml writer
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter, bool ignoreRequiredFields)
		{
			xmlWriter.WriteStartElement(this.QuestionType.ToString("G"));
			xmlWriter.WriteAttributeString(QuestionnaireData.TYPE_ATTRIB_TEXT, this.QuestionType.ToString("D"));
			xmlWriter.WriteAttributeString(QuestionnaireData.QUESTION_ID_ATTRIB_TEXT, this.UniqueID.ToString());
			if (!ignoreRequiredFields)
			{
				xmlWriter.WriteAttributeString(QuestionnaireData.QUESTION_REQUIRED_ATTRIB_TEXT, this.IsRequired.ToString());
			}
			// Every attribute is written before the child elements, since an XmlWriter cannot add
			// attributes to an element after content has been written into it.
			if (m_LineNumber != null)
			{
				xmlWriter.WriteAttributeString(LINES_ATTRIBUTE, m_LineNumber);
			}
			if (this.Text != null)
			{
				xmlWriter.WriteElementString(QuestionnaireData.TEXT_ELEMENT_TEXT, this.Text);
			}
			if (m_Response != null)
			{
				m_Response.WriteXml(xmlWriter);
			}

			xmlWriter.WriteEndElement();
		}


		// at most one response
		public override IEnumerable<QResponseManager> ResponseList(int responseSetUniqueID)
		{
			QResponseManager rm = new QResponseManager();
			// With no answer, nothing is yielded and no response record is saved.
			if (Response != null)
			{
				rm.ResponseText = Response.Value;
				rm.ResponseType = Response.ResponseType;
				rm.QuestionUniqueID = UniqueID;
				rm.ResponseSetUniqueID = responseSetUniqueID;
				yield return rm;
			}
		}

		// do the normal mark changes with skipable values
		public override void MarkChanges(IQuestionData otherQuestion)
		{
			MarkChanges(otherQuestion, true);
		}

		public override void MarkChanges(IQuestionData otherQuestion, bool includeSkipAbleValues)
		{
			// Changed is cleared first, so a question of a different type always ends up marked as
			// unchanged.
			Changed = false;
			if (this.QuestionType == otherQuestion.QuestionType)
			{
				GeneralQuestionWithResponse otherGenQ = (GeneralQuestionWithResponse)otherQuestion;
				if (this.Response == null)
				{
					if (otherGenQ.Response != null)
					{
						// When only the other version has an answer, a copy of it with a blank
						// value is added and marked as changed, so the missing answer shows up as
						// a changed, empty entry.
						Response = (ResponseData)otherGenQ.Response.Clone();
						Response.Value = "";
						Response.Changed = true;
						Changed = true;
					}
				}
				else if (this.Response.CompareTo(((GeneralQuestionWithResponse)otherQuestion).Response) != 0)
				{
					Changed = true;
					Response.Changed = true;
				}
			}
		}

		private static readonly String LINES_ATTRIBUTE = "lines";
		#endregion
	}
}
