using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Rensaren
{
    /// <summary>
    /// Typed dataset holding the sampled history of memory, CPU,
    /// response time and bandwidth values.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [XmlSchemaProvider("GetTypedDataSetSchema")]
    [XmlRoot("History")]
    [HelpKeyword("vs.data.DataSet")]
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class History : DataSet
    {
        private MemoryTableDataTable tableMemoryTable;
        private CPUTableDataTable tableCPUTable;
        private ResponseTimeTableDataTable tableResponseTimeTable;
        private BandwidthInTableDataTable tableBandwidthInTable;
        private BandwidthOutTableDataTable tableBandwidthOutTable;

        private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;

        [DebuggerNonUserCode]
        public History()
        {
            this.BeginInit();
            this.InitClass();
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [DebuggerNonUserCode]
        protected History(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            if (this.IsBinarySerialized(info, context))
            {
                this.InitVars(false);
                CollectionChangeEventHandler binaryHandler = new CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += binaryHandler;
                this.Relations.CollectionChanged += binaryHandler;
                return;
            }

            string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
            if (this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)
            {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
                if (ds.Tables["MemoryTable"] != null)
                {
                    base.Tables.Add(new MemoryTableDataTable(ds.Tables["MemoryTable"]));
                }
                if (ds.Tables["CPUTable"] != null)
                {
                    base.Tables.Add(new CPUTableDataTable(ds.Tables["CPUTable"]));
                }
                if (ds.Tables["ResponseTimeTable"] != null)
                {
                    base.Tables.Add(new ResponseTimeTableDataTable(ds.Tables["ResponseTimeTable"]));
                }
                if (ds.Tables["BandwidthInTable"] != null)
                {
                    base.Tables.Add(new BandwidthInTableDataTable(ds.Tables["BandwidthInTable"]));
                }
                if (ds.Tables["BandwidthOutTable"] != null)
                {
                    base.Tables.Add(new BandwidthOutTableDataTable(ds.Tables["BandwidthOutTable"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MemoryTableDataTable MemoryTable
        {
            get { return this.tableMemoryTable; }
        }

        [DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CPUTableDataTable CPUTable
        {
            get { return this.tableCPUTable; }
        }

        [DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ResponseTimeTableDataTable ResponseTimeTable
        {
            get { return this.tableResponseTimeTable; }
        }

        [DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BandwidthInTableDataTable BandwidthInTable
        {
            get { return this.tableBandwidthInTable; }
        }

        [DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BandwidthOutTableDataTable BandwidthOutTable
        {
            get { return this.tableBandwidthOutTable; }
        }

        [DebuggerNonUserCode]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode
        {
            get { return this._schemaSerializationMode; }
            set { this._schemaSerializationMode = value; }
        }

        [DebuggerNonUserCode]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables
        {
            get { return base.Tables; }
        }

        [DebuggerNonUserCode]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations
        {
            get { return base.Relations; }
        }

        [DebuggerNonUserCode]
        protected override void InitializeDerivedDataSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [DebuggerNonUserCode]
        public override DataSet Clone()
        {
            History cln = (History)base.Clone();
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [DebuggerNonUserCode]
        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        [DebuggerNonUserCode]
        protected override bool ShouldSerializeRelations()
        {
            return false;
        }

        [DebuggerNonUserCode]
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            if (this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema)
            {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                if (ds.Tables["MemoryTable"] != null)
                {
                    base.Tables.Add(new MemoryTableDataTable(ds.Tables["MemoryTable"]));
                }
                if (ds.Tables["CPUTable"] != null)
                {
                    base.Tables.Add(new CPUTableDataTable(ds.Tables["CPUTable"]));
                }
                if (ds.Tables["ResponseTimeTable"] != null)
                {
                    base.Tables.Add(new ResponseTimeTableDataTable(ds.Tables["ResponseTimeTable"]));
                }
                if (ds.Tables["BandwidthInTable"] != null)
                {
                    base.Tables.Add(new BandwidthInTableDataTable(ds.Tables["BandwidthInTable"]));
                }
                if (ds.Tables["BandwidthOutTable"] != null)
                {
                    base.Tables.Add(new BandwidthOutTableDataTable(ds.Tables["BandwidthOutTable"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
                return;
            }
            this.ReadXml(reader);
            this.InitVars();
        }

        [DebuggerNonUserCode]
        protected override XmlSchema GetSchemaSerializable()
        {
            MemoryStream stream = new MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }

        [DebuggerNonUserCode]
        internal void InitVars()
        {
            this.InitVars(true);
        }

        [DebuggerNonUserCode]
        internal void InitVars(bool initTable)
        {
            this.tableMemoryTable = (MemoryTableDataTable)base.Tables["MemoryTable"];
            if (initTable && this.tableMemoryTable != null)
            {
                this.tableMemoryTable.InitVars();
            }
            this.tableCPUTable = (CPUTableDataTable)base.Tables["CPUTable"];
            if (initTable && this.tableCPUTable != null)
            {
                this.tableCPUTable.InitVars();
            }
            this.tableResponseTimeTable = (ResponseTimeTableDataTable)base.Tables["ResponseTimeTable"];
            if (initTable && this.tableResponseTimeTable != null)
            {
                this.tableResponseTimeTable.InitVars();
            }
            this.tableBandwidthInTable = (BandwidthInTableDataTable)base.Tables["BandwidthInTable"];
            if (initTable && this.tableBandwidthInTable != null)
            {
                this.tableBandwidthInTable.InitVars();
            }
            this.tableBandwidthOutTable = (BandwidthOutTableDataTable)base.Tables["BandwidthOutTable"];
            if (initTable && this.tableBandwidthOutTable != null)
            {
                this.tableBandwidthOutTable.InitVars();
            }
        }

        [DebuggerNonUserCode]
        private void InitClass()
        {
            this.DataSetName = "History";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/History.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tableMemoryTable = new MemoryTableDataTable();
            base.Tables.Add(this.tableMemoryTable);
            this.tableCPUTable = new CPUTableDataTable();
            base.Tables.Add(this.tableCPUTable);
            this.tableResponseTimeTable = new ResponseTimeTableDataTable();
            base.Tables.Add(this.tableResponseTimeTable);
            this.tableBandwidthInTable = new BandwidthInTableDataTable();
            base.Tables.Add(this.tableBandwidthInTable);
            this.tableBandwidthOutTable = new BandwidthOutTableDataTable();
            base.Tables.Add(this.tableBandwidthOutTable);
        }

        [DebuggerNonUserCode]
        private bool ShouldSerializeMemoryTable()
        {
            return false;
        }

        [DebuggerNonUserCode]
        private bool ShouldSerializeCPUTable()
        {
            return false;
        }

        [DebuggerNonUserCode]
        private bool ShouldSerializeResponseTimeTable()
        {
            return false;
        }

        [DebuggerNonUserCode]
        private bool ShouldSerializeBandwidthInTable()
        {
            return false;
        }

        [DebuggerNonUserCode]
        private bool ShouldSerializeBandwidthOutTable()
        {
            return false;
        }

        [DebuggerNonUserCode]
        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Remove)
            {
                this.InitVars();
            }
        }

        [DebuggerNonUserCode]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs)
        {
            History ds = new History();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }

        public delegate void MemoryTableRowChangeEventHandler(object sender, MemoryTableRowChangeEvent e);

        public delegate void CPUTableRowChangeEventHandler(object sender, CPUTableRowChangeEvent e);

        public delegate void ResponseTimeTableRowChangeEventHandler(object sender, ResponseTimeTableRowChangeEvent e);

        public delegate void BandwidthInTableRowChangeEventHandler(object sender, BandwidthInTableRowChangeEvent e);

        public delegate void BandwidthOutTableRowChangeEventHandler(object sender, BandwidthOutTableRowChangeEvent e);

        /// <summary>
        /// Builds the schema type shared by all tables of this dataset.
        /// </summary>
        private static XmlSchemaComplexType BuildTableSchema(XmlSchemaSet xs, string tableTypeName)
        {
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            History ds = new History();
            xs.Add(ds.GetSchemaSerializable());
            XmlSchemaAny any1 = new XmlSchemaAny();
            any1.Namespace = "http://www.w3.org/2001/XMLSchema";
            any1.MinOccurs = 0m;
            any1.MaxOccurs = decimal.MaxValue;
            any1.ProcessContents = XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(any1);
            XmlSchemaAny any2 = new XmlSchemaAny();
            any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
            any2.MinOccurs = 1m;
            any2.ProcessContents = XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(any2);
            XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
            attribute1.Name = "namespace";
            attribute1.FixedValue = ds.Namespace;
            type.Attributes.Add(attribute1);
            XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
            attribute2.Name = "tableTypeName";
            attribute2.FixedValue = tableTypeName;
            type.Attributes.Add(attribute2);
            type.Particle = sequence;
            return type;
        }

        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MemoryTableDataTable : DataTable, IEnumerable
        {
            private DataColumn columnTime;
            private DataColumn columnValue;

            [DebuggerNonUserCode]
            public MemoryTableDataTable()
            {
                this.TableName = "MemoryTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [DebuggerNonUserCode]
            internal MemoryTableDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCode]
            protected MemoryTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [DebuggerNonUserCode]
            public DataColumn TimeColumn
            {
                get { return this.columnTime; }
            }

            [DebuggerNonUserCode]
            public DataColumn ValueColumn
            {
                get { return this.columnValue; }
            }

            [DebuggerNonUserCode]
            [Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            [DebuggerNonUserCode]
            public MemoryTableRow this[int index]
            {
                get { return (MemoryTableRow)this.Rows[index]; }
            }

            public event MemoryTableRowChangeEventHandler MemoryTableRowChanging;

            public event MemoryTableRowChangeEventHandler MemoryTableRowChanged;

            public event MemoryTableRowChangeEventHandler MemoryTableRowDeleting;

            public event MemoryTableRowChangeEventHandler MemoryTableRowDeleted;

            [DebuggerNonUserCode]
            public void AddMemoryTableRow(MemoryTableRow row)
            {
                this.Rows.Add(row);
            }

            [DebuggerNonUserCode]
            public MemoryTableRow AddMemoryTableRow(DateTime Time, double Value)
            {
                MemoryTableRow rowMemoryTableRow = (MemoryTableRow)this.NewRow();
                rowMemoryTableRow.ItemArray = new object[] { Time, Value };
                this.Rows.Add(rowMemoryTableRow);
                return rowMemoryTableRow;
            }

            [DebuggerNonUserCode]
            public virtual IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode]
            public override DataTable Clone()
            {
                MemoryTableDataTable cln = (MemoryTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCode]
            protected override DataTable CreateInstance()
            {
                return new MemoryTableDataTable();
            }

            [DebuggerNonUserCode]
            internal void InitVars()
            {
                this.columnTime = this.Columns["Time"];
                this.columnValue = this.Columns["Value"];
            }

            [DebuggerNonUserCode]
            private void InitClass()
            {
                this.columnTime = new DataColumn("Time", typeof(DateTime), null, MappingType.Element);
                this.Columns.Add(this.columnTime);
                this.columnValue = new DataColumn("Value", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnValue);
            }

            [DebuggerNonUserCode]
            public MemoryTableRow NewMemoryTableRow()
            {
                return (MemoryTableRow)this.NewRow();
            }

            [DebuggerNonUserCode]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MemoryTableRow(builder);
            }

            [DebuggerNonUserCode]
            protected override Type GetRowType()
            {
                return typeof(MemoryTableRow);
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.MemoryTableRowChanged != null)
                {
                    this.MemoryTableRowChanged(this, new MemoryTableRowChangeEvent((MemoryTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.MemoryTableRowChanging != null)
                {
                    this.MemoryTableRowChanging(this, new MemoryTableRowChangeEvent((MemoryTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.MemoryTableRowDeleted != null)
                {
                    this.MemoryTableRowDeleted(this, new MemoryTableRowChangeEvent((MemoryTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.MemoryTableRowDeleting != null)
                {
                    this.MemoryTableRowDeleting(this, new MemoryTableRowChangeEvent((MemoryTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            public void RemoveMemoryTableRow(MemoryTableRow row)
            {
                this.Rows.Remove(row);
            }

            [DebuggerNonUserCode]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                return BuildTableSchema(xs, "MemoryTableDataTable");
            }
        }

        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CPUTableDataTable : DataTable, IEnumerable
        {
            private DataColumn columnTime;
            private DataColumn columnValue;

            [DebuggerNonUserCode]
            public CPUTableDataTable()
            {
                this.TableName = "CPUTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [DebuggerNonUserCode]
            internal CPUTableDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCode]
            protected CPUTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [DebuggerNonUserCode]
            public DataColumn TimeColumn
            {
                get { return this.columnTime; }
            }

            [DebuggerNonUserCode]
            public DataColumn ValueColumn
            {
                get { return this.columnValue; }
            }

            [DebuggerNonUserCode]
            [Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            [DebuggerNonUserCode]
            public CPUTableRow this[int index]
            {
                get { return (CPUTableRow)this.Rows[index]; }
            }

            public event CPUTableRowChangeEventHandler CPUTableRowChanging;

            public event CPUTableRowChangeEventHandler CPUTableRowChanged;

            public event CPUTableRowChangeEventHandler CPUTableRowDeleting;

            public event CPUTableRowChangeEventHandler CPUTableRowDeleted;

            [DebuggerNonUserCode]
            public void AddCPUTableRow(CPUTableRow row)
            {
                this.Rows.Add(row);
            }

            [DebuggerNonUserCode]
            public CPUTableRow AddCPUTableRow(DateTime Time, double Value)
            {
                CPUTableRow rowCPUTableRow = (CPUTableRow)this.NewRow();
                rowCPUTableRow.ItemArray = new object[] { Time, Value };
                this.Rows.Add(rowCPUTableRow);
                return rowCPUTableRow;
            }

            [DebuggerNonUserCode]
            public virtual IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode]
            public override DataTable Clone()
            {
                CPUTableDataTable cln = (CPUTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCode]
            protected override DataTable CreateInstance()
            {
                return new CPUTableDataTable();
            }

            [DebuggerNonUserCode]
            internal void InitVars()
            {
                this.columnTime = this.Columns["Time"];
                this.columnValue = this.Columns["Value"];
            }

            [DebuggerNonUserCode]
            private void InitClass()
            {
                this.columnTime = new DataColumn("Time", typeof(DateTime), null, MappingType.Element);
                this.Columns.Add(this.columnTime);
                this.columnValue = new DataColumn("Value", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnValue);
            }

            [DebuggerNonUserCode]
            public CPUTableRow NewCPUTableRow()
            {
                return (CPUTableRow)this.NewRow();
            }

            [DebuggerNonUserCode]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CPUTableRow(builder);
            }

            [DebuggerNonUserCode]
            protected override Type GetRowType()
            {
                return typeof(CPUTableRow);
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.CPUTableRowChanged != null)
                {
                    this.CPUTableRowChanged(this, new CPUTableRowChangeEvent((CPUTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.CPUTableRowChanging != null)
                {
                    this.CPUTableRowChanging(this, new CPUTableRowChangeEvent((CPUTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.CPUTableRowDeleted != null)
                {
                    this.CPUTableRowDeleted(this, new CPUTableRowChangeEvent((CPUTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.CPUTableRowDeleting != null)
                {
                    this.CPUTableRowDeleting(this, new CPUTableRowChangeEvent((CPUTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            public void RemoveCPUTableRow(CPUTableRow row)
            {
                this.Rows.Remove(row);
            }

            [DebuggerNonUserCode]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                return BuildTableSchema(xs, "CPUTableDataTable");
            }
        }

        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ResponseTimeTableDataTable : DataTable, IEnumerable
        {
            private DataColumn columnTime;
            private DataColumn columnValue;

            [DebuggerNonUserCode]
            public ResponseTimeTableDataTable()
            {
                this.TableName = "ResponseTimeTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [DebuggerNonUserCode]
            internal ResponseTimeTableDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCode]
            protected ResponseTimeTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [DebuggerNonUserCode]
            public DataColumn TimeColumn
            {
                get { return this.columnTime; }
            }

            [DebuggerNonUserCode]
            public DataColumn ValueColumn
            {
                get { return this.columnValue; }
            }

            [DebuggerNonUserCode]
            [Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            [DebuggerNonUserCode]
            public ResponseTimeTableRow this[int index]
            {
                get { return (ResponseTimeTableRow)this.Rows[index]; }
            }

            public event ResponseTimeTableRowChangeEventHandler ResponseTimeTableRowChanging;

            public event ResponseTimeTableRowChangeEventHandler ResponseTimeTableRowChanged;

            public event ResponseTimeTableRowChangeEventHandler ResponseTimeTableRowDeleting;

            public event ResponseTimeTableRowChangeEventHandler ResponseTimeTableRowDeleted;

            [DebuggerNonUserCode]
            public void AddResponseTimeTableRow(ResponseTimeTableRow row)
            {
                this.Rows.Add(row);
            }

            [DebuggerNonUserCode]
            public ResponseTimeTableRow AddResponseTimeTableRow(DateTime Time, double Value)
            {
                ResponseTimeTableRow rowResponseTimeTableRow = (ResponseTimeTableRow)this.NewRow();
                rowResponseTimeTableRow.ItemArray = new object[] { Time, Value };
                this.Rows.Add(rowResponseTimeTableRow);
                return rowResponseTimeTableRow;
            }

            [DebuggerNonUserCode]
            public virtual IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode]
            public override DataTable Clone()
            {
                ResponseTimeTableDataTable cln = (ResponseTimeTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCode]
            protected override DataTable CreateInstance()
            {
                return new ResponseTimeTableDataTable();
            }

            [DebuggerNonUserCode]
            internal void InitVars()
            {
                this.columnTime = this.Columns["Time"];
                this.columnValue = this.Columns["Value"];
            }

            [DebuggerNonUserCode]
            private void InitClass()
            {
                this.columnTime = new DataColumn("Time", typeof(DateTime), null, MappingType.Element);
                this.Columns.Add(this.columnTime);
                this.columnValue = new DataColumn("Value", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnValue);
            }

            [DebuggerNonUserCode]
            public ResponseTimeTableRow NewResponseTimeTableRow()
            {
                return (ResponseTimeTableRow)this.NewRow();
            }

            [DebuggerNonUserCode]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ResponseTimeTableRow(builder);
            }

            [DebuggerNonUserCode]
            protected override Type GetRowType()
            {
                return typeof(ResponseTimeTableRow);
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ResponseTimeTableRowChanged != null)
                {
                    this.ResponseTimeTableRowChanged(this, new ResponseTimeTableRowChangeEvent((ResponseTimeTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.ResponseTimeTableRowChanging != null)
                {
                    this.ResponseTimeTableRowChanging(this, new ResponseTimeTableRowChangeEvent((ResponseTimeTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.ResponseTimeTableRowDeleted != null)
                {
                    this.ResponseTimeTableRowDeleted(this, new ResponseTimeTableRowChangeEvent((ResponseTimeTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.ResponseTimeTableRowDeleting != null)
                {
                    this.ResponseTimeTableRowDeleting(this, new ResponseTimeTableRowChangeEvent((ResponseTimeTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            public void RemoveResponseTimeTableRow(ResponseTimeTableRow row)
            {
                this.Rows.Remove(row);
            }

            [DebuggerNonUserCode]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                return BuildTableSchema(xs, "ResponseTimeTableDataTable");
            }
        }

        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class BandwidthInTableDataTable : DataTable, IEnumerable
        {
            private DataColumn columnTime;
            private DataColumn columnValue;
            private DataColumn columnSeries;

            [DebuggerNonUserCode]
            public BandwidthInTableDataTable()
            {
                this.TableName = "BandwidthInTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [DebuggerNonUserCode]
            internal BandwidthInTableDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCode]
            protected BandwidthInTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [DebuggerNonUserCode]
            public DataColumn TimeColumn
            {
                get { return this.columnTime; }
            }

            [DebuggerNonUserCode]
            public DataColumn ValueColumn
            {
                get { return this.columnValue; }
            }

            [DebuggerNonUserCode]
            public DataColumn SeriesColumn
            {
                get { return this.columnSeries; }
            }

            [DebuggerNonUserCode]
            [Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            [DebuggerNonUserCode]
            public BandwidthInTableRow this[int index]
            {
                get { return (BandwidthInTableRow)this.Rows[index]; }
            }

            public event BandwidthInTableRowChangeEventHandler BandwidthInTableRowChanging;

            public event BandwidthInTableRowChangeEventHandler BandwidthInTableRowChanged;

            public event BandwidthInTableRowChangeEventHandler BandwidthInTableRowDeleting;

            public event BandwidthInTableRowChangeEventHandler BandwidthInTableRowDeleted;

            [DebuggerNonUserCode]
            public void AddBandwidthInTableRow(BandwidthInTableRow row)
            {
                this.Rows.Add(row);
            }

            [DebuggerNonUserCode]
            public BandwidthInTableRow AddBandwidthInTableRow(DateTime Time, double Value, string Series)
            {
                BandwidthInTableRow rowBandwidthInTableRow = (BandwidthInTableRow)this.NewRow();
                rowBandwidthInTableRow.ItemArray = new object[] { Time, Value, Series };
                this.Rows.Add(rowBandwidthInTableRow);
                return rowBandwidthInTableRow;
            }

            [DebuggerNonUserCode]
            public virtual IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode]
            public override DataTable Clone()
            {
                BandwidthInTableDataTable cln = (BandwidthInTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCode]
            protected override DataTable CreateInstance()
            {
                return new BandwidthInTableDataTable();
            }

            [DebuggerNonUserCode]
            internal void InitVars()
            {
                this.columnTime = this.Columns["Time"];
                this.columnValue = this.Columns["Value"];
                this.columnSeries = this.Columns["Series"];
            }

            [DebuggerNonUserCode]
            private void InitClass()
            {
                this.columnTime = new DataColumn("Time", typeof(DateTime), null, MappingType.Element);
                this.Columns.Add(this.columnTime);
                this.columnValue = new DataColumn("Value", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnValue);
                this.columnSeries = new DataColumn("Series", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnSeries);
            }

            [DebuggerNonUserCode]
            public BandwidthInTableRow NewBandwidthInTableRow()
            {
                return (BandwidthInTableRow)this.NewRow();
            }

            [DebuggerNonUserCode]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BandwidthInTableRow(builder);
            }

            [DebuggerNonUserCode]
            protected override Type GetRowType()
            {
                return typeof(BandwidthInTableRow);
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.BandwidthInTableRowChanged != null)
                {
                    this.BandwidthInTableRowChanged(this, new BandwidthInTableRowChangeEvent((BandwidthInTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.BandwidthInTableRowChanging != null)
                {
                    this.BandwidthInTableRowChanging(this, new BandwidthInTableRowChangeEvent((BandwidthInTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.BandwidthInTableRowDeleted != null)
                {
                    this.BandwidthInTableRowDeleted(this, new BandwidthInTableRowChangeEvent((BandwidthInTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.BandwidthInTableRowDeleting != null)
                {
                    this.BandwidthInTableRowDeleting(this, new BandwidthInTableRowChangeEvent((BandwidthInTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            public void RemoveBandwidthInTableRow(BandwidthInTableRow row)
            {
                this.Rows.Remove(row);
            }

            [DebuggerNonUserCode]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                return BuildTableSchema(xs, "BandwidthInTableDataTable");
            }
        }

        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class BandwidthOutTableDataTable : DataTable, IEnumerable
        {
            private DataColumn columnTime;
            private DataColumn columnValue;
            private DataColumn columnSeries;

            [DebuggerNonUserCode]
            public BandwidthOutTableDataTable()
            {
                this.TableName = "BandwidthOutTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [DebuggerNonUserCode]
            internal BandwidthOutTableDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCode]
            protected BandwidthOutTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [DebuggerNonUserCode]
            public DataColumn TimeColumn
            {
                get { return this.columnTime; }
            }

            [DebuggerNonUserCode]
            public DataColumn ValueColumn
            {
                get { return this.columnValue; }
            }

            [DebuggerNonUserCode]
            public DataColumn SeriesColumn
            {
                get { return this.columnSeries; }
            }

            [DebuggerNonUserCode]
            [Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            [DebuggerNonUserCode]
            public BandwidthOutTableRow this[int index]
            {
                get { return (BandwidthOutTableRow)this.Rows[index]; }
            }

            public event BandwidthOutTableRowChangeEventHandler BandwidthOutTableRowChanging;

            public event BandwidthOutTableRowChangeEventHandler BandwidthOutTableRowChanged;

            public event BandwidthOutTableRowChangeEventHandler BandwidthOutTableRowDeleting;

            public event BandwidthOutTableRowChangeEventHandler BandwidthOutTableRowDeleted;

            [DebuggerNonUserCode]
            public void AddBandwidthOutTableRow(BandwidthOutTableRow row)
            {
                this.Rows.Add(row);
            }

            [DebuggerNonUserCode]
            public BandwidthOutTableRow AddBandwidthOutTableRow(DateTime Time, double Value, string Series)
            {
                BandwidthOutTableRow rowBandwidthOutTableRow = (BandwidthOutTableRow)this.NewRow();
                rowBandwidthOutTableRow.ItemArray = new object[] { Time, Value, Series };
                this.Rows.Add(rowBandwidthOutTableRow);
                return rowBandwidthOutTableRow;
            }

            [DebuggerNonUserCode]
            public virtual IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode]
            public override DataTable Clone()
            {
                BandwidthOutTableDataTable cln = (BandwidthOutTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCode]
            protected override DataTable CreateInstance()
            {
                return new BandwidthOutTableDataTable();
            }

            [DebuggerNonUserCode]
            internal void InitVars()
            {
                this.columnTime = this.Columns["Time"];
                this.columnValue = this.Columns["Value"];
                this.columnSeries = this.Columns["Series"];
            }

            [DebuggerNonUserCode]
            private void InitClass()
            {
                this.columnTime = new DataColumn("Time", typeof(DateTime), null, MappingType.Element);
                this.Columns.Add(this.columnTime);
                this.columnValue = new DataColumn("Value", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnValue);
                this.columnSeries = new DataColumn("Series", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnSeries);
            }

            [DebuggerNonUserCode]
            public BandwidthOutTableRow NewBandwidthOutTableRow()
            {
                return (BandwidthOutTableRow)this.NewRow();
            }

            [DebuggerNonUserCode]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BandwidthOutTableRow(builder);
            }

            [DebuggerNonUserCode]
            protected override Type GetRowType()
            {
                return typeof(BandwidthOutTableRow);
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.BandwidthOutTableRowChanged != null)
                {
                    this.BandwidthOutTableRowChanged(this, new BandwidthOutTableRowChangeEvent((BandwidthOutTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.BandwidthOutTableRowChanging != null)
                {
                    this.BandwidthOutTableRowChanging(this, new BandwidthOutTableRowChangeEvent((BandwidthOutTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.BandwidthOutTableRowDeleted != null)
                {
                    this.BandwidthOutTableRowDeleted(this, new BandwidthOutTableRowChangeEvent((BandwidthOutTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.BandwidthOutTableRowDeleting != null)
                {
                    this.BandwidthOutTableRowDeleting(this, new BandwidthOutTableRowChangeEvent((BandwidthOutTableRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            public void RemoveBandwidthOutTableRow(BandwidthOutTableRow row)
            {
                this.Rows.Remove(row);
            }

            [DebuggerNonUserCode]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                return BuildTableSchema(xs, "BandwidthOutTableDataTable");
            }
        }

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MemoryTableRow : DataRow
        {
            private MemoryTableDataTable tableMemoryTable;

            [DebuggerNonUserCode]
            internal MemoryTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMemoryTable = (MemoryTableDataTable)this.Table;
            }

            [DebuggerNonUserCode]
            public DateTime Time
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableMemoryTable.TimeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Time' in table 'MemoryTable' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMemoryTable.TimeColumn] = value;
                }
            }

            [DebuggerNonUserCode]
            public double Value
            {
                get
                {
                    try
                    {
                        return (double)this[this.tableMemoryTable.ValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Value' in table 'MemoryTable' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMemoryTable.ValueColumn] = value;
                }
            }

            [DebuggerNonUserCode]
            public bool IsTimeNull()
            {
                return this.IsNull(this.tableMemoryTable.TimeColumn);
            }

            [DebuggerNonUserCode]
            public void SetTimeNull()
            {
                this[this.tableMemoryTable.TimeColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode]
            public bool IsValueNull()
            {
                return this.IsNull(this.tableMemoryTable.ValueColumn);
            }

            [DebuggerNonUserCode]
            public void SetValueNull()
            {
                this[this.tableMemoryTable.ValueColumn] = Convert.DBNull;
            }
        }

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CPUTableRow : DataRow
        {
            private CPUTableDataTable tableCPUTable;

            [DebuggerNonUserCode]
            internal CPUTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableCPUTable = (CPUTableDataTable)this.Table;
            }

            [DebuggerNonUserCode]
            public DateTime Time
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableCPUTable.TimeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Time' in table 'CPUTable' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableCPUTable.TimeColumn] = value;
                }
            }

            [DebuggerNonUserCode]
            public double Value
            {
                get
                {
                    try
                    {
                        return (double)this[this.tableCPUTable.ValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Value' in table 'CPUTable' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableCPUTable.ValueColumn] = value;
                }
            }

            [DebuggerNonUserCode]
            public bool IsTimeNull()
            {
                return this.IsNull(this.tableCPUTable.TimeColumn);
            }

            [DebuggerNonUserCode]
            public void SetTimeNull()
            {
                this[this.tableCPUTable.TimeColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode]
            public bool IsValueNull()
            {
                return this.IsNull(this.tableCPUTable.ValueColumn);
            }

            [DebuggerNonUserCode]
            public void SetValueNull()
            {
                this[this.tableCPUTable.ValueColumn] = Convert.DBNull;
            }
        }

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ResponseTimeTableRow : DataRow
        {
            private ResponseTimeTableDataTable tableResponseTimeTable;

            [DebuggerNonUserCode]
            internal ResponseTimeTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableResponseTimeTable = (ResponseTimeTableDataTable)this.Table;
            }

            [DebuggerNonUserCode]
            public DateTime Time
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableResponseTimeTable.TimeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Time' in table 'ResponseTimeTable' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableResponseTimeTable.TimeColumn] = value;
                }
            }

            [DebuggerNonUserCode]
            public double Value
            {
                get
                {
                    try
                    {
                        return (double)this[this.tableResponseTimeTable.ValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Value' in table 'ResponseTimeTable' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableResponseTimeTable.ValueColumn] = value;
                }
            }

            [DebuggerNonUserCode]
            public bool IsTimeNull()
            {
                return this.IsNull(this.tableResponseTimeTable.TimeColumn);
            }

            [DebuggerNonUserCode]
            public void SetTimeNull()
            {
                this[this.tableResponseTimeTable.TimeColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode]
            public bool IsValueNull()
            {
                return this.IsNull(this.tableResponseTimeTable.ValueColumn);
            }

            [DebuggerNonUserCode]
            public void SetValueNull()
            {
                this[this.tableResponseTimeTable.ValueColumn] = Convert.DBNull;
            }
        }

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class BandwidthInTableRow : DataRow
        {
            private BandwidthInTableDataTable tableBandwidthInTable;

            [DebuggerNonUserCode]
            internal BandwidthInTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableBandwidthInTable = (BandwidthInTableDataTable)this.Table;
            }

            [DebuggerNonUserCode]
            public DateTime Time
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableBandwidthInTable.TimeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Time' in table 'BandwidthInTable' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBandwidthInTable.TimeColumn] = value;
                }
            }

            [DebuggerNonUserCode]
            public double Value
            {
                get
                {
                    try
                    {
                        return (double)this[this.tableBandwidthInTable.ValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Value' in table 'BandwidthInTable' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBandwidthInTable.ValueColumn] = value;
                }
            }

            [DebuggerNonUserCode]
            public string Series
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableBandwidthInTable.SeriesColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Series' in table 'BandwidthInTable' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBandwidthInTable.SeriesColumn] = value;
                }
            }

            [DebuggerNonUserCode]
            public bool IsTimeNull()
            {
                return this.IsNull(this.tableBandwidthInTable.TimeColumn);
            }

            [DebuggerNonUserCode]
            public void SetTimeNull()
            {
                this[this.tableBandwidthInTable.TimeColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode]
            public bool IsValueNull()
            {
                return this.IsNull(this.tableBandwidthInTable.ValueColumn);
            }

            [DebuggerNonUserCode]
            public void SetValueNull()
            {
                this[this.tableBandwidthInTable.ValueColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode]
            public bool IsSeriesNull()
            {
                return this.IsNull(this.tableBandwidthInTable.SeriesColumn);
            }

            [DebuggerNonUserCode]
            public void SetSeriesNull()
            {
                this[this.tableBandwidthInTable.SeriesColumn] = Convert.DBNull;
            }
        }

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class BandwidthOutTableRow : DataRow
        {
            private BandwidthOutTableDataTable tableBandwidthOutTable;

            [DebuggerNonUserCode]
            internal BandwidthOutTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableBandwidthOutTable = (BandwidthOutTableDataTable)this.Table;
            }

            [DebuggerNonUserCode]
            public DateTime Time
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableBandwidthOutTable.TimeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Time' in table 'BandwidthOutTable' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBandwidthOutTable.TimeColumn] = value;
                }
            }

            [DebuggerNonUserCode]
            public double Value
            {
                get
                {
                    try
                    {
                        return (double)this[this.tableBandwidthOutTable.ValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Value' in table 'BandwidthOutTable' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBandwidthOutTable.ValueColumn] = value;
                }
            }

            [DebuggerNonUserCode]
            public string Series
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableBandwidthOutTable.SeriesColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Series' in table 'BandwidthOutTable' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBandwidthOutTable.SeriesColumn] = value;
                }
            }

            [DebuggerNonUserCode]
            public bool IsTimeNull()
            {
                return this.IsNull(this.tableBandwidthOutTable.TimeColumn);
            }

            [DebuggerNonUserCode]
            public void SetTimeNull()
            {
                this[this.tableBandwidthOutTable.TimeColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode]
            public bool IsValueNull()
            {
                return this.IsNull(this.tableBandwidthOutTable.ValueColumn);
            }

            [DebuggerNonUserCode]
            public void SetValueNull()
            {
                this[this.tableBandwidthOutTable.ValueColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode]
            public bool IsSeriesNull()
            {
                return this.IsNull(this.tableBandwidthOutTable.SeriesColumn);
            }

            [DebuggerNonUserCode]
            public void SetSeriesNull()
            {
                this[this.tableBandwidthOutTable.SeriesColumn] = Convert.DBNull;
            }
        }

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MemoryTableRowChangeEvent : EventArgs
        {
            private MemoryTableRow eventRow;
            private DataRowAction eventAction;

            [DebuggerNonUserCode]
            public MemoryTableRowChangeEvent(MemoryTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [DebuggerNonUserCode]
            public MemoryTableRow Row
            {
                get { return this.eventRow; }
            }

            [DebuggerNonUserCode]
            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CPUTableRowChangeEvent : EventArgs
        {
            private CPUTableRow eventRow;
            private DataRowAction eventAction;

            [DebuggerNonUserCode]
            public CPUTableRowChangeEvent(CPUTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [DebuggerNonUserCode]
            public CPUTableRow Row
            {
                get { return this.eventRow; }
            }

            [DebuggerNonUserCode]
            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ResponseTimeTableRowChangeEvent : EventArgs
        {
            private ResponseTimeTableRow eventRow;
            private DataRowAction eventAction;

            [DebuggerNonUserCode]
            public ResponseTimeTableRowChangeEvent(ResponseTimeTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [DebuggerNonUserCode]
            public ResponseTimeTableRow Row
            {
                get { return this.eventRow; }
            }

            [DebuggerNonUserCode]
            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class BandwidthInTableRowChangeEvent : EventArgs
        {
            private BandwidthInTableRow eventRow;
            private DataRowAction eventAction;

            [DebuggerNonUserCode]
            public BandwidthInTableRowChangeEvent(BandwidthInTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [DebuggerNonUserCode]
            public BandwidthInTableRow Row
            {
                get { return this.eventRow; }
            }

            [DebuggerNonUserCode]
            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class BandwidthOutTableRowChangeEvent : EventArgs
        {
            private BandwidthOutTableRow eventRow;
            private DataRowAction eventAction;

            [DebuggerNonUserCode]
            public BandwidthOutTableRowChangeEvent(BandwidthOutTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [DebuggerNonUserCode]
            public BandwidthOutTableRow Row
            {
                get { return this.eventRow; }
            }

            [DebuggerNonUserCode]
            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }
    }
}
