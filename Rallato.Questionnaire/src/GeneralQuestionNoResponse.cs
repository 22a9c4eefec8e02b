/*
 * Models a question that carries no answer and serves as the base for the answer-bearing question
 * types. Its data comes from a stored QuestionManager record through AddData or from XML through
 * ReadXml. It goes back out as a new QuestionManager through MakeNewQuestion or as XML through
 * WriteXml and GetXmlString. The answer-related members here return empty results or do nothing,
 * so callers can treat every question type the same way. The QuestionnaireData given to the
 * constructor is shared with the rest of the questionnaire, and the subclasses also use it.
 */
using System;
using System.Text;
using System.Xml;

using Rallato.POAssist;
using Rallato.PORep.Questionaire;
using System.Collections.Generic;

namespace Rallato.Questionnaire
{
	public class GeneralQuestionNoResponse : IQuestionData
	{
		#region Constructors
		public GeneralQuestionNoResponse(eQuestionTypes type, QuestionnaireData qData)
		{
			this.QuestionType = type;
			m_QData = qData;
		}
		#endregion

		#region member variables
		/// <summary>
		/// Questionnaire-level data shared by every question of the same questionnaire. Subclasses
		/// write flags into it, and GetXmlString passes it to the header writer.
		/// </summary>
		protected QuestionnaireData m_QData;
		eQuestionTypes m_QuestionType;
		int m_UniqueID;
		string m_Text;
		bool m_IsRequired;
        bool m_IsUsedAsPatientInfo;
		bool m_Changed;
		#endregion

		#region Properties
		public eQuestionTypes QuestionType
		{
			get {return m_QuestionType;}
			set {m_QuestionType = value;}
		}

		public int UniqueID
		{
			get { return m_UniqueID; }
			set { m_UniqueID = value; }
		}

		public string Text
		{
			get { return m_Text; }
			set { m_Text = value;}
		}

		public bool IsRequired
		{
			get {return m_IsRequired;}
			set {m_IsRequired = value;}
		}

        public bool IsUsedAsPatientInfo
        {
            get { return m_IsUsedAsPatientInfo; }
            set { m_IsUsedAsPatientInfo = value; }
        }

		public bool Changed
		{
			get {return m_Changed;}
			set {m_Changed = value;}
		}

		/// <summary>
		/// Builds a new empty list on every call, so anything a caller adds to it is lost and never
		/// reaches this question.
		/// </summary>
		public virtual List<ResponseData> Responses
		{
			get { return new List<ResponseData>(0); }
		}

		#endregion

		#region public methods
		// will be overridden for questions with responses
		public virtual void AddData(QuestionManager question)
		{
			// BlankLine, Separator and PageBreak do not take the stored display text, so their
			// Text keeps whatever value it already had.
			if ((QuestionType != eQuestionTypes.BlankLine) && (QuestionType != eQuestionTypes.Separator) && (QuestionType != eQuestionTypes.PageBreak))
				this.Text = question.QuestionDisplay;
			this.UniqueID = question.QuestionUniqueID;
			this.IsRequired = question.IsRequired;
            this.IsUsedAsPatientInfo = question.IsUsedToUpdatePatientInfo;
		}

		public virtual QuestionManager MakeNewQuestion()
		{
			QuestionManager question = new QuestionManager();
			question.ResponseType = (short)this.QuestionType;
			question.QuestionDisplay = this.Text;
			question.IsRequired = this.IsRequired;
			// The version date is the moment the record is built, not a value read from this
			// object. The three answer fields are reset so that a question without answers stores
			// neutral values.
			question.VersionDate = DateTime.Now;

			question.BoolResponse = false;
			question.StringResponse = "";
			question.NumberResponse = 0;

			return question;
		}


		/// <summary>
		/// Reads the xml for a question. 
		/// Precondition: the xmlReader.NodeType must be of type element
		/// Note that this class does not populate the responses.
		/// </summary>
		public virtual void ReadXml(XmlReader xmlReader)
		{
			// The first Read moves off the starting position and the second steps onward. Read's
			// return value decides whether the loop runs at all.
			xmlReader.Read();
			bool foundEnd = xmlReader.Read();
			// The loop ends only when Read returns false, at the end of the reader's input, so it
			// uses up everything left in the reader. ReadElementString already moves past the text
			// element, which is why that branch does not call Read.
			while(foundEnd)
			{
				if(xmlReader.IsStartElement(QuestionnaireData.TEXT_ELEMENT_TEXT))
					this.Text = xmlReader.ReadElementString();
				else // move to the next one
					foundEnd = xmlReader.Read();
			}

			// note that we are not dealing with responses here
		}


		public virtual string GetXmlString()
		{
			return GetXmlString(false);
		}


		public virtual string GetXmlString(bool ignoreRequiredFields)
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings xSettings = new XmlWriterSettings();
			xSettings.NewLineHandling = NewLineHandling.None;
			// Newline handling is set to None so that line breaks inside text values are written
			// exactly as they are. The whole question is wrapped in the questionnaire header and
			// footer.
			XmlWriter xmlWriter = XmlWriter.Create(sb, xSettings);

			QuestionnaireData.WriteHeader(xmlWriter, m_QData, null);
			this.WriteXml(xmlWriter, ignoreRequiredFields);
			QuestionnaireData.WriteFooter(xmlWriter);
			// The writer buffers its output, so it has to be closed before the StringBuilder is
			// read, or the string comes out incomplete.
			xmlWriter.Close();

			return sb.ToString();
		}


		// no responses
		public virtual void AddResponse(QResponseManager responseRecord)
		{
		}

		public virtual void WriteXml(XmlWriter xmlWriter)
		{
			this.WriteXml(xmlWriter, false);
		}

		/// <summary>
		/// Writes this object to the given xml writer
		/// </summary>
		public virtual void WriteXml(XmlWriter xmlWriter, bool ignoreRequiredFields)
		{
			// The element is named after the enum member and the type attribute holds its numeric
			// value. For example, YesNo gives an element named YesNo whose type attribute is the
			// number behind YesNo.
			xmlWriter.WriteStartElement(this.QuestionType.ToString("G"));
			xmlWriter.WriteAttributeString(QuestionnaireData.TYPE_ATTRIB_TEXT, this.QuestionType.ToString("D"));
			xmlWriter.WriteAttributeString(QuestionnaireData.QUESTION_ID_ATTRIB_TEXT, this.UniqueID.ToString());
			// Setting ignoreRequiredFields leaves out the required attribute completely, rather
			// than writing it as False.
			if (!ignoreRequiredFields)
			{
				xmlWriter.WriteAttributeString(QuestionnaireData.QUESTION_REQUIRED_ATTRIB_TEXT, this.IsRequired.ToString());
			}

			if (m_Text != null)
			{
				xmlWriter.WriteElementString(QuestionnaireData.TEXT_ELEMENT_TEXT, m_Text);
			}

			xmlWriter.WriteEndElement();
		}

		// no response - place holder for polymorphism
		public virtual IEnumerable<QResponseManager> ResponseList(int responseSetUniqueID)
		{
			// Gives back an empty sequence, so this question adds no response records when the
			// questionnaire is saved.
			yield break; //class QuestionNoResponse cannot have responses
		}

		// no data element to add
		public virtual void AddInfo(Patient patient)
		{
		}

		// this is a place holder for polymorphism. 
		public virtual void MarkChanges(IQuestionData otherQuestion)
		{
		}

		// this is a place holder for polymorphism.
		public virtual void MarkChanges(IQuestionData otherQuestion, bool includeChangeableValues)
		{
		}
		#endregion
	}
}
