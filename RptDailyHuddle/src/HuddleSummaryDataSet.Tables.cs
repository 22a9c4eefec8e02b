/*
 * The parts of HuddleSummaryDataSet that the designer files leave out: the data set's own
 * construction with its six tables, the Scheduling row's constructor, the other half of the Main
 * table, and the Production, Collections, CaseAcceptance and NewPatients tables. Their columns
 * come with the summary layout, which is not part of this assembly, so those four tables start
 * without columns.
 */
using System;
using System.Data;

namespace RptDailyHuddle {

    public partial class HuddleSummaryDataSet {
        /// <summary>
        /// InitClass assigns each of these six fields once, and the matching properties below hand
        /// the same table instance back on every call.
        /// </summary>
        private SchedulingDataTable tableScheduling;
        private MainDataTable tableMain;
        private ProductionDataTable tableProduction;
        private CollectionsDataTable tableCollections;
        private CaseAcceptanceDataTable tableCaseAcceptance;
        private NewPatientsDataTable tableNewPatients;

        /// <summary>
        /// BeginInit and EndInit bracket the table setup, following the DataSet initialization
        /// pattern, so InitClass has to run between them.
        /// </summary>
        public HuddleSummaryDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// The tables are added in a fixed order: Scheduling, Main, Production, Collections,
        /// CaseAcceptance, NewPatients. Any lookup into Tables by index depends on that order. No
        /// relations or constraints between the tables are set up here.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "HuddleSummaryDataSet";
            this.tableScheduling = new SchedulingDataTable();
            base.Tables.Add(this.tableScheduling);
            this.tableMain = new MainDataTable();
            base.Tables.Add(this.tableMain);
            this.tableProduction = new ProductionDataTable();
            base.Tables.Add(this.tableProduction);
            this.tableCollections = new CollectionsDataTable();
            base.Tables.Add(this.tableCollections);
            this.tableCaseAcceptance = new CaseAcceptanceDataTable();
            base.Tables.Add(this.tableCaseAcceptance);
            this.tableNewPatients = new NewPatientsDataTable();
            base.Tables.Add(this.tableNewPatients);
        }

        public SchedulingDataTable Scheduling {
            get { return this.tableScheduling; }
        }

        public MainDataTable Main {
            get { return this.tableMain; }
        }

        public ProductionDataTable Production {
            get { return this.tableProduction; }
        }

        public CollectionsDataTable Collections {
            get { return this.tableCollections; }
        }

        public CaseAcceptanceDataTable CaseAcceptance {
            get { return this.tableCaseAcceptance; }
        }

        public NewPatientsDataTable NewPatients {
            get { return this.tableNewPatients; }
        }

        public partial class SchedulingRow {

            /// <summary>
            /// The row casts its owning table to the typed SchedulingDataTable once here, so later
            /// typed access needs no further cast.
            /// </summary>
            private SchedulingDataTable tableScheduling;

            /// <summary>
            /// The constructor is internal, so rows are created through the table's
            /// NewRowFromBuilder and not by outside callers.
            /// </summary>
            internal SchedulingRow(DataRowBuilder rb) : base(rb) {
                this.tableScheduling = ((SchedulingDataTable)(this.Table));
            }
        }

        public partial class MainDataTable {

            /// <summary>
            /// Adds eight columns in the listed order. The Include columns are typed int rather
            /// than bool, so each flag is written as a number.
            /// </summary>
            private void InitClass() {
                this.columnApptDayNote = new DataColumn("ApptDayNote", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnApptDayNote);
                this.columnIncludeProduction = new DataColumn("IncludeProduction", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnIncludeProduction);
                this.columnIncludeCollections = new DataColumn("IncludeCollections", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnIncludeCollections);
                this.columnIncludeCaseAccept = new DataColumn("IncludeCaseAccept", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnIncludeCaseAccept);
                this.columnIncludeNewPatients = new DataColumn("IncludeNewPatients", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnIncludeNewPatients);
                this.columnIncludeScheduling = new DataColumn("IncludeScheduling", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnIncludeScheduling);
                this.columnReportDate = new DataColumn("ReportDate", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnReportDate);
                this.columnIncludeApptNote = new DataColumn("IncludeApptNote", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnIncludeApptNote);
            }

            /// <summary>
            /// With this override and GetRowType, NewRow and rows loaded into the table are built
            /// as MainRow. The casts of e.Row in the event overrides below rely on that.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new MainRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(MainRow);
            }

            /// <summary>
            /// Each event override calls base first, so the plain DataTable event fires before the
            /// typed MainRow event. The typed event is raised only when a handler is attached.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MainRowChanged != null)) {
                    this.MainRowChanged(this, new MainRowChangeEvent(((MainRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Changing fires before the change is committed, and Changed fires after it.
            /// </summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MainRowChanging != null)) {
                    this.MainRowChanging(this, new MainRowChangeEvent(((MainRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Deleted fires after the row is marked deleted, and Deleting fires before that.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MainRowDeleted != null)) {
                    this.MainRowDeleted(this, new MainRowChangeEvent(((MainRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MainRowDeleting != null)) {
                    this.MainRowDeleting(this, new MainRowChangeEvent(((MainRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        /// The table starts with only a name and no columns. Its rows hold values only once columns
        /// have been added to it.
        /// </summary>
        public class ProductionDataTable : TypedTableBase<ProductionRow> {

            public ProductionDataTable() {
                this.TableName = "Production";
            }

            /// <summary>
            /// DataTable.Clone and Copy call CreateInstance, so overriding it makes a copy a
            /// ProductionDataTable rather than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() {
                return new ProductionDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ProductionRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ProductionRow);
            }
        }

        /// <summary>
        /// The row has no typed accessors, so its values are read by column name or by index.
        /// </summary>
        public class ProductionRow : DataRow {

            internal ProductionRow(DataRowBuilder rb) : base(rb) {
            }
        }

        /// <summary>
        /// Collections follows the same pattern as Production: a table name, no columns, and
        /// CreateInstance and NewRowFromBuilder returning the typed classes.
        /// </summary>
        public class CollectionsDataTable : TypedTableBase<CollectionsRow> {

            public CollectionsDataTable() {
                this.TableName = "Collections";
            }

            protected override DataTable CreateInstance() {
                return new CollectionsDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CollectionsRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(CollectionsRow);
            }
        }

        public class CollectionsRow : DataRow {

            internal CollectionsRow(DataRowBuilder rb) : base(rb) {
            }
        }

        /// <summary>
        /// CaseAcceptance follows the same no-column pattern.
        /// </summary>
        public class CaseAcceptanceDataTable : TypedTableBase<CaseAcceptanceRow> {

            public CaseAcceptanceDataTable() {
                this.TableName = "CaseAcceptance";
            }

            protected override DataTable CreateInstance() {
                return new CaseAcceptanceDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CaseAcceptanceRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(CaseAcceptanceRow);
            }
        }

        public class CaseAcceptanceRow : DataRow {

            internal CaseAcceptanceRow(DataRowBuilder rb) : base(rb) {
            }
        }

        /// <summary>
        /// NewPatients follows the same no-column pattern.
        /// </summary>
        public class NewPatientsDataTable : TypedTableBase<NewPatientsRow> {

            public NewPatientsDataTable() {
                this.TableName = "NewPatients";
            }

            protected override DataTable CreateInstance() {
                return new NewPatientsDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new NewPatientsRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(NewPatientsRow);
            }
        }

        public class NewPatientsRow : DataRow {

            internal NewPatientsRow(DataRowBuilder rb) : base(rb) {
            }
        }
    }
}
