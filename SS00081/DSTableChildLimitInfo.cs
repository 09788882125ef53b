/*
 * Reads, for one parent address and parent value, the matching TBL_122_ParentTableItemValue rows
 * of an amp. From them it builds a list of distinct child addresses, then reads the
 * TBL_901_DataName rows for a pattern and language. The DataSet owns three typed tables, and each
 * typed table builds its columns in InitClass. Each typed row reads and writes its values through
 * the DataColumn fields its table keeps. In LoadChildTableLimitInfo the first query must come
 * before the loop, since ChildAddress is built only from rows already in
 * TBL_122_ParentTableItemValue. After Clone, InitVars binds the table and column fields again by
 * name.
 */
using System;
using System.Data;
using CalvaVik.SetupSystem.SS00010;

namespace CalvaVik.SetupSystem.SS00081
{
    /// <summary>
    /// テーブル型の親パラメータにある値を設定したときの、子パラメータのアドレス・選べる値・項目名。
    /// </summary>
    public partial class DSTableChildLimitInfo : DataSet
    {
        /// <summary>
        /// Each field refers to the same instance held in base.Tables, and InitVars sets it again
        /// from that collection by table name.
        /// </summary>
        private ChildAddressDataTable tableChildAddress;
        private TBL_122_ParentTableItemValueDataTable tableTBL_122_ParentTableItemValue;
        private TBL_901_DataNameDataTable tableTBL_901_DataName;

        /// <summary>
        /// The three tables are added between BeginInit and EndInit. The TableName that each table
        /// constructor sets is the key InitVars later uses to find the table.
        /// </summary>
        public DSTableChildLimitInfo()
        {
            this.BeginInit();
            this.DataSetName = "DSTableChildLimitInfo";
            this.tableChildAddress = new ChildAddressDataTable();
            base.Tables.Add(this.tableChildAddress);
            this.tableTBL_122_ParentTableItemValue = new TBL_122_ParentTableItemValueDataTable();
            base.Tables.Add(this.tableTBL_122_ParentTableItemValue);
            this.tableTBL_901_DataName = new TBL_901_DataNameDataTable();
            base.Tables.Add(this.tableTBL_901_DataName);
            this.EndInit();
        }

        public ChildAddressDataTable ChildAddress { get { return this.tableChildAddress; } }
        public TBL_122_ParentTableItemValueDataTable TBL_122_ParentTableItemValue { get { return this.tableTBL_122_ParentTableItemValue; } }
        public TBL_901_DataNameDataTable TBL_901_DataName { get { return this.tableTBL_901_DataName; } }

