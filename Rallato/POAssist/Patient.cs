/*
 * A patient of the family file as the patient programs see it, loaded from its PatientRecord. The
 * objects hanging off it (address, employer, guarantor, spouse, insurance subscribers and carriers,
 * most recent referral) are loaded from their records when first read. A patient that is not stored
 * is empty and not valid. Changes are kept in the object until DbUpdate writes the patient together
 * with its changed address and employer; the head of house is his own guarantor and a patient
 * insured under his own name his own subscriber, so such a change is made on the same object.
 */
using System;
using System.Collections.Generic;

using Rallato.Common.Referral;
using Rallato.Persist;
using Rallato.POAssist.Insurance;
using Rallato.PORep;
using Rallato.PORep.FamilyFile;
using Rallato.PORep.Misc.SelectPatient;
using Rallato.PORep.Referral;

namespace Rallato.POAssist
{
	public class Patient
	{
		private PatientRecord m_Record;
		private Address m_Address;
		private Employer m_Employer;
		private PatientRecord m_Lock;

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

		public string LastName { get { return m_Record.LastName; } set { m_Record.LastName = value; } }
		public string FirstName { get { return m_Record.FirstName; } set { m_Record.FirstName = value; } }
		public string MiddleName { get { return m_Record.MiddleName; } set { m_Record.MiddleName = value; } }
		public string PreferredName { get { return m_Record.PreferredName; } set { m_Record.PreferredName = value; } }
		public string Title { get { return m_Record.Title; } set { m_Record.Title = value; } }
		public EPatientGender Gender { get { return (EPatientGender)m_Record.Gender; } set { m_Record.Gender = (short)value; } }
		public EFamilyPosition FamPos { get { return (EFamilyPosition)m_Record.FamPos; } set { m_Record.FamPos = (short)value; } }
		public EPatientStatus Status { get { return m_Record.Status; } }

		/// <summary>Date of birth; MinValue = not known.</summary>
		public DateTime BirthDay { get { return m_Record.BirthDate; } set { m_Record.BirthDate = value; } }
		/// <summary>Date of the last visit; MinValue = none.</summary>
		public DateTime LastVisit { get { return m_Record.LastVisit; } set { m_Record.LastVisit = value; } }

		public string SSN { get { return m_Record.SSN; } set { m_Record.SSN = value; } }
		public string ActualSSN { get { return m_Record.SSN; } }
		/// <summary>"" when there is none.</summary>
		public string DriversLicense { get { return m_Record.DriversLicense ?? ""; } set { m_Record.DriversLicense = value; } }
		public string ChartNumber { get { return m_Record.ChartNum; } }

		public string Email_Address { get { return m_Record.Email; } set { m_Record.Email = value; } }
		public string HomePhone { get { return Address.Phone; } }
		public string WorkPhone { get { return m_Record.WorkPhone; } set { m_Record.WorkPhone = value; } }
		public string WorkExt { get { return m_Record.WorkExt; } set { m_Record.WorkExt = value; } }
		public string BestTime { get { return m_Record.BestTime; } set { m_Record.BestTime = value; } }
		public string MobilePhone { get { return m_Record.Pager; } set { m_Record.Pager = value; } }
		public string Fax { get { return m_Record.Fax; } set { m_Record.Fax = value; } }
		public string OtherPhone { get { return m_Record.OtherPhone; } set { m_Record.OtherPhone = value; } }

		/// <summary>"Last, First Middle".</summary>
		public string Name_LFM
		{
			get { return Join(", ", m_Record.LastName, Join(" ", m_Record.FirstName, m_Record.MiddleName)); }
		}

		/// <summary>"Title Last, First Middle".</summary>
		public string Name_TLFM
		{
			get { return Name_TLFM_Of(m_Record.Title, m_Record.LastName, m_Record.FirstName, m_Record.MiddleName); }
		}

		/// <summary>"Last, First Middle (Preferred) - Chart" as window titles show a patient.</summary>
		public string Name_LFMP_Chart_PRIVACY
		{
			get
			{
				string name = Name_LFM;
				if (!string.IsNullOrEmpty(m_Record.PreferredName))
					name += " (" + m_Record.PreferredName + ")";
				return Join(" - ", name, m_Record.ChartNum);
			}
		}

