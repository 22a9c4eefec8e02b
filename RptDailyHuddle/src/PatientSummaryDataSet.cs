/*
 * Holds the data behind one printed huddle report in three string-only tables. Columns holds
 * Column1–Column25 and Type1–Type25 in each row, Patients holds PatName and
 * DataColumn1–DataColumn25, and MainData holds ReportDate. Callers fill tables through the typed
 * Add…Row overloads, or with New…Row followed by Add…Row(row), and read values back through the
 * row classes. Their getters throw StrongTypingException on DBNull unless the matching Is…Null
 * check runs first. Each table caches its DataColumn objects in fields, and every path that swaps
 * tables or columns ends in InitVars, which rebinds those fields by name. Cloning, XML or runtime
 * deserialization and removing a table from Tables are such paths. No keys or relations link the
 * tables, so a Patients value and a Columns entry share nothing but the number in their column
 * names.
 */
namespace RptDailyHuddle {
    /// <summary>
    /// Typed DataSet that owns the three tables. It can be serialized by the runtime formatter
    /// through the protected constructor below, and by XmlSerializer, which asks
    /// GetTypedDataSetSchema for the schema because of the schema-provider attribute. The XmlRoot
    /// attribute makes PatientSummaryDataSet the root element name of the serialized document.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [System.Xml.Serialization.XmlRootAttribute("PatientSummaryDataSet")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class PatientSummaryDataSet : global::System.Data.DataSet {
        /// <summary>
        /// Cached typed reference to the Columns table. InitVars reassigns it by looking the table
        /// up by name, so it becomes null after the table is removed, because SchemaChanged reruns
        /// InitVars.
        /// </summary>
        private ColumnsDataTable tableColumns;

        /// <summary>
        /// Cached typed reference to the Patients table; it follows the same rebinding rule as
        /// tableColumns.
        /// </summary>
        private PatientsDataTable tablePatients;

        /// <summary>
        /// Cached typed reference to the MainData table; it follows the same rebinding rule as the
        /// other two fields.
        /// </summary>
        private MainDataDataTable tableMainData;

