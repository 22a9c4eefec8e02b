/*
 * Queues a patient route-slip print job by saving one report record. The record's date range
 * covers the huddle day, tomorrow, or both, depending on the appointment filter, and its provider,
 * employee, operatory and patient ranges are left open. SendRouteSlipToBatch sets the fixed report
 * fields and the workstation's station number, then FillDodaRec fills the ranges before the record
 * is saved.
 */
using System;
using System.Linq;
using System.Text;
using Rallato.PORep.Misc;
using Rallato.PORep.Patient;
using Rallato.PORep.Production;
using Rallato.Persist;
using Rallato.Persist.Exceptions;
using Rallato.Persist.Core.Providers.CTreeThunker.CTreeDirect;
using Rallato.Shared.Nondb;

namespace RptDailyHuddle
{
    public class RouteSlipBuilder
    {
        private DatabaseData m_dataBaseData;

        public RouteSlipBuilder(DatabaseData dataBaseData)
        {
            m_dataBaseData = dataBaseData;
        }

        public void SendRouteSlipToBatch()
        {
            ReportRouteSlipRecord RouteSlipRec = new ReportRouteSlipRecord();
            // The station number comes from the NETWORK/STATION setting, defaulting to 1, and is
            // stored in TestPattern.
            int stationNbr = (int)RegFuncs.GetAppSettingsInt("NETWORK", "STATION", 1);

            RouteSlipRec.ReportName = "PULLRSLP.RTC";
            RouteSlipRec.Description = "Patient Route Slip";
            RouteSlipRec.Date = DateTime.Today;
            RouteSlipRec.Gender = (short)'<';
            RouteSlipRec.OutputOption = 4;
            RouteSlipRec.TestPattern = (short)stationNbr;
            // The ranges must be filled before Save writes the record.
            FillDodaRec(ref RouteSlipRec);
            RouteSlipRec.Save();
        }

        private void FillDodaRec(ref ReportRouteSlipRecord RouteSlipRec)
        {
            DateTime startDate = m_dataBaseData.m_huddleDate;
            DateTime endDate = m_dataBaseData.m_huddleDate;

            RouteSlipRec.ReportDate = RALLATODateConverter.ToRallatoDate(m_dataBaseData.m_huddleDate);

            // The Tomorrow option moves the start to tomorrow, and any filter value above Today
            // moves the end to tomorrow. The two checks are independent, so the Today option keeps
            // a one-day range on the huddle date.
            if (m_dataBaseData.m_filterOptions.UseAppointmentsFor == (short)Rallato.PORep.Misc.TodaysAppointmentsEnum.Tomorrow)
                startDate = m_dataBaseData.m_tomorrowDate;
            if (m_dataBaseData.m_filterOptions.UseAppointmentsFor > (short)Rallato.PORep.Misc.TodaysAppointmentsEnum.Today)
                endDate = m_dataBaseData.m_tomorrowDate;
            RouteSlipRec.DateStart = RALLATODateConverter.ToRallatoDate(startDate);
            RouteSlipRec.DateEnd = RALLATODateConverter.ToRallatoDate(endDate);

            // Each range runs from a space up to tildes, the lowest and highest printable ASCII
            // characters, so any key made of printable ASCII falls inside it.
            RouteSlipRec.ProvStart = " ";
            RouteSlipRec.ProvEnd = "~~~~";

            RouteSlipRec.EmpStart = " ";
            RouteSlipRec.EmpEnd = "~~~~";

            RouteSlipRec.OperatoryStart = " ";
            RouteSlipRec.OperatorEnd = "~~~~";

            RouteSlipRec.PatientStart = " ";
            RouteSlipRec.PatientEnd = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";

            RouteSlipRec.FullPatNameStart = " ";
            RouteSlipRec.FullPatNameEnd = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";

            RouteSlipRec.MinPastDueDate = 0;
        }

        /// <summary>
        /// This function converts from a string to an array of bytes suitably
        /// sized.  Can be used as such:
        ///     Daily = StringToByteArray("Daily",8);
        /// </summary>
        /// <param name="theString"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        private byte[] StringToByteArray(string theString, int size)
        {
            byte[] tmp = new byte[size];

            for (int idx = 0; idx < size; idx++)
                tmp[idx] = 0;

            System.Text.ASCIIEncoding CharsToBytes = new System.Text.ASCIIEncoding();
            byte[] realBytes = CharsToBytes.GetBytes(theString);

            for (int idx = 0; (idx < realBytes.Length) && (idx < size); idx++)
                tmp[idx] = realBytes[idx];

            return tmp;
        }
    }
}
