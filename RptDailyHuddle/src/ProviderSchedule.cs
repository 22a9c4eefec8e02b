/*
 * Computes one provider's available chair minutes and booked appointment minutes, each split into
 * four buckets: the prior day, the huddle day, month to date through the huddle day, and the days
 * after it up to month end. The constructor loads the provider's weekly schedule records and
 * default record, then calls FillAvailableDays and then FillScheduledTime. FillAvailableDays walks
 * whole weeks and works out each working day's hours from a chain of provider and practice
 * schedules. FillScheduledTime sums the shared appointment list. Booked time either adds every
 * appointment length or, when double-booked time is excluded, marks a per-day array of five-minute
 * slots so that overlapping appointments count once.
 */
using System;
using Rallato.Persist;
using Rallato.PORep.Production;
using Rallato.PORep.Misc;
using Rallato.Persist.Core.Providers.CTreeThunker.CTreeDirect;
using Rallato.Shared.Nondb;

namespace RptDailyHuddle
{
    public class ProviderSchedule
    {
        /// <summary>
        /// Booked minutes for each bucket, filled only by FillScheduledTime. The date ranges match
        /// the available-time properties, except that the future bucket ends before the first day
        /// of next month.
        /// </summary>
        public decimal prevDayProviderScheduledTime;
        public decimal todayProviderScheduledTime;
        public decimal MTD_ProviderScheduledTime;
        public decimal scheduledProviderScheduledTime;

        private RscUseRecord m_defaultSchedule;
        private EntityCollection m_defaultScheduleCollection;
        private EntityCollection m_scheduledWeeks;
        private PracticeSchedule m_practiceSchedule;
        /// <summary>
        /// One flag per five-minute slot of a single day; 288 slots cover 24 hours. The same array
        /// is reused for every day while double-booked time is excluded.
        /// </summary>
        private bool[] m_tmpDay5MinuteTimeBlock;
        private DatabaseData m_databaseData;

        public string m_providerID;

        public ProviderSchedule(string providerID, DatabaseData databaseData)
        {
            m_databaseData = databaseData;
            m_providerID = providerID;
            // Weekly schedule records for this provider, starting at the earliest schedule week.
            // FindProviderRscUseRec searches them by exact week date.
            m_scheduledWeeks = RscUseRecord.GetPatByStatusAndVisitTypeOne(providerID, m_databaseData.m_earliestScheduleWeekDate);
            DateTime zeroDate = new DateTime(1900, 1, 1);
            m_defaultScheduleCollection = RscUseRecord.GetDefaultByRscId(providerID, zeroDate);
            m_practiceSchedule = databaseData.m_PracticeSchedule;
            m_tmpDay5MinuteTimeBlock = new bool[288];
            clearTmpTimeBlock();
            prevDayProviderAvailableTime = 0;
            todayProviderAvailableTime = 0;
            MTD_providerAvailableTime = 0;
            scheduledProviderAvailableTime = 0;

            prevDayProviderScheduledTime = 0;
            todayProviderScheduledTime = 0;
            MTD_ProviderScheduledTime = 0;
            scheduledProviderScheduledTime = 0;

            // Order matters: both fill methods add to the counters zeroed above, and
            // FillAvailableDays needs the collections and practice schedule loaded first.
            FillAvailableDays();
            FillScheduledTime();
        }

        #region provider Schedule
        private void FillAvailableDays()
        {
            // Steps from the earliest schedule week in whole weeks. The last week may start on or
            // before the month's last day and run past it; DayIsWithinTimeFrame drops the extra
            // days.
            for (DateTime currentWeek = m_databaseData.m_earliestScheduleWeekDate; currentWeek <= m_databaseData.m_LastDayOfThisMonth; currentWeek = currentWeek.AddDays(7))
            {
                FillWeek(currentWeek);
            }
        }