        /// <summary>
        /// Backing field for the SchemaSerializationMode override. It starts at IncludeSchema, so
        /// serialized output carries the schema unless a caller changes it. Clone copies it across
        /// because the base class never sees this field.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>
        /// Builds an empty instance. InitClass creates and registers the three tables between
        /// BeginInit and EndInit. Only afterwards are the schema-change handlers attached, so they
        /// react to later removals and not to the initial additions.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PatientSummaryDataSet() {
            this.BeginInit();
            this.InitClass();
            // A single handler instance serves both the Tables and Relations collections;
            // SchemaChanged ignores everything except removals.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        /// <summary>
        /// Runtime-deserialization path. It passes false for the base constructor's
        /// schema-construction flag, so this constructor builds the schema itself. It then takes
        /// one of two routes depending on whether the payload was written in binary remoting
        /// format.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected PatientSummaryDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary payload: the table fields are bound to whatever tables the instance holds at
            // this point, and the handlers are reattached before returning. InitVars(false) leaves
            // each table's own column fields untouched.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // XML payload: the schema travels as a string under the XmlSchema key, and both
            // branches below parse it.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With an included schema, the schema is loaded first into a plain DataSet. Each
            // expected table name is then wrapped in its typed class, so rows created later are
            // ColumnsRow, PatientsRow and MainDataRow objects rather than plain DataRow.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // A table absent from the schema is skipped. Its field is then null after
                // InitVars, and the typed property for it returns null.
                if ((ds.Tables["Columns"] != null)) {
                    base.Tables.Add(new ColumnsDataTable(ds.Tables["Columns"]));
                }
                if ((ds.Tables["Patients"] != null)) {
                    base.Tables.Add(new PatientsDataTable(ds.Tables["Patients"]));
                }
                if ((ds.Tables["MainData"] != null)) {
                    base.Tables.Add(new MainDataDataTable(ds.Tables["MainData"]));
                }
                // DataSet-level settings are copied from the parsed schema so casing, locale,
                // namespace and constraint enforcement match the serialized form before any rows
                // are loaded.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // The copy constructors bring no columns, and ds holds only a schema and no rows.
                // Merge with MissingSchemaAction.Add therefore adds the column definitions from ds
                // to the typed tables.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // InitVars must follow Merge. Before it, the typed tables have no columns, and
                // every cached column field would be set to null.
                this.InitVars();
            }
            else {
                // Without an included schema, the schema string is read directly into this
                // instance rather than through the typed wrappers.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Loads the rows from the serialization info. It comes after the schema step in both
            // branches because rows can only go into tables and columns that already exist.
            this.GetSerializationData(info, context);
            // The handlers are attached last, so the table additions made during deserialization
            // never reach SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached field rather than looking the table up, so the value reflects the
        /// last InitVars run and is null once the Columns table has been removed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ColumnsDataTable Columns {
            get {
                return this.tableColumns;
            }
        }
        
        /// <summary>
        /// Cached Patients table. It is null when the table is missing after deserialization or has
        /// been removed from Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PatientsDataTable Patients {
            get {
                return this.tablePatients;
            }
        }
        
        /// <summary>
        /// Cached MainData table. It has the same null cases as the other two table properties.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MainDataDataTable MainData {
            get {
                return this.tableMainData;
            }
        }
        
        /// <summary>
        /// Stores the mode in this class's own field. The deserializing constructor and
        /// ReadXmlSerializable choose their branch from the mode recorded in the payload, so the
        /// value set here before serializing decides which branch the receiver runs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        /// <summary>
        /// Re-declared only to hide the collection from designer serialization. It returns the same
        /// base collection, so removing a table through it still triggers SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same re-declaration for Relations. InitClass defines no relations, so this collection
        /// starts empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Override the base DataSet calls to build the typed schema on an instance it created
        /// itself. It repeats the constructor's InitClass inside BeginInit/EndInit but attaches no
        /// schema-change handlers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// base.Clone produces a new instance of this type holding the schema without rows.
        /// InitVars then points the clone's table fields and column fields at its own tables, not
        /// at this instance's tables. The serialization mode is copied by hand because it lives in
        /// a field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            PatientSummaryDataSet cln = ((PatientSummaryDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designers from persisting the Tables collection, since the typed
        /// constructor recreates the tables itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Same for Relations, which this schema never populates.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// XmlSerializer's read entry point. With an inline schema, it clears this instance, loads
        /// schema and rows into a plain DataSet, wraps each expected table in its typed class and
        /// merges everything across. Otherwise it reads straight into the tables InitClass already
        /// built.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset drops the tables InitClass created. Without it, adding the typed wrappers
                // below would fail with a duplicate table name.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // Unlike the constructor path, ds receives rows as well as schema, so the Merge
                // below carries data, not just column definitions.
                ds.ReadXml(reader);
                // Each wrapper is added only if the incoming XML defined a table of that name. A
                // missing one leaves its field null after InitVars.
                if ((ds.Tables["Columns"] != null)) {
                    base.Tables.Add(new ColumnsDataTable(ds.Tables["Columns"]));
                }
                if ((ds.Tables["Patients"] != null)) {
                    base.Tables.Add(new PatientsDataTable(ds.Tables["Patients"]));
                }
                if ((ds.Tables["MainData"] != null)) {
                    base.Tables.Add(new MainDataDataTable(ds.Tables["MainData"]));
                }
                // The DataSet-level settings of the incoming document replace the ones InitClass
                // set, before the merge brings in rows.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // This instance was reset just before, so it holds no rows of its own, and Merge
                // copies the columns and rows from ds into the typed tables.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Rebinds table and column fields to the merged columns; without it, the row
                // accessors would still hold the column objects from before Reset.
                this.InitVars();
            }
            else {
                // Incoming elements land in the typed tables InitClass created, matched by table
                // and column name.
                this.ReadXml(reader);
                // InitVars rebinds every cached column field by name after the read.
                this.InitVars();
            }
        }

        /// <summary>
        /// Turns the current schema into an XmlSchema object by writing it to a memory stream and
        /// parsing it back. GetTypedDataSetSchema and the three GetTypedTableSchema methods call it
        /// on a new instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // A null encoding makes XmlTextWriter write UTF-8 without an encoding declaration,
            // which XmlSchema.Read reads back as UTF-8.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Rewinding is required. After the write, the position sits at the end, and Read would
            // find an empty document.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Full rebind: this binds the three table fields and also each table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks each table up by its fixed name and casts it to its typed class. The cast throws
        /// InvalidCastException if a plain DataTable of that name sits in Tables, and a missing
        /// name yields null. With initTable false, only the table fields change, which is all the
        /// binary deserialization branch asks for.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableColumns = ((ColumnsDataTable)(base.Tables["Columns"]));
            // The null check skips the column rebinding for a table that is not present, so a
            // missing table does not throw here.
            if ((initTable == true)) {
                if ((this.tableColumns != null)) {
                    this.tableColumns.InitVars();
                }
            }
            this.tablePatients = ((PatientsDataTable)(base.Tables["Patients"]));
            if ((initTable == true)) {
                if ((this.tablePatients != null)) {
                    this.tablePatients.InitVars();
                }
            }
            this.tableMainData = ((MainDataDataTable)(base.Tables["MainData"]));
            if ((initTable == true)) {
                if ((this.tableMainData != null)) {
                    this.tableMainData.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the DataSet identity used in its XML (name, empty prefix, fixed namespace). It then
        /// creates the three tables in the order Columns, Patients, MainData, which is also their
        /// index order in Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "PatientSummaryDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/PatientSummaryDataSet.xsd";
            // Constraint enforcement is on, but no table declares a key or unique constraint, so
            // duplicate rows are accepted in every table.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Each table field is assigned before its table is added, so the typed properties work
            // as soon as InitClass returns.
            this.tableColumns = new ColumnsDataTable();
            base.Tables.Add(this.tableColumns);
            this.tablePatients = new PatientsDataTable();
            base.Tables.Add(this.tablePatients);
            this.tableMainData = new MainDataDataTable();
            base.Tables.Add(this.tableMainData);
        }
        
        /// <summary>
        /// Component-model reflection finds these private ShouldSerialize methods by name for the
        /// matching properties. Returning false keeps the three table properties out of designer
        /// persistence.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeColumns() {
            return false;
        }
        
        /// <summary>
        /// Same for the Patients property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePatients() {
            return false;
        }
        
        /// <summary>
        /// Same for the MainData property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMainData() {
            return false;
        }
        
        /// <summary>
        /// Reacts only to removals. After a table or relation is removed, InitVars reruns, and a
        /// table that is no longer in Tables leaves its field null. Additions and refreshes do not
        /// trigger a rebind.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Schema provider named in the class attribute. XmlSerializer and service tooling call it
        /// with their schema set. It returns a complex type whose content is any element in the
        /// DataSet's namespace. It also makes sure xs contains the full DataSet schema, adding it
        /// unless a matching schema for that namespace is already present.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A data-free instance supplies the namespace and the schema text.
            PatientSummaryDataSet ds = new PatientSummaryDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            // Restricting the any element to the DataSet namespace ties the returned type to the
            // schema added to xs below.
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // Only when xs already holds schemas for this target namespace is a comparison needed.
            // Otherwise the schema is added straight away below.
            if (xs.Contains(dsSchema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    dsSchema.Write(s1);
                    // Every schema already in xs under this target namespace is tried in turn.
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        // s2 is truncated before each write, so bytes left from a longer earlier
                        // schema cannot trail the current one.
                        s2.SetLength(0);
                        schema.Write(s2);
                        // The byte loop runs only when the two streams have the same length, so
                        // different-sized schemas are never compared byte by byte.
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            // The empty body is deliberate. The condition reads one byte from each
                            // stream per pass and stops at the first unequal pair or when s1 is
                            // exhausted.
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            // Reaching the end of s1 counts as a match. The type is returned
                            // without adding to xs, so repeated calls with the same set do not
                            // register the schema twice.
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                    finally {
                    // The finally block closes both streams on every exit path: the early return,
                    // falling through, or an exception from a Write call.
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            // No match was found, so the DataSet schema joins the set, and the any element above
            // can be resolved against it.
            xs.Add(dsSchema);
            return type;
        }
        
        /// <summary>
        /// Typed table named Columns with 50 nullable string columns. Their ordinal order is
        /// Column1–Column24, then Type1–Type24, then Column25 and Type25 last. That order, not the
        /// numbering, is what ItemArray and AddColumnsRow's parameter list follow, so Column25 is
        /// ordinal 48 and Type25 ordinal 49. Nothing limits the table to one row.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ColumnsDataTable : global::System.Data.TypedTableBase<ColumnsRow> {
            /// <summary>
            /// Cached column objects. InitClass assigns them on construction, and InitVars
            /// reassigns them whenever the column set may have been replaced. Row accessors index
            /// through these fields instead of by name.
            /// </summary>
            private global::System.Data.DataColumn columnColumn1;
            private global::System.Data.DataColumn columnColumn2;
            private global::System.Data.DataColumn columnColumn3;
            private global::System.Data.DataColumn columnColumn4;
            private global::System.Data.DataColumn columnColumn5;
            private global::System.Data.DataColumn columnColumn6;
            private global::System.Data.DataColumn columnColumn7;
            private global::System.Data.DataColumn columnColumn8;
            private global::System.Data.DataColumn columnColumn9;
            private global::System.Data.DataColumn columnColumn10;
            private global::System.Data.DataColumn columnColumn11;
            private global::System.Data.DataColumn columnColumn12;
            private global::System.Data.DataColumn columnColumn13;
            private global::System.Data.DataColumn columnColumn14;
            private global::System.Data.DataColumn columnColumn15;
            private global::System.Data.DataColumn columnColumn16;
            private global::System.Data.DataColumn columnColumn17;
            private global::System.Data.DataColumn columnColumn18;
            private global::System.Data.DataColumn columnColumn19;
            private global::System.Data.DataColumn columnColumn20;
            private global::System.Data.DataColumn columnColumn21;
            private global::System.Data.DataColumn columnColumn22;
            private global::System.Data.DataColumn columnColumn23;
            private global::System.Data.DataColumn columnColumn24;
            /// <summary>
            /// Type1–Type24 come right after Column24 and take ordinals 24 to 47, so Type n sits at
            /// ordinal n + 23.
            /// </summary>
            private global::System.Data.DataColumn columnType1;
            private global::System.Data.DataColumn columnType2;
            private global::System.Data.DataColumn columnType3;
            private global::System.Data.DataColumn columnType4;
            private global::System.Data.DataColumn columnType5;
            private global::System.Data.DataColumn columnType6;
            private global::System.Data.DataColumn columnType7;
            private global::System.Data.DataColumn columnType8;
            private global::System.Data.DataColumn columnType9;
            private global::System.Data.DataColumn columnType10;
            private global::System.Data.DataColumn columnType11;
            private global::System.Data.DataColumn columnType12;
            private global::System.Data.DataColumn columnType13;
            private global::System.Data.DataColumn columnType14;
            private global::System.Data.DataColumn columnType15;
            private global::System.Data.DataColumn columnType16;
            private global::System.Data.DataColumn columnType17;
            private global::System.Data.DataColumn columnType18;
            private global::System.Data.DataColumn columnType19;
            private global::System.Data.DataColumn columnType20;
            private global::System.Data.DataColumn columnType21;
            private global::System.Data.DataColumn columnType22;
            private global::System.Data.DataColumn columnType23;
            private global::System.Data.DataColumn columnType24;
            /// <summary>
            /// Column25 and Type25 come after Type24, at ordinals 48 and 49, rather than next to
            /// Column24 and Type24.
            /// </summary>
            private global::System.Data.DataColumn columnColumn25;
            private global::System.Data.DataColumn columnType25;
            
            /// <summary>
            /// Builds an empty table with the full column set. The name must stay Columns, because
            /// the DataSet's InitVars finds the table by that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ColumnsDataTable() {
                this.TableName = "Columns";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Wraps the metadata of a plain table parsed from a schema: name, prefix and minimum
            /// capacity. Case sensitivity, locale and namespace are copied only where they differ
            /// from the source's DataSet, so settings the source inherited stay inherited here. No
            /// columns are copied, so the caller's Merge supplies them. The source must belong to a
            /// DataSet, whose properties are read here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ColumnsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared through their string form. For example, a source table and
                // DataSet both on en-US leave this table's Locale unset, so it follows the DataSet
                // it joins.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally, whatever the parent
                // DataSet holds.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Deserializes a Columns table on its own. The base constructor restores the contents,
            /// and InitVars then binds the fields to the restored columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ColumnsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Column1 at ordinal 0 and the first argument of AddColumnsRow. It is null if InitVars
            /// found no column of that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column1Column {
                get {
                    return this.columnColumn1;
                }
            }
            
            /// <summary>
            /// Column2 at ordinal 1, the 2nd argument of AddColumnsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column2Column {
                get {
                    return this.columnColumn2;
                }
            }
            
            /// <summary>
            /// Column3 at ordinal 2, the 3rd argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column3Column {
                get {
                    return this.columnColumn3;
                }
            }
            
            /// <summary>
            /// Column4 at ordinal 3, the 4th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column4Column {
                get {
                    return this.columnColumn4;
                }
            }
            
            /// <summary>
            /// Column5 at ordinal 4, the 5th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column5Column {
                get {
                    return this.columnColumn5;
                }
            }
            
            /// <summary>
            /// Column6 at ordinal 5, the 6th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column6Column {
                get {
                    return this.columnColumn6;
                }
            }
            
            /// <summary>
            /// Column7 at ordinal 6, the 7th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column7Column {
                get {
                    return this.columnColumn7;
                }
            }
            
            /// <summary>
            /// Column8 at ordinal 7, the 8th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column8Column {
                get {
                    return this.columnColumn8;
                }
            }

            /// <summary>
            /// Column9 at ordinal 8, the 9th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column9Column {
                get {
                    return this.columnColumn9;
                }
            }
            
            /// <summary>
            /// Column10 at ordinal 9, the 10th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column10Column {
                get {
                    return this.columnColumn10;
                }
            }
            
            /// <summary>
            /// Column11 at ordinal 10, the 11th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column11Column {
                get {
                    return this.columnColumn11;
                }
            }
            
            /// <summary>
            /// Column12 at ordinal 11, the 12th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column12Column {
                get {
                    return this.columnColumn12;
                }
            }
            
            /// <summary>
            /// Column13 at ordinal 12, the 13th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column13Column {
                get {
                    return this.columnColumn13;
                }
            }
            
            /// <summary>
            /// Column14 at ordinal 13, the 14th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column14Column {
                get {
                    return this.columnColumn14;
                }
            }
            
            /// <summary>
            /// Column15 at ordinal 14, the 15th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column15Column {
                get {
                    return this.columnColumn15;
                }
            }
            
            /// <summary>
            /// Column16 at ordinal 15, the 16th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column16Column {
                get {
                    return this.columnColumn16;
                }
            }
            
            /// <summary>
            /// Column17 at ordinal 16, the 17th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column17Column {
                get {
                    return this.columnColumn17;
                }
            }
            
            /// <summary>
            /// Column18 at ordinal 17, the 18th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column18Column {
                get {
                    return this.columnColumn18;
                }
            }
            
            /// <summary>
            /// Column19 at ordinal 18, the 19th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column19Column {
                get {
                    return this.columnColumn19;
                }
            }
            
            /// <summary>
            /// Column20 at ordinal 19, the 20th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column20Column {
                get {
                    return this.columnColumn20;
                }
            }
            
            /// <summary>
            /// Column21 at ordinal 20, the 21st argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column21Column {
                get {
                    return this.columnColumn21;
                }
            }
            
            /// <summary>
            /// Column22 at ordinal 21, the 22nd argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column22Column {
                get {
                    return this.columnColumn22;
                }
            }

            /// <summary>
            /// Column23 at ordinal 22, the 23rd argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column23Column {
                get {
                    return this.columnColumn23;
                }
            }
            
            /// <summary>
            /// Column24 at ordinal 23, the 24th argument and the last before the Type block.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column24Column {
                get {
                    return this.columnColumn24;
                }
            }
            
            /// <summary>
            /// Type1 at ordinal 24, the 25th argument of AddColumnsRow, directly after Column24.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type1Column {
                get {
                    return this.columnType1;
                }
            }
            
            /// <summary>
            /// Type2 at ordinal 25, the 26th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type2Column {
                get {
                    return this.columnType2;
                }
            }
            
            /// <summary>
            /// Type3 at ordinal 26, the 27th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type3Column {
                get {
                    return this.columnType3;
                }
            }
            
            /// <summary>
            /// Type4 at ordinal 27, the 28th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type4Column {
                get {
                    return this.columnType4;
                }
            }
            
            /// <summary>
            /// Type5 at ordinal 28, the 29th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type5Column {
                get {
                    return this.columnType5;
                }
            }
            
            /// <summary>
            /// Type6 at ordinal 29, the 30th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type6Column {
                get {
                    return this.columnType6;
                }
            }
            
            /// <summary>
            /// Type7 at ordinal 30, the 31st argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type7Column {
                get {
                    return this.columnType7;
                }
            }
            
            /// <summary>
            /// Type8 at ordinal 31, the 32nd argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type8Column {
                get {
                    return this.columnType8;
                }
            }

            /// <summary>
            /// Type9 at ordinal 32, the 33rd argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type9Column {
                get {
                    return this.columnType9;
                }
            }
            
            /// <summary>
            /// Type10 at ordinal 33, the 34th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type10Column {
                get {
                    return this.columnType10;
                }
            }
            
            /// <summary>
            /// Type11 at ordinal 34, the 35th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type11Column {
                get {
                    return this.columnType11;
                }
            }
            
            /// <summary>
            /// Type12 at ordinal 35, the 36th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type12Column {
                get {
                    return this.columnType12;
                }
            }
            
            /// <summary>
            /// Type13 at ordinal 36, the 37th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type13Column {
                get {
                    return this.columnType13;
                }
            }
            
            /// <summary>
            /// Type14 at ordinal 37, the 38th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type14Column {
                get {
                    return this.columnType14;
                }
            }
            
            /// <summary>
            /// Type15 at ordinal 38, the 39th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type15Column {
                get {
                    return this.columnType15;
                }
            }
            
            /// <summary>
            /// Type16 at ordinal 39, the 40th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type16Column {
                get {
                    return this.columnType16;
                }
            }
            
            /// <summary>
            /// Type17 at ordinal 40, the 41st argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type17Column {
                get {
                    return this.columnType17;
                }
            }
            
            /// <summary>
            /// Type18 at ordinal 41, the 42nd argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type18Column {
                get {
                    return this.columnType18;
                }
            }

            /// <summary>
            /// Type19 at ordinal 42, the 43rd argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type19Column {
                get {
                    return this.columnType19;
                }
            }
            
            /// <summary>
            /// Type20 at ordinal 43, the 44th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type20Column {
                get {
                    return this.columnType20;
                }
            }
            
            /// <summary>
            /// Type21 at ordinal 44, the 45th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type21Column {
                get {
                    return this.columnType21;
                }
            }
            
            /// <summary>
            /// Type22 at ordinal 45, the 46th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type22Column {
                get {
                    return this.columnType22;
                }
            }
            
            /// <summary>
            /// Type23 at ordinal 46, the 47th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type23Column {
                get {
                    return this.columnType23;
                }
            }
            
            /// <summary>
            /// Type24 at ordinal 47, the 48th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type24Column {
                get {
                    return this.columnType24;
                }
            }
            
            /// <summary>
            /// Column25 at ordinal 48, the 49th argument: it follows Type24 rather than Column24.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column25Column {
                get {
                    return this.columnColumn25;
                }
            }
            
            /// <summary>
            /// Type25 at ordinal 49, the 50th and last argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Type25Column {
                get {
                    return this.columnType25;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows, including rows marked Deleted that have not been
            /// accepted yet. A table with one row just passed to Delete still reports 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at that position. An index outside 0 to Count − 1 throws from the
            /// underlying row collection, and a row marked Deleted is still returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ColumnsRow this[int index] {
                get {
                    return ((ColumnsRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed counterparts of the DataTable row events. The On… overrides below raise them
            /// after the base handlers, each with the row already cast to ColumnsRow.
            /// </summary>
            public event ColumnsRowChangeEventHandler ColumnsRowChanging;
            
            public event ColumnsRowChangeEventHandler ColumnsRowChanged;
            
            public event ColumnsRowChangeEventHandler ColumnsRowDeleting;
            
            public event ColumnsRowChangeEventHandler ColumnsRowDeleted;
            
            /// <summary>
            /// Adds a row built with NewColumnsRow. The row must be detached and created by this
            /// table, and Rows.Add throws otherwise, including when the same row is added twice.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddColumnsRow(ColumnsRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and adds a row in one call. The arguments follow column ordinals, not
            /// numbering: Column1–Column24, Type1–Type24, Column25, Type25. For example, the 25th
            /// argument lands in Type1 and the 49th in Column25.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ColumnsRow AddColumnsRow(
                        string Column1, 
                        string Column2, 
                        string Column3, 
                        string Column4, 
                        string Column5, 
                        string Column6, 
                        string Column7, 
                        string Column8, 
                        string Column9, 
                        string Column10, 
                        string Column11, 
                        string Column12, 
                        string Column13, 
                        string Column14, 
                        string Column15, 
                        string Column16, 
                        string Column17, 
                        string Column18, 
                        string Column19, 
                        string Column20, 
                        string Column21, 
                        string Column22, 
                        string Column23, 
                        string Column24, 
                        string Type1, 
                        string Type2, 
                        string Type3, 
                        string Type4, 
                        string Type5, 
                        string Type6, 
                        string Type7, 
                        string Type8, 
                        string Type9, 
                        string Type10, 
                        string Type11, 
                        string Type12, 
                        string Type13, 
                        string Type14, 
                        string Type15, 
                        string Type16, 
                        string Type17, 
                        string Type18, 
                        string Type19, 
                        string Type20, 
                        string Type21, 
                        string Type22, 
                        string Type23, 
                        string Type24, 
                        string Column25, 
                        string Type25) {
                // NewRow goes through NewRowFromBuilder, so the object is a ColumnsRow. It stays
                // detached until Rows.Add below.
                ColumnsRow rowColumnsRow = ((ColumnsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Column1,
                        Column2,
                        Column3,
                        Column4,
                        Column5,
                        Column6,
                        Column7,
                        Column8,
                        Column9,
                        Column10,
                        Column11,
                        Column12,
                        Column13,
                        Column14,
                        Column15,
                        Column16,
                        Column17,
                        Column18,
                        Column19,
                        Column20,
                        Column21,
                        Column22,
                        Column23,
                        Column24,
                        Type1,
                        Type2,
                        Type3,
                        Type4,
                        Type5,
                        Type6,
                        Type7,
                        Type8,
                        Type9,
                        Type10,
                        Type11,
                        Type12,
                        Type13,
                        Type14,
                        Type15,
                        Type16,
                        Type17,
                        Type18,
                        Type19,
                        Type20,
                        Type21,
                        Type22,
                        Type23,
                        Type24,
                        Column25,
                        Type25};
                // ItemArray assigns by position, which is why the array mirrors the parameter
                // order exactly.
                rowColumnsRow.ItemArray = columnValuesArray;
                // Attaching the row raises RowChanging and RowChanged with action Add, and through
                // the overrides the typed events as well.
                this.Rows.Add(rowColumnsRow);
                return rowColumnsRow;
            }
            
            /// <summary>
            /// Schema-only copy of the table. InitVars rebinds the clone's fields to its own
            /// columns; without it, its accessors would keep whatever column objects it held before
            /// the schema was copied in.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ColumnsDataTable cln = ((ColumnsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Hook the base class calls when cloning or copying, so the copy is a ColumnsDataTable
            /// and not a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ColumnsDataTable();
            }
            
            /// <summary>
            /// Rebinds all 50 column fields by name. A name missing from Columns sets its field to
            /// null, and the matching row property then throws when used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnColumn1 = base.Columns["Column1"];
                this.columnColumn2 = base.Columns["Column2"];
                this.columnColumn3 = base.Columns["Column3"];
                this.columnColumn4 = base.Columns["Column4"];
                this.columnColumn5 = base.Columns["Column5"];
                this.columnColumn6 = base.Columns["Column6"];
                this.columnColumn7 = base.Columns["Column7"];
                this.columnColumn8 = base.Columns["Column8"];
                this.columnColumn9 = base.Columns["Column9"];
                this.columnColumn10 = base.Columns["Column10"];
                this.columnColumn11 = base.Columns["Column11"];
                this.columnColumn12 = base.Columns["Column12"];
                this.columnColumn13 = base.Columns["Column13"];
                this.columnColumn14 = base.Columns["Column14"];
                this.columnColumn15 = base.Columns["Column15"];
                this.columnColumn16 = base.Columns["Column16"];
                this.columnColumn17 = base.Columns["Column17"];
                this.columnColumn18 = base.Columns["Column18"];
                this.columnColumn19 = base.Columns["Column19"];
                this.columnColumn20 = base.Columns["Column20"];
                this.columnColumn21 = base.Columns["Column21"];
                this.columnColumn22 = base.Columns["Column22"];
                this.columnColumn23 = base.Columns["Column23"];
                this.columnColumn24 = base.Columns["Column24"];
                this.columnType1 = base.Columns["Type1"];
                this.columnType2 = base.Columns["Type2"];
                this.columnType3 = base.Columns["Type3"];
                this.columnType4 = base.Columns["Type4"];
                this.columnType5 = base.Columns["Type5"];
                this.columnType6 = base.Columns["Type6"];
                this.columnType7 = base.Columns["Type7"];
                this.columnType8 = base.Columns["Type8"];
                this.columnType9 = base.Columns["Type9"];
                this.columnType10 = base.Columns["Type10"];
                this.columnType11 = base.Columns["Type11"];
                this.columnType12 = base.Columns["Type12"];
                this.columnType13 = base.Columns["Type13"];
                this.columnType14 = base.Columns["Type14"];
                this.columnType15 = base.Columns["Type15"];
                this.columnType16 = base.Columns["Type16"];
                this.columnType17 = base.Columns["Type17"];
                this.columnType18 = base.Columns["Type18"];
                this.columnType19 = base.Columns["Type19"];
                this.columnType20 = base.Columns["Type20"];
                this.columnType21 = base.Columns["Type21"];
                this.columnType22 = base.Columns["Type22"];
                this.columnType23 = base.Columns["Type23"];
                this.columnType24 = base.Columns["Type24"];
                this.columnColumn25 = base.Columns["Column25"];
                this.columnType25 = base.Columns["Type25"];
            }
            
            /// <summary>
            /// Creates each column as a string element with no expression and adds it in ordinal
            /// order. This sequence is the ItemArray layout AddColumnsRow depends on, so reordering
            /// these lines shifts every positional argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Each column allows DBNull and has no default value, so unset cells read as
                // DBNull.
                this.columnColumn1 = new global::System.Data.DataColumn("Column1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn1);
                this.columnColumn2 = new global::System.Data.DataColumn("Column2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn2);
                this.columnColumn3 = new global::System.Data.DataColumn("Column3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn3);
                this.columnColumn4 = new global::System.Data.DataColumn("Column4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn4);
                this.columnColumn5 = new global::System.Data.DataColumn("Column5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn5);
                this.columnColumn6 = new global::System.Data.DataColumn("Column6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn6);
                this.columnColumn7 = new global::System.Data.DataColumn("Column7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn7);
                this.columnColumn8 = new global::System.Data.DataColumn("Column8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn8);
                this.columnColumn9 = new global::System.Data.DataColumn("Column9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn9);
                this.columnColumn10 = new global::System.Data.DataColumn("Column10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn10);
                this.columnColumn11 = new global::System.Data.DataColumn("Column11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn11);
                this.columnColumn12 = new global::System.Data.DataColumn("Column12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn12);
                this.columnColumn13 = new global::System.Data.DataColumn("Column13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn13);
                this.columnColumn14 = new global::System.Data.DataColumn("Column14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn14);
                this.columnColumn15 = new global::System.Data.DataColumn("Column15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn15);
                this.columnColumn16 = new global::System.Data.DataColumn("Column16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn16);
                this.columnColumn17 = new global::System.Data.DataColumn("Column17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn17);
                this.columnColumn18 = new global::System.Data.DataColumn("Column18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn18);
                this.columnColumn19 = new global::System.Data.DataColumn("Column19", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn19);
                this.columnColumn20 = new global::System.Data.DataColumn("Column20", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn20);
                this.columnColumn21 = new global::System.Data.DataColumn("Column21", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn21);
                this.columnColumn22 = new global::System.Data.DataColumn("Column22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn22);
                this.columnColumn23 = new global::System.Data.DataColumn("Column23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn23);
                this.columnColumn24 = new global::System.Data.DataColumn("Column24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn24);
                this.columnType1 = new global::System.Data.DataColumn("Type1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType1);
                this.columnType2 = new global::System.Data.DataColumn("Type2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType2);
                this.columnType3 = new global::System.Data.DataColumn("Type3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType3);
                this.columnType4 = new global::System.Data.DataColumn("Type4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType4);
                this.columnType5 = new global::System.Data.DataColumn("Type5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType5);
                this.columnType6 = new global::System.Data.DataColumn("Type6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType6);
                this.columnType7 = new global::System.Data.DataColumn("Type7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType7);
                this.columnType8 = new global::System.Data.DataColumn("Type8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType8);
                this.columnType9 = new global::System.Data.DataColumn("Type9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType9);
                this.columnType10 = new global::System.Data.DataColumn("Type10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType10);
                this.columnType11 = new global::System.Data.DataColumn("Type11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType11);
                this.columnType12 = new global::System.Data.DataColumn("Type12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType12);
                this.columnType13 = new global::System.Data.DataColumn("Type13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType13);
                this.columnType14 = new global::System.Data.DataColumn("Type14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType14);
                this.columnType15 = new global::System.Data.DataColumn("Type15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType15);
                this.columnType16 = new global::System.Data.DataColumn("Type16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType16);
                this.columnType17 = new global::System.Data.DataColumn("Type17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType17);
                this.columnType18 = new global::System.Data.DataColumn("Type18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType18);
                this.columnType19 = new global::System.Data.DataColumn("Type19", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType19);
                this.columnType20 = new global::System.Data.DataColumn("Type20", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType20);
                this.columnType21 = new global::System.Data.DataColumn("Type21", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType21);
                this.columnType22 = new global::System.Data.DataColumn("Type22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType22);
                this.columnType23 = new global::System.Data.DataColumn("Type23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType23);
                this.columnType24 = new global::System.Data.DataColumn("Type24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType24);
                // Column25 and Type25 are added last, which places them at ordinals 48 and 49.
                this.columnColumn25 = new global::System.Data.DataColumn("Column25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn25);
                this.columnType25 = new global::System.Data.DataColumn("Type25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType25);
            }
            
            /// <summary>
            /// Returns a detached row with every cell DBNull. Set the wanted properties, then
            /// attach it with AddColumnsRow(row); until then it appears in neither Count nor the
            /// indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ColumnsRow NewColumnsRow() {
                return ((ColumnsRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Factory NewRow calls, which is why every row this table creates is a ColumnsRow that
            /// the typed casts can rely on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ColumnsRow(builder);
            }
            
            /// <summary>
            /// Tells the base class which row type this table produces.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ColumnsRow);
            }
            
            /// <summary>
            /// Calls the base first, so untyped RowChanged handlers run before typed
            /// ColumnsRowChanged handlers. The null check skips building event arguments when
            /// nothing is subscribed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ColumnsRowChanged != null)) {
                    this.ColumnsRowChanged(this, new ColumnsRowChangeEvent(((ColumnsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before the change takes effect. An exception from a handler propagates to
            /// whoever made the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ColumnsRowChanging != null)) {
                    this.ColumnsRowChanging(this, new ColumnsRowChangeEvent(((ColumnsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row has been marked Deleted; e.Row is still the ColumnsRow instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ColumnsRowDeleted != null)) {
                    this.ColumnsRowDeleted(this, new ColumnsRowChangeEvent(((ColumnsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before deletion, with the same base-then-typed ordering.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ColumnsRowDeleting != null)) {
                    this.ColumnsRowDeleting(this, new ColumnsRowChangeEvent(((ColumnsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row outright instead of marking it Deleted. No pending deletion remains
            /// for change tracking, and Count drops at once.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveColumnsRow(ColumnsRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for this table type on its own. It describes the table as any number
            /// of XML Schema elements followed by exactly one diffgram element, with fixed
            /// attributes for the DataSet namespace and the table type name. It then registers the
            /// full DataSet schema with xs the same way GetTypedDataSetSchema does.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PatientSummaryDataSet ds = new PatientSummaryDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                // First particle: zero or more elements from the XML Schema namespace, processed
                // laxly. A MaxOccurs of decimal.MaxValue is how XmlSchemaParticle expresses an
                // unbounded maximum.
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                // Second particle: one diffgram element, required by MinOccurs 1 and limited to
                // one by the default maximum, also processed laxly.
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                // The namespace attribute is fixed to the DataSet's namespace, read from the
                // instance created above.
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                // tableTypeName is fixed to this class's name, which differs in each of the three
                // tables' versions of this method.
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ColumnsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // Same duplicate check as GetTypedDataSetSchema: equal-length streams are compared
                // byte by byte, and reaching the end of s1 returns without touching xs.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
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
                // No matching schema was found, so the DataSet schema is added to the caller's
                // set.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        /// Typed table named Patients with 26 nullable string columns: PatName at ordinal 0, then
        /// DataColumn1–DataColumn25 at ordinals 1–25. It has no key, so two rows with the same
        /// PatName are both kept in insertion order.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PatientsDataTable : global::System.Data.TypedTableBase<PatientsRow> {
            /// <summary>
            /// PatName is ordinal 0 and the first argument of AddPatientsRow.
            /// </summary>
            private global::System.Data.DataColumn columnPatName;
            /// <summary>
            /// DataColumn n sits at ordinal n. For example, DataColumn10 is ordinal 10 and the 11th
            /// argument of AddPatientsRow.
            /// </summary>
            private global::System.Data.DataColumn columnDataColumn1;
            private global::System.Data.DataColumn columnDataColumn2;
            private global::System.Data.DataColumn columnDataColumn3;
            private global::System.Data.DataColumn columnDataColumn4;
            private global::System.Data.DataColumn columnDataColumn5;
            private global::System.Data.DataColumn columnDataColumn6;
            private global::System.Data.DataColumn columnDataColumn7;
            private global::System.Data.DataColumn columnDataColumn8;
            private global::System.Data.DataColumn columnDataColumn9;
            private global::System.Data.DataColumn columnDataColumn10;
            private global::System.Data.DataColumn columnDataColumn11;
            private global::System.Data.DataColumn columnDataColumn12;
            private global::System.Data.DataColumn columnDataColumn13;
            private global::System.Data.DataColumn columnDataColumn14;
            private global::System.Data.DataColumn columnDataColumn15;
            private global::System.Data.DataColumn columnDataColumn16;
            private global::System.Data.DataColumn columnDataColumn17;
            private global::System.Data.DataColumn columnDataColumn18;
            private global::System.Data.DataColumn columnDataColumn19;
            private global::System.Data.DataColumn columnDataColumn20;
            private global::System.Data.DataColumn columnDataColumn21;
            private global::System.Data.DataColumn columnDataColumn22;
            private global::System.Data.DataColumn columnDataColumn23;
            private global::System.Data.DataColumn columnDataColumn24;
            private global::System.Data.DataColumn columnDataColumn25;

            /// <summary>
            /// Builds an empty table with its 26 columns. The name must stay Patients, because the
            /// DataSet's InitVars finds it by that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PatientsDataTable() {
                this.TableName = "Patients";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies only table metadata from a schema-parsed table. Columns come later from the
            /// caller's Merge. Case sensitivity, locale and namespace are set only where they
            /// differ from the source table's DataSet, which must not be null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PatientsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Compared by culture name, as in ColumnsDataTable: equal locales leave this table
                // following its DataSet.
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
            /// Deserializes a Patients table on its own, then binds the fields to the restored
            /// columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PatientsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// PatName column at ordinal 0. It is null if InitVars found no column of that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PatNameColumn {
                get {
                    return this.columnPatName;
                }
            }
            
            /// <summary>
            /// DataColumn1 at ordinal 1, the 2nd argument of AddPatientsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn1Column {
                get {
                    return this.columnDataColumn1;
                }
            }
            
            /// <summary>
            /// DataColumn2 at ordinal 2, the 3rd argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn2Column {
                get {
                    return this.columnDataColumn2;
                }
            }
            
            /// <summary>
            /// DataColumn3 at ordinal 3, the 4th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn3Column {
                get {
                    return this.columnDataColumn3;
                }
            }
            
            /// <summary>
            /// DataColumn4 at ordinal 4, the 5th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn4Column {
                get {
                    return this.columnDataColumn4;
                }
            }
            
            /// <summary>
            /// DataColumn5 at ordinal 5, the 6th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn5Column {
                get {
                    return this.columnDataColumn5;
                }
            }
            
            /// <summary>
            /// DataColumn6 at ordinal 6, the 7th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn6Column {
                get {
                    return this.columnDataColumn6;
                }
            }
            
            /// <summary>
            /// DataColumn7 at ordinal 7, the 8th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn7Column {
                get {
                    return this.columnDataColumn7;
                }
            }
            
            /// <summary>
            /// DataColumn8 at ordinal 8, the 9th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn8Column {
                get {
                    return this.columnDataColumn8;
                }
            }
            
            /// <summary>
            /// DataColumn9 at ordinal 9, the 10th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn9Column {
                get {
                    return this.columnDataColumn9;
                }
            }

            /// <summary>
            /// DataColumn10 at ordinal 10, the 11th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn10Column {
                get {
                    return this.columnDataColumn10;
                }
            }
            
            /// <summary>
            /// DataColumn11 at ordinal 11, the 12th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn11Column {
                get {
                    return this.columnDataColumn11;
                }
            }
            
            /// <summary>
            /// DataColumn12 at ordinal 12, the 13th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn12Column {
                get {
                    return this.columnDataColumn12;
                }
            }
            
            /// <summary>
            /// DataColumn13 at ordinal 13, the 14th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn13Column {
                get {
                    return this.columnDataColumn13;
                }
            }
            
            /// <summary>
            /// DataColumn14 at ordinal 14, the 15th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn14Column {
                get {
                    return this.columnDataColumn14;
                }
            }
            
            /// <summary>
            /// DataColumn15 at ordinal 15, the 16th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn15Column {
                get {
                    return this.columnDataColumn15;
                }
            }

            /// <summary>
            /// DataColumn16 at ordinal 16, the 17th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn16Column {
                get {
                    return this.columnDataColumn16;
                }
            }
            
            /// <summary>
            /// DataColumn17 at ordinal 17, the 18th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn17Column {
                get {
                    return this.columnDataColumn17;
                }
            }
            
            /// <summary>
            /// DataColumn18 at ordinal 18, the 19th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn18Column {
                get {
                    return this.columnDataColumn18;
                }
            }
            
            /// <summary>
            /// DataColumn19 at ordinal 19, the 20th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn19Column {
                get {
                    return this.columnDataColumn19;
                }
            }
            
            /// <summary>
            /// DataColumn20 at ordinal 20, the 21st argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn20Column {
                get {
                    return this.columnDataColumn20;
                }
            }
            
            /// <summary>
            /// DataColumn21 at ordinal 21, the 22nd argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn21Column {
                get {
                    return this.columnDataColumn21;
                }
            }
            
            /// <summary>
            /// DataColumn22 at ordinal 22, the 23rd argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn22Column {
                get {
                    return this.columnDataColumn22;
                }
            }
            
            /// <summary>
            /// DataColumn23 at ordinal 23, the 24th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn23Column {
                get {
                    return this.columnDataColumn23;
                }
            }
            
            /// <summary>
            /// DataColumn24 at ordinal 24, the 25th argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn24Column {
                get {
                    return this.columnDataColumn24;
                }
            }
            
            /// <summary>
            /// DataColumn25 at ordinal 25, the 26th and last argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn25Column {
                get {
                    return this.columnDataColumn25;
                }
            }
            
            /// <summary>
            /// Includes rows marked Deleted but not yet accepted, so it can exceed the number of
            /// patients still meant to print.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at that position. An index outside 0 to Count − 1 throws from the row
            /// collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PatientsRow this[int index] {
                get {
                    return ((PatientsRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed row events raised from the overrides below, after the matching base events,
            /// with the row cast to PatientsRow.
            /// </summary>
            public event PatientsRowChangeEventHandler PatientsRowChanging;
            
            public event PatientsRowChangeEventHandler PatientsRowChanged;
            
            public event PatientsRowChangeEventHandler PatientsRowDeleting;
            
            public event PatientsRowChangeEventHandler PatientsRowDeleted;
            
            /// <summary>
            /// Attaches a row made by NewPatientsRow. Rows.Add throws for a row that is already
            /// attached or belongs to another table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPatientsRow(PatientsRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// One-call row creation. PatName comes first, and DataColumn n is argument n + 1, so
            /// 26 strings fill ordinals 0–25 in order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PatientsRow AddPatientsRow(
                        string PatName, 
                        string DataColumn1, 
                        string DataColumn2, 
                        string DataColumn3, 
                        string DataColumn4, 
                        string DataColumn5, 
                        string DataColumn6, 
                        string DataColumn7, 
                        string DataColumn8, 
                        string DataColumn9, 
                        string DataColumn10, 
                        string DataColumn11, 
                        string DataColumn12, 
                        string DataColumn13, 
                        string DataColumn14, 
                        string DataColumn15, 
                        string DataColumn16, 
                        string DataColumn17, 
                        string DataColumn18, 
                        string DataColumn19, 
                        string DataColumn20, 
                        string DataColumn21, 
                        string DataColumn22, 
                        string DataColumn23, 
                        string DataColumn24, 
                        string DataColumn25) {
                // NewRow returns a PatientsRow through NewRowFromBuilder. It is detached until
                // added.
                PatientsRow rowPatientsRow = ((PatientsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PatName,
                        DataColumn1,
                        DataColumn2,
                        DataColumn3,
                        DataColumn4,
                        DataColumn5,
                        DataColumn6,
                        DataColumn7,
                        DataColumn8,
                        DataColumn9,
                        DataColumn10,
                        DataColumn11,
                        DataColumn12,
                        DataColumn13,
                        DataColumn14,
                        DataColumn15,
                        DataColumn16,
                        DataColumn17,
                        DataColumn18,
                        DataColumn19,
                        DataColumn20,
                        DataColumn21,
                        DataColumn22,
                        DataColumn23,
                        DataColumn24,
                        DataColumn25};
                // Positional assignment: the array must keep the table's column order, which the
                // parameter list mirrors.
                rowPatientsRow.ItemArray = columnValuesArray;
                // Attaching raises RowChanging and RowChanged with action Add.
                this.Rows.Add(rowPatientsRow);
                return rowPatientsRow;
            }
            
            /// <summary>
            /// Schema-only copy. InitVars rebinds the clone's 26 fields to its own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PatientsDataTable cln = ((PatientsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base cloning produce a PatientsDataTable instead of a plain table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PatientsDataTable();
            }
            
            /// <summary>
            /// Rebinds the 26 column fields by name. A missing name leaves its field null, and the
            /// matching row property then throws when used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPatName = base.Columns["PatName"];
                this.columnDataColumn1 = base.Columns["DataColumn1"];
                this.columnDataColumn2 = base.Columns["DataColumn2"];
                this.columnDataColumn3 = base.Columns["DataColumn3"];
                this.columnDataColumn4 = base.Columns["DataColumn4"];
                this.columnDataColumn5 = base.Columns["DataColumn5"];
                this.columnDataColumn6 = base.Columns["DataColumn6"];
                this.columnDataColumn7 = base.Columns["DataColumn7"];
                this.columnDataColumn8 = base.Columns["DataColumn8"];
                this.columnDataColumn9 = base.Columns["DataColumn9"];
                this.columnDataColumn10 = base.Columns["DataColumn10"];
                this.columnDataColumn11 = base.Columns["DataColumn11"];
                this.columnDataColumn12 = base.Columns["DataColumn12"];
                this.columnDataColumn13 = base.Columns["DataColumn13"];
                this.columnDataColumn14 = base.Columns["DataColumn14"];
                this.columnDataColumn15 = base.Columns["DataColumn15"];
                this.columnDataColumn16 = base.Columns["DataColumn16"];
                this.columnDataColumn17 = base.Columns["DataColumn17"];
                this.columnDataColumn18 = base.Columns["DataColumn18"];
                this.columnDataColumn19 = base.Columns["DataColumn19"];
                this.columnDataColumn20 = base.Columns["DataColumn20"];
                this.columnDataColumn21 = base.Columns["DataColumn21"];
                this.columnDataColumn22 = base.Columns["DataColumn22"];
                this.columnDataColumn23 = base.Columns["DataColumn23"];
                this.columnDataColumn24 = base.Columns["DataColumn24"];
                this.columnDataColumn25 = base.Columns["DataColumn25"];
            }
            
            /// <summary>
            /// Adds PatName first, then DataColumn1–DataColumn25, all string elements with no
            /// expression. This order fixes the ordinals AddPatientsRow relies on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPatName = new global::System.Data.DataColumn("PatName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatName);
                this.columnDataColumn1 = new global::System.Data.DataColumn("DataColumn1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn1);
                this.columnDataColumn2 = new global::System.Data.DataColumn("DataColumn2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn2);
                this.columnDataColumn3 = new global::System.Data.DataColumn("DataColumn3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn3);
                this.columnDataColumn4 = new global::System.Data.DataColumn("DataColumn4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn4);
                this.columnDataColumn5 = new global::System.Data.DataColumn("DataColumn5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn5);
                this.columnDataColumn6 = new global::System.Data.DataColumn("DataColumn6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn6);
                this.columnDataColumn7 = new global::System.Data.DataColumn("DataColumn7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn7);
                this.columnDataColumn8 = new global::System.Data.DataColumn("DataColumn8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn8);
                this.columnDataColumn9 = new global::System.Data.DataColumn("DataColumn9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn9);
                this.columnDataColumn10 = new global::System.Data.DataColumn("DataColumn10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn10);
                this.columnDataColumn11 = new global::System.Data.DataColumn("DataColumn11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn11);
                this.columnDataColumn12 = new global::System.Data.DataColumn("DataColumn12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn12);
                this.columnDataColumn13 = new global::System.Data.DataColumn("DataColumn13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn13);
                this.columnDataColumn14 = new global::System.Data.DataColumn("DataColumn14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn14);
                this.columnDataColumn15 = new global::System.Data.DataColumn("DataColumn15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn15);
                this.columnDataColumn16 = new global::System.Data.DataColumn("DataColumn16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn16);
                this.columnDataColumn17 = new global::System.Data.DataColumn("DataColumn17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn17);
                this.columnDataColumn18 = new global::System.Data.DataColumn("DataColumn18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn18);
                this.columnDataColumn19 = new global::System.Data.DataColumn("DataColumn19", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn19);
                this.columnDataColumn20 = new global::System.Data.DataColumn("DataColumn20", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn20);
                this.columnDataColumn21 = new global::System.Data.DataColumn("DataColumn21", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn21);
                this.columnDataColumn22 = new global::System.Data.DataColumn("DataColumn22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn22);
                this.columnDataColumn23 = new global::System.Data.DataColumn("DataColumn23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn23);
                this.columnDataColumn24 = new global::System.Data.DataColumn("DataColumn24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn24);
                this.columnDataColumn25 = new global::System.Data.DataColumn("DataColumn25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataColumn25);
            }
            
            /// <summary>
            /// Returns a detached PatientsRow with every cell DBNull. Fill it and attach it with
            /// AddPatientsRow(row).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PatientsRow NewPatientsRow() {
                return ((PatientsRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Factory behind NewRow, which guarantees every row of this table is a PatientsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PatientsRow(builder);
            }
            
            /// <summary>
            /// Reports PatientsRow as the row type this table produces.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PatientsRow);
            }
            
            /// <summary>
            /// Calls the base first, so untyped handlers run before the typed event. No event
            /// arguments are built when nothing is subscribed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PatientsRowChanged != null)) {
                    this.PatientsRowChanged(this, new PatientsRowChangeEvent(((PatientsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change commits. An exception thrown by a handler propagates to the
            /// code that made the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PatientsRowChanging != null)) {
                    this.PatientsRowChanging(this, new PatientsRowChangeEvent(((PatientsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row is marked Deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PatientsRowDeleted != null)) {
                    this.PatientsRowDeleted(this, new PatientsRowChangeEvent(((PatientsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a row is marked Deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PatientsRowDeleting != null)) {
                    this.PatientsRowDeleting(this, new PatientsRowChangeEvent(((PatientsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row immediately, leaving no Deleted row for change tracking.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePatientsRow(PatientsRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Same schema provider shape as in ColumnsDataTable, with the type name fixed to
            /// PatientsDataTable. It describes an inline schema followed by one diffgram element
            /// and registers the DataSet schema with xs unless a match is already present.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PatientSummaryDataSet ds = new PatientSummaryDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                // Zero to unbounded XML Schema elements, processed laxly; decimal.MaxValue stands
                // for unbounded in XmlSchemaParticle.
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                // Exactly one diffgram element, processed laxly.
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "PatientsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // Same byte comparison as GetTypedDataSetSchema. Reaching the end of s1 returns
                // early and leaves xs unchanged.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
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
                // No matching schema was present, so the DataSet schema is registered.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        /// Typed table named MainData with one nullable string column, ReportDate. The date is
        /// stored and returned as text and never parsed here, and the table does not restrict
        /// itself to a single row.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MainDataDataTable : global::System.Data.TypedTableBase<MainDataRow> {
            /// <summary>
            /// The only column, ReportDate, at ordinal 0.
            /// </summary>
            private global::System.Data.DataColumn columnReportDate;

            /// <summary>
            /// Builds the table with its single column. The name must stay MainData for the
            /// DataSet's InitVars lookup.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainDataDataTable() {
                this.TableName = "MainData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies only metadata from a schema-parsed table, applying case sensitivity, locale
            /// and namespace where they differ from the source's DataSet. The ReportDate column
            /// arrives through the caller's Merge.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MainDataDataTable(global::System.Data.DataTable table) {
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
            /// Deserializes the table on its own and rebinds the ReportDate field by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected MainDataDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// ReportDate column, or null if InitVars found no column of that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReportDateColumn {
                get {
                    return this.columnReportDate;
                }
            }
            
            /// <summary>
            /// Includes rows marked Deleted but not yet accepted, so it can be 1 after the only row
            /// has been deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at that position. Index 0 throws on an empty table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainDataRow this[int index] {
                get {
                    return ((MainDataRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed row events raised after the base events, with the row cast to MainDataRow.
            /// </summary>
            public event MainDataRowChangeEventHandler MainDataRowChanging;
            
            public event MainDataRowChangeEventHandler MainDataRowChanged;
            
            public event MainDataRowChangeEventHandler MainDataRowDeleting;
            
            public event MainDataRowChangeEventHandler MainDataRowDeleted;
            
            /// <summary>
            /// Attaches a row made by NewMainDataRow; Rows.Add throws if the row is already in a
            /// table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMainDataRow(MainDataRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates and adds a row holding the given date text. Each call adds another row,
            /// since nothing checks for an existing one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainDataRow AddMainDataRow(string ReportDate) {
                MainDataRow rowMainDataRow = ((MainDataRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ReportDate};
                // A one-element array matching the table's single column.
                rowMainDataRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMainDataRow);
                return rowMainDataRow;
            }
            
            /// <summary>
            /// Schema-only copy. InitVars points the clone's ReportDate field at its own column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MainDataDataTable cln = ((MainDataDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base cloning create a MainDataDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MainDataDataTable();
            }
            
            /// <summary>
            /// Rebinds the single column field by name; it becomes null if ReportDate is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnReportDate = base.Columns["ReportDate"];
            }
            
            /// <summary>
            /// Creates ReportDate as a string element with no expression, the table's only column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnReportDate = new global::System.Data.DataColumn("ReportDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportDate);
            }
            
            /// <summary>
            /// Returns a detached row whose ReportDate is DBNull until set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainDataRow NewMainDataRow() {
                return ((MainDataRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Factory behind NewRow, so every row here is a MainDataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MainDataRow(builder);
            }
            
            /// <summary>
            /// Reports MainDataRow as this table's row type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MainDataRow);
            }
            
            /// <summary>
            /// Base handlers first, then the typed event if anyone subscribed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MainDataRowChanged != null)) {
                    this.MainDataRowChanged(this, new MainDataRowChangeEvent(((MainDataRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change commits; a handler's exception propagates to the caller
            /// making the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MainDataRowChanging != null)) {
                    this.MainDataRowChanging(this, new MainDataRowChangeEvent(((MainDataRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after the row is marked Deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MainDataRowDeleted != null)) {
                    this.MainDataRowDeleted(this, new MainDataRowChangeEvent(((MainDataRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the row is marked Deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MainDataRowDeleting != null)) {
                    this.MainDataRowDeleting(this, new MainDataRowChangeEvent(((MainDataRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row immediately; no Deleted state is left behind.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveMainDataRow(MainDataRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Same schema provider shape as the other tables, with the type name fixed to
            /// MainDataDataTable. It registers the DataSet schema with xs unless a match is already
            /// present.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PatientSummaryDataSet ds = new PatientSummaryDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                // Zero to unbounded XML Schema elements, processed laxly.
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                // Exactly one diffgram element, processed laxly.
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "MainDataDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // Same byte comparison as the DataSet-level provider; a match returns the type
                // without adding to xs.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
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
                // No matching schema was present, so the DataSet schema is registered.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        /// Row of the Columns table with a string property per column. Getters cast the stored
        /// value to string; DBNull fails that cast and is rethrown as StrongTypingException naming
        /// the column, so check the Is…Null method first. Setters write through the row indexer,
        /// which raises the table's change events when the row is attached.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ColumnsRow : global::System.Data.DataRow {
            /// <summary>
            /// Owning table, captured once so every accessor reaches the cached column objects
            /// without a name lookup.
            /// </summary>
            private ColumnsDataTable tableColumns;

            /// <summary>
            /// Reached only through NewRowFromBuilder. The builder has already set Table, so the
            /// cast to ColumnsDataTable holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ColumnsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableColumns = ((ColumnsDataTable)(this.Table));
            }
            
            /// <summary>
            /// Column1 value at ordinal 0. Reading it while DBNull throws StrongTypingException;
            /// assigning a string replaces it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column1 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The column holds only strings, so the cast fails only on DBNull, which
                        // is what the message reports.
                        throw new global::System.Data.StrongTypingException("The value for column \'Column1\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column1Column] = value;
                }
            }
            
            /// <summary>
            /// Column2 value at ordinal 1; it has the same DBNull rule as Column1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column2 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column2\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column2Column] = value;
                }
            }
            
            /// <summary>
            /// Column3 value at ordinal 2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column3 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column3\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column3Column] = value;
                }
            }
            
            /// <summary>
            /// Column4 value at ordinal 3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column4 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column4\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column4Column] = value;
                }
            }
            
            /// <summary>
            /// Column5 value at ordinal 4.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column5 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column5\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column5Column] = value;
                }
            }
            
            /// <summary>
            /// Column6 value at ordinal 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column6 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column6\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column6Column] = value;
                }
            }
            
            /// <summary>
            /// Column7 value at ordinal 6.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column7 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column7\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column7Column] = value;
                }
            }
            
            /// <summary>
            /// Column8 value at ordinal 7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column8 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column8\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column8Column] = value;
                }
            }
            
            /// <summary>
            /// Column9 value at ordinal 8.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column9 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column9\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column9Column] = value;
                }
            }
            
            /// <summary>
            /// Column10 value at ordinal 9.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column10 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column10\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column10Column] = value;
                }
            }
            
            /// <summary>
            /// Column11 value at ordinal 10.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column11 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column11\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column11Column] = value;
                }
            }
            
            /// <summary>
            /// Column12 value at ordinal 11.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column12 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column12\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column12Column] = value;
                }
            }
            
            /// <summary>
            /// Column13 value at ordinal 12.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column13 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column13\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column13Column] = value;
                }
            }
            
            /// <summary>
            /// Column14 value at ordinal 13.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column14 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column14\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column14Column] = value;
                }
            }
            
            /// <summary>
            /// Column15 value at ordinal 14.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column15 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column15\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column15Column] = value;
                }
            }
            
            /// <summary>
            /// Column16 value at ordinal 15.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column16 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column16\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column16Column] = value;
                }
            }
            
            /// <summary>
            /// Column17 value at ordinal 16.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column17 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column17Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column17\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column17Column] = value;
                }
            }
            
            /// <summary>
            /// Column18 value at ordinal 17.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column18 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column18Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column18\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column18Column] = value;
                }
            }
            
            /// <summary>
            /// Column19 value at ordinal 18.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column19 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column19Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column19\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column19Column] = value;
                }
            }
            
            /// <summary>
            /// Column20 value at ordinal 19.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column20 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column20Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column20\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column20Column] = value;
                }
            }
            
            /// <summary>
            /// Column21 value at ordinal 20.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column21 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column21Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column21\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column21Column] = value;
                }
            }
            
            /// <summary>
            /// Column22 value at ordinal 21.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column22 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column22\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column22Column] = value;
                }
            }
            
            /// <summary>
            /// Column23 value at ordinal 22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column23 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column23\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column23Column] = value;
                }
            }
            
            /// <summary>
            /// Column24 value at ordinal 23, the last before the Type block.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column24 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column24\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column24Column] = value;
                }
            }
            
            /// <summary>
            /// Type1 value at ordinal 24. Reading it while DBNull throws StrongTypingException,
            /// just as the Column properties do.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type1 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type1\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type1Column] = value;
                }
            }
            
            /// <summary>
            /// Type2 value at ordinal 25.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type2 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type2\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type2Column] = value;
                }
            }
            
            /// <summary>
            /// Type3 value at ordinal 26.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type3 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type3\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type3Column] = value;
                }
            }
            
            /// <summary>
            /// Type4 value at ordinal 27.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type4 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type4\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type4Column] = value;
                }
            }
            
            /// <summary>
            /// Type5 value at ordinal 28.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type5 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type5\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type5Column] = value;
                }
            }
            
            /// <summary>
            /// Type6 value at ordinal 29.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type6 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type6\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type6Column] = value;
                }
            }
            
            /// <summary>
            /// Type7 value at ordinal 30.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type7 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type7\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type7Column] = value;
                }
            }
            
            /// <summary>
            /// Type8 value at ordinal 31.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type8 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type8\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type8Column] = value;
                }
            }
            
            /// <summary>
            /// Type9 value at ordinal 32.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type9 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type9\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type9Column] = value;
                }
            }
            
            /// <summary>
            /// Type10 value at ordinal 33.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type10 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type10\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type10Column] = value;
                }
            }
            
            /// <summary>
            /// Type11 value at ordinal 34.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type11 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type11\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type11Column] = value;
                }
            }
            
            /// <summary>
            /// Type12 value at ordinal 35.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type12 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type12\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type12Column] = value;
                }
            }
            
            /// <summary>
            /// Type13 value at ordinal 36.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type13 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type13\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type13Column] = value;
                }
            }
            
            /// <summary>
            /// Type14 value at ordinal 37.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type14 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type14\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type14Column] = value;
                }
            }
            
            /// <summary>
            /// Type15 value at ordinal 38.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type15 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type15\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type15Column] = value;
                }
            }
            
            /// <summary>
            /// Type16 value at ordinal 39.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type16 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type16\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type16Column] = value;
                }
            }
            
            /// <summary>
            /// Type17 value at ordinal 40.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type17 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type17Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type17\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type17Column] = value;
                }
            }
            
            /// <summary>
            /// Type18 value at ordinal 41.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type18 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type18Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type18\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type18Column] = value;
                }
            }
            
            /// <summary>
            /// Type19 value at ordinal 42.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type19 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type19Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type19\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type19Column] = value;
                }
            }
            
            /// <summary>
            /// Type20 value at ordinal 43.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type20 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type20Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type20\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type20Column] = value;
                }
            }
            
            /// <summary>
            /// Type21 value at ordinal 44.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type21 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type21Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type21\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type21Column] = value;
                }
            }
            
            /// <summary>
            /// Type22 value at ordinal 45.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type22 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type22\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type22Column] = value;
                }
            }
            
            /// <summary>
            /// Type23 value at ordinal 46.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type23 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type23\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type23Column] = value;
                }
            }
            
            /// <summary>
            /// Type24 value at ordinal 47.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type24 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type24\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type24Column] = value;
                }
            }
            
            /// <summary>
            /// Column25 value at ordinal 48, placed after Type24 in the column order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Column25 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Column25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Column25\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Column25Column] = value;
                }
            }
            
            /// <summary>
            /// Type25 value at ordinal 49, the last column of the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type25 {
                get {
                    try {
                        return ((string)(this[this.tableColumns.Type25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type25\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.Type25Column] = value;
                }
            }
            
            /// <summary>
            /// True while Column1 holds DBNull, which is the state of every cell in a fresh
            /// NewColumnsRow. Call it before reading Column1 to avoid the StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn1Null() {
                return this.IsNull(this.tableColumns.Column1Column);
            }
            
            /// <summary>
            /// After this, the Column1 getter throws until a string is assigned again. The write
            /// raises the change events like any other setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn1Null() {
                this[this.tableColumns.Column1Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column2 at ordinal 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn2Null() {
                return this.IsNull(this.tableColumns.Column2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn2Null() {
                this[this.tableColumns.Column2Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn3Null() {
                return this.IsNull(this.tableColumns.Column3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn3Null() {
                this[this.tableColumns.Column3Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column4.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn4Null() {
                return this.IsNull(this.tableColumns.Column4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn4Null() {
                this[this.tableColumns.Column4Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn5Null() {
                return this.IsNull(this.tableColumns.Column5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn5Null() {
                this[this.tableColumns.Column5Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column6.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn6Null() {
                return this.IsNull(this.tableColumns.Column6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn6Null() {
                this[this.tableColumns.Column6Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn7Null() {
                return this.IsNull(this.tableColumns.Column7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn7Null() {
                this[this.tableColumns.Column7Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column8.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn8Null() {
                return this.IsNull(this.tableColumns.Column8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn8Null() {
                this[this.tableColumns.Column8Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column9.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn9Null() {
                return this.IsNull(this.tableColumns.Column9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn9Null() {
                this[this.tableColumns.Column9Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column10.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn10Null() {
                return this.IsNull(this.tableColumns.Column10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn10Null() {
                this[this.tableColumns.Column10Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column11.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn11Null() {
                return this.IsNull(this.tableColumns.Column11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn11Null() {
                this[this.tableColumns.Column11Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column12.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn12Null() {
                return this.IsNull(this.tableColumns.Column12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn12Null() {
                this[this.tableColumns.Column12Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column13.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn13Null() {
                return this.IsNull(this.tableColumns.Column13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn13Null() {
                this[this.tableColumns.Column13Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column14.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn14Null() {
                return this.IsNull(this.tableColumns.Column14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn14Null() {
                this[this.tableColumns.Column14Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column15.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn15Null() {
                return this.IsNull(this.tableColumns.Column15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn15Null() {
                this[this.tableColumns.Column15Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column16.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn16Null() {
                return this.IsNull(this.tableColumns.Column16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn16Null() {
                this[this.tableColumns.Column16Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column17.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn17Null() {
                return this.IsNull(this.tableColumns.Column17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn17Null() {
                this[this.tableColumns.Column17Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column18.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn18Null() {
                return this.IsNull(this.tableColumns.Column18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn18Null() {
                this[this.tableColumns.Column18Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column19.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn19Null() {
                return this.IsNull(this.tableColumns.Column19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn19Null() {
                this[this.tableColumns.Column19Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column20.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn20Null() {
                return this.IsNull(this.tableColumns.Column20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn20Null() {
                this[this.tableColumns.Column20Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column21.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn21Null() {
                return this.IsNull(this.tableColumns.Column21Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn21Null() {
                this[this.tableColumns.Column21Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn22Null() {
                return this.IsNull(this.tableColumns.Column22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn22Null() {
                this[this.tableColumns.Column22Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column23.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn23Null() {
                return this.IsNull(this.tableColumns.Column23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn23Null() {
                this[this.tableColumns.Column23Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column24.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn24Null() {
                return this.IsNull(this.tableColumns.Column24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn24Null() {
                this[this.tableColumns.Column24Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type1 at ordinal 24; true for any Type cell never assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType1Null() {
                return this.IsNull(this.tableColumns.Type1Column);
            }
            
            /// <summary>
            /// Makes the Type1 getter throw until a string is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType1Null() {
                this[this.tableColumns.Type1Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType2Null() {
                return this.IsNull(this.tableColumns.Type2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType2Null() {
                this[this.tableColumns.Type2Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType3Null() {
                return this.IsNull(this.tableColumns.Type3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType3Null() {
                this[this.tableColumns.Type3Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type4.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType4Null() {
                return this.IsNull(this.tableColumns.Type4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType4Null() {
                this[this.tableColumns.Type4Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType5Null() {
                return this.IsNull(this.tableColumns.Type5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType5Null() {
                this[this.tableColumns.Type5Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type6.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType6Null() {
                return this.IsNull(this.tableColumns.Type6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType6Null() {
                this[this.tableColumns.Type6Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType7Null() {
                return this.IsNull(this.tableColumns.Type7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType7Null() {
                this[this.tableColumns.Type7Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type8.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType8Null() {
                return this.IsNull(this.tableColumns.Type8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType8Null() {
                this[this.tableColumns.Type8Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type9.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType9Null() {
                return this.IsNull(this.tableColumns.Type9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType9Null() {
                this[this.tableColumns.Type9Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type10.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType10Null() {
                return this.IsNull(this.tableColumns.Type10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType10Null() {
                this[this.tableColumns.Type10Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type11.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType11Null() {
                return this.IsNull(this.tableColumns.Type11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType11Null() {
                this[this.tableColumns.Type11Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type12.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType12Null() {
                return this.IsNull(this.tableColumns.Type12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType12Null() {
                this[this.tableColumns.Type12Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type13.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType13Null() {
                return this.IsNull(this.tableColumns.Type13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType13Null() {
                this[this.tableColumns.Type13Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type14.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType14Null() {
                return this.IsNull(this.tableColumns.Type14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType14Null() {
                this[this.tableColumns.Type14Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type15.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType15Null() {
                return this.IsNull(this.tableColumns.Type15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType15Null() {
                this[this.tableColumns.Type15Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type16.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType16Null() {
                return this.IsNull(this.tableColumns.Type16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType16Null() {
                this[this.tableColumns.Type16Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type17.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType17Null() {
                return this.IsNull(this.tableColumns.Type17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType17Null() {
                this[this.tableColumns.Type17Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type18.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType18Null() {
                return this.IsNull(this.tableColumns.Type18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType18Null() {
                this[this.tableColumns.Type18Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type19.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType19Null() {
                return this.IsNull(this.tableColumns.Type19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType19Null() {
                this[this.tableColumns.Type19Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type20.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType20Null() {
                return this.IsNull(this.tableColumns.Type20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType20Null() {
                this[this.tableColumns.Type20Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type21.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType21Null() {
                return this.IsNull(this.tableColumns.Type21Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType21Null() {
                this[this.tableColumns.Type21Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType22Null() {
                return this.IsNull(this.tableColumns.Type22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType22Null() {
                this[this.tableColumns.Type22Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type23.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType23Null() {
                return this.IsNull(this.tableColumns.Type23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType23Null() {
                this[this.tableColumns.Type23Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type24.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType24Null() {
                return this.IsNull(this.tableColumns.Type24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType24Null() {
                this[this.tableColumns.Type24Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Column25 at ordinal 48.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumn25Null() {
                return this.IsNull(this.tableColumns.Column25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumn25Null() {
                this[this.tableColumns.Column25Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for Type25 at ordinal 49, the table's last column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType25Null() {
                return this.IsNull(this.tableColumns.Type25Column);
            }
            
            /// <summary>
            /// Makes the Type25 getter throw until a string is set again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType25Null() {
                this[this.tableColumns.Type25Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        /// Row of the Patients table. PatName and DataColumn1–DataColumn25 are string properties
        /// whose getters rethrow a failed cast from DBNull as StrongTypingException, and whose
        /// setters write through the indexer and raise change events on an attached row.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PatientsRow : global::System.Data.DataRow {
            /// <summary>
            /// Owning table, captured at construction for column lookups.
            /// </summary>
            private PatientsDataTable tablePatients;
            
            /// <summary>
            /// Reached only through NewRowFromBuilder. The builder has already set Table, so the
            /// cast to PatientsDataTable holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PatientsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePatients = ((PatientsDataTable)(this.Table));
            }
            
            /// <summary>
            /// PatName at ordinal 0. Reading it while DBNull throws, so a row added with a null or
            /// never-set name needs IsPatNameNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PatName {
                get {
                    try {
                        return ((string)(this[this.tablePatients.PatNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // A string column fails this cast only on DBNull, which the message names.
                        throw new global::System.Data.StrongTypingException("The value for column \'PatName\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.PatNameColumn] = value;
                }
            }
            
            /// <summary>
            /// DataColumn1 at ordinal 1; it has the same DBNull rule as PatName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn1 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn1\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn1Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn2 at ordinal 2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn2 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn2\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn2Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn3 at ordinal 3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn3 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn3\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn3Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn4 at ordinal 4.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn4 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn4\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn4Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn5 at ordinal 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn5 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn5\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn5Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn6 at ordinal 6.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn6 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn6\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn6Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn7 at ordinal 7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn7 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn7\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn7Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn8 at ordinal 8.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn8 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn8\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn8Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn9 at ordinal 9.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn9 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn9\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn9Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn10 at ordinal 10.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn10 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn10\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn10Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn11 at ordinal 11.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn11 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn11\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn11Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn12 at ordinal 12.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn12 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn12\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn12Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn13 at ordinal 13.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn13 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn13\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn13Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn14 at ordinal 14.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn14 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn14\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn14Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn15 at ordinal 15.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn15 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn15\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn15Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn16 at ordinal 16.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn16 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn16\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn16Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn17 at ordinal 17.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn17 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn17Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn17\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn17Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn18 at ordinal 18.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn18 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn18Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn18\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn18Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn19 at ordinal 19.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn19 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn19Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn19\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn19Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn20 at ordinal 20.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn20 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn20Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn20\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn20Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn21 at ordinal 21.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn21 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn21Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn21\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn21Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn22 at ordinal 22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn22 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn22\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn22Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn23 at ordinal 23.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn23 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn23\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn23Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn24 at ordinal 24.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn24 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn24\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn24Column] = value;
                }
            }
            
            /// <summary>
            /// DataColumn25 at ordinal 25, the last column of the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataColumn25 {
                get {
                    try {
                        return ((string)(this[this.tablePatients.DataColumn25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataColumn25\' in table \'Patients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePatients.DataColumn25Column] = value;
                }
            }
            
            /// <summary>
            /// True while PatName holds DBNull, as it does in a fresh NewPatientsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPatNameNull() {
                return this.IsNull(this.tablePatients.PatNameColumn);
            }
            
            /// <summary>
            /// Clears PatName so its getter throws until a name is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPatNameNull() {
                this[this.tablePatients.PatNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn1Null() {
                return this.IsNull(this.tablePatients.DataColumn1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn1Null() {
                this[this.tablePatients.DataColumn1Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn2Null() {
                return this.IsNull(this.tablePatients.DataColumn2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn2Null() {
                this[this.tablePatients.DataColumn2Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn3Null() {
                return this.IsNull(this.tablePatients.DataColumn3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn3Null() {
                this[this.tablePatients.DataColumn3Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn4.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn4Null() {
                return this.IsNull(this.tablePatients.DataColumn4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn4Null() {
                this[this.tablePatients.DataColumn4Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn5Null() {
                return this.IsNull(this.tablePatients.DataColumn5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn5Null() {
                this[this.tablePatients.DataColumn5Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn6.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn6Null() {
                return this.IsNull(this.tablePatients.DataColumn6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn6Null() {
                this[this.tablePatients.DataColumn6Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn7Null() {
                return this.IsNull(this.tablePatients.DataColumn7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn7Null() {
                this[this.tablePatients.DataColumn7Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn8.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn8Null() {
                return this.IsNull(this.tablePatients.DataColumn8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn8Null() {
                this[this.tablePatients.DataColumn8Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn9.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn9Null() {
                return this.IsNull(this.tablePatients.DataColumn9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn9Null() {
                this[this.tablePatients.DataColumn9Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn10.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn10Null() {
                return this.IsNull(this.tablePatients.DataColumn10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn10Null() {
                this[this.tablePatients.DataColumn10Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn11.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn11Null() {
                return this.IsNull(this.tablePatients.DataColumn11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn11Null() {
                this[this.tablePatients.DataColumn11Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn12.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn12Null() {
                return this.IsNull(this.tablePatients.DataColumn12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn12Null() {
                this[this.tablePatients.DataColumn12Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn13.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn13Null() {
                return this.IsNull(this.tablePatients.DataColumn13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn13Null() {
                this[this.tablePatients.DataColumn13Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn14.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn14Null() {
                return this.IsNull(this.tablePatients.DataColumn14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn14Null() {
                this[this.tablePatients.DataColumn14Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn15.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn15Null() {
                return this.IsNull(this.tablePatients.DataColumn15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn15Null() {
                this[this.tablePatients.DataColumn15Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn16.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn16Null() {
                return this.IsNull(this.tablePatients.DataColumn16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn16Null() {
                this[this.tablePatients.DataColumn16Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn17.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn17Null() {
                return this.IsNull(this.tablePatients.DataColumn17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn17Null() {
                this[this.tablePatients.DataColumn17Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn18.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn18Null() {
                return this.IsNull(this.tablePatients.DataColumn18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn18Null() {
                this[this.tablePatients.DataColumn18Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn19.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn19Null() {
                return this.IsNull(this.tablePatients.DataColumn19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn19Null() {
                this[this.tablePatients.DataColumn19Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn20.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn20Null() {
                return this.IsNull(this.tablePatients.DataColumn20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn20Null() {
                this[this.tablePatients.DataColumn20Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn21.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn21Null() {
                return this.IsNull(this.tablePatients.DataColumn21Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn21Null() {
                this[this.tablePatients.DataColumn21Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn22Null() {
                return this.IsNull(this.tablePatients.DataColumn22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn22Null() {
                this[this.tablePatients.DataColumn22Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn23.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn23Null() {
                return this.IsNull(this.tablePatients.DataColumn23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn23Null() {
                this[this.tablePatients.DataColumn23Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn24.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn24Null() {
                return this.IsNull(this.tablePatients.DataColumn24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn24Null() {
                this[this.tablePatients.DataColumn24Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull check for DataColumn25.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataColumn25Null() {
                return this.IsNull(this.tablePatients.DataColumn25Column);
            }
            
            /// <summary>
            /// Clears DataColumn25 so its getter throws until a string is set again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataColumn25Null() {
                this[this.tablePatients.DataColumn25Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        /// Row of the MainData table with the single ReportDate string property. It uses the same
        /// DBNull-to-StrongTypingException rule as the other row classes.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MainDataRow : global::System.Data.DataRow {
            private MainDataDataTable tableMainData;
            
            /// <summary>
            /// Reached only through NewRowFromBuilder, so Table is already a MainDataDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MainDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMainData = ((MainDataDataTable)(this.Table));
            }
            
            /// <summary>
            /// ReportDate text exactly as stored, with no date parsing. Reading it while DBNull
            /// throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReportDate {
                get {
                    try {
                        return ((string)(this[this.tableMainData.ReportDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReportDate\' in table \'MainData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMainData.ReportDateColumn] = value;
                }
            }
            
            /// <summary>
            /// True while ReportDate holds DBNull, as in a fresh NewMainDataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReportDateNull() {
                return this.IsNull(this.tableMainData.ReportDateColumn);
            }
            
            /// <summary>
            /// Clears ReportDate so its getter throws until text is assigned again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReportDateNull() {
                this[this.tableMainData.ReportDateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        /// Event arguments for the Columns row events. They capture the row and the action at the
        /// moment the table override raises the event, and neither value changes afterwards.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ColumnsRowChangeEvent : global::System.EventArgs {
            private ColumnsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ColumnsRowChangeEvent(ColumnsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The affected row, already typed. During the deleted event it is the row that was
            /// marked Deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ColumnsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// What happened to the row, such as Add, Change or Delete, passed through from the
            /// base event.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Event arguments for the Patients row events, holding the typed row and the action as
        /// passed in.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PatientsRowChangeEvent : global::System.EventArgs {
            private PatientsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PatientsRowChangeEvent(PatientsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The affected PatientsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PatientsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The action passed through from the base event.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Event arguments for the MainData row events, holding the typed row and the action as
        /// passed in.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MainDataRowChangeEvent : global::System.EventArgs {
            private MainDataRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainDataRowChangeEvent(MainDataRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The affected MainDataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainDataRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The action passed through from the base event.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Handler signature for the four Columns row events; the sender is the ColumnsDataTable
        /// raising them.
        /// </summary>
        public delegate void ColumnsRowChangeEventHandler(object sender, ColumnsRowChangeEvent e);
        
        /// <summary>
        /// Handler signature for the four MainData row events; the sender is the MainDataDataTable.
        /// </summary>
        public delegate void MainDataRowChangeEventHandler(object sender, MainDataRowChangeEvent e);
        
        /// <summary>
        /// Handler signature for the four Patients row events; the sender is the PatientsDataTable.
        /// </summary>
        public delegate void PatientsRowChangeEventHandler(object sender, PatientsRowChangeEvent e);
    }
}
