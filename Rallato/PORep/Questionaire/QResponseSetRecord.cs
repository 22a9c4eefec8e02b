/*
 * One filled-in questionnaire: the form version answered, by which patient, and when.
 */
using System;
using Rallato.Persist;
using Rallato.Persist.Core;

namespace Rallato.PORep.Questionaire
{
	public class QResponseSetRecord : Entity
	{
		public QResponseSetRecord()
		{
		}

		/// <summary>Loads the response set with that key; an empty record when there is none.</summary>
		public QResponseSetRecord(int responseSetUniqueID)
		{
			LoadByKey(responseSetUniqueID);
		}

		protected override string KeyName { get { return "ResponseSetUniqueID"; } }

		public int ResponseSetUniqueID { get; set; }
		public int FormUniqueID { get; set; }
		public int PatientID { get; set; }
		public DateTime ResponseDate { get; set; }
		public DateTime ModifiedDate { get; set; }
		public bool PatientInfoHasUpdated { get; set; }

		public static EntityCollection LoadByFormUID(Connection connection, int formUniqueID)
		{
			return Select<QResponseSetRecord>(r => r.FormUniqueID == formUniqueID);
		}

		public static EntityCollection LoadByPatient(int patientId)
		{
			return Select<QResponseSetRecord>(r => r.PatientID == patientId);
		}
	}
}
