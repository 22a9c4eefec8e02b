/*
 * The data of the provider detail report: one MainSection row a section with its headings, one
 * ProviderGroup row a provider in a section (linked by SectionID) and its figure rows in
 * RowInformation (linked by GroupID).
 */
using System.Data;

namespace RptDailyHuddle
{
    public class ProviderDetailDataSet : DataSet
    {
        public ProviderDetailDataSet()
        {
            DataSetName = "ProviderDetailDataSet";
            ScheduledPatListDataSet.AddTable(this, "MainSection", "SectionName", "SectionID:int", "SectionType:int", "ProviderDetailTitle",
                "PriorDayTitle", "PriorDayTitle2", "TodayTitle", "TodayTitle2", "MTDTitle", "MTDTitle2", "ScheduledTitle", "ScheduledTitle2",
                "TotalTitle", "TotalTitle2", "GoalTitle", "GoalTitle2", "PercentTitle", "ReportDate");
            ScheduledPatListDataSet.AddTable(this, "ProviderGroup", "ProviderName", "SectionID:int", "GroupID:int", "SectionType:int");
            ScheduledPatListDataSet.AddTable(this, "RowInformation", "RowName", "GroupID:int", "SectionType:int",
                "PriorDay", "Today", "MTD", "Scheduled", "Total", "Goal", "Percent");
        }
    }
}
