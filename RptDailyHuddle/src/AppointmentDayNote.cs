/*
 * The note the appointment book keeps for a day (one row a day).
 */
using System;
using Rallato.Persist;

namespace RptDailyHuddle
{
    public class AppointmentDayNote : Entity
    {
        public AppointmentDayNote()
        {
        }

        /// <summary>Loads the note of that day; Notetext stays "" when there is none.</summary>
        public AppointmentDayNote(DateTime date)
        {
            Date = date.Date;
            foreach (AppointmentDayNote note in Select<AppointmentDayNote>(n => n.Date == date.Date))
            {
                Notetext = note.Notetext;
            }
        }

        public DateTime Date { get; set; }
        public string Notetext { get; set; } = "";
    }
}
