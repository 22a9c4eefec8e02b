/*
 * One version of a questionnaire form. The versions of one form share FormID and count up in
 * FormVersion; the live one has ActiveString "Y".
 */
using System;
using System.ComponentModel;
using Rallato.Persist;
using Rallato.Persist.Core;

namespace Rallato.PORep.Questionaire
{
	public class QFormRecord : Entity
	{
		public QFormRecord()
		{
		}

		/// <summary>Loads the form version with that key; an empty record when there is none.</summary>
		public QFormRecord(int formUniqueID)
		{
			LoadByKey(formUniqueID);
		}

		protected override string KeyName { get { return "FormUniqueID"; } }

		[Browsable(false)] public int FormUniqueID { get; set; }
		[Browsable(false)] public int FormID { get; set; }
		[DisplayName("Form Name")] public string FormName { get; set; }
		[DisplayName("Version")] public int FormVersion { get; set; }
		[DisplayName("Date")] public DateTime VersionDate { get; set; }
		[DisplayName("Active")] public string ActiveString { get; set; }
		[Browsable(false)] public string FormGUID { get; set; }
		[Browsable(false)] public short ExpirationTimeSpan { get; set; }
		[Browsable(false)] public short CategoryID { get; set; }
		[Browsable(false)] public short RespondentType { get; set; }
		[Browsable(false)] public bool PatientSignature { get; set; }
		[Browsable(false)] public bool ProviderSignature { get; set; }
		[Browsable(false)] public bool WitnessSignature { get; set; }
		[Browsable(false)] public bool PracticeInfo { get; set; }
		[Browsable(false)] public bool HasResponses { get; set; }
		[Browsable(false)] public bool HasSignature { get; set; }
		[Browsable(false)] public bool InstalledDefault { get; set; }

		/// <summary>Every version of every form, active and inactive.</summary>
		public static EntityCollection LoadAll()
		{
			return Select<QFormRecord>(null);
		}

		/// <summary>The active versions (ActiveString "Y").</summary>
		public static EntityCollection LoadActiveForms(Connection connection)
		{
			return Select<QFormRecord>(r => r.ActiveString == "Y");
		}

		public static EntityCollection LoadByFormUniqueID(int formUniqueID)
		{
			return Select<QFormRecord>(r => r.FormUniqueID == formUniqueID);
		}
	}
}
