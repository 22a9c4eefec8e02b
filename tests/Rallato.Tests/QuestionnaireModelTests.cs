/*
 * Tests of the questionnaire data model: forms stored and loaded through QuestionnaireManager,
 * their XML through QuestionnaireData, answer sets through QResponseSetManager and the
 * medical-alert list; then the rules these rest on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Rallato.POAssist;
using Rallato.PORep.Questionaire;
using Rallato.Questionnaire;
using Xunit;

namespace Rallato.Tests
{
	/// <summary>
	/// Each test that stores data runs in its own TestData scope. Forms are saved and reloaded
	/// through QuestionnaireManager, their XML is written and parsed back through
	/// QuestionnaireData, and answer sets are stored as records and reopened through
	/// QResponseSetManager. The last tests check static helpers and enum names with no stored data.
	/// </summary>
	public class QuestionnaireModelTests
	{
		/// <summary>A stored patient with an address, a medical alert (DefId 1) and two alert definitions.</summary>
		private static void AddPatient(TestData data)
		{
			// The attributes are given already quoted, straight to data.Table. MedicalAlertMask 1
			// marks alert DefId 1 (Asthma) for this patient, which the XML test reads back as
			// Asthma:True.
			data.Table("PatientRecord", "PatientId='1' GuarantorId='1' AddressId='1' LastName='Smith' FirstName='Anna' MiddleName='B' " +
				"PreferredName='Annie' Title='Ms' Gender='2' BirthDate='1980-05-06T00:00:00' Email='anna@example.com' " +
				"WorkPhone='555-0101' ChartNum='SM001' MedicalAlertMask='1' SSN='123456789'");
			data.Table("AddressRecord", "AddressId='1' Street='1 Elm St' City='Springfield' State='IL' Zip='62701' Phone='(217) 555-0199'");
			// Latex is written before Asthma, so GetMedAlerts' ordering by description shows in
			// its result.
			data.Table("DefMedAlertRecord", "DefId='2' Description='Latex'", "DefId='1' Description='Asthma'");
		}

		/// <summary>Saves a new form, then each question as the setup dialog does, then the form again (writes the links).</summary>
		private static QuestionnaireManager NewForm(string name, params QuestionManager[] questions)
		{
			QuestionnaireManager qm = new QuestionnaireManager();
			qm.CurrentQ.Name = name;
			// The first save creates the form record. GetFormQuestionRecords then reads its link
			// list, and each question's record is added only after that question has been saved.
			// The second save writes the links in list order.
			qm.SaveQuestionnaire();
			qm.CurrentQ.QuestionRecords = qm.GetFormQuestionRecords();
			foreach (QuestionManager q in questions)
			{
				q.SaveQuestion();
				qm.CurrentQ.QuestionRecords.Add(q.FormQuestion.QuestionRecord);
			}
			qm.SaveQuestionnaire();
			return qm;
		}

		private static QuestionManager Question(eQuestionTypes type, string text, string stringResponse = "", int number = 0)
		{
			QuestionManager q = new QuestionManager();
			q.ResponseType = (short)type;
			q.QuestionDisplay = text;
			q.StringResponse = stringResponse;
			q.NumberResponse = number;
			return q;
		}

		private static QuestionnaireManager Load(int formUniqueID)
		{
			QuestionnaireManager qm = new QuestionnaireManager();
			qm.SetQuestionnaireByFormID(formUniqueID);
			return qm;
		}

		[Fact]
		public void SavedForm_LoadsItsQuestionsInLinkOrder()
		{
			using (TestData data = new TestData())
			{
				QuestionnaireManager qm = NewForm("Intake", Question(eQuestionTypes.HeaderText, "Welcome"),
					Question(eQuestionTypes.ShortText, "Occupation?"), Question(eQuestionTypes.YesNo, "Smoker?"));
				// move the last question to the top, as Move Up does, and save the new order
				object last = qm.CurrentQ.QuestionRecords[2];
				qm.CurrentQ.QuestionRecords.RemoveAt(2);
				qm.CurrentQ.QuestionRecords.Insert(0, last);
				qm.SaveQuestionnaire();

				// Loading by UniqueID returns the questions in the saved link order, not in
				// creation order. The stored type codes follow that same order: 10 for the YesNo
				// question, 4 for the header and 8 for the short text.
				QuestionnaireManager loaded = Load(qm.CurrentQ.UniqueID);
				Assert.Equal("Intake", loaded.CurrentQ.Name);
				Assert.Equal(new[] { "Smoker?", "Welcome", "Occupation?" }, loaded.QuestionsList().Select(q => q.QuestionDisplay));
				Assert.Equal(new short[] { 10, 4, 8 }, loaded.GetFormQuestionRecords().Cast<QQuestionRecord>().Select(q => q.QuestionType));
			}
		}

		[Fact]
		public void QuestionnaireXml_WritesEveryQuestionType_AndParsesBack()
		{
			using (TestData data = new TestData())
			{
				AddPatient(data);
				QuestionManager date = Question(eQuestionTypes.DateText, "Last cleaning?");
				date.DateResponse = new DateTime(2020, 1, 2);
				// The form holds one question of each kind: a YesNo answered 1, a NoteText with
				// the text "none" and number 3, a list of two choices, the patient's full
				// demographics, and the medical alerts taken from the stored definitions.
				QuestionnaireManager qm = NewForm("History", Question(eQuestionTypes.BodyText, "Please answer."),
					Question(eQuestionTypes.YesNo, "Smoker?", number: 1), date, Question(eQuestionTypes.NoteText, "Notes", "none", 3),
					Question(eQuestionTypes.OneChoiceList, "Color?", "Red\r\nBlue"), Question(eQuestionTypes.PatientAll, "PI-Patient Demographics, All"),
					Question(eQuestionTypes.MedicalAlerts, "", QuestionnaireData.GetMedAlerts()));

				qm.CurrentQ.PracticeInfoFlag = true;
				// AddInfo puts patient 1's family-file values into the form's data before the XML
				// is written. The flag set just before it puts the practice title into
				// GeneralInfo.
				qm.CurrentQData.AddInfo(new Patient(1));
				string xml = qm.GetQuestionnaireXml();
				XElement root = XDocument.Parse(xml).Root;
				Assert.Equal(RallatoSysCache.Practice.Title, (string)root.Element("GeneralInfo").Element("doctor"));
				Assert.Equal(new[] { "BodyText", "YesNo", "DateText", "NoteText", "OneChoiceList", "PatientAll", "MedicalAlerts" },
					root.Element("Questions").Elements().Select(e => e.Name.LocalName));
				XElement patient = root.Element("Questions").Element("PatientAll");
				Assert.Equal("Smith", (string)patient.Element("last"));
				Assert.Equal("62701", (string)patient.Element("zip"));
				Assert.Equal("(217) 555-0199", (string)patient.Elements("phone").Single(e => (string)e.Attribute("type") == "home"));

				// Parsing the written XML back must give the same question types, ids, texts and
				// answers, in the same order.
				QuestionnaireData parsed = new QuestionnaireData(xml);
				Assert.Equal(qm.CurrentQData.Questions.Select(q => q.QuestionType), parsed.Questions.Select(q => q.QuestionType));
				Assert.Equal(qm.CurrentQData.Questions.Select(q => q.UniqueID), parsed.Questions.Select(q => q.UniqueID));
				Assert.Equal("Please answer.", ((GeneralQuestionNoResponse)parsed[0]).Text);
				Assert.Equal("1", ((GeneralQuestionWithResponse)parsed[1]).Response.Value);
				Assert.Equal(new DateTime(2020, 1, 2), DateTime.Parse(((GeneralQuestionWithResponse)parsed[2]).Response.Value));
				// The NoteText's number 3 survives the round trip and comes back through
				// MakeNewQuestion.
				Assert.Equal(3, parsed[3].MakeNewQuestion().NumberResponse);
				Assert.Equal(new[] { "Red", "Blue" }, parsed[4].Responses.Select(r => r.Value));
				// empty family-file fields are written as empty entries and skipped when read back
				Assert.Equal(parsed[5].Responses.Select(r => r.Name + "=" + r.Value), qm.CurrentQData[5].Responses.Where(r => r.Value != "").Select(r => r.Name + "=" + r.Value));
				// The alert choices follow the definitions by description. Asthma is selected
				// because the patient's mask marks DefId 1; Latex is not.
				Assert.Equal(new[] { "Asthma:True", "Latex:False" }, parsed[6].Responses.Select(r => r.Value + ":" + (r.Selected == true)));

				// the response date is written month first and read back the same in a day-first culture
				SetCulture("en-GB");
				// The form is loaded again under the new culture before the response date is set
				// and written.
				qm.LoadQuestionnaire();
				qm.CurrentQData.ResponseDate = new DateTime(2024, 5, 3);
				Assert.Equal(new DateTime(2024, 5, 3), new QuestionnaireData(qm.GetQuestionnaireXml()).ResponseDate);
				SetCulture("en-US");

				qm.CurrentQ.PracticeInfoFlag = false;
				// With the flag off and the form reloaded, GeneralInfo keeps only its style
				// element.
				qm.LoadQuestionnaire();
				XElement info = XDocument.Parse(qm.GetQuestionnaireXml()).Root.Element("GeneralInfo");
				Assert.Equal(new[] { "style" }, info.Elements().Select(e => e.Name.LocalName));
			}
		}

		[Fact]
		public void AnswerSet_StoredAndReadBack_IsMarkedAgainstTheFamilyFile()
		{
			using (TestData data = new TestData())
			{
				AddPatient(data);
				QuestionnaireManager qm = NewForm("Update", Question(eQuestionTypes.ShortText, "Occupation?"), Question(eQuestionTypes.YesNo, "Smoker?"),
					Question(eQuestionTypes.OneChoiceList, "Color?", "Red\r\nBlue\r\nGreen"), Question(eQuestionTypes.PatientName, "Name"),
					Question(eQuestionTypes.MedicalAlerts, "", QuestionnaireData.GetMedAlerts()));

				// the patient's answers: the family file's values with an occupation, a colour, another first name and one more alert
				QResponseSetManager filled = new QResponseSetManager();
				// OpenDefaultsByPatient fills each answer from patient 1's family file. The edits
				// below change four of the five questions and leave "Smoker?" alone.
				filled.OpenDefaultsByPatient(qm, new Patient(1), true);
				QuestionnaireData answers = filled.CurrentQData;
				((GeneralQuestionWithResponse)answers[0]).Response = new ResponseData("response", "Dentist", (short)eQuestionTypes.ShortText);
				// Choice 1 of "Red\r\nBlue\r\nGreen" is Blue.
				answers[2].Responses[1].Selected = true;
				answers[3].Responses.Single(r => r.Name == "first").Value = "Ann";
				answers[4].Responses.Single(r => r.Value == "Latex").Selected = true;

				QResponseSetRecord set = new QResponseSetRecord();
				set.FormUniqueID = qm.CurrentQ.UniqueID;
				set.PatientID = 1;
				set.ResponseDate = new DateTime(2024, 3, 4);
				set.Save();
				// ResponseList runs after Save, so every row carries the set's
				// ResponseSetUniqueID. Each row is then stored as its own QResponseRecord.
				List<QResponseManager> rows = answers.Questions.SelectMany(q => q.ResponseList(set.ResponseSetUniqueID)).ToList();
				foreach (QResponseManager r in rows)
				{
					QResponseRecord rec = new QResponseRecord();
					rec.ResponseSetUniqueID = r.ResponseSetUniqueID;
					rec.QuestionUniqueID = r.QuestionUniqueID;
					rec.ResponseType = r.ResponseType;
					rec.ResponseText = r.ResponseText;
					rec.Save();
				}

				QResponseSetManager stored = new QResponseSetManager();
				stored.OpenExistingResponseSet(new QResponseSetRecord(set.ResponseSetUniqueID));
				Func<QResponseManager, string> key = r => r.QuestionUniqueID + "/" + r.ResponseType + "/" + r.ResponseText;
				// Reopening the stored set must give the same rows in the same order, compared by
				// question id, response type and text.
				Assert.Equal(rows.Select(key), stored.CurrentQData.Questions.SelectMany(q => q.ResponseList(set.ResponseSetUniqueID)).Select(key));
				Assert.Equal("Update", stored.FormName);

				QResponseSetManager family = new QResponseSetManager();
				family.OpenDefaultsByPatient(stored.QManager, new Patient(1), true);
				// MarkChanges compares each stored answer with a fresh read of the family file.
				// Every question except "Smoker?" is marked changed, and only the four edited
				// values are.
				stored.CurrentQData.MarkChanges(family.CurrentQData);
				Assert.Equal(new[] { true, false, true, true, true }, stored.CurrentQData.Questions.Select(q => q.Changed));
				Assert.Equal(new[] { "response=Dentist", "response=Blue", "first=Ann", "response=Latex" },
					stored.CurrentQData.Questions.SelectMany(q => q.Responses).Where(r => r != null && r.Changed).Select(r => r.Name + "=" + r.Value));
			}
		}

		[Fact]
		public void GetMedAlerts_ListsTheStoredDefinitionsByDescription()
		{
			using (TestData data = new TestData())
			{
				// With no alert definitions stored, GetMedAlerts returns null, not an empty
				// string.
				Assert.Null(QuestionnaireData.GetMedAlerts());
				AddPatient(data);
				// The list is sorted by description whatever the write order, each entry written
				// as Description[DefId] and joined by CRLF.
				Assert.Equal("Asthma[1]\r\nLatex[2]", QuestionnaireData.GetMedAlerts());
			}
		}

		/// <summary>
		/// A trailing bracketed number is counted up. Any other name gets "(2)" appended, even one
		/// that is only "(3)".
		/// </summary>
		[Theory]
		[InlineData("Intake(3)", "Intake(4)")]
		[InlineData("Intake(new)", "Intake(new)(2)")]
		[InlineData("(3)", "(3)(2)")]
		public void GetNextFileName_CountsUpTheTrailingNumber(string name, string next)
		{
			Assert.Equal(next, QuestionnaireManager.GetNextFileName(name));
		}

		[Fact]
		public void FormatZip_FollowsTheRegion()
		{
			// The thread's culture is saved here and put back in finally, so tests that follow on
			// this thread run in it again.
			CultureInfo saved = Thread.CurrentThread.CurrentCulture;
			try
			{
				SetCulture("en-US");
				// en-US takes 5 or 9 digits and ignores a space, giving "12345-6789"; 4 digits
				// give an empty string.
				Assert.Equal("12345-6789", QuestionnaireData.FormatZip("12345 6789"));
				Assert.Equal("12345", QuestionnaireData.FormatZip("12345"));
				Assert.Equal("", QuestionnaireData.FormatZip("1234"));
				SetCulture("en-CA");
				// en-CA takes six characters with no space and puts a dash after the third; a
				// shorter or spaced code gives an empty string. de-DE passes 10115 through
				// unchanged.
				Assert.Equal("K1A-0B1", QuestionnaireData.FormatZip("K1A0B1"));
				Assert.Equal("", QuestionnaireData.FormatZip("K1A0"));
				Assert.Equal("", QuestionnaireData.FormatZip("K1A 0B1"));
				SetCulture("de-DE");
				Assert.Equal("10115", QuestionnaireData.FormatZip("10115"));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = saved;
				saved.ClearCachedData();
			}
		}

		private static void SetCulture(string name)
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
			// ClearCachedData drops cached culture information so the new culture's settings are
			// read afresh.
			CultureInfo.CurrentCulture.ClearCachedData();
		}

		[Fact]
		public void StripPhone_AndParseSelected()
		{
			// StripPhone keeps only the digits, and null gives an empty string. ParseSelected
			// reads "1" as true and "2" as false; any other text, null included, gives null.
			Assert.Equal("12345678", QuestionnaireData.StripPhone("(12) 345-678"));
			Assert.Equal("", QuestionnaireData.StripPhone(null));
			Assert.True(QuestionnaireData.ParseSelected("1"));
			Assert.False(QuestionnaireData.ParseSelected("2"));
			Assert.Null(QuestionnaireData.ParseSelected("yes"));
			Assert.Null(QuestionnaireData.ParseSelected(null));
		}

		[Fact]
		public void ResponseData_Equality()
		{
			short city = (short)ePatientResponseTypes.city;
			// For one response type, equality ignores case and trailing spaces, while a different
			// type makes two values unequal. Phones compare by their digits, and the bday and
			// IS_DATE types compare as dates, so 1/5/2000 equals 01/05/2000.
			Assert.True(new ResponseData("city", "Main St ", city).Equals(new ResponseData("city", "main st", city)));
			Assert.False(new ResponseData("city", "Main St", city).Equals(new ResponseData("city", "Main St", (short)ePatientResponseTypes.state)));
			Assert.True(new ResponseData("phone", "(217) 555-0199", "home", null, false, 54).Equals(new ResponseData("phone", "2175550199", "home", null, false, 54)));
			Assert.True(new ResponseData("date", "1/5/2000", (short)ePatientResponseTypes.bday).Equals(new ResponseData("date", "01/05/2000", (short)ePatientResponseTypes.bday)));
			Assert.True(new ResponseData("response", "1/5/2000", (short)eResponseTypes.IS_DATE).Equals(new ResponseData("response", "01/05/2000", (short)eResponseTypes.IS_DATE)));
			// Text that is not a date compares as text, so "soon" and "soon!" differ.
			Assert.False(new ResponseData("date", "soon", city).Equals(new ResponseData("date", "soon!", city)));
			// A null in the fourth argument equals false there, while true and false differ.
			Assert.True(new ResponseData("response", "A", null, null, false, "0", 13).Equals(new ResponseData("response", "A", null, false, false, "0", 13)));
			Assert.False(new ResponseData("response", "A", null, true, false, "0", 13).Equals(new ResponseData("response", "A", null, false, false, "0", 13)));
		}

		[Fact]
		public void AliasedCodes_WriteTheirXmlNames()
		{
			// These are the names ToString gives: no question type prints with a PI_ prefix or as
			// GeneralQ, every response-type name starts lower case, and the respondent types print
			// as Patient and Provider_Staff.
			Assert.DoesNotContain(Names<eQuestionTypes>(), n => n.StartsWith("PI_") || n == "GeneralQ");
			Assert.All(Names<ePatientResponseTypes>().Concat(Names<eEmployerResponseTypes>()).Concat(Names<eInsuranceResponseTypes>()), n => Assert.True(char.IsLower(n[0]), n));
			Assert.Equal(new[] { "Patient", "Provider_Staff" }, Names<FormRespondentTypes>());
		}

		private static IEnumerable<string> Names<T>()
		{
			// Distinct merges members that share a value, so each value is checked once, under the
			// name its "G" format gives.
			return Enum.GetValues(typeof(T)).Cast<object>().Distinct().Select(v => ((Enum)v).ToString("G"));
		}
	}
}
