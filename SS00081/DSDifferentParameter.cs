/*
 * Holds the result of comparing two parameter sets as a typed DataSet with one table, where each
 * row carries Common columns stored once plus a Left and a Right copy of each side's value, group
 * and display text. The set's constructor builds the table, whose own constructor creates all 29
 * columns through InitClass and caches them in fields. Rows are made by
 * NewTBL_DifferentParameterRow, become TBL_DifferentParameterRow through NewRowFromBuilder, and
 * read and write each column through typed properties. After a Clone, InitVars on the set and on
 * the table rebinds the cached table and column fields by name, so the names used in InitClass and
 * InitVars must stay identical.
 */
using System;
using System.Data;

namespace CalvaVik.SetupSystem.SS00081
{
    /// <summary>
    /// パラメータ比較の結果（左右 2 つのパラメータ集合で値の異なるパラメータ）。コードで行を作る。
    /// </summary>
    public partial class DSDifferentParameter : DataSet
    {
        /// <summary>
        /// The set's single table, assigned in the constructor and reassigned by InitVars after a
        /// clone; the TBL_DifferentParameter property returns it, so a clone would otherwise hand
        /// back the original set's table.
        /// </summary>
        private TBL_DifferentParameterDataTable tableTBL_DifferentParameter;

        /// <summary>
        /// Builds an empty set with its table and every column already in place; no row exists
        /// until code creates one and adds it to the table's Rows.
        /// </summary>
        public DSDifferentParameter()
        {
            this.BeginInit();
            this.DataSetName = "DSDifferentParameter";
            this.tableTBL_DifferentParameter = new TBL_DifferentParameterDataTable();
            // Adding the table to base.Tables makes it findable by its name, which InitVars needs
            // when a clone has to locate its own copy of the table.
            base.Tables.Add(this.tableTBL_DifferentParameter);
            this.EndInit();
        }

        /// <summary>
        /// Returns the cached field rather than looking up Tables by name on each call, so it is
        /// only correct while the constructor or InitVars keeps the field current.
        /// </summary>
        public TBL_DifferentParameterDataTable TBL_DifferentParameter { get { return this.tableTBL_DifferentParameter; } }

