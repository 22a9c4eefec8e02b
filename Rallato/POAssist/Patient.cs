/*
 * A patient of the family file as the patient programs see it, loaded from its PatientRecord. The
 * objects hanging off it (address, employer, guarantor, spouse, insurance subscribers and carriers,
 * most recent referral) are loaded from their records when first read. A patient that is not stored
 * is empty and not valid.
 */
using System;
using System.Collections.Generic;

using Rallato.Common.Referral;
using Rallato.Persist;
using Rallato.POAssist.Insurance;
using Rallato.PORep;
using Rallato.PORep.FamilyFile;
using Rallato.PORep.Referral;

namespace Rallato.POAssist
{
	public class Patient
	{
		private PatientRecord m_Record;
		private Address m_Address;
		private Employer m_Employer;

		public Patient()
		{
			m_Record = new PatientRecord();
		}

		/// <summary>Loads the patient with that id.</summary>
		public Patient(int patientId)
		{
			m_Record = new PatientRecord(patientId);
		}

		public int PatientId { get { return m_Record.PatientId; } }
		public int GuarantorId { get { return m_Record.GuarantorId; } }
		public bool IsValid { get { return m_Record.PatientId != 0; } }

		public string LastName { get { return m_Record.LastName; } }
		public string FirstName { get { return m_Record.FirstName; } }
		public string MiddleName { get { return m_Record.MiddleName; } }
		public string PreferredName { get { return m_Record.PreferredName; } }
		public string Title { get { return m_Record.Title; } }
		public EPatientGender Gender { get { return (EPatientGender)m_Record.Gender; } }
		public EFamilyPosition FamPos { get { return (EFamilyPosition)m_Record.FamPos; } }
		public EPatientStatus Status { get { return m_Record.Status; } }

		/// <summary>Date of birth; MinValue = not known.</summary>
		public DateTime BirthDay { get { return m_Record.BirthDate; } }
		public DateTime BirthDate { get { return m_Record.BirthDate; } }
		/// <summary>Date of the last visit; MinValue = none.</summary>
		public DateTime LastVisit { get { return m_Record.LastVisit; } }

		public string SSN { get { return m_Record.SSN; } }
		public string ActualSSN { get { return m_Record.SSN; } }
		/// <summary>"" when there is none.</summary>
		public string DriversLicense { get { return m_Record.DriversLicense ?? ""; } }
		public string ChartNumber { get { return m_Record.ChartNum; } }

		public string Email_Address { get { return m_Record.Email; } }
		public string HomePhone { get { return Address.Phone; } }
		public string WorkPhone { get { return m_Record.WorkPhone; } }
		public string WorkExt { get { return m_Record.WorkExt; } }
		public string BestTime { get { return m_Record.BestTime; } }
		public string MobilePhone { get { return m_Record.Pager; } }
		public string Fax { get { return m_Record.Fax; } }
		public string OtherPhone { get { return m_Record.OtherPhone; } }

		/// <summary>The home address; never null (empty when none is stored).</summary>
		public Address Address
		{
			get
			{
				if (m_Address == null)
					m_Address = new Address(m_Record.AddressId);
				return m_Address;
			}
		}

		/// <summary>The employer; never null (not valid when none is stored).</summary>
		public Employer PatientEmployer
		{
			get
			{
				if (m_Employer == null)
					m_Employer = new Employer(m_Record.EmployerId);
				return m_Employer;
			}
		}

		public bool IsHeadOfHouse
		{
			get { return IsValid && m_Record.PatientId == m_Record.GuarantorId; }
		}

		/// <summary>The head of the family; null when the patient has no family.</summary>
		public Patient Guarantor
		{
			get { return (m_Record.GuarantorId == 0) ? null : new Patient(m_Record.GuarantorId); }
		}

		/// <summary>
		/// The head of house's spouse is the family member placed as spouse; that spouse's spouse is
		/// the head of house. Null for anyone else or when there is none.
		/// </summary>
		public Patient Spouse
		{
			get
			{
				if (IsHeadOfHouse)
				{
					foreach (PatientRecord member in PatientRecord.LoadFamily(m_Record.GuarantorId))
						if (member.FamPos == (short)EFamilyPosition.Spouse_NonHOH)
							return new Patient(member.PatientId);
					return null;
				}
				return (FamPos == EFamilyPosition.Spouse_NonHOH) ? Guarantor : null;
			}
		}

