/*
 * An alert filed on a patient (PatientId set) or on the whole family (PatientId 0, filed under
 * the guarantor).
 */
using Rallato.Persist;

namespace Rallato.PORep.FamilyFile
{
	public class PatientAlertsRecord : Entity
	{
		protected override string KeyName { get { return "AlertId"; } }

		public int AlertId { get; set; }
		public int PatientId { get; set; }
		public int GuarantorId { get; set; }
		public string Description { get; set; } = "";
		public string Note { get; set; } = "";

		/// <summary>The family alerts filed under the guarantor.</summary>
		public static EntityCollection LoadByGuarId(int guarantorId)
		{
			return Select<PatientAlertsRecord>(r => r.PatientId == 0 && r.GuarantorId == guarantorId);
		}

		public static EntityCollection LoadByPatId(int patientId)
		{
			return Select<PatientAlertsRecord>(r => r.PatientId == patientId);
		}
	}
}
