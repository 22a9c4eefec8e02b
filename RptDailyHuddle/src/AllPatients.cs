/*
 * Every patient with an appointment in the report's range (from the earliest production day to
 * the month's end), built from the loaded appointments, plus the practice's patient and
 * new-patient counts. FillPatientData makes one PatientData a patient (one per standing
 * appointment without a patient record), hands it its appointments and outgoing referrals, and
 * counts each patient once per selected provider and period it is seen in: prior day, huddle day,
 * month to date and the rest of the month. A new patient is also counted by who referred it: a
 * patient, a doctor or other person, or marketing.
 */
using System;
using System.Collections.Generic;
using Rallato.Persist;
using Rallato.PORep;
using Rallato.PORep.FamilyFile;
using Rallato.PORep.Production;
using Rallato.PORep.Referral;

namespace RptDailyHuddle
{
    /// <summary>
    /// Holds one report run's patient list and practice-wide counts. FillPatientData only appends
    /// to the list and adds to the counters, so calling it twice on one instance would duplicate
    /// patients and double every count.
    /// </summary>
    public class AllPatients
    {
        /// <summary>
        /// Period codes passed to Count; any value other than 0, 1 or 2 falls into its default
        /// branch, the rest-of-month figures.
        /// </summary>
        private const int PrevDay = 0, Today = 1, MTD = 2, Scheduled = 3;
        // ReferralActsRec.ReferralType
        private const byte ByPatient = 1, ByDrPerson = 2, ByMarketing = 3;

        /// <summary>
        /// Source of the appointments, outgoing referrals, specialty descriptions, selected
        /// providers, report dates and filter options used by every method here.
        /// </summary>
        private DatabaseData m_databaseData;

        /// <summary>
        /// Patients in the order their first appointment appears in the loaded appointments, with
        /// one extra entry for each appointment whose PatientId is 0.
        /// </summary>
        public List<PatientData> m_patientDataCollection { get; private set; }
        public int NumActivePatientBase { get; private set; }

        /// <summary>
        /// MTD_Patients and scheduledPatients are raised by CountPatient once per patient, however
        /// many selected providers saw that patient in the period.
        /// </summary>
        public decimal MTD_Patients, scheduledPatients, totalPatients;
        public decimal MTD_newPatients, scheduledNewPatients, totalNewPatients, totalNewPatientsPercent;
        public decimal prevDayNewPatientsReferredBYPatient, todayNewPatientsReferredBYPatient, MTD_newPatientsReferredBYPatient, scheduledNewPatientsReferredBYPatient, totalNewPatientsReferredBYPatient;
        public decimal prevDayNewPatientsReferredBYDrPerson, todayNewPatientsReferredBYDrPerson, MTD_newPatientsReferredBYDrPerson, scheduledNewPatientsReferredBYDrPerson, totalNewPatientsReferredBYDrPerson;
        public decimal prevDayNewPatientsReferredBYMarketing, todayNewPatientsReferredBYMarketing, MTD_newPatientsReferredBYMarketing, scheduledNewPatientsReferredBYMarketing, totalNewPatientsReferredBYMarketing;
        public decimal prevDayNewPatientsReferredBYAll, todayNewPatientsReferredBYAll, MTD_newPatientsReferredBYAll, scheduledNewPatientsReferredBYAll, totalNewPatientsReferredBYAll;
        public decimal totalNewPatientsReferredBYPatientPercent, totalNewPatientsReferredBYDrPersonPercent, totalNewPatientsReferredBYMarketingPercent, totalNewPatientsReferredBYAllPercent;

        /// <summary>
        /// Nothing is loaded here; the collection stays empty until FillPatientData runs.
        /// </summary>
        public AllPatients(DatabaseData db)
        {
            m_databaseData = db;
            m_patientDataCollection = new List<PatientData>();
        }