        /// <summary>
        /// DataSet.Clone copies the schema without rows and creates the copy from this runtime
        /// type, which is why the cast holds; InitVars then points the copy's table field at the
        /// copy's own table instead of leaving it with the constructor's table.
        /// </summary>
        public override DataSet Clone()
        {
            DSDifferentParameter cln = (DSDifferentParameter)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Looks the table up by the name "TBL_DifferentParameter"; if no table has that name the
        /// field becomes null and column rebinding is skipped, so the typed property then returns
        /// null instead of failing here.
        /// </summary>
        internal void InitVars()
        {
            this.tableTBL_DifferentParameter = (TBL_DifferentParameterDataTable)base.Tables["TBL_DifferentParameter"];
            // The table's own InitVars runs next so its cached column fields refer to the columns
            // of this table and not to those created by its constructor.
            if (this.tableTBL_DifferentParameter != null) this.tableTBL_DifferentParameter.InitVars();
        }

        /// <summary>TBL_DifferentParameter テーブル</summary>
        public partial class TBL_DifferentParameterDataTable : TypedTableBase<TBL_DifferentParameterRow>
        {
            /// <summary>
            /// Column fields fall into three groups: ten Common columns written once per row, ten
            /// Left columns and nine Right columns. The Right group has no raw ParamID column, only
            /// RightDispParamID, so code that handles both sides symmetrically must treat that pair
            /// differently.
            /// </summary>
            private DataColumn columnCommonAddress;
            private DataColumn columnCommonAddressHex;
            private DataColumn columnCommonDataLen;
            private DataColumn columnCommonDataType;
            private DataColumn columnCommonName;
            private DataColumn columnCommonNonGroup;
            private DataColumn columnCommonParameterClassName;
            private DataColumn columnCommonParameterLevel;
            private DataColumn columnCommonReadOnly;
            private DataColumn columnCommonUnit;
            private DataColumn columnLeftDispGroupName;
            private DataColumn columnLeftDispNowValue;
            private DataColumn columnLeftDispParamID;
            private DataColumn columnLeftGroupID;
            private DataColumn columnLeftGroupName;
            private DataColumn columnLeftMasterID;
            private DataColumn columnLeftNowValue;
            private DataColumn columnLeftParamID;
            private DataColumn columnLeftPointUnderLen;
            private DataColumn columnLeftUpdateFlag;
            private DataColumn columnRightDispGroupName;
            private DataColumn columnRightDispNowValue;
            private DataColumn columnRightDispParamID;
            private DataColumn columnRightGroupID;
            private DataColumn columnRightGroupName;
            private DataColumn columnRightMasterID;
            private DataColumn columnRightNowValue;
            private DataColumn columnRightPointUnderLen;
            private DataColumn columnRightUpdateFlag;

            /// <summary>
            /// TableName is set before the columns are built so the set can add the table and later
            /// find it by this name; BeginInit and EndInit bracket the whole InitClass call.
            /// </summary>
            public TBL_DifferentParameterDataTable()
            {
                this.TableName = "TBL_DifferentParameter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// These accessors return the cached column objects so callers can index rows, sort or
            /// bind without repeating name strings; each is whatever InitClass created or, after a
            /// clone, what InitVars found by name.
            /// </summary>
            public DataColumn CommonAddressColumn { get { return this.columnCommonAddress; } }
            public DataColumn CommonAddressHexColumn { get { return this.columnCommonAddressHex; } }
            public DataColumn CommonDataLenColumn { get { return this.columnCommonDataLen; } }
            public DataColumn CommonDataTypeColumn { get { return this.columnCommonDataType; } }
            public DataColumn CommonNameColumn { get { return this.columnCommonName; } }
            public DataColumn CommonNonGroupColumn { get { return this.columnCommonNonGroup; } }
            public DataColumn CommonParameterClassNameColumn { get { return this.columnCommonParameterClassName; } }
            public DataColumn CommonParameterLevelColumn { get { return this.columnCommonParameterLevel; } }
            public DataColumn CommonReadOnlyColumn { get { return this.columnCommonReadOnly; } }
            public DataColumn CommonUnitColumn { get { return this.columnCommonUnit; } }
            public DataColumn LeftDispGroupNameColumn { get { return this.columnLeftDispGroupName; } }
            public DataColumn LeftDispNowValueColumn { get { return this.columnLeftDispNowValue; } }
            public DataColumn LeftDispParamIDColumn { get { return this.columnLeftDispParamID; } }
            public DataColumn LeftGroupIDColumn { get { return this.columnLeftGroupID; } }
            public DataColumn LeftGroupNameColumn { get { return this.columnLeftGroupName; } }
            public DataColumn LeftMasterIDColumn { get { return this.columnLeftMasterID; } }
            public DataColumn LeftNowValueColumn { get { return this.columnLeftNowValue; } }
            public DataColumn LeftParamIDColumn { get { return this.columnLeftParamID; } }
            public DataColumn LeftPointUnderLenColumn { get { return this.columnLeftPointUnderLen; } }
            public DataColumn LeftUpdateFlagColumn { get { return this.columnLeftUpdateFlag; } }
            public DataColumn RightDispGroupNameColumn { get { return this.columnRightDispGroupName; } }
            public DataColumn RightDispNowValueColumn { get { return this.columnRightDispNowValue; } }
            public DataColumn RightDispParamIDColumn { get { return this.columnRightDispParamID; } }
            public DataColumn RightGroupIDColumn { get { return this.columnRightGroupID; } }
            public DataColumn RightGroupNameColumn { get { return this.columnRightGroupName; } }
            public DataColumn RightMasterIDColumn { get { return this.columnRightMasterID; } }
            public DataColumn RightNowValueColumn { get { return this.columnRightNowValue; } }
            public DataColumn RightPointUnderLenColumn { get { return this.columnRightPointUnderLen; } }
            public DataColumn RightUpdateFlagColumn { get { return this.columnRightUpdateFlag; } }

            /// <summary>
            /// Creates a detached row with this table's schema; NewRowFromBuilder makes it a
            /// TBL_DifferentParameterRow, so the cast holds, and CommonReadOnly already holds
            /// false. The row only becomes part of the table when it is added to Rows.
            /// </summary>
            public TBL_DifferentParameterRow NewTBL_DifferentParameterRow() { return (TBL_DifferentParameterRow)this.NewRow(); }

            /// <summary>
            /// The base clone copies the schema into a new instance from CreateInstance; InitVars
            /// then rebinds the column fields by name so the clone's typed accessors read the
            /// clone's columns.
            /// </summary>
            public override DataTable Clone()
            {
                TBL_DifferentParameterDataTable cln = (TBL_DifferentParameterDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes the base Clone and Copy produce this typed table instead of a plain DataTable,
            /// which is what makes the cast in Clone succeed.
            /// </summary>
            protected override DataTable CreateInstance() { return new TBL_DifferentParameterDataTable(); }

            /// <summary>
            /// Each lookup uses the exact name given in InitClass; a name that does not match
            /// yields a null field, and any accessor using that column would then fail.
            /// </summary>
            internal void InitVars()
            {
                this.columnCommonAddress = base.Columns["CommonAddress"];
                this.columnCommonAddressHex = base.Columns["CommonAddressHex"];
                this.columnCommonDataLen = base.Columns["CommonDataLen"];
                this.columnCommonDataType = base.Columns["CommonDataType"];
                this.columnCommonName = base.Columns["CommonName"];
                this.columnCommonNonGroup = base.Columns["CommonNonGroup"];
                this.columnCommonParameterClassName = base.Columns["CommonParameterClassName"];
                this.columnCommonParameterLevel = base.Columns["CommonParameterLevel"];
                this.columnCommonReadOnly = base.Columns["CommonReadOnly"];
                this.columnCommonUnit = base.Columns["CommonUnit"];
                this.columnLeftDispGroupName = base.Columns["LeftDispGroupName"];
                this.columnLeftDispNowValue = base.Columns["LeftDispNowValue"];
                this.columnLeftDispParamID = base.Columns["LeftDispParamID"];
                this.columnLeftGroupID = base.Columns["LeftGroupID"];
                this.columnLeftGroupName = base.Columns["LeftGroupName"];
                this.columnLeftMasterID = base.Columns["LeftMasterID"];
                this.columnLeftNowValue = base.Columns["LeftNowValue"];
                this.columnLeftParamID = base.Columns["LeftParamID"];
                this.columnLeftPointUnderLen = base.Columns["LeftPointUnderLen"];
                this.columnLeftUpdateFlag = base.Columns["LeftUpdateFlag"];
                this.columnRightDispGroupName = base.Columns["RightDispGroupName"];
                this.columnRightDispNowValue = base.Columns["RightDispNowValue"];
                this.columnRightDispParamID = base.Columns["RightDispParamID"];
                this.columnRightGroupID = base.Columns["RightGroupID"];
                this.columnRightGroupName = base.Columns["RightGroupName"];
                this.columnRightMasterID = base.Columns["RightMasterID"];
                this.columnRightNowValue = base.Columns["RightNowValue"];
                this.columnRightPointUnderLen = base.Columns["RightPointUnderLen"];
                this.columnRightUpdateFlag = base.Columns["RightUpdateFlag"];
            }

            /// <summary>
            /// Column types decide what rows accept: addresses are int, group IDs, the left ParamID
            /// and the digit counts are byte (0 to 255), the Common flags and update flags are
            /// bool, and every other column including lengths, data types and values is text. No
            /// column is made non-nullable, unique or a key, so duplicate rows and unset values are
            /// accepted.
            /// </summary>
            private void InitClass()
            {
                // The address is held twice, as an int here and as text in CommonAddressHex;
                // neither column is derived from the other, so code filling a row must set both.
                this.columnCommonAddress = new DataColumn("CommonAddress", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCommonAddress);
                this.columnCommonAddressHex = new DataColumn("CommonAddressHex", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCommonAddressHex);
                this.columnCommonDataLen = new DataColumn("CommonDataLen", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCommonDataLen);
                this.columnCommonDataType = new DataColumn("CommonDataType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCommonDataType);
                this.columnCommonName = new DataColumn("CommonName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCommonName);
                // CommonNonGroup has no default, so until it is set it reads as DBNull and
                // IsCommonNonGroupNull returns true.
                this.columnCommonNonGroup = new DataColumn("CommonNonGroup", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnCommonNonGroup);
                this.columnCommonParameterClassName = new DataColumn("CommonParameterClassName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCommonParameterClassName);
                this.columnCommonParameterLevel = new DataColumn("CommonParameterLevel", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCommonParameterLevel);
                this.columnCommonReadOnly = new DataColumn("CommonReadOnly", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnCommonReadOnly);
                // 比較結果ファイルには読み取り専用の列が無く、読み直した行は読み取り専用でない
                this.columnCommonReadOnly.DefaultValue = false;
                // The unit is stored once per row, so both sides are shown with the same unit.
                this.columnCommonUnit = new DataColumn("CommonUnit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCommonUnit);
                this.columnLeftDispGroupName = new DataColumn("LeftDispGroupName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLeftDispGroupName);
                // The raw value (LeftNowValue) and its display form are separate text columns;
                // nothing in this table converts one into the other.
                this.columnLeftDispNowValue = new DataColumn("LeftDispNowValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLeftDispNowValue);
                this.columnLeftDispParamID = new DataColumn("LeftDispParamID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLeftDispParamID);
                // Stored as byte, so a group ID above 255 cannot be stored in this column.
                this.columnLeftGroupID = new DataColumn("LeftGroupID", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnLeftGroupID);
                this.columnLeftGroupName = new DataColumn("LeftGroupName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLeftGroupName);
                this.columnLeftMasterID = new DataColumn("LeftMasterID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLeftMasterID);
                this.columnLeftNowValue = new DataColumn("LeftNowValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLeftNowValue);
                // Left keeps a byte ParamID as well as the text LeftDispParamID; the right side
                // keeps only the text form.
                this.columnLeftParamID = new DataColumn("LeftParamID", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnLeftParamID);
                // Held as byte like the group ID, so it accepts 0 to 255 digits.
                this.columnLeftPointUnderLen = new DataColumn("LeftPointUnderLen", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnLeftPointUnderLen);
                // The update flags have no default and no null test, so rows must have them set
                // before the typed getter reads them.
                this.columnLeftUpdateFlag = new DataColumn("LeftUpdateFlag", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnLeftUpdateFlag);
                this.columnRightDispGroupName = new DataColumn("RightDispGroupName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRightDispGroupName);
                this.columnRightDispNowValue = new DataColumn("RightDispNowValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRightDispNowValue);
                // The only parameter-ID column on the right side.
                this.columnRightDispParamID = new DataColumn("RightDispParamID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRightDispParamID);
                this.columnRightGroupID = new DataColumn("RightGroupID", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnRightGroupID);
                this.columnRightGroupName = new DataColumn("RightGroupName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRightGroupName);
                this.columnRightMasterID = new DataColumn("RightMasterID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRightMasterID);
                this.columnRightNowValue = new DataColumn("RightNowValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRightNowValue);
                // Right side keeps its own digit count, so the two sides of one row can show the
                // same parameter with different decimal places.
                this.columnRightPointUnderLen = new DataColumn("RightPointUnderLen", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnRightPointUnderLen);
                this.columnRightUpdateFlag = new DataColumn("RightUpdateFlag", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnRightUpdateFlag);
            }

            /// <summary>
            /// Every row this table creates, through NewRow or while loading, is built as the typed
            /// row class; GetRowType tells the base class which type that is.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_DifferentParameterRow(builder); }
            protected override Type GetRowType() { return typeof(TBL_DifferentParameterRow); }
        }

        /// <summary>TBL_DifferentParameter の行</summary>
        public partial class TBL_DifferentParameterRow : SS00080.TypedRow
        {
            /// <summary>
            /// Cached typed table so each accessor can reach its column object without casting
            /// this.Table again.
            /// </summary>
            private TBL_DifferentParameterDataTable tableTBL_DifferentParameter;

            /// <summary>
            /// The builder has already linked the row to its table, so this.Table is set here; the
            /// cast gives every accessor the table's cached columns.
            /// </summary>
            internal TBL_DifferentParameterRow(DataRowBuilder rb) : base(rb) { this.tableTBL_DifferentParameter = (TBL_DifferentParameterDataTable)this.Table; }

            /// <summary>
            /// Setters write through the DataRow indexer, which checks the value against the column
            /// type; getters read through the inherited Get and cast to the column's type.
            /// </summary>
            public int CommonAddress
            {
                get { return (int)this.Get(this.tableTBL_DifferentParameter.CommonAddressColumn); }
                set { this[this.tableTBL_DifferentParameter.CommonAddressColumn] = value; }
            }
            /// <summary>
            /// Text form of the address; see CommonAddress for the numeric form, kept in its own
            /// column.
            /// </summary>
            public string CommonAddressHex
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.CommonAddressHexColumn); }
                set { this[this.tableTBL_DifferentParameter.CommonAddressHexColumn] = value; }
            }
            public string CommonDataLen
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.CommonDataLenColumn); }
                set { this[this.tableTBL_DifferentParameter.CommonDataLenColumn] = value; }
            }
            public string CommonDataType
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.CommonDataTypeColumn); }
                set { this[this.tableTBL_DifferentParameter.CommonDataTypeColumn] = value; }
            }
            public string CommonName
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.CommonNameColumn); }
                set { this[this.tableTBL_DifferentParameter.CommonNameColumn] = value; }
            }
            /// <summary>
            /// The getter casts straight to bool, so when the flag may not have been set, check
            /// IsCommonNonGroupNull first.
            /// </summary>
            public bool CommonNonGroup
            {
                get { return (bool)this.Get(this.tableTBL_DifferentParameter.CommonNonGroupColumn); }
                set { this[this.tableTBL_DifferentParameter.CommonNonGroupColumn] = value; }
            }
            public string CommonParameterClassName
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.CommonParameterClassNameColumn); }
                set { this[this.tableTBL_DifferentParameter.CommonParameterClassNameColumn] = value; }
            }
            public string CommonParameterLevel
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.CommonParameterLevelColumn); }
                set { this[this.tableTBL_DifferentParameter.CommonParameterLevelColumn] = value; }
            }
            /// <summary>
            /// Every new row starts with false here because of the column default, which is why
            /// this flag has no null test.
            /// </summary>
            public bool CommonReadOnly
            {
                get { return (bool)this.Get(this.tableTBL_DifferentParameter.CommonReadOnlyColumn); }
                set { this[this.tableTBL_DifferentParameter.CommonReadOnlyColumn] = value; }
            }
            public string CommonUnit
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.CommonUnitColumn); }
                set { this[this.tableTBL_DifferentParameter.CommonUnitColumn] = value; }
            }
            public string LeftDispGroupName
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.LeftDispGroupNameColumn); }
                set { this[this.tableTBL_DifferentParameter.LeftDispGroupNameColumn] = value; }
            }
            /// <summary>
            /// Display text for the left value; LeftNowValue holds the raw text separately.
            /// </summary>
            public string LeftDispNowValue
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.LeftDispNowValueColumn); }
                set { this[this.tableTBL_DifferentParameter.LeftDispNowValueColumn] = value; }
            }
            public string LeftDispParamID
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.LeftDispParamIDColumn); }
                set { this[this.tableTBL_DifferentParameter.LeftDispParamIDColumn] = value; }
            }
            /// <summary>
            /// Byte-typed, so assigning through this property cannot exceed 255; the column itself
            /// rejects larger values arriving from other code paths.
            /// </summary>
            public byte LeftGroupID
            {
                get { return (byte)this.Get(this.tableTBL_DifferentParameter.LeftGroupIDColumn); }
                set { this[this.tableTBL_DifferentParameter.LeftGroupIDColumn] = value; }
            }
            public string LeftGroupName
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.LeftGroupNameColumn); }
                set { this[this.tableTBL_DifferentParameter.LeftGroupNameColumn] = value; }
            }
            public string LeftMasterID
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.LeftMasterIDColumn); }
                set { this[this.tableTBL_DifferentParameter.LeftMasterIDColumn] = value; }
            }
            public string LeftNowValue
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.LeftNowValueColumn); }
                set { this[this.tableTBL_DifferentParameter.LeftNowValueColumn] = value; }
            }
            /// <summary>
            /// No IsLeftParamIDNull exists, so readers rely on this value having been set when the
            /// row was filled.
            /// </summary>
            public byte LeftParamID
            {
                get { return (byte)this.Get(this.tableTBL_DifferentParameter.LeftParamIDColumn); }
                set { this[this.tableTBL_DifferentParameter.LeftParamIDColumn] = value; }
            }
            /// <summary>
            /// Digit count after the decimal point for the left value, stored per row so each side
            /// can differ.
            /// </summary>
            public byte LeftPointUnderLen
            {
                get { return (byte)this.Get(this.tableTBL_DifferentParameter.LeftPointUnderLenColumn); }
                set { this[this.tableTBL_DifferentParameter.LeftPointUnderLenColumn] = value; }
            }
            /// <summary>
            /// Like RightUpdateFlag, there is no default and no null test for this column.
            /// </summary>
            public bool LeftUpdateFlag
            {
                get { return (bool)this.Get(this.tableTBL_DifferentParameter.LeftUpdateFlagColumn); }
                set { this[this.tableTBL_DifferentParameter.LeftUpdateFlagColumn] = value; }
            }
            public string RightDispGroupName
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.RightDispGroupNameColumn); }
                set { this[this.tableTBL_DifferentParameter.RightDispGroupNameColumn] = value; }
            }
            public string RightDispNowValue
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.RightDispNowValueColumn); }
                set { this[this.tableTBL_DifferentParameter.RightDispNowValueColumn] = value; }
            }
            /// <summary>
            /// Right-side ID exists only as display text; there is no byte counterpart to
            /// LeftParamID.
            /// </summary>
            public string RightDispParamID
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.RightDispParamIDColumn); }
                set { this[this.tableTBL_DifferentParameter.RightDispParamIDColumn] = value; }
            }
            public byte RightGroupID
            {
                get { return (byte)this.Get(this.tableTBL_DifferentParameter.RightGroupIDColumn); }
                set { this[this.tableTBL_DifferentParameter.RightGroupIDColumn] = value; }
            }
            public string RightGroupName
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.RightGroupNameColumn); }
                set { this[this.tableTBL_DifferentParameter.RightGroupNameColumn] = value; }
            }
            public string RightMasterID
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.RightMasterIDColumn); }
                set { this[this.tableTBL_DifferentParameter.RightMasterIDColumn] = value; }
            }
            public string RightNowValue
            {
                get { return (string)this.Get(this.tableTBL_DifferentParameter.RightNowValueColumn); }
                set { this[this.tableTBL_DifferentParameter.RightNowValueColumn] = value; }
            }
            /// <summary>
            /// Byte-typed digit count for the right value, read with the same cast as
            /// LeftPointUnderLen.
            /// </summary>
            public byte RightPointUnderLen
            {
                get { return (byte)this.Get(this.tableTBL_DifferentParameter.RightPointUnderLenColumn); }
                set { this[this.tableTBL_DifferentParameter.RightPointUnderLenColumn] = value; }
            }
            /// <summary>
            /// No null test and no default; set it whenever a row is filled.
            /// </summary>
            public bool RightUpdateFlag
            {
                get { return (bool)this.Get(this.tableTBL_DifferentParameter.RightUpdateFlagColumn); }
                set { this[this.tableTBL_DifferentParameter.RightUpdateFlagColumn] = value; }
            }

            /// <summary>
            /// Each test is DataRow.IsNull on the cached column; there are 24, with none for
            /// CommonAddress, CommonReadOnly, LeftParamID, LeftUpdateFlag or RightUpdateFlag, and
            /// this row type has no Set…Null methods, so a value is cleared by assigning DBNull
            /// through the indexer.
            /// </summary>
            public bool IsCommonAddressHexNull() { return this.IsNull(this.tableTBL_DifferentParameter.CommonAddressHexColumn); }
            public bool IsCommonDataLenNull() { return this.IsNull(this.tableTBL_DifferentParameter.CommonDataLenColumn); }
            public bool IsCommonDataTypeNull() { return this.IsNull(this.tableTBL_DifferentParameter.CommonDataTypeColumn); }
            public bool IsCommonNameNull() { return this.IsNull(this.tableTBL_DifferentParameter.CommonNameColumn); }
            public bool IsCommonNonGroupNull() { return this.IsNull(this.tableTBL_DifferentParameter.CommonNonGroupColumn); }
            public bool IsCommonParameterClassNameNull() { return this.IsNull(this.tableTBL_DifferentParameter.CommonParameterClassNameColumn); }
            public bool IsCommonParameterLevelNull() { return this.IsNull(this.tableTBL_DifferentParameter.CommonParameterLevelColumn); }
            public bool IsCommonUnitNull() { return this.IsNull(this.tableTBL_DifferentParameter.CommonUnitColumn); }
            public bool IsLeftDispGroupNameNull() { return this.IsNull(this.tableTBL_DifferentParameter.LeftDispGroupNameColumn); }
            public bool IsLeftDispNowValueNull() { return this.IsNull(this.tableTBL_DifferentParameter.LeftDispNowValueColumn); }
            public bool IsLeftDispParamIDNull() { return this.IsNull(this.tableTBL_DifferentParameter.LeftDispParamIDColumn); }
            public bool IsLeftGroupIDNull() { return this.IsNull(this.tableTBL_DifferentParameter.LeftGroupIDColumn); }
            public bool IsLeftGroupNameNull() { return this.IsNull(this.tableTBL_DifferentParameter.LeftGroupNameColumn); }
            public bool IsLeftMasterIDNull() { return this.IsNull(this.tableTBL_DifferentParameter.LeftMasterIDColumn); }
            public bool IsLeftNowValueNull() { return this.IsNull(this.tableTBL_DifferentParameter.LeftNowValueColumn); }
            public bool IsLeftPointUnderLenNull() { return this.IsNull(this.tableTBL_DifferentParameter.LeftPointUnderLenColumn); }
            public bool IsRightDispGroupNameNull() { return this.IsNull(this.tableTBL_DifferentParameter.RightDispGroupNameColumn); }
            public bool IsRightDispNowValueNull() { return this.IsNull(this.tableTBL_DifferentParameter.RightDispNowValueColumn); }
            public bool IsRightDispParamIDNull() { return this.IsNull(this.tableTBL_DifferentParameter.RightDispParamIDColumn); }
            public bool IsRightGroupIDNull() { return this.IsNull(this.tableTBL_DifferentParameter.RightGroupIDColumn); }
            public bool IsRightGroupNameNull() { return this.IsNull(this.tableTBL_DifferentParameter.RightGroupNameColumn); }
            public bool IsRightMasterIDNull() { return this.IsNull(this.tableTBL_DifferentParameter.RightMasterIDColumn); }
            public bool IsRightNowValueNull() { return this.IsNull(this.tableTBL_DifferentParameter.RightNowValueColumn); }
            public bool IsRightPointUnderLenNull() { return this.IsNull(this.tableTBL_DifferentParameter.RightPointUnderLenColumn); }
        }
    }
}
