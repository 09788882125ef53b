/*
 * Reads five database tables of table-type parameter data for one amp into one DataSet:
 * TBL_022_TableItem, TBL_120_RelationDisableValue, TBL_121_AmpTableItemValue,
 * TBL_122_ParentTableItemValue and TBL_123_AmpTableItemInit. Load runs one SELECT per table and
 * hands each result to the typed table of the same name. Each typed table declares in InitClass
 * the columns its query selects, and its typed row reads and writes through the cached DataColumn
 * fields. After Clone, InitVars rebinds the table and column fields by name, so the clone's typed
 * accessors refer to its own tables.
 */
using System;
using System.Data;
using CalvaVik.SetupSystem.SS00010;

namespace CalvaVik.SetupSystem.SS00081
{
    /// <summary>
    /// テーブル型パラメータ（データ型 10）の選択肢と、親パラメータの値による子パラメータの制限・無効・初期値の表。
    /// </summary>
    public partial class DsTableTypeData : DataSet
    {
        /// <summary>
        /// Each field refers to the same instance as in base.Tables, and InitVars looks it up again
        /// by the TableName its constructor sets.
        /// </summary>
        private TBL_022_TableItemDataTable tableTBL_022_TableItem;
        private TBL_120_RelationDisableValueDataTable tableTBL_120_RelationDisableValue;
        private TBL_121_AmpTableItemValueDataTable tableTBL_121_AmpTableItemValue;
        private TBL_122_ParentTableItemValueDataTable tableTBL_122_ParentTableItemValue;
        private TBL_123_AmpTableItemInitDataTable tableTBL_123_AmpTableItemInit;

        /// <summary>
        /// Adds the five tables between BeginInit and EndInit; no relations or constraints are
        /// added between them here.
        /// </summary>
        public DsTableTypeData()
        {
            this.BeginInit();
            this.DataSetName = "DsTableTypeData";
            this.tableTBL_022_TableItem = new TBL_022_TableItemDataTable();
            base.Tables.Add(this.tableTBL_022_TableItem);
            this.tableTBL_120_RelationDisableValue = new TBL_120_RelationDisableValueDataTable();
            base.Tables.Add(this.tableTBL_120_RelationDisableValue);
            this.tableTBL_121_AmpTableItemValue = new TBL_121_AmpTableItemValueDataTable();
            base.Tables.Add(this.tableTBL_121_AmpTableItemValue);
            this.tableTBL_122_ParentTableItemValue = new TBL_122_ParentTableItemValueDataTable();
            base.Tables.Add(this.tableTBL_122_ParentTableItemValue);
            this.tableTBL_123_AmpTableItemInit = new TBL_123_AmpTableItemInitDataTable();
            base.Tables.Add(this.tableTBL_123_AmpTableItemInit);
            this.EndInit();
        }

        public TBL_022_TableItemDataTable TBL_022_TableItem { get { return this.tableTBL_022_TableItem; } }
        public TBL_120_RelationDisableValueDataTable TBL_120_RelationDisableValue { get { return this.tableTBL_120_RelationDisableValue; } }
        public TBL_121_AmpTableItemValueDataTable TBL_121_AmpTableItemValue { get { return this.tableTBL_121_AmpTableItemValue; } }
        public TBL_122_ParentTableItemValueDataTable TBL_122_ParentTableItemValue { get { return this.tableTBL_122_ParentTableItemValue; } }
        public TBL_123_AmpTableItemInitDataTable TBL_123_AmpTableItemInit { get { return this.tableTBL_123_AmpTableItemInit; } }

