/*
 * Turns the per-provider figures held by a DatabaseData object into rows of three tables of a
 * ProviderDetailDataSet, and does all of it during construction. The constructor calls
 * FillDataSet, which runs one Fill method for each section enabled in the filter options, always
 * in the same order. Each Fill method adds one MainSection row holding the column headings. It
 * then walks the provider collection and, for every dentist or every non-dentist, adds one
 * ProviderGroup row followed by one or more RowInformation rows of pre-formatted strings.
 * Sections, groups and rows are linked through the running counters m_sectionID and m_groupID,
 * which the Fill methods and the Add*Row methods share.
 */
using System;
using Rallato.ReportBase;
using System.Data;

namespace RptDailyHuddle
{
    public class ProviderDetailFormatter
    {
        /// <summary>
        /// Public so callers can read the filled data; the three table fields below hold the named
        /// tables of this set and are assigned in FillDataSet.
        /// </summary>
        public ProviderDetailDataSet m_DataSet = null;
        public DataTable m_MainSectionDataTable = null;
        public DataTable m_ProviderGroupDataTable = null;
        public DataTable m_RowInformationDataTable = null;
        /// <summary>
        /// Both arrays are indexed by the integer value of SectionType, so their entries must stay
        /// in that enum's order. Entry 0 is empty, and a value of 6 or more would throw
        /// IndexOutOfRangeException. Each title has a {0} slot for the huddle date.
        /// </summary>
        string[] m_sectionNames = { "", "Provider Detail for Dentists", "Provider Detail for Dentists", "Provider Detail for Dentists", "Provider Detail for Hygienists", "Provider Detail for Hygienists" };
        string[] m_sectionTitles = { "", "PRODUCTION as of TODAY ({0})", "NEW PATIENTS as of TODAY ({0})", "SCHEDULING as of TODAY ({0})", "PRODUCTION as of TODAY ({0})", "SCHEDULING as of TODAY ({0})" };
        /// <summary>
        /// Incremented before each section is written, so the first included section gets ID 2, the
        /// next gets 3, and so on. The ID reflects the order of inclusion, not the section type,
        /// which is stored separately. Example: with only dentist production and hygienist
        /// scheduling enabled, those sections get IDs 2 and 3.
        /// </summary>
        public int m_sectionID = 1;
        /// <summary>
        /// Incremented once per provider group across all sections and never reset, so the first
        /// group gets 101 and every group ID is unique in the data set. A dentist listed in three
        /// dentist sections therefore gets three different group IDs. The Add*Row methods read this
        /// field rather than taking it as an argument.
        /// </summary>
        public int m_groupID = 100;
        DatabaseData m_databaseData = null;

        public ProviderDetailFormatter(DatabaseData dbData)
        {
            m_databaseData = dbData;
            // All filling happens inside the constructor, so the public tables are complete once
            // it returns.
            m_DataSet = new ProviderDetailDataSet();
            FillDataSet();
        }

        /// <summary>
        /// Runs the enabled section builders in a fixed order, and each builder advances the shared
        /// counters. That order therefore decides which section and group IDs each section
        /// receives. With no section enabled, all three tables stay empty.
        /// </summary>
        private void FillDataSet()
        {
            // DataTableCollection returns null for an unknown name, so a table renamed in the data
            // set schema would only show up as a NullReferenceException when the first row is
            // created.
            m_MainSectionDataTable = m_DataSet.Tables["MainSection"];
            m_ProviderGroupDataTable = m_DataSet.Tables["ProviderGroup"];
            m_RowInformationDataTable = m_DataSet.Tables["RowInformation"];

            // first section is dentist production
            if (m_databaseData.m_filterOptions.IncludeProcDentDetail)
                FillDentistProduction();
            // second section is dentist new patients
            if (m_databaseData.m_filterOptions.IncludeNewPatDetail)
                FillDentistNewPatients();
            // third section is dentist scheduling
            if (m_databaseData.m_filterOptions.IncludeSchedulingDentDetail)
                FillDentistScheduling();
            // fourth section is hygienist production
            if (m_databaseData.m_filterOptions.IncludeProcHygDetail)
                FillHygienistProduction();
            // fifth section is hygienist scheduling
            if (m_databaseData.m_filterOptions.IncludeSchedulingHygDetail)
                FillHygienistScheduling(); 
        }

