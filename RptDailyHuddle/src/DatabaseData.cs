/*
 * Holds the report's filter options, its computed dates and its loaded record sets, which the
 * provider, patient and appointment builders read back through this object. Setup comes first:
 * InitStructuresAndDates adjusts the options, works out the huddle date and the prior and next
 * open dates, and creates the provider and patient holders. LoadDatabaseData then runs the load
 * stages in a fixed order. Each stage reports progress and throws when the status form is
 * cancelled. Lookup tables for appointment types, statuses, billing types and medical alerts are
 * loaded once and kept. IsPatientIncluded and IsAppointmentIncluded apply the chosen sections and
 * the day choice when the detail pages are built.
 */
using System;
using System.Windows.Forms;

using Rallato.Persist;
using Rallato.PORep.Production;
using Rallato.PORep.FamilyFile;
using Rallato.PORep.TreatmentPlan;
using Rallato.PORep.Practice;
using Rallato.PORep.Finance;
using Rallato.PORep.Referral;
using Rallato.PORep.Misc;
using Rallato.PORep;
using Rallato.ReportBase;

namespace RptDailyHuddle
{
    /// <summary>
    /// One instance serves the whole report run. AllProviders and AllPatients receive it in their
    /// constructors, so its public fields act as the shared state between the load stages.
    /// </summary>
    public class DatabaseData
    {
        /// <summary>
        /// Holds dentists only. It is filled by LoadDialogData, exposed through Providers, and
        /// stays null until then.
        /// </summary>
        private EntityCollection m_providers;            // Dentist recordset of type ProviderRecord
        /// <summary>
        /// Selected from the earlier of the month's first day and the prior open day, by creation
        /// date or by date depending on ByEntryDate.
        /// </summary>
        public EntityCollection m_completedProcedures;    // Recordset of type CompletedProcedureRecord
        /// <summary>
        /// Always selected by date from the same start date, whatever ByEntryDate says.
        /// </summary>
        public EntityCollection m_TxPlanProcedures;       // Recordset of type ProcTxRecord
        public EntityCollection m_completedTxProcedures; // Recordset of type CompletedProcedureRecord
        /// <summary>
        /// Built from every patient's appointment list in the last load stage, then sorted.
        /// </summary>
        public AllAppointments m_allAppointments;
        /// <summary>
        /// Covers the earliest production date through the last day of the month, and is kept
        /// sorted by date with m_ApptComparer.
        /// </summary>
        public EntityCollection m_appointmentRecords;     // Recordset of type ApptRecord between two dates
        /// <summary>
        /// Reused for every sort of m_appointmentRecords; it compares dates only.
        /// </summary>
        private CompareAppointments m_ApptComparer;
        /// <summary>
        /// Same date range as m_appointmentRecords, but taken from the broken-appointment query and
        /// not sorted here.
        /// </summary>
        public EntityCollection m_brokenApptRecords;      // Recordset of type ApptRecord between two dates
        /// <summary>
        /// Scratch collection reused by LoadUnscheduledAppointments for three queries in a row;
        /// after that method runs it holds the ASAP query result.
        /// </summary>
        public EntityCollection m_TmpApptRecords;         // Recordset of type ApptRecord - IsFlagged by IsUnscheduledCallX and IsBroken
        public EntityCollection m_GoalsRecords;           // Recordset of type GoalsRecord at the huddle date
        public EntityCollection m_patientPayments;        // Recordset of type PatPaymentRecord between two dates
        public EntityCollection m_insurancePayments;      // Recordset of type InsPaymentRecord between two dates
        public EntityCollection m_ititialBalance;         // Recordset of type BalInitRecord between two dates
        public EntityCollection ContinuingCareTypes;     // Recordset of type RecallTypeRecord
        public EntityCollection AppointmentTypes;        // Recordset of type DefApptCodeRecord
        public EntityCollection AppointmentStatuses;     // Recordset of type DefRsStatusRecord
        private EntityCollection m_Referral_ToRecords;    // Recordset of type TxReferralRecord
        private EntityCollection m_ReferProviderDescriptionRecords;    // Recordset of type ReferralSpecialtyRecord
        private EntityCollection m_billingTypes;          // Recordset of DefBillingTypeRecord
        /// <summary>
        /// Lazy cache keyed by DefId, built on the first read of AllMedicalAlertRecords.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> m_allMedicalAlertRecords;
        /// <summary>
        /// Filled on first use by mapping the 1-based positions stored in the filter options to
        /// DefIds; it stays empty if nothing maps.
        /// </summary>
        public System.Collections.Generic.List<Int16> AppointmentTypesSelectedByDefId;
        public System.Collections.Generic.List<Int16> AppointmentStatusSelectedByDefId;
        /// <summary>
        /// Created on the first read of AppointmentNote and kept afterwards.
        /// </summary>
        private AppointmentDayNote m_apptDayNote;
        public EHuddleSectionAndOrder[] m_huddleSectionsAndOrderEnums;
        /// <summary>
        /// Keeps one status record per case; see FillTxCaseStatusRecordCollection.
        /// </summary>
        public TxCaseStatusRecordCollection m_TxCaseStatusRecordCollection;
        /// <summary>
        /// Sum of the broken-appointment and call-list query counts, including records whose
        /// provider is not in the provider collection.
        /// </summary>
        public int m_NumUnschedAppointments { get; private set; }
        public int m_NumASAP_Appointments { get; private set; }
        /// <summary>
        /// Set by LoadProductionProcedures before any report filtering is applied.
        /// </summary>
        public EntityCollection m_UnfilteredActivePatientsByFirstVisit { get; private set; }
        public AllProviders m_allProviders { get; private set; }
        public AllPatients m_allPatients { get; private set; }

        // used in AllPatients - FillPatientData
        public PracticeSchedule m_PracticeSchedule;
        /// <summary>
        /// Created fresh in InitStructuresAndDates.
        /// </summary>
        public PracticeRecord m_practiceRec;
        /// <summary>
        /// Lower bound for the unscheduled-appointment queries, so their range starts far in the
        /// past.
        /// </summary>
        public DateTime EarlyDate;
        /// <summary>
        /// The date part of the huddle date from the options; the time of day is dropped.
        /// </summary>
        public DateTime m_huddleDate;
        /// <summary>
        /// The first open, non-holiday day after the huddle date, which is not always the next
        /// calendar day.
        /// </summary>
        public DateTime m_tomorrowDate;
        public DateTime m_systemDate;
        /// <summary>
        /// The last open, non-holiday day before the huddle date, set by SetPriorDate.
        /// </summary>
        public DateTime m_priorDate;
        /// <summary>
        /// The month boundaries below stay at today until CalculateAllDates runs.
        /// </summary>
        public DateTime m_firstDayOfThisMonth;
        public DateTime m_firstDayOfPreviousMonth;
        public DateTime m_firstDayOfNextMonth;
        public DateTime m_LastDayOfThisMonth;
        /// <summary>
        /// The earlier of the month's first day and m_priorDate, so a huddle early in the month
        /// still covers the previous open day.
        /// </summary>
        public DateTime m_earliestProductionDate;
        /// <summary>
        /// The Sunday on or before m_earliestProductionDate.
        /// </summary>
        public DateTime m_earliestScheduleWeekDate;
        /// <summary>
        /// Replaced by InitStructuresAndDates, which also switches off options that depend on ones
        /// turned off.
        /// </summary>
        public HuddleOptions m_filterOptions { get; set; }

