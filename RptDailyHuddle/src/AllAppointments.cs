/*
 * Collects appointments into one list that is sorted lazily, only when it is read after an
 * addition.
 */
using System;
using System.Collections.Generic;

namespace RptDailyHuddle
{
    public class AllAppointments
    {
        List<AppointmentData> m_Appointments;
        /// <summary>
        /// False whenever an appointment has been added since the last Sort call.
        /// </summary>
        bool m_sorted;

        public AllAppointments()
        {
            m_Appointments = new List<AppointmentData>();
            m_sorted = false;
        }

        public void AddAppointment(AppointmentData apptData)
        {
            if (apptData != null)
            {
                m_Appointments.Add(apptData);
                m_sorted = false;
            }
        }

        public void AddApptList(List<AppointmentData> apptList, PatientData patData)
        {
            if (apptList != null)
            {
                foreach (AppointmentData appt in apptList)
                {
                    // Every appointment in the list is tied to the same patient before it is
                    // added.
                    appt.m_patientData = patData;

                    AddAppointment(appt);
                }
            }
        }

        public List<AppointmentData> AppointmentList
        {
            get
            {
                // Repeated reads with no new additions skip sorting.
                if (!m_sorted)
                {
                    Sort();
                }

                return m_Appointments;
            }
        }

        public void Sort()
        {
            // Uses AppointmentData's default comparison, so that type must implement IComparable.
            m_Appointments.Sort();
            m_sorted = true;
        }

    }
}
