/*
 * Fills one list of scheduled appointments per report section, and does it while the object is
 * being constructed. The constructor creates every list empty. It then walks the sections in the
 * user's saved order and skips any section whose check state is off. Each enabled section goes one
 * of two ways: a dedicated method keeps every appointment that passes an appointment-level test
 * (note, lab case, selected status or selected type), or a shared routine reads a precomputed flag
 * on each patient and keeps that patient's earliest-so-far appointments. Every method that lists a
 * patient also adds one to that patient's m_numSectionsPatIsListedOn counter, and every list is
 * sorted once it is filled.
 */
using System;
using System.Collections.Generic;

namespace RptDailyHuddle
{
    /// <summary>
    /// Holds the per-section lists the report reads. Only the constructor fills them, and only
    /// lists for enabled sections ever receive entries.
    /// </summary>
    public class ScheduledPatListData
    {

        /// <summary>
        /// Supplies the patient collection, the filter options and the checks for selected
        /// appointment type and status.
        /// </summary>
        private DatabaseData m_databaseData;
        /// <summary>
        /// Taken from m_databaseData once, in the constructor. Its saved section order and parallel
        /// check states decide which sections PopulateApptDataList fills and in what order.
        /// </summary>
        private HuddleOptions m_filterOptions;

        /// <summary>
        /// The four appointment-level lists receive every matching appointment of a flagged
        /// patient. The setters are private, so only this class assigns the lists, although callers
        /// can still change their contents.
        /// </summary>
        public List<AppointmentData> m_listAppointmentsWithAppointmentNote { get; private set; } // scheduled appointments that have an appointment note
        public List<AppointmentData> m_listAppointmentsWithLabCase { get; private set; } // scheduled appointments that have a lab case
        public List<AppointmentData> m_listAppointmentsWithSelectedStatus { get; private set; } // scheduled appointments 
        public List<AppointmentData> m_listAppointmentsWithSelectedType { get; private set; } // scheduled appointments 
        /// <summary>
        /// From here on, each list is filled by AddPatientToList. It holds only those appointments
        /// that set a new earliest date while a flagged patient's appointments are walked in list
        /// order.
        /// </summary>
        public List<AppointmentData> m_listPatientsWithMoreThan_MissedAppointments { get; private set; }
        public List<AppointmentData> m_listPatientsWhoHaveMedicalAlerts { get; private set; }
        public List<AppointmentData> m_listPatientsWhoHavePatientFamilyAlerts { get; private set; }
        public List<AppointmentData> m_listPatientsWhoHaveNoteInFamilyFile { get; private set; }
        public List<AppointmentData> m_listPatientsWithBirthdayWithin { get; private set; }
        public List<AppointmentData> m_listNewPatients { get; private set; }
        public List<AppointmentData> m_listPatientsWhoWereReferredToAnotherProviderAtPreviousAppointment { get; private set; }
        public List<AppointmentData> m_listPatientsWhoHaveTreatmentPlans { get; private set; }
        public List<AppointmentData> m_listPatientsWhoHaveUnscheduledOrBrokenAppointment { get; private set; }
        public List<AppointmentData> m_listPatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment { get; private set; }
        public List<AppointmentData> m_listPatientsWhoHaveFamilyMemberWithNoFutureAppointment { get; private set; }
        public List<AppointmentData> m_listPatientsWhoHaveConsentDate_ago { get; private set; }
        public List<AppointmentData> m_listPatientsWhoHavePreviousQuestionnaireResponse_ago { get; private set; }
        public List<AppointmentData> m_listPatientsWhoHaveNoEmailAddress { get; private set; }
        public List<AppointmentData> m_listPatientsWhoDoNotHave_PhoneNum { get; private set; }
        public List<AppointmentData> m_listPatientsWithInsuranceAndEligibilityStatusThatIsNotEligible { get; private set; }
        public List<AppointmentData> m_listPatientsWhoHaveNoInsurance { get; private set; }
        public List<AppointmentData> m_listPatientsWhoHaveAccountBalanceOver_Size { get; private set; }
        public List<AppointmentData> m_listPatientsWhoHaveFamilyPaymentAgreementPastDue { get; private set; }
        public List<AppointmentData> m_listPatientWhoHaveGuarantorNoteInLedger { get; private set; }
        public List<AppointmentData> m_listPatientWhoHaveSelectedBillingType { get; private set; }