        /// <summary>
        /// Needs the provider collection loaded; the practice's new-patient referral totals are
        /// summed from the provider counts afterwards.
        /// </summary>
        public void FillPatientData()
        {
            // Keyed only by nonzero patient IDs, so repeated appointments of one patient share a
            // PatientData, while ID 0 never enters the map.
            Dictionary<int, PatientData> patientsById = new Dictionary<int, PatientData>();
            foreach (ApptRecord appt in m_databaseData.m_appointmentRecords)
            {
                PatientData patient;
                // Example: appointments with patient IDs 7, 0, 7, 0 give three PatientData
                // objects, one for 7 holding two appointments and one for each 0.
                if (appt.PatientId == 0 || !patientsById.TryGetValue(appt.PatientId, out patient))
                {
                    PatientRecord record = appt.PatientId == 0 ? null : new PatientRecord(appt.PatientId);
                    // A loaded record whose PatientId is 0 is treated as no record, yet the
                    // PatientData is still keyed under the appointment's ID; ReferralSource then
                    // returns 0 for it.
                    patient = new PatientData(record != null && record.PatientId != 0 ? record : null, m_databaseData);
                    m_patientDataCollection.Add(patient);
                    if (appt.PatientId != 0)
                        patientsById[appt.PatientId] = patient;
                }
                patient.AddAppointment(appt);
            }

            // A referral is attached only when its PatientId belongs to a patient with a loaded
            // appointment; referrals for other patients, and any with ID 0, are skipped.
            foreach (TxReferralRecord referral in m_databaseData.Referral_ToRecords)
            {
                PatientData patient;
                if (patientsById.TryGetValue(referral.PatientId, out patient))
                    patient.AddReferredToRecord(referral, referral.ReferToName, SpecialtyName(referral.SpecialtyId));
            }

            // Counting runs after every appointment is attached, because CountPatient scans each
            // patient's whole appointment list.
            foreach (PatientData patient in m_patientDataCollection)
                CountPatient(patient);

            // A provider's total is the month-to-date count plus the rest-of-month count; the
            // huddle day already falls inside the month-to-date range.
            foreach (ProviderData provider in m_databaseData.m_allProviders.m_providerCollection)
            {
                provider.TotalProviderPatientsSeen = provider.MTD_providerPatientsSeen + provider.scheduledProviderPatientsSeen;
                provider.TotalProviderNewPatients = provider.MTD_providerNewPatients + provider.scheduledProviderNewPatients;
            }
        }

        /// <summary>
        /// Linear scan where the first matching specialty wins; an unknown ID gives an empty name.
        /// </summary>
        private string SpecialtyName(int specialtyId)
        {
            foreach (ReferralSpecialtyRecord specialty in m_databaseData.ReferProviderDescriptionRecords)
            {
                if (specialty.SpecialtyId == specialtyId)
                    return specialty.Description;
            }
            return "";
        }

        /// <summary>Counts the patient once for each selected provider and period it has an appointment in.</summary>
        private void CountPatient(PatientData patient)
        {
            // CountPatient reads every selected provider and the report dates from here.
            DatabaseData db = m_databaseData;
            ProviderDataCollection providers = db.m_allProviders.m_providerCollection;
            foreach (ProviderData provider in providers)
            {
                // These flags are scratch state reused for each patient, so they are cleared first
                // or the previous patient's appointments would carry over.
                provider.TMPpatientHasPrevDayApptWithSelectedProvider = false;
                provider.TMPpatientHasTodayApptWithSelectedProvider = false;
                provider.TMPpatientHasMTD_ApptWithSelectedProvider = false;
                provider.TMPpatientHasScheduledApptWithSelectedProvider = false;
            }
            foreach (AppointmentData apptData in patient.ApptDataList)
            {
                ApptRecord appt = apptData.m_appointmentRecord;
                // Appointments with a provider that is not in the filtered collection count in no
                // period.
                if (!providers.Contains(appt.ProviderId))
                    continue;
                ProviderData provider = providers[appt.ProviderId];
                // Using |= means one matching appointment is enough, and several appointments with
                // the same provider in one period still count once.
                provider.TMPpatientHasPrevDayApptWithSelectedProvider |= appt.Date == db.m_priorDate;
                provider.TMPpatientHasTodayApptWithSelectedProvider |= appt.Date == db.m_huddleDate;
                // The range runs from the first of the month through the huddle day inclusive, so
                // a huddle-day appointment sets both the Today and MTD flags.
                provider.TMPpatientHasMTD_ApptWithSelectedProvider |= appt.Date >= db.m_firstDayOfThisMonth && appt.Date <= db.m_huddleDate;
                // Example: with a huddle date of 15 March, an appointment on 20 March is
                // scheduled, while one on 2 April is not.
                provider.TMPpatientHasScheduledApptWithSelectedProvider |= appt.Date > db.m_huddleDate && appt.Date.Month == db.m_huddleDate.Month;
            }

            // Looked up once per patient, before the provider loop, and shared by every period
            // counted for that patient.
            byte source = ReferralSource(patient);
            // Example: a patient seen this month by two selected dentists raises each dentist's
            // MTD count by 1, but MTD_Patients by only 1.
            bool seenMTD = false, seenScheduled = false;
            foreach (ProviderData provider in providers)
            {
                if (provider.TMPpatientHasPrevDayApptWithSelectedProvider)
                    Count(provider, PrevDay, patient.m_IsPrevDay_NewPatient, source);
                if (provider.TMPpatientHasTodayApptWithSelectedProvider)
                    Count(provider, Today, patient.m_IsToday_NewPatient, source);
                if (provider.TMPpatientHasMTD_ApptWithSelectedProvider)
                    Count(provider, MTD, patient.m_IsMTD_NewPatient, source);
                if (provider.TMPpatientHasScheduledApptWithSelectedProvider)
                    Count(provider, Scheduled, patient.m_IsScheduled_NewPatient, source);
                seenMTD |= provider.TMPpatientHasMTD_ApptWithSelectedProvider;
                seenScheduled |= provider.TMPpatientHasScheduledApptWithSelectedProvider;
            }
            if (seenMTD)
            {
                MTD_Patients++;
                // Whether the patient is new comes from the PatientData's own flag for that
                // period.
                MTD_newPatients += patient.m_IsMTD_NewPatient ? 1 : 0;
            }
            if (seenScheduled)
            {
                scheduledPatients++;
                scheduledNewPatients += patient.m_IsScheduled_NewPatient ? 1 : 0;
            }
        }