        private void FillWeek(DateTime currentWeek)
        {
            DateTime day = currentWeek;
            // Both records are looked up once by the week's start date and reused for all seven
            // days of that week.
            RscUseRecord practiceRscUseRec = m_practiceSchedule.FindProviderRscUseRec(day);
            RscUseRecord providerRscUseRec = FindProviderRscUseRec(day);
            bool providerWorks = false;

            for (int i = 0; i < 7; i++)
            {
                day = currentWeek.AddDays(i);
                // Days outside the production window, and practice holidays, add no available
                // time.
                if (DayIsWithinTimeFrame(day) && !m_practiceSchedule.IsPracticeHoliday(day))
                {
                    // i is the offset from the week's start date, not the day's DayOfWeek value.
                    providerWorks = DoesProviderWorkOnDay(i, practiceRscUseRec, providerRscUseRec);
                    if (providerWorks)
                        AddDayToProduction(day, providerRscUseRec, practiceRscUseRec);
                }
            }
        }

        /// <summary>
        /// Applies four checks in order: practice default, practice week record, provider default,
        /// provider week record. A check runs only while the provider still counts as working, so
        /// the first check that says no is final. Week records count only when dated after
        /// EarlyDate.
        /// </summary>
        private bool DoesProviderWorkOnDay(int dayOfWeek, RscUseRecord todaysPracticeRec, RscUseRecord todaysProviderRec)
        {
            bool providerWorks = true;
            if (dayOfWeek < 0)
                dayOfWeek = 0;
            if (dayOfWeek > 6)
                dayOfWeek = 6;

            if (providerWorks && m_practiceSchedule.PracticeDefaultSchedule != null)
            {
                // Day 0 reads DayUseType[5]; other days read DayUse at 6*day-2, so day 1 reads
                // index 4 and day 6 reads index 34.
                if (dayOfWeek == 0)
                    providerWorks = m_practiceSchedule.PracticeDefaultSchedule.DayUseType[5] < 255;
                else
                    providerWorks = m_practiceSchedule.PracticeDefaultSchedule.DayUse[(6 * dayOfWeek) - 2] < 255;
            }

            if (providerWorks && todaysPracticeRec != null && todaysPracticeRec.Date > m_databaseData.EarlyDate)
            {
                // The practice week record blocks the day only when its type equals 2 exactly.
                if (todaysPracticeRec.DayUseType[dayOfWeek] == 2)
                {
                    providerWorks = false;
                }
                else
                {
                    providerWorks = true;
                }
            }

            if (providerWorks && DefaultSchedule != null)
            {
                if (dayOfWeek == 0)
                    providerWorks = DefaultSchedule.DayUseType[5] < 255;
                else
                    providerWorks = DefaultSchedule.DayUse[(6 * dayOfWeek) - 2] < 255;
            }

            if (providerWorks && todaysProviderRec != null && todaysProviderRec.Date > m_databaseData.EarlyDate)
            {
                // The provider week record tests bit 2, so any type with that bit set, such as 3
                // or 6, blocks the day.
                if ((todaysProviderRec.DayUseType[dayOfWeek] & 2) == 2)
                {
                    providerWorks = false;
                }
                else
                {
                    providerWorks = true;
                }
            }

            return providerWorks;
        }

        /// <summary>
        /// Linear scan for the record whose Date equals the week start exactly. It stops at the
        /// first match and falls back to DefaultSchedule when none matches.
        /// </summary>
        private RscUseRecord FindProviderRscUseRec(DateTime day)
        {
            int x = 0;
            int index = 0;
            bool found = false;

            for (x = 0; x < m_scheduledWeeks.Count && !found; x++)
            {
                if ((m_scheduledWeeks[x] as RscUseRecord).Date == day)
                {
                    found = true;
                    index = x;
                }
            }

            if (found)
                return (RscUseRecord)m_scheduledWeeks[index];
            else
                return DefaultSchedule;
        }

        /// <summary>
        /// Inclusive window from the earliest production date to the month's last day.
        /// </summary>
        private bool DayIsWithinTimeFrame(DateTime day)
        {
            bool validDateAvailable = false;

            if (day >= m_databaseData.m_earliestProductionDate &&
                day <= m_databaseData.m_LastDayOfThisMonth)
                validDateAvailable = true;

            return validDateAvailable;
        }

