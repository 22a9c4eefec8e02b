/*
 * The patient search of the practice program: lists the family file's patients ("Last, First
 * Middle - Chart") and loads the one picked into the caller's Patient.
 */
using System.Collections.Generic;
using Rallato.POAssist;
using Rallato.PORep.FamilyFile;
using Rallato.PORep.Misc.SelectPatient;

namespace Rallato.Shared.Forms
{
	public static class SelectPatientForm
	{
		public enum ReturnValueEnum
		{
			Cancelled,
			PatientSelected_Pelnero,
			WalkinSelected
		}

		/// <summary>
		/// Shows the search; on a pick <paramref name="patient"/> becomes that patient and
		/// PatientSelected_Pelnero is returned, else it is left as it was and Cancelled is returned.
		/// </summary>
		public static ReturnValueEnum Launch(ref Patient patient, ref bool walkinResponsible, string userId)
		{
			List<KeyValuePair<int, string>> entries = new List<KeyValuePair<int, string>>();
			foreach (PatientRecord r in SelectPatientRecord.LoadAll())
			{
				Patient p = new Patient(r.PatientId);
				string chart = string.IsNullOrEmpty(r.ChartNum) ? "" : " - " + r.ChartNum;
				entries.Add(new KeyValuePair<int, string>(r.PatientId, p.Name_LFM + chart));
			}
			int id = PickListForm.Pick("Select Patient", entries, "");
			if (id == 0)
				return ReturnValueEnum.Cancelled;
			patient = new Patient(id);
			walkinResponsible = false;
			return ReturnValueEnum.PatientSelected_Pelnero;
		}
	}
}
