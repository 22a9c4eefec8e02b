/*
 * Holds the data for the daily huddle report in two typed tables. Scheduling rows carry every
 * scheduling figure as a preformatted string. Main rows carry the appointment-day note, the report
 * date and integer section settings. Each table creates its columns once, keeps references to them
 * in private fields, and rebinds those fields by column name through InitVars whenever the table
 * is rebuilt by deserialization or Clone. Every row is created through NewRowFromBuilder as the
 * table's own row class, which is what lets the indexers and the typed change events cast rows
 * without checking. The XML schema hook adds the whole dataset's schema to a schema set only when
 * no byte-identical copy is already there.
 */
#pragma warning disable 1591

namespace RptDailyHuddle {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("HuddleSummaryDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class HuddleSummaryDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SchedulingDataTable : global::System.Data.TypedTableBase<SchedulingRow> {
            
            /// <summary>
            /// The 22 columns form four groups of five figures (patients seen, appointments,
            /// dentist hours, hygienist hours), each given for prior day, today, month to date,
            /// scheduled and total, followed by two standalone totals. Each field is assigned by
            /// InitClass when the table is constructed, or by InitVars after a rebuild, and is null
            /// until one of them runs.
            /// </summary>
            private global::System.Data.DataColumn columnPatSeenPriorDay;
            
            private global::System.Data.DataColumn columnPatSeenToday;
            
            private global::System.Data.DataColumn columnPatSeenMTD;
            
            private global::System.Data.DataColumn columnPatSeenScheduled;
            
            private global::System.Data.DataColumn columnPatSeenTotal;
            
            private global::System.Data.DataColumn columnApptsPriorDay;
            
            private global::System.Data.DataColumn columnApptsToday;
            
            private global::System.Data.DataColumn columnApptsMTD;
            
            private global::System.Data.DataColumn columnApptsScheduled;
            
            private global::System.Data.DataColumn columnApptsTotal;
            
            private global::System.Data.DataColumn columnDentHoursPriorDay;
            
            private global::System.Data.DataColumn columnDentHoursToday;
            
            private global::System.Data.DataColumn columnDentHoursMTD;
            
            private global::System.Data.DataColumn columnDentHoursScheduled;
            
            private global::System.Data.DataColumn columnDentHoursTotal;
            
            private global::System.Data.DataColumn columnHygHoursPriorDay;
            
            private global::System.Data.DataColumn columnHygHoursToday;
            
            private global::System.Data.DataColumn columnHygHoursMTD;
            
            private global::System.Data.DataColumn columnHygHoursScheduled;
            
            private global::System.Data.DataColumn columnHygHoursTotal;

            /// <summary>
            /// UnschedApptTotal and FutureApptTotal do not follow the five-period pattern: each is
            /// a single figure. They take the last two positions, 20 and 21, in every item array.
            /// </summary>
            private global::System.Data.DataColumn columnUnschedApptTotal;

            private global::System.Data.DataColumn columnFutureApptTotal;

            /// <summary>
            /// Builds a fresh, empty table named Scheduling. BeginInit and EndInit bracket
            /// InitClass so that the column additions are treated as one initialization. InitClass
            /// must run here because the column properties and AddSchedulingRow rely on the fields
            /// it sets.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SchedulingDataTable() {
                this.TableName = "Scheduling";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies table-level settings from an existing table; this constructor creates no
            /// columns and copies no rows. CaseSensitive, Locale and Namespace are copied only when
            /// they differ from the source's DataSet, so a value the source merely inherits stays
            /// inherited here. table must belong to a DataSet, because table.DataSet is
            /// dereferenced in each comparison.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SchedulingDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string names. Two CultureInfo objects for the same
                // culture, for example both "en-US", count as equal, and Locale is then left
                // untouched.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied without any comparison, so the new table
                // always takes the source's values for these two.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Restores the table from serialized data. The base constructor rebuilds the columns,
            /// and InitVars then points the cached fields at them by name. Without that call every
            /// column property would return null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SchedulingDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Each column property returns the cached DataColumn field. Callers can then read or
            /// set a row's value through the column object instead of a name string. A property
            /// reflects whatever InitClass or InitVars last assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PatSeenPriorDayColumn {
                get {
                    return this.columnPatSeenPriorDay;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PatSeenTodayColumn {
                get {
                    return this.columnPatSeenToday;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PatSeenMTDColumn {
                get {
                    return this.columnPatSeenMTD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PatSeenScheduledColumn {
                get {
                    return this.columnPatSeenScheduled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PatSeenTotalColumn {
                get {
                    return this.columnPatSeenTotal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApptsPriorDayColumn {
                get {
                    return this.columnApptsPriorDay;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApptsTodayColumn {
                get {
                    return this.columnApptsToday;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApptsMTDColumn {
                get {
                    return this.columnApptsMTD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApptsScheduledColumn {
                get {
                    return this.columnApptsScheduled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApptsTotalColumn {
                get {
                    return this.columnApptsTotal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DentHoursPriorDayColumn {
                get {
                    return this.columnDentHoursPriorDay;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DentHoursTodayColumn {
                get {
                    return this.columnDentHoursToday;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DentHoursMTDColumn {
                get {
                    return this.columnDentHoursMTD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DentHoursScheduledColumn {
                get {
                    return this.columnDentHoursScheduled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DentHoursTotalColumn {
                get {
                    return this.columnDentHoursTotal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HygHoursPriorDayColumn {
                get {
                    return this.columnHygHoursPriorDay;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HygHoursTodayColumn {
                get {
                    return this.columnHygHoursToday;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HygHoursMTDColumn {
                get {
                    return this.columnHygHoursMTD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HygHoursScheduledColumn {
                get {
                    return this.columnHygHoursScheduled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HygHoursTotalColumn {
                get {
                    return this.columnHygHoursTotal;
                }
            }

            /// <summary>
            /// The two standalone totals are exposed the same way as the grouped figures, through
            /// their cached column fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnschedApptTotalColumn {
                get {
                    return this.columnUnschedApptTotal;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FutureApptTotalColumn {
                get {
                    return this.columnFutureApptTotal;
                }
            }
            
            /// <summary>
            /// Counts every row in Rows, including rows marked deleted but not yet accepted; for
            /// example, it returns 2 after two calls to AddSchedulingRow. Browsable(false) keeps it
            /// out of designer property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// The cast always succeeds, because NewRowFromBuilder creates every row of this table
            /// as a SchedulingRow. An index outside 0 to Count - 1 makes the Rows indexer throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SchedulingRow this[int index] {
                get {
                    return ((SchedulingRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// The four typed events mirror DataTable's RowChanging, RowChanged, RowDeleting and
            /// RowDeleted. The On... overrides below raise them after the base handlers, with the
            /// row already cast to SchedulingRow.
            /// </summary>
            public event SchedulingRowChangeEventHandler SchedulingRowChanging;
            
            public event SchedulingRowChangeEventHandler SchedulingRowChanged;
            
            public event SchedulingRowChangeEventHandler SchedulingRowDeleting;
            
            public event SchedulingRowChangeEventHandler SchedulingRowDeleted;
            
            /// <summary>
            /// Appends a row obtained from NewSchedulingRow. Rows.Add throws ArgumentException if
            /// the row already belongs to this table or to another one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSchedulingRow(SchedulingRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and appends a row in one call and returns it. Every argument is a
            /// string, so the caller formats numbers before passing them, for example "7.5" for
            /// dentist hours. A null argument is stored as-is in its column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SchedulingRow AddSchedulingRow(
                        string PatSeenPriorDay, 
                        string PatSeenToday, 
                        string PatSeenMTD, 
                        string PatSeenScheduled, 
                        string PatSeenTotal, 
                        string ApptsPriorDay, 
                        string ApptsToday, 
                        string ApptsMTD, 
                        string ApptsScheduled, 
                        string ApptsTotal, 
                        string DentHoursPriorDay, 
                        string DentHoursToday, 
                        string DentHoursMTD, 
                        string DentHoursScheduled, 
                        string DentHoursTotal, 
                        string HygHoursPriorDay, 
                        string HygHoursToday, 
                        string HygHoursMTD, 
                        string HygHoursScheduled, 
                        string HygHoursTotal,
                        string UnschedApptTotal,
                        string FutureApptTotal) {
                SchedulingRow rowSchedulingRow = ((SchedulingRow)(this.NewRow()));
                // The array is positional: element n goes to column n, in the order InitClass
                // added the columns. The argument list must therefore stay in step with InitClass.
                // For example, PatSeenToday "12" is element 1 and lands in column PatSeenToday;
                // swapping two entries would move the figures to the wrong columns without any
                // error.
                object[] columnValuesArray = new object[] {
                        PatSeenPriorDay,
                        PatSeenToday,
                        PatSeenMTD,
                        PatSeenScheduled,
                        PatSeenTotal,
                        ApptsPriorDay,
                        ApptsToday,
                        ApptsMTD,
                        ApptsScheduled,
                        ApptsTotal,
                        DentHoursPriorDay,
                        DentHoursToday,
                        DentHoursMTD,
                        DentHoursScheduled,
                        DentHoursTotal,
                        HygHoursPriorDay,
                        HygHoursToday,
                        HygHoursMTD,
                        HygHoursScheduled,
                        HygHoursTotal,
                        UnschedApptTotal,
                        FutureApptTotal};
                // The values are assigned while the row is still detached. They are therefore all
                // in place when Rows.Add attaches the row and raises the add events.
                rowSchedulingRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSchedulingRow);
                return rowSchedulingRow;
            }
            
            /// <summary>
            /// base.Clone copies the structure but not the rows, and it creates the copy through
            /// CreateInstance. InitVars then rebinds the copy's fields to its own columns. Without
            /// that step the clone's column properties could return columns that belong to this
            /// table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SchedulingDataTable cln = ((SchedulingDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returning the typed class here makes base.Clone and other base-class copies produce
            /// a SchedulingDataTable, which is what makes the cast in Clone hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SchedulingDataTable();
            }
            
            /// <summary>
            /// Looks up every column by name. A name with no matching column leaves its field null
            /// instead of throwing, so these strings must match the names used in InitClass
            /// exactly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPatSeenPriorDay = base.Columns["PatSeenPriorDay"];
                this.columnPatSeenToday = base.Columns["PatSeenToday"];
                this.columnPatSeenMTD = base.Columns["PatSeenMTD"];
                this.columnPatSeenScheduled = base.Columns["PatSeenScheduled"];
                this.columnPatSeenTotal = base.Columns["PatSeenTotal"];
                this.columnApptsPriorDay = base.Columns["ApptsPriorDay"];
                this.columnApptsToday = base.Columns["ApptsToday"];
                this.columnApptsMTD = base.Columns["ApptsMTD"];
                this.columnApptsScheduled = base.Columns["ApptsScheduled"];
                this.columnApptsTotal = base.Columns["ApptsTotal"];
                this.columnDentHoursPriorDay = base.Columns["DentHoursPriorDay"];
                this.columnDentHoursToday = base.Columns["DentHoursToday"];
                this.columnDentHoursMTD = base.Columns["DentHoursMTD"];
                this.columnDentHoursScheduled = base.Columns["DentHoursScheduled"];
                this.columnDentHoursTotal = base.Columns["DentHoursTotal"];
                this.columnHygHoursPriorDay = base.Columns["HygHoursPriorDay"];
                this.columnHygHoursToday = base.Columns["HygHoursToday"];
                this.columnHygHoursMTD = base.Columns["HygHoursMTD"];
                this.columnHygHoursScheduled = base.Columns["HygHoursScheduled"];
                this.columnHygHoursTotal = base.Columns["HygHoursTotal"];
                this.columnUnschedApptTotal = base.Columns["UnschedApptTotal"];
                this.columnFutureApptTotal = base.Columns["FutureApptTotal"];
            }
            
            /// <summary>
            /// Creates the 22 columns, all of type string with no expression. MappingType.Element
            /// writes each value as a child element in XML output. The order of the Columns.Add
            /// calls sets the item-array positions that AddSchedulingRow depends on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPatSeenPriorDay = new global::System.Data.DataColumn("PatSeenPriorDay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatSeenPriorDay);
                this.columnPatSeenToday = new global::System.Data.DataColumn("PatSeenToday", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatSeenToday);
                this.columnPatSeenMTD = new global::System.Data.DataColumn("PatSeenMTD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatSeenMTD);
                this.columnPatSeenScheduled = new global::System.Data.DataColumn("PatSeenScheduled", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatSeenScheduled);
                this.columnPatSeenTotal = new global::System.Data.DataColumn("PatSeenTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatSeenTotal);
                this.columnApptsPriorDay = new global::System.Data.DataColumn("ApptsPriorDay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApptsPriorDay);
                this.columnApptsToday = new global::System.Data.DataColumn("ApptsToday", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApptsToday);
                this.columnApptsMTD = new global::System.Data.DataColumn("ApptsMTD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApptsMTD);
                this.columnApptsScheduled = new global::System.Data.DataColumn("ApptsScheduled", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApptsScheduled);
                this.columnApptsTotal = new global::System.Data.DataColumn("ApptsTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApptsTotal);
                this.columnDentHoursPriorDay = new global::System.Data.DataColumn("DentHoursPriorDay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDentHoursPriorDay);
                this.columnDentHoursToday = new global::System.Data.DataColumn("DentHoursToday", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDentHoursToday);
                this.columnDentHoursMTD = new global::System.Data.DataColumn("DentHoursMTD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDentHoursMTD);
                this.columnDentHoursScheduled = new global::System.Data.DataColumn("DentHoursScheduled", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDentHoursScheduled);
                this.columnDentHoursTotal = new global::System.Data.DataColumn("DentHoursTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDentHoursTotal);
                this.columnHygHoursPriorDay = new global::System.Data.DataColumn("HygHoursPriorDay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHygHoursPriorDay);
                this.columnHygHoursToday = new global::System.Data.DataColumn("HygHoursToday", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHygHoursToday);
                this.columnHygHoursMTD = new global::System.Data.DataColumn("HygHoursMTD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHygHoursMTD);
                this.columnHygHoursScheduled = new global::System.Data.DataColumn("HygHoursScheduled", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHygHoursScheduled);
                this.columnHygHoursTotal = new global::System.Data.DataColumn("HygHoursTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHygHoursTotal);
                // The two standalone totals are added last, which places them at positions 20 and
                // 21 after the four five-column groups.
                this.columnUnschedApptTotal = new global::System.Data.DataColumn("UnschedApptTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnschedApptTotal);
                this.columnFutureApptTotal = new global::System.Data.DataColumn("FutureApptTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFutureApptTotal);
            }
            
            /// <summary>
            /// Returns a detached row that has this table's columns and default values. It is not
            /// in Rows, and Count does not change, until the row is passed to
            /// AddSchedulingRow(row).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SchedulingRow NewSchedulingRow() {
                return ((SchedulingRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Every row this table creates passes through here, so all rows are SchedulingRow
            /// instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SchedulingRow(builder);
            }
            
            /// <summary>
            /// Reports the row class to the base table so that it can handle rows of this type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SchedulingRow);
            }
            
            /// <summary>
            /// The base handler runs first, so plain RowChanged subscribers are notified before
            /// SchedulingRowChanged. The event is raised only when it has subscribers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SchedulingRowChanged != null)) {
                    this.SchedulingRowChanged(this, new SchedulingRowChangeEvent(((SchedulingRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change is applied. Because the base handler runs first, an exception
            /// from a plain RowChanging subscriber stops the change before typed subscribers are
            /// notified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SchedulingRowChanging != null)) {
                    this.SchedulingRowChanging(this, new SchedulingRowChangeEvent(((SchedulingRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row is deleted. e.Action comes straight from the base event
            /// arguments.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SchedulingRowDeleted != null)) {
                    this.SchedulingRowDeleted(this, new SchedulingRowChangeEvent(((SchedulingRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a deletion, after the base RowDeleting handlers have run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SchedulingRowDeleting != null)) {
                    this.SchedulingRowDeleting(this, new SchedulingRowChangeEvent(((SchedulingRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove is equivalent to calling Delete and then AcceptChanges. The row
            /// therefore leaves the collection entirely and RejectChanges cannot bring it back.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSchedulingRow(SchedulingRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Supplies the XML schema type for this table when it is serialized by XmlSerializer.
            /// It returns a complex type that describes the table's content only as wildcard
            /// elements. It also makes sure the full schema of a new HuddleSummaryDataSet is
            /// present in xs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                HuddleSummaryDataSet ds = new HuddleSummaryDataSet();
                // The first wildcard accepts any number of elements from the XML Schema namespace,
                // from 0 up to decimal.MaxValue, so an inline schema may appear or be omitted. Lax
                // processing validates those elements only when a declaration for them is known.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // The second wildcard requires one element from the diffgram namespace; MaxOccurs
                // keeps its default of 1, so exactly one is expected.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // Two fixed attributes carry the dataset namespace and the table type name
                // "SchedulingDataTable", letting readers of the schema identify which typed table
                // the wildcard content belongs to.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "SchedulingDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // The dataset schema is added to xs only when xs holds no byte-identical schema
                // for the same target namespace. Schemas already in xs are compared one at a time.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    // Two in-memory streams hold the serialized text of the new schema and of each
                    // candidate. The finally block closes both on every exit path, including the
                    // early return.
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        // The dataset schema is written once, before the loop, and the same bytes
                        // are reused for every comparison.
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // SetLength(0) clears the previous candidate before the next one is
                            // written. Leftover bytes would otherwise change both the length and
                            // the content of s2.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // A length mismatch rules a candidate out without reading any bytes.
                            // For example, 1,204 bytes against 1,210 bytes moves straight on to
                            // the next schema.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // The loop has no body; all the work happens in its condition.
                                // Each pass compares one byte from each stream and advances both
                                // positions. The loop stops at the first differing byte or at the
                                // end of s1.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // s1 at its end is taken as a full match. The method then returns
                                // without adding dsSchema, so repeated calls do not add duplicate
                                // copies to xs.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when xs has no schema for the target namespace or no candidate matched.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MainDataTable : global::System.Data.TypedTableBase<MainRow> {
            
            /// <summary>
            /// Main holds the report's header values: the appointment-day note, the report date and
            /// the integer settings passed to AddMainRow. Its fields follow the same lifecycle as
            /// Scheduling's: they are bound through InitVars after deserialization or Clone.
            /// </summary>
            private global::System.Data.DataColumn columnApptDayNote;
            
            private global::System.Data.DataColumn columnIncludeProduction;
            
            private global::System.Data.DataColumn columnIncludeCollections;
            
            private global::System.Data.DataColumn columnIncludeCaseAccept;
            
            private global::System.Data.DataColumn columnIncludeNewPatients;
            
            private global::System.Data.DataColumn columnIncludeScheduling;
            
            private global::System.Data.DataColumn columnReportDate;
            
            private global::System.Data.DataColumn columnIncludeApptNote;
            
            /// <summary>
            /// Builds an empty table named Main. InitClass runs between BeginInit and EndInit so
            /// that the column fields are set before any property or AddMainRow call uses them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainDataTable() {
                this.TableName = "Main";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Takes the same table-level settings from a source table that the Scheduling
            /// equivalent does, under the same comparisons with the source's DataSet. Here too,
            /// table must belong to a DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MainDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// The base constructor restores the columns from serialized data, and InitVars then
            /// rebinds the eight cached fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected MainDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// As in Scheduling, each property returns a cached DataColumn field and reflects
            /// whatever was last assigned to it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApptDayNoteColumn {
                get {
                    return this.columnApptDayNote;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IncludeProductionColumn {
                get {
                    return this.columnIncludeProduction;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IncludeCollectionsColumn {
                get {
                    return this.columnIncludeCollections;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IncludeCaseAcceptColumn {
                get {
                    return this.columnIncludeCaseAccept;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IncludeNewPatientsColumn {
                get {
                    return this.columnIncludeNewPatients;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IncludeSchedulingColumn {
                get {
                    return this.columnIncludeScheduling;
                }
            }
            
            /// <summary>
            /// ReportDate comes between the section settings and IncludeApptNote in the column
            /// order. Its position in item arrays is therefore 6, not last.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReportDateColumn {
                get {
                    return this.columnReportDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IncludeApptNoteColumn {
                get {
                    return this.columnIncludeApptNote;
                }
            }
            
            /// <summary>
            /// Counts every row in Rows, including rows marked deleted but not yet accepted. It is
            /// hidden from designer property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// The cast relies on every row of this table being a MainRow. An index outside 0 to
            /// Count - 1 makes the Rows indexer throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainRow this[int index] {
                get {
                    return ((MainRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed counterparts of the base row events; subscribers receive MainRow-typed
            /// notifications.
            /// </summary>
            public event MainRowChangeEventHandler MainRowChanging;
            
            public event MainRowChangeEventHandler MainRowChanged;
            
            public event MainRowChangeEventHandler MainRowDeleting;
            
            public event MainRowChangeEventHandler MainRowDeleted;
            
            /// <summary>
            /// Rows.Add throws ArgumentException if the row already belongs to this table or to
            /// another one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMainRow(MainRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and appends a row in one call. Every setting is passed as an int and
            /// stored as given. ApptDayNote and ReportDate are strings, so the caller formats the
            /// date before passing it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainRow AddMainRow(string ApptDayNote, int IncludeProduction, int IncludeCollections, int IncludeCaseAccept, int IncludeNewPatients, int IncludeScheduling, string ReportDate, int IncludeApptNote) {
                MainRow rowMainRow = ((MainRow)(this.NewRow()));
                // The values map by position, so this order must match the column order. For
                // example, the seventh argument, ReportDate, lands at index 6, and the eighth,
                // IncludeApptNote, at index 7.
                object[] columnValuesArray = new object[] {
                        ApptDayNote,
                        IncludeProduction,
                        IncludeCollections,
                        IncludeCaseAccept,
                        IncludeNewPatients,
                        IncludeScheduling,
                        ReportDate,
                        IncludeApptNote};
                rowMainRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMainRow);
                return rowMainRow;
            }
            
            /// <summary>
            /// The clone has Main's structure but no rows. InitVars points its fields at the
            /// clone's own columns, not at this table's.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MainDataTable cln = ((MainDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returning the typed class here makes base.Clone produce a MainDataTable, so the cast
            /// in Clone holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MainDataTable();
            }
            
            /// <summary>
            /// Rebinds all eight fields by column name. A name that matches no column leaves its
            /// field null without an error.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnApptDayNote = base.Columns["ApptDayNote"];
                this.columnIncludeProduction = base.Columns["IncludeProduction"];
                this.columnIncludeCollections = base.Columns["IncludeCollections"];
                this.columnIncludeCaseAccept = base.Columns["IncludeCaseAccept"];
                this.columnIncludeNewPatients = base.Columns["IncludeNewPatients"];
                this.columnIncludeScheduling = base.Columns["IncludeScheduling"];
                this.columnReportDate = base.Columns["ReportDate"];
                this.columnIncludeApptNote = base.Columns["IncludeApptNote"];
            }
        }
    }  
}

#pragma warning restore 1591