        /// <summary>
        /// databaseData must already hold its filter options and patient collection, because every
        /// list is filled before the constructor returns.
        /// </summary>
        public ScheduledPatListData(DatabaseData databaseData)
        {

            m_databaseData = databaseData;
            // Must be set before PopulateApptDataList runs, since that method reads the section
            // order and check states from it.
            m_filterOptions = m_databaseData.m_filterOptions;

            // Every list is created, even for sections that are switched off, so a reader never
            // meets null. A disabled section just leaves its list empty.
            m_listAppointmentsWithAppointmentNote = new List<AppointmentData>();
            m_listAppointmentsWithLabCase = new List<AppointmentData>();
            m_listAppointmentsWithSelectedStatus  = new List<AppointmentData>();
            m_listAppointmentsWithSelectedType = new List<AppointmentData>();
            m_listPatientsWithMoreThan_MissedAppointments  = new List<AppointmentData>();
            m_listPatientsWhoHaveMedicalAlerts = new List<AppointmentData>();
            m_listPatientsWhoHavePatientFamilyAlerts = new List<AppointmentData>();
            m_listPatientsWhoHaveNoteInFamilyFile = new List<AppointmentData>();
            m_listPatientsWithBirthdayWithin = new List<AppointmentData>();
            m_listNewPatients = new List<AppointmentData>();
            m_listPatientsWhoWereReferredToAnotherProviderAtPreviousAppointment = new List<AppointmentData>();
            m_listPatientsWhoHaveTreatmentPlans = new List<AppointmentData>();
            m_listPatientsWhoHaveUnscheduledOrBrokenAppointment = new List<AppointmentData>();
            m_listPatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment = new List<AppointmentData>();
            m_listPatientsWhoHaveFamilyMemberWithNoFutureAppointment = new List<AppointmentData>();
            m_listPatientsWhoHaveConsentDate_ago = new List<AppointmentData>();
            m_listPatientsWhoHavePreviousQuestionnaireResponse_ago = new List<AppointmentData>();
            m_listPatientsWhoHaveNoEmailAddress = new List<AppointmentData>();
            m_listPatientsWhoDoNotHave_PhoneNum = new List<AppointmentData>();
            m_listPatientsWithInsuranceAndEligibilityStatusThatIsNotEligible = new List<AppointmentData>();
            m_listPatientsWhoHaveNoInsurance = new List<AppointmentData>();
            m_listPatientsWhoHaveAccountBalanceOver_Size = new List<AppointmentData>();
            m_listPatientsWhoHaveFamilyPaymentAgreementPastDue = new List<AppointmentData>();
            m_listPatientWhoHaveGuarantorNoteInLedger = new List<AppointmentData>();
            m_listPatientWhoHaveSelectedBillingType = new List<AppointmentData>();

            // Runs last, after every list exists, because any enabled section may write into its
            // own list.
            PopulateApptDataList();

        }

        /// <summary>
        /// populate the list of appointments for the report.  It will populate the list in the 
        /// same order that the user sorted the sections in the Advanced Layout tab.
        /// This way management can control the order to put things most important first.
        /// </summary>
        public void PopulateApptDataList()
        {
            // ix walks SectionsAndOrderCheckState in step with the saved order, so the check state
            // at position n belongs to the nth saved section, and the check states need an entry
            // for every saved section. Each call appends to the existing lists and raises the
            // patient counters again, so the lists hold a single pass only when the method runs
            // once, as the constructor does.
            int ix = 0;
            foreach ( EHuddleSectionAndOrder section in m_filterOptions.SectionsAndOrderSavedOrder )
            {
                // An unchecked section is skipped entirely. Its list stays empty and no patient
                // counter is touched for it.
                if ( m_filterOptions.SectionsAndOrderCheckState[ix] == true )
                {
                    PopulateOneSection( section );
                }
                // ix also advances for skipped sections, which keeps the index aligned with the
                // saved order.
                ix++;
            }

        } // end PopulateApptDataList