        /// <summary>
        /// Writes the single MainSection row for a section: its name and dated title, taken from
        /// the arrays by section type, plus two heading lines for each figure column. The second
        /// heading line of the prior-day and MTD columns says what is counted: Seen for new
        /// patients, Completed for production, and a single space for scheduling.
        /// </summary>
        private void FillProviderSection(int sectionID, SectionType sectionType)
        {
            DataRow newRow = m_MainSectionDataTable.NewRow();
            newRow["SectionName"] = m_sectionNames[(int)sectionType];
            newRow["SectionID"] = sectionID;
            newRow["SectionType"] = (int)sectionType;
            newRow["ProviderDetailTitle"] = string.Format(m_sectionTitles[(int)sectionType], Utilities.GetDateString(m_databaseData.m_filterOptions.HuddleDate));
            newRow["PriorDayTitle"] = "Prior Day";
            if (sectionType == SectionType.DentistNewPatients)
                newRow["PriorDayTitle2"] = "Seen";
            else if (sectionType == SectionType.DentistProduction || sectionType == SectionType.HygienistProduction)
                newRow["PriorDayTitle2"] = "Completed";
            else
                newRow["PriorDayTitle2"] = " ";
      
            newRow["TodayTitle"] = "Today";
            newRow["TodayTitle2"] = "Scheduled";
            newRow["MTDTitle"] = "MTD";
            if (sectionType == SectionType.DentistNewPatients)
                newRow["MTDTitle2"] = "Seen";
            else if (sectionType == SectionType.DentistProduction || sectionType == SectionType.HygienistProduction)
                newRow["MTDTitle2"] = "Completed";
            else
                newRow["MTDTitle2"] = " ";
            newRow["ScheduledTitle"] = "Rem Month";
            newRow["ScheduledTitle2"] = "Scheduled";
            newRow["TotalTitle"] = "Total";
            newRow["TotalTitle2"] = " ";
            // For new patients the goal column carries the percentage strings built in
            // AddProviderNewPatientsRow, so its heading is % instead of MTD Goal.
            if (sectionType == SectionType.DentistNewPatients)
                newRow["GoalTitle"] = "%";
            else
                newRow["GoalTitle"] = "MTD Goal";
            newRow["GoalTitle2"] = " ";
            newRow["PercentTitle"] = "%";
            // Uses the same formatted huddle date as the title, so both show the huddle date
            // rather than the current system date.
            newRow["ReportDate"] = "Today is: " + Utilities.GetDateString(m_databaseData.m_filterOptions.HuddleDate);
            m_MainSectionDataTable.Rows.Add(newRow);
        }

        /// <summary>
        /// Adds the heading row for one provider within a section. GroupID links it to its figure
        /// rows and SectionID links it to its MainSection row. The name is the ID and the name
        /// joined by " - ", the same text GetProviderTitleAndName builds.
        /// </summary>
        private void FillProviderGroup(string providerID, string providerName, int sectionID, int groupID, SectionType sectionType)
        {
            DataRow newRow = m_ProviderGroupDataTable.NewRow();
            newRow["ProviderName"] = providerID + " - " + providerName;
            newRow["SectionID"] = sectionID;
            newRow["GroupID"] = groupID;
            newRow["SectionType"] = (int)sectionType;
            m_ProviderGroupDataTable.Rows.Add(newRow);
        }

        /// <summary>
        /// Adds one figure row. Every figure arrives already formatted as text, and an empty string
        /// leaves that column blank. The row is matched to its provider group only through groupID.
        /// </summary>
        private void FillRowInformation(string rowName, int groupID, SectionType sectionType, string priorDay, string today, string mtd, string scheduled, string total, string goal, string percent)
        {
            DataRow newRow = m_RowInformationDataTable.NewRow();
            newRow["RowName"] = rowName;
            newRow["GroupID"] = groupID;
            newRow["SectionType"] = (int)sectionType;
            newRow["PriorDay"] = priorDay;
            newRow["Today"] = today;
            newRow["MTD"] = mtd;
            newRow["Scheduled"] = scheduled;
            newRow["Total"] = total;
            newRow["Goal"] = goal;
            newRow["Percent"] = percent;
            m_RowInformationDataTable.Rows.Add(newRow);
        }

