/*
 * One appointment of a patient on the huddle, with its note and lab case looked up when asked
 * for. Appointments sort by the report's sort option: 0 by provider, date/time and then patient,
 * 1 by date/time and then patient, 2 by patient and then date/time.
 */
using System;
using Rallato.Persist;
using Rallato.PORep.Production;

namespace RptDailyHuddle
{
    public class AppointmentData : IComparable<AppointmentData>
    {
        public ApptRecord m_appointmentRecord { get; private set; }
        /// <summary>
        /// The patient the appointment belongs to; set when the appointment joins the report's
        /// appointment list.
        /// </summary>
        public PatientData m_patientData;
        public int SortOption { get; set; }
        public bool m_hasApptNote { get; private set; }
        public bool m_hasLabCase { get; private set; }
        public string m_Note { get; private set; }
        public string m_LabCaseStatus { get; private set; }

        /// <summary>
        /// getNote and getLabCase ask for the lookups; the flags are then set only when the
        /// appointment really has a note or a lab case. apptRec may be null.
        /// </summary>
        public AppointmentData(ApptRecord apptRec, int sortOption, bool getNote, bool getLabCase)
        {
            m_appointmentRecord = apptRec;
            SortOption = sortOption;
            m_Note = "";
            m_LabCaseStatus = "";
            if (apptRec == null)
                return;

            if (getNote && apptRec.Note.Length > 0)
            {
                m_hasApptNote = true;
                m_Note = apptRec.Note;
            }
            if (getLabCase)
            {
                EntityCollection labCases = LabCaseRecord.SelectByApptId(apptRec.AppointmentId);
                if (labCases.Count > 0)
                {
                    m_hasLabCase = true;
                    m_LabCaseStatus = ((LabCaseRecord)labCases[0]).Status;
                }
            }
        }

        public int CompareTo(AppointmentData other)
        {
            ApptRecord a = m_appointmentRecord;
            ApptRecord b = other.m_appointmentRecord;
            int byProvider = string.CompareOrdinal(a.ProviderId, b.ProviderId);
            int byDateTime = (a.Date + a.Time).CompareTo(b.Date + b.Time);
            int byPatient = string.Compare(a.PatientName, b.PatientName, StringComparison.CurrentCultureIgnoreCase);
            int result;
            if (SortOption == 0)
                result = byProvider != 0 ? byProvider : byDateTime != 0 ? byDateTime : byPatient;
            else if (SortOption == 1)
                result = byDateTime != 0 ? byDateTime : byPatient;
            else
                result = byPatient != 0 ? byPatient : byDateTime;
            return result != 0 ? result : a.AppointmentId.CompareTo(b.AppointmentId);
        }
    }
}