        /// <summary>
        /// base.Clone returns a copy of the schema without rows, typed as this class. InitVars then
        /// points the clone's fields at the tables in the clone's own Tables collection, so they do
        /// not refer to tables outside it.
        /// </summary>
        public override DataSet Clone()
        {
            DSTableChildLimitInfo cln = (DSTableChildLimitInfo)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// A table missing from Tables leaves its field null and skips its column rebinding. A
        /// table of that name but of another type makes the cast throw InvalidCastException.
        /// </summary>
        internal void InitVars()
        {
            this.tableChildAddress = (ChildAddressDataTable)base.Tables["ChildAddress"];
            if (this.tableChildAddress != null) this.tableChildAddress.InitVars();
            this.tableTBL_122_ParentTableItemValue = (TBL_122_ParentTableItemValueDataTable)base.Tables["TBL_122_ParentTableItemValue"];
            if (this.tableTBL_122_ParentTableItemValue != null) this.tableTBL_122_ParentTableItemValue.InitVars();
            this.tableTBL_901_DataName = (TBL_901_DataNameDataTable)base.Tables["TBL_901_DataName"];
            if (this.tableTBL_901_DataName != null) this.tableTBL_901_DataName.InitVars();
        }

        /// <summary>
        /// 親パラメータ（parentAddress）に parentValue を設定したときの子パラメータの制限を DB から読み込む
        /// </summary>
        public void LoadChildTableLimitInfo(int parentAddress, string patternCode, string mainId, string subId,
                                            string parentValue, byte languageCode)
        {
            // One DataManager serves both queries. The parameter array lists mainId, subId,
            // parentAddress and parentValue in the order of the ? markers. The result is directed
            // to this DataSet under the TBL_122_ParentTableItemValue table name, and patternCode
            // and languageCode take no part in this query.
            DataManager dm = new DataManager();
            dm.ExecuteSelectSQL(
                "SELECT Address, ChildKanriID, ChildValue, ChildTableItemValue FROM TBL_122_ParentTableItemValue"
                + " WHERE AmpMainID = ? AND AmpSubID = ? AND ParentAddress = ? AND ParentValue = ?",
                this, this.TBL_122_ParentTableItemValue.TableName, new object[] { mainId, subId, parentAddress, parentValue });

            // Collects the distinct child addresses of the rows just read. Example: rows with
            // Address 100, 100 and 200 leave two ChildAddress rows, 100 and 200.
            foreach (TBL_122_ParentTableItemValueRow row in this.TBL_122_ParentTableItemValue)
            {
                // The filter text is the column name, "=" and the integer, such as address=100. An
                // empty result means the address is not yet in ChildAddress, and this counts rows
                // already there before this call.
                if (this.ChildAddress.Select(this.ChildAddress.addressColumn.ColumnName + "=" + row.Address).Length == 0)
                {
                    // NewRow returns a ChildAddressRow because ChildAddressDataTable overrides
                    // NewRowFromBuilder, so this cast holds.
                    ChildAddressRow child = (ChildAddressRow)this.ChildAddress.NewRow();
                    child.address = row.Address;
                    this.ChildAddress.Rows.Add(child);
                }
            }

            // This query does not depend on the rows above. It reads every TBL_901_DataName row
            // with Division = 1 for patternCode and languageCode, taking rows whose AmpMainID is
            // '' together with those whose AmpMainID is mainId. Neither subId nor parentAddress
            // filters it.
            dm.ExecuteSelectSQL(
                "SELECT KanriID, SubID, NameString FROM TBL_901_DataName"
                + " WHERE Division = 1 AND PatternCode = ? AND AmpMainID IN ('', ?) AND LanguageCode = ?",
                this, this.TBL_901_DataName.TableName, new object[] { patternCode, mainId, languageCode });
        }

        /// <summary>ChildAddress テーブル</summary>
        public partial class ChildAddressDataTable : TypedTableBase<ChildAddressRow>
        {
            /// <summary>
            /// The only column. Its name "address" is lower case, unlike "Address" in
            /// TBL_122_ParentTableItemValue, and the filter in LoadChildTableLimitInfo takes it
            /// from ColumnName so the two agree.
            /// </summary>
            private DataColumn columnaddress;

            /// <summary>
            /// TableName is set first, so the table is named "ChildAddress", the key the DataSet's
            /// InitVars looks up.
            /// </summary>
            public ChildAddressDataTable()
            {
                this.TableName = "ChildAddress";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn addressColumn { get { return this.columnaddress; } }


            /// <summary>
            /// base.Clone builds the copy through CreateInstance, so the cast to this type holds.
            /// InitVars then binds columnaddress to the clone's own column.
            /// </summary>
            public override DataTable Clone()
            {
                ChildAddressDataTable cln = (ChildAddressDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes DataTable create copies of this typed class, not a plain DataTable; the cast
            /// in Clone depends on this.
            /// </summary>
            protected override DataTable CreateInstance() { return new ChildAddressDataTable(); }

            /// <summary>
            /// Looks the column up by name again; the field becomes null if no column "address"
            /// exists.
            /// </summary>
            internal void InitVars()
            {
                this.columnaddress = base.Columns["address"];
            }

            private void InitClass()
            {
                // An int column with no expression, mapped as an XML element.
                this.columnaddress = new DataColumn("address", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnaddress);
            }

            /// <summary>
            /// Together these two overrides make every row of this table a ChildAddressRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ChildAddressRow(builder); }
            protected override Type GetRowType() { return typeof(ChildAddressRow); }
        }

        /// <summary>ChildAddress の行</summary>
        public partial class ChildAddressRow : SS00080.TypedRow
        {
            /// <summary>
            /// Keeps the owning table already cast, so the property reaches addressColumn without
            /// casting Table on each access.
            /// </summary>
            private ChildAddressDataTable tableChildAddress;

            /// <summary>
            /// Rows come only from the table's NewRowFromBuilder, which passes the builder here.
            /// </summary>
            internal ChildAddressRow(DataRowBuilder rb) : base(rb) { this.tableChildAddress = (ChildAddressDataTable)this.Table; }

            public int address
            {
                // Reads through TypedRow.Get and casts the result to int; the setter writes
                // through the DataRow indexer.
                get { return (int)this.Get(this.tableChildAddress.addressColumn); }
                set { this[this.tableChildAddress.addressColumn] = value; }
            }

        }

        /// <summary>TBL_122_ParentTableItemValue テーブル</summary>
        public partial class TBL_122_ParentTableItemValueDataTable : TypedTableBase<TBL_122_ParentTableItemValueRow>
        {
            /// <summary>
            /// The four column names match the names selected by the first query in
            /// LoadChildTableLimitInfo.
            /// </summary>
            private DataColumn columnAddress;
            private DataColumn columnChildKanriID;
            private DataColumn columnChildTableItemValue;
            private DataColumn columnChildValue;

            public TBL_122_ParentTableItemValueDataTable()
            {
                this.TableName = "TBL_122_ParentTableItemValue";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn AddressColumn { get { return this.columnAddress; } }
            public DataColumn ChildKanriIDColumn { get { return this.columnChildKanriID; } }
            public DataColumn ChildTableItemValueColumn { get { return this.columnChildTableItemValue; } }
            public DataColumn ChildValueColumn { get { return this.columnChildValue; } }


            /// <summary>
            /// The copy is made through CreateInstance, and InitVars then binds the four column
            /// fields to the clone's columns.
            /// </summary>
            public override DataTable Clone()
            {
                TBL_122_ParentTableItemValueDataTable cln = (TBL_122_ParentTableItemValueDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() { return new TBL_122_ParentTableItemValueDataTable(); }

            /// <summary>
            /// Each column is found again by name; any name absent from Columns leaves its field
            /// null.
            /// </summary>
            internal void InitVars()
            {
                this.columnAddress = base.Columns["Address"];
                this.columnChildKanriID = base.Columns["ChildKanriID"];
                this.columnChildTableItemValue = base.Columns["ChildTableItemValue"];
                this.columnChildValue = base.Columns["ChildValue"];
            }

            private void InitClass()
            {
                // Address is int and ChildKanriID is short, so their typed getters cast to those
                // types. ChildTableItemValue and ChildValue are strings.
                this.columnAddress = new DataColumn("Address", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnChildKanriID = new DataColumn("ChildKanriID", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnChildKanriID);
                this.columnChildTableItemValue = new DataColumn("ChildTableItemValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnChildTableItemValue);
                this.columnChildValue = new DataColumn("ChildValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnChildValue);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_122_ParentTableItemValueRow(builder); }
            protected override Type GetRowType() { return typeof(TBL_122_ParentTableItemValueRow); }
        }

        /// <summary>TBL_122_ParentTableItemValue の行</summary>
        public partial class TBL_122_ParentTableItemValueRow : SS00080.TypedRow
        {
            private TBL_122_ParentTableItemValueDataTable tableTBL_122_ParentTableItemValue;

            /// <summary>
            /// Caches the owning table, already cast, for the four typed properties below.
            /// </summary>
            internal TBL_122_ParentTableItemValueRow(DataRowBuilder rb) : base(rb) { this.tableTBL_122_ParentTableItemValue = (TBL_122_ParentTableItemValueDataTable)this.Table; }

            public int Address
            {
                get { return (int)this.Get(this.tableTBL_122_ParentTableItemValue.AddressColumn); }
                set { this[this.tableTBL_122_ParentTableItemValue.AddressColumn] = value; }
            }
            public short ChildKanriID
            {
                get { return (short)this.Get(this.tableTBL_122_ParentTableItemValue.ChildKanriIDColumn); }
                set { this[this.tableTBL_122_ParentTableItemValue.ChildKanriIDColumn] = value; }
            }
            public string ChildTableItemValue
            {
                get { return (string)this.Get(this.tableTBL_122_ParentTableItemValue.ChildTableItemValueColumn); }
                set { this[this.tableTBL_122_ParentTableItemValue.ChildTableItemValueColumn] = value; }
            }
            public string ChildValue
            {
                get { return (string)this.Get(this.tableTBL_122_ParentTableItemValue.ChildValueColumn); }
                set { this[this.tableTBL_122_ParentTableItemValue.ChildValueColumn] = value; }
            }

            /// <summary>
            /// IsAddressNull lets a caller test Address for DBNull before reading it;
            /// SetAddressNull stores Convert.DBNull in that column.
            /// </summary>
            public bool IsAddressNull() { return this.IsNull(this.tableTBL_122_ParentTableItemValue.AddressColumn); }
            public void SetAddressNull() { this[this.tableTBL_122_ParentTableItemValue.AddressColumn] = Convert.DBNull; }
        }

        /// <summary>TBL_901_DataName テーブル</summary>
        public partial class TBL_901_DataNameDataTable : TypedTableBase<TBL_901_DataNameRow>
        {
            /// <summary>
            /// KanriID is short and the other two are strings, matching the columns selected from
            /// TBL_901_DataName.
            /// </summary>
            private DataColumn columnKanriID;
            private DataColumn columnSubID;
            private DataColumn columnNameString;

            public TBL_901_DataNameDataTable()
            {
                this.TableName = "TBL_901_DataName";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn KanriIDColumn { get { return this.columnKanriID; } }
            public DataColumn SubIDColumn { get { return this.columnSubID; } }
            public DataColumn NameStringColumn { get { return this.columnNameString; } }


            /// <summary>
            /// Same pattern as the other tables: the copy comes from CreateInstance, and InitVars
            /// rebinds its three column fields.
            /// </summary>
            public override DataTable Clone()
            {
                TBL_901_DataNameDataTable cln = (TBL_901_DataNameDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() { return new TBL_901_DataNameDataTable(); }

            /// <summary>
            /// Finds each column by name after a clone; a missing name yields null.
            /// </summary>
            internal void InitVars()
            {
                this.columnKanriID = base.Columns["KanriID"];
                this.columnSubID = base.Columns["SubID"];
                this.columnNameString = base.Columns["NameString"];
            }

            private void InitClass()
            {
                this.columnKanriID = new DataColumn("KanriID", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnKanriID);
                this.columnSubID = new DataColumn("SubID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSubID);
                this.columnNameString = new DataColumn("NameString", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNameString);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_901_DataNameRow(builder); }
            protected override Type GetRowType() { return typeof(TBL_901_DataNameRow); }
        }

        /// <summary>TBL_901_DataName の行</summary>
        public partial class TBL_901_DataNameRow : SS00080.TypedRow
        {
            private TBL_901_DataNameDataTable tableTBL_901_DataName;

            /// <summary>
            /// Caches the owning table so KanriID, SubID and NameString reach their columns
            /// directly.
            /// </summary>
            internal TBL_901_DataNameRow(DataRowBuilder rb) : base(rb) { this.tableTBL_901_DataName = (TBL_901_DataNameDataTable)this.Table; }

            public short KanriID
            {
                get { return (short)this.Get(this.tableTBL_901_DataName.KanriIDColumn); }
                set { this[this.tableTBL_901_DataName.KanriIDColumn] = value; }
            }
            public string SubID
            {
                get { return (string)this.Get(this.tableTBL_901_DataName.SubIDColumn); }
                set { this[this.tableTBL_901_DataName.SubIDColumn] = value; }
            }
            public string NameString
            {
                get { return (string)this.Get(this.tableTBL_901_DataName.NameStringColumn); }
                set { this[this.tableTBL_901_DataName.NameStringColumn] = value; }
            }

        }
    }
}