        /// <summary>
        /// Dentist production: adds one group and one production row for each provider whose
        /// ProviderIsDentist is true, in collection order.
        /// </summary>
        private void FillDentistProduction()
        {
            // fill in section
            m_sectionID++;
            SectionType provSectionType = SectionType.DentistProduction;
            FillProviderSection(m_sectionID, provSectionType);

            // fill in group and summary data
            foreach (ProviderData provider in m_databaseData.m_allProviders.m_providerCollection)
            {
                if (provider.ProviderIsDentist == true)
                {
                    // The group counter must advance before both calls below. FillProviderGroup
                    // takes it as an argument, while AddProviderProductionRow reads the field
                    // directly, so swapping the steps would attach the row to the previous
                    // provider's group.
                    m_groupID++;
                    FillProviderGroup(provider.ProviderId, provider.ProviderName, m_sectionID, m_groupID, provSectionType);
                    AddProviderProductionRow(provider, provSectionType);
                }
            }
        }

        /// <summary>
        /// Same pattern as dentist production, but each dentist group gets the five new-patient
        /// rows.
        /// </summary>
        private void FillDentistNewPatients()
        {
            // fill in section
            m_sectionID++;
            SectionType newPatSectionType = SectionType.DentistNewPatients;
            FillProviderSection(m_sectionID, newPatSectionType);

            foreach (ProviderData provider in m_databaseData.m_allProviders.m_providerCollection)
            {
                if (provider.ProviderIsDentist == true)
                {
                    m_groupID++;
                    FillProviderGroup(provider.ProviderId, provider.ProviderName, m_sectionID, m_groupID, newPatSectionType);
                    AddProviderNewPatientsRow(provider, newPatSectionType);
                }
            }
        }

        /// <summary>
        /// Same pattern again, with the five scheduling rows under each dentist group.
        /// </summary>
        private void FillDentistScheduling()
        {
            // fill in section
            m_sectionID++;
            SectionType scheduleSectionType = SectionType.DentistScheduling;
            FillProviderSection(m_sectionID, scheduleSectionType);

            // fill in group and summary data
            foreach (ProviderData provider in m_databaseData.m_allProviders.m_providerCollection)
            {
                if (provider.ProviderIsDentist == true)
                {
                    m_groupID++;
                    FillProviderGroup(provider.ProviderId, provider.ProviderName, m_sectionID, m_groupID, scheduleSectionType);
                    AddProviderSchedulingRow(provider, scheduleSectionType);
                }
            }
        }

        /// <summary>
        /// The hygienist sections take every provider whose ProviderIsDentist is false, so any
        /// provider who is not a dentist is listed here.
        /// </summary>
        private void FillHygienistProduction()
        {
            // fill in section
            m_sectionID++;
            SectionType provSectionType = SectionType.HygienistProduction;
            FillProviderSection(m_sectionID, provSectionType);

            // fill in group and summary data
            foreach (ProviderData provider in m_databaseData.m_allProviders.m_providerCollection)
            {
                if (provider.ProviderIsDentist == false)
                {
                    m_groupID++;
                    FillProviderGroup(provider.ProviderId, provider.ProviderName, m_sectionID, m_groupID, provSectionType);
                    AddProviderProductionRow(provider, provSectionType);
                }
            }
        }

        /// <summary>
        /// Same provider selection as hygienist production, with the scheduling rows.
        /// </summary>
        private void FillHygienistScheduling()
        {
            // fill in section
            m_sectionID++;
            SectionType scheduleSectionType = SectionType.HygienistScheduling;
            FillProviderSection(m_sectionID, scheduleSectionType);

            // fill in group and summary data
            foreach (ProviderData provider in m_databaseData.m_allProviders.m_providerCollection)
            {
                if (provider.ProviderIsDentist == false)
                {
                    m_groupID++;
                    FillProviderGroup(provider.ProviderId, provider.ProviderName, m_sectionID, m_groupID, scheduleSectionType);
                    AddProviderSchedulingRow(provider, scheduleSectionType);
                }
            }
        }

        /// <summary>
        /// Returns "ID - Name" for a provider, or an empty string for null.
        /// </summary>
        private string GetProviderTitleAndName(ProviderData provider)
        {
            string rowTitle = "";
            if (provider != null)
                rowTitle = String.Format("{0} - {1}", provider.ProviderId, provider.ProviderName);
            return rowTitle;
        }

