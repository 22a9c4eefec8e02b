/*
 * The practice's office schedule: its default week says on which weekdays the office is open, and
 * its week records close single days of a week (holidays). The callers build it for the week
 * starting on a given Sunday, but it loads all the practice's weeks and answers for any day, since
 * the provider schedules ask it about every week of the month.
 */
using System;
using Rallato.Persist;
using Rallato.PORep.Production;

namespace RptDailyHuddle
{
    public class PracticeSchedule
    {
        /// <summary>Resource id of the practice's office in the appointment book.</summary>
        public const string PracticeRscId = "OFFICE";

        private EntityCollection m_weekRecords;

        public PracticeSchedule(DateTime weekStart)
        {
            m_weekRecords = RscUseRecord.GetPatByStatusAndVisitTypeOne(PracticeRscId, DateTime.MinValue);
            EntityCollection defaults = RscUseRecord.GetDefaultByRscId(PracticeRscId, new DateTime(1900, 1, 1));
            if (defaults.Count > 0)
            {
                PracticeDefaultSchedule = (RscUseRecord)defaults[0];
            }
            else
            {
                PracticeDefaultSchedule = new RscUseRecord();
                PracticeDefaultSchedule.SetupNewDefaultPracticeSchedule();
            }
        }

        /// <summary>The practice's default week; the built-in office week when none is stored.</summary>
        public RscUseRecord PracticeDefaultSchedule { get; private set; }

        /// <summary>The practice's record for the week starting on that Sunday; the default week when there is none.</summary>
        public RscUseRecord FindProviderRscUseRec(DateTime weekStart)
        {
            foreach (RscUseRecord rec in m_weekRecords)
            {
                if (rec.Date == weekStart)
                    return rec;
            }
            return PracticeDefaultSchedule;
        }

        /// <summary>True when the default week has the office open on that weekday (0 = Sunday).</summary>
        public bool IsPracticeOpen(int dayOfWeek, DateTime date)
        {
            if (dayOfWeek == 0)
                return PracticeDefaultSchedule.DayUseType[5] < 255;
            return PracticeDefaultSchedule.DayUse[(6 * dayOfWeek) - 2] < 255;
        }

        /// <summary>True when the record of the date's week closes that day.</summary>
        public bool IsPracticeHoliday(DateTime date)
        {
            int dayOfWeek = (int)date.DayOfWeek;
            RscUseRecord week = FindProviderRscUseRec(date.Date.AddDays(-dayOfWeek));
            return week != PracticeDefaultSchedule && week.DayUseType[dayOfWeek] == 2;
        }
    }
}
