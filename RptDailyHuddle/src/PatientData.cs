/*
 * Collects one patient's appointments and referral acts and works out the flags that decide which
 * daily huddle sections list the patient. An instance is built from a patient record, or with none
 * for a standing appointment. The caller then feeds it appointments through AddAppointment and
 * referrals through AddReferredToRecord, and SetPatientSummaryInfo turns these, plus database
 * lookups, into the m_Ta flags read by IncludePatientInRow. The shared DatabaseData supplies the
 * prior, huddle, tomorrow and month-start dates, the filter options and the collection of every
 * huddle patient, which the family checks scan. Address, aging, claim and family records are
 * loaded on first use and then cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rallato.PORep.FamilyFile;
using Rallato.Persist;
using Rallato.Shared.Nondb;
using Rallato.PORep.Production;


namespace RptDailyHuddle
{
	// PatientData for a single patient- holds all their appts and refs
	public class PatientData : IComparable<PatientData>
	{
		/// <summary>
		/// Filled on first read of Address_rec; stays null when the patient has no address id, and
		/// the load is then tried again on every read.
		/// </summary>
		private AddressRecord                m_addressRec;
		/// <summary>
		/// Aging rows for the guarantor, loaded on first read of AgingRecords; the billing-type and
		/// balance checks only look at the first row.
		/// </summary>
		private EntityCollection	         m_agingRecords;
		private EntityCollection			 m_claimRecords;
		/// <summary>
		/// Alert rows keyed by guarantor; null means none was loaded, and NumGuarAlerts then
		/// reports 0.
		/// </summary>
		private EntityCollection             m_guarAlertsRecords;
		/// <summary>
		/// Alert rows keyed by this patient; null is reported as 0 by NumPatientAlerts.
		/// </summary>
		private EntityCollection             m_patientAlertsRecords;
		/// <summary>
		/// Overdue recalls that passed every continuing-care test; they are sorted and their types
		/// joined into m_CCTypes.
		/// </summary>
		private List<Rallato.PORep.RecallPendingRecord> m_ccPendingRecsNoFAppt;
		private EntityCollection             m_familyECollection; // added for TA search

		private List<PatientData>            m_familyList;       // added for TA search
		/// <summary>
		/// Overwritten with the size of the loaded family by the family check; stays 1 when that
		/// check never runs.
		/// </summary>
		public int                           m_numPatientsInFamily;
		/// <summary>
		/// Set only by HasFamilyMemberWithNoFutureAppt, when this patient is the family member
		/// picked to carry the family's entry.
		/// </summary>
		public bool                          m_thisPatientShouldIndicateOthers;
		public int                           m_numSectionsPatIsListedOn;
		/// <summary>
		/// Appointments in the order they were added; only the two sort helpers reorder them.
		/// </summary>
		private List<AppointmentData>		 m_ApptDataList;
		/// <summary>
		/// Filled by AddReferredToRecord; ReferredDate reads the latest entry from it.
		/// </summary>
		public List<ReferredToData>		     m_referredToList;

		private DatabaseData                 m_databaseData;

		/// <summary>
		/// Built by InitPatient from the record, or parsed from the appointment's patient name for
		/// a standing appointment.
		/// </summary>
		public string               m_patientName;
		public PatientRecord        m_patientRecord { get; private set; }
		/// <summary>
		/// Primary provider from the record, or the provider of the standing appointment; empty
		/// until one of these is known.
		/// </summary>
		public string               provId;

		/// <summary>
		/// Backing field for HasApptOnPrevDay, whose setter only lets it move from false to true.
		/// </summary>
		private bool                m_hasApptOnPrevDay;
		public bool                 m_hasApptForToday;
		public bool                 m_hasApptForTomorrow;
		public bool                 m_hasApptMTD;
		public bool                 m_hasScheduledAppt;
		/// <summary>
		/// True when any of the five window flags below is true; set in AddAppointment.
		/// </summary>
		public bool                 m_IsNewPatient { get; private set; }
		public bool                 m_IsMTD_NewPatient { get; private set; }
		public bool                 m_IsPrevDay_NewPatient { get; private set; }
		public bool                 m_IsToday_NewPatient { get; private set; }
		public bool                 m_IsTomorrow_NewPatient { get; private set; }
		public bool                 m_IsScheduled_NewPatient { get; private set; }

		// These are the filters that Patient Data meets
		public bool                 m_TaHasAppointmentNote;
		/// <summary>
		/// Copied from the first huddle-day or next-day appointment whose data reports a lab case.
		/// </summary>
		public bool                 m_TaHasLabCase;
		public bool                 m_TaHasSelectedStatus;
		public bool                 m_TaHasApptType;
		public bool                 m_TaHasMissedAppointments;
		public bool                 m_TaHasMedicalAlerts;
		public bool                 m_TaHasPatientAlerts;
		public bool                 m_TaHasPatientNote;
		/// <summary>
		/// Cache for PatientNoteString, filled on first read.
		/// </summary>
		private string              m_TaPatientNote;
		public bool                 m_TaHasBirthdayInTimePeriod;
		public bool                 m_TaIsNewPatient { get; private set; }
		public bool                 m_TaReferredTo { get; private set; }
		public bool                 m_TaHasTreatmentPlan;
		/// <summary>
		/// Running total of the amounts of the patient's treatment-plan procedures, added up by
		/// PatientHasTreatmentPlan.
		/// </summary>
		public decimal              m_totalAmountTP_procedures;
		// Task 2139: Add ability to find patients with treatment plans to DailyHuddle
		public bool                 m_TaHasUnscheduledOrBrokenAppointment;
		/// <summary>
		/// Number of rows returned by the unscheduled-or-broken appointment query.
		/// </summary>
		public int                  m_numUnscheduledOrBrokenAppointments;
		// Task 2232: Allow Patients with overdue continuing care to restricted to patients 
        // with no future appointment to be searched for on huddle
        public bool                 m_TaHasOverdueCCWithNoFutureAppointment;
		/// <summary>
		/// Recall types of the overdue recalls, joined with ", " in sorted order.
		/// </summary>
		public string               m_CCTypes;
		// Task 2250: Allow patients with a family member with no future appointment
        public bool                 m_TaHasFamilyMemberWithNoFutureAppointment;
		// Task 2301: Allow patients with consent date that is 1 year old to be searched for on the huddle
		public bool                 m_TaHasConsentDateOld;
		// Task 2684: Allow patients with most recent Questionnaire answers that are 1 year old to be searched for on the huddle
		public bool                 m_TaHasQuestionnaireResponseOld;
		/// <summary>
		/// Filled, with the form name below, only when the latest questionnaire response is older
		/// than the cutoff and its form is found.
		/// </summary>
		public DateTime  			m_TaQuestionnaireResponseDate;
		public string               m_TaQuestionnaireFormName;
		// Task 2782: Allow patients with no email address to be searched for on the huddle
		public bool                 m_TaHasNoEmailAddress;
		// Task 3402: Allow patients with no phone number home, work, fax, pager to be searched for on the huddle
		public bool                 m_TaHasNoPhoneNum;
		// Task 2783: Allow patients with inactive insurance to be searched for on the huddle -- can be new, not verified or expired
		public bool                 m_TaInsuranceNotEligible;
		/// <summary>
		/// Passed by ref to the eligibility lookup, so that call can fill it and the expiration
		/// date below.
		/// </summary>
		public DateTime             m_requestedDate;
		public DateTime             m_expirationDate;
		/// <summary>
		/// Result of the eligibility lookup; EligibilityStatusText turns it into the report text.
		/// </summary>
		public Rallato.PORep.Production.EligibilityEnums.EligibilityCurrentStatus m_eligibilityStatus;
		// Task 2784: Allow patients with no insurance to be searched for on the huddle
		public bool                 m_TaHasNoInsurance;
		// Task 2822: Add ability to find patients that have selected account balance (Guar Sum of Aging Balances) in Daily Huddle
		public bool                 m_TaHasBalance;
		/// <summary>
		/// Set, with the last payment date, only when the aging total passes the filter's balance
		/// threshold.
		/// </summary>
		public decimal              m_TaTotalBalance;
		public DateTime             m_LastPayment;
		// Task2824: Add ability to find patients that have selected amount days past Payment Agreement due date in Daily Huddle
		public bool                 m_TaHasPaymentPastDue;
		/// <summary>
		/// Created in the constructor only when a patient record is given.
		/// </summary>
		private PaymentAgreement    m_paymentAgreement;
		// Task 2831: Add ability to limit patients by Gurantor ledger note field
		public bool                 m_TaHasGuarantorNote;
		// Task 2834: Add ability to limit patients by selected Ledger Type in Daily Huddle
		public bool                 m_TaHasBillingType;
		/// <summary>
		/// Billing type of the first aging row; stays 0 when the guarantor has no aging rows.
		/// </summary>
		public int                  m_BillingType;

		public int                  m_sortOption { get; set; } // 0 = sort by name & 1 = sort eligible viewer by birthday & patient first

		/// <summary>
		/// Every flag starts false, empty or DateTime.MinValue, so each later step only has to
		/// raise what it finds. A null record is allowed and stands for a standing appointment with
		/// no patient yet; the name and provider then come from AddAppointment.
		/// </summary>
		public PatientData( PatientRecord patientRecord, DatabaseData databaseData )
		{
			m_databaseData = databaseData;
			m_patientRecord = patientRecord;
			m_addressRec = null;
			m_agingRecords = null; // loaded when first called
			m_claimRecords = null; // loaded when gross personal responsibility is calculated
			m_familyECollection = null; // added for TA search
			m_familyList = new List<PatientData>();	// added for TA search
			m_ccPendingRecsNoFAppt = new List<Rallato.PORep.RecallPendingRecord>();
			m_numPatientsInFamily = 1;
			m_thisPatientShouldIndicateOthers = false;
			m_numSectionsPatIsListedOn = 0;
			provId = "";
			m_ApptDataList = new List<AppointmentData>();
			m_referredToList = new List<ReferredToData>();
			m_hasApptOnPrevDay = false;
			m_hasApptForToday = false;
			m_hasApptForTomorrow = false;
			m_hasApptMTD = false;
			m_hasScheduledAppt = false;
			m_IsNewPatient = false;
			m_IsMTD_NewPatient = false;
			m_IsPrevDay_NewPatient = false;
			m_IsToday_NewPatient = false;
			m_IsTomorrow_NewPatient = false;
			m_IsScheduled_NewPatient = false;
			m_TaHasAppointmentNote = false;
			m_TaHasLabCase = false;
			m_TaHasSelectedStatus = false;
			m_TaHasApptType = false;
			m_TaHasMissedAppointments = false;
			m_TaHasMedicalAlerts = false;
			m_TaHasPatientAlerts = false;
			m_TaHasPatientNote = false;
			m_TaPatientNote = "";
			m_TaHasBirthdayInTimePeriod = false;
			m_TaIsNewPatient = false;
			m_TaReferredTo = false;
			m_TaHasTreatmentPlan = false;
			m_totalAmountTP_procedures = 0;
			m_TaHasUnscheduledOrBrokenAppointment = false;
			m_numUnscheduledOrBrokenAppointments = 0;
			m_TaHasOverdueCCWithNoFutureAppointment = false;
			m_CCTypes = "";
			m_TaHasFamilyMemberWithNoFutureAppointment = false;
			m_TaHasConsentDateOld = false;
			m_TaHasQuestionnaireResponseOld = false;
			m_TaQuestionnaireResponseDate = DateTime.MinValue;
			m_TaQuestionnaireFormName = "";
			m_TaHasNoEmailAddress = false;
			m_TaHasNoPhoneNum = false;
			m_TaInsuranceNotEligible = false;
			m_requestedDate = DateTime.MinValue;
			m_expirationDate = DateTime.MinValue;
			m_eligibilityStatus = Rallato.PORep.Production.EligibilityEnums.EligibilityCurrentStatus.UNKNOWN;
			m_TaHasNoInsurance = false;
			m_TaHasBalance = false;
			m_TaTotalBalance = 0;
			m_LastPayment = DateTime.MinValue;
			m_TaHasPaymentPastDue = false;
			m_TaHasGuarantorNote = false;
			m_TaHasBillingType = false;
			m_BillingType = 0;
			m_sortOption = 0; // sort by name
			m_paymentAgreement = null;
			// The payment agreement, and with it the PayAgreement properties and the past-due
			// check, only exists when a record was given.
			if ( patientRecord != null )
			{
				m_paymentAgreement = new PaymentAgreement( patientRecord.GuarantorId );
			}

			// InitPatient reads name fields from the record, so it runs only when a record exists.
			if ( m_patientRecord != null )
			{
				InitPatient();
			}

			// Both alert loads run even without a record; they leave their collections null, and
			// the count properties report that as 0.
			LoadPatientAlerts();
			LoadFamilyAlerts();
		}

		/// <summary>
		/// Builds the display name. With FirstName, MiddleName, LastName and PreferredName as F, M,
		/// L and P, the four outcomes are "F L", "F L (P)", "F M. L" and "F M. L (P)". The period
		/// follows the middle name whatever its length.
		/// </summary>
		private void InitPatient()
		{
			provId = m_patientRecord.PrimProviderId;
			
			// make the huddle name
			if ( m_patientRecord.MiddleName.Length < 1 )
			{
				if ( m_patientRecord.PreferredName.Length < 1 )
				{
					m_patientName = string.Format( "{0} {1}", m_patientRecord.FirstName, m_patientRecord.LastName );
				}
				else
				{
					m_patientName = string.Format( "{0} {1} ({2})", m_patientRecord.FirstName, m_patientRecord.LastName, m_patientRecord.PreferredName );
				}
			}
			else
			{
				if ( m_patientRecord.PreferredName.Length < 1 )
				{
					m_patientName = string.Format( "{0} {1}. {2}", m_patientRecord.FirstName, m_patientRecord.MiddleName, m_patientRecord.LastName );
				}
				else
				{
					m_patientName = string.Format( "{0} {1}. {2} ({3})", m_patientRecord.FirstName, m_patientRecord.MiddleName, m_patientRecord.LastName, m_patientRecord.PreferredName );
				}
			}
		}

		/// <summary>
		/// Guarantor alerts are only fetched when the record has a non-zero guarantor id; otherwise
		/// the collection is cleared to null.
		/// </summary>
		private void LoadFamilyAlerts()
		{
			if ( m_patientRecord != null && m_patientRecord.GuarantorId != 0 )
			{
				m_guarAlertsRecords = PatientAlertsRecord.LoadByGuarId( m_patientRecord.GuarantorId );
			}
			else
			{
				m_guarAlertsRecords = null;
			}
		}

		public int NumGuarAlerts
		{
			get 
			{ 
				int returnval = 0;
				if ( m_guarAlertsRecords != null )
				{
					returnval = m_guarAlertsRecords.Count;
				}
				return returnval; 
			}
		}

		/// <summary>
		/// Fetches this patient's own alerts, but under the same non-zero guarantor id test as the
		/// family alerts, so a patient whose guarantor id is 0 gets none.
		/// </summary>
		private void LoadPatientAlerts()
		{
			if ( m_patientRecord != null && m_patientRecord.GuarantorId != 0)
			{
				m_patientAlertsRecords = PatientAlertsRecord.LoadByPatId( m_patientRecord.PatientId );
			}
			else
			{
				m_patientAlertsRecords = null;
			}
		}

		public int NumPatientAlerts
		{
			get
			{
				int returnval = 0;
				if ( m_patientAlertsRecords != null )
				{
					returnval = m_patientAlertsRecords.Count;
				}
				return returnval;
			}
		}

		/// <summary>
		/// Loads the address once, from the record's AddressId; without a record or with AddressId
		/// 0 the result is null.
		/// </summary>
		private AddressRecord Address_rec
		{
			get
			{
				if ( m_addressRec == null )
				{
					if ( m_patientRecord != null
						&& m_patientRecord.AddressId != 0
						)
					{
						m_addressRec = new AddressRecord( m_patientRecord.AddressId );
					}
				}

				return m_addressRec;
			}
		}

		/// <summary>
		/// Loads aging rows by the guarantor id on first read, so every family member sharing a
		/// guarantor sees the same balance and billing type.
		/// </summary>
		private EntityCollection AgingRecords
		{
			get
			{
				if ( m_agingRecords == null )
				{
					if ( m_patientRecord != null )
					{
						m_agingRecords = Rallato.PORep.Finance.AgingRecord.LoadInsByGuarId( m_patientRecord.GuarantorId );
					}
				}

				return m_agingRecords;
			}
		}

		/// <summary>
		/// Once true, the value stays true. An appointment on another day can't clear it, and
		/// assigning false while it is false changes nothing.
		/// </summary>
		public bool HasApptOnPrevDay
		{
			get 
			{
				return m_hasApptOnPrevDay;
			}
			set
			{
				// only can get set to true
				if ( m_hasApptOnPrevDay == false )
				{
					m_hasApptOnPrevDay = value;
				}
			}
		}

		/// <summary>
		/// Recreates the list if it is ever null, so callers always get a list, possibly empty.
		/// </summary>
		public List<AppointmentData> ApptDataList
		{
			get
			{
				if ( m_ApptDataList == null )
				{
					m_ApptDataList = new List<AppointmentData>();
				}
				return m_ApptDataList;
			}
		}

		/// <summary>
		/// The three agreement properties read straight through to the PaymentAgreement built from
		/// the guarantor id, so they need a patient record to have been given.
		/// </summary>
		public decimal PayAgreementBalance
		{
			get
			{
                return m_paymentAgreement.PayAgreementBalance;
			}
		}

		public decimal PayAgreementPastDueAmount
		{
			get
			{
                return m_paymentAgreement.PastDueAmount;
			}
		}

		public DateTime PayAgreementLastPayment
		{
			get
			{
				return m_paymentAgreement.LastPayment;
			}
		}

		/// <summary>
		/// Adds one appointment and raises, but never lowers, the day and new-patient flags, so
		/// appointments can be added in any order. With a record, "new" means the first visit falls
		/// in the same window as the appointment, or is unset (DateTime.MinValue). Without a
		/// record, every new-patient flag is set and the name is parsed from the appointment.
		/// </summary>
		public void AddAppointment( ApptRecord apptRec )
		{
			bool hasApptNote = false;
			bool hasLabCase = false;
            // The note and lab-case flags are handed to AppointmentData only for huddle-day and
            // next-day appointments, and only when that huddle section is checked in the filter.
            if ((apptRec.Date == m_databaseData.m_huddleDate) || (apptRec.Date == m_databaseData.m_tomorrowDate ))
            {
               if(m_databaseData.m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.AppointmentsWithAppointmentNote))
                {
                    hasApptNote = true;
                }
                if(m_databaseData.m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.AppointmentsWithLabCase))
                {
                    hasLabCase = true;
                }
            }
            // The filter's sort option is passed in so appointment sorts follow it; the sort
            // helpers later switch it temporarily and then restore it.
            AppointmentData apptData = new AppointmentData( apptRec, m_databaseData.m_filterOptions.SortOptions, hasApptNote, hasLabCase );

			// With a record, each date window is tested on its own, so a single appointment can
			// set several flags; for example, a huddle-day appointment sets both today and
			// month-to-date.
			if ( apptRec != null && m_patientRecord != null) // start with a patient record
			{
				m_ApptDataList.Add( apptData );

				// Prior-day new patient: the first visit is that same prior day, or it was never
				// set.
				if ( apptRec.Date == m_databaseData.m_priorDate )
				{
					HasApptOnPrevDay = true;
					// Task 2704: New patient in the wrong category
					if ( ( m_patientRecord.FirstVisit == apptRec.Date 
                        && m_patientRecord.FirstVisit == m_databaseData.m_priorDate )
                        || m_patientRecord.FirstVisit == DateTime.MinValue )
					{
						m_IsPrevDay_NewPatient = true;
					}
				}
                // Today new patient: the first visit equals the huddle day, or it is unset.
                if (apptRec.Date == m_databaseData.m_huddleDate)
				{
					m_hasApptForToday = true;
                    if ((m_patientRecord.FirstVisit == apptRec.Date && m_patientRecord.FirstVisit == m_databaseData.m_huddleDate)
                        || m_patientRecord.FirstVisit == DateTime.MinValue)
					{
						m_IsToday_NewPatient = true;
					}
				}
                if (apptRec.Date == m_databaseData.m_tomorrowDate)
				{
					m_hasApptForTomorrow = true;
                    if ((m_patientRecord.FirstVisit == apptRec.Date && m_patientRecord.FirstVisit == m_databaseData.m_tomorrowDate)
                        || m_patientRecord.FirstVisit == DateTime.MinValue)
					{
						m_IsTomorrow_NewPatient = true;
					}
				}
                // Month-to-date covers the first of the month through the huddle day. For example,
                // a huddle on the 20th with an appointment on the 5th and a first visit on the
                // 12th sets both flags; a first visit in an earlier month sets only m_hasApptMTD.
                if (apptRec.Date >= m_databaseData.m_firstDayOfThisMonth && apptRec.Date <= m_databaseData.m_huddleDate)
				{
					m_hasApptMTD = true;
                    if (m_patientRecord.FirstVisit == DateTime.MinValue || (apptRec.Date >= m_databaseData.m_firstDayOfThisMonth && apptRec.Date <= m_databaseData.m_huddleDate 
                        && m_patientRecord.FirstVisit >= m_databaseData.m_firstDayOfThisMonth && m_patientRecord.FirstVisit <= m_databaseData.m_huddleDate ) )
					{
						m_IsMTD_NewPatient = true;
					}
				}
                // An appointment after the huddle day counts as scheduled only when its month
                // number matches the huddle day's. The first visit must then be a later day in
                // that same month number, or unset.
                if (apptRec.Date > m_databaseData.m_huddleDate)
				{
					if ( apptRec.Date.Month == m_databaseData.m_huddleDate.Month)
					{
						m_hasScheduledAppt = true;
                        if ((m_patientRecord.FirstVisit == DateTime.MinValue) || (m_patientRecord.FirstVisit.Month == m_databaseData.m_huddleDate.Month 
                            && m_patientRecord.FirstVisit > m_databaseData.m_huddleDate) )
						{
							m_IsScheduled_NewPatient = true;
						}
					}
				}

				// The summary flag is derived from the five window flags and is never cleared
				// here.
				if ( m_IsMTD_NewPatient
					|| m_IsPrevDay_NewPatient
					|| m_IsToday_NewPatient
					|| m_IsTomorrow_NewPatient
					|| m_IsScheduled_NewPatient
					)
				{
					m_IsNewPatient = true;
				}
			}

			else if( apptRec != null ) // working w/ standing appointments & no patient record yet
			{
				// A standing appointment has no record to test against, so it is treated as new in
				// every window, and its provider becomes the patient's provider.
				m_ApptDataList.Add( apptData );
				m_IsNewPatient = true;
				m_IsMTD_NewPatient = true;
				m_IsPrevDay_NewPatient = true;
				m_IsToday_NewPatient = true;
				m_IsTomorrow_NewPatient = true;
				m_IsScheduled_NewPatient = true;
				provId = apptRec.ProviderId;

				if ( apptRec.Date == m_databaseData.m_priorDate )
				{
					HasApptOnPrevDay = true;
				}
                // Here a huddle-day appointment also counts as month-to-date, but an earlier date
                // in the month does not.
                if (apptRec.Date == m_databaseData.m_huddleDate)
				{
					m_hasApptForToday = true;
					m_hasApptMTD = true;
				}
                if (apptRec.Date == m_databaseData.m_tomorrowDate)
				{
					m_hasApptForTomorrow = true;
				}
                if (apptRec.Date > m_databaseData.m_huddleDate)
				{
					if ( apptRec.Date.Month == m_databaseData.m_huddleDate.Month)
					{
						m_hasScheduledAppt = true;
					}
				}

				// The appointment's PatientName is split on single spaces to rebuild a "First
				// Last" display name.
				if ( apptData.m_appointmentRecord != null )
				{
					m_patientName = "";
					char[] splitQuote = { ' ' };
					string[] splitQuoteArray = apptData.m_appointmentRecord.PatientName.Split( splitQuote );
					// TA3402 : Patients with no phone # on huddle
					if ( !m_databaseData.m_filterOptions.PhoneTypeSelected(4)
						&& !m_databaseData.m_filterOptions.PhoneTypeSelected(3)
						&& !m_databaseData.m_filterOptions.PhoneTypeSelected(2)
						&& !m_databaseData.m_filterOptions.PhoneTypeSelected(1)
						&& apptData.m_appointmentRecord.Phone.Length > 0
						&& m_databaseData.m_filterOptions.PhoneTypeSelected(0) == true )
					{
						// The flag is cleared only when home (type 0) is the only phone type
						// selected and the appointment carries a phone number; any other
						// selection, or an empty phone, sets it.
						m_TaHasNoPhoneNum = false;
					}
					else
					{
						m_TaHasNoPhoneNum = true;
					}
					// Without a patient record there is no email or insurance to find, so both
					// flags are set.
					m_TaHasNoEmailAddress = true; // task 2782
					// TA2784: No Insurance on huddle
					m_TaHasNoInsurance = true;

					// The first token loses its last character, and the tokens are reordered. For
					// example, "Last, First" becomes "First Last", and "Last, First M" becomes
					// "First M. Last"; any tokens past the third are dropped.
					if ( splitQuoteArray != null && splitQuoteArray.Length >= 2)
					{
						if (splitQuoteArray[0].Length > 1)
						{
							splitQuoteArray[0] = splitQuoteArray[0].Substring(0, splitQuoteArray[0].Length - 1);
						}
						if (splitQuoteArray.Length == 2 )
						{
							m_patientName = string.Format("{0} {1}", splitQuoteArray[1], splitQuoteArray[0]);
						}
						else
						{
							m_patientName = string.Format("{0} {1}. {2}", splitQuoteArray[1], splitQuoteArray[2], splitQuoteArray[0]);
						}
					}
					else
					{
						// A name with no space is kept as is.
						m_patientName = apptData.m_appointmentRecord.PatientName;
					}
				}

			}
		}

		// have a record of what doc they were sent to w/ what purpose
		public void AddReferredToRecord(Rallato.PORep.Referral.ReferralActsRec refActRecord, string doctorName, string discription)
		{
			// Stores the doctor and purpose alongside the referral act, and marks the patient for
			// the referral section.
			ReferredToData refActData = new ReferredToData( refActRecord );
			refActData.m_doctorName = doctorName;
			refActData.m_discription = discription;
			m_referredToList.Add( refActData );
			m_TaReferredTo = true;
		}

		// get the date that the pat was last referred on
		// also gets the Doctor & Purpose
		public string ReferredDate( out string referedTo )
		{
			// Returns the latest referral act date as MM/dd/yyyy and sets referedTo to "doctor,
			// purpose" for that act. With no referrals both strings are empty. When several acts
			// share the latest date, the first one added wins, because only a strictly later date
			// replaces it.
			string answer = "";
			referedTo = "";

			DateTime maxDate = DateTime.MinValue;
			foreach ( ReferredToData rd in m_referredToList )
			{
				if (maxDate < rd.m_referralActRec.RefActDate )
				{
					maxDate = rd.m_referralActRec.RefActDate;
					referedTo = rd.m_doctorName + ", " + rd.m_discription;
				}
			}

			if ( maxDate > DateTime.MinValue )
			{
				answer = DateUtilities.DateToString( maxDate, "MM/dd/yyyy" );
			}
			return answer;
		}

		/// <summary>
		/// Stops at the first appointment whose provider is selected; with no appointments it
		/// returns false.
		/// </summary>
		public bool PatientHasApptWithSelectedProvider()
		{
			bool returnval = false;
			
			for ( int ii = 0; ii < m_ApptDataList.Count && returnval == false; ii++ )
			{
				AppointmentData appdata = m_ApptDataList[ii];
				if ( m_databaseData.m_allProviders.ProviderIsSelected( appdata.m_appointmentRecord.ProviderId ) )
				{
					returnval = true;
				}
			}
			return returnval;
		}

		/// <summary>
		/// Computes the section flags once all appointments are in. The family check reads the
		/// appointment flags of other PatientData entries in the huddle collection, so
		/// AddAppointment must have run for every patient first. Record-based flags are only
		/// computed when a record exists; the new-patient section flag is always derived.
		/// </summary>
		public void SetPatientSummaryInfo( DatabaseData databaseData )
		{
			for ( int ii = 0; ii < m_ApptDataList.Count; ii++ )
			{
				AppointmentData apptdata = m_ApptDataList[ii];
                // Only appointments from the huddle day through tomorrow, inclusive, feed the four
                // appointment-based flags.
                if (apptdata.m_appointmentRecord.Date >= databaseData.m_huddleDate && apptdata.m_appointmentRecord.Date <= databaseData.m_tomorrowDate)
				{
					// Each flag is only copied while still false, so once one appointment in the
					// window sets it, later appointments cannot clear it.
					if ( !m_TaHasAppointmentNote )
					{
						m_TaHasAppointmentNote = apptdata.m_hasApptNote;
					}
					if ( !m_TaHasLabCase )
					{
						m_TaHasLabCase = apptdata.m_hasLabCase;
					}
					if ( !m_TaHasSelectedStatus )
					{
						m_TaHasSelectedStatus = databaseData.IsAppointmentStatusSelected(apptdata.m_appointmentRecord.Status);
					}
					if ( !m_TaHasApptType )
					{
						m_TaHasApptType = databaseData.IsAppointmentTypeSelected(apptdata.m_appointmentRecord.ApptType);
					}
				}
			}

			if ( m_patientRecord != null )
			{
				// The comparison is inclusive: with the filter set to 3, a patient with exactly 3
				// missed appointments is listed.
				if ( m_patientRecord.MissedAppt >= databaseData.m_filterOptions.MissedAppts )
				{
					m_TaHasMissedAppointments = true; // this only uses MissedAppts from patient?
				}

				// Any non-zero bit in the alert mask, or a non-zero patient alert value, counts as
				// having alerts.
				m_TaHasMedicalAlerts = ( m_patientRecord.MedicalAlertMask != 0 );
				m_TaHasPatientAlerts = ( m_patientRecord.PatientAlert != 0 );

				if ( m_patientRecord.PatientNote.Length > 0 )
				{
					m_TaHasPatientNote = true;
				}

				m_TaHasBirthdayInTimePeriod = HasBirthday( databaseData );

				m_TaHasTreatmentPlan = PatientHasTreatmentPlan(); //Task 2139

                m_TaHasUnscheduledOrBrokenAppointment = PatientHasBrokenAppointment(); // Task 2141

                // Reads m_patientRecord without a null test, which this block's record check
                // covers.
                m_TaHasOverdueCCWithNoFutureAppointment = PatientHasCCWithNoFutureAppointment();

				m_TaHasFamilyMemberWithNoFutureAppointment = HasFamilyMemberWithNoFutureAppt( databaseData );
					
				m_TaHasConsentDateOld = HasOldConsentDate( databaseData );

                // Sets the questionnaire fields itself instead of returning a flag.
                SetQuestionnaireResponseDate( databaseData );

				// TA2782: Patients with no email address
				m_TaHasNoEmailAddress = ( m_patientRecord.Email.Length < 1 );

				m_TaHasNoPhoneNum = HasNoPhoneNumber();
				
				// TA2783: Patients with inactive insurance eligibility
				m_eligibilityStatus = Rallato.POAssist.Insurance.EligibilityStatus.IsPatientEligible( m_patientRecord.PatientId, ref m_requestedDate, ref m_expirationDate, databaseData.m_huddleDate );
				// Every status other than CURRENT, UNKNOWN included, marks the insurance as not
				// eligible.
				m_TaInsuranceNotEligible = ( !HasEligibilityStatus( m_eligibilityStatus ) );

				m_TaHasNoInsurance = HasNoInsurance();

				m_TaHasBalance = HasBalanceOverAmount( databaseData );
				m_TaHasPaymentPastDue = m_paymentAgreement.HasPaymentAgreementPastDue();
				if ( m_patientRecord.GuarantorNote.Length > 0 )
				{
					m_TaHasGuarantorNote = true;
				}

				m_TaHasBillingType = HasBillingType( databaseData );
			}

			// The new-patient section only looks at today's and tomorrow's windows, not the
			// prior-day, month-to-date or scheduled ones.
			m_TaIsNewPatient = m_IsToday_NewPatient || m_IsTomorrow_NewPatient;
		}

		/// <summary>
		/// Maps the eligibility status to report text: UNKNOWN gives "", NOT_VERIFIED gives
		/// "Other", PAST gives "Yes" and CURRENT gives "Yes". NOT_VERIFIED and PAST add " - " and
		/// the MM/dd/yyyy expiration date when one is set.
		/// </summary>
		public string EligibilityStatusText()
		{
			string answer = "";
			string dateRange = "";
			if ( m_expirationDate > DateTime.MinValue )
			{
				dateRange = " - " + DateUtilities.DateToString( m_expirationDate, "MM/dd/yyyy" );
			}
			
			switch ( m_eligibilityStatus )
			{
				case Rallato.PORep.Production.EligibilityEnums.EligibilityCurrentStatus.UNKNOWN:
					answer = "";
					break;
				case Rallato.PORep.Production.EligibilityEnums.EligibilityCurrentStatus.NOT_VERIFIED:
					answer = "Other" + dateRange;
					break;
				case Rallato.PORep.Production.EligibilityEnums.EligibilityCurrentStatus.PAST:
					answer = "Yes" + dateRange;
					break;
				case Rallato.PORep.Production.EligibilityEnums.EligibilityCurrentStatus.CURRENT:
					answer = "Yes";
					break;
				default: // Do nothing
					break;
			}
			return answer;
		}

		/// <summary>
		/// With "all billing types" selected the answer is true even without aging rows. The first
		/// aging row's billing type is still recorded in m_BillingType whenever rows exist, so the
		/// report can show it in both cases.
		/// </summary>
		public bool HasBillingType( DatabaseData databaseData )
		{
			bool hasBilling = false;
			if ( databaseData.m_filterOptions.AllBillingTypes )
			{
				hasBilling = true;
			}

			if ( AgingRecords != null && AgingRecords.Count > 0 )
			{
				Rallato.PORep.Finance.AgingRecord ar = (Rallato.PORep.Finance.AgingRecord) AgingRecords[0];
				if ( !hasBilling )
				{
					hasBilling = databaseData.m_filterOptions.BillingTypesSelected.Contains( (int)ar.BillingType );
				}
				m_BillingType = ar.BillingType;
			}

			return hasBilling;
		}

		/// <summary>
		/// Sums the four aging buckets of the first row and tests it strictly against the
		/// threshold. For example, 40 + 0 + 25 + 10 = 75 against a threshold of 50 is true, and the
		/// total and last pay date are stored; a total of exactly 50 is false.
		/// </summary>
		public bool HasBalanceOverAmount( DatabaseData databaseData )
		{
			bool hasBalance = false;
			if ( AgingRecords != null && AgingRecords.Count > 0 )
			{
				Rallato.PORep.Finance.AgingRecord ar = (Rallato.PORep.Finance.AgingRecord)AgingRecords[0];
				decimal totalBalance = ar.Aging0to30 + ar.Aging31to60 + ar.Aging61to90 + ar.Aging91plus;
				if ( totalBalance > databaseData.m_filterOptions.AccountBalance )
				{
					hasBalance = true;
					m_TaTotalBalance = totalBalance;
					m_LastPayment = ar.LastPayDate;
				}
			}
			return hasBalance;
		}

		// Task 2783: NoInsurance for eligibility flag short cut
		public bool HasNoInsurance()
		{
			bool hasNoIns = false;
			if ( m_patientRecord.PrimInsuredId == 0
				&& m_patientRecord.SecInsuredId == 0
				&& m_patientRecord.PrimMedInsuredId == 0
				&& m_patientRecord.SecMedInsuredId == 0
				)
			{
				hasNoIns = true;
			}
			return hasNoIns;
		}

		// Task 2783: true only when the eligibility status is current
		public bool HasEligibilityStatus( Rallato.PORep.Production.EligibilityEnums.EligibilityCurrentStatus status )
		{
			bool hasIns = false;
			if ( status == Rallato.PORep.Production.EligibilityEnums.EligibilityCurrentStatus.CURRENT )
			{
				hasIns = true;
			}

			return hasIns;
		}

		/// <summary>
		/// Uses the address record's phone when there is one. Only when there is no patient record
		/// does it fall back to the first appointment's phone; otherwise the result is an empty
		/// string.
		/// </summary>
		public string HomePhoneNumber
		{
			get
			{
				string phoneNumber = "";
				if ( Address_rec != null
					&& Address_rec.Phone != null )
				{
					phoneNumber = Address_rec.Phone;
				}
				else if ( m_patientRecord == null // we are dealing with a standing appointment
					&& m_ApptDataList.Count > 0 )
				{
					phoneNumber = m_ApptDataList[0].m_appointmentRecord.Phone;
				}
				return phoneNumber;
			}
		}

		// Task 3402: This method returns bool hasNoPhoneNum
		private bool HasNoPhoneNumber()
		{
			bool hasNoNum = false; 
			if ( ( m_patientRecord.OtherPhone.Length < 1 && m_databaseData.m_filterOptions.PhoneTypeSelected(4) == true )
				|| ( m_patientRecord.WorkPhone.Length < 1 && m_databaseData.m_filterOptions.PhoneTypeSelected(1) == true )
				|| ( m_patientRecord.Pager.Length < 1 && m_databaseData.m_filterOptions.PhoneTypeSelected(3) == true )
				|| ( m_patientRecord.Fax.Length < 1 && m_databaseData.m_filterOptions.PhoneTypeSelected(2) == true ) 
				|| ( HomePhoneNumber.Length < 1 && m_databaseData.m_filterOptions.PhoneTypeSelected(0) == true ) )
			{
				hasNoNum = true;
			}
			return hasNoNum;
		}

		// Task 2684: Questionnaire response more than a year 
		private bool HasOldQuestionnaireDate(DatabaseData databaseData )
		{
			bool hasOldDate = false;

			int dateNum = databaseData.m_filterOptions.ResponseNum;
			int dateType = databaseData.m_filterOptions.ResponseType + 2; // numeric date array starts at 2

			DateTime compareDate = GetRangeDate(databaseData.m_huddleDate, -dateNum, dateType);
			
			return hasOldDate;
		}
        /// <summary>
        /// Get the Most Recent Questionaire for the patient
        /// </summary>
        /// <param name="databaseData"></param>
        private void SetQuestionnaireResponseDate( DatabaseData databaseData )
        {
            // Finds the latest response on or before the huddle day; responses dated after the
            // huddle day are ignored. The strict comparison keeps the first response seen when two
            // share a date.
            DateTime mostRecentResponse = DateTime.MinValue;
            EntityCollection pqResponseSets = Rallato.PORep.Questionaire.QResponseSetRecord.LoadByPatient( m_patientRecord.PatientId );
            int finishedFormId = 0;
            foreach( Rallato.PORep.Questionaire.QResponseSetRecord resp in pqResponseSets)
            {
                if( mostRecentResponse < resp.ResponseDate
                    && resp.ResponseDate <= databaseData.m_huddleDate )
                {
                    mostRecentResponse = resp.ResponseDate;
                    finishedFormId = resp.FormUniqueID;
                }
            }
            // With no response at all, nothing is flagged.
            if( mostRecentResponse > DateTime.MinValue )
            {
                int dateNum = databaseData.m_filterOptions.ResponseNum;
                int dateType = databaseData.m_filterOptions.ResponseType + 2; // numeric date array starts at 2

                // ResponseType is shifted by 2 so that it lands on GetRangeDate's unit codes. For
                // example, ResponseType 2 with ResponseNum 1 gives code 4, which is years, so the
                // cutoff is one year before the huddle day.
                DateTime compareDate = GetRangeDate( databaseData.m_huddleDate, -dateNum, dateType );

                // The flag and the date are only set when the response's form can be loaded, so
                // the report always has a form name to print.
                if( mostRecentResponse < compareDate 
                    && finishedFormId != 0) // Task 2684: they are picking the type of form to look for too
                {
                    EntityCollection pqForms = Rallato.PORep.Questionaire.QFormRecord.LoadByFormUniqueID( finishedFormId );
                    if( pqForms.Count > 0 )
                    {
                        Rallato.PORep.Questionaire.QFormRecord pqForm = (Rallato.PORep.Questionaire.QFormRecord)pqForms[0];
                        m_TaQuestionnaireFormName = pqForm.FormName;
                        m_TaQuestionnaireResponseDate = mostRecentResponse;
                        m_TaHasQuestionnaireResponseOld = true; 
                    }
                }
            }
        }

		// Task 2301: Consent Date more than a year
		private bool HasOldConsentDate( DatabaseData databaseData )
		{
			bool hasOldDate = false;

			int dateNum = databaseData.m_filterOptions.ConsentDateNum;
			int dateType = databaseData.m_filterOptions.ConsentDateType + 2; // numeric date array starts at 2

			DateTime compareDate = GetRangeDate(databaseData.m_huddleDate, -dateNum, dateType);
			if ( compareDate > m_patientRecord.ConsentDate )
			{
				hasOldDate = true;
			}
			return hasOldDate;
		}

		//Task 2301: Convert to dates for use in age & birthday searches
		public DateTime GetRangeDate(DateTime huddleDate, int dateNum, int dateType)
		{
			DateTime rangeDate = huddleDate;

			switch ( dateType )
			{
				case 1: // 1 === "Day"
					rangeDate = huddleDate.AddDays( dateNum );
					break;
				case 2: // 2 === "Week"
					rangeDate = huddleDate.AddDays( dateNum * 7 );
					break;
				case 3: // 3 === "Month"
					rangeDate = huddleDate.AddMonths( dateNum );
					break;
				case 4: // 4 === "Year"
					rangeDate = huddleDate.AddYears( dateNum );
					break;
				default:
					rangeDate = huddleDate.AddDays( dateNum );
					break;
			}
			return rangeDate;
		}

		// Task 2139: Find patients with Treatment Plans
		private bool PatientHasTreatmentPlan()
		{
			bool hasTreatmentPlan = false;
			if ( m_TaHasTreatmentPlan == false )
			{
				if ( m_patientRecord != null )
				{
					EntityCollection procCollection =
						Rallato.PORep.Production.ProcTxRecord.SelectByPatId( m_patientRecord.PatientId );
					if ( procCollection.Count > 0 )
					{
						hasTreatmentPlan = true;
					}
					// Get the total charges associated with procedures in the patients Treat Plan
					{
						ProcTxRecord procTxRec = null;
						for ( int ii = 0; ii < procCollection.Count; ii++ )
						{
							procTxRec = (ProcTxRecord)procCollection[ii];
							m_totalAmountTP_procedures += procTxRec.Amount;
						}
					}
				}
			}
			else
			{
				hasTreatmentPlan = m_TaHasTreatmentPlan;
			}
			return hasTreatmentPlan;
		}

		// Task 2141: Find patients with Unscheduled or Broken Appointment in the Appointment Schedule
		private bool PatientHasBrokenAppointment()
		{
			bool hasBrokenAppointment = false;
			if ( m_TaHasUnscheduledOrBrokenAppointment == false 
				&& m_patientRecord != null )
			{
				EntityCollection wcallBrokenApptCollection = 
					ApptRecord.SelectByWCallOrBrokenApptByPatientId( m_patientRecord.PatientId );
				if ( wcallBrokenApptCollection.Count > 0 )
				{
					hasBrokenAppointment = true;
				}
				m_numUnscheduledOrBrokenAppointments = wcallBrokenApptCollection.Count;
			}
			return hasBrokenAppointment;
		}

		// Task 2232: Find patients with overdue CC with no future appointment
		private bool PatientHasCCWithNoFutureAppointment()
		{
            bool bHasRecall = false;
            DateTime compareDate = m_databaseData.m_tomorrowDate.AddDays(1);
            if( m_databaseData.m_filterOptions.UseAppointmentsFor == 0)
            {
                compareDate = m_databaseData.m_huddleDate.AddDays(1);
            }
            EntityCollection appointmentCollection = ApptRecord.SelectByGreaterThanDateAndPatId( compareDate, m_patientRecord.PatientId );
            if ( appointmentCollection.Count == 0 )
            {
                EntityCollection recallPendingRecordCollection = Rallato.PORep.RecallPendingRecord.GetPendingRecallsForPatient( m_patientRecord.PatientId );
                if ( recallPendingRecordCollection.Count > 0 )
                {
                    foreach ( Rallato.PORep.RecallPendingRecord ccRec in recallPendingRecordCollection )
                    {
                        if ( ccRec.DueDate < m_databaseData.m_huddleDate 
                            && HasSelectedCC_Type( ccRec ) 
                            && !DoesCCrecHaveAppt( ccRec ) )
                        {
                            bHasRecall = true;
                            m_ccPendingRecsNoFAppt.Add( ccRec );
                        }
                    }
                }
                // Sorting uses the recall record's own comparison before the types are joined.
                m_ccPendingRecsNoFAppt.Sort(); // So the types will be alphabetical & consistent

                foreach ( Rallato.PORep.RecallPendingRecord pRec in m_ccPendingRecsNoFAppt )
                {   // Put together list of CC_Types for results
                    // The separator is only added once the text is longer than one character, so
                    // the first type is never preceded by ", ".
                    if ( m_CCTypes.Length > 1 )
                    {
                        m_CCTypes += ", ";
                    }
                    m_CCTypes += pRec.RecallType;
                }
            }
			return bHasRecall;
		}

		/// <summary>
		/// ContinuingCareTypesSelected holds positions into IDsForContinuingCareTypes, not recall
		/// ids. For example, selection [2] with ids [10, 11, 12] matches RecallId 12; a position
		/// outside the id list is skipped.
		/// </summary>
		private bool HasSelectedCC_Type( Rallato.PORep.RecallPendingRecord ccRecord )
		{
            bool bHasSelected = false;
            if ( m_databaseData.m_filterOptions.AllContinuingCareTypes )
            {
                bHasSelected = true;
            }
            else
            {
                int selected = 0;
                for ( int ii = 0; ii < m_databaseData.m_filterOptions.ContinuingCareTypesSelected.Count && bHasSelected == false; ii++ )
                {
                    selected = m_databaseData.m_filterOptions.ContinuingCareTypesSelected[ii];
			
                    if ( selected >= 0
                        && selected < m_databaseData.m_filterOptions.IDsForContinuingCareTypes.Count
                        && ccRecord.RecallId == m_databaseData.m_filterOptions.IDsForContinuingCareTypes[selected] )
                    {
                        bHasSelected = true;
                    }
                }
            }
			return bHasSelected;
		}

		/// <summary>
		/// A recall with a linked appointment counts as booked only when that appointment is on the
		/// huddle day with UseAppointmentsFor 0 or 2, or on tomorrow's date with 1 or 2.
		/// </summary>
		private bool DoesCCrecHaveAppt( Rallato.PORep.RecallPendingRecord ccRecord )
		{
			bool hasAppt = false;
            if ( ccRecord.AppointmentId != 0 )
            {
                ApptRecord apptRec = new ApptRecord( ccRecord.AppointmentId );
                if ( apptRec != null )
                {
                    if ( ( apptRec.Date == m_databaseData.m_huddleDate
                        && ( m_databaseData.m_filterOptions.UseAppointmentsFor == 0
                        || m_databaseData.m_filterOptions.UseAppointmentsFor == 2 ) )
                        || ( apptRec.Date == m_databaseData.m_tomorrowDate
                        && ( m_databaseData.m_filterOptions.UseAppointmentsFor == 1
                        || m_databaseData.m_filterOptions.UseAppointmentsFor == 2 ) ) )
                    {
                        hasAppt = true;
                    }
                }
            }
			return hasAppt;
		}

		// Task 2301: Birthday date
		private bool HasBirthday( DatabaseData databaseData )
		{
			bool hasBirthday = false;
			if ( m_patientRecord.BirthDate > DateTime.MinValue )
			{
				int dateNum = databaseData.m_filterOptions.BirthdayNum;
				int dateType = databaseData.m_filterOptions.BirthdayType + 1;
				DateTime huddleDate = databaseData.m_huddleDate;
				DateTime compareDate = databaseData.m_huddleDate;
				compareDate = GetRangeDate( databaseData.m_huddleDate, dateNum, dateType );
				huddleDate = GetRangeDate( databaseData.m_huddleDate, -dateNum, dateType );

				//make birthdate date range between compareTo dates
				DateTime fourthGrad = m_patientRecord.BirthDate;// compare to
				// The birthday is moved into the huddle day's year, and one more year is added
				// when it falls before the window start, so windows that cross the new year still
				// match. For example, with a 7-day window, a birthday 3 days after the huddle day
				// lands inside the window and is flagged.
				int deltaYears = databaseData.m_huddleDate.Year - fourthGrad.Year;
				fourthGrad = fourthGrad.AddYears( deltaYears );
				{
					if ( fourthGrad < huddleDate )
					{
						fourthGrad = fourthGrad.AddYears( 1 );
					}
				}
				
				if ( fourthGrad >= huddleDate && fourthGrad <= compareDate )
				{
					hasBirthday = true;
				}
				
			}

			return hasBirthday;
		}

		// Task 2250: Patient with a family member with no future appt
		private bool HasFamilyMemberWithNoFutureAppt( DatabaseData databaseData )
		{
			bool hasFamilyMemberWithNoFutureAppt = false;
			// The cutoff is tomorrow, or the day after tomorrow when UseAppointmentsFor is 1 or 2;
			// only appointments after it count as future.
			DateTime compareToDate = m_databaseData.m_tomorrowDate; // default is to use tomorrows "TodaysAppointments" in tomorrow filter
			if ( m_databaseData.m_filterOptions.UseAppointmentsFor == 1
				|| m_databaseData.m_filterOptions.UseAppointmentsFor == 2 )
			{
				compareToDate = m_databaseData.m_tomorrowDate.AddDays(1);
			}
			DateTime oldestChildDate = DateTime.MinValue;
			List<int> childList = new List<int>();
			
			int guardianPatId = 0;
			bool wasNextKin = false;
			if ( m_patientRecord != null )
			{
                // The family is loaded once per instance and reused, since this check and the
                // family count share it.
                if ( m_familyECollection == null ) // performance boost
                {
				    m_familyECollection = Rallato.PORep.FamilyFile.PatientRecord.LoadFamily( m_patientRecord.GuarantorId );
                }

				m_numPatientsInFamily = m_familyECollection.Count;

				// Only active members are checked; the guarantor can set the flag but is left out
				// of childList.
				foreach ( PatientRecord fam in m_familyECollection )
				{
					if ( fam.Status == Rallato.PORep.EPatientStatus.ACTIVE )
					{
						EntityCollection appointmentCollection = ApptRecord.SelectByGreaterThanDateAndPatId( compareToDate, fam.PatientId );
						if ( appointmentCollection.Count == 0 )
						{
							hasFamilyMemberWithNoFutureAppt = true;
							if ( !fam.IsGuarantor )
							{
								childList.Add( fam.PatientId ); // Doesn't include Guarantor
							}
						}
					}
				}

				if ( hasFamilyMemberWithNoFutureAppt )
				{
					if ( m_patientRecord.IsGuarantor )
					{
						m_thisPatientShouldIndicateOthers = true;
					}
					else
					{
						// Change to find Nextkin first Privilege
						// OK: for each instance of the patient in patientcollection
						for ( int ii = 0; ii < databaseData.m_allPatients.m_patientDataCollection.Count; ii++ )
						{
							// Scans every patient on the huddle for members of the same guarantor
							// family.
							PatientData fam = (PatientData)databaseData.m_allPatients.m_patientDataCollection[ii];
							if ( fam.m_patientRecord != null )
							{
								if ( fam.m_patientRecord.GuarantorId == m_patientRecord.GuarantorId )
								{
									// A member counts when it has a huddle-day appointment with
									// TodaysAppointments 0 or 2, or a next-day appointment with 1
									// or 2.
									if ( ( fam.m_hasApptForToday && ( databaseData.m_filterOptions.TodaysAppointments == 0 || databaseData.m_filterOptions.TodaysAppointments == 2 ) )
										|| ( fam.m_hasApptForTomorrow && ( m_databaseData.m_filterOptions.TodaysAppointments == 1 || m_databaseData.m_filterOptions.TodaysAppointments == 2 ) ) )
									{
										// C) Nextkin first
										if ( fam.m_patientRecord.IsGuarantor )
										{
											// A guarantor with a counted appointment takes the
											// role at once, and the scan stops.
											guardianPatId = fam.m_patientRecord.PatientId;
											ii = databaseData.m_allPatients.m_patientDataCollection.Count; // get out of Loop
										}
										// B) Oldest with laters birth date
										else if ( oldestChildDate < fam.m_patientRecord.BirthDate ) 
										{
											// Otherwise a counted member from childList with a
											// later birth date than the current pick takes the
											// role. The scan stops once that pick was born after
											// this patient.
											foreach (int childPatId in childList ) 
											{
												if ( fam.m_patientRecord.PatientId == childPatId )
												{
													oldestChildDate = fam.m_patientRecord.BirthDate;
													guardianPatId = childPatId;

													if ( oldestChildDate > m_patientRecord.BirthDate )
													{
														ii = databaseData.m_allPatients.m_patientDataCollection.Count; // get out of Loop
													}
												}
											}
										}
										// Records whether this patient is the first family member
										// without a future appointment.
										if ( childList.Count > 0 )
										{
											wasNextKin = ( childList[0] == m_patientRecord.PatientId );
										}
									}
								}
							}
						}	

						// This patient carries the entry when it was the one picked; the
						// first-listed member also carries it when no member was picked by birth
						// date.
						if ( guardianPatId == m_patientRecord.PatientId )
						{
							m_thisPatientShouldIndicateOthers = true;
						}
						
						// A) NextKin always
						if ( wasNextKin && oldestChildDate == DateTime.MinValue )
						{
							// Nextkin first overrides all
							m_thisPatientShouldIndicateOthers = true;
						}
					}
				}
			}
			return hasFamilyMemberWithNoFutureAppt;
		}

		//Task 2405: Is this patient the alphebetically first of the family? && also add it to familyList for compare nextkin etc.
		//			 though not all family members have appts on huddle add them because 
		//			 the huddle will report user selected options of other family members
		public bool PatientShouldIndicateOthers( EHuddleSectionAndOrder section, out int numFamPatientsWithAppt )
		{
			bool shouldIndicateOthers = false;
			numFamPatientsWithAppt = 0;

			// Don't include patients in the family list that aren't on the huddle in name list
			if ( m_patientRecord != null )
			{
				// Only add once
				if ( m_familyList.Count < 1 )
				{
					// The family list holds only the patients with a record, the same guarantor and
					// an appointment on the reported day(s), and is built on the first call only.
					foreach ( PatientData patient in m_databaseData.m_allPatients.m_patientDataCollection )
					{
						// Familes are sober united for huddle
						if ( patient.m_patientRecord != null
							&& patient.m_patientRecord.GuarantorId == m_patientRecord.GuarantorId
							&& ( ( patient.m_hasApptForToday && m_databaseData.m_filterOptions.UseAppointmentsFor != 1 ) || ( patient.m_hasApptForTomorrow && m_databaseData.m_filterOptions.UseAppointmentsFor != 0 ) ) )
						{
							m_familyList.Add( patient );
						}
					}
					// Sorting uses CompareTo with each entry's own m_sortOption, so the family
					// order follows the same name or guarantor and birth date rules as the report.
					m_familyList.Sort();
				}

				// Go through family list to REPORT alphabetically first selected (1st name on list)
				//of all patients with selected options (same as Nextkin, but more strict)
				int firstSelectedPatIndex = -1;
				numFamPatientsWithAppt = 0;
				for ( int ii = 0; ii < m_familyList.Count; ii++ )
				{
					if ( m_familyList[ii].IncludePatientInRow( section ) )
					{
						if ( firstSelectedPatIndex == -1 )
						{
							firstSelectedPatIndex = ii;
						}
						numFamPatientsWithAppt++;
					}
				}

				// A single included member never indicates others.
				if ( firstSelectedPatIndex < m_familyList.Count && firstSelectedPatIndex >= 0 
					&& m_patientRecord.PatientId == m_familyList[firstSelectedPatIndex].m_patientRecord.PatientId
					&& numFamPatientsWithAppt > 1 )
                {
                        shouldIndicateOthers = true;
                }
			}
			return shouldIndicateOthers;
		}

		/// <summary>
		/// Maps a section to the flag set by SetPatientSummaryInfo; a section not listed here never
		/// includes the patient.
		/// </summary>
		private bool IncludePatientInRow(EHuddleSectionAndOrder section)
		{
			bool include = false;
			switch ( section )
			{
				case EHuddleSectionAndOrder.AppointmentsWithAppointmentNote:
					include =  m_TaHasAppointmentNote;
					break;
				case EHuddleSectionAndOrder.AppointmentsWithLabCase:
					include = m_TaHasLabCase;
					break;
				case EHuddleSectionAndOrder.AppointmentsWithSelectedStatus:
					include = m_TaHasSelectedStatus;
					break;
				case EHuddleSectionAndOrder.AppointmentsWithSelectedType:
					include = m_TaHasApptType;
					break;
				case EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments:
					include = m_TaHasMissedAppointments;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHaveMedicalAlerts:
					include = m_TaHasMedicalAlerts;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHavePatientFamilyAlerts:
					include = m_TaHasPatientAlerts;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHaveNoteInFamilyFile:
					include = m_TaHasPatientNote;
					break;
				case EHuddleSectionAndOrder.PatientsWithBirthdayWithin:
					include = m_TaHasBirthdayInTimePeriod;
					break;
				case EHuddleSectionAndOrder.NewPatients:
					include = m_TaIsNewPatient;
					break;
				case EHuddleSectionAndOrder.PatientsWhoWereReferredToAnotherProviderAtPreviousAppointment:
					include = m_TaReferredTo;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHaveTreatmentPlans:
					include = m_TaHasTreatmentPlan;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHaveUnscheduledOrBrokenAppointment:
					include = m_TaHasUnscheduledOrBrokenAppointment;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment:
					include = m_TaHasOverdueCCWithNoFutureAppointment;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHaveFamilyMemberWithNoFutureAppointment:
					include = m_TaHasFamilyMemberWithNoFutureAppointment;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago:
					include = m_TaHasConsentDateOld;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago:
					include = m_TaHasQuestionnaireResponseOld;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHaveNoEmailAddress:
					include = m_TaHasNoEmailAddress;
					break;
				case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
					include = m_TaHasNoPhoneNum;
					break;
				case EHuddleSectionAndOrder.PatientsWithInsuranceAndEligibilityStatusThatIsNotEligible:
					include = m_TaInsuranceNotEligible;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHaveNoInsurance:
					include = m_TaHasNoInsurance;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
					include = m_TaHasBalance;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHaveFamilyPaymentAgreementPastDue:
					include = m_TaHasPaymentPastDue;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHaveGuarantorNoteInLedger:
					include = m_TaHasGuarantorNote;
					break;
				case EHuddleSectionAndOrder.PatientsWhoHaveSelectedBillingType:
					include = m_TaHasBillingType;
					break;
				default:
					break;
			}
			return include;
		}


		// so everything will be sorted the same way
		public void RunAppointmentDateSort()
		{
			foreach (AppointmentData appData in m_ApptDataList )
			{
				appData.SortOption = 1;
			}
			m_ApptDataList.Sort();

			foreach (AppointmentData appData in m_ApptDataList )
			{
				// reset it back to what it was
				appData.SortOption = m_databaseData.m_filterOptions.SortOptions;
			}
		}

		// so everything will be sorted the same way
		public void RunAppointmentProviderSort()
		{
			foreach (AppointmentData appData in m_ApptDataList )
			{
				appData.SortOption = 0;
			}

			m_ApptDataList.Sort();

			foreach (AppointmentData appData in m_ApptDataList )
			{
				// reset it back to what it was
				appData.SortOption = m_databaseData.m_filterOptions.SortOptions;
			}
		}

		/// <summary>
		/// Loads every claim for the guarantor whose status is not PROCESSED, once, on first read;
		/// without a record the result is null.
		/// </summary>
		private EntityCollection ClaimRecords
		{
			get
			{
				if ( m_claimRecords == null )
				{
					if ( m_patientRecord != null )
					{
						m_claimRecords = Rallato.PORep.Production.ClaimRecord.SelectByGuarIdAndNotStatus( m_patientRecord.GuarantorId,
							Rallato.PORep.Production.EClaimStatus.PROCESSED ); // Get all but proccessed
					}
				}

				return m_claimRecords;
			}
		}

		/// <summary>
		/// Adds TotalBilled across the guarantor's unprocessed claims; it is 0 when there are none
		/// or there is no record.
		/// </summary>
		public decimal TotalOfAllPendingClaims()
		{
			decimal total = 0;

			if ( ClaimRecords != null )
			{
				foreach ( Rallato.PORep.Production.ClaimRecord cr in ClaimRecords )
				{
					total += cr.TotalBilled;
				}
			}

			return total;
		}

		/// <summary>
		/// Without a patient record the mask is 0, which the alert list and alert text both treat
		/// as "no alerts".
		/// </summary>
		public Int64 MedicalAlertMask
		{
			get
			{
				if ( m_patientRecord != null )
				{
					return m_patientRecord.MedicalAlertMask;
				}

				return 0;
			}
		}

		/// <summary>
		/// Bit n, counting from 0, maps to alert id n + 1, across all 64 bits. For example, a mask
		/// of 5 (binary 101) gives ids 1 and 3. The result is null, not empty, when no bit is set.
		/// </summary>
		public int[] MedicalAlertIDList
		{
			get
			{
				if ( MedicalAlertMask != 0 )
				{
					List<int> medAlertIdList = new List<int>();

					Int64 mask = 1;
					for ( int ia = 1; ia < 65; ia++ )
					{
						if ( ( MedicalAlertMask & mask ) == mask )
						{
							medAlertIdList.Add( ia );
						}
						mask <<= 1;
					}

					return medAlertIdList.ToArray();
				}

				return null;
			}
		}

		/// <summary>
		/// Looks up the alert text for each id and joins the results with ", ", without a separator
		/// after the last one; with no alerts or no alert records the text is empty.
		/// </summary>
		public string MedicalAlertString
		{
			get
			{
				string medAlertString = "";

				int[] medAlertIDList = MedicalAlertIDList;
				if ( m_databaseData.AllMedicalAlertRecords != null && medAlertIDList != null )
				{
					for ( int ia = 0; ia <= medAlertIDList.Length - 1; ia++ )
					{
						medAlertString += m_databaseData.AllMedicalAlertRecords[medAlertIDList[ia]];
						if ( ia <= medAlertIDList.Length - 2 )
						{
							medAlertString += ", ";
						}
					}
				}

				return medAlertString;
			}
		}

		/// <summary>
		/// Reads the note from the record when the cache is empty, so an empty note is re-read on
		/// every call.
		/// </summary>
		public string PatientNoteString
		{
			get 
			{
				if ( m_TaPatientNote.Length < 1 )
				{
					m_TaPatientNote = m_patientRecord.PatientNote;
				}

				return m_TaPatientNote; 
			}
		}

		public string GuarantorNoteString
		{
			get
			{
				return m_patientRecord.GuarantorNote;
			}
		}

		#region IComparable<PatientData> Members

		/// <summary>
		/// With sort option 0, patients compare by last name, or by the first appointment's patient
		/// name for standing appointments, using the culture-aware string.Compare. Any other option
		/// puts guarantors first and then orders by earlier birth date; equal birth dates compare
		/// as 0.
		/// </summary>
		int IComparable<PatientData>.CompareTo(PatientData other)
		{
			int retval = 0;

			if ( m_sortOption == 0 )
			{
				string thisString = "";
				string otherString = "";

				if ( m_patientRecord != null )
				{
					thisString = m_patientRecord.LastName;
				}
				else
				{
					thisString = m_ApptDataList[0].m_appointmentRecord.PatientName;
				}
				if ( other.m_patientRecord != null )
				{
					otherString = other.m_patientRecord.LastName;
				}
				else
				{
					otherString = other.m_ApptDataList[0].m_appointmentRecord.PatientName;
				}

				retval = string.Compare( thisString, otherString );
				return retval;
			}

			// else sort by patient then birthday
			if ( m_patientRecord == null )
			{
				// A patient without a record sorts after the other patient under the guarantor and
				// birth date ordering.
				return 1;
			}

			if ( other.m_patientRecord == null )
			{
				return 0;
			}

			if ( m_patientRecord.IsGuarantor
				&& !other.m_patientRecord.IsGuarantor )
			{
				retval = -1;
			}
			else if ( !m_patientRecord.IsGuarantor
				&& other.m_patientRecord.IsGuarantor )
			{
				retval = 1;
			}
			else
			{
				retval = 0;
			}

			// if still equal
			if ( retval == 0 )
			{
				if ( m_patientRecord.BirthDate < other.m_patientRecord.BirthDate )
				{
					retval = -1;
				}
				else if ( other.m_patientRecord.BirthDate < m_patientRecord.BirthDate )
				{
					retval = 1;
				}
			}

			return retval;
		}

		#endregion
	}
}