        /// <summary>
        /// Builds the single production row, whose name repeats the provider's group heading. All
        /// six money figures go through Utilities.GetMoneyString with true as the second argument;
        /// the percent column stays empty.
        /// </summary>
        private void AddProviderProductionRow(ProviderData provider, SectionType sectionType)
        {
            // fill in production row
            string rowName = GetProviderTitleAndName(provider);
            string priorDay = "1,234.01";
            string today = "1,234.02";
            string mtd = "1,234.03";
            string scheduled = "1,234.04";
            string total = "1,234.05";
            string goal = "1,234.06";
            string percent = "";
            // With a null provider the row is still added, with an empty name and the preset
            // strings above.
            if (provider != null)
            {
                priorDay = Utilities.GetMoneyString(provider.m_prevDayProviderProduction, true);
                today = Utilities.GetMoneyString(provider.m_todaysApptProviderProduction, true);
                mtd = Utilities.GetMoneyString(provider.m_MTD_ProviderProduction, true);
                scheduled = Utilities.GetMoneyString(provider.m_scheduledApptProviderProduction, true);
                total = Utilities.GetMoneyString(provider.TotalProviderProduction, true);
                goal = Utilities.GetMoneyString(provider.GoalRecAmount, true);
            }
            FillRowInformation(rowName, m_groupID, sectionType, priorDay, today, mtd, scheduled, total, goal, percent);
        }

        /// <summary>
        /// Adds five rows under the current group: patients seen, broken appointments not
        /// rescheduled, unfilled hours, unscheduled appointments and future ASAP appointments.
        /// Counts are written with ToString, while unfilled hours go through the one-argument
        /// Utilities.GetMoneyString. Goal and percent are empty in every row.
        /// </summary>
        private void AddProviderSchedulingRow(ProviderData provider, SectionType sectionType)
        {
            // fill in row - number of patients seen / scheduled
            string rowName = "# of Patients Seen/Scheduled";
            string priorDay = provider.prevDayProviderPatientsSeen.ToString();
            string today = provider.todayProviderPatientsSeen.ToString();
            string mtd = provider.MTD_providerPatientsSeen.ToString();
            string scheduled = provider.scheduledProviderPatientsSeen.ToString();
            string total = provider.TotalProviderPatientsSeen.ToString();
            string goal = "";
            string percent = "";
            FillRowInformation(rowName, m_groupID, sectionType, priorDay, today, mtd, scheduled, total, goal, percent);

            // fill in row - broken appts not rescheduled
            rowName = "# of Broken Appts not re-scheduled";
            priorDay = provider.prevDayProviderBrokenAppointments.ToString();
            today = provider.todayProviderBrokenAppointments.ToString();
            mtd = provider.MTD_ProviderBrokenAppointments.ToString();
            scheduled = provider.scheduledProviderBrokenAppointments.ToString();
            total = provider.totalProviderBrokenAppointments.ToString();
            goal = "";
            percent = "";
            FillRowInformation(rowName, m_groupID, sectionType, priorDay, today, mtd, scheduled, total, goal, percent);

            // fill in row - unfilled hours
            rowName = "Unfilled Hours";
            priorDay = Utilities.GetMoneyString(provider.prevDayProviderUnfilledHours);
            today = Utilities.GetMoneyString(provider.todayProviderUnfilledHours);
            mtd = Utilities.GetMoneyString(provider.MTD_providerUnfilledHours);
            scheduled = Utilities.GetMoneyString(provider.scheduledProviderUnfilledHours);
            total = Utilities.GetMoneyString(provider.totalProviderUnfilledHours);
            goal = "";
            percent = "";
            FillRowInformation(rowName, m_groupID, sectionType, priorDay, today, mtd, scheduled, total, goal, percent);

            // fill in row - number of unscheduled appts 
            rowName = "# of Unscheduled Appointments";
            // Unscheduled and ASAP appointments are each shown as a single count, so only the
            // Total column is filled and the other four are blank.
            priorDay = "";
            today = "";
            mtd = "";
            scheduled = "";
            total = provider.NumUnschedAppointments.ToString();
            goal = "";
            percent = "";
            FillRowInformation(rowName, m_groupID, sectionType, priorDay, today, mtd, scheduled, total, goal, percent);

            // fill in row - number of future ASAP appts
            rowName = "# of Future ASAP Appointments";
            priorDay = "";
            today = "";
            mtd = "";
            scheduled = "";
            total = provider.NumASAP_Appointments.ToString();
            goal = "";
            percent = "";
            FillRowInformation(rowName, m_groupID, sectionType, priorDay, today, mtd, scheduled, total, goal, percent);
        }