		public bool HasPrimaryDentalIns { get { return m_Record.PrimInsuredId != 0; } }
		public bool HasSecondaryDentalIns { get { return m_Record.SecInsuredId != 0; } }
		public bool HasPrimaryMedicalInsurance { get { return m_Record.PrimMedInsuredId != 0; } }
		public bool HasSecondaryMedicalInsurance { get { return m_Record.SecMedInsuredId != 0; } }

		public Patient PrimaryDentalInsuranceSubscriber { get { return new Patient(m_Record.PrimInsuredId); } }
		public Patient SecondaryDentalInsuranceSubscriber { get { return new Patient(m_Record.SecInsuredId); } }
		public Patient PrimaryMedicalInsuranceSubscriber { get { return new Patient(m_Record.PrimMedInsuredId); } }
		public Patient SecondaryMedicalInsuranceSubscriber { get { return new Patient(m_Record.SecMedInsuredId); } }

		public InsuranceCarrier PrimaryDentalInsurance { get { return new InsuranceCarrier(m_Record.PrimCarrierId); } }
		public InsuranceCarrier SecondaryDentalInsurance { get { return new InsuranceCarrier(m_Record.SecCarrierId); } }
		public InsuranceCarrier PrimaryMedicalInsurance { get { return new InsuranceCarrier(m_Record.PrimMedCarrierId); } }
		public InsuranceCarrier SecondaryMedicalInsurance { get { return new InsuranceCarrier(m_Record.SecMedCarrierId); } }

		public string PrimaryDentalInsuranceIDNum { get { return m_Record.PrimInsIDNum; } }
		public string SecondaryDentalInsuranceIDNum { get { return m_Record.SecInsIDNum; } }
		public string PrimaryMedicalInsuranceIDNum { get { return m_Record.PrimMedInsIDNum; } }
		public string SecondaryMedicalInsuranceIDNum { get { return m_Record.SecMedInsIDNum; } }

		public short PriInsRelationship { get { return m_Record.PriInsRelationship; } }
		public short SecInsRelationship { get { return m_Record.SecInsRelationship; } }
		public short PriMedInsRelationship { get { return m_Record.PriMedInsRelationship; } }
		public short SecMedInsRelationship { get { return m_Record.SecMedInsRelationship; } }

		/// <summary>The DefMedAlertRecord.DefId of each of the patient's medical alerts.</summary>
		public int[] MedicalAlertIDList
		{
			get
			{
				List<int> ids = new List<int>();
				for (int bit = 0; bit < 64; bit++)
					if ((m_Record.MedicalAlertMask & (1L << bit)) != 0)
						ids.Add(bit + 1);
				return ids.ToArray();
			}
		}

		/// <summary>Who referred the patient most recently; null when nobody did.</summary>
		public ReferredEntityBase ByReferralMostRecent
		{
			get
			{
				EntityCollection acts = ReferralActsRec.LoadByPatient(m_Record.PatientId);
				if (!IsValid || acts.Count == 0)
					return null;
				ReferralActsRec act = (ReferralActsRec)acts[0];
				if (act.ReferralType == (byte)EReferralType.ReferralFile)
				{
					PatientRecord p = new PatientRecord(act.SourceId);
					return new ReferredEntityBase(Name_TLFM(p.Title, p.LastName, p.FirstName, p.MiddleName));
				}
				ReferralRecord r = new ReferralRecord(act.SourceId);
				return new ReferredEntityBase(Name_TLFM(r.Title, r.LastName, r.FirstName, r.MiddleName));
			}
		}

		/// <summary>"Title Last, First Middle", leaving out the parts that are empty.</summary>
		private static string Name_TLFM(string title, string last, string first, string middle)
		{
			string given = string.Join(" ", new string[] { first, middle }).Trim();
			string name = string.Join(" ", new string[] { title, last }).Trim();
			return (given.Length == 0) ? name : name + ", " + given;
		}
	}
}
