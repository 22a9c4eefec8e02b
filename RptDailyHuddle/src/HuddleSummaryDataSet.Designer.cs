#pragma warning disable 1591

namespace RptDailyHuddle {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HuddleSummaryDataSet : global::System.Data.DataSet {

        public delegate void ProductionRowChangeEventHandler(object sender, ProductionRowChangeEvent e);
        public delegate void CollectionsRowChangeEventHandler(object sender, CollectionsRowChangeEvent e);
        public delegate void CaseAcceptanceRowChangeEventHandler(object sender, CaseAcceptanceRowChangeEvent e);
        public delegate void NewPatientsRowChangeEventHandler(object sender, NewPatientsRowChangeEvent e);
        public delegate void SchedulingRowChangeEventHandler(object sender, SchedulingRowChangeEvent e);
        public delegate void MainRowChangeEventHandler(object sender, MainRowChangeEvent e);
    
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SchedulingRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DentHoursMTD {
                get {
                    try {
                        return ((string)(this[this.tableScheduling.DentHoursMTDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DentHoursMTD\' in table \'Scheduling\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduling.DentHoursMTDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DentHoursScheduled {
                get {
                    try {
                        return ((string)(this[this.tableScheduling.DentHoursScheduledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DentHoursScheduled\' in table \'Scheduling\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduling.DentHoursScheduledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DentHoursTotal {
                get {
                    try {
                        return ((string)(this[this.tableScheduling.DentHoursTotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DentHoursTotal\' in table \'Scheduling\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduling.DentHoursTotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HygHoursPriorDay {
                get {
                    try {
                        return ((string)(this[this.tableScheduling.HygHoursPriorDayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HygHoursPriorDay\' in table \'Scheduling\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduling.HygHoursPriorDayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HygHoursToday {
                get {
                    try {
                        return ((string)(this[this.tableScheduling.HygHoursTodayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HygHoursToday\' in table \'Scheduling\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduling.HygHoursTodayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HygHoursMTD {
                get {
                    try {
                        return ((string)(this[this.tableScheduling.HygHoursMTDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HygHoursMTD\' in table \'Scheduling\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduling.HygHoursMTDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HygHoursScheduled {
                get {
                    try {
                        return ((string)(this[this.tableScheduling.HygHoursScheduledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HygHoursScheduled\' in table \'Scheduling\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduling.HygHoursScheduledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HygHoursTotal {
                get {
                    try {
                        return ((string)(this[this.tableScheduling.HygHoursTotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HygHoursTotal\' in table \'Scheduling\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduling.HygHoursTotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UnschedApptTotal {
                get {
                    try {
                        return ((string)(this[this.tableScheduling.UnschedApptTotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UnschedApptTotal\' in table \'Scheduling\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduling.UnschedApptTotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FutureApptTotal {
                get {
                    try {
                        return ((string)(this[this.tableScheduling.FutureApptTotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FutureApptTotal\' in table \'Scheduling\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduling.FutureApptTotalColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPatSeenPriorDayNull() {
                return this.IsNull(this.tableScheduling.PatSeenPriorDayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPatSeenPriorDayNull() {
                this[this.tableScheduling.PatSeenPriorDayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPatSeenTodayNull() {
                return this.IsNull(this.tableScheduling.PatSeenTodayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPatSeenTodayNull() {
                this[this.tableScheduling.PatSeenTodayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPatSeenMTDNull() {
                return this.IsNull(this.tableScheduling.PatSeenMTDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPatSeenMTDNull() {
                this[this.tableScheduling.PatSeenMTDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPatSeenScheduledNull() {
                return this.IsNull(this.tableScheduling.PatSeenScheduledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPatSeenScheduledNull() {
                this[this.tableScheduling.PatSeenScheduledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPatSeenTotalNull() {
                return this.IsNull(this.tableScheduling.PatSeenTotalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPatSeenTotalNull() {
                this[this.tableScheduling.PatSeenTotalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApptsPriorDayNull() {
                return this.IsNull(this.tableScheduling.ApptsPriorDayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApptsPriorDayNull() {
                this[this.tableScheduling.ApptsPriorDayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApptsTodayNull() {
                return this.IsNull(this.tableScheduling.ApptsTodayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApptsTodayNull() {
                this[this.tableScheduling.ApptsTodayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApptsMTDNull() {
                return this.IsNull(this.tableScheduling.ApptsMTDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApptsMTDNull() {
                this[this.tableScheduling.ApptsMTDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApptsScheduledNull() {
                return this.IsNull(this.tableScheduling.ApptsScheduledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApptsScheduledNull() {
                this[this.tableScheduling.ApptsScheduledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApptsTotalNull() {
                return this.IsNull(this.tableScheduling.ApptsTotalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApptsTotalNull() {
                this[this.tableScheduling.ApptsTotalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDentHoursPriorDayNull() {
                return this.IsNull(this.tableScheduling.DentHoursPriorDayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDentHoursPriorDayNull() {
                this[this.tableScheduling.DentHoursPriorDayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDentHoursTodayNull() {
                return this.IsNull(this.tableScheduling.DentHoursTodayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDentHoursTodayNull() {
                this[this.tableScheduling.DentHoursTodayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDentHoursMTDNull() {
                return this.IsNull(this.tableScheduling.DentHoursMTDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDentHoursMTDNull() {
                this[this.tableScheduling.DentHoursMTDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDentHoursScheduledNull() {
                return this.IsNull(this.tableScheduling.DentHoursScheduledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDentHoursScheduledNull() {
                this[this.tableScheduling.DentHoursScheduledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDentHoursTotalNull() {
                return this.IsNull(this.tableScheduling.DentHoursTotalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDentHoursTotalNull() {
                this[this.tableScheduling.DentHoursTotalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHygHoursPriorDayNull() {
                return this.IsNull(this.tableScheduling.HygHoursPriorDayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHygHoursPriorDayNull() {
                this[this.tableScheduling.HygHoursPriorDayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHygHoursTodayNull() {
                return this.IsNull(this.tableScheduling.HygHoursTodayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHygHoursTodayNull() {
                this[this.tableScheduling.HygHoursTodayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHygHoursMTDNull() {
                return this.IsNull(this.tableScheduling.HygHoursMTDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHygHoursMTDNull() {
                this[this.tableScheduling.HygHoursMTDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHygHoursScheduledNull() {
                return this.IsNull(this.tableScheduling.HygHoursScheduledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHygHoursScheduledNull() {
                this[this.tableScheduling.HygHoursScheduledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHygHoursTotalNull() {
                return this.IsNull(this.tableScheduling.HygHoursTotalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHygHoursTotalNull() {
                this[this.tableScheduling.HygHoursTotalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUnschedApptTotalNull() {
                return this.IsNull(this.tableScheduling.UnschedApptTotalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUnschedApptTotalNull() {
                this[this.tableScheduling.UnschedApptTotalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFutureApptTotalNull() {
                return this.IsNull(this.tableScheduling.FutureApptTotalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFutureApptTotalNull() {
                this[this.tableScheduling.FutureApptTotalColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MainRow : global::System.Data.DataRow {
            
            private MainDataTable tableMain;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MainRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMain = ((MainDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApptDayNote {
                get {
                    try {
                        return ((string)(this[this.tableMain.ApptDayNoteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApptDayNote\' in table \'Main\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMain.ApptDayNoteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IncludeProduction {
                get {
                    try {
                        return ((int)(this[this.tableMain.IncludeProductionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IncludeProduction\' in table \'Main\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMain.IncludeProductionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IncludeCollections {
                get {
                    try {
                        return ((int)(this[this.tableMain.IncludeCollectionsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IncludeCollections\' in table \'Main\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMain.IncludeCollectionsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IncludeCaseAccept {
                get {
                    try {
                        return ((int)(this[this.tableMain.IncludeCaseAcceptColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IncludeCaseAccept\' in table \'Main\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMain.IncludeCaseAcceptColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IncludeNewPatients {
                get {
                    try {
                        return ((int)(this[this.tableMain.IncludeNewPatientsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IncludeNewPatients\' in table \'Main\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMain.IncludeNewPatientsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IncludeScheduling {
                get {
                    try {
                        return ((int)(this[this.tableMain.IncludeSchedulingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IncludeScheduling\' in table \'Main\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMain.IncludeSchedulingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReportDate {
                get {
                    try {
                        return ((string)(this[this.tableMain.ReportDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReportDate\' in table \'Main\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMain.ReportDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IncludeApptNote {
                get {
                    try {
                        return ((int)(this[this.tableMain.IncludeApptNoteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IncludeApptNote\' in table \'Main\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMain.IncludeApptNoteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApptDayNoteNull() {
                return this.IsNull(this.tableMain.ApptDayNoteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApptDayNoteNull() {
                this[this.tableMain.ApptDayNoteColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIncludeProductionNull() {
                return this.IsNull(this.tableMain.IncludeProductionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIncludeProductionNull() {
                this[this.tableMain.IncludeProductionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIncludeCollectionsNull() {
                return this.IsNull(this.tableMain.IncludeCollectionsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIncludeCollectionsNull() {
                this[this.tableMain.IncludeCollectionsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIncludeCaseAcceptNull() {
                return this.IsNull(this.tableMain.IncludeCaseAcceptColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIncludeCaseAcceptNull() {
                this[this.tableMain.IncludeCaseAcceptColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIncludeNewPatientsNull() {
                return this.IsNull(this.tableMain.IncludeNewPatientsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIncludeNewPatientsNull() {
                this[this.tableMain.IncludeNewPatientsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIncludeSchedulingNull() {
                return this.IsNull(this.tableMain.IncludeSchedulingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIncludeSchedulingNull() {
                this[this.tableMain.IncludeSchedulingColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReportDateNull() {
                return this.IsNull(this.tableMain.ReportDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReportDateNull() {
                this[this.tableMain.ReportDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIncludeApptNoteNull() {
                return this.IsNull(this.tableMain.IncludeApptNoteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIncludeApptNoteNull() {
                this[this.tableMain.IncludeApptNoteColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProductionRowChangeEvent : global::System.EventArgs {
            
            private HuddleSummaryDataSet.ProductionRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductionRowChangeEvent(HuddleSummaryDataSet.ProductionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HuddleSummaryDataSet.ProductionRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CollectionsRowChangeEvent : global::System.EventArgs {
            
            private HuddleSummaryDataSet.CollectionsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CollectionsRowChangeEvent(HuddleSummaryDataSet.CollectionsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HuddleSummaryDataSet.CollectionsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CaseAcceptanceRowChangeEvent : global::System.EventArgs {
            
            private HuddleSummaryDataSet.CaseAcceptanceRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CaseAcceptanceRowChangeEvent(HuddleSummaryDataSet.CaseAcceptanceRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HuddleSummaryDataSet.CaseAcceptanceRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class NewPatientsRowChangeEvent : global::System.EventArgs {
            
            private HuddleSummaryDataSet.NewPatientsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NewPatientsRowChangeEvent(HuddleSummaryDataSet.NewPatientsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HuddleSummaryDataSet.NewPatientsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SchedulingRowChangeEvent : global::System.EventArgs {
            
            private HuddleSummaryDataSet.SchedulingRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SchedulingRowChangeEvent(HuddleSummaryDataSet.SchedulingRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HuddleSummaryDataSet.SchedulingRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MainRowChangeEvent : global::System.EventArgs {
            
            private HuddleSummaryDataSet.MainRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainRowChangeEvent(HuddleSummaryDataSet.MainRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HuddleSummaryDataSet.MainRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
