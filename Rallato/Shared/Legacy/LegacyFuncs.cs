/*
 * Helpers of the older practice program code: alerts with a description and a note, and the legacy
 * numeric date (yyyymmdd) its writers take.
 */
using System;
using Rallato.Persist.Core.Providers.CTreeThunker.CTreeDirect;
using Rallato.PORep.FamilyFile;

namespace Rallato.Shared.Legacy
{
	public static class LegacyFuncs
	{
		/// <summary>
		/// Files an alert with that description and note: on the patient when
		/// <paramref name="personalAlert"/>, else on the patient's family (under the guarantor).
		/// </summary>
		public static void SetupPatientAlertWithDescNote(IntPtr hWnd, int patientId, string description, string note, bool personalAlert)
		{
			PatientRecord patient = new PatientRecord(patientId);
			if (patient.PatientId == 0) return;
			PatientAlertsRecord alert = new PatientAlertsRecord();
			alert.PatientId = personalAlert ? patientId : 0;
			alert.GuarantorId = patient.GuarantorId;
			alert.Description = description;
			alert.Note = note;
			alert.Save();
		}

		/// <summary>The legacy numeric date yyyymmdd; 0 for no date.</summary>
		public static int ConvertToRallatoDate(DateTime date)
		{
			return RALLATODateConverter.ToRallatoDate(date);
		}
	}
}
