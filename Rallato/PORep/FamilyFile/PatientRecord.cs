/*
 * A patient of the family file. A family is the set of patients sharing a GuarantorId; the
 * guarantor is the member whose own PatientId is that id. MedicalAlertMask bit n stands for the
 * medical alert whose DefId is n + 1.
 */
using System;
using Rallato.Persist;

namespace Rallato.PORep.FamilyFile
{
	public class PatientRecord : Entity
	{
		public PatientRecord()
		{
		}

		/// <summary>Loads the patient with that key; PatientId stays 0 when there is none.</summary>
		public PatientRecord(int patientId)
		{
			LoadByKey(patientId);
		}

		protected override string KeyName { get { return "PatientId"; } }

		public int PatientId { get; set; }
		public int GuarantorId { get; set; }
		public int AddressId { get; set; }
		public string ChartNum { get; set; } = "";
		public string FirstName { get; set; } = "";
		public string MiddleName { get; set; } = "";
		public string LastName { get; set; } = "";
		public string PreferredName { get; set; } = "";
		public DateTime BirthDate { get; set; }
		public Rallato.PORep.EPatientStatus Status { get; set; }
		public string PrimProviderId { get; set; } = "";
		public DateTime FirstVisit { get; set; }
		public int MissedAppt { get; set; }
		public DateTime LastMissedAppt { get; set; }
		public long MedicalAlertMask { get; set; }
		public int PatientAlert { get; set; }
		public string PatientNote { get; set; } = "";
		public string GuarantorNote { get; set; } = "";
		public string Email { get; set; } = "";
		public string WorkPhone { get; set; } = "";
		public string Pager { get; set; } = "";
		public string Fax { get; set; } = "";
		public string OtherPhone { get; set; } = "";
		public int PrivacyFlags { get; set; }
		public DateTime ConsentDate { get; set; }
		public int PrimInsuredId { get; set; }
		public int SecInsuredId { get; set; }
		public int PrimMedInsuredId { get; set; }
		public int SecMedInsuredId { get; set; }

		public bool IsGuarantor
		{
			get { return PatientId == GuarantorId; }
		}

		/// <summary>Every member of the guarantor's family, guarantor included, by PatientId.</summary>
		public static EntityCollection LoadFamily(int guarantorId)
		{
			return Select<PatientRecord>(p => p.GuarantorId == guarantorId, (a, b) => a.PatientId.CompareTo(b.PatientId));
		}

		/// <summary>Patients of that status whose first visit is on or after <paramref name="from"/>.</summary>
		public static EntityCollection GetPatByStatusAndFirstVisit(Rallato.PORep.EPatientStatus status, DateTime from)
		{
			return Select<PatientRecord>(p => p.Status == status && p.FirstVisit >= from);
		}
	}
}