		/// <summary>The patient's primary provider.</summary>
		public Provider PrimaryProvider
		{
			get { return new Provider(m_Record.PrimProviderId); }
		}

		/// <summary>The home address; never null (empty when none is stored).</summary>
		public Address Address
		{
			get
			{
				if (m_Address == null)
					m_Address = new Address(m_Record.AddressId);
				return m_Address;
			}
			set { m_Address = value; }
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
			set { m_Employer = value; }
		}

		public bool IsHeadOfHouse
		{
			get { return IsValid && m_Record.PatientId == m_Record.GuarantorId; }
		}

		/// <summary>The head of the family (the patient himself when he is); null when the patient has no family.</summary>
		public Patient Guarantor
		{
			get
			{
				if (IsHeadOfHouse) return this;
				return (m_Record.GuarantorId == 0) ? null : new Patient(m_Record.GuarantorId);
			}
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

		/// <summary>Every member of the patient's family, the patient included; null when he has none.</summary>
		public Patient[] FamilyMembers
		{
			get
			{
				if (m_Record.GuarantorId == 0) return null;
				List<Patient> members = new List<Patient>();
				foreach (PatientRecord member in PatientRecord.LoadFamily(m_Record.GuarantorId))
					members.Add(member.PatientId == PatientId ? this : new Patient(member.PatientId));
				return members.ToArray();
			}
		}

		public bool HasPrimaryDentalIns { get { return m_Record.PrimInsuredId != 0; } }
		public bool HasSecondaryDentalIns { get { return m_Record.SecInsuredId != 0; } }
		public bool HasPrimaryMedicalInsurance { get { return m_Record.PrimMedInsuredId != 0; } }
		public bool HasSecondaryMedicalInsurance { get { return m_Record.SecMedInsuredId != 0; } }

		public Patient PrimaryDentalInsuranceSubscriber { get { return Subscriber(m_Record.PrimInsuredId); } }
		public Patient SecondaryDentalInsuranceSubscriber { get { return Subscriber(m_Record.SecInsuredId); } }
		public Patient PrimaryMedicalInsuranceSubscriber { get { return Subscriber(m_Record.PrimMedInsuredId); } }
		public Patient SecondaryMedicalInsuranceSubscriber { get { return Subscriber(m_Record.SecMedInsuredId); } }

		public InsuranceCarrier PrimaryDentalInsurance
		{
			get { return new InsuranceCarrier(m_Record.PrimCarrierId); }
			set { m_Record.PrimCarrierId = value.CarrierId; }
		}

		public InsuranceCarrier SecondaryDentalInsurance
		{
			get { return new InsuranceCarrier(m_Record.SecCarrierId); }
			set { m_Record.SecCarrierId = value.CarrierId; }
		}

		public InsuranceCarrier PrimaryMedicalInsurance
		{
			get { return new InsuranceCarrier(m_Record.PrimMedCarrierId); }
			set { m_Record.PrimMedCarrierId = value.CarrierId; }
		}

		public InsuranceCarrier SecondaryMedicalInsurance
		{
			get { return new InsuranceCarrier(m_Record.SecMedCarrierId); }
			set { m_Record.SecMedCarrierId = value.CarrierId; }
		}

		public string PrimaryDentalInsuranceIDNum { get { return m_Record.PrimInsIDNum; } set { m_Record.PrimInsIDNum = value; } }
		public string SecondaryDentalInsuranceIDNum { get { return m_Record.SecInsIDNum; } set { m_Record.SecInsIDNum = value; } }
		public string PrimaryMedicalInsuranceIDNum { get { return m_Record.PrimMedInsIDNum; } set { m_Record.PrimMedInsIDNum = value; } }
		public string SecondaryMedicalInsuranceIDNum { get { return m_Record.SecMedInsIDNum; } set { m_Record.SecMedInsIDNum = value; } }

		public short PriInsRelationship { get { return m_Record.PriInsRelationship; } set { m_Record.PriInsRelationship = value; } }
		public short SecInsRelationship { get { return m_Record.SecInsRelationship; } set { m_Record.SecInsRelationship = value; } }
		public short PriMedInsRelationship { get { return m_Record.PriMedInsRelationship; } set { m_Record.PriMedInsRelationship = value; } }
		public short SecMedInsRelationship { get { return m_Record.SecMedInsRelationship; } set { m_Record.SecMedInsRelationship = value; } }

		/// <summary>The DefMedAlertRecord.DefId of each of the patient's medical alerts; setting it replaces them all.</summary>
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
			set
			{
				long mask = 0;
				foreach (int id in value ?? new int[0])
					if (id >= 1 && id <= 64)
						mask |= 1L << (id - 1);
				m_Record.MedicalAlertMask = mask;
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
					return new ReferredEntityBase(Name_TLFM_Of(p.Title, p.LastName, p.FirstName, p.MiddleName));
				}
				return new ReferredEntityBase(new ReferralRecord(act.SourceId));
			}
		}