        /// <summary>
        /// Every date starts as today until CalculateAllDates runs. Billing types are read from the
        /// database here, while the other lookups wait for LoadDialogData or their first use.
        /// </summary>
        public DatabaseData()
        {
            m_providers = null;
            m_PracticeSchedule = null;

            m_huddleDate = DateTime.Today;
            m_systemDate = DateTime.Today;
            m_firstDayOfThisMonth = DateTime.Today;
            m_firstDayOfPreviousMonth = DateTime.Today;
            m_firstDayOfNextMonth = DateTime.Today;
            m_LastDayOfThisMonth = DateTime.Today;
            EarlyDate = new DateTime(1701, 1, 1);
            m_ApptComparer = new CompareAppointments();
            AppointmentTypesSelectedByDefId = new System.Collections.Generic.List<Int16>();
            AppointmentStatusSelectedByDefId = new System.Collections.Generic.List<Int16>();
            m_Referral_ToRecords = null;
            m_ReferProviderDescriptionRecords = null;
            m_billingTypes = DefBillingTypeRecord.LoadAll();
            m_apptDayNote = null;
            m_allAppointments = new AllAppointments();
            m_filterOptions = new HuddleOptions();
            // Enum.GetValues returns the values sorted by their numeric values.
            m_huddleSectionsAndOrderEnums = (EHuddleSectionAndOrder[])(Enum.GetValues(typeof(EHuddleSectionAndOrder)));
            m_allMedicalAlertRecords = null;
        }

        /// <summary>
        /// Must run before the type and status lookups below, which index AppointmentTypes and
        /// AppointmentStatuses with no null check.
        /// </summary>
        public void LoadDialogData()
        {
            // load detail for dialog controls
            m_providers = ProviderRecord.LoadByType((short)EProviderType.Dentist);
            ContinuingCareTypes = RecallTypeRecord.SelectByPatId(0);
            AppointmentTypes = DefApptCodeRecord.LoadAll();
            AppointmentStatuses = DefRsStatusRecord.LoadAll();
        }

        /// <summary>
        /// Scans every type without stopping, so when two records share a DefId the later
        /// description wins. Returns an empty string when none match.
        /// </summary>
        public string GetAppointmentTypeName(Int16 searchId)
        {
            string str = "";
            int i = 0;

            for (i = 0; i < AppointmentTypes.Count; i++)
            {
                DefApptCodeRecord rec = (DefApptCodeRecord)AppointmentTypes[i];
                if (searchId == rec.DefId)
                    str = rec.Description;
            }

            return str;
        }

        /// <summary>
        /// Reads the note for m_huddleDate on first access and caches it. A later change of the
        /// huddle date keeps returning the first day's note.
        /// </summary>
        public string AppointmentNote
        {
            get
            {
                string note = "";
                if (m_apptDayNote == null)
                {
                    m_apptDayNote = new AppointmentDayNote(m_huddleDate);
                }

                if (m_apptDayNote != null)
                {
                    note = m_apptDayNote.Notetext;
                }

                return note;
            }
        }

        /// <summary>
        /// The DefId list is filled lazily. If the options select nothing that maps, the list stays
        /// empty and the fill runs again on every call.
        /// </summary>
        public bool IsAppointmentTypeSelected(Int16 DefId)
        {
            bool result = false;

            if (AppointmentTypesSelectedByDefId.Count == 0)
            {
                 FillAppointmentTypesSelectedByDefIds();
            }

            // When AllAppointmentTypes is set, result starts true and the loop condition skips the
            // search entirely.
            if (m_filterOptions.AllAppointmentTypes)
            {
                result = true;
            }

            // The loop condition ends the search at the first match.
            for (int i = 0; i < AppointmentTypesSelectedByDefId.Count && result == false; i++ )
            {
                if (AppointmentTypesSelectedByDefId[i] == DefId)
                {
                    result = true;
                }
            }

            return result;
        }
        
        /// <summary>
        /// Does the same lookup as GetAppointmentTypeName: the last match wins, and an empty string
        /// comes back when nothing matches.
        /// </summary>
        public string AppointmentTypeDiscription(Int16 ApptTypeID)
        {
            string ApptTypeDescription = "";
            int i = 0;
            for (i = 0; i < AppointmentTypes.Count; i++)
            {
                DefApptCodeRecord rec = (DefApptCodeRecord)AppointmentTypes[i];
                if (rec.DefId == ApptTypeID)
                    ApptTypeDescription = rec.Description;
            }

            return ApptTypeDescription;
        }

        public EntityCollection BillingTypes
        {
            get
            {
                return m_billingTypes;
            }
        }