        /// <summary>Who referred the patient to the practice (its first referral act); 0 when unknown.</summary>
        private static byte ReferralSource(PatientData patient)
        {
            // Without a record, the patient can still count as new in Count but under no referral
            // source.
            if (patient.m_patientRecord == null)
                return 0;
            EntityCollection acts = ReferralActsRec.LoadByPatient(patient.m_patientRecord.PatientId);
            // Uses the ReferralType of the last act in the loaded collection; a type other than 1,
            // 2 or 3 matches no source in Count.
            return acts.Count > 0 ? ((ReferralActsRec)acts[acts.Count - 1]).ReferralType : (byte)0;
        }

        private static void Count(ProviderData pd, int period, bool isNew, byte source)
        {
            // Each of n, p, d and m is 0 or 1, and at most one of p, d and m is 1, so the
            // ReferredBYAll figure grows by at most one, and only for a new patient with a known
            // source.
            decimal n = isNew ? 1 : 0;
            decimal p = isNew && source == ByPatient ? 1 : 0;
            decimal d = isNew && source == ByDrPerson ? 1 : 0;
            decimal m = isNew && source == ByMarketing ? 1 : 0;
            // Example: a new patient referred by marketing (3) in the MTD period adds 1 each to
            // seen, new, marketing and all, and 0 to patient and doctor.
            switch (period)
            {
                case PrevDay:
                    pd.prevDayProviderPatientsSeen++;
                    pd.prevDayProviderNewPatients += n;
                    pd.prevDayProviderNewPatientsReferredBYPatient += p;
                    pd.prevDayProviderNewPatientsReferredBYDrPerson += d;
                    pd.prevDayProviderNewPatientsReferredBYMarketing += m;
                    pd.prevDayProviderNewPatientsReferredBYAll += p + d + m;
                    break;
                case Today:
                    pd.todayProviderPatientsSeen++;
                    pd.todayProviderNewPatients += n;
                    pd.todayProviderNewPatientsReferredBYPatient += p;
                    pd.todayProviderNewPatientsReferredBYDrPerson += d;
                    pd.todayProviderNewPatientsReferredBYMarketing += m;
                    pd.todayProviderNewPatientsReferredBYAll += p + d + m;
                    break;
                case MTD:
                    pd.MTD_providerPatientsSeen++;
                    pd.MTD_providerNewPatients += n;
                    pd.MTD_providerNewPatientsReferredBYPatient += p;
                    pd.MTD_providerNewPatientsReferredBYDrPerson += d;
                    pd.MTD_providerNewPatientsReferredBYMarketing += m;
                    pd.MTD_providerNewPatientsReferredBYAll += p + d + m;
                    break;
                default:
                    pd.scheduledProviderPatientsSeen++;
                    pd.scheduledProviderNewPatients += n;
                    pd.scheduledProviderNewPatientsReferredBYPatient += p;
                    pd.scheduledProviderNewPatientsReferredBYDrPerson += d;
                    pd.scheduledProviderNewPatientsReferredBYMarketing += m;
                    pd.scheduledProviderNewPatientsReferredBYAll += p + d + m;
                    break;
            }
        }

        /// <summary>Counts the active patients of the practice.</summary>
        public void SetNumActivePatientBase()
        {
            // Only the size of the returned collection is kept, with DateTime.MinValue passed as
            // the first-visit date.
            NumActivePatientBase = PatientRecord.GetPatByStatusAndFirstVisit(EPatientStatus.ACTIVE, DateTime.MinValue).Count;
        }

        /// <summary>Orders each patient's appointments by provider when the report sorts by provider, else by date.</summary>
        public void PreSortAppointments()
        {
            foreach (PatientData patient in m_patientDataCollection)
            {
                // A SortOptions value of 0 selects the provider sort; any other value selects the
                // date sort.
                if (m_databaseData.m_filterOptions.SortOptions == 0)
                    patient.RunAppointmentProviderSort();
                else
                    patient.RunAppointmentDateSort();
            }
        }

        /// <summary>Sets every patient's section flags, once all appointments are in; true on error.</summary>
        public bool SetAllPatientsSummaryInfo()
        {
            // Stops at the first patient that throws: earlier patients keep their flags, later
            // ones are left unset, and the error goes to standard error.
            try
            {
                foreach (PatientData patient in m_patientDataCollection)
                    patient.SetPatientSummaryInfo(m_databaseData);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return true;
            }
            return false;
        }
    }
}
