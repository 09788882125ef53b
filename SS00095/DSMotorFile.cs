/*
 * Holds the rows of a motor file in one typed table, TBL_MotorFile, with a ushort ID and string
 * Symbol and Value columns. The constructor builds the table and adds it inside BeginInit/EndInit.
 * The dataset and the table each cache references (the table, its three columns) that must point
 * at the objects of the same instance. That is why both Clone overrides call InitVars, which looks
 * the objects up again by name. Each row caches its owning table so its properties can reach the
 * column objects.
 */
using System;
using System.Data;

namespace CalvaVik.SetupSystem.SS00095
{
    /// <summary>
    /// モータファイルの内容（ID、記号、Hex 値）。MotorFileManager がファイルから行を作る。
    /// </summary>
    public partial class DSMotorFile : DataSet
    {
        /// <summary>
        /// Cached reference to the only table. It is set in the constructor and must be re-read
        /// after a clone, because a cloned dataset owns different table objects.
        /// </summary>
        private TBL_MotorFileDataTable tableTBL_MotorFile;

        public DSMotorFile()
        {
            // BeginInit/EndInit wrap the setup, so the table is added while the dataset is in its
            // initializing state.
            this.BeginInit();
            this.DataSetName = "DSMotorFile";
            this.tableTBL_MotorFile = new TBL_MotorFileDataTable();
            base.Tables.Add(this.tableTBL_MotorFile);
            this.EndInit();
        }

        public TBL_MotorFileDataTable TBL_MotorFile { get { return this.tableTBL_MotorFile; } }

        /// <summary>
        /// base.Clone builds a new DSMotorFile with the same schema, but its cached field may not
        /// refer to its own table. InitVars re-reads the field by name so that TBL_MotorFile on the
        /// clone returns the clone's table.
        /// </summary>
        public override DataSet Clone()
        {
            DSMotorFile cln = (DSMotorFile)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // Looked up by the name set in the table constructor. If no table of that name exists,
            // the field becomes null and the column refresh is skipped.
            this.tableTBL_MotorFile = (TBL_MotorFileDataTable)base.Tables["TBL_MotorFile"];
            if (this.tableTBL_MotorFile != null) this.tableTBL_MotorFile.InitVars();
        }

        /// <summary>TBL_MotorFile テーブル</summary>
        public partial class TBL_MotorFileDataTable : TypedTableBase<TBL_MotorFileRow>
        {
            private DataColumn columnID;
            private DataColumn columnSymbol;
            private DataColumn columnValue;

            public TBL_MotorFileDataTable()
            {
                this.TableName = "TBL_MotorFile";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn SymbolColumn { get { return this.columnSymbol; } }
            public DataColumn ValueColumn { get { return this.columnValue; } }

            /// <summary>
            /// Number of rows currently in the table, deleted-state rows included.
            /// </summary>
            public int Count { get { return this.Rows.Count; } }
            public void AddTBL_MotorFileRow(TBL_MotorFileRow row) { this.Rows.Add(row); }
            /// <summary>
            /// NewRow creates rows through NewRowFromBuilder below, so this cast to
            /// TBL_MotorFileRow holds.
            /// </summary>
            public TBL_MotorFileRow NewTBL_MotorFileRow() { return (TBL_MotorFileRow)this.NewRow(); }

            /// <summary>
            /// Same reason as the dataset Clone: the copied table has its own DataColumn objects,
            /// so the cached column fields are looked up again by name.
            /// </summary>
            public override DataTable Clone()
            {
                TBL_MotorFileDataTable cln = (TBL_MotorFileDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable.Clone and related copies create their new instance through this method, so
            /// copies are this typed table rather than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() { return new TBL_MotorFileDataTable(); }

            internal void InitVars()
            {
                // Lookups go by column name; a name absent from Columns leaves the field null.
                this.columnID = base.Columns["ID"];
                this.columnSymbol = base.Columns["Symbol"];
                this.columnValue = base.Columns["Value"];
            }

            private void InitClass()
            {
                // ID is typed ushort because the row getter casts the stored value to ushort. A
                // different column type here would make that cast fail.
                this.columnID = new DataColumn("ID", typeof(ushort), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnSymbol = new DataColumn("Symbol", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSymbol);
                this.columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnValue);
            }

            /// <summary>
            /// Every new row is built here as a TBL_MotorFileRow. The typed accessors and the casts
            /// elsewhere in this file depend on that.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_MotorFileRow(builder); }
            protected override Type GetRowType() { return typeof(TBL_MotorFileRow); }
        }

        /// <summary>TBL_MotorFile の行</summary>
        public partial class TBL_MotorFileRow : SS00080.TypedRow
        {
            private TBL_MotorFileDataTable tableTBL_MotorFile;

            /// <summary>
            /// The owning table is cached once, so each property can reach the column objects
            /// without casting this.Table every time.
            /// </summary>
            internal TBL_MotorFileRow(DataRowBuilder rb) : base(rb) { this.tableTBL_MotorFile = (TBL_MotorFileDataTable)this.Table; }

            public ushort ID
            {
                get { return (ushort)this.Get(this.tableTBL_MotorFile.IDColumn); }
                set { this[this.tableTBL_MotorFile.IDColumn] = value; }
            }
            public string Symbol
            {
                get { return (string)this.Get(this.tableTBL_MotorFile.SymbolColumn); }
                set { this[this.tableTBL_MotorFile.SymbolColumn] = value; }
            }
            public string Value
            {
                get { return (string)this.Get(this.tableTBL_MotorFile.ValueColumn); }
                set { this[this.tableTBL_MotorFile.ValueColumn] = value; }
            }

            public bool IsIDNull() { return this.IsNull(this.tableTBL_MotorFile.IDColumn); }
            public bool IsSymbolNull() { return this.IsNull(this.tableTBL_MotorFile.SymbolColumn); }
            public bool IsValueNull() { return this.IsNull(this.tableTBL_MotorFile.ValueColumn); }
            /// <summary>
            /// Value is the only column here with a setter that stores DBNull.
            /// </summary>
            public void SetValueNull() { this[this.tableTBL_MotorFile.ValueColumn] = Convert.DBNull; }
        }
    }
}