        /// <summary>
        /// base.Clone gives a row-less copy of the schema typed as this class, and InitVars points
        /// its five fields at the clone's own tables.
        /// </summary>
        public override DataSet Clone()
        {
            DsTableTypeData cln = (DsTableTypeData)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Each table is found by name and cast. A missing table leaves its field null and skips
        /// its column rebinding, and a table of that name with another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        internal void InitVars()
        {
            this.tableTBL_022_TableItem = (TBL_022_TableItemDataTable)base.Tables["TBL_022_TableItem"];
            if (this.tableTBL_022_TableItem != null) this.tableTBL_022_TableItem.InitVars();
            this.tableTBL_120_RelationDisableValue = (TBL_120_RelationDisableValueDataTable)base.Tables["TBL_120_RelationDisableValue"];
            if (this.tableTBL_120_RelationDisableValue != null) this.tableTBL_120_RelationDisableValue.InitVars();
            this.tableTBL_121_AmpTableItemValue = (TBL_121_AmpTableItemValueDataTable)base.Tables["TBL_121_AmpTableItemValue"];
            if (this.tableTBL_121_AmpTableItemValue != null) this.tableTBL_121_AmpTableItemValue.InitVars();
            this.tableTBL_122_ParentTableItemValue = (TBL_122_ParentTableItemValueDataTable)base.Tables["TBL_122_ParentTableItemValue"];
            if (this.tableTBL_122_ParentTableItemValue != null) this.tableTBL_122_ParentTableItemValue.InitVars();
            this.tableTBL_123_AmpTableItemInit = (TBL_123_AmpTableItemInitDataTable)base.Tables["TBL_123_AmpTableItemInit"];
            if (this.tableTBL_123_AmpTableItemInit != null) this.tableTBL_123_AmpTableItemInit.InitVars();
        }

        /// <summary>
        /// アンプ（パターンコード、メインID、サブID）のテーブル型情報を DB から読み込む
        /// </summary>
        /// <param name="patternCode">パターンコード</param>
        /// <param name="mainId">アンプメインID</param>
        /// <param name="subId">アンプサブID</param>
        /// <param name="languageCode">DB の言語コード</param>
        public void Load(string patternCode, string mainId, string subId, byte languageCode)
        {
            // One DataManager runs all five queries in turn. Each call passes this DataSet and the
            // TableName of the typed table that receives the result.
            DataManager dm = new DataManager();
            // Shared parameter list for the four queries filtered by AmpMainID = ? AND AmpSubID =
            // ?, given in that order: mainId, then subId.
            object[] amp = new object[] { mainId, subId };
            // Item rows for the pattern. AmpMainID IN ('', ?) takes rows stored with an empty
            // AmpMainID together with those of mainId, and subId does not filter this query.
            dm.ExecuteSelectSQL(
                "SELECT KanriID, Code, Symbol FROM TBL_022_TableItem WHERE PatternCode = ? AND AmpMainID IN ('', ?)",
                this, this.TBL_022_TableItem.TableName, new object[] { patternCode, mainId });
            // Parent and child address pairs with a DisableParameterValue, for this amp's main and
            // sub IDs.
            dm.ExecuteSelectSQL(
                "SELECT ParentParameterAddress, ChildParameterAddress, DisableParameterValue FROM TBL_120_RelationDisableValue"
                + " WHERE AmpMainID = ? AND AmpSubID = ?",
                this, this.TBL_120_RelationDisableValue.TableName, amp);
            // DB は値ごとに 1 行。DataTypeTable は表ごとに 1 行（2 文字ずつの値の並び）で読むので、表ごとにつなぐ
            dm.ExecuteSelectSQL(
                "SELECT TableKanriID, group_concat(TableValue, '') AS TableValue FROM TBL_121_AmpTableItemValue"
                + " WHERE AmpMainID = ? AND AmpSubID = ? GROUP BY TableKanriID",
                this, this.TBL_121_AmpTableItemValue.TableName, amp);
            // Pairs a parent address and parent value with a child KanriID and child value. Here
            // the child is given by KanriID, not by address as in TBL_120 and TBL_123.
            dm.ExecuteSelectSQL(
                "SELECT ParentAddress, ParentValue, ChildKanriID, ChildValue FROM TBL_122_ParentTableItemValue"
                + " WHERE AmpMainID = ? AND AmpSubID = ?",
                this, this.TBL_122_ParentTableItemValue.TableName, amp);
            // Pairs a parent address and parent value with a child address and child value, for
            // this amp's main and sub IDs.
            dm.ExecuteSelectSQL(
                "SELECT ParentParameterAddress, ParentParameterValue, ChildParameterAddress, ChildParameterValue FROM TBL_123_AmpTableItemInit"
                + " WHERE AmpMainID = ? AND AmpSubID = ?",
                this, this.TBL_123_AmpTableItemInit.TableName, amp);
        }

        /// <summary>TBL_022_TableItem テーブル</summary>
        public partial class TBL_022_TableItemDataTable : TypedTableBase<TBL_022_TableItemRow>
        {
            /// <summary>
            /// Column fields for the three values selected from TBL_022_TableItem in Load.
            /// </summary>
            private DataColumn columnKanriID;
            private DataColumn columnCode;
            private DataColumn columnSymbol;

            /// <summary>
            /// Setting TableName before InitClass gives the name the DataSet's InitVars searches
            /// for.
            /// </summary>
            public TBL_022_TableItemDataTable()
            {
                this.TableName = "TBL_022_TableItem";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn KanriIDColumn { get { return this.columnKanriID; } }
            public DataColumn CodeColumn { get { return this.columnCode; } }
            public DataColumn SymbolColumn { get { return this.columnSymbol; } }


            /// <summary>
            /// The copy is made through CreateInstance, so the cast holds; InitVars then refreshes
            /// the three column fields.
            /// </summary>
            public override DataTable Clone()
            {
                TBL_022_TableItemDataTable cln = (TBL_022_TableItemDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes DataTable copies come out as this typed class rather than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() { return new TBL_022_TableItemDataTable(); }

            /// <summary>
            /// Finds each column again by name; a name not present leaves its field null.
            /// </summary>
            internal void InitVars()
            {
                this.columnKanriID = base.Columns["KanriID"];
                this.columnCode = base.Columns["Code"];
                this.columnSymbol = base.Columns["Symbol"];
            }

            private void InitClass()
            {
                // KanriID is short, so its typed getter casts to short. Code and Symbol are
                // strings.
                this.columnKanriID = new DataColumn("KanriID", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnKanriID);
                this.columnCode = new DataColumn("Code", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCode);
                this.columnSymbol = new DataColumn("Symbol", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSymbol);
            }

            /// <summary>
            /// These overrides make NewRow and rows filled into this table TBL_022_TableItemRow
            /// instances.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_022_TableItemRow(builder); }
            protected override Type GetRowType() { return typeof(TBL_022_TableItemRow); }
        }

        /// <summary>TBL_022_TableItem の行</summary>
        public partial class TBL_022_TableItemRow : SS00080.TypedRow
        {
            /// <summary>
            /// Caches the owning table already cast, so each property reaches its column field
            /// directly.
            /// </summary>
            private TBL_022_TableItemDataTable tableTBL_022_TableItem;

            internal TBL_022_TableItemRow(DataRowBuilder rb) : base(rb) { this.tableTBL_022_TableItem = (TBL_022_TableItemDataTable)this.Table; }

            /// <summary>
            /// Each getter reads through TypedRow.Get and casts to the column's type; each setter
            /// writes through the DataRow indexer.
            /// </summary>
            public short KanriID
            {
                get { return (short)this.Get(this.tableTBL_022_TableItem.KanriIDColumn); }
                set { this[this.tableTBL_022_TableItem.KanriIDColumn] = value; }
            }
            public string Code
            {
                get { return (string)this.Get(this.tableTBL_022_TableItem.CodeColumn); }
                set { this[this.tableTBL_022_TableItem.CodeColumn] = value; }
            }
            public string Symbol
            {
                get { return (string)this.Get(this.tableTBL_022_TableItem.SymbolColumn); }
                set { this[this.tableTBL_022_TableItem.SymbolColumn] = value; }
            }

            /// <summary>
            /// Lets a caller test Symbol for DBNull before using the Symbol property.
            /// </summary>
            public bool IsSymbolNull() { return this.IsNull(this.tableTBL_022_TableItem.SymbolColumn); }
        }

        /// <summary>TBL_120_RelationDisableValue テーブル</summary>
        public partial class TBL_120_RelationDisableValueDataTable : TypedTableBase<TBL_120_RelationDisableValueRow>
        {
            /// <summary>
            /// Column fields for the three values selected from TBL_120_RelationDisableValue in
            /// Load.
            /// </summary>
            private DataColumn columnParentParameterAddress;
            private DataColumn columnChildParameterAddress;
            private DataColumn columnDisableParameterValue;

            /// <summary>
            /// TableName is set first so InitVars of the DataSet can find this table under
            /// "TBL_120_RelationDisableValue".
            /// </summary>
            public TBL_120_RelationDisableValueDataTable()
            {
                this.TableName = "TBL_120_RelationDisableValue";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ParentParameterAddressColumn { get { return this.columnParentParameterAddress; } }
            public DataColumn ChildParameterAddressColumn { get { return this.columnChildParameterAddress; } }
            public DataColumn DisableParameterValueColumn { get { return this.columnDisableParameterValue; } }


            /// <summary>
            /// The cast holds because CreateInstance supplies this type; InitVars then binds the
            /// column fields to the copy's columns.
            /// </summary>
            public override DataTable Clone()
            {
                TBL_120_RelationDisableValueDataTable cln = (TBL_120_RelationDisableValueDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets DataTable.Clone produce this typed class.
            /// </summary>
            protected override DataTable CreateInstance() { return new TBL_120_RelationDisableValueDataTable(); }

            /// <summary>
            /// Rebinds the three columns by name; a missing one leaves its field null.
            /// </summary>
            internal void InitVars()
            {
                this.columnParentParameterAddress = base.Columns["ParentParameterAddress"];
                this.columnChildParameterAddress = base.Columns["ChildParameterAddress"];
                this.columnDisableParameterValue = base.Columns["DisableParameterValue"];
            }

            private void InitClass()
            {
                // Both addresses are int columns. DisableParameterValue is kept as a string, as
                // the query returns it.
                this.columnParentParameterAddress = new DataColumn("ParentParameterAddress", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnParentParameterAddress);
                this.columnChildParameterAddress = new DataColumn("ChildParameterAddress", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnChildParameterAddress);
                this.columnDisableParameterValue = new DataColumn("DisableParameterValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisableParameterValue);
            }

            /// <summary>
            /// Every row of this table is built as a TBL_120_RelationDisableValueRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_120_RelationDisableValueRow(builder); }
            protected override Type GetRowType() { return typeof(TBL_120_RelationDisableValueRow); }
        }

        /// <summary>TBL_120_RelationDisableValue の行</summary>
        public partial class TBL_120_RelationDisableValueRow : SS00080.TypedRow
        {
            /// <summary>
            /// Caches the owning table for the three typed properties.
            /// </summary>
            private TBL_120_RelationDisableValueDataTable tableTBL_120_RelationDisableValue;

            internal TBL_120_RelationDisableValueRow(DataRowBuilder rb) : base(rb) { this.tableTBL_120_RelationDisableValue = (TBL_120_RelationDisableValueDataTable)this.Table; }

            /// <summary>
            /// Each address getter casts the stored value to int through TypedRow.Get.
            /// </summary>
            public int ParentParameterAddress
            {
                get { return (int)this.Get(this.tableTBL_120_RelationDisableValue.ParentParameterAddressColumn); }
                set { this[this.tableTBL_120_RelationDisableValue.ParentParameterAddressColumn] = value; }
            }
            public int ChildParameterAddress
            {
                get { return (int)this.Get(this.tableTBL_120_RelationDisableValue.ChildParameterAddressColumn); }
                set { this[this.tableTBL_120_RelationDisableValue.ChildParameterAddressColumn] = value; }
            }
            public string DisableParameterValue
            {
                get { return (string)this.Get(this.tableTBL_120_RelationDisableValue.DisableParameterValueColumn); }
                set { this[this.tableTBL_120_RelationDisableValue.DisableParameterValueColumn] = value; }
            }

            /// <summary>
            /// Lets a caller test ParentParameterAddress for DBNull before reading it.
            /// </summary>
            public bool IsParentParameterAddressNull() { return this.IsNull(this.tableTBL_120_RelationDisableValue.ParentParameterAddressColumn); }
        }

        /// <summary>TBL_121_AmpTableItemValue テーブル</summary>
        public partial class TBL_121_AmpTableItemValueDataTable : TypedTableBase<TBL_121_AmpTableItemValueRow>
        {
            /// <summary>
            /// Column fields for the two values of the grouped TBL_121_AmpTableItemValue query.
            /// </summary>
            private DataColumn columnTableKanriID;
            private DataColumn columnTableValue;

            /// <summary>
            /// Named "TBL_121_AmpTableItemValue", the key the DataSet's InitVars uses.
            /// </summary>
            public TBL_121_AmpTableItemValueDataTable()
            {
                this.TableName = "TBL_121_AmpTableItemValue";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn TableKanriIDColumn { get { return this.columnTableKanriID; } }
            public DataColumn TableValueColumn { get { return this.columnTableValue; } }


            /// <summary>
            /// Copy made through CreateInstance; InitVars then binds both column fields to the
            /// clone's columns.
            /// </summary>
            public override DataTable Clone()
            {
                TBL_121_AmpTableItemValueDataTable cln = (TBL_121_AmpTableItemValueDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() { return new TBL_121_AmpTableItemValueDataTable(); }

            /// <summary>
            /// Finds both columns by name; a missing one leaves its field null.
            /// </summary>
            internal void InitVars()
            {
                this.columnTableKanriID = base.Columns["TableKanriID"];
                this.columnTableValue = base.Columns["TableValue"];
            }

            private void InitClass()
            {
                // TableKanriID is short and is the GROUP BY key of the query, so Load yields one
                // row per TableKanriID.
                this.columnTableKanriID = new DataColumn("TableKanriID", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnTableKanriID);
                // TableValue holds the string joined by group_concat. For example, three stored
                // rows with two-character values under one TableKanriID become a single row whose
                // TableValue has six characters.
                this.columnTableValue = new DataColumn("TableValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTableValue);
            }

            /// <summary>
            /// Makes each row a TBL_121_AmpTableItemValueRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_121_AmpTableItemValueRow(builder); }
            protected override Type GetRowType() { return typeof(TBL_121_AmpTableItemValueRow); }
        }

        /// <summary>TBL_121_AmpTableItemValue の行</summary>
        public partial class TBL_121_AmpTableItemValueRow : SS00080.TypedRow
        {
            /// <summary>
            /// Caches the owning table for TableKanriID and TableValue.
            /// </summary>
            private TBL_121_AmpTableItemValueDataTable tableTBL_121_AmpTableItemValue;

            internal TBL_121_AmpTableItemValueRow(DataRowBuilder rb) : base(rb) { this.tableTBL_121_AmpTableItemValue = (TBL_121_AmpTableItemValueDataTable)this.Table; }

            public short TableKanriID
            {
                get { return (short)this.Get(this.tableTBL_121_AmpTableItemValue.TableKanriIDColumn); }
                set { this[this.tableTBL_121_AmpTableItemValue.TableKanriIDColumn] = value; }
            }
            public string TableValue
            {
                get { return (string)this.Get(this.tableTBL_121_AmpTableItemValue.TableValueColumn); }
                set { this[this.tableTBL_121_AmpTableItemValue.TableValueColumn] = value; }
            }

        }

        /// <summary>TBL_122_ParentTableItemValue テーブル</summary>
        public partial class TBL_122_ParentTableItemValueDataTable : TypedTableBase<TBL_122_ParentTableItemValueRow>
        {
            /// <summary>
            /// Shares its table name with the TBL_122 class nested in DSTableChildLimitInfo but has
            /// another column set: ParentAddress and ParentValue instead of Address and
            /// ChildTableItemValue. The two are distinct types nested in different DataSets.
            /// </summary>
            private DataColumn columnParentAddress;
            private DataColumn columnParentValue;
            private DataColumn columnChildKanriID;
            private DataColumn columnChildValue;

            /// <summary>
            /// Named "TBL_122_ParentTableItemValue", the key under which Load's query and InitVars
            /// both refer to this table.
            /// </summary>
            public TBL_122_ParentTableItemValueDataTable()
            {
                this.TableName = "TBL_122_ParentTableItemValue";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ParentAddressColumn { get { return this.columnParentAddress; } }
            public DataColumn ParentValueColumn { get { return this.columnParentValue; } }
            public DataColumn ChildKanriIDColumn { get { return this.columnChildKanriID; } }
            public DataColumn ChildValueColumn { get { return this.columnChildValue; } }


            /// <summary>
            /// CreateInstance supplies the typed copy, and InitVars binds its four column fields.
            /// </summary>
            public override DataTable Clone()
            {
                TBL_122_ParentTableItemValueDataTable cln = (TBL_122_ParentTableItemValueDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() { return new TBL_122_ParentTableItemValueDataTable(); }

            /// <summary>
            /// Rebinds the four columns by name; any name missing leaves its field null.
            /// </summary>
            internal void InitVars()
            {
                this.columnParentAddress = base.Columns["ParentAddress"];
                this.columnParentValue = base.Columns["ParentValue"];
                this.columnChildKanriID = base.Columns["ChildKanriID"];
                this.columnChildValue = base.Columns["ChildValue"];
            }

            private void InitClass()
            {
                // ParentAddress is int and ChildKanriID is short; ParentValue and ChildValue are
                // strings. The names match the query in Load.
                this.columnParentAddress = new DataColumn("ParentAddress", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnParentAddress);
                this.columnParentValue = new DataColumn("ParentValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnParentValue);
                this.columnChildKanriID = new DataColumn("ChildKanriID", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnChildKanriID);
                this.columnChildValue = new DataColumn("ChildValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnChildValue);
            }

            /// <summary>
            /// Every row of this table is a TBL_122_ParentTableItemValueRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_122_ParentTableItemValueRow(builder); }
            protected override Type GetRowType() { return typeof(TBL_122_ParentTableItemValueRow); }
        }

        /// <summary>TBL_122_ParentTableItemValue の行</summary>
        public partial class TBL_122_ParentTableItemValueRow : SS00080.TypedRow
        {
            /// <summary>
            /// Caches the owning table for the four typed properties.
            /// </summary>
            private TBL_122_ParentTableItemValueDataTable tableTBL_122_ParentTableItemValue;

            internal TBL_122_ParentTableItemValueRow(DataRowBuilder rb) : base(rb) { this.tableTBL_122_ParentTableItemValue = (TBL_122_ParentTableItemValueDataTable)this.Table; }

            public int ParentAddress
            {
                get { return (int)this.Get(this.tableTBL_122_ParentTableItemValue.ParentAddressColumn); }
                set { this[this.tableTBL_122_ParentTableItemValue.ParentAddressColumn] = value; }
            }
            public string ParentValue
            {
                get { return (string)this.Get(this.tableTBL_122_ParentTableItemValue.ParentValueColumn); }
                set { this[this.tableTBL_122_ParentTableItemValue.ParentValueColumn] = value; }
            }
            /// <summary>
            /// ChildKanriID casts to short, matching the short column type set in InitClass.
            /// </summary>
            public short ChildKanriID
            {
                get { return (short)this.Get(this.tableTBL_122_ParentTableItemValue.ChildKanriIDColumn); }
                set { this[this.tableTBL_122_ParentTableItemValue.ChildKanriIDColumn] = value; }
            }
            public string ChildValue
            {
                get { return (string)this.Get(this.tableTBL_122_ParentTableItemValue.ChildValueColumn); }
                set { this[this.tableTBL_122_ParentTableItemValue.ChildValueColumn] = value; }
            }

        }

        /// <summary>TBL_123_AmpTableItemInit テーブル</summary>
        public partial class TBL_123_AmpTableItemInitDataTable : TypedTableBase<TBL_123_AmpTableItemInitRow>
        {
            /// <summary>
            /// Column fields for the four values selected from TBL_123_AmpTableItemInit in Load.
            /// </summary>
            private DataColumn columnParentParameterAddress;
            private DataColumn columnParentParameterValue;
            private DataColumn columnChildParameterAddress;
            private DataColumn columnChildParameterValue;

            /// <summary>
            /// Named "TBL_123_AmpTableItemInit", the key InitVars of the DataSet looks up.
            /// </summary>
            public TBL_123_AmpTableItemInitDataTable()
            {
                this.TableName = "TBL_123_AmpTableItemInit";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ParentParameterAddressColumn { get { return this.columnParentParameterAddress; } }
            public DataColumn ParentParameterValueColumn { get { return this.columnParentParameterValue; } }
            public DataColumn ChildParameterAddressColumn { get { return this.columnChildParameterAddress; } }
            public DataColumn ChildParameterValueColumn { get { return this.columnChildParameterValue; } }


            /// <summary>
            /// The copy comes from CreateInstance, so the cast holds; InitVars then binds the four
            /// column fields.
            /// </summary>
            public override DataTable Clone()
            {
                TBL_123_AmpTableItemInitDataTable cln = (TBL_123_AmpTableItemInitDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() { return new TBL_123_AmpTableItemInitDataTable(); }

            /// <summary>
            /// Finds each of the four columns by name; a missing one leaves its field null.
            /// </summary>
            internal void InitVars()
            {
                this.columnParentParameterAddress = base.Columns["ParentParameterAddress"];
                this.columnParentParameterValue = base.Columns["ParentParameterValue"];
                this.columnChildParameterAddress = base.Columns["ChildParameterAddress"];
                this.columnChildParameterValue = base.Columns["ChildParameterValue"];
            }

            private void InitClass()
            {
                // Both addresses are int and both values are strings, so each address pairs with a
                // value kept as text.
                this.columnParentParameterAddress = new DataColumn("ParentParameterAddress", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnParentParameterAddress);
                this.columnParentParameterValue = new DataColumn("ParentParameterValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnParentParameterValue);
                this.columnChildParameterAddress = new DataColumn("ChildParameterAddress", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnChildParameterAddress);
                this.columnChildParameterValue = new DataColumn("ChildParameterValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnChildParameterValue);
            }

            /// <summary>
            /// Makes every row of this table a TBL_123_AmpTableItemInitRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_123_AmpTableItemInitRow(builder); }
            protected override Type GetRowType() { return typeof(TBL_123_AmpTableItemInitRow); }
        }

        /// <summary>TBL_123_AmpTableItemInit の行</summary>
        public partial class TBL_123_AmpTableItemInitRow : SS00080.TypedRow
        {
            /// <summary>
            /// Caches the owning table for the four typed properties.
            /// </summary>
            private TBL_123_AmpTableItemInitDataTable tableTBL_123_AmpTableItemInit;

            internal TBL_123_AmpTableItemInitRow(DataRowBuilder rb) : base(rb) { this.tableTBL_123_AmpTableItemInit = (TBL_123_AmpTableItemInitDataTable)this.Table; }

            /// <summary>
            /// The address getters cast to int and the value getters to string, each through
            /// TypedRow.Get.
            /// </summary>
            public int ParentParameterAddress
            {
                get { return (int)this.Get(this.tableTBL_123_AmpTableItemInit.ParentParameterAddressColumn); }
                set { this[this.tableTBL_123_AmpTableItemInit.ParentParameterAddressColumn] = value; }
            }
            public string ParentParameterValue
            {
                get { return (string)this.Get(this.tableTBL_123_AmpTableItemInit.ParentParameterValueColumn); }
                set { this[this.tableTBL_123_AmpTableItemInit.ParentParameterValueColumn] = value; }
            }
            public int ChildParameterAddress
            {
                get { return (int)this.Get(this.tableTBL_123_AmpTableItemInit.ChildParameterAddressColumn); }
                set { this[this.tableTBL_123_AmpTableItemInit.ChildParameterAddressColumn] = value; }
            }
            public string ChildParameterValue
            {
                get { return (string)this.Get(this.tableTBL_123_AmpTableItemInit.ChildParameterValueColumn); }
                set { this[this.tableTBL_123_AmpTableItemInit.ChildParameterValueColumn] = value; }
            }

            /// <summary>
            /// Lets a caller test ParentParameterAddress for DBNull before reading it.
            /// </summary>
            public bool IsParentParameterAddressNull() { return this.IsNull(this.tableTBL_123_AmpTableItemInit.ParentParameterAddressColumn); }
        }
    }
}