		/// <summary>Takes the patient's edit lock; false while another workstation has the patient open.</summary>
		public bool BeginEdit()
		{
			if (m_Lock != null) return true;
			PatientRecord lockRecord = new PatientRecord();
			lockRecord.PatientId = PatientId;
			if (!lockRecord.BeginEdit()) return false;
			m_Lock = lockRecord;
			return true;
		}

		/// <summary>Releases the edit lock; what was saved meanwhile stays saved.</summary>
		public void CancelEdit()
		{
			if (m_Lock == null) return;
			m_Lock.CancelEdit();
			m_Lock = null;
		}

		/// <summary>Loads the patient again, with everything hanging off it, as stored now.</summary>
		public void Refresh()
		{
			m_Record = new PatientRecord(m_Record.PatientId);
			m_Address = null;
			m_Employer = null;
		}

		/// <summary>
		/// Saves the patient with its changed address and employer (a new one is stored and assigned
		/// to this patient only; a stored one is changed for everyone it is assigned to). A patient
		/// not stored yet is inserted. Fails while another workstation has the patient open, and when
		/// another patient has the same SSN.
		/// </summary>
		public DBOpResult DbUpdate()
		{
			bool ownLock = m_Lock == null;
			if (ownLock && IsValid && !BeginEdit())
				return new DBOpResult(EDBResult.SqlObSoleteConcurrencyConflict);
			try
			{
				if (!string.IsNullOrEmpty(m_Record.SSN))
					foreach (PatientRecord other in SelectPatientRecord.LoadBySSN(m_Record.SSN))
						if (other.PatientId != m_Record.PatientId)
							return new DBOpResult(EDBResult.DuplicateKey);
				if (m_Address != null)
					m_Record.AddressId = m_Address.Save();
				if (m_Employer != null)
					m_Record.EmployerId = m_Employer.Save();
				if (!IsValid)
				{
					m_Record.Save();
					return new DBOpResult(EDBResult.Insert);
				}
				// the notes are the note writer's (RallatoUtils), which may have added to them since the patient was read
				PatientRecord stored = new PatientRecord(m_Record.PatientId);
				m_Record.PatientNote = stored.PatientNote;
				m_Record.GuarantorNote = stored.GuarantorNote;
				return new DBOpResult(m_Record.Update() ? EDBResult.Updated : EDBResult.SqlObSoleteConcurrencyConflict);
			}
			finally
			{
				if (ownLock) CancelEdit();
			}
		}

		private Patient Subscriber(int insuredId)
		{
			return insuredId == PatientId && IsValid ? this : new Patient(insuredId);
		}

		private static string Join(string separator, string first, string second)
		{
			first = (first ?? "").Trim();
			second = (second ?? "").Trim();
			return (first.Length == 0 || second.Length == 0) ? first + second : first + separator + second;
		}

		/// <summary>"Title Last, First Middle", leaving out the parts that are empty.</summary>
		internal static string Name_TLFM_Of(string title, string last, string first, string middle)
		{
			return Join(", ", Join(" ", title, last), Join(" ", first, middle));
		}
	}

	/// <summary>A provider of the practice as a patient refers to it.</summary>
	public class Provider
	{
		internal Provider(string providerId)
		{
			ProviderId = providerId ?? "";
		}

		public string ProviderId { get; private set; }
	}
}
