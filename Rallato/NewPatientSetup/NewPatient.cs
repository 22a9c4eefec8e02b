/*
 * Adds a new patient to the family file. A family member joins the guarantor's family and shares
 * the family's home address.
 */
using System;
using Rallato.POAssist;
using Rallato.PORep;
using Rallato.PORep.FamilyFile;

namespace Rallato.NewPatientSetup
{
	public enum ENewPatientType
	{
		/// <summary>A new family member of an existing family.</summary>
		FamMem
	}

	public static class NewPatient
	{
		/// <summary>
		/// Stores a new patient named as <paramref name="patient"/> is (last, first, middle) in the
		/// family of <paramref name="guarantorId"/>, first seen on <paramref name="date"/> (MinValue:
		/// not yet); <paramref name="patient"/> then is the stored patient. False when the family is
		/// not found.
		/// </summary>
		public static bool CreateNewPatient(ref Patient patient, DateTime date, ENewPatientType type, int guarantorId)
		{
			PatientRecord guarantor = new PatientRecord(guarantorId);
			if (guarantor.PatientId == 0) return false;
			PatientRecord r = new PatientRecord();
			r.GuarantorId = guarantorId;
			r.AddressId = guarantor.AddressId;
			r.LastName = patient.LastName;
			r.FirstName = patient.FirstName;
			r.MiddleName = patient.MiddleName;
			r.FamPos = (short)EFamilyPosition.Other;
			r.Status = EPatientStatus.ACTIVE;
			r.LastVisit = date;
			r.Save();
			patient = new Patient(r.PatientId);
			return true;
		}
	}
}