        /// <summary>
        /// Builds the day's three begin/end pairs, converts them to minutes and adds them to every
        /// bucket the day falls in. The huddle day counts in both the today and the month-to-date
        /// buckets.
        /// </summary>
        private void AddDayToProduction(DateTime day, RscUseRecord provUseRec, RscUseRecord pracUseRec)
        {
            int dayOfWeek = (int)day.DayOfWeek;
            int i;
            byte[] beginTime = new byte[6];
            byte[] endTime = new byte[6];
            byte[] tmpProvStartTime = provUseRec.GetBeginTimeArray(dayOfWeek, false), tmpProvEndTime = provUseRec.GetEndTimeArray(dayOfWeek, false);
            byte[] defaultProvStartTime = DefaultSchedule.GetBeginTimeArray(dayOfWeek, false), defaultProvEndTime = DefaultSchedule.GetEndTimeArray(dayOfWeek, false);
            byte[] pracStartTime = pracUseRec.GetBeginTimeArray(dayOfWeek, true), pracEndTime = pracUseRec.GetEndTimeArray(dayOfWeek, true);
            byte[] pracDefStartTime = m_practiceSchedule.PracticeDefaultSchedule.GetBeginTimeArray(dayOfWeek, true), pracDefEndTime = m_practiceSchedule.PracticeDefaultSchedule.GetEndTimeArray(dayOfWeek, true);

            //
            // Select the provider's schedule
            //
            for (i = 0; i < 6; i += 2)
            {
                // Each of the three periods is taken whole from the first source with a non-zero
                // end: provider week record, provider default, practice record, then practice
                // default. FillWeek passes the practice week record as pracUseRec, or the practice
                // default when there is no week record.
                if (tmpProvEndTime[i + 1] != 0 || tmpProvEndTime[i] != 0)
                {
                    beginTime[i] = tmpProvStartTime[i];
                    beginTime[i + 1] = tmpProvStartTime[i + 1];

                    endTime[i] = tmpProvEndTime[i];
                    endTime[i + 1] = tmpProvEndTime[i + 1];
                }
                else if (defaultProvEndTime[i + 1] != 0 || defaultProvEndTime[i] != 0)
                {
                    beginTime[i] = defaultProvStartTime[i];
                    beginTime[i + 1] = defaultProvStartTime[i + 1];

                    endTime[i] = defaultProvEndTime[i];
                    endTime[i + 1] = defaultProvEndTime[i + 1];
                }
                else if (pracEndTime[i + 1] != 0 || pracEndTime[i] != 0)
                {
                    beginTime[i] = pracStartTime[i];
                    beginTime[i + 1] = pracStartTime[i + 1];

                    endTime[i] = pracEndTime[i];
                    endTime[i + 1] = pracEndTime[i + 1];
                }
                else
                {
                    beginTime[i] = pracDefStartTime[i];
                    beginTime[i + 1] = pracDefStartTime[i + 1];

                    endTime[i] = pracDefEndTime[i];
                    endTime[i + 1] = pracDefEndTime[i + 1];
                }
            }

            // GetTimeScheduled returns hours, and multiplying by 60 below gives minutes. For
            // example, 100 slots in one period become 100 / 12 = 8.33 hours, which is 500 minutes;
            // the decimal math keeps the fraction.
            decimal daysProviderAvailableTime = GetTimeScheduled(beginTime, endTime);
            GetHoursScheduledInDay(beginTime, endTime);

            if (day == m_databaseData.m_priorDate)
                prevDayProviderAvailableTime += daysProviderAvailableTime * 60;
            if (day == m_databaseData.m_huddleDate)
                todayProviderAvailableTime += daysProviderAvailableTime * 60;
            if (day >= m_databaseData.m_firstDayOfThisMonth &&
                day <= m_databaseData.m_huddleDate)
                MTD_providerAvailableTime += daysProviderAvailableTime * 60;
            if (day > m_databaseData.m_huddleDate &&
                day <= m_databaseData.m_LastDayOfThisMonth)
                scheduledProviderAvailableTime += daysProviderAvailableTime * 60;
        }

