/*
 * The Daily Huddle report run, the entry the report menu calls. It takes the current theme for the
 * huddle date, lets the user set up the scheduled patients lists, loads the practice data while a
 * status window shows each stage, previews the provider detail and scheduled patient list reports
 * and queues the route slips when the options ask for them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Rallato.ReportBase;
using Rallato.ReportBase.Preview;

namespace RptDailyHuddle
{
    public static class DailyHuddleReport
    {
        /// <summary>
        /// Runs the report for the huddle date. Returns false when the user cancels the setup
        /// dialog or the status window, or a load step fails.
        /// </summary>
        public static bool Run(DateTime huddleDate)
        {
            HuddleOptions options = (HuddleOptions)HuddleSettingManager.TheInstance.CurrentTheme;
            options.HuddleDate = huddleDate;

            DatabaseData databaseData = new DatabaseData();
            databaseData.m_filterOptions = options;
            databaseData.LoadDialogData();
            // OK writes the dialog's settings into databaseData.m_filterOptions
            using (AppointedPatListSetup setup = new AppointedPatListSetup(databaseData))
            {
                if (setup.ShowDialog() != DialogResult.OK)
                    return false;
            }

            if (databaseData.InitStructuresAndDates(databaseData.m_filterOptions))
                return false;
            using (ReportStatusForm status = new ReportStatusForm())
            {
                status.Show();
                if (databaseData.LoadDatabaseData(status))
                    return false;
            }
            if (databaseData.SetAllSummaryInfo())
                return false;

            Preview(new ProviderDetailRpt(), new ProviderDetailFormatter(databaseData).m_DataSet, "Daily Huddle - Provider Detail");
            Preview(new ScheduledPatList(), new ScheduledPatListFormatter(databaseData).m_scheduledPatListDataSet, "Daily Huddle - Scheduled Patients");

            if (databaseData.m_filterOptions.RouteSlip)
                new RouteSlipBuilder(databaseData).SendRouteSlipToBatch();
            return true;
        }

        private static void Preview(ReportClass report, DataSet dataSet, string title)
        {
            report.SetDataSource(dataSet);
            using (ReportPreviewForm preview = new ReportPreviewForm(report, title))
                preview.ShowDialog();
        }
    }
}
