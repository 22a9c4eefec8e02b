/*
 * Start.exe stands in for the practice program's menus: it logs in the user named by --user and
 * runs one command, which creates the part's real classes and sets them going.
 *   Start.exe [--user NAME] COMMAND [ARGS...]
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Start
{
	public static class Program
	{
		public const string DefaultUser = "ADMIN";

		private static readonly Dictionary<string, Func<string, string[], int>> Commands =
			new Dictionary<string, Func<string, string[], int>>
			{
				{ "questionnaire-setup", QuestionnaireSetup },
				{ "import-questionnaire", ImportQuestionnaire },
				{ "update-medical-alert-questions", UpdateMedicalAlertQuestions },
				{ "daily-huddle", DailyHuddle },
				{ "update-patient-info", UpdatePatientInfo },
			};

		[STAThread]
		public static int Main(string[] args)
		{
			List<string> rest = args.ToList();
			string user = DefaultUser;
			int u = rest.IndexOf("--user");
			if (u >= 0 && u + 1 < rest.Count)
			{
				user = rest[u + 1];
				rest.RemoveRange(u, 2);
			}
			Func<string, string[], int> command;
			if (rest.Count == 0 || !Commands.TryGetValue(rest[0], out command))
			{
				Console.Error.WriteLine("usage: Start.exe [--user NAME] COMMAND [ARGS...]; commands: " + string.Join(", ", Commands.Keys));
				return 2;
			}
			// An unknown user is not logged in and holds no rights; the parts' own checks then refuse.
			if (!Rallato.Shared.Legacy.Password.Login(user))
				Console.Error.WriteLine("unknown user: " + user);
			Application.EnableVisualStyles();
			return command(user, rest.Skip(1).ToArray());
		}

		/// <summary>The Questionnaire Setup window (shown only to a user with the forms-manager rights).</summary>
		private static int QuestionnaireSetup(string user, string[] args)
		{
			Rallato.Questionnaire.QSetupForm.Launch(user);
			return 0;
		}

		/// <summary>import-questionnaire FILE [CATEGORY]: a form from its questionnaire XML; exit code 0 when imported.</summary>
		private static int ImportQuestionnaire(string user, string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: Start.exe [--user NAME] import-questionnaire FILE [CATEGORY]");
				return 2;
			}
			string xml;
			try
			{
				xml = File.ReadAllText(args[0]);
			}
			catch (IOException e)
			{
				Console.Error.WriteLine(e.Message);
				return 1;
			}
			bool imported = Rallato.Questionnaire.QSetupForm.CreateNewQuestionnaireFromXML(xml, args.Length > 1 ? args[1] : null);
			Console.WriteLine(imported ? "imported: " + args[0] : "not imported: " + args[0]);
			return imported ? 0 : 1;
		}

		/// <summary>Puts the current medical-alert list into every active form's medical-alerts question.</summary>
		private static int UpdateMedicalAlertQuestions(string user, string[] args)
		{
			Rallato.Questionnaire.QuestionnaireManager.UpdateQuestionnairesWithMedicalAlertQuestions();
			return 0;
		}

		/// <summary>
		/// daily-huddle [yyyy-MM-dd]: the Daily Huddle report run for the date, today when none is given,
		/// on the practice's saved theme (HuddleOptions.xml in the data folder) when there is one.
		/// </summary>
		private static int DailyHuddle(string user, string[] args)
		{
			DateTime date = args.Length > 0 ? DateTime.ParseExact(args[0], "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) : DateTime.Today;
			string themeFile = Rallato.Shared.Nondb.RegFuncs.GetDatabasePath() + "HuddleOptions.xml";
			if (File.Exists(themeFile))
			{
				try
				{
					RptDailyHuddle.HuddleSettingManager.TheInstance.CurrentTheme = Rallato.XMLEngine.XMLDocumentReader.Load<RptDailyHuddle.HuddleOptions>(themeFile);
				}
				catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is System.Xml.XmlException || e is InvalidDataException || e is FormatException)
				{
					Console.Error.WriteLine("the theme " + themeFile + " cannot be read: " + e.Message);
					return 1;
				}
			}
			return RptDailyHuddle.DailyHuddleReport.Run(date) ? 0 : 1;
		}

		/// <summary>update-patient-info PATIENT_ID RESPONSE_SET_ID: opens the patient for edit and shows the stored answers against the family file.</summary>
		private static int UpdatePatientInfo(string user, string[] args)
		{
			int patientId, responseSetId;
			if (args.Length < 2 || !int.TryParse(args[0], out patientId) || !int.TryParse(args[1], out responseSetId))
			{
				Console.Error.WriteLine("usage: Start.exe update-patient-info PATIENT_ID RESPONSE_SET_ID");
				return 2;
			}
			Rallato.POAssist.Patient patient = new Rallato.POAssist.Patient(patientId);
			Rallato.PORep.Questionaire.QResponseSetRecord responseSet = new Rallato.PORep.Questionaire.QResponseSetRecord(responseSetId);
			if (!patient.IsValid || responseSet.ResponseSetUniqueID == 0)
			{
				Console.Error.WriteLine(!patient.IsValid ? "no patient " + patientId : "no response set " + responseSetId);
				return 1;
			}
			// The practice program opens the dialog on a patient's own response set only.
			if (responseSet.PatientID != patientId)
			{
				Console.Error.WriteLine("response set " + responseSetId + " is patient " + responseSet.PatientID + "'s, not patient " + patientId + "'s");
				return 1;
			}
			// Held by another workstation, the patient stays readable; its writes then report the conflict.
			patient.BeginEdit();
			Rallato.Questionnaire.UpdatePatientInfoForm.ShowUpdatePatientInfoForm(patient, responseSet);
			return 0;
		}
	}
}