        /// <summary>
        /// Same sum as GetTimeScheduled but in integer arithmetic, so 100 slots give 8 rather than
        /// 8.33.
        /// </summary>
        private int GetHoursScheduledInDay(byte[] dayStartSchedule, byte[] dayEndSchedule)
        {
            int hoursScheduledInDay = 0;
            int minutesScheduled = 0;

            minutesScheduled = GetMinuteInterval(dayEndSchedule[0], dayEndSchedule[1]) - GetMinuteInterval(dayStartSchedule[0], dayStartSchedule[1]);
            minutesScheduled += GetMinuteInterval(dayEndSchedule[2], dayEndSchedule[3]) - GetMinuteInterval(dayStartSchedule[2], dayStartSchedule[3]);
            minutesScheduled += GetMinuteInterval(dayEndSchedule[4], dayEndSchedule[5]) - GetMinuteInterval(dayStartSchedule[4], dayStartSchedule[5]);

            // schedule is divided into 5 minute time blocks
            hoursScheduledInDay = minutesScheduled / 12;

            return hoursScheduledInDay;
        }

        /// <summary>
        /// Joins a low byte and a high byte of 0 or 1 into a value from 0 to 511; for example, (44,
        /// 1) gives 300. Any high byte above 1 yields 0, as does (0, 0), so an empty period
        /// contributes nothing.
        /// </summary>
        private int GetMinuteInterval(byte byte1, byte byte2)
        {
            int minuteInterval = 0;

            if (byte2 <= 1)
            {
                if (byte2 == 1)
                    minuteInterval += 256;

                minuteInterval += byte1;
            }

            return minuteInterval;
        }

        /// <summary>
        /// Adds end minus start for each of the three periods, then divides by 12 in decimal so
        /// partial hours are kept.
        /// </summary>
        private decimal GetTimeScheduled(byte[] dayStartSchedule, byte[] dayEndSchedule)
        {
            decimal hoursScheduledInDay = 0;
            decimal timeScheduled = 0;

            timeScheduled = GetMinuteInterval(dayEndSchedule[0], dayEndSchedule[1]) - GetMinuteInterval(dayStartSchedule[0], dayStartSchedule[1]);
            timeScheduled += GetMinuteInterval(dayEndSchedule[2], dayEndSchedule[3]) - GetMinuteInterval(dayStartSchedule[2], dayStartSchedule[3]);
            timeScheduled += GetMinuteInterval(dayEndSchedule[4], dayEndSchedule[5]) - GetMinuteInterval(dayStartSchedule[4], dayStartSchedule[5]);

            // schedule is divided into 5 minute time blocks
            hoursScheduledInDay = timeScheduled / 12;

            return hoursScheduledInDay;
        }
        #endregion

        /// <summary>
        /// Resolved on first use and cached. It takes the provider's first default record, else the
        /// practice default, else a newly set-up record.
        /// </summary>
        public RscUseRecord DefaultSchedule
        {
            get
            {
                if (m_defaultSchedule == null)
                {
                    if (m_defaultScheduleCollection != null && m_defaultScheduleCollection.Count > 0)
                        m_defaultSchedule = (RscUseRecord)m_defaultScheduleCollection[0];
                    else if (m_databaseData.m_PracticeSchedule.PracticeDefaultSchedule != null)
                        m_defaultSchedule = m_databaseData.m_PracticeSchedule.PracticeDefaultSchedule;
                    else
                    {
                        m_defaultSchedule = new RscUseRecord();
                        m_defaultSchedule.SetupNewDefaultPracticeSchedule();
                    }
                }
                return m_defaultSchedule;
            }
        }

        /// <summary>
        /// Available minutes per bucket, written only by AddDayToProduction.
        /// </summary>
        public decimal prevDayProviderAvailableTime { get; private set; }
        public decimal todayProviderAvailableTime { get; private set; }
        public decimal MTD_providerAvailableTime { get; private set; }
        public decimal scheduledProviderAvailableTime { get; private set; }

