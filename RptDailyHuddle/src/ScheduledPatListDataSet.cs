/*
 * The data of the scheduled patient list report: its heading (MainData), one box a listed section
 * (BoxSectionData) and one row a listed appointment (RowData), linked by GroupId.
 */
using System.Data;

namespace RptDailyHuddle
{
    public class ScheduledPatListDataSet : DataSet
    {
        public ScheduledPatListDataSet()
        {
            DataSetName = "ScheduledPatListDataSet";
            AddTable(this, "MainData", "ReportDate");
            AddTable(this, "BoxSectionData", "GroupType:int", "Discription", "SectionNumber", "ApptDate", "Provider", "Patient", "ChartNum",
                "Column1", "Column2", "Column3", "GroupId:int");
            AddTable(this, "RowData", "GroupType:int", "rStar", "rApptDate", "rApptTime", "rProvider", "rPatient", "rChartNum",
                "rColumn1", "rColumn2", "rColumn3", "rColumn4", "rColumn5", "NoteTitle", "Note", "GroupId:int");
        }

        /// <summary>Adds a table of string columns; a column written "Name:int" holds whole numbers.</summary>
        internal static void AddTable(DataSet dataSet, string name, params string[] columns)
        {
            DataTable table = dataSet.Tables.Add(name);
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                table.Columns.Add(parts[0], parts.Length > 1 ? typeof(int) : typeof(string));
            }
        }
    }
}