        /// <summary>
        /// Prefixes the description with the record's 1-based position in m_billingTypes. For
        /// example, DefId 7 found as the third record with description Cash gives 3. Cash. Returns
        /// an empty string when the list is null or no DefId matches.
        /// </summary>
        public string BillingTypeName(int BillingType)
        {
            string result = "";

            if (m_billingTypes != null)
            {
                int itemNumber = 0;
                foreach (DefBillingTypeRecord rec in m_billingTypes)
                {
                    // Counts every record scanned, matched or not, so the prefix is the record's
                    // position in the list and not its DefId.
                    itemNumber++;
                    if (rec.DefId == BillingType)
                    {
                        result = string.Format("{0}. {1}", itemNumber, rec.Description);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The options hold 1-based positions in AppointmentTypes rather than DefIds. Position 0
        /// maps to DefId 0, and positions beyond the list are dropped. For example, selections 0
        /// and 2 add DefId 0 and the DefId of AppointmentTypes[1].
        /// </summary>
        private void FillAppointmentTypesSelectedByDefIds()
        {
            int itemNo = 0;
            int arrayNo = 0;
            foreach (int idx in m_filterOptions.AppointmentTypesSelected)
            {
                itemNo = (int)idx;
                arrayNo = itemNo - 1;

                // Position 0 is mapped without reading the list, so it works even when
                // AppointmentTypes is empty.
                if (arrayNo == -1)
                {
                    AppointmentTypesSelectedByDefId.Add((Int16)0);
                }
                else if (arrayNo < AppointmentTypes.Count && arrayNo >= 0)
                {
                    DefApptCodeRecord rec = (DefApptCodeRecord)AppointmentTypes[arrayNo];
                    AppointmentTypesSelectedByDefId.Add((Int16)rec.DefId);
                }
            }
        }

        public string GetAppointmentStatusName(Int16 searchId)
        {
            string str = "";
            int i = 0;

            if (searchId != 0)
            {
                for (i = 0; i < AppointmentStatuses.Count; i++)
                {
                    DefRsStatusRecord rec = (DefRsStatusRecord)AppointmentStatuses[i];
                    if (searchId == rec.DefId)
                    str = rec.Description.PadRight(11).Substring(1, 10);
                }
            }
            else
            {
                str = "<none>";
            }

            return str;
        }

        /// <summary>
        /// Same lazy fill and search as IsAppointmentTypeSelected, but over statuses, with
        /// AllApptStatusesSelected as the shortcut.
        /// </summary>
        public bool IsAppointmentStatusSelected(Int16 DefId)
        {
            bool result = false;
            if (AppointmentStatusSelectedByDefId.Count == 0)
            {
                FillAppointmentStatusSelectedByDefIds();
            }

            if (m_filterOptions.AllApptStatusesSelected)
            {
                result = true;
            }

            for (int i = 0; i < AppointmentStatusSelectedByDefId.Count && result == false; i++)
            {
                if (AppointmentStatusSelectedByDefId[i] == DefId)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Maps 1-based positions in AppointmentStatuses to DefIds exactly as the type version
        /// does: 0 becomes DefId 0 and out-of-range positions are dropped.
        /// </summary>
        private void FillAppointmentStatusSelectedByDefIds()
        {
            int itemNo = 0;
            int arrayNo = 0;
            foreach (int idx in m_filterOptions.ApptStatusesSelected)
            {
                itemNo = (int)idx;
                arrayNo = itemNo - 1;

                if (arrayNo == -1)
                {
                    AppointmentStatusSelectedByDefId.Add((Int16)0);
                }
                else if (arrayNo < AppointmentStatuses.Count && arrayNo >= 0)
                {
                    DefRsStatusRecord rec = (DefRsStatusRecord)AppointmentStatuses[arrayNo];
                    AppointmentStatusSelectedByDefId.Add((Int16)rec.DefId);
                }
            }
        }

        /// <summary>
        /// Returns true on error, like the other loaders. m_allPatients exists only after
        /// InitStructuresAndDates.
        /// </summary>
        public bool SetAllSummaryInfo()
        {
            bool error = false;
            if (!error)
            {
                error = m_allPatients.SetAllPatientsSummaryInfo();
            }

            return error;
        }

        public EntityCollection Providers
        {
            get
            {
                return m_providers;
            }
        }

        // from TreatmentCaseData
        // This routine initializes the structures and dates
        public bool InitStructuresAndDates(HuddleOptions filterOptions)
        {
            // Returns true on failure after showing the exception message. The order of steps
            // matters: the options are adjusted before the dates are read from them, and the
            // provider and patient holders are created last, once the dates are in place.
            bool error = false;
            try
            {
                // Before the incoming options replace the current ones, their continuing-care id
                // list is refilled from the current options. The ids held by this object therefore
                // carry over into the new options object.
                if (filterOptions != null && filterOptions != m_filterOptions && filterOptions.IDsForContinuingCareTypes != null)
                {
                    filterOptions.IDsForContinuingCareTypes.Clear();
                    foreach (int cct in m_filterOptions.IDsForContinuingCareTypes)
                    {
                        filterOptions.IDsForContinuingCareTypes.Add(cct);
                    }
                }

                m_filterOptions = filterOptions;

                AlterFilterOptions();

                m_practiceRec = new PracticeRecord();

                CalculateAllDates(m_filterOptions);

                m_allProviders = new AllProviders(this);
                m_allPatients = new AllPatients(this);
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message);
                error = true;
            }

            return error;
        }

        /// <summary>
        /// The checks run in this order so that switching off the summary also switches off its
        /// detail options. With DailyHuddleSummary false, Production, NewPatients and Scheduling
        /// become false, and the later checks then clear their detail flags. Moving a later check
        /// above the one that clears its section flag would leave the detail options on.
        /// </summary>
        private void AlterFilterOptions()
        {
            if (m_filterOptions.DailyHuddleSummary == false)
            {
                m_filterOptions.AppointmentNote = false;
                m_filterOptions.Production = false;
                m_filterOptions.Collections = false;
                m_filterOptions.CaseAcceptance = false;
                m_filterOptions.NewPatients = false;
                m_filterOptions.Scheduling = false;
            }

            if (m_filterOptions.Production == false)
            {
                m_filterOptions.IncludeProcDentDetail = false;
                m_filterOptions.IncludeProcHygDetail = false;
            }

            if (m_filterOptions.NewPatients == false)
            {
                m_filterOptions.IncludeNewPatDetail = false;
            }

            if (m_filterOptions.Scheduling == false)
            {
                m_filterOptions.IncludeSchedulingDentDetail = false;
                m_filterOptions.IncludeSchedulingHygDetail = false;
            }

            if (m_filterOptions.ScheduledPatientSummary == false)
            {
                m_filterOptions.IncludeAllScheduledPatients = false;
            }

        }

        /// <summary>
        /// The huddle date is rebuilt from year, month and day to drop any time of day. Example: a
        /// huddle on Monday the 1st with weekends closed gives a prior date of the previous Friday.
        /// That Friday is before the 1st, so production starts there and the schedule week starts
        /// on the Sunday before it.
        /// </summary>
        public void CalculateAllDates(HuddleOptions filterOptions)
        {
            m_huddleDate = new DateTime(filterOptions.HuddleDate.Year, filterOptions.HuddleDate.Month, filterOptions.HuddleDate.Day);
            m_firstDayOfThisMonth = new DateTime(m_huddleDate.Year, m_huddleDate.Month, 1);
            m_firstDayOfPreviousMonth = m_firstDayOfThisMonth.AddMonths(-1);
            m_firstDayOfNextMonth = m_firstDayOfThisMonth.AddMonths(1);
            // The day before next month's first day gives the right last day for months of 28 to
            // 31 days.
            m_LastDayOfThisMonth = m_firstDayOfNextMonth.AddDays(-1);

            // SetTomorrowDate runs second, so m_PracticeSchedule ends up holding the schedule it
            // built last, and later readers of that field see that one.
            SetPriorDate();
            SetTomorrowDate();

            if (m_firstDayOfThisMonth <= m_priorDate)
            {
                m_earliestProductionDate = m_firstDayOfThisMonth;
            }
            else
            {
                m_earliestProductionDate = m_priorDate;
            }

            // need 7 day schedule
            int dayOfWeek = (int)m_earliestProductionDate.DayOfWeek;
            // DayOfWeek counts Sunday as 0, so subtracting it lands on the Sunday of the same
            // week; a Sunday stays unchanged.
            m_earliestScheduleWeekDate = m_earliestProductionDate.AddDays(-dayOfWeek);
        }

        /// <summary>
        /// Steps back from the day before the huddle until a day is open and not a holiday. It
        /// gives up after 364 further steps, so a schedule with no open days cannot loop forever.
        /// Example: a Monday huddle with weekends closed checks Sunday, then Saturday, and stops at
        /// Friday.
        /// </summary>
        private void SetPriorDate()
        {
            int dayOfWeek = 0;
            DateTime prevDate = m_huddleDate.AddDays(-1);
            dayOfWeek = (int)prevDate.DayOfWeek;

            // PracticeSchedule is built for one week starting on Sunday, so it is created for the
            // week that holds prevDate.
            DateTime dateWeekStarts = prevDate.AddDays(-dayOfWeek);
            m_PracticeSchedule = new PracticeSchedule(dateWeekStarts);

            // A holiday counts as closed even on a normally open weekday.
            bool isHoliday = m_PracticeSchedule.IsPracticeHoliday(prevDate);
            bool isOpen = m_PracticeSchedule.IsPracticeOpen(dayOfWeek, prevDate);
            // day counts the extra steps only, so at most 364 dates before the first one are
            // tried.
            for (int day = 1; ((!isOpen) || isHoliday) && day < 365; day++)
            {
                prevDate = prevDate.AddDays(-1);
                dayOfWeek = (int)prevDate.DayOfWeek;

                // Need a new weeks begin date if this prevDate is in a different
                // week from prevDate
                if (dayOfWeek >= (int)DayOfWeek.Saturday)
                {
                    // Stepping back from Sunday onto Saturday enters the previous week, so the
                    // schedule is rebuilt for that week's Sunday; other days stay within the week
                    // already loaded.
                    dateWeekStarts = prevDate.AddDays(-dayOfWeek);
                    m_PracticeSchedule = new PracticeSchedule(dateWeekStarts);
                }

                isHoliday = m_PracticeSchedule.IsPracticeHoliday(prevDate);
                isOpen = m_PracticeSchedule.IsPracticeOpen(dayOfWeek, prevDate);
            }

            // If no open day turns up within the limit, the date reached at the limit is stored
            // anyway.
            m_priorDate = prevDate;
        }

        /// <summary>
        /// Walks forward from the day after the huddle until a day is open and not a holiday, with
        /// the same 364-step limit. Example: a Friday huddle with weekends closed checks Saturday
        /// and Sunday and stops at Monday.
        /// </summary>
        private void SetTomorrowDate()
        {
            int dayOfWeek = 0;
            DateTime tomorrowDate = m_huddleDate.AddDays(1);
            dayOfWeek = (int)tomorrowDate.DayOfWeek;

            DateTime dateWeekStarts = tomorrowDate.AddDays(-dayOfWeek);
            m_PracticeSchedule = new PracticeSchedule(dateWeekStarts);

            bool isHoliday = m_PracticeSchedule.IsPracticeHoliday(tomorrowDate);
            bool isOpen = m_PracticeSchedule.IsPracticeOpen(dayOfWeek, tomorrowDate);
            for (int day = 1; ((!isOpen) || isHoliday) && day < 365; day++)
            {
                tomorrowDate = tomorrowDate.AddDays(1);
                dayOfWeek = (int)tomorrowDate.DayOfWeek;

                // Need a new weeks begin date if this tomorrowDate is in a different
                // week from prevDate
                if (dayOfWeek == (int)DayOfWeek.Sunday)
                {
                    dateWeekStarts = tomorrowDate.AddDays(-dayOfWeek);
                    m_PracticeSchedule = new PracticeSchedule(dateWeekStarts);
                }

                isHoliday = m_PracticeSchedule.IsPracticeHoliday(tomorrowDate);
                isOpen = m_PracticeSchedule.IsPracticeOpen(dayOfWeek, tomorrowDate);
            }

            m_tomorrowDate = tomorrowDate;
        }

        // This routine initializes the structures and dates and loads the data from the database to fill the structures
        public bool LoadDatabaseData(ReportStatusForm repStatusForm)
        {
            // The stages run in a fixed order because later ones read what earlier ones built.
            // Unscheduled counts need the provider collection, new-patient totals need provider
            // totals, and the final appointment list needs filled patient data. A cancel throws
            // Operation canceled, which is caught, shown and makes the method return true.
            bool error = false;

            try
            {
                // Takes the earlier of the month's first day and the prior open day, the same
                // value as m_earliestProductionDate, so the queries cover both month to date and
                // the previous open day.
                DateTime firstDayOfMonth = m_firstDayOfThisMonth;

                if (firstDayOfMonth > m_priorDate)
                {
                    firstDayOfMonth = m_priorDate;
                }

                // TxCase_1 *****
                // ********Initialize treatment case data*********
                if (repStatusForm.ShowProgress("Initialize Treatment Case data - " + DateTime.Now.ToString()) == false)
                {
                    throw new System.Exception("Operation canceled");
                }
                // The 75 and 76 steps with a short pause only move the progress display; the
                // stage's own work reports no progress.
                repStatusForm.UpdateProgress(75, "Process Progress -");
                System.Threading.Thread.Sleep(100);
                repStatusForm.UpdateProgress(76, "Process Progress -");
                FillTxCaseStatusRecordCollection();
                // Each stage is marked complete before the next ShowProgress call starts a new
                // one.
                repStatusForm.MarkProcessProgressComplete();

                // ***Production_2 *****
                // ********Initialize production data*********
                if (repStatusForm.ShowProgress("Initialize Production Procedures data - " + DateTime.Now.ToString()) == false)
                {
                    throw new System.Exception("Operation canceled");
                }
                // Production reports its own progress steps inside LoadProductionProcedures and
                // can be cancelled between its queries.
                LoadProductionProcedures(firstDayOfMonth, repStatusForm);
                repStatusForm.MarkProcessProgressComplete();

                // ****Provider_3 *****
                // ********Initialize provider data*********
                if (repStatusForm.ShowProgress("Initialize Provider data - " + DateTime.Now.ToString()) == false)
                {
                    throw new System.Exception("Operation canceled");
                }
                repStatusForm.UpdateProgress(75, "Process Progress -");
                System.Threading.Thread.Sleep(100);
                repStatusForm.UpdateProgress(76, "Process Progress -");
                // Provider data must be loaded here, before the unscheduled counts and the
                // new-patient totals, which both walk m_providerCollection.
                m_allProviders.LoadAndCalculateData();
                repStatusForm.MarkProcessProgressComplete();

                // ***Appointment_4 *****
                // ********Initialize Appointment data*********
                if (repStatusForm.ShowProgress("Initialize Unscheduled Appointment Data - " + DateTime.Now.ToString()) == false)
                {
                    throw new System.Exception("Operation canceled");
                }
                repStatusForm.UpdateProgress(75, "Process Progress -");
                System.Threading.Thread.Sleep(100);
                repStatusForm.UpdateProgress(76, "Process Progress -");
                LoadUnscheduledAppointments();
                repStatusForm.MarkProcessProgressComplete();

                // ***Patient_5 *****
                // ********Initialize Patient data*********
                if (repStatusForm.ShowProgress("Initialize All Patient data - " + DateTime.Now.ToString()) == false)
                {
                    throw new System.Exception("Operation canceled");
                }
                repStatusForm.UpdateProgress(75, "Process Progress -");
                System.Threading.Thread.Sleep(100);
                repStatusForm.UpdateProgress(76, "Process Progress -");
                // Patient data is filled first, then the active base is counted and the
                // appointments are presorted on the filled list.
                m_allPatients.FillPatientData();
                m_allPatients.SetNumActivePatientBase();
                m_allPatients.PreSortAppointments();
                repStatusForm.MarkProcessProgressComplete();

                // ***Patient_6 *****
                GetTotalsForNewPatientData(repStatusForm);

                // ***Referral_7 *****
                // ********Initialize Referral data*********
                if (repStatusForm.ShowProgress("Initialize Referral data - " + DateTime.Now.ToString()) == false)
                {
                    throw new System.Exception("Operation canceled");
                }
                repStatusForm.UpdateProgress(75, "Process Progress -");
                System.Threading.Thread.Sleep(100);
                repStatusForm.UpdateProgress(76, "Process Progress -");
                // Loads the referral lookups here unless a property read has already loaded them.
                GetReferralData();
                repStatusForm.MarkProcessProgressComplete();

                // ***Appointment_8 *****
                // ********Initialize Appointment data*********
                if (repStatusForm.ShowProgress("Initialize Appointment data - " + DateTime.Now.ToString()) == false)
                {
                    throw new System.Exception("Operation canceled");
                }
                repStatusForm.UpdateProgress(75, "Process Progress -");
                System.Threading.Thread.Sleep(100);
                repStatusForm.UpdateProgress(76, "Process Progress -");
                // Runs after the patient stage, since it reads each patient's appointment list;
                // sorting follows once every patient has been added.
                FillAllAppointments();
                m_allAppointments.Sort();
                repStatusForm.MarkProcessProgressComplete();
            }
            catch (Exception except)
            {
                // Any failure or cancel in any stage ends here. Later stages are skipped, and
                // whatever was loaded so far stays in the fields.
                MessageBox.Show(except.Message);
                error = true;
            }

            return error;
        }

        // Appointment_8
        private void FillAllAppointments()
        {
            // Relies on m_allPatients having been filled in the patient stage. Each patient's
            // appointment list is added together with its owning patient.
            foreach (PatientData patData in m_allPatients.m_patientDataCollection)
            {
                m_allAppointments.AddApptList(patData.ApptDataList, patData);
            }
        }

        // Referral_7a
        private void GetReferralData()
        {
            // Loads each lookup only if the matching property has not already done so, so both
            // paths share one copy.
            if (m_Referral_ToRecords == null)
            {
                m_Referral_ToRecords = TxReferralRecord.LoadReferredTo((int)EPatientBase.Active);
            }

            if (m_ReferProviderDescriptionRecords == null)
            {
                m_ReferProviderDescriptionRecords = ReferralSpecialtyRecord.LoadAll();
            }
        }

        /// <summary>
        /// Loads active-patient referrals on first read and returns the same collection afterwards.
        /// </summary>
        public Rallato.Persist.EntityCollection Referral_ToRecords
        {
            get
            {
                if (m_Referral_ToRecords == null)
                {
                    m_Referral_ToRecords = TxReferralRecord.LoadReferredTo((int)EPatientBase.Active);
                }

                return m_Referral_ToRecords;
            }
        }

        public Rallato.Persist.EntityCollection ReferProviderDescriptionRecords
        {
            get
            {
                if (m_ReferProviderDescriptionRecords == null)
                {
                    m_ReferProviderDescriptionRecords = ReferralSpecialtyRecord.LoadAll();
                }

                return m_ReferProviderDescriptionRecords;
            }
        }

        // load records used for Production_2
        private void LoadProductionProcedures(DateTime firstDayOfMonth, ReportStatusForm repStatusForm)
        {
            // Progress moves through fixed steps: 7, 14, 28, 42, 57, 71, 85 and 100. Each step
            // first sets the value one below and then the value itself, and only the second call's
            // result is checked for cancel.
            int firstMonthDayProgress = 7;

            repStatusForm.UpdateListBox("Production Data Records");
            if (repStatusForm.UpdateProgress(firstMonthDayProgress, "Process Progress -") == false)
            {
                throw new System.Exception("Operation canceled");
            }
            firstMonthDayProgress = 14;
            repStatusForm.UpdateProgress(firstMonthDayProgress - 1, "Process Progress -");
            if (repStatusForm.UpdateProgress(firstMonthDayProgress, "Process Progress -") == false)
            {
                throw new System.Exception("Operation canceled");
            }

            // ByEntryDate chooses selection by creation date instead of by date for procedures,
            // payments and initial balances.
            if (m_filterOptions.ByEntryDate)
            {
                m_completedProcedures = CompletedProcedureRecord.SelectByGreaterThanCreateDate(firstDayOfMonth);
                firstMonthDayProgress = 28;
                repStatusForm.UpdateProgress(firstMonthDayProgress - 1, "Process Progress -");
                if (repStatusForm.UpdateProgress(firstMonthDayProgress, "Process Progress -") == false)
                {
                    throw new System.Exception("Operation canceled");
                }
                m_patientPayments = PatPaymentRecord.SelectByGreaterThanCreateDate(firstDayOfMonth);
                firstMonthDayProgress = 42;
                repStatusForm.UpdateProgress(firstMonthDayProgress - 1, "Process Progress -");
                if (repStatusForm.UpdateProgress(firstMonthDayProgress, "Process Progress -") == false)
                {
                    throw new System.Exception("Operation canceled");
                }
                m_insurancePayments = InsPaymentRecord.SelectByGreaterThanCreateDate(firstDayOfMonth);
                firstMonthDayProgress = 57;
                repStatusForm.UpdateProgress(firstMonthDayProgress - 1, "Process Progress -");
                if (repStatusForm.UpdateProgress(firstMonthDayProgress, "Process Progress -") == false)
                {
                    throw new System.Exception("Operation canceled");
                }
                m_ititialBalance = BalInitRecord.SelectByGreaterThanCreateDate(firstDayOfMonth);
                firstMonthDayProgress = 71;
                repStatusForm.UpdateProgress(firstMonthDayProgress - 1, "Process Progress -");
                if (repStatusForm.UpdateProgress(firstMonthDayProgress, "Process Progress -") == false)
                {
                    throw new System.Exception("Operation canceled");
                }
            }
            else
            {
                m_completedProcedures = CompletedProcedureRecord.SelectByGreaterThanDate(firstDayOfMonth);
                firstMonthDayProgress = 28;
                repStatusForm.UpdateProgress(firstMonthDayProgress - 1, "Process Progress -");
                if (repStatusForm.UpdateProgress(firstMonthDayProgress, "Process Progress -") == false)
                {
                    throw new System.Exception("Operation canceled");
                }
                m_patientPayments = PatPaymentRecord.SelectByGreaterThanDate(firstDayOfMonth);
                firstMonthDayProgress = 42;
                repStatusForm.UpdateProgress(firstMonthDayProgress - 1, "Process Progress -");
                if (repStatusForm.UpdateProgress(firstMonthDayProgress, "Process Progress -") == false)
                {
                    throw new System.Exception("Operation canceled");
                }
                m_insurancePayments = InsPaymentRecord.SelectByGreaterThanDate(firstDayOfMonth);
                firstMonthDayProgress = 57;
                repStatusForm.UpdateProgress(firstMonthDayProgress - 1, "Process Progress -");
                if (repStatusForm.UpdateProgress(firstMonthDayProgress, "Process Progress -") == false)
                {
                    throw new System.Exception("Operation canceled");
                }
                m_ititialBalance = BalInitRecord.SelectByGreaterThanDate(firstDayOfMonth);
                firstMonthDayProgress = 71;
                repStatusForm.UpdateProgress(firstMonthDayProgress - 1, "Process Progress -");
                if (repStatusForm.UpdateProgress(firstMonthDayProgress, "Process Progress -") == false)
                {
                    throw new System.Exception("Operation canceled");
                }
            }

            // used for NewPatAppt
            m_UnfilteredActivePatientsByFirstVisit = PatientRecord.GetPatByStatusAndFirstVisit(EPatientStatus.Patient, m_firstDayOfPreviousMonth);

            // Runs from the earliest production date to the month's last day, then is sorted by
            // date with CompareAppointments.
            m_appointmentRecords = ApptRecord.BetweenDates(m_earliestProductionDate, m_LastDayOfThisMonth);
            m_appointmentRecords.Sort(m_ApptComparer);
            m_brokenApptRecords = ApptRecord.BetweenBrokenDates(m_earliestProductionDate, m_LastDayOfThisMonth);
            // Goals are read for the huddle date alone.
            m_GoalsRecords = GoalsRecord.ByDate(m_huddleDate);

            // These completed procedures are always selected by date, whatever ByEntryDate says,
            // unlike m_completedProcedures.
            m_completedTxProcedures = CompletedProcedureRecord.SelectByGreaterThanDate(firstDayOfMonth);
            firstMonthDayProgress = 85;
            repStatusForm.UpdateProgress(firstMonthDayProgress - 1, "Process Progress -");
            if (repStatusForm.UpdateProgress(firstMonthDayProgress, "Process Progress -") == false)
            {
                throw new System.Exception("Operation canceled");
            }
            // Treatment plan procedures are loaded from the same start date.
            m_TxPlanProcedures = ProcTxRecord.SelectByGreaterThanDate(firstDayOfMonth);

            firstMonthDayProgress = 100;
            repStatusForm.UpdateProgress(firstMonthDayProgress - 1, "Process Progress -");
            if (repStatusForm.UpdateProgress(firstMonthDayProgress, "Process Progress -") == false)
            {
                throw new System.Exception("Operation canceled");
            }
        }

        // Unscheduled
        public void LoadUnscheduledAppointments()
        {
            // Needs m_allProviders loaded first. Broken and call-list appointments between
            // EarlyDate and one year past this month's end add to one total. Per-provider counters
            // grow only for providers in the collection, while the total counts every record, so
            // the provider counts can sum to less than the total.
            m_NumUnschedAppointments = 0;
            m_TmpApptRecords = ApptRecord.BetweenBrokenDates(EarlyDate, m_LastDayOfThisMonth.AddYears(1));
            if (m_TmpApptRecords != null)
            {
                foreach (ApptRecord rec in m_TmpApptRecords)
                {
                    // Records whose provider is not in the collection still count toward the total
                    // below.
                    if (m_allProviders.m_providerCollection.Contains(rec.ProviderId))
                    {
                        // this is provider level info only - Do not display on screen
                        m_allProviders.m_providerCollection[rec.ProviderId].NumUnschedAppointments++;
                    }
                }

                // add to total unscheduled appointment count
                m_NumUnschedAppointments += m_TmpApptRecords.Count;
            }

            // Includes recordAppts(typesPlanned and types not filtered)
            m_TmpApptRecords = ApptRecord.BetweenWCallDates(EarlyDate, m_LastDayOfThisMonth.AddYears(1));
            // The call-list records add to the same total and to the same per-provider counters as
            // the broken ones.
            if (m_TmpApptRecords != null)
            {
                foreach (ApptRecord rec in m_TmpApptRecords)
                {
                    if (m_allProviders.m_providerCollection.Contains(rec.ProviderId))
                    {
                        // this is provider level info only - Do not display on screen
                        m_allProviders.m_providerCollection[rec.ProviderId].NumUnschedAppointments++;
                    }
                }

                // add to total unscheduled appointment count
                m_NumUnschedAppointments += m_TmpApptRecords.Count;
            }

            // The ASAP count restarts at zero. The query receives the day after the huddle date
            // and the Asap flag, and the provider counting follows the same rule as above.
            m_NumASAP_Appointments = 0;
            m_TmpApptRecords = ApptRecord.FlagGreaterThanDate(m_huddleDate.AddDays(1), (Int16)ApptRecord.EFlags.Asap);
            if (m_TmpApptRecords != null)
            {
                foreach (ApptRecord rec in m_TmpApptRecords)
                {
                    if (m_allProviders.m_providerCollection.Contains(rec.ProviderId))
                    {
                        // this is provider level info only - Do not display on screen
                        m_allProviders.m_providerCollection[rec.ProviderId].NumASAP_Appointments++;
                    }
                }

                // add total asap Appointments count
                m_NumASAP_Appointments += m_TmpApptRecords.Count;
            }
        }

        // TxCase_1
        public bool IsTxCaseStatusRecordFound(int CaseStatusId)
        {
            // Looks up by the id given; the collection was filled using each record's CaseId.
            return m_TxCaseStatusRecordCollection.Contains(CaseStatusId);
        }

        // TxCase_1
        private void FillTxCaseStatusRecordCollection()
        {
            // Loads case status records at High status from the earliest production date. Only the
            // first record seen for each CaseId is kept, and later ones for the same case are
            // skipped.
            EntityCollection m_loadTxStatusRecords = TxCaseStatusRecord.SelectByStatusAndDate((Int16)ETxCase.Status.High, m_earliestProductionDate);

            m_TxCaseStatusRecordCollection = new TxCaseStatusRecordCollection();
            foreach (TxCaseStatusRecord rec in m_loadTxStatusRecords)
            {
                if (!m_TxCaseStatusRecordCollection.Contains(rec.CaseId))
                {
                    m_TxCaseStatusRecordCollection.Add(rec);
                }
            }
            m_loadTxStatusRecords = null;
        }

        // PatientStatistics - part of Patient_6 preprocessing_9
        private void GetTotalsForNewPatientData(ReportStatusForm repStatusForm)
        {
            if (repStatusForm.ShowProgress("Get Totals For New Patient Data - " + DateTime.Now.ToString()) == false)
            {
                throw new System.Exception("Operation canceled");
            }

            // Progress is reported in whole percent. With 3 providers, the first gives 33 and
            // nextScreenProcess becomes 34, the second gives 66, and the third gives 100. With no
            // providers the loop body never runs, so the division by totalNumber is never reached.
            int totalNumber = m_allProviders.m_providerCollection.Count;
            repStatusForm.UpdateListBox("Total Provider Data Records - " + totalNumber.ToString());
            int currentProcessed = 0;
            int nextScreenProcess = 1;

            // need to have provider totals input before getting totals
            foreach (ProviderData providerData in m_allProviders.m_providerCollection)
            {
                currentProcessed++;
                if (((currentProcessed * 100) / totalNumber) >= nextScreenProcess)
                {
                    nextScreenProcess = (currentProcessed * 100) / totalNumber;
                    if (repStatusForm.UpdateProgress(nextScreenProcess) == false)
                    {
                        throw new System.Exception("Operation canceled");
                    }
                    nextScreenProcess++;
                }

                // Each provider's counts for the prior day, today, month to date and scheduled are
                // added to the practice totals, in four referral groups.
                m_allPatients.prevDayNewPatientsReferredBYPatient += providerData.prevDayProviderNewPatientsReferredBYPatient;
                m_allPatients.todayNewPatientsReferredBYPatient += providerData.todayProviderNewPatientsReferredBYPatient;
                m_allPatients.MTD_newPatientsReferredBYPatient += providerData.MTD_providerNewPatientsReferredBYPatient;
                m_allPatients.scheduledNewPatientsReferredBYPatient += providerData.scheduledProviderNewPatientsReferredBYPatient;

                m_allPatients.prevDayNewPatientsReferredBYDrPerson += providerData.prevDayProviderNewPatientsReferredBYDrPerson;
                m_allPatients.todayNewPatientsReferredBYDrPerson += providerData.todayProviderNewPatientsReferredBYDrPerson;
                m_allPatients.MTD_newPatientsReferredBYDrPerson += providerData.MTD_providerNewPatientsReferredBYDrPerson;
                m_allPatients.scheduledNewPatientsReferredBYDrPerson += providerData.scheduledProviderNewPatientsReferredBYDrPerson;

                m_allPatients.prevDayNewPatientsReferredBYMarketing += providerData.prevDayProviderNewPatientsReferredBYMarketing;
                m_allPatients.todayNewPatientsReferredBYMarketing += providerData.todayProviderNewPatientsReferredBYMarketing;
                m_allPatients.MTD_newPatientsReferredBYMarketing += providerData.MTD_providerNewPatientsReferredBYMarketing;
                m_allPatients.scheduledNewPatientsReferredBYMarketing += providerData.scheduledProviderNewPatientsReferredBYMarketing;

                m_allPatients.prevDayNewPatientsReferredBYAll += providerData.prevDayProviderNewPatientsReferredBYAll;
                m_allPatients.todayNewPatientsReferredBYAll += providerData.todayProviderNewPatientsReferredBYAll;
                m_allPatients.MTD_newPatientsReferredBYAll += providerData.MTD_providerNewPatientsReferredBYAll;
                m_allPatients.scheduledNewPatientsReferredBYAll += providerData.scheduledProviderNewPatientsReferredBYAll;
            }
            repStatusForm.MarkProcessProgressComplete();

            // Each total adds month to date and scheduled counts; for example, 6 new this month
            // plus 2 scheduled gives 8.
            m_allPatients.totalNewPatients = m_allPatients.MTD_newPatients + m_allPatients.scheduledNewPatients;
            m_allPatients.totalNewPatientsReferredBYPatient = m_allPatients.MTD_newPatientsReferredBYPatient + m_allPatients.scheduledNewPatientsReferredBYPatient;
            m_allPatients.totalNewPatientsReferredBYDrPerson = m_allPatients.MTD_newPatientsReferredBYDrPerson + m_allPatients.scheduledNewPatientsReferredBYDrPerson;
            m_allPatients.totalNewPatientsReferredBYMarketing = m_allPatients.MTD_newPatientsReferredBYMarketing + m_allPatients.scheduledNewPatientsReferredBYMarketing;
            m_allPatients.totalNewPatientsReferredBYAll = m_allPatients.MTD_newPatientsReferredBYAll + m_allPatients.scheduledNewPatientsReferredBYAll;

            m_allPatients.totalPatients = m_allPatients.MTD_Patients + m_allPatients.scheduledPatients;
            if (m_allPatients.totalNewPatients == 0)
            {
                m_allPatients.totalNewPatientsPercent = 0;
            }

            // Each share is taken of the combined new-patient total; for example, 2 referred by
            // patients out of 8 gives 25. GetPercent returns 0 when the total is 0.
            m_allPatients.totalNewPatientsReferredBYPatientPercent = GetPercent(m_allPatients.totalNewPatientsReferredBYPatient, m_allPatients.totalNewPatients);
            m_allPatients.totalNewPatientsReferredBYDrPersonPercent = GetPercent(m_allPatients.totalNewPatientsReferredBYDrPerson, m_allPatients.totalNewPatients);
            m_allPatients.totalNewPatientsReferredBYMarketingPercent = GetPercent(m_allPatients.totalNewPatientsReferredBYMarketing, m_allPatients.totalNewPatients);
            m_allPatients.totalNewPatientsReferredBYAllPercent = GetPercent(m_allPatients.totalNewPatientsReferredBYAll, m_allPatients.totalNewPatients);
        }

        /// <summary>
        /// Gives the numerator as a percent of the denominator in decimal; for example, 3 and 12
        /// give 25. A zero denominator gives 0 instead of throwing DivideByZeroException.
        /// </summary>
        public decimal GetPercent(decimal numerator, decimal denominator)
        {
            decimal result = 0.0M;
            if (denominator != 0)
            {
                result = numerator / denominator;
                result *= 100;
            }

            return result;
        }

        //Returns a string of the value rounded to the number of decimal digits specified.
        //Midpoint values are rounded away from zero (i.e. 5.45 rounds to 5.5 and 5.55 rounds to 5.6).
        public string Round(decimal decimalValue, int decimals)
        {
            // ToString uses the current culture, so the decimal separator follows the machine's
            // settings.
            return Decimal.Round(decimalValue, decimals, MidpointRounding.AwayFromZero).ToString();
        }

        // Used for An1ALab
        public System.Collections.Generic.Dictionary<int, string> AllMedicalAlertRecords
        {
            // Built once from DefMedAlertRecord on first read. Dictionary.Add throws if two
            // records share a DefId.
            get
            {
                if (m_allMedicalAlertRecords == null)
                {
                    EntityCollection loadRecords;
                    loadRecords = DefMedAlertRecord.LoadAll();
                    m_allMedicalAlertRecords = new System.Collections.Generic.Dictionary<int, string>();
                    foreach (DefMedAlertRecord rec in loadRecords)
                    {
                        m_allMedicalAlertRecords.Add((int)rec.DefId, rec.Description);
                    }
                }
                return m_allMedicalAlertRecords;
            }
        }

        // PatientFilter
        public bool IsPatientIncluded(PatientData patient)
        {
            // A patient is included only with an appointment for a selected provider, and then
            // only if all scheduled patients are wanted or one of the patient's flags matches a
            // checked section. && binds tighter than ||, so each flag pairs with its own section
            // check even where parentheses are missing.
            bool result = false;
            if (patient.PatientHasApptWithSelectedProvider())
            {
                // This is added so that items on the details page can be separately controlled with the ScheduledPatientSummary portion (m_filterOptions.IncludeAllScheduledPatients)
                if (m_filterOptions.IncludeAllScheduledPatients)
                {
                    result = true;
                }
                else if (patient.m_TaHasAppointmentNote && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.AppointmentsWithAppointmentNote) ||
                        (patient.m_TaHasLabCase && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.AppointmentsWithLabCase)) ||
                        (patient.m_TaHasSelectedStatus && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.AppointmentsWithSelectedStatus)) ||
                        (patient.m_TaHasApptType && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.AppointmentsWithSelectedType)) ||
                        (patient.m_TaHasMissedAppointments && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments)) ||
                        (patient.m_TaHasMedicalAlerts && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveMedicalAlerts)) ||
                        (patient.m_TaHasPatientAlerts && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHavePatientFamilyAlerts)) ||
                        (patient.m_TaHasPatientNote && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveNoteInFamilyFile)) ||
                        (patient.m_TaHasBirthdayInTimePeriod && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWithBirthdayWithin)) ||
                        (patient.m_TaIsNewPatient && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.NewPatients)) ||
                        (patient.m_TaReferredTo && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoWereReferredToAnotherProviderAtPreviousAppointment)) ||
                        (patient.m_TaHasTreatmentPlan && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveTreatmentPlans)) ||
                        (patient.m_TaHasUnscheduledOrBrokenAppointment && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveUnscheduledOrBrokenAppointment)) ||
                        (patient.m_TaHasOverdueCCWithNoFutureAppointment && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment)) ||
                        (patient.m_TaHasFamilyMemberWithNoFutureAppointment && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveFamilyMemberWithNoFutureAppointment)) ||
                        (patient.m_TaHasConsentDateOld && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago)) ||
                        (patient.m_TaHasQuestionnaireResponseOld && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago)) ||
                        (patient.m_TaHasNoEmailAddress && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveNoEmailAddress)) ||
                        (patient.m_TaHasNoPhoneNum && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum)) ||
                        (patient.m_TaInsuranceNotEligible && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWithInsuranceAndEligibilityStatusThatIsNotEligible)) ||
                        (patient.m_TaHasNoInsurance && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveNoInsurance)) ||
                        (patient.m_TaHasBalance && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size)) ||
                        (patient.m_TaHasPaymentPastDue && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveFamilyPaymentAgreementPastDue)) ||
                        (patient.m_TaHasGuarantorNote && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveGuarantorNoteInLedger)) ||
                        (patient.m_TaHasBillingType && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveSelectedBillingType)))
                {
                    result = true;
                }
            }

            return result;
        }

        // ApptFilter
        public bool IsAppointmentIncluded(PatientData patient, AppointmentData apptData)
        {
            // Note, lab case, status and type are checked on the appointment itself. The other
            // conditions come from the patient's flags, so a patient-level match includes every
            // appointment of that patient that passes the date test. The status and type checks
            // may trigger the lazy fill of the selected DefId lists.
            bool result = false;

            // This is added so that items on the details page can be separately controlled with the ScheduledPatientSummary portion (m_filterOptions.IncludeAllScheduledPatients)
            if (m_filterOptions.IncludeAllScheduledPatients)
            {
                result = true;
            }
            else if (apptData.m_hasApptNote && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.AppointmentsWithAppointmentNote) ||
                        apptData.m_hasLabCase && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.AppointmentsWithLabCase) ||
                        IsAppointmentStatusSelected(apptData.m_appointmentRecord.Status) && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.AppointmentsWithSelectedStatus) ||
                        IsAppointmentTypeSelected(apptData.m_appointmentRecord.ApptType) && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.AppointmentsWithSelectedType) ||
                        patient.m_TaHasMissedAppointments && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments) ||
                        patient.m_TaHasMedicalAlerts && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveMedicalAlerts) ||
                        patient.m_TaHasPatientAlerts && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHavePatientFamilyAlerts) ||
                        patient.m_TaHasPatientNote && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveNoteInFamilyFile) ||
                        patient.m_TaHasBirthdayInTimePeriod && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWithBirthdayWithin) ||
                        patient.m_TaIsNewPatient && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.NewPatients) ||
                        patient.m_TaReferredTo && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoWereReferredToAnotherProviderAtPreviousAppointment) ||
                        patient.m_TaHasTreatmentPlan && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveTreatmentPlans) ||
                        patient.m_TaHasUnscheduledOrBrokenAppointment && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveUnscheduledOrBrokenAppointment) ||
                        patient.m_TaHasOverdueCCWithNoFutureAppointment && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment) ||
                        patient.m_TaHasFamilyMemberWithNoFutureAppointment && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveFamilyMemberWithNoFutureAppointment) ||
                        patient.m_TaHasConsentDateOld && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago) ||
                        patient.m_TaHasQuestionnaireResponseOld && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago) ||
                        patient.m_TaHasNoEmailAddress && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveNoEmailAddress) ||
                        patient.m_TaHasNoPhoneNum && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum) ||
                        patient.m_TaInsuranceNotEligible && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWithInsuranceAndEligibilityStatusThatIsNotEligible) ||
                        patient.m_TaHasNoInsurance && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveNoInsurance) ||
                        patient.m_TaHasBalance && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size) ||
                        patient.m_TaHasPaymentPastDue && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveFamilyPaymentAgreementPastDue) ||
                        patient.m_TaHasGuarantorNote && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveGuarantorNoteInLedger) ||
                        patient.m_TaHasBillingType && m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.PatientsWhoHaveSelectedBillingType))
            {
                result = true;
            }

            // need to pick up today's appointments but not tomorrows appointments
            if (result)
            {
                // UseAppointmentsFor 0 keeps huddle-day appointments, 1 keeps next-open-day
                // appointments, and 2 keeps both; any other value drops every appointment. This
                // date test applies even when all scheduled patients are included.
                if ((apptData.m_appointmentRecord.Date == m_huddleDate && (m_filterOptions.UseAppointmentsFor == 0 || m_filterOptions.UseAppointmentsFor == 2)) ||
                    (apptData.m_appointmentRecord.Date == m_tomorrowDate && (m_filterOptions.UseAppointmentsFor == 1 || m_filterOptions.UseAppointmentsFor == 2)))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Orders appointment records by Date only, earliest first; records on the same date
        /// compare equal.
        /// </summary>
        internal class CompareAppointments : System.Collections.IComparer
        {
            int System.Collections.IComparer.Compare(object x, object y)
            {
                ApptRecord appt1 = (ApptRecord)x;
                ApptRecord appt2 = (ApptRecord)y;

                if (appt1.Date > appt2.Date)
                {
                    return 1;
                }
                else if (appt1.Date < appt2.Date)
                {
                    return -1;
                }

                return 0;
            }
        }

    }
}
