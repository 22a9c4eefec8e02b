/*
 * One stored answer (a QResponseRecord row): the answer code and text given to one question of one
 * response set. The answer of a choice list or medical-alert question is the list of selected item
 * ids, kept in the text as a comma-separated list (ResponseList).
 */
using System;
using System.Collections.Generic;

namespace Rallato.Questionnaire
{
	public class QResponseManager
	{
		private static readonly char[] LIST_SEPARATOR = new char[] { ',' };

		private string m_ResponseText;
		private short m_ResponseType;
		private int m_QuestionUniqueID;
		private int m_ResponseSetUniqueID;

		public string ResponseText
		{
			get { return m_ResponseText; }
			set { m_ResponseText = value; }
		}

		public short ResponseType
		{
			get { return m_ResponseType; }
			set { m_ResponseType = value; }
		}

		public int QuestionUniqueID
		{
			get { return m_QuestionUniqueID; }
			set { m_QuestionUniqueID = value; }
		}

		public int ResponseSetUniqueID
		{
			get { return m_ResponseSetUniqueID; }
			set { m_ResponseSetUniqueID = value; }
		}

		/// <summary>The selected item ids held in ResponseText; empty (never null) for an empty text.</summary>
		public List<string> ResponseList
		{
			get
			{
				if (ResponseText == null) return new List<string>();
				return new List<string>(ResponseText.Split(LIST_SEPARATOR, StringSplitOptions.RemoveEmptyEntries));
			}
			set { ResponseText = (value == null) ? "" : string.Join(",", value); }
		}
	}
}
