/*
 * Models a multiple-choice question whose options are ResponseData items, each with an item ID and
 * a selected flag. In a stored question record, the options are kept as one string joined by the
 * questionnaire's list separator. AddData splits that string into options, and MakeNewQuestion
 * joins them again. AddResponse marks as selected the options whose IDs appear in a saved
 * response, and ResponseList writes the selected IDs back out as one response record. The XML form
 * wraps the options in a list element.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

using Rallato.PORep.Questionaire;


namespace Rallato.Questionnaire
{
	public class GeneralQuestionChoice : GeneralQuestionNoResponse
	{
		#region member variables
		/// <summary>
		/// Option list, created the first time Responses is read.
		/// </summary>
		List<ResponseData> m_Responses;
		#endregion

		#region constructor
		public GeneralQuestionChoice(eQuestionTypes type, QuestionnaireData qData) 
			: base(type, qData)
		{
		}
		#endregion

		#region public properties
		public override List<ResponseData> Responses
		{
			get 
			{
				// The list is created here rather than in the constructor, so reading Responses
				// never returns null.
				if (m_Responses == null) m_Responses = new List<ResponseData>(5);
				return m_Responses; 
			}
		}
		#endregion

		#region public methods
		public override void AddData(QuestionManager question)
		{
			base.AddData(question);
			if ((question.StringResponse != null) && (question.StringResponse.Length > 0))
			{
				// Empty entries are removed, so the trailing separator written by MakeNewQuestion
				// does not become an empty option.
				String[] tokens = question.StringResponse.Split(
					QuestionnaireData.QUESTION_LIST_SEPERATOR, StringSplitOptions.RemoveEmptyEntries);

				for (int i = 0; i < tokens.Length; i++)
				{
					// The option's zero-based position is passed as a string. For example, three
					// tokens give "0", "1" and "2".
					Responses.Add(new ResponseData(QuestionnaireData.RESPONSE_ELEMENT_TEXT, tokens[i], i.ToString(), question.ResponseType));
				}
			}
		}

		public override QuestionManager MakeNewQuestion()
		{
			QuestionManager question = base.MakeNewQuestion();

			foreach (ResponseData response in this.Responses)
			{
				// The base method sets StringResponse to "", so joining starts from empty. Each
				// value is followed by the separator at index 1, so two options give value,
				// separator, value, separator.
				question.StringResponse += response.Value + QuestionnaireData.QUESTION_LIST_SEPERATOR[1];
			}

			return question;
		}



		/// <summary>
		/// Reads the xml for a question. 
		/// Precondition: the xmlReader.NodeType must be of type element
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{

			xmlReader.Read();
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
					String itemID = null;
					// Left null when the element has no selected attribute.
					bool? selected = null;

					while (xmlReader.MoveToNextAttribute())
					{
						if (ResponseData.ATTRIB_SELECTED_TEXT.Equals(xmlReader.Name))
							selected = QuestionnaireData.ParseSelected(xmlReader.Value);
						else if (ResponseData.ATTRIB_ITEM_ID_TEXT.Equals(xmlReader.Name))
							itemID = xmlReader.Value;
					}

					string val = xmlReader.ReadElementString().Trim();

					// Every response element adds an option, including an empty one. Options are
					// appended to any already loaded, so reading twice doubles them.
					if (val != null)
						this.Responses.Add(new ResponseData(QuestionnaireData.RESPONSE_ELEMENT_TEXT, val, (string)null, selected, (false), itemID, (short)this.QuestionType));
				}
				else // move to the next one
					foundEnd = xmlReader.Read();
			}

		}

		private int ConvertStringToInt(string str)
		{
			return int.Parse(str);
		}

		public override void AddResponse(QResponseManager response)
		{
			// This only sets Selected. Options already selected stay selected, and an empty
			// response text changes nothing.
			if ((response.ResponseText != null) && (response.ResponseText.Length > 0))
			{
				List<string> responsesSelected = response.ResponseList;

				foreach (ResponseData item in this.Responses)
					if (responsesSelected.Contains(item.ItemID))
						item.Selected = true;
			}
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
			if (this.Text != null)
			{
				xmlWriter.WriteElementString(QuestionnaireData.TEXT_ELEMENT_TEXT, this.Text);
			}

			// The list element is written even when there are no options, so an empty wrapper
			// still appears in the XML.
			xmlWriter.WriteStartElement(QuestionnaireData.RESPONSE_LIST_ELEMENT_TEXT);

			foreach (ResponseData response in Responses)
			{
				response.WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteEndElement();
		}


		public override void MarkChanges(IQuestionData other)
		{
			MarkChanges(other, true);
		}

		public override void MarkChanges(IQuestionData other, bool includeSkipAbleValues)
		{
			Changed = false;
			if (this.QuestionType == other.QuestionType)
			{
				GeneralQuestionChoice otherGenQ = (GeneralQuestionChoice)other;

				// Options are compared by position. Option j here is compared with option j of the
				// other question, whatever their item IDs are.
				for (int j = 0; j < Responses.Count; j++)
				{
					if (j >= other.Responses.Count || Responses[j].CompareTo(other.Responses[j]) != 0)
					{
						Responses[j].Changed = true;
						Changed = true;
					}
				}
			}
		}

		public override IEnumerable<QResponseManager> ResponseList(int responseSetUniqueID)
		{
			// Always yields exactly one record, even when no option is selected, in which case it
			// holds an empty ID list. Only options whose Selected is true add their item ID.
			QResponseManager rm = new QResponseManager();
			rm.ResponseType = (short)this.QuestionType;
			rm.QuestionUniqueID = UniqueID;
			rm.ResponseSetUniqueID = responseSetUniqueID;
			List<String> list = new List<String>();

			foreach (ResponseData rData in this.Responses)
			{
				if (rData.Selected == true) list.Add(rData.ItemID);
			}
			rm.ResponseList = list;
			yield return rm;
		}
		#endregion
	}
}