        /// <summary>
        /// This populate the appointment list for one section in the report based on the options saved in the Huddle Filter.
        /// </summary>
        /// <param name="section">
        /// One of the sections in the report layout tab  -EHuddleSectionAndOrder
        /// </param>
        public void PopulateOneSection( EHuddleSectionAndOrder section )
        {
            // The first four sections test each appointment in their own methods. All the others
            // share AddPatientToList, which decides per patient through IsOptionSelected and
            // writes into the list passed from here, so each case must pass the list that matches
            // its section.
            switch ( section )
            {
                case EHuddleSectionAndOrder.AppointmentsWithAppointmentNote:
                    AddAppointmentsWithAppointmentNote();
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithLabCase:
                    AddAppointmentsWithLabCase();
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithSelectedStatus:
                    AddAppointmentsWithSelectedStatus();
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithSelectedType:
                    AddAppointmentsWithSelectedType();
                    break;
                case EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments:
                    AddPatientToList( section, m_listPatientsWithMoreThan_MissedAppointments );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveMedicalAlerts:
                    AddPatientToList( section, m_listPatientsWhoHaveMedicalAlerts );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePatientFamilyAlerts:
                    AddPatientToList( section, m_listPatientsWhoHavePatientFamilyAlerts );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoteInFamilyFile:
                    AddPatientToList( section, m_listPatientsWhoHaveNoteInFamilyFile );
                    break;
                case EHuddleSectionAndOrder.PatientsWithBirthdayWithin:
                    AddPatientToList( section, m_listPatientsWithBirthdayWithin );
                    break;
                case EHuddleSectionAndOrder.NewPatients:
                    AddPatientToList( section, m_listNewPatients );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoWereReferredToAnotherProviderAtPreviousAppointment:
                    AddPatientToList( section, m_listPatientsWhoWereReferredToAnotherProviderAtPreviousAppointment );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveTreatmentPlans:
                    AddPatientToList( section, m_listPatientsWhoHaveTreatmentPlans );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveUnscheduledOrBrokenAppointment:
                    AddPatientToList( section, m_listPatientsWhoHaveUnscheduledOrBrokenAppointment );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment:
                    AddPatientToList( section, m_listPatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyMemberWithNoFutureAppointment:
                    AddPatientToList( section, m_listPatientsWhoHaveFamilyMemberWithNoFutureAppointment );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago:
                    AddPatientToList( section, m_listPatientsWhoHaveConsentDate_ago );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago:
                    AddPatientToList( section, m_listPatientsWhoHavePreviousQuestionnaireResponse_ago );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoEmailAddress:
                    AddPatientToList( section, m_listPatientsWhoHaveNoEmailAddress );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
                    AddPatientToList( section, m_listPatientsWhoDoNotHave_PhoneNum );
                    break;
                case EHuddleSectionAndOrder.PatientsWithInsuranceAndEligibilityStatusThatIsNotEligible:
                    AddPatientToList( section, m_listPatientsWithInsuranceAndEligibilityStatusThatIsNotEligible );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoInsurance:
                    AddPatientToList( section, m_listPatientsWhoHaveNoInsurance );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                    AddPatientToList( section, m_listPatientsWhoHaveAccountBalanceOver_Size );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyPaymentAgreementPastDue:
                    AddPatientToList( section, m_listPatientsWhoHaveFamilyPaymentAgreementPastDue );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveGuarantorNoteInLedger:
                    AddPatientToList( section, m_listPatientWhoHaveGuarantorNoteInLedger );
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveSelectedBillingType:
                    AddPatientToList( section, m_listPatientWhoHaveSelectedBillingType );
                    break;
                // A section value not named above adds nothing and changes no counter.
                default:
                    break;
            } // end of switch

        } // end PopulateOneSection

        /// <summary>
        /// For each patient whose flag for the section is set, adds some of that patient's
        /// appointments to apptList and then sorts apptList. A flagged patient counts as listed
        /// even when it has no appointments at all.
        /// </summary>
        private void AddPatientToList( EHuddleSectionAndOrder section, List<AppointmentData> apptList )
        {
            DateTime DtTmApptNow;
            foreach ( PatientData patData in m_databaseData.m_allPatients.m_patientDataCollection )
            {
                if ( IsOptionSelected( patData, section ) ) // the option for the section is selected
                {
                    // Reset for each patient so one patient's dates never hide another's. Starting
                    // at DateTime.MaxValue means the first appointment dated before it is always
                    // taken.
                    DtTmApptNow = DateTime.MaxValue;
                    // Raised once per patient for this section, before the appointment walk and
                    // regardless of how many appointments it adds.
                    patData.m_numSectionsPatIsListedOn += 1;
                    foreach ( AppointmentData appData in patData.ApptDataList )
                    {
                        // An appointment is added only when it is strictly earlier than every one
                        // seen before it for this patient. For example, dates in list order 10:00,
                        // 9:00, 11:00 add 10:00 and 9:00 and skip 11:00. A list already in
                        // ascending date order adds just its first entry, and a repeat of the
                        // earliest date is skipped.
                        if ( DtTmApptNow > appData.m_appointmentRecord.Date )
                        {
                            DtTmApptNow = appData.m_appointmentRecord.Date;
                            apptList.Add( appData );
                        }
                    }
                }
            } // end loop adding appointments to list by patient

            // Sorted once, after all patients are added, using AppointmentData's default
            // comparison. The final order therefore comes from that comparison rather than the
            // patient collection, except among items that compare equal, since List.Sort is not
            // stable.
            apptList.Sort();
        } // end AddPatientToList

        /// <summary>
        /// Maps a section to a flag already computed on the patient. This method only reads the
        /// flags and never computes them.
        /// </summary>
        private bool IsOptionSelected( PatientData patData, EHuddleSectionAndOrder section )
        {
            // Starts false, so a section with no case below selects no patient.
            bool isSelected = false;
            switch ( section )
            {
                case EHuddleSectionAndOrder.AppointmentsWithAppointmentNote:
                    isSelected = patData.m_TaHasAppointmentNote;
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithLabCase:
                    isSelected = patData.m_TaHasLabCase;
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithSelectedStatus:
                    isSelected = patData.m_TaHasSelectedStatus;
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithSelectedType:
                    isSelected = patData.m_TaHasApptType;
                    break;
                case EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments:
                    isSelected = patData.m_TaHasMissedAppointments;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveMedicalAlerts:
                    isSelected = patData.m_TaHasMedicalAlerts;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePatientFamilyAlerts:
                    isSelected = patData.m_TaHasPatientAlerts;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoteInFamilyFile:
                    isSelected = patData.m_TaHasPatientNote;
                    break;
                case EHuddleSectionAndOrder.PatientsWithBirthdayWithin:
                    isSelected = patData.m_TaHasBirthdayInTimePeriod;
                    break;
                case EHuddleSectionAndOrder.NewPatients:
                    isSelected = patData.m_TaIsNewPatient;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoWereReferredToAnotherProviderAtPreviousAppointment:
                    isSelected = patData.m_TaReferredTo;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveTreatmentPlans:
                    isSelected = patData.m_TaHasTreatmentPlan;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveUnscheduledOrBrokenAppointment:
                    isSelected = patData.m_TaHasUnscheduledOrBrokenAppointment;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment:
                    isSelected = patData.m_TaHasOverdueCCWithNoFutureAppointment;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyMemberWithNoFutureAppointment:
                    isSelected = patData.m_TaHasFamilyMemberWithNoFutureAppointment;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago:
                    isSelected = patData.m_TaHasConsentDateOld;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago:
                    isSelected = patData.m_TaHasQuestionnaireResponseOld;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoEmailAddress:
                    isSelected = patData.m_TaHasNoEmailAddress;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
                    isSelected = patData.m_TaHasNoPhoneNum;
                    break;
                case EHuddleSectionAndOrder.PatientsWithInsuranceAndEligibilityStatusThatIsNotEligible:
                    isSelected = patData.m_TaInsuranceNotEligible;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoInsurance:
                    isSelected = patData.m_TaHasNoInsurance;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                    isSelected = patData.m_TaHasBalance;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyPaymentAgreementPastDue:
                    isSelected = patData.m_TaHasPaymentPastDue;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveGuarantorNoteInLedger:
                    isSelected = patData.m_TaHasGuarantorNote;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveSelectedBillingType:
                    isSelected = patData.m_TaHasBillingType;
                    break;
                default:
                    break;
            }
            return isSelected;

        } // end IsOptionSelected

        /// <summary>
        /// Keeps every appointment of a flagged patient whose type is among the selected ones. This
        /// differs from AddPatientToList, which keeps only appointments that set a new earliest
        /// date.
        /// </summary>
        private void AddAppointmentsWithSelectedType()
        {
            foreach ( PatientData patData in m_databaseData.m_allPatients.m_patientDataCollection )
            {
                if ( patData.m_TaHasApptType ) // is quick check for appointments with selected type and is saves checking each appointment below if a patient does not have a selected type
                {
                    // The counter rises as soon as the patient flag is set, even if none of the
                    // patient's appointments passes the type test below.
                    patData.m_numSectionsPatIsListedOn += 1;
                    foreach ( AppointmentData appData in patData.ApptDataList )
                    {
                        // Each appointment is tested on its own, so a patient with several
                        // matching appointments appears once per matching appointment.
                        if ( m_databaseData.IsAppointmentTypeSelected( appData.m_appointmentRecord.ApptType ) ) // one of the selected appointment types
                        {
                            m_listAppointmentsWithSelectedType.Add( appData );
                        }
                    }
                }
            } // end loop adding appointments to list by patient
            // Sorted once, after every patient's appointments have been added.
            m_listAppointmentsWithSelectedType.Sort();
        } // end AddAppointmentsWithSelectedType

        /// <summary>
        /// Follows the same pattern as the type method, but tests each appointment's Status against
        /// the selected statuses through m_databaseData.
        /// </summary>
        private void AddAppointmentsWithSelectedStatus()
        {
            foreach ( PatientData patData in m_databaseData.m_allPatients.m_patientDataCollection )
            {
                if ( patData.m_TaHasSelectedStatus ) // is quick check for appointments with selected status and is saves checking each appointment below if a patient does not have a selected status
                {
                    // Counted per patient, not per matching appointment, and before any
                    // appointment is checked.
                    patData.m_numSectionsPatIsListedOn += 1;
                    foreach ( AppointmentData appData in patData.ApptDataList )
                    {
                        if ( m_databaseData.IsAppointmentStatusSelected( appData.m_appointmentRecord.Status ) ) // one of the selected appointment statuses
                        {
                            m_listAppointmentsWithSelectedStatus.Add( appData );
                        }
                    }
                }
            } // end loop adding appointments to list by patient
            // Sorted after the whole patient collection has been walked.
            m_listAppointmentsWithSelectedStatus.Sort();
        } // end AddAppointmentsWithSelectedStatus

        /// <summary>
        /// The patient flag only gates the inner loop. Each appointment's own m_hasLabCase marker
        /// decides whether it is listed, with no lookup in m_databaseData.
        /// </summary>
        private void AddAppointmentsWithLabCase()
        {
            foreach ( PatientData patData in m_databaseData.m_allPatients.m_patientDataCollection )
            {
                if ( patData.m_TaHasLabCase ) // is quick check for appointments lab cases and is saves checking each appointment below if a patient does not have a lab case
                {
                    // A flagged patient is counted even if none of its appointments carries the
                    // lab case marker.
                    patData.m_numSectionsPatIsListedOn += 1;
                    foreach ( AppointmentData appData in patData.ApptDataList )
                    {
                        if ( appData.m_hasLabCase ) // has a lab case
                        {
                            m_listAppointmentsWithLabCase.Add( appData );
                        }
                    }
                }
            } // end loop adding appointments to list by patient
            // Sorted once, after all lab case appointments are collected.
            m_listAppointmentsWithLabCase.Sort();
        } // end AddAppointmentsWithLabCase

        /// <summary>
        /// Same shape as the lab case method: the patient flag gates the loop, and each
        /// appointment's m_hasApptNote marker decides whether it is listed.
        /// </summary>
        private void AddAppointmentsWithAppointmentNote()
        {
            foreach ( PatientData patData in m_databaseData.m_allPatients.m_patientDataCollection )
            {
                if ( patData.m_TaHasAppointmentNote ) // is quick check for appointments with appointment notes and is saves checking each appointment below if a patient does not have an appointment note
                {
                    // Counted once per flagged patient, whatever number of noted appointments
                    // follow.
                    patData.m_numSectionsPatIsListedOn += 1;
                    foreach ( AppointmentData appData in patData.ApptDataList )
                    {
                        if ( appData.m_hasApptNote ) // has an appointment note
                        {
                            m_listAppointmentsWithAppointmentNote.Add( appData );
                        }
                    }
                }
            } // end loop adding appointments to list by patient
            // Sorted once, after every patient has been added.
            m_listAppointmentsWithAppointmentNote.Sort();
        } // end AddAppointmentsWithAppointmentNote


    } // end of class ScheduledPatListData
}