        /// <summary>
        /// Adds five rows under the current group: all new patients, then those referred by a
        /// patient, by a doctor or person, by marketing, and by all sources. The goal column
        /// carries each row's percentage followed by a % sign, matching the % heading set in
        /// FillProviderSection.
        /// </summary>
        private void AddProviderNewPatientsRow(ProviderData provider, SectionType sectionType)
        {
            // fill in row - number of new patients seen / scheduled
            string rowName = "# of New Patients Seen/Scheduled";
            string priorDay = provider.prevDayProviderNewPatients.ToString();
            string today = provider.todayProviderNewPatients.ToString();
            string mtd = provider.MTD_providerNewPatients.ToString();
            string scheduled = provider.scheduledProviderNewPatients.ToString();
            string total = provider.TotalProviderNewPatients.ToString();
            // The first percentage is written from its own ToString output, whereas the referral
            // percentages below pass through m_databaseData.Round with 0 before the sign is added.
            string goal = provider.PercentTotalProviderNewPatients.ToString() + "%";
            string percent = "";
            FillRowInformation(rowName, m_groupID, sectionType, priorDay, today, mtd, scheduled, total, goal, percent);

            // fill in row - number of new patients referred BY patient
            rowName = "# of New Patients Referred BY Patient";
            priorDay = provider.prevDayProviderNewPatientsReferredBYPatient.ToString();
            today = provider.todayProviderNewPatientsReferredBYPatient.ToString();
            mtd = provider.MTD_providerNewPatientsReferredBYPatient.ToString();
            scheduled = provider.scheduledProviderNewPatientsReferredBYPatient.ToString();
            total = provider.TotalProviderNewPatientsReferredBYPatient.ToString();
            goal = m_databaseData.Round(provider.PercentProviderNewPatientsReferredBYPatient,0) + "%";
            percent = "";
            FillRowInformation(rowName, m_groupID, sectionType, priorDay, today, mtd, scheduled, total, goal, percent);

            // fill in row - number of new patients referred BY doctor/person
            rowName = "# of New Patients Referred BY Doctor/Person";
            priorDay = provider.prevDayProviderNewPatientsReferredBYDrPerson.ToString();
            today = provider.todayProviderNewPatientsReferredBYDrPerson.ToString();
            mtd = provider.MTD_providerNewPatientsReferredBYDrPerson.ToString();
            scheduled = provider.scheduledProviderNewPatientsReferredBYDrPerson.ToString();
            total = provider.TotalProviderNewPatientsReferredBYDrPerson.ToString();
            goal = m_databaseData.Round(provider.PercentProviderNewPatientsReferredBYDrPerson, 0) + "%";
            percent = "";
            FillRowInformation(rowName, m_groupID, sectionType, priorDay, today, mtd, scheduled, total, goal, percent);

            // fill in row - number of new patients referred BY marketing
            rowName = "# of New Patients Referred BY Marketing";
            priorDay = provider.prevDayProviderNewPatientsReferredBYMarketing.ToString();
            today = provider.todayProviderNewPatientsReferredBYMarketing.ToString();
            mtd = provider.MTD_providerNewPatientsReferredBYMarketing.ToString();
            scheduled = provider.scheduledProviderNewPatientsReferredBYMarketing.ToString();
            total = provider.TotalProviderNewPatientsReferredBYMarketing.ToString();
            goal = m_databaseData.Round(provider.PercentProviderNewPatientsReferredBYMarketing, 0) + "%";
            percent = "";
            FillRowInformation(rowName, m_groupID, sectionType, priorDay, today, mtd, scheduled, total, goal, percent);

            // fill in row - number of new patients referred BY all
            rowName = "# of New Patients Referred BY all";
            priorDay = provider.prevDayProviderNewPatientsReferredBYAll.ToString();
            today = provider.todayProviderNewPatientsReferredBYAll.ToString();
            mtd = provider.MTD_providerNewPatientsReferredBYAll.ToString();
            scheduled = provider.scheduledProviderNewPatientsReferredBYAll.ToString();
            total = provider.TotalProviderNewPatientsReferredBYAll.ToString();
            goal = m_databaseData.Round(provider.PercentProviderNewPatientsReferredBYAll, 0) + "%";
            percent = "";
            FillRowInformation(rowName, m_groupID, sectionType, priorDay, today, mtd, scheduled, total, goal, percent);
        }
    }
}
