/*
 * Holds amp parameter definitions, their read and entered values, and an address lookup, in a
 * typed DataSet with two tables loaded from the setup database. Callers first set the input
 * properties (pattern code, amp IDs, language, variable-point digits and units), then call
 * LoadAddressList, which extends ParameterInfoSelect with a join on the application address table
 * and passes the SQL and eight positional values to LoadParameterInfo. That method empties
 * TBL_ParameterInfo, fills it through DataManager, derives the display ID, group name, digits and
 * unit, and accepts the changes so that later edits stand out. SelectRow finds a row by address,
 * and Clone rebinds cached table and column fields by name through InitVars.
 */
using System;
using System.Data;
using System.Linq;
using CalvaVik.SetupSystem.SS00010;

namespace CalvaVik.SetupSystem.SS00081
{
    /// <summary>
    /// パラメータ情報の型付き DataSet。
    /// TBL_ParameterInfo はアンプのパラメータ定義（DB）と読み書きした値（NowValue、InputValue など）を持つ。
    /// TBL_AddressAux はアドレスからグループ名・グループ内 ID を引く補助表。
    /// </summary>
    public partial class DSParameter : DataSet
    {
        /// <summary>
        /// Cached reference to the parameter table, set in the constructor and reassigned by
        /// InitVars after a clone.
        /// </summary>
        private TBL_ParameterInfoDataTable tableTBL_ParameterInfo;
        /// <summary>
        /// Cached reference to the address lookup table; it has its own columns and no relation to
        /// TBL_ParameterInfo is declared.
        /// </summary>
        private TBL_AddressAuxDataTable tableTBL_AddressAux;

        /// <summary>
        /// Both tables are built with all their columns and added before EndInit, so the set is
        /// ready for LoadAddressList as soon as construction returns.
        /// </summary>
        public DSParameter()
        {
            this.BeginInit();
            this.DataSetName = "DSParameter";
            this.tableTBL_ParameterInfo = new TBL_ParameterInfoDataTable();
            base.Tables.Add(this.tableTBL_ParameterInfo);
            this.tableTBL_AddressAux = new TBL_AddressAuxDataTable();
            base.Tables.Add(this.tableTBL_AddressAux);
            this.EndInit();
        }

        public TBL_ParameterInfoDataTable TBL_ParameterInfo { get { return this.tableTBL_ParameterInfo; } }
        public TBL_AddressAuxDataTable TBL_AddressAux { get { return this.tableTBL_AddressAux; } }