        /// <summary>
        /// Scans the whole shared appointment list and keeps only this provider's records.
        /// </summary>
        private void FillScheduledTime()
        {
            EntityCollection apptRecords = m_databaseData.m_appointmentRecords;
            DateTime currentDay = DateTime.MinValue;

            foreach (ApptRecord apptRec in apptRecords)
            {
                if (apptRec.ProviderId == m_providerID)
                {
                    // if we are not filtering then we want to count all scheduled time
                    if (m_databaseData.m_filterOptions.IncludeDoubleScheduledTime)
                    {
                        // AppointLen is summed directly here, so overlapping appointments each add
                        // their full length.
                        if (apptRec.Date == m_databaseData.m_priorDate)
                            prevDayProviderScheduledTime += apptRec.AppointLen;
                        if (apptRec.Date == m_databaseData.m_huddleDate)
                            todayProviderScheduledTime += apptRec.AppointLen;
                        if (apptRec.Date >= m_databaseData.m_firstDayOfThisMonth &&
                            apptRec.Date <= m_databaseData.m_huddleDate)
                            MTD_ProviderScheduledTime += apptRec.AppointLen;
                        if (apptRec.Date > m_databaseData.m_huddleDate &&
                            apptRec.Date < m_databaseData.m_firstDayOfNextMonth)
                            scheduledProviderScheduledTime += apptRec.AppointLen;
                    }
                    // when filtering apply time block and do not double schedule
                    else
                    {
                        // Without double-booking, the first matching record opens a day. Records
                        // must arrive grouped in ascending date order: a later date flushes the
                        // open day, while an earlier date is merged into the open day's slots.
                        if (currentDay == DateTime.MinValue)
                        {
                            currentDay = apptRec.Date;
                            clearTmpTimeBlock();
                        }
                        if (currentDay < apptRec.Date)
                        {
                            ApplyTimeBlockToSchedule(currentDay);
                            currentDay = apptRec.Date;
                            clearTmpTimeBlock();
                        }

                        AddToTimeBlock(apptRec);
                    }
                }
            }
            // Flushes the last open day, which the loop itself never applies.
            if (!m_databaseData.m_filterOptions.IncludeDoubleScheduledTime &&
                currentDay != DateTime.MinValue)
                ApplyTimeBlockToSchedule(currentDay);
        }

        /// <summary>
        /// Adds the day's covered minutes to the same buckets as the unfiltered branch.
        /// </summary>
        private void ApplyTimeBlockToSchedule(DateTime apptDate)
        {
            decimal scheduledTime = GetScheduledTime();

            if (apptDate == m_databaseData.m_priorDate)
                prevDayProviderScheduledTime += scheduledTime;
            if (apptDate == m_databaseData.m_huddleDate)
                todayProviderScheduledTime += scheduledTime;
            if (apptDate >= m_databaseData.m_firstDayOfThisMonth &&
                apptDate <= m_databaseData.m_huddleDate)
                MTD_ProviderScheduledTime += scheduledTime;
            if (apptDate > m_databaseData.m_huddleDate &&
                apptDate < m_databaseData.m_firstDayOfNextMonth)
                scheduledProviderScheduledTime += scheduledTime;
        }

        /// <summary>
        /// Each set slot counts 5 minutes, so a fully booked day gives 1440.
        /// </summary>
        private decimal GetScheduledTime()
        {
            decimal timeScheduled = 0;
            int index = 0;

            for (index = 0; index < m_tmpDay5MinuteTimeBlock.Length; index++)
            {
                if (m_tmpDay5MinuteTimeBlock[index])
                    timeScheduled += 5;
            }

            return timeScheduled;
        }

        private void AddToTimeBlock(ApptRecord apptRec)
        {
            // Start slot and length are both rounded down to five-minute units. A 42-minute
            // appointment at 9:32 starts at slot 114 (572 / 5) and covers 8 slots, 114 to 121.
            // Slots past 287 are dropped, and overlapping appointments mark shared slots only
            // once.
            int length = apptRec.AppointLen / 5;
            int time = (int)apptRec.Time.TotalMinutes / 5;
            int stopTime = time + length;

            for (int index = time; index < stopTime && index < m_tmpDay5MinuteTimeBlock.Length; index++)
            {
                m_tmpDay5MinuteTimeBlock[index] = true;
            }
        }

        /// <summary>
        /// Resets every slot so the next day starts empty.
        /// </summary>
        private void clearTmpTimeBlock()
        {
            for (int index = 0; index < m_tmpDay5MinuteTimeBlock.Length; index++)
            {
                m_tmpDay5MinuteTimeBlock[index] = false;
            }
        }
    }
}
