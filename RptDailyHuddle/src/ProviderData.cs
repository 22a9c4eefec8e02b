/*
 * Accumulates one provider's counts, production and unfilled hours for the huddle report, measured
 * against the reference dates held on the shared DatabaseData object (prior date, huddle date,
 * tomorrow, first and last day of the month). The constructor zeroes every tally and builds a
 * ProviderSchedule. Callers then feed data in through AddAppointment and AddProductionAmount and
 * set the patient and referral counts directly. CalculateProviderData turns the schedule's
 * available and scheduled times into unfilled hours. Totals and percentages are recomputed on
 * every read from the current tallies, so read them only after all input has been added;
 * ProviderDataCollection indexes these objects by provider ID.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Rallato.PORep.Practice;
using Rallato.PORep.Production;
using Rallato.PORep.People;

namespace RptDailyHuddle
{
    /// <summary>
    /// One instance per provider; every tally is a running sum and this class has no reset, so each
    /// report run needs fresh instances.
    /// </summary>
    public class ProviderData
    {
        private ProviderRecord                  m_providerRecord;

        /// <summary>
        /// Receives every appointment passed to AddAppointment, whatever its date, wrapped as
        /// AppointmentData in call order.
        /// </summary>
        private List<AppointmentData>           m_Appointments;
        
        /// <summary>
        /// Shared source of the reference dates, filter options and the GetPercent helper; every
        /// date test in this class compares against its fields.
        /// </summary>
        private DatabaseData                    m_databaseData;
        private GoalsRecord                     m_goalRec;

        /// <summary>
        /// Taken from the constructor argument and not changed afterwards.
        /// </summary>
        public Boolean                          ProviderIsDentist { get; private set; }
        

        // For each provider, we need to store all
        // - Patients Seen
        public decimal prevDayProviderPatientsSeen { get; set; }
        public decimal todayProviderPatientsSeen { get; set; }
        public decimal MTD_providerPatientsSeen { get; set; }
        public decimal scheduledProviderPatientsSeen { get; set; }
        public decimal TotalProviderPatientsSeen { get; set; }

        // - New Patients
        public decimal prevDayProviderNewPatients { get; set; }
        public decimal todayProviderNewPatients { get; set; }
        public decimal MTD_providerNewPatients { get; set; }
        public decimal scheduledProviderNewPatients { get; set; }
        public decimal TotalProviderNewPatients { get; set; }

        // - Production
        public decimal m_prevDayProviderProduction;
        public decimal m_MTD_ProviderProduction;

        /// <summary>
        /// Set only inside AddAppointment; sums the Amount of every appointment on the huddle date
        /// regardless of its status.
        /// </summary>
        public decimal m_todaysApptProviderProduction { get; private set; }
        public decimal m_scheduledApptProviderProduction { get; private set; }
        

        // - New Patients referred by patient
        public decimal prevDayProviderNewPatientsReferredBYPatient { get; set; }
        public decimal todayProviderNewPatientsReferredBYPatient { get; set; }
        public decimal MTD_providerNewPatientsReferredBYPatient { get; set; }
        public decimal scheduledProviderNewPatientsReferredBYPatient { get; set; }
        // - New Patients referred by Other Dentist
        public decimal prevDayProviderNewPatientsReferredBYDrOther { get; set; }
        public decimal todayProviderNewPatientsReferredBYDrOther { get; set; }
        public decimal MTD_providerNewPatientsReferredBYDrOther { get; set; }
        public decimal scheduledProviderNewPatientsReferredBYDrOther { get; set; }
        // - New Patients referred by Other Dentist Person
        public decimal prevDayProviderNewPatientsReferredBYDrPerson { get; set; }
        public decimal todayProviderNewPatientsReferredBYDrPerson { get; set; }
        public decimal MTD_providerNewPatientsReferredBYDrPerson { get; set; }
        public decimal scheduledProviderNewPatientsReferredBYDrPerson { get; set; }
        // - New Patients referred by Marketing
        public decimal prevDayProviderNewPatientsReferredBYMarketing { get; set; }
        public decimal todayProviderNewPatientsReferredBYMarketing { get; set; }
        public decimal MTD_providerNewPatientsReferredBYMarketing { get; set; }
        public decimal scheduledProviderNewPatientsReferredBYMarketing { get; set; }
        // - New Patients referred by Patient Or OtherDr Or OtherDr Person Or Marketing
        public decimal prevDayProviderNewPatientsReferredBYAll { get; set; }
        public decimal todayProviderNewPatientsReferredBYAll { get; set; }
        public decimal MTD_providerNewPatientsReferredBYAll { get; set; }
        public decimal scheduledProviderNewPatientsReferredBYAll { get; set; }
        

        // - Broken Appointments
        public int prevDayProviderBrokenAppointments { get; set; }
        public int todayProviderBrokenAppointments { get; set; }
        public int MTD_ProviderBrokenAppointments { get; set; }
        public int scheduledProviderBrokenAppointments { get; set; }
        public int totalProviderBrokenAppointments { get; set; }
        
        // - Unfilled Hours        
        public decimal prevDayProviderUnfilledHours { get; private set; }
        public decimal todayProviderUnfilledHours { get; private set; }
        public decimal MTD_providerUnfilledHours { get; private set; }
        public decimal scheduledProviderUnfilledHours { get; private set; }
        public decimal totalProviderUnfilledHours { get; private set; }



        /// <summary>
        /// Built only in LoadProviderSchedule and left null when the record is null, so
        /// CalculateProviderData and the MTD time properties require a provider record.
        /// </summary>
        private ProviderSchedule m_provSchedule;

        public int NumUnschedAppointments;
        public int NumASAP_Appointments;
        /// <summary>
        /// Scratch flags that the constructor sets to false and nothing in this class resets, so
        /// any reuse across patients depends on the caller clearing them.
        /// </summary>
        public Boolean TMPpatientHasPrevDayApptWithSelectedProvider;
        public Boolean TMPpatientHasTodayApptWithSelectedProvider;
        public Boolean TMPpatientHasMTD_ApptWithSelectedProvider;
        public Boolean TMPpatientHasScheduledApptWithSelectedProvider;

        public ProviderData(DatabaseData databaseData, ProviderRecord record, Boolean isDentist)
        {
            m_providerRecord = record;
            m_databaseData = databaseData;

            m_Appointments = new List<AppointmentData>();
            ProviderIsDentist = isDentist;

            prevDayProviderPatientsSeen = 0;
            todayProviderPatientsSeen = 0;
            MTD_providerPatientsSeen = 0;
            scheduledProviderPatientsSeen = 0; 
            TotalProviderPatientsSeen = 0;

            prevDayProviderNewPatients = 0 ;
            todayProviderNewPatients = 0 ;
            MTD_providerNewPatients = 0 ;
            scheduledProviderNewPatients = 0 ;
            TotalProviderNewPatients = 0 ;

            m_prevDayProviderProduction = 0;
            m_MTD_ProviderProduction = 0;

            m_todaysApptProviderProduction = 0;
            m_scheduledApptProviderProduction = 0;



            prevDayProviderNewPatientsReferredBYPatient = 0;
            todayProviderNewPatientsReferredBYPatient = 0;
            MTD_providerNewPatientsReferredBYPatient = 0;
            scheduledProviderNewPatientsReferredBYPatient = 0;

            prevDayProviderNewPatientsReferredBYDrOther = 0;
            todayProviderNewPatientsReferredBYDrOther = 0;
            MTD_providerNewPatientsReferredBYDrOther = 0;
            scheduledProviderNewPatientsReferredBYDrOther = 0;

            prevDayProviderNewPatientsReferredBYMarketing = 0;
            todayProviderNewPatientsReferredBYMarketing = 0;
            MTD_providerNewPatientsReferredBYMarketing = 0;
            scheduledProviderNewPatientsReferredBYMarketing = 0;

            prevDayProviderNewPatientsReferredBYAll = 0;
            todayProviderNewPatientsReferredBYAll = 0;
            MTD_providerNewPatientsReferredBYAll = 0;
            scheduledProviderNewPatientsReferredBYAll = 0;



            prevDayProviderBrokenAppointments = 0;
            todayProviderBrokenAppointments = 0;
            MTD_ProviderBrokenAppointments = 0;
            scheduledProviderBrokenAppointments = 0;
            totalProviderBrokenAppointments = 0;

            prevDayProviderUnfilledHours = 0;
            todayProviderUnfilledHours = 0;
            MTD_providerUnfilledHours = 0;
            scheduledProviderUnfilledHours = 0;
            totalProviderUnfilledHours = 0;  

            NumUnschedAppointments = 0;
            NumASAP_Appointments = 0;

            TMPpatientHasPrevDayApptWithSelectedProvider = false;
            TMPpatientHasTodayApptWithSelectedProvider = false;
            TMPpatientHasMTD_ApptWithSelectedProvider = false;
            TMPpatientHasScheduledApptWithSelectedProvider = false;

            m_goalRec = null;

            // Runs last, after m_providerRecord and m_databaseData are set, because the schedule
            // is built from ProviderId and the database data.
            LoadProviderSchedule();
        }

        private void LoadProviderSchedule()
        {
            // With a null record no schedule is created and the constructor still succeeds; the
            // failure surfaces later, on first use of the record or the schedule.
            if (m_providerRecord != null)
            {
                m_provSchedule = new ProviderSchedule(ProviderId, m_databaseData);
            }
        }
        

        public String ProviderId
        {
            // Dereferences the record directly, so this throws when the object was built with a
            // null record.
            get { return m_providerRecord.ProviderId; }
        }


        public String ProviderName
        {
            get { return m_providerRecord.Name_FML; }
        }

        /// <summary>
        /// Recomputes only the unfilled-hours figures. For each period it subtracts scheduled from
        /// available time, divides by 60, rounds to two places with midpoints away from zero, and
        /// clamps negatives to 0. Example: 450 available and 330 scheduled give 120 / 60 = 2.00,
        /// while 300 available and 345 scheduled give -0.75, stored as 0. Calling it again
        /// overwrites the values rather than adding to them.
        /// </summary>
        public void CalculateProviderData()
        {
            // Inactive providers keep the zero hours set by the constructor.
            if (m_providerRecord.Inactive == false)
            {
                this.prevDayProviderUnfilledHours = (this.m_provSchedule.prevDayProviderAvailableTime - this.m_provSchedule.prevDayProviderScheduledTime) / 60;
                // Rounding comes before the clamp, so the clamp tests the rounded value; for
                // example, -0.004 rounds to 0.00 and is not negative.
                this.prevDayProviderUnfilledHours = decimal.Round((this.prevDayProviderUnfilledHours), 2, MidpointRounding.AwayFromZero);
                if (this.prevDayProviderUnfilledHours < 0)
                {
                    this.prevDayProviderUnfilledHours = 0;
                }

                this.todayProviderUnfilledHours = (this.m_provSchedule.todayProviderAvailableTime - this.m_provSchedule.todayProviderScheduledTime) / 60;
                this.todayProviderUnfilledHours = decimal.Round((this.todayProviderUnfilledHours), 2, MidpointRounding.AwayFromZero);
                if (this.todayProviderUnfilledHours < 0)
                {
                    this.todayProviderUnfilledHours = 0;
                }

                // Reads the MTD times through this class's own forwarding properties, which return
                // the same schedule values used directly for the other periods.
                this.MTD_providerUnfilledHours = (this.MTD_providerAvailableTime - this.MTD_providerScheduledTime) / 60;
                this.MTD_providerUnfilledHours = decimal.Round((this.MTD_providerUnfilledHours), 2, MidpointRounding.AwayFromZero);
                if (this.MTD_providerUnfilledHours < 0)
                {
                    this.MTD_providerUnfilledHours = 0;
                }

                this.scheduledProviderUnfilledHours = (this.m_provSchedule.scheduledProviderAvailableTime - this.m_provSchedule.scheduledProviderScheduledTime) / 60;
                this.scheduledProviderUnfilledHours = decimal.Round((this.scheduledProviderUnfilledHours), 2, MidpointRounding.AwayFromZero);
                if (this.scheduledProviderUnfilledHours < 0)
                {
                    this.scheduledProviderUnfilledHours = 0;
                }

                // Month to date plus the rest of the month, each already rounded and clamped, so a
                // negative period never reduces the total; the prior-day and today figures are not
                // added in. Example: 3.25 + 1.50 = 4.75.
                this.totalProviderUnfilledHours = this.MTD_providerUnfilledHours + this.scheduledProviderUnfilledHours;
               
            }
        }

        /// <summary>
        /// Stores every appointment, then adds its Amount to today's production when it falls on
        /// the huddle date. It also adds the Amount to scheduled production when the appointment is
        /// not completed and falls between the huddle date and the last day of the month inclusive.
        /// A non-completed 200 appointment on the huddle date adds 200 to both; a completed one
        /// adds 200 to today only; a non-completed one next month adds to neither but is still
        /// stored.
        /// </summary>
        public void AddAppointment(ApptRecord apptRecord, int newPatientID)
        {
            Boolean getNote = false ;
            Boolean getLabCases = false ;

            // Notes and lab cases are requested only for appointments on the huddle date or the
            // following day, and only when the matching report section is selected; DateTime
            // equality means the time part must match as well.
            if (apptRecord.Date == m_databaseData.m_huddleDate || apptRecord.Date == m_databaseData.m_tomorrowDate)
            {
                if (m_databaseData.m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.AppointmentsWithAppointmentNote))
                {
                    getNote = true;
                }
                if (m_databaseData.m_filterOptions.IsSelectionChecked(EHuddleSectionAndOrder.AppointmentsWithLabCase))
                {
                    getLabCases = true;
                }
            }
            AppointmentData tmpAppt = new AppointmentData(apptRecord, m_databaseData.m_filterOptions.SortOptions, getNote, getLabCases);
            m_Appointments.Add(tmpAppt);

            if (apptRecord.Date == m_databaseData.m_huddleDate)
            {
                m_todaysApptProviderProduction += apptRecord.Amount;
            }
            
            if ((apptRecord.Status != ApptStatus.Completed) && (apptRecord.Date >= m_databaseData.m_huddleDate) && (apptRecord.Date <= m_databaseData.m_LastDayOfThisMonth))
            {
                m_scheduledApptProviderProduction += apptRecord.Amount;
            }
        }

        /// <summary>
        /// Combines two sources: posted production from AddProductionAmount dated from the first of
        /// the month through the huddle date, plus non-completed appointment amounts from the
        /// huddle date to month end. Example: 12,000 posted plus 3,500 still scheduled gives
        /// 15,500.
        /// </summary>
        public decimal TotalProviderProduction
        {
            get { return m_MTD_ProviderProduction + m_scheduledApptProviderProduction; }
        }
        
        /// <summary>
        /// A record dated on the prior date counts in prior-day production and, when that date also
        /// lies in this month up to the huddle date, in month to date as well; records outside both
        /// tests are ignored. Example: 150 dated on a mid-month prior date adds 150 to each.
        /// </summary>
        public void AddProductionAmount(DateTime recordDate, decimal amount)
        {
            if (recordDate == m_databaseData.m_priorDate)
            {
                m_prevDayProviderProduction += amount;
            }

            // Both bounds are inclusive, so a record dated on the huddle date itself counts toward
            // month to date.
            if ((recordDate >= m_databaseData.m_firstDayOfThisMonth) && (recordDate <= m_databaseData.m_huddleDate))
            {
                m_MTD_ProviderProduction += amount;
            }
        }

        /// <summary>
        /// Write-only; GoalRecAmount is its only reader.
        /// </summary>
        public GoalsRecord GoalRec
        {
            set { m_goalRec = value; }
        }

        /// <summary>
        /// Returns the goal record's BegBalance, or 0 when no goal has been assigned, so a missing
        /// goal shows as zero rather than failing.
        /// </summary>
        public decimal GoalRecAmount
        {
            get
            {
                decimal retval = 0;
                if((m_goalRec != null))
                {
                    retval = m_goalRec.BegBalance;
                }
                return retval;
            }
        }

        /// <summary>
        /// Forwarded from the schedule, so this throws a NullReferenceException when the schedule
        /// was never built.
        /// </summary>
        public decimal MTD_providerAvailableTime
        {
            get
            {
                return m_provSchedule.MTD_providerAvailableTime;
            }
        }

        public decimal MTD_providerScheduledTime
        {
            get
            {
                return m_provSchedule.MTD_ProviderScheduledTime;
            }
        }

        /// <summary>
        /// Each referral total is the rest-of-month figure plus month to date, recomputed on every
        /// read; the prior-day and today counts are not included. Example: 2 scheduled plus 5 MTD
        /// gives 7.
        /// </summary>
        public decimal TotalProviderNewPatientsReferredBYPatient
        {
            get { return scheduledProviderNewPatientsReferredBYPatient + MTD_providerNewPatientsReferredBYPatient;  }
        }
        public decimal TotalProviderNewPatientsReferredBYDrOther
        {
            get { return scheduledProviderNewPatientsReferredBYDrOther + MTD_providerNewPatientsReferredBYDrOther; }
        }
        public decimal TotalProviderNewPatientsReferredBYDrPerson
        {
            get { return scheduledProviderNewPatientsReferredBYDrPerson + MTD_providerNewPatientsReferredBYDrPerson; }
        }
        public decimal TotalProviderNewPatientsReferredBYMarketing
        {
            get { return scheduledProviderNewPatientsReferredBYMarketing + MTD_providerNewPatientsReferredBYMarketing; }
        }
        public decimal TotalProviderNewPatientsReferredBYAll
        {
            get { return scheduledProviderNewPatientsReferredBYAll + MTD_providerNewPatientsReferredBYAll; }
        }

        /// <summary>
        /// Every percentage delegates to GetPercent with TotalProviderNewPatients as the second
        /// argument. That total is a settable property filled in by callers, not a sum of the
        /// referral totals, so it must be set before these are read. This first property passes the
        /// same total as both arguments.
        /// </summary>
        public decimal PercentTotalProviderNewPatients
        {
            get  {return m_databaseData.GetPercent(this.TotalProviderNewPatients, this.TotalProviderNewPatients);   }
        }
        public decimal PercentProviderNewPatientsReferredBYPatient
        {
            get { return m_databaseData.GetPercent(this.TotalProviderNewPatientsReferredBYPatient, this.TotalProviderNewPatients); }
        }
        public decimal PercentProviderNewPatientsReferredBYDrOther
        {
            get { return m_databaseData.GetPercent(this.TotalProviderNewPatientsReferredBYDrOther, this.TotalProviderNewPatients); }
        }
        public decimal PercentProviderNewPatientsReferredBYDrPerson
        {
            get { return m_databaseData.GetPercent(this.TotalProviderNewPatientsReferredBYDrPerson, this.TotalProviderNewPatients); }
        }
        public decimal PercentProviderNewPatientsReferredBYMarketing
        {
            get { return m_databaseData.GetPercent(this.TotalProviderNewPatientsReferredBYMarketing, this.TotalProviderNewPatients); }
        }
        public decimal PercentProviderNewPatientsReferredBYAll
        {
            get { return m_databaseData.GetPercent(this.TotalProviderNewPatientsReferredBYAll, this.TotalProviderNewPatients); }
        }
        
    }

    /// <summary>
    /// Lets the report look up a provider's data by ID. The key is read from ProviderId when an
    /// item is added, so a second item with the same ID is rejected with an ArgumentException, and
    /// each item needs a non-null record.
    /// </summary>
    public class ProviderDataCollection : KeyedCollection<String, ProviderData>
    {
        public ProviderDataCollection()
        {
        }

        protected override String GetKeyForItem(ProviderData item)
        {
            return item.ProviderId;
        }   
    }
}