        /// <summary>
        /// DataSet.Clone copies the schema without rows from this runtime type; InitVars then
        /// points both table fields at the copy's own tables.
        /// </summary>
        public override DataSet Clone()
        {
            DSParameter cln = (DSParameter)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Each table is found by its name independently; if one is absent its field becomes null
        /// and its column rebinding is skipped, while the other table is still rebound.
        /// </summary>
        internal void InitVars()
        {
            this.tableTBL_ParameterInfo = (TBL_ParameterInfoDataTable)base.Tables["TBL_ParameterInfo"];
            if (this.tableTBL_ParameterInfo != null) this.tableTBL_ParameterInfo.InitVars();
            this.tableTBL_AddressAux = (TBL_AddressAuxDataTable)base.Tables["TBL_AddressAux"];
            if (this.tableTBL_AddressAux != null) this.tableTBL_AddressAux.InitVars();
        }

        #region LoadAddressList の入力

        /// <summary>パターンコード</summary>
        public string PatternCode { get; set; }
        /// <summary>アンプメインID（4桁）</summary>
        public string AmpMainID { get; set; }
        /// <summary>アンプサブID（4桁）</summary>
        public string AmpSubID { get; set; }
        /// <summary>DB の言語コード</summary>
        public byte LanguageCode { get; set; }
        /// <summary>可変小数点型 1（データ型 80）の小数点以下桁数</summary>
        public byte VarType1_DecimalPlaces { get; set; }
        /// <summary>可変小数点型 1（データ型 80）の単位</summary>
        public string VarType1_Unit { get; set; }
        /// <summary>可変小数点型 2（データ型 81）の小数点以下桁数</summary>
        public byte VarType2_DecimalPlaces { get; set; }
        /// <summary>可変小数点型 2（データ型 81）の単位</summary>
        public string VarType2_Unit { get; set; }

        #endregion

        /// <summary>
        /// TBL_500 の指定区分に並ぶアドレスのパラメータ定義を TBL_ParameterInfo に読み込む。
        /// 先に PatternCode、AmpMainID、AmpSubID、LanguageCode、VarType* を設定しておくこと。
        /// </summary>
        /// <param name="appDivision">アプリケーション区分（例 "602"）</param>
        public void LoadAddressList(string appDivision)
        {
            // 一覧の番号の列は GroupParamID の名で結び付くので、ID と同じ値をその名でも持つ
            string sql = ParameterInfoSelect.Replace(" AS ID,", " AS ID, G.GroupParamID AS GroupParamID,")
                + " INNER JOIN TBL_500_SetupApplicationAddress AS A"
                + " ON A.AmpMainID = M.AmpMainID AND A.AmpSubID = M.AmpSubID AND A.Address = M.Address"
                + " WHERE M.AmpMainID = ? AND M.AmpSubID = ? AND A.AppDivision = ?"
                + " ORDER BY A.AppCode";
            // The eight values fill the ? marks by position in text order: the first five belong
            // to ParameterInfoSelect (pattern code and main ID for the parameter join, pattern
            // code and language for the name join, language for the group-name join), the last
            // three to the added WHERE (main ID, sub ID, appDivision). The SQL built above relies
            // on " AS ID," appearing exactly once in ParameterInfoSelect; if that alias is
            // renamed, Replace changes nothing and no GroupParamID column is selected. Rows come
            // back ordered by the application code.
            this.LoadParameterInfo(sql, new object[] {
                this.PatternCode, this.AmpMainID, this.PatternCode, this.LanguageCode, this.LanguageCode,
                this.AmpMainID, this.AmpSubID, appDivision });

        }

        /// <summary>
        /// 指定アドレスの行を返す。無ければ null。
        /// </summary>
        public TBL_ParameterInfoRow SelectRow(int address)
        {
            // Scans the rows in order and returns the first whose Address matches, or null when
            // none does or the table is empty; when the same address was loaded twice, only the
            // first row is found.
            return this.TBL_ParameterInfo.FirstOrDefault(r => r.Address == address);
        }

        /// <summary>
        /// パラメータ定義の SELECT（FROM 句まで）。値は ? の順に
        /// パターンコード、メインID、パターンコード、言語コード、言語コード。
        /// </summary>
        internal const string ParameterInfoSelect =
              "SELECT M.Address AS Address, M.AreaKbn AS AreaKbn, M.CheckProperty AS CheckProperty,"
            + " M.CombinationAddress AS CombinationAddress, M.DummyAddress AS DummyAddress,"
            + " P.ParameterCode AS ParameterCode, P.DataTypeCode AS DataTypeCode, P.DataLen AS DataLen,"
            + " P.PointUnderLen AS PointUnderLen, P.LimitLower AS LimitLower, P.LimitUpper AS LimitUpper,"
            + " P.StandardValue AS StandardValue, P.Unit AS Unit, P.Symbol AS Symbol, P.MasterCode AS MasterCode,"
            + " P.HelpCode AS HelpCode, P.ParameterLevel AS ParameterLevel, P.ReadOnlyFlg AS ReadOnlyFlg,"
            + " N.NameString AS Name, G.GroupID AS GroupID, G.GroupParamID AS ID, GN.GroupName AS GroupName,"
            + " P.RebootFlg AS RebootFlg, CASE WHEN P.RebootFlg = 1 THEN '*' END AS RebootString,"
            + " M.CheckProperty AS CheckPropertyDisplay, PC.ParameterClassName AS ParameterLevelName"
            + " FROM TBL_100_MemoryMap AS M"
            + " LEFT JOIN TBL_030_Parameter AS P"
            + " ON P.ParameterCode = M.ParameterCode AND P.PatternCode = ? AND P.AmpMainID IN ('', ?)"
            + " LEFT JOIN TBL_901_DataName AS N"
            + " ON N.Division = 3 AND N.PatternCode = ? AND N.AmpMainID = P.AmpMainID"
            + " AND N.KanriID = P.ParameterCode AND N.LanguageCode = ?"
            + " LEFT JOIN TBL_200_Group AS G"
            + " ON G.AmpMainID = M.AmpMainID AND G.AmpSubID = M.AmpSubID AND G.Address = M.Address"
            + " LEFT JOIN TBL_200_GroupName AS GN"
            + " ON GN.AmpMainID = G.AmpMainID AND GN.AmpSubID = G.AmpSubID AND GN.GroupID = G.GroupID AND GN.LanguageCode = ?"
            + " LEFT JOIN TBL_000_ParameterClass AS PC ON PC.ParameterClassCode = P.ParameterLevel";

        /// <summary>
        /// SQL の結果で TBL_ParameterInfo を作り直し、DB に無い列（ID 表示、可変小数点の桁と単位）を埋める。
        /// </summary>
        internal void LoadParameterInfo(string sql, object[] values)
        {
            // Emptying the table first makes it hold only this query's result; the input
            // properties are read fresh below, so changing VarType values later does not affect
            // rows until the next load.
            this.TBL_ParameterInfo.Clear();
            // A new DataManager is created on every call, so nothing carries over from one load to
            // the next.
            DataManager dm = new DataManager();
            // The result is written into the table named TBL_ParameterInfo in this set; the SELECT
            // aliases are spelled the same as this table's columns (Name, GroupID, ID,
            // RebootString and so on), and the values are passed in the order of the ? marks.
            dm.ExecuteSelectSQL(sql, this, this.TBL_ParameterInfo.TableName, values);

            // Runs once over every loaded row, before AcceptChanges, so the derived values count
            // as part of the loaded state and not as edits.
            foreach (TBL_ParameterInfoRow row in this.TBL_ParameterInfo)
            {
                // グループ所属ならグループ内 ID、そうでなければアドレスを ID として表示する
                row.Address_ID = row.IsGroupIDNull() || row.IsIDNull() ? row.Address : row.ID;
                // A null group name becomes an empty string, so after loading this column never
                // holds DBNull.
                row.GroupNameMaintenance = row.IsGroupNameNull() ? string.Empty : row.GroupName;

                // 可変小数点型は接続時のアンプの桁数と単位を持つ
                if (!row.IsDataTypeCodeNull() && row.DataTypeCode == "80")
                {
                    // Example: with VarType1_DecimalPlaces 2 and VarType1_Unit "mm", every row of
                    // data type "80" gets PointUnderLen 2 and Unit "mm", overwriting what the
                    // database supplied. The null test comes first so rows with no data type code
                    // skip both branches and keep their loaded values.
                    row.PointUnderLen = this.VarType1_DecimalPlaces;
                    row.Unit = this.VarType1_Unit;
                }
                else if (!row.IsDataTypeCodeNull() && row.DataTypeCode == "81")
                {
                    // Code "81" takes the type-2 digits and unit in the same way; any other code
                    // keeps the database values.
                    row.PointUnderLen = this.VarType2_DecimalPlaces;
                    row.Unit = this.VarType2_Unit;
                }
            }
            // Marks every row Unchanged, so rows edited after loading can be told apart by
            // RowState; AcceptChanges also raises RowChanged with the Commit action for each row,
            // which TBL_ParameterInfoRowChanged subscribers receive.
            this.TBL_ParameterInfo.AcceptChanges();
        }

        /// <summary>TBL_ParameterInfo テーブル</summary>
        public partial class TBL_ParameterInfoDataTable : TypedTableBase<TBL_ParameterInfoRow>
        {
            /// <summary>
            /// Of the 36 typed columns, the SELECT fills the definition columns, Name, GroupID, ID
            /// and GroupName; Address_ID and GroupNameMaintenance are filled by LoadParameterInfo;
            /// Visible starts at 1; the others (EditVisible, the input, now and limit display
            /// strings, NowDataType, SetupVersion, StandardValueDisplayString, TimeStamp) are left
            /// for other code to set.
            /// </summary>
            private DataColumn columnAddress;
            private DataColumn columnAddress_ID;
            private DataColumn columnAreaKbn;
            private DataColumn columnCheckProperty;
            private DataColumn columnCombinationAddress;
            private DataColumn columnDataLen;
            private DataColumn columnDataTypeCode;
            private DataColumn columnDummyAddress;
            private DataColumn columnEditVisible;
            private DataColumn columnGroupID;
            private DataColumn columnGroupName;
            private DataColumn columnGroupNameMaintenance;
            private DataColumn columnHelpCode;
            private DataColumn columnID;
            private DataColumn columnInputValue;
            private DataColumn columnInputValueDisplayString;
            private DataColumn columnLimitLower;
            private DataColumn columnLimitLowerDisplayString;
            private DataColumn columnLimitUpper;
            private DataColumn columnLimitUpperDisplayString;
            private DataColumn columnMasterCode;
            private DataColumn columnName;
            private DataColumn columnNowDataType;
            private DataColumn columnNowValue;
            private DataColumn columnNowValueDisplayString;
            private DataColumn columnParameterCode;
            private DataColumn columnParameterLevel;
            private DataColumn columnPointUnderLen;
            private DataColumn columnReadOnlyFlg;
            private DataColumn columnSetupVersion;
            private DataColumn columnStandardValue;
            private DataColumn columnStandardValueDisplayString;
            private DataColumn columnSymbol;
            private DataColumn columnTimeStamp;
            private DataColumn columnUnit;
            private DataColumn columnVisible;

            /// <summary>
            /// TableName is set before InitClass so the set can add the table and find it again by
            /// this name.
            /// </summary>
            public TBL_ParameterInfoDataTable()
            {
                this.TableName = "TBL_ParameterInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Return the cached column objects; after a clone they are the ones InitVars found by
            /// name.
            /// </summary>
            public DataColumn AddressColumn { get { return this.columnAddress; } }
            public DataColumn Address_IDColumn { get { return this.columnAddress_ID; } }
            public DataColumn AreaKbnColumn { get { return this.columnAreaKbn; } }
            public DataColumn CheckPropertyColumn { get { return this.columnCheckProperty; } }
            public DataColumn CombinationAddressColumn { get { return this.columnCombinationAddress; } }
            public DataColumn DataLenColumn { get { return this.columnDataLen; } }
            public DataColumn DataTypeCodeColumn { get { return this.columnDataTypeCode; } }
            public DataColumn DummyAddressColumn { get { return this.columnDummyAddress; } }
            public DataColumn EditVisibleColumn { get { return this.columnEditVisible; } }
            public DataColumn GroupIDColumn { get { return this.columnGroupID; } }
            public DataColumn GroupNameColumn { get { return this.columnGroupName; } }
            public DataColumn GroupNameMaintenanceColumn { get { return this.columnGroupNameMaintenance; } }
            public DataColumn HelpCodeColumn { get { return this.columnHelpCode; } }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn InputValueColumn { get { return this.columnInputValue; } }
            public DataColumn InputValueDisplayStringColumn { get { return this.columnInputValueDisplayString; } }
            public DataColumn LimitLowerColumn { get { return this.columnLimitLower; } }
            public DataColumn LimitLowerDisplayStringColumn { get { return this.columnLimitLowerDisplayString; } }
            public DataColumn LimitUpperColumn { get { return this.columnLimitUpper; } }
            public DataColumn LimitUpperDisplayStringColumn { get { return this.columnLimitUpperDisplayString; } }
            public DataColumn MasterCodeColumn { get { return this.columnMasterCode; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn NowDataTypeColumn { get { return this.columnNowDataType; } }
            public DataColumn NowValueColumn { get { return this.columnNowValue; } }
            public DataColumn NowValueDisplayStringColumn { get { return this.columnNowValueDisplayString; } }
            public DataColumn ParameterCodeColumn { get { return this.columnParameterCode; } }
            public DataColumn ParameterLevelColumn { get { return this.columnParameterLevel; } }
            public DataColumn PointUnderLenColumn { get { return this.columnPointUnderLen; } }
            public DataColumn ReadOnlyFlgColumn { get { return this.columnReadOnlyFlg; } }
            public DataColumn SetupVersionColumn { get { return this.columnSetupVersion; } }
            public DataColumn StandardValueColumn { get { return this.columnStandardValue; } }
            public DataColumn StandardValueDisplayStringColumn { get { return this.columnStandardValueDisplayString; } }
            public DataColumn SymbolColumn { get { return this.columnSymbol; } }
            public DataColumn TimeStampColumn { get { return this.columnTimeStamp; } }
            public DataColumn UnitColumn { get { return this.columnUnit; } }
            public DataColumn VisibleColumn { get { return this.columnVisible; } }

            /// <summary>
            /// Rows.Count counts every row present in Rows, whatever its RowState.
            /// </summary>
            public int Count { get { return this.Rows.Count; } }
            /// <summary>
            /// Casts the row at that position; an index outside the rows throws, as
            /// DataRowCollection does.
            /// </summary>
            public TBL_ParameterInfoRow this[int index] { get { return (TBL_ParameterInfoRow)this.Rows[index]; } }
            /// <summary>
            /// Raised from OnRowChanged after the base RowChanged event, with the row already cast
            /// to the typed class.
            /// </summary>
            public event DSParameter.TBL_ParameterInfoRowChangeEventHandler TBL_ParameterInfoRowChanged;
            /// <summary>
            /// Creates a detached typed row with Visible already 1; it joins the table only when
            /// added to Rows.
            /// </summary>
            public TBL_ParameterInfoRow NewTBL_ParameterInfoRow() { return (TBL_ParameterInfoRow)this.NewRow(); }
            /// <summary>
            /// Rows.Remove takes the row out of the collection at once instead of marking it
            /// Deleted, so RowState keeps no record of the removal.
            /// </summary>
            public void RemoveTBL_ParameterInfoRow(TBL_ParameterInfoRow row) { this.Rows.Remove(row); }

            /// <summary>
            /// The base clone copies the schema into a new instance from CreateInstance; InitVars
            /// then rebinds the 36 typed column fields so they refer to the clone's columns.
            /// </summary>
            public override DataTable Clone()
            {
                TBL_ParameterInfoDataTable cln = (TBL_ParameterInfoDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets the base Clone and Copy produce this typed table, which makes the cast in Clone
            /// valid.
            /// </summary>
            protected override DataTable CreateInstance() { return new TBL_ParameterInfoDataTable(); }

            /// <summary>
            /// Only the 36 typed columns are rebound; the five columns added by name at the end of
            /// InitClass have no fields and are always reached through their names.
            /// </summary>
            internal void InitVars()
            {
                this.columnAddress = base.Columns["Address"];
                this.columnAddress_ID = base.Columns["Address_ID"];
                this.columnAreaKbn = base.Columns["AreaKbn"];
                this.columnCheckProperty = base.Columns["CheckProperty"];
                this.columnCombinationAddress = base.Columns["CombinationAddress"];
                this.columnDataLen = base.Columns["DataLen"];
                this.columnDataTypeCode = base.Columns["DataTypeCode"];
                this.columnDummyAddress = base.Columns["DummyAddress"];
                this.columnEditVisible = base.Columns["EditVisible"];
                this.columnGroupID = base.Columns["GroupID"];
                this.columnGroupName = base.Columns["GroupName"];
                this.columnGroupNameMaintenance = base.Columns["GroupNameMaintenance"];
                this.columnHelpCode = base.Columns["HelpCode"];
                this.columnID = base.Columns["ID"];
                this.columnInputValue = base.Columns["InputValue"];
                this.columnInputValueDisplayString = base.Columns["InputValueDisplayString"];
                this.columnLimitLower = base.Columns["LimitLower"];
                this.columnLimitLowerDisplayString = base.Columns["LimitLowerDisplayString"];
                this.columnLimitUpper = base.Columns["LimitUpper"];
                this.columnLimitUpperDisplayString = base.Columns["LimitUpperDisplayString"];
                this.columnMasterCode = base.Columns["MasterCode"];
                this.columnName = base.Columns["Name"];
                this.columnNowDataType = base.Columns["NowDataType"];
                this.columnNowValue = base.Columns["NowValue"];
                this.columnNowValueDisplayString = base.Columns["NowValueDisplayString"];
                this.columnParameterCode = base.Columns["ParameterCode"];
                this.columnParameterLevel = base.Columns["ParameterLevel"];
                this.columnPointUnderLen = base.Columns["PointUnderLen"];
                this.columnReadOnlyFlg = base.Columns["ReadOnlyFlg"];
                this.columnSetupVersion = base.Columns["SetupVersion"];
                this.columnStandardValue = base.Columns["StandardValue"];
                this.columnStandardValueDisplayString = base.Columns["StandardValueDisplayString"];
                this.columnSymbol = base.Columns["Symbol"];
                this.columnTimeStamp = base.Columns["TimeStamp"];
                this.columnUnit = base.Columns["Unit"];
                this.columnVisible = base.Columns["Visible"];
            }

            /// <summary>
            /// Creates 41 columns: 36 with cached fields and typed properties, then RebootFlg and
            /// four text display columns added by name only. Addresses are int, IDs, flags and
            /// digit counts byte, TimeStamp ulong, and the values, limits and codes are text.
            /// </summary>
            private void InitClass()
            {
                // Address is what SelectRow matches on; it is neither a key nor unique, so
                // duplicate addresses are accepted.
                this.columnAddress = new DataColumn("Address", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAddress);
                // Filled by LoadParameterInfo from ID or Address, never from the SELECT.
                this.columnAddress_ID = new DataColumn("Address_ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAddress_ID);
                this.columnAreaKbn = new DataColumn("AreaKbn", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnAreaKbn);
                this.columnCheckProperty = new DataColumn("CheckProperty", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnCheckProperty);
                this.columnCombinationAddress = new DataColumn("CombinationAddress", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCombinationAddress);
                this.columnDataLen = new DataColumn("DataLen", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDataLen);
                // Compared as text against "80" and "81" in LoadParameterInfo, so it is a string
                // column even though the codes look numeric.
                this.columnDataTypeCode = new DataColumn("DataTypeCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDataTypeCode);
                this.columnDummyAddress = new DataColumn("DummyAddress", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDummyAddress);
                this.columnEditVisible = new DataColumn("EditVisible", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnEditVisible);
                // Byte-typed, so group IDs from the database must lie between 0 and 255.
                this.columnGroupID = new DataColumn("GroupID", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnGroupName = new DataColumn("GroupName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnGroupName);
                this.columnGroupNameMaintenance = new DataColumn("GroupNameMaintenance", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnGroupNameMaintenance);
                this.columnHelpCode = new DataColumn("HelpCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHelpCode);
                // Receives G.GroupParamID through the ID alias; stored as byte, so it must lie
                // between 0 and 255, whereas TBL_AddressAux keeps GroupParamID as text.
                this.columnID = new DataColumn("ID", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                // Input and now values, limits and the standard value are stored as text, each
                // with a separate display-string column that nothing in this set derives.
                this.columnInputValue = new DataColumn("InputValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInputValue);
                this.columnInputValueDisplayString = new DataColumn("InputValueDisplayString", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInputValueDisplayString);
                this.columnLimitLower = new DataColumn("LimitLower", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLimitLower);
                this.columnLimitLowerDisplayString = new DataColumn("LimitLowerDisplayString", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLimitLowerDisplayString);
                this.columnLimitUpper = new DataColumn("LimitUpper", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLimitUpper);
                this.columnLimitUpperDisplayString = new DataColumn("LimitUpperDisplayString", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLimitUpperDisplayString);
                this.columnMasterCode = new DataColumn("MasterCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMasterCode);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnNowDataType = new DataColumn("NowDataType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNowDataType);
                this.columnNowValue = new DataColumn("NowValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNowValue);
                this.columnNowValueDisplayString = new DataColumn("NowValueDisplayString", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNowValueDisplayString);
                this.columnParameterCode = new DataColumn("ParameterCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnParameterCode);
                this.columnParameterLevel = new DataColumn("ParameterLevel", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnParameterLevel);
                // Loaded from the parameter definition, then overwritten for data types "80" and
                // "81" by the VarType digits.
                this.columnPointUnderLen = new DataColumn("PointUnderLen", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnPointUnderLen);
                this.columnReadOnlyFlg = new DataColumn("ReadOnlyFlg", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnReadOnlyFlg);
                this.columnSetupVersion = new DataColumn("SetupVersion", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSetupVersion);
                this.columnStandardValue = new DataColumn("StandardValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnStandardValue);
                this.columnStandardValueDisplayString = new DataColumn("StandardValueDisplayString", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnStandardValueDisplayString);
                this.columnSymbol = new DataColumn("Symbol", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSymbol);
                // Typed as ulong so the full 64-bit value fits; the TimeStamp property also writes
                // the hex display column.
                this.columnTimeStamp = new DataColumn("TimeStamp", typeof(ulong), null, MappingType.Element);
                base.Columns.Add(this.columnTimeStamp);
                this.columnUnit = new DataColumn("Unit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUnit);
                this.columnVisible = new DataColumn("Visible", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnVisible);
                // CSV エクスポート（042 ParameterCSVManager）が byte で読むリブートフラグ
                base.Columns.Add("RebootFlg", typeof(byte));
                // 一覧グリッド（042 CtrlGroupPanel / CtrlMaintenancePanel）が結び付ける表示用の列（読み込みの SELECT と TimeStamp が埋める）
                foreach (string c in new[] { "CheckPropertyDisplay", "ParameterLevelName", "RebootString", "TimeStampDisplayString" }) base.Columns.Add(c, typeof(string));
                // Rows created after this point start with Visible 1 unless a value is given; the
                // default is set once the column is in the table.
                this.columnVisible.DefaultValue = (byte)1;
            }

            /// <summary>
            /// Makes every row this table creates a TBL_ParameterInfoRow, and tells the base class
            /// that type for typed enumeration.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_ParameterInfoRow(builder); }
            protected override Type GetRowType() { return typeof(TBL_ParameterInfoRow); }

            /// <summary>
            /// The base call comes first so the ordinary RowChanged handlers run before the typed
            /// event; the typed event is skipped when nothing subscribes.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.TBL_ParameterInfoRowChanged != null)
                {
                    this.TBL_ParameterInfoRowChanged(this, new DSParameter.TBL_ParameterInfoRowChangeEvent((TBL_ParameterInfoRow)e.Row, e.Action));
                }
            }
        }

        /// <summary>TBL_ParameterInfo の行</summary>
        public partial class TBL_ParameterInfoRow : SS00080.TypedRow
        {
            /// <summary>
            /// Cached typed table so each accessor reaches its column object without casting
            /// this.Table again.
            /// </summary>
            private TBL_ParameterInfoDataTable tableTBL_ParameterInfo;

            /// <summary>
            /// The builder has already linked the row to its table, so the cast gives the accessors
            /// the table's cached columns.
            /// </summary>
            internal TBL_ParameterInfoRow(DataRowBuilder rb) : base(rb) { this.tableTBL_ParameterInfo = (TBL_ParameterInfoDataTable)this.Table; }

            /// <summary>
            /// Setters go through the DataRow indexer, which checks each value against the column
            /// type; getters read through the inherited Get and cast to the column type.
            /// </summary>
            public int Address
            {
                get { return (int)this.Get(this.tableTBL_ParameterInfo.AddressColumn); }
                set { this[this.tableTBL_ParameterInfo.AddressColumn] = value; }
            }
            /// <summary>
            /// Holds the group ID when the row belongs to a group, otherwise the address, as set
            /// during loading.
            /// </summary>
            public int Address_ID
            {
                get { return (int)this.Get(this.tableTBL_ParameterInfo.Address_IDColumn); }
                set { this[this.tableTBL_ParameterInfo.Address_IDColumn] = value; }
            }
            public byte AreaKbn
            {
                get { return (byte)this.Get(this.tableTBL_ParameterInfo.AreaKbnColumn); }
                set { this[this.tableTBL_ParameterInfo.AreaKbnColumn] = value; }
            }
            public byte CheckProperty
            {
                get { return (byte)this.Get(this.tableTBL_ParameterInfo.CheckPropertyColumn); }
                set { this[this.tableTBL_ParameterInfo.CheckPropertyColumn] = value; }
            }
            public int CombinationAddress
            {
                get { return (int)this.Get(this.tableTBL_ParameterInfo.CombinationAddressColumn); }
                set { this[this.tableTBL_ParameterInfo.CombinationAddressColumn] = value; }
            }
            public string DataLen
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.DataLenColumn); }
                set { this[this.tableTBL_ParameterInfo.DataLenColumn] = value; }
            }
            public string DataTypeCode
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.DataTypeCodeColumn); }
                set { this[this.tableTBL_ParameterInfo.DataTypeCodeColumn] = value; }
            }
            public int DummyAddress
            {
                get { return (int)this.Get(this.tableTBL_ParameterInfo.DummyAddressColumn); }
                set { this[this.tableTBL_ParameterInfo.DummyAddressColumn] = value; }
            }
            public byte EditVisible
            {
                get { return (byte)this.Get(this.tableTBL_ParameterInfo.EditVisibleColumn); }
                set { this[this.tableTBL_ParameterInfo.EditVisibleColumn] = value; }
            }
            /// <summary>
            /// Null when the group join found nothing; LoadParameterInfo tests this before choosing
            /// Address_ID.
            /// </summary>
            public byte GroupID
            {
                get { return (byte)this.Get(this.tableTBL_ParameterInfo.GroupIDColumn); }
                set { this[this.tableTBL_ParameterInfo.GroupIDColumn] = value; }
            }
            public string GroupName
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.GroupNameColumn); }
                set { this[this.tableTBL_ParameterInfo.GroupNameColumn] = value; }
            }
            public string GroupNameMaintenance
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.GroupNameMaintenanceColumn); }
                set { this[this.tableTBL_ParameterInfo.GroupNameMaintenanceColumn] = value; }
            }
            public string HelpCode
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.HelpCodeColumn); }
                set { this[this.tableTBL_ParameterInfo.HelpCodeColumn] = value; }
            }
            /// <summary>
            /// The byte cast matches the column type; read it only after IsIDNull is false.
            /// </summary>
            public byte ID
            {
                get { return (byte)this.Get(this.tableTBL_ParameterInfo.IDColumn); }
                set { this[this.tableTBL_ParameterInfo.IDColumn] = value; }
            }
            /// <summary>
            /// InputValue has matching Set…Null methods for itself and its display string, so both
            /// can be cleared again.
            /// </summary>
            public string InputValue
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.InputValueColumn); }
                set { this[this.tableTBL_ParameterInfo.InputValueColumn] = value; }
            }
            public string InputValueDisplayString
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.InputValueDisplayStringColumn); }
                set { this[this.tableTBL_ParameterInfo.InputValueDisplayStringColumn] = value; }
            }
            public string LimitLower
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.LimitLowerColumn); }
                set { this[this.tableTBL_ParameterInfo.LimitLowerColumn] = value; }
            }
            public string LimitLowerDisplayString
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.LimitLowerDisplayStringColumn); }
                set { this[this.tableTBL_ParameterInfo.LimitLowerDisplayStringColumn] = value; }
            }
            public string LimitUpper
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.LimitUpperColumn); }
                set { this[this.tableTBL_ParameterInfo.LimitUpperColumn] = value; }
            }
            public string LimitUpperDisplayString
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.LimitUpperDisplayStringColumn); }
                set { this[this.tableTBL_ParameterInfo.LimitUpperDisplayStringColumn] = value; }
            }
            public string MasterCode
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.MasterCodeColumn); }
                set { this[this.tableTBL_ParameterInfo.MasterCodeColumn] = value; }
            }
            public string Name
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.NameColumn); }
                set { this[this.tableTBL_ParameterInfo.NameColumn] = value; }
            }
            public string NowDataType
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.NowDataTypeColumn); }
                set { this[this.tableTBL_ParameterInfo.NowDataTypeColumn] = value; }
            }
            /// <summary>
            /// NowValue is not filled by the load; SetNowValueNull clears it back to DBNull.
            /// </summary>
            public string NowValue
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.NowValueColumn); }
                set { this[this.tableTBL_ParameterInfo.NowValueColumn] = value; }
            }
            public string NowValueDisplayString
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.NowValueDisplayStringColumn); }
                set { this[this.tableTBL_ParameterInfo.NowValueDisplayStringColumn] = value; }
            }
            public string ParameterCode
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.ParameterCodeColumn); }
                set { this[this.tableTBL_ParameterInfo.ParameterCodeColumn] = value; }
            }
            public string ParameterLevel
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.ParameterLevelColumn); }
                set { this[this.tableTBL_ParameterInfo.ParameterLevelColumn] = value; }
            }
            /// <summary>
            /// Holds the database digit count, or the VarType digits for variable-point rows.
            /// </summary>
            public byte PointUnderLen
            {
                get { return (byte)this.Get(this.tableTBL_ParameterInfo.PointUnderLenColumn); }
                set { this[this.tableTBL_ParameterInfo.PointUnderLenColumn] = value; }
            }
            public string ReadOnlyFlg
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.ReadOnlyFlgColumn); }
                set { this[this.tableTBL_ParameterInfo.ReadOnlyFlgColumn] = value; }
            }
            public string SetupVersion
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.SetupVersionColumn); }
                set { this[this.tableTBL_ParameterInfo.SetupVersionColumn] = value; }
            }
            public string StandardValue
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.StandardValueColumn); }
                set { this[this.tableTBL_ParameterInfo.StandardValueColumn] = value; }
            }
            public string StandardValueDisplayString
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.StandardValueDisplayStringColumn); }
                set { this[this.tableTBL_ParameterInfo.StandardValueDisplayStringColumn] = value; }
            }
            public string Symbol
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.SymbolColumn); }
                set { this[this.tableTBL_ParameterInfo.SymbolColumn] = value; }
            }
            /// <summary>
            /// The setter keeps the display column in step: for example 4660 is stored and shown as
            /// "0x0000000000001234". Writing the TimeStamp column directly through the indexer does
            /// not update TimeStampDisplayString.
            /// </summary>
            public ulong TimeStamp
            {
                get { return (ulong)this.Get(this.tableTBL_ParameterInfo.TimeStampColumn); }
                set
                {
                    // Two separate column writes, so a row inside a table outside BeginEdit raises
                    // RowChanged twice, once per column.
                    this[this.tableTBL_ParameterInfo.TimeStampColumn] = value;
                    // 一覧の表示はパラメータファイルと同じ 16 桁の 16 進
                    this["TimeStampDisplayString"] = "0x" + value.ToString("X16");
                }
            }
            public string Unit
            {
                get { return (string)this.Get(this.tableTBL_ParameterInfo.UnitColumn); }
                set { this[this.tableTBL_ParameterInfo.UnitColumn] = value; }
            }
            /// <summary>
            /// New rows start at 1 from the column default.
            /// </summary>
            public byte Visible
            {
                get { return (byte)this.Get(this.tableTBL_ParameterInfo.VisibleColumn); }
                set { this[this.tableTBL_ParameterInfo.VisibleColumn] = value; }
            }

            /// <summary>
            /// Null tests cover most typed columns, but Set…Null methods exist only for Address,
            /// EditVisible, InputValue, InputValueDisplayString, NowValue and PointUnderLen; other
            /// columns are cleared by assigning DBNull through the indexer.
            /// </summary>
            public bool IsAddressNull() { return this.IsNull(this.tableTBL_ParameterInfo.AddressColumn); }
            public void SetAddressNull() { this[this.tableTBL_ParameterInfo.AddressColumn] = Convert.DBNull; }
            public bool IsAreaKbnNull() { return this.IsNull(this.tableTBL_ParameterInfo.AreaKbnColumn); }
            public bool IsCheckPropertyNull() { return this.IsNull(this.tableTBL_ParameterInfo.CheckPropertyColumn); }
            public bool IsCombinationAddressNull() { return this.IsNull(this.tableTBL_ParameterInfo.CombinationAddressColumn); }
            public bool IsDataLenNull() { return this.IsNull(this.tableTBL_ParameterInfo.DataLenColumn); }
            public bool IsDataTypeCodeNull() { return this.IsNull(this.tableTBL_ParameterInfo.DataTypeCodeColumn); }
            public bool IsEditVisibleNull() { return this.IsNull(this.tableTBL_ParameterInfo.EditVisibleColumn); }
            public void SetEditVisibleNull() { this[this.tableTBL_ParameterInfo.EditVisibleColumn] = Convert.DBNull; }
            public bool IsGroupIDNull() { return this.IsNull(this.tableTBL_ParameterInfo.GroupIDColumn); }
            public bool IsGroupNameNull() { return this.IsNull(this.tableTBL_ParameterInfo.GroupNameColumn); }
            public bool IsHelpCodeNull() { return this.IsNull(this.tableTBL_ParameterInfo.HelpCodeColumn); }
            public bool IsIDNull() { return this.IsNull(this.tableTBL_ParameterInfo.IDColumn); }
            public bool IsInputValueNull() { return this.IsNull(this.tableTBL_ParameterInfo.InputValueColumn); }
            public void SetInputValueNull() { this[this.tableTBL_ParameterInfo.InputValueColumn] = Convert.DBNull; }
            public bool IsInputValueDisplayStringNull() { return this.IsNull(this.tableTBL_ParameterInfo.InputValueDisplayStringColumn); }
            public void SetInputValueDisplayStringNull() { this[this.tableTBL_ParameterInfo.InputValueDisplayStringColumn] = Convert.DBNull; }
            public bool IsLimitLowerNull() { return this.IsNull(this.tableTBL_ParameterInfo.LimitLowerColumn); }
            public bool IsLimitLowerDisplayStringNull() { return this.IsNull(this.tableTBL_ParameterInfo.LimitLowerDisplayStringColumn); }
            public bool IsLimitUpperNull() { return this.IsNull(this.tableTBL_ParameterInfo.LimitUpperColumn); }
            public bool IsLimitUpperDisplayStringNull() { return this.IsNull(this.tableTBL_ParameterInfo.LimitUpperDisplayStringColumn); }
            public bool IsMasterCodeNull() { return this.IsNull(this.tableTBL_ParameterInfo.MasterCodeColumn); }
            public bool IsNameNull() { return this.IsNull(this.tableTBL_ParameterInfo.NameColumn); }
            public bool IsNowDataTypeNull() { return this.IsNull(this.tableTBL_ParameterInfo.NowDataTypeColumn); }
            public bool IsNowValueNull() { return this.IsNull(this.tableTBL_ParameterInfo.NowValueColumn); }
            public void SetNowValueNull() { this[this.tableTBL_ParameterInfo.NowValueColumn] = Convert.DBNull; }
            public bool IsNowValueDisplayStringNull() { return this.IsNull(this.tableTBL_ParameterInfo.NowValueDisplayStringColumn); }
            public bool IsParameterCodeNull() { return this.IsNull(this.tableTBL_ParameterInfo.ParameterCodeColumn); }
            public bool IsParameterLevelNull() { return this.IsNull(this.tableTBL_ParameterInfo.ParameterLevelColumn); }
            public bool IsPointUnderLenNull() { return this.IsNull(this.tableTBL_ParameterInfo.PointUnderLenColumn); }
            public void SetPointUnderLenNull() { this[this.tableTBL_ParameterInfo.PointUnderLenColumn] = Convert.DBNull; }
            public bool IsReadOnlyFlgNull() { return this.IsNull(this.tableTBL_ParameterInfo.ReadOnlyFlgColumn); }
            public bool IsSetupVersionNull() { return this.IsNull(this.tableTBL_ParameterInfo.SetupVersionColumn); }
            public bool IsStandardValueNull() { return this.IsNull(this.tableTBL_ParameterInfo.StandardValueColumn); }
            public bool IsStandardValueDisplayStringNull() { return this.IsNull(this.tableTBL_ParameterInfo.StandardValueDisplayStringColumn); }
            public bool IsSymbolNull() { return this.IsNull(this.tableTBL_ParameterInfo.SymbolColumn); }
            public bool IsTimeStampNull() { return this.IsNull(this.tableTBL_ParameterInfo.TimeStampColumn); }
            public bool IsUnitNull() { return this.IsNull(this.tableTBL_ParameterInfo.UnitColumn); }
        }

        /// <summary>
        /// Handler type for TBL_ParameterInfoRowChanged, receiving the typed row and the action.
        /// </summary>
        public delegate void TBL_ParameterInfoRowChangeEventHandler(object sender, TBL_ParameterInfoRowChangeEvent e);

        /// <summary>
        /// Carries the typed row and the DataRowAction taken from the base event; both are set once
        /// in the constructor.
        /// </summary>
        public class TBL_ParameterInfoRowChangeEvent : EventArgs
        {
            public TBL_ParameterInfoRowChangeEvent(TBL_ParameterInfoRow row, DataRowAction action) { this.Row = row; this.Action = action; }
            public TBL_ParameterInfoRow Row { get; private set; }
            public DataRowAction Action { get; private set; }
        }

        /// <summary>TBL_AddressAux テーブル</summary>
        public partial class TBL_AddressAuxDataTable : TypedTableBase<TBL_AddressAuxRow>
        {
            /// <summary>
            /// Three columns: an int address, its group name, and its group-level ID as text.
            /// </summary>
            private DataColumn columnAddress;
            private DataColumn columnGroupName;
            private DataColumn columnGroupParamID;

            /// <summary>
            /// TableName is set before InitClass so the set can add the table and find it by this
            /// name.
            /// </summary>
            public TBL_AddressAuxDataTable()
            {
                this.TableName = "TBL_AddressAux";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn AddressColumn { get { return this.columnAddress; } }
            public DataColumn GroupNameColumn { get { return this.columnGroupName; } }
            public DataColumn GroupParamIDColumn { get { return this.columnGroupParamID; } }


            /// <summary>
            /// Same as the other tables: the base clone copies the schema, and InitVars rebinds the
            /// three column fields to the clone's columns.
            /// </summary>
            public override DataTable Clone()
            {
                TBL_AddressAuxDataTable cln = (TBL_AddressAuxDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets the base Clone produce this typed table, so the cast in Clone succeeds.
            /// </summary>
            protected override DataTable CreateInstance() { return new TBL_AddressAuxDataTable(); }

            /// <summary>
            /// Names must match those in InitClass; a mismatch leaves a null field.
            /// </summary>
            internal void InitVars()
            {
                this.columnAddress = base.Columns["Address"];
                this.columnGroupName = base.Columns["GroupName"];
                this.columnGroupParamID = base.Columns["GroupParamID"];
            }

            /// <summary>
            /// GroupParamID is text here, while TBL_ParameterInfo stores its ID as byte, so
            /// comparing the two needs a conversion.
            /// </summary>
            private void InitClass()
            {
                this.columnAddress = new DataColumn("Address", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnGroupName = new DataColumn("GroupName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnGroupName);
                this.columnGroupParamID = new DataColumn("GroupParamID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnGroupParamID);
            }

            /// <summary>
            /// Makes each row of this table a TBL_AddressAuxRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_AddressAuxRow(builder); }
            protected override Type GetRowType() { return typeof(TBL_AddressAuxRow); }
        }

        /// <summary>TBL_AddressAux の行</summary>
        public partial class TBL_AddressAuxRow : SS00080.TypedRow
        {
            private TBL_AddressAuxDataTable tableTBL_AddressAux;

            /// <summary>
            /// The cast gives the accessors this table's cached columns.
            /// </summary>
            internal TBL_AddressAuxRow(DataRowBuilder rb) : base(rb) { this.tableTBL_AddressAux = (TBL_AddressAuxDataTable)this.Table; }

            /// <summary>
            /// No key or unique rule, so one address can appear in several rows.
            /// </summary>
            public int Address
            {
                get { return (int)this.Get(this.tableTBL_AddressAux.AddressColumn); }
                set { this[this.tableTBL_AddressAux.AddressColumn] = value; }
            }
            public string GroupName
            {
                get { return (string)this.Get(this.tableTBL_AddressAux.GroupNameColumn); }
                set { this[this.tableTBL_AddressAux.GroupNameColumn] = value; }
            }
            /// <summary>
            /// Stored and returned as text, unlike the byte ID in TBL_ParameterInfo.
            /// </summary>
            public string GroupParamID
            {
                get { return (string)this.Get(this.tableTBL_AddressAux.GroupParamIDColumn); }
                set { this[this.tableTBL_AddressAux.GroupParamIDColumn] = value; }
            }

            /// <summary>
            /// Only Address can be set back to DBNull through a method; the other two columns have
            /// null tests only.
            /// </summary>
            public bool IsAddressNull() { return this.IsNull(this.tableTBL_AddressAux.AddressColumn); }
            public void SetAddressNull() { this[this.tableTBL_AddressAux.AddressColumn] = Convert.DBNull; }
            public bool IsGroupNameNull() { return this.IsNull(this.tableTBL_AddressAux.GroupNameColumn); }
            public bool IsGroupParamIDNull() { return this.IsNull(this.tableTBL_AddressAux.GroupParamIDColumn); }
        }
    }
}
