/*
 * One question of a questionnaire as QuestionnaireData holds it: filled from a stored question
 * (AddData), from its XML (ReadXml), from stored answers (AddResponse) or from the family file
 * (AddInfo); written back as XML, as answer rows (ResponseList) or as a new stored question
 * (MakeNewQuestion); and compared with another version of itself (MarkChanges).
 */
using System.Collections.Generic;
using System.Xml;

using Rallato.POAssist;

namespace Rallato.Questionnaire
{
	public interface IQuestionData
	{
		eQuestionTypes QuestionType { get; set; }
		int UniqueID { get; set; }
		bool IsRequired { get; set; }
		bool IsUsedAsPatientInfo { get; set; }
		bool Changed { get; set; }
		List<ResponseData> Responses { get; }

		void AddData(QuestionManager question);
		QuestionManager MakeNewQuestion();
		void ReadXml(XmlReader xmlReader);
		string GetXmlString();
		string GetXmlString(bool ignoreRequiredFields);
		void WriteXml(XmlWriter xmlWriter, bool ignoreRequiredFields);
		void AddResponse(QResponseManager response);
		IEnumerable<QResponseManager> ResponseList(int responseSetUniqueID);
		void AddInfo(Patient patient);
		void MarkChanges(IQuestionData otherQuestion, bool includeSkipAbleValues);
	}
}
