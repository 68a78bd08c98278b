namespace Rensaren
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Collections;

    [XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [XmlRootAttribute("Interface")]
    [ToolboxItem(true)]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [Serializable()]
    [HelpKeywordAttribute("vs.data.DataSet")]
    public class Interface : DataSet
    {
        
        private InterfaceTableDataTable tableInterfaceTable;

        private System.Data.SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        [DebuggerNonUserCode()]
        public Interface()
        {
            this.BeginInit();
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        [DebuggerNonUserCode()]
        protected Interface(SerializationInfo info, StreamingContext context) : 
                base(info, context, false)
        {
            if ((this.IsBinarySerialized(info, context) == true))
            {
                this.InitVars(false);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema))
            {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables["InterfaceTable"] != null))
                {
                    base.Tables.Add(new InterfaceTableDataTable(ds.Tables["InterfaceTable"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Browsable(false)]
        [DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public InterfaceTableDataTable InterfaceTable
        {
            get
            {
                return this.tableInterfaceTable;
            }
        }

        [Browsable(true)]
        [DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override System.Data.SchemaSerializationMode SchemaSerializationMode        {
            get
            {
                return this._schemaSerializationMode;
            }
            set
            {
                this._schemaSerializationMode = value;
            }
        }

        [DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables
        {
            get
            {
                return base.Tables;
            }
        }
        
        [DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations
        {
            get
            {
                return base.Relations;
            }
        }

        [DebuggerNonUserCode()]
        protected override void InitializeDerivedDataSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [DebuggerNonUserCode()]
        public override DataSet Clone()
        {
            Interface cln = ((Interface)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [DebuggerNonUserCode()]
        protected override bool ShouldSerializeTables()
        {
            return false;
        }
        
        [DebuggerNonUserCode()]
        protected override bool ShouldSerializeRelations()
        {
            return false;
        }
        
        [DebuggerNonUserCode()]
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema))
            {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["InterfaceTable"] != null))
                {
                    base.Tables.Add(new InterfaceTableDataTable(ds.Tables["InterfaceTable"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                ReadXml(reader);
                this.InitVars();
            }
        }

        #pragma warning disable 1591

        [DebuggerNonUserCode()]
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable()
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }

        [DebuggerNonUserCode()]
        internal void InitVars()
        {
            this.InitVars(true);
        }
        
        [DebuggerNonUserCode()]
        internal void InitVars(bool initTable)
        {
            this.tableInterfaceTable = ((InterfaceTableDataTable)(base.Tables["InterfaceTable"]));
            if ((initTable == true))
            {
                if ((this.tableInterfaceTable != null))
                {
                    this.tableInterfaceTable.InitVars();
                }
            }
        }
        
        [DebuggerNonUserCode()]
        private void InitClass()
        {
            this.DataSetName = "Interface";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/Interface.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableInterfaceTable = new InterfaceTableDataTable();
            base.Tables.Add(this.tableInterfaceTable);
        }
        
        [DebuggerNonUserCode()]
        private bool ShouldSerializeInterfaceTable()
        {
            return false;
        }

        [DebuggerNonUserCode()]
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove))
            {
                this.InitVars();
            }
        }
        
        public delegate void InterfaceTableRowChangeEventHandler(object sender, InterfaceTableRowChangeEvent e);
        [DebuggerNonUserCode()]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs)
        {
            Interface ds = new Interface();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.Serializable()]
        [XmlSchemaProvider("GetTypedTableSchema")]
        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InterfaceTableDataTable : DataTable, System.Collections.IEnumerable
        {
            
            private DataColumn columnDescription;
            
            private DataColumn columnIPAddress;
            
            private DataColumn columnGateway;
            
            private DataColumn columnMac;
            
            private DataColumn columnSubnet;
            
            private DataColumn columnMaximumIn;
            
            private DataColumn columnAverageIn;
            
            private DataColumn columnCurrentIn;
            
            private DataColumn columnMaximumOut;
            
            private DataColumn columnAverageOut;
            
            private DataColumn columnCurrentOut;

            [DebuggerNonUserCode()]
            public InterfaceTableDataTable()
            {
                this.TableName = "InterfaceTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [DebuggerNonUserCode()]
            internal InterfaceTableDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCode()]
            protected InterfaceTableDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context)
            {
                this.InitVars();
            }
            
            [DebuggerNonUserCode()]
            public DataColumn DescriptionColumn
            {
                get
                {
                    return this.columnDescription;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn IPAddressColumn
            {
                get
                {
                    return this.columnIPAddress;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn GatewayColumn
            {
                get
                {
                    return this.columnGateway;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn MacColumn
            {
                get
                {
                    return this.columnMac;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn SubnetColumn
            {
                get
                {
                    return this.columnSubnet;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn MaximumInColumn
            {
                get
                {
                    return this.columnMaximumIn;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn AverageInColumn
            {
                get
                {
                    return this.columnAverageIn;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CurrentInColumn
            {
                get
                {
                    return this.columnCurrentIn;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn MaximumOutColumn
            {
                get
                {
                    return this.columnMaximumOut;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn AverageOutColumn
            {
                get
                {
                    return this.columnAverageOut;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CurrentOutColumn
            {
                get
                {
                    return this.columnCurrentOut;
                }
            }
            
            [Browsable(false)]
            [DebuggerNonUserCode()]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }
            
            [DebuggerNonUserCode()]
            public InterfaceTableRow this[int index]
            {
                get
                {
                    return ((InterfaceTableRow)(this.Rows[index]));
                }
            }
            
            public event InterfaceTableRowChangeEventHandler InterfaceTableRowChanging;
            public event InterfaceTableRowChangeEventHandler InterfaceTableRowChanged;
            public event InterfaceTableRowChangeEventHandler InterfaceTableRowDeleting;
            public event InterfaceTableRowChangeEventHandler InterfaceTableRowDeleted;

            [DebuggerNonUserCode()]
            public void AddInterfaceTableRow(InterfaceTableRow row)
            {
                this.Rows.Add(row);
            }
            
            [DebuggerNonUserCode()]
            public InterfaceTableRow AddInterfaceTableRow(string Description, string IPAddress, string Gateway, string Mac, string Subnet, string MaximumIn, string AverageIn, string CurrentIn, string MaximumOut, string AverageOut, string CurrentOut)
            {
                InterfaceTableRow rowInterfaceTableRow = ((InterfaceTableRow)(this.NewRow()));
                rowInterfaceTableRow.ItemArray = new object[] {
                        Description,
                        IPAddress,
                        Gateway,
                        Mac,
                        Subnet,
                        MaximumIn,
                        AverageIn,
                        CurrentIn,
                        MaximumOut,
                        AverageOut,
                        CurrentOut};
                this.Rows.Add(rowInterfaceTableRow);
                return rowInterfaceTableRow;
            }
            
            [DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone()
            {
                InterfaceTableDataTable cln = ((InterfaceTableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance()
            {
                return new InterfaceTableDataTable();
            }
            
            [DebuggerNonUserCode()]
            internal void InitVars()
            {
                this.columnDescription = base.Columns["Description"];
                this.columnIPAddress = base.Columns["IPAddress"];
                this.columnGateway = base.Columns["Gateway"];
                this.columnMac = base.Columns["Mac"];
                this.columnSubnet = base.Columns["Subnet"];
                this.columnMaximumIn = base.Columns["MaximumIn"];
                this.columnAverageIn = base.Columns["AverageIn"];
                this.columnCurrentIn = base.Columns["CurrentIn"];
                this.columnMaximumOut = base.Columns["MaximumOut"];
                this.columnAverageOut = base.Columns["AverageOut"];
                this.columnCurrentOut = base.Columns["CurrentOut"];
            }
            
            [DebuggerNonUserCode()]
            private void InitClass()
            {
                this.columnDescription = new DataColumn("Description", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnIPAddress = new DataColumn("IPAddress", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPAddress);
                this.columnGateway = new DataColumn("Gateway", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnGateway);
                this.columnMac = new DataColumn("Mac", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMac);
                this.columnSubnet = new DataColumn("Subnet", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubnet);
                this.columnMaximumIn = new DataColumn("MaximumIn", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaximumIn);
                this.columnAverageIn = new DataColumn("AverageIn", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverageIn);
                this.columnCurrentIn = new DataColumn("CurrentIn", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentIn);
                this.columnMaximumOut = new DataColumn("MaximumOut", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaximumOut);
                this.columnAverageOut = new DataColumn("AverageOut", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverageOut);
                this.columnCurrentOut = new DataColumn("CurrentOut", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentOut);
            }
            
            [DebuggerNonUserCode()]
            public InterfaceTableRow NewInterfaceTableRow()
            {
                return ((InterfaceTableRow)(this.NewRow()));
            }

            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InterfaceTableRow(builder);
            }
            
            [DebuggerNonUserCode()]
            protected override System.Type GetRowType()
            {
                return typeof(InterfaceTableRow);
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.InterfaceTableRowChanged != null))
                {
                    this.InterfaceTableRowChanged(this, new InterfaceTableRowChangeEvent(((InterfaceTableRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.InterfaceTableRowChanging != null))
                {
                    this.InterfaceTableRowChanging(this, new InterfaceTableRowChangeEvent(((InterfaceTableRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.InterfaceTableRowDeleted != null))
                {
                    this.InterfaceTableRowDeleted(this, new InterfaceTableRowChangeEvent(((InterfaceTableRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.InterfaceTableRowDeleting != null))
                {
                    this.InterfaceTableRowDeleting(this, new InterfaceTableRowChangeEvent(((InterfaceTableRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            public void RemoveInterfaceTableRow(InterfaceTableRow row)
            {
                this.Rows.Remove(row);
            }

            [DebuggerNonUserCode()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                Interface ds = new Interface();
                xs.Add(ds.GetSchemaSerializable());
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "InterfaceTableDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InterfaceTableRow : DataRow
        {
            
            private InterfaceTableDataTable tableInterfaceTable;

            [DebuggerNonUserCode()]
            internal InterfaceTableRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableInterfaceTable = ((InterfaceTableDataTable)(this.Table));
            }
            
            [DebuggerNonUserCode()]
            public string Description
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInterfaceTable.DescriptionColumn]));
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'Description\' in table \'InterfaceTable\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableInterfaceTable.DescriptionColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string IPAddress
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInterfaceTable.IPAddressColumn]));
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'IPAddress\' in table \'InterfaceTable\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableInterfaceTable.IPAddressColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Gateway
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInterfaceTable.GatewayColumn]));
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'Gateway\' in table \'InterfaceTable\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableInterfaceTable.GatewayColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Mac
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInterfaceTable.MacColumn]));
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'Mac\' in table \'InterfaceTable\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableInterfaceTable.MacColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Subnet
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInterfaceTable.SubnetColumn]));
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'Subnet\' in table \'InterfaceTable\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableInterfaceTable.SubnetColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string MaximumIn
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInterfaceTable.MaximumInColumn]));
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'MaximumIn\' in table \'InterfaceTable\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableInterfaceTable.MaximumInColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string AverageIn
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInterfaceTable.AverageInColumn]));
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'AverageIn\' in table \'InterfaceTable\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableInterfaceTable.AverageInColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string CurrentIn
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInterfaceTable.CurrentInColumn]));
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'CurrentIn\' in table \'InterfaceTable\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableInterfaceTable.CurrentInColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string MaximumOut
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInterfaceTable.MaximumOutColumn]));
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'MaximumOut\' in table \'InterfaceTable\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableInterfaceTable.MaximumOutColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string AverageOut
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInterfaceTable.AverageOutColumn]));
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'AverageOut\' in table \'InterfaceTable\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableInterfaceTable.AverageOutColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string CurrentOut
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInterfaceTable.CurrentOutColumn]));
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'CurrentOut\' in table \'InterfaceTable\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableInterfaceTable.CurrentOutColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tableInterfaceTable.DescriptionColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetDescriptionNull()
            {
                this[this.tableInterfaceTable.DescriptionColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsIPAddressNull()
            {
                return this.IsNull(this.tableInterfaceTable.IPAddressColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetIPAddressNull()
            {
                this[this.tableInterfaceTable.IPAddressColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsGatewayNull()
            {
                return this.IsNull(this.tableInterfaceTable.GatewayColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetGatewayNull()
            {
                this[this.tableInterfaceTable.GatewayColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsMacNull()
            {
                return this.IsNull(this.tableInterfaceTable.MacColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetMacNull()
            {
                this[this.tableInterfaceTable.MacColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsSubnetNull()
            {
                return this.IsNull(this.tableInterfaceTable.SubnetColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetSubnetNull()
            {
                this[this.tableInterfaceTable.SubnetColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsMaximumInNull()
            {
                return this.IsNull(this.tableInterfaceTable.MaximumInColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetMaximumInNull()
            {
                this[this.tableInterfaceTable.MaximumInColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsAverageInNull()
            {
                return this.IsNull(this.tableInterfaceTable.AverageInColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetAverageInNull()
            {
                this[this.tableInterfaceTable.AverageInColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCurrentInNull()
            {
                return this.IsNull(this.tableInterfaceTable.CurrentInColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetCurrentInNull()
            {
                this[this.tableInterfaceTable.CurrentInColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsMaximumOutNull()
            {
                return this.IsNull(this.tableInterfaceTable.MaximumOutColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetMaximumOutNull()
            {
                this[this.tableInterfaceTable.MaximumOutColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsAverageOutNull()
            {
                return this.IsNull(this.tableInterfaceTable.AverageOutColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetAverageOutNull()
            {
                this[this.tableInterfaceTable.AverageOutColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCurrentOutNull()
            {
                return this.IsNull(this.tableInterfaceTable.CurrentOutColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetCurrentOutNull()
            {
                this[this.tableInterfaceTable.CurrentOutColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InterfaceTableRowChangeEvent : EventArgs
        {
            
            private InterfaceTableRow eventRow;

            private DataRowAction eventAction;

            [DebuggerNonUserCode()]
            public InterfaceTableRowChangeEvent(InterfaceTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [DebuggerNonUserCode()]
            public InterfaceTableRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
