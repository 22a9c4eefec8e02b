/*
 * Hands the loaded production records to the selected providers: posted procedures (by service
 * date, or by entry date when the report runs by entry date), the booked appointments, the goals
 * and the broken appointments, which are also summed for the practice.
 */
using System;
using Rallato.Persist;
using Rallato.PORep.Practice;
using Rallato.PORep.Production;

namespace RptDailyHuddle
{
    public class ProductionData
    {
        /// <summary>
        /// All the work happens in this constructor, and the object keeps no state of its own.
        /// Goals must all be added before CalculateGoals runs.
        /// </summary>
        public ProductionData(DatabaseData db)
        {
            AllProviders providers = db.m_allProviders;
            ProviderDataCollection selected = providers.m_providerCollection;

            // A procedure is dated by the date part of its creation time when the report runs by
            // entry date, and by its service date otherwise.
            foreach (CompletedProcedureRecord proc in db.m_completedProcedures)
            {
                if (selected.Contains(proc.ProviderId))
                    providers.AddProductionAmount(proc.ProviderId, db.m_filterOptions.ByEntryDate ? proc.CreateDate.Date : proc.Date, proc.Amount);
            }

            // Each booked appointment carries its patient id when that patient is new, and 0
            // otherwise.
            foreach (ApptRecord appt in db.m_appointmentRecords)
            {
                if (selected.Contains(appt.ProviderId))
                    providers.AddAppointment(appt.ProviderId, appt, NewPatientId(db, appt.PatientId));
            }

            foreach (GoalsRecord goal in db.m_GoalsRecords)
            {
                if (selected.Contains(goal.ProviderId))
                    providers.AddGoal(goal.ProviderId, goal);
            }
            providers.CalculateGoals();

            // One broken appointment can count in several buckets. With a huddle date of the 15th,
            // a break on the 14th counts for the prior day and month to date. A break on the 15th
            // counts for today and month to date.
            foreach (ApptRecord broken in db.m_brokenApptRecords)
            {
                if (!selected.Contains(broken.ProviderId))
                    continue;
                ProviderData pd = selected[broken.ProviderId];
                if (broken.Date == db.m_priorDate)
                {
                    pd.prevDayProviderBrokenAppointments++;
                    providers.prevDayBrokenAppointments++;
                }
                if (broken.Date == db.m_huddleDate)
                {
                    pd.todayProviderBrokenAppointments++;
                    providers.todayBrokenAppointments++;
                }
                if (broken.Date >= db.m_firstDayOfThisMonth && broken.Date <= db.m_huddleDate)
                {
                    pd.MTD_ProviderBrokenAppointments++;
                    providers.MTD_BrokenAppointments++;
                }
                if (broken.Date > db.m_huddleDate && broken.Date <= db.m_LastDayOfThisMonth)
                {
                    pd.scheduledProviderBrokenAppointments++;
                    providers.scheduledBrokenAppointments++;
                }
                // Both totals are recomputed on every pass, so after the last record each one
                // equals month to date plus scheduled.
                pd.totalProviderBrokenAppointments = pd.MTD_ProviderBrokenAppointments + pd.scheduledProviderBrokenAppointments;
                providers.totalBrokenAppointments = providers.MTD_BrokenAppointments + providers.scheduledBrokenAppointments;
            }
        }

        /// <summary>The patient's id when it is a new patient (first visit since the start of last month), else 0.</summary>
        private static int NewPatientId(DatabaseData db, int patientId)
        {
            // This is a linear scan, repeated for every appointment. A patient id of 0 never
            // matches, so it returns 0.
            foreach (Rallato.PORep.FamilyFile.PatientRecord patient in db.m_UnfilteredActivePatientsByFirstVisit)
            {
                if (patientId != 0 && patient.PatientId == patientId)
                    return patientId;
            }
            return 0;
        }
    }
}
