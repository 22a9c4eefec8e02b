/*
 * One patient of the family file. A family is every patient sharing GuarantorId (the guarantor's
 * own PatientId); the home address is an AddressRecord, the employer an EmployerRecord. Each of the
 * four insurance slots (primary/secondary dental, primary/secondary medical) holds the insured
 * subscriber's PatientId (0 = no coverage), the carrier, the policy ID number and the patient's
 * relationship code to the subscriber. MedicalAlertMask: bit n set = alert DefId n+1. PatientNote and
 * GuarantorNote are the patient's note and, on the guarantor's row, the family's account note.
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

		/// <summary>Loads the patient with that id; PatientId stays 0 when there is none.</summary>
		public PatientRecord(int patientId)
		{
			LoadByKey(patientId);
		}

		protected override string KeyName { get { return "PatientId"; } }

		public int PatientId { get; set; }
		public int GuarantorId { get; set; }
		public int AddressId { get; set; }
		public string ChartNum { get; set; } = "";
		public string Title { get; set; } = "";
		public string FirstName { get; set; } = "";
		public string MiddleName { get; set; } = "";
		public string LastName { get; set; } = "";
		public string PreferredName { get; set; } = "";
		public DateTime BirthDate { get; set; }
		public short Gender { get; set; }
		public short FamPos { get; set; }
		public Rallato.PORep.EPatientStatus Status { get; set; }
		public string PrimProviderId { get; set; } = "";
		public DateTime FirstVisit { get; set; }
		public DateTime LastVisit { get; set; }
		public int MissedAppt { get; set; }
		public DateTime LastMissedAppt { get; set; }
		public long MedicalAlertMask { get; set; }
		public int PatientAlert { get; set; }
		public string PatientNote { get; set; } = "";
		public string GuarantorNote { get; set; } = "";
		public string Email { get; set; } = "";
		public string WorkPhone { get; set; } = "";
		public string WorkExt { get; set; } = "";
		public string BestTime { get; set; } = "";
		public string Pager { get; set; } = "";
		public string Fax { get; set; } = "";
		public string OtherPhone { get; set; } = "";
		public string SSN { get; set; } = "";
		public string DriversLicense { get; set; } = "";
		public int PrivacyFlags { get; set; }
		public DateTime ConsentDate { get; set; }
		public int EmployerId { get; set; }
		public int PrimInsuredId { get; set; }
		public int SecInsuredId { get; set; }
		public int PrimMedInsuredId { get; set; }
		public int SecMedInsuredId { get; set; }
		public int PrimCarrierId { get; set; }
		public int SecCarrierId { get; set; }
		public int PrimMedCarrierId { get; set; }
		public int SecMedCarrierId { get; set; }
		public string PrimInsIDNum { get; set; } = "";
		public string SecInsIDNum { get; set; } = "";
		public string PrimMedInsIDNum { get; set; } = "";
		public string SecMedInsIDNum { get; set; } = "";
		public short PriInsRelationship { get; set; }
		public short SecInsRelationship { get; set; }
		public short PriMedInsRelationship { get; set; }
		public short SecMedInsRelationship { get; set; }

		public bool IsGuarantor
		{
			get { return PatientId == GuarantorId; }
		}

		/// <summary>Every patient of the family of <paramref name="guarantorId"/>, guarantor included, in PatientId order.</summary>
		public static EntityCollection LoadFamily(int guarantorId)
		{
			return Select<PatientRecord>(r => r.GuarantorId == guarantorId, (a, b) => a.PatientId.CompareTo(b.PatientId));
		}

		/// <summary>Patients of that status whose first visit is on or after <paramref name="from"/>.</summary>
		public static EntityCollection GetPatByStatusAndFirstVisit(Rallato.PORep.EPatientStatus status, DateTime from)
		{
			return Select<PatientRecord>(p => p.Status == status && p.FirstVisit >= from);
		}
	}
}
