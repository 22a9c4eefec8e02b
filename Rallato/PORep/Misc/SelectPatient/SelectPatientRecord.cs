/*
 * The queries of the patient search over the family file's patients; they hand back PatientRecord
 * rows.
 */
using Rallato.Persist;
using Rallato.PORep.FamilyFile;

namespace Rallato.PORep.Misc.SelectPatient
{
	public class SelectPatientRecord : Entity
	{
		/// <summary>The patients whose SSN is exactly <paramref name="ssn"/>.</summary>
		public static EntityCollection LoadBySSN(string ssn)
		{
			return Select<PatientRecord>(p => p.SSN == ssn);
		}

		/// <summary>Every patient of the family file, by last and first name.</summary>
		public static EntityCollection LoadAll()
		{
			return Select<PatientRecord>(null, (a, b) => string.Compare((a.LastName ?? "") + "," + a.FirstName, (b.LastName ?? "") + "," + b.FirstName, System.StringComparison.CurrentCultureIgnoreCase));
		}
	}
}
