/*
 * Gathers the database description of one amp into a typed DataSet of seven tables. Each Load
 * method runs one parameterized query through TypedDataSetQuery.Fill into its own table. The
 * TBL_500 and channel-select loaders share a join (ParameterJoin, ParameterColumns,
 * ParameterJoinValues) that resolves each address to its parameter definition and display name.
 * After filling, those two loaders overwrite decimal places and unit on variable-decimal rows,
 * then call AcceptChanges so the edits count as loaded data. The TBL_500 table class then answers
 * feature questions by searching its rows for divisions, codes and flag values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalvaVik.SetupSystem.SS00000;

namespace CalvaVik.SetupSystem.SS00080
{
    /// <summary>
    /// アンプ情報（アンプ記述データベースのアンプ・アドレス・テーブル項目）
    /// </summary>
    public partial class DSAmpInfo : DataSet
    {
        public DSAmpInfo()
        {
            DataSetName = "DSAmpInfo";
            // Each name added here is the key its accessor property and its Fill call use. A table
            // registered under another name would make its accessor return null.
            Tables.Add(new TBL_010_AmpDataTable());
            Tables.Add(new TBL_120_RelationDisableValueDataTable());
            Tables.Add(new TBL_200_GroupDataTable());
            Tables.Add(new TBL_200_GroupNameDataTable());
            Tables.Add(new EXT_TBL_121_AmpTableItemValueDataTable());
            Tables.Add(new EXT_TBL_400_AddressList_ChannelSelPrmDataTable());
            Tables.Add(new TBL_500_SetupApplicationAddressDataTable());
        }

        /// <summary>
        /// Accessors cast by name, so they depend on the tables added in the constructor.
        /// </summary>
        public TBL_010_AmpDataTable TBL_010_Amp { get { return (TBL_010_AmpDataTable)Tables["TBL_010_Amp"]; } }
        public TBL_120_RelationDisableValueDataTable TBL_120_RelationDisableValue { get { return (TBL_120_RelationDisableValueDataTable)Tables["TBL_120_RelationDisableValue"]; } }
        public TBL_200_GroupDataTable TBL_200_Group { get { return (TBL_200_GroupDataTable)Tables["TBL_200_Group"]; } }
        public TBL_200_GroupNameDataTable TBL_200_GroupName { get { return (TBL_200_GroupNameDataTable)Tables["TBL_200_GroupName"]; } }
        public EXT_TBL_121_AmpTableItemValueDataTable EXT_TBL_121_AmpTableItemValue { get { return (EXT_TBL_121_AmpTableItemValueDataTable)Tables["EXT_TBL_121_AmpTableItemValue"]; } }
        public EXT_TBL_400_AddressList_ChannelSelPrmDataTable EXT_TBL_400_AddressList_ChannelSelPrm { get { return (EXT_TBL_400_AddressList_ChannelSelPrmDataTable)Tables["EXT_TBL_400_AddressList_ChannelSelPrm"]; } }
        public TBL_500_SetupApplicationAddressDataTable TBL_500_SetupApplicationAddress { get { return (TBL_500_SetupApplicationAddressDataTable)Tables["TBL_500_SetupApplicationAddress"]; } }

        #region Load
        /// <summary>
        /// アドレス（別名 S の表の AmpMainID/AmpSubID/Address）からパラメータ定義と名称を引く結合。
        /// TBL_100_MemoryMap でパラメータコードを、TBL_030_Parameter で定義を、TBL_901_DataName（区分 3）で名称を引く。
        /// </summary>
        internal const string ParameterJoin =
            " LEFT JOIN TBL_100_MemoryMap M ON M.AmpMainID = S.AmpMainID AND M.AmpSubID = S.AmpSubID AND M.Address = S.Address" +
            " LEFT JOIN TBL_030_Parameter P ON P.ParameterCode = M.ParameterCode AND P.AmpMainID IN ('', S.AmpMainID)" +
            "  AND P.PatternCode = COALESCE(@pattern, (SELECT PatternCode FROM TBL_010_Amp WHERE AmpMainID = @main AND AmpSubID = @sub))" +
            " LEFT JOIN TBL_901_DataName N ON N.Division = @div AND N.PatternCode = P.PatternCode AND N.AmpMainID = P.AmpMainID" +
            "  AND N.KanriID = P.ParameterCode AND N.LanguageCode = COALESCE(@lang, " + TypedDataSetQuery.LanguageCodeOfCulture + ")";

        /// <summary>
        /// ParameterJoin で引くパラメータ定義の列
        /// </summary>
        internal const string ParameterColumns =
            "P.ParameterCode, P.DataLen, P.DataTypeCode, P.PointUnderLen, P.LimitLower, P.LimitUpper, P.StandardValue," +
            " P.Unit, P.Symbol, P.MasterCode, P.HelpCode, N.NameString AS ParameterName";

        /// <summary>
        /// ParameterJoin のパラメータ値（形式コード・言語コードは null なら TBL_010_Amp・表示言語から引く）
        /// </summary>
        internal static object[] ParameterJoinValues(string patternCode, string ampMainId, string ampSubId, byte? languageCode, params object[] more)
        {
            // ParameterJoin uses every pair built here. @main and @sub are needed even when a
            // pattern code is given, because the COALESCE subquery on TBL_010_Amp references them.
            // A null @pattern takes the amp's own PatternCode. A null @lang falls back to the
            // culture-based language expression, and the application culture's LCID is always
            // added as @lcid alongside it. All three joins are LEFT JOINs, so an address with no
            // memory-map or parameter entry still yields a row, with null parameter columns.
            var values = new List<object> {
                "@pattern", patternCode, "@main", ampMainId, "@sub", ampSubId,
                "@div", DatabaseConstants.DataNameDivision.Parameter, "@lang", languageCode,
                "@lcid", SystemConstant.ApplicationCulture.LCID };
            // Extra pairs follow the fixed ones. For example, the channel-select loader passes
            // "@list", listDivision, which adds @list to the array.
            values.AddRange(more);
            return values.ToArray();
        }

        /// <summary>
        /// アンプ情報を読み込む（0件なら未知のアンプ）
        /// </summary>
        public void LoadTBL_010_Amp(string ampMainId, string ampSubId)
        {
            // No rows returned means the amp ID pair is not in TBL_010_Amp.
            TypedDataSetQuery.Fill(this, "TBL_010_Amp",
                "SELECT * FROM TBL_010_Amp WHERE AmpMainID = @main AND AmpSubID = @sub",
                "@main", ampMainId, "@sub", ampSubId);
        }

        /// <summary>
        /// グループ情報を読み込む
        /// </summary>
        public void LoadTBL_200_Group(string ampMainId, string ampSubId)
        {
            // Rows are sorted by GroupID, then GroupParamID, so members of a group are adjacent
            // and in order.
            TypedDataSetQuery.Fill(this, "TBL_200_Group",
                "SELECT * FROM TBL_200_Group WHERE AmpMainID = @main AND AmpSubID = @sub ORDER BY GroupID, GroupParamID",
                "@main", ampMainId, "@sub", ampSubId);
        }

        /// <summary>
        /// グループ名称を読み込む
        /// </summary>
        public void LoadTBL_200_GroupName(string ampMainId, string ampSubId, int languageCode)
        {
            // Only names in the requested language are loaded, sorted by GroupID.
            TypedDataSetQuery.Fill(this, "TBL_200_GroupName",
                "SELECT * FROM TBL_200_GroupName WHERE AmpMainID = @main AND AmpSubID = @sub AND LanguageCode = @lang ORDER BY GroupID",
                "@main", ampMainId, "@sub", ampSubId, "@lang", languageCode);
        }

        /// <summary>
        /// 関連無効値（親パラメータの値で子パラメータを無効にする組）を読み込む
        /// </summary>
        public void LoadTBL_120_RelationDisableValue(string ampMainId, string ampSubId)
        {
            // Pairs come back sorted by parent parameter address.
            TypedDataSetQuery.Fill(this, "TBL_120_RelationDisableValue",
                "SELECT * FROM TBL_120_RelationDisableValue WHERE AmpMainID = @main AND AmpSubID = @sub ORDER BY ParentParameterAddress",
                "@main", ampMainId, "@sub", ampSubId);
        }

        /// <summary>
        /// 設定用アプリケーションアドレス情報を読み込む（形式コードは TBL_010_Amp から引く）
        /// </summary>
        public void LoadTBL_500_SetupApplicationAddress(string ampMainId, string ampSubId,
            byte varDecimalPlace1, string varUnit1, byte varDecimalPlace2, string varUnit2)
        {
            // A null pattern code makes ParameterJoin take PatternCode from the amp's TBL_010_Amp
            // row.
            LoadTBL_500_SetupApplicationAddress(null, ampMainId, ampSubId, varDecimalPlace1, varUnit1, varDecimalPlace2, varUnit2);
        }

        /// <summary>
        /// 設定用アプリケーションアドレス情報を読み込む。
        /// 可変小数点（データ型 80/81）の小数桁と単位は、読み込み時に表へ固定する。
        /// </summary>
        public void LoadTBL_500_SetupApplicationAddress(string patternCode, string ampMainId, string ampSubId,
            byte varDecimalPlace1, string varUnit1, byte varDecimalPlace2, string varUnit2)
        {
            // The selected S, parameter and name columns must match the columns declared by
            // TBL_500_SetupApplicationAddressDataTable. Rows are sorted by AppDivision, then
            // AppCode, and SelectRow returns the first match in that order.
            TypedDataSetQuery.Fill(this, "TBL_500_SetupApplicationAddress",
                "SELECT S.AmpMainID, S.AmpSubID, S.AppDivision, S.AppCode, S.Address, S.Value, " + ParameterColumns +
                ", P.EnableControlPosition, P.EnableControlSpeed, P.EnableControlTorque" +
                " FROM TBL_500_SetupApplicationAddress S" + ParameterJoin +
                " WHERE S.AmpMainID = @main AND S.AmpSubID = @sub ORDER BY S.AppDivision, S.AppCode",
                ParameterJoinValues(patternCode, ampMainId, ampSubId, null));

            // The override runs after the fill, so it replaces values that came from
            // TBL_030_Parameter.
            foreach (TBL_500_SetupApplicationAddressRow row in TBL_500_SetupApplicationAddress)
            {
                // Rows whose address found no parameter keep a null DataTypeCode and are left
                // untouched.
                if (row.IsDataTypeCodeNull()) continue;
                if (row.DataTypeCode == DatabaseConstants.DataType.VariableDecimal1)
                {
                    // PointUnderLen is a string column in this table, so the byte is stored as
                    // text. For example, varDecimalPlace1 = 2 stores "2".
                    row.PointUnderLen = varDecimalPlace1.ToString();
                    // A null or empty unit keeps the unit read from the database; only the decimal
                    // places are always replaced.
                    if (!string.IsNullOrEmpty(varUnit1)) row.Unit = varUnit1;
                }
                else if (row.DataTypeCode == DatabaseConstants.DataType.VariableDecimal2)
                {
                    row.PointUnderLen = varDecimalPlace2.ToString();
                    if (!string.IsNullOrEmpty(varUnit2)) row.Unit = varUnit2;
                }
            }
            // Marks the overridden rows as unchanged, so they do not show up as pending edits.
            TBL_500_SetupApplicationAddress.AcceptChanges();
        }

        /// <summary>
        /// テーブル項目値（選択肢）を読み込む
        /// </summary>
        public void LoadTBL_121_AmpTableItemValue(string ampMainId, string ampSubId, short kanriId)
        {
            // Loads all values of one table ID by passing no value filter and no language, which
            // means the display language.
            LoadTableItemValue(ampMainId, ampSubId, new[] { kanriId }, null, null);
        }

        /// <summary>
        /// テーブル項目値のうち、値（16進文字列）が一致するものだけを読み込む
        /// </summary>
        public void LoadTBL_121_AmpTableItemValue(string ampMainId, string ampSubId, short kanriId, string value)
        {
            // The value is compared as-is with TableValue, so it must be written exactly as
            // stored.
            LoadTableItemValue(ampMainId, ampSubId, new[] { kanriId }, value, null);
        }

        /// <summary>
        /// 複数テーブルのテーブル項目値を読み込む
        /// </summary>
        public void LoadTBL_121_AmpTableItemValue(string ampMainId, string ampSubId, short[] kanriIds)
        {
            // kanriIds needs at least one element, because its IDs form the IN list of both
            // queries.
            LoadTableItemValue(ampMainId, ampSubId, kanriIds, null, null);
        }

        /// <summary>
        /// TBL_121 の値に、名称（TBL_901 テーブル名称）と記号（TBL_022 の Code/Symbol）を付けて EXT 表を作る
        /// </summary>
        /// <param name="languageCode">名称の言語コード。null なら表示言語に当たるもの</param>
        internal void LoadTableItemValue(string ampMainId, string ampSubId, short[] kanriIds, string value, byte? languageCode)
        {
            // idValues holds only the pairs both queries use. The TBL_022 query later reuses it
            // without the name-lookup pairs.
            var idValues = new List<object> { "@main", ampMainId, "@sub", ampSubId };
            var idParams = new List<string>();
            // Each ID gets its own @k parameter. For example, { 3, 7 } gives "(@k0, @k1)".
            for (int i = 0; i < kanriIds.Length; i++)
            {
                idParams.Add("@k" + i);
                idValues.Add("@k" + i);
                idValues.Add(kanriIds[i]);
            }
            string inList = "(" + string.Join(", ", idParams) + ")";
            // The name query adds the table-name division, the optional value filter and the
            // language fallback pairs to the shared ones.
            var values = new List<object>(idValues) {
                "@div", DatabaseConstants.DataNameDivision.Table, "@value", value,
                "@lang", languageCode, "@lcid", SystemConstant.ApplicationCulture.LCID };

            // The inner join with TBL_010_Amp supplies the amp's PatternCode for the name lookup.
            // The left join keeps values that have no name, leaving TableValueNameString null.
            // Each name is matched per value through SubID = TableValue.
            TypedDataSetQuery.Fill(this, "EXT_TBL_121_AmpTableItemValue",
                "SELECT V.TableKanriID, V.TableValue, N.NameString AS TableValueNameString" +
                " FROM (TBL_121_AmpTableItemValue V INNER JOIN TBL_010_Amp A" +
                "  ON A.AmpMainID = V.AmpMainID AND A.AmpSubID = V.AmpSubID)" +
                " LEFT JOIN TBL_901_DataName N ON N.Division = @div AND N.PatternCode = A.PatternCode" +
                "  AND N.AmpMainID IN ('', A.AmpMainID) AND N.KanriID = V.TableKanriID AND N.SubID = V.TableValue" +
                "  AND N.LanguageCode = COALESCE(@lang, " + TypedDataSetQuery.LanguageCodeOfCulture + ")" +
                " WHERE V.AmpMainID = @main AND V.AmpSubID = @sub AND V.TableKanriID IN " + inList +
                "  AND (@value IS NULL OR V.TableValue = @value)" +
                " ORDER BY V.TableKanriID, V.TableValue",
                values.ToArray());

            // 記号: TBL_022 の Code は2文字ずつの値の並び、Symbol は同じ順のタブ区切り
            var items = new DataSet();
            // An untyped table is added by name so that Fill has a target. It is the only table,
            // so it is read back as Tables[0].
            items.Tables.Add("TBL_022_TableItem");
            // TBL_022 rows are matched on the amp's PatternCode and on an empty or equal
            // AmpMainID. If more than one row matches an ID, the later row's symbols overwrite the
            // earlier ones in the loop below.
            TypedDataSetQuery.Fill(items, "TBL_022_TableItem",
                "SELECT T.KanriID, T.Code, T.Symbol FROM TBL_022_TableItem T INNER JOIN TBL_010_Amp A" +
                " ON T.PatternCode = A.PatternCode AND T.AmpMainID IN ('', A.AmpMainID)" +
                " WHERE A.AmpMainID = @main AND A.AmpSubID = @sub AND T.KanriID IN " + inList,
                idValues.ToArray());
            // Every value row is checked against every TBL_022 row. Rows with no matching code
            // keep TableSymbol unset.
            foreach (EXT_TBL_121_AmpTableItemValueRow row in EXT_TBL_121_AmpTableItemValue)
            {
                foreach (DataRow item in items.Tables[0].Rows)
                {
                    // Both sides are converted to short before comparing, so the match does not
                    // depend on the numeric type the database returns.
                    if (Convert.ToInt16(item["KanriID"]) != Convert.ToInt16(row["TableKanriID"])) continue;
                    // A null Code or Symbol becomes an empty string. The loop then runs zero
                    // times.
                    string codes = item["Code"] as string ?? string.Empty;
                    string[] symbols = (item["Symbol"] as string ?? string.Empty).Split('\t');
                    // Walks Code in two-character steps, pairing step i/2 with the i/2-th symbol,
                    // and stops at the shorter of the two sequences. For example, Code "000102"
                    // with Symbol "A\tB\tC" and TableValue "01" matches at i = 2 and sets
                    // TableSymbol to "B". A trailing single character is ignored.
                    for (int i = 0; i + 2 <= codes.Length && i / 2 < symbols.Length; i += 2)
                    {
                        if (codes.Substring(i, 2) == row.TableValue) row.TableSymbol = symbols[i / 2];
                    }
                }
            }
            // Clears the change state left by setting TableSymbol, so the table reads as freshly
            // loaded.
            EXT_TBL_121_AmpTableItemValue.AcceptChanges();
        }

        /// <summary>
        /// アナログ・チャンネル選択パラメータの一覧を作る（トレース 161／スクロール 171／レコーダ 191）。
        /// 選択パラメータ（appDivision, appCode）が TBL_500 に無いアンプでは空のまま。
        /// 可変小数点の小数桁と単位は TBL_500 と同じく作成時に固定する。
        /// </summary>
        public void LoadEXT_TBL_400_AddressList_AnalogChannelSelPrm(string appDivision, string appCode, string listDivision,
            string ampId, TBL_500_SetupApplicationAddressDataTable tbl500,
            byte varDecimalPlace1, string varUnit1, byte varDecimalPlace2, string varUnit2)
        {
            // Clearing first means an early return leaves the table empty, not holding another
            // amp's list.
            EXT_TBL_400_AddressList_ChannelSelPrm.Clear();
            // appDivision and appCode only decide whether the amp has a selection parameter in
            // TBL_500. The query itself filters on listDivision.
            if (tbl500 == null || tbl500.SelectRow(appDivision, appCode) == null) return;

            // ampId must be at least eight characters: the first four are the main ID, the next
            // four the sub ID. For example, "12345678" gives main "1234" and sub "5678", and a
            // shorter string throws ArgumentOutOfRangeException. A null pattern makes the join use
            // the amp's own PatternCode. Rows are sorted by ParamID.
            TypedDataSetQuery.Fill(this, "EXT_TBL_400_AddressList_ChannelSelPrm",
                "SELECT S.AmpMainID, S.AmpSubID, S.ParamID, N.NameString AS DisplayNameString, P.DataLen, P.DataTypeCode," +
                " P.LimitLower, P.LimitUpper, P.StandardValue, P.PointUnderLen, P.Unit" +
                " FROM TBL_400_AddressList S" + ParameterJoin +
                " WHERE S.AmpMainID = @main AND S.AmpSubID = @sub AND S.ListDivision = @list ORDER BY S.ParamID",
                ParameterJoinValues(null, ampId.Substring(0, 4), ampId.Substring(4, 4), null, "@list", listDivision));

            foreach (EXT_TBL_400_AddressList_ChannelSelPrmRow row in EXT_TBL_400_AddressList_ChannelSelPrm)
            {
                if (row.DataTypeCode == DatabaseConstants.DataType.VariableDecimal1)
                {
                    // PointUnderLen is an int column in this table, unlike the string column in
                    // TBL_500, so the byte is assigned directly.
                    row.PointUnderLen = varDecimalPlace1;
                    // An empty unit keeps the unit from TBL_030_Parameter.
                    if (!string.IsNullOrEmpty(varUnit1)) row.Unit = varUnit1;
                }
                else if (row.DataTypeCode == DatabaseConstants.DataType.VariableDecimal2)
                {
                    row.PointUnderLen = varDecimalPlace2;
                    if (!string.IsNullOrEmpty(varUnit2)) row.Unit = varUnit2;
                }
            }
            // Marks the overrides as unchanged, as in the TBL_500 loader.
            EXT_TBL_400_AddressList_ChannelSelPrm.AcceptChanges();
        }
        #endregion

        #region TBL_010_Amp
        public class TBL_010_AmpDataTable : TypedTable<TBL_010_AmpRow>
        {
            /// <summary>
            /// The base constructor takes the table name followed by alternating column names and
            /// types.
            /// </summary>
            public TBL_010_AmpDataTable() : base("TBL_010_Amp",
                "AmpMainID", typeof(string), "AmpSubID", typeof(string), "PatternCode", typeof(string),
                "EEPROMFrom", typeof(string), "EEPROMTo", typeof(string), "RAMFrom", typeof(string), "RAMTo", typeof(string),
                "ROMFrom", typeof(string), "ROMTo", typeof(string), "ByteOrder", typeof(byte)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_010_AmpRow(builder); }
            public DataColumn AmpMainIDColumn { get { return Columns["AmpMainID"]; } }
            public DataColumn AmpSubIDColumn { get { return Columns["AmpSubID"]; } }
            public DataColumn PatternCodeColumn { get { return Columns["PatternCode"]; } }
            public DataColumn EEPROMFromColumn { get { return Columns["EEPROMFrom"]; } }
            public DataColumn EEPROMToColumn { get { return Columns["EEPROMTo"]; } }
        }

        /// <summary>
        /// Typed access to the amp's pattern code, memory-range bounds and byte order, all read
        /// from the columns declared above.
        /// </summary>
        public class TBL_010_AmpRow : TypedRow
        {
            internal TBL_010_AmpRow(DataRowBuilder rb) : base(rb) { }
            public string AmpMainID { get { return Get<string>("AmpMainID"); } set { Set("AmpMainID", value); } }
            public string AmpSubID { get { return Get<string>("AmpSubID"); } set { Set("AmpSubID", value); } }
            public string PatternCode { get { return Get<string>("PatternCode"); } set { Set("PatternCode", value); } }
            public string EEPROMFrom { get { return Get<string>("EEPROMFrom"); } set { Set("EEPROMFrom", value); } }
            public string EEPROMTo { get { return Get<string>("EEPROMTo"); } set { Set("EEPROMTo", value); } }
            public string RAMFrom { get { return Get<string>("RAMFrom"); } set { Set("RAMFrom", value); } }
            public string RAMTo { get { return Get<string>("RAMTo"); } set { Set("RAMTo", value); } }
            public string ROMFrom { get { return Get<string>("ROMFrom"); } set { Set("ROMFrom", value); } }
            public string ROMTo { get { return Get<string>("ROMTo"); } set { Set("ROMTo", value); } }
            public byte ByteOrder { get { return Get<byte>("ByteOrder"); } set { Set("ByteOrder", value); } }
        }
        #endregion

        #region TBL_120_RelationDisableValue
        public class TBL_120_RelationDisableValueDataTable : TypedTable<TBL_120_RelationDisableValueRow>
        {
            /// <summary>
            /// Each row links a parent address, a child address and the parent value held as a
            /// string.
            /// </summary>
            public TBL_120_RelationDisableValueDataTable() : base("TBL_120_RelationDisableValue",
                "ParentParameterAddress", typeof(int), "ChildParameterAddress", typeof(int),
                "DisableParameterValue", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_120_RelationDisableValueRow(builder); }
            public DataColumn ParentParameterAddressColumn { get { return Columns["ParentParameterAddress"]; } }
        }

        public class TBL_120_RelationDisableValueRow : TypedRow
        {
            internal TBL_120_RelationDisableValueRow(DataRowBuilder rb) : base(rb) { }
            public int ParentParameterAddress { get { return Get<int>("ParentParameterAddress"); } set { Set("ParentParameterAddress", value); } }
            public int ChildParameterAddress { get { return Get<int>("ChildParameterAddress"); } set { Set("ChildParameterAddress", value); } }
            public string DisableParameterValue { get { return Get<string>("DisableParameterValue"); } set { Set("DisableParameterValue", value); } }
        }
        #endregion

        #region TBL_200_Group / TBL_200_GroupName
        public class TBL_200_GroupDataTable : TypedTable<TBL_200_GroupRow>
        {
            /// <summary>
            /// Only GroupID and GroupParamID are declared here.
            /// </summary>
            public TBL_200_GroupDataTable() : base("TBL_200_Group",
                "GroupID", typeof(byte), "GroupParamID", typeof(byte)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_200_GroupRow(builder); }
        }

        public class TBL_200_GroupRow : TypedRow
        {
            internal TBL_200_GroupRow(DataRowBuilder rb) : base(rb) { }
            public byte GroupID { get { return Get<byte>("GroupID"); } set { Set("GroupID", value); } }
            public byte GroupParamID { get { return Get<byte>("GroupParamID"); } set { Set("GroupParamID", value); } }
        }

        public class TBL_200_GroupNameDataTable : TypedTable<TBL_200_GroupNameRow>
        {
            /// <summary>
            /// Holds one name per GroupID, in the language the loader asked for.
            /// </summary>
            public TBL_200_GroupNameDataTable() : base("TBL_200_GroupName",
                "GroupID", typeof(byte), "GroupName", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_200_GroupNameRow(builder); }
            public DataColumn GroupIDColumn { get { return Columns["GroupID"]; } }
            public DataColumn GroupNameColumn { get { return Columns["GroupName"]; } }
        }

        public class TBL_200_GroupNameRow : TypedRow
        {
            internal TBL_200_GroupNameRow(DataRowBuilder rb) : base(rb) { }
            public byte GroupID { get { return Get<byte>("GroupID"); } set { Set("GroupID", value); } }
            public string GroupName { get { return Get<string>("GroupName"); } set { Set("GroupName", value); } }
        }
        #endregion

        #region EXT_TBL_121_AmpTableItemValue
        public class EXT_TBL_121_AmpTableItemValueDataTable : TypedTable<EXT_TBL_121_AmpTableItemValueRow>
        {
            /// <summary>
            /// TableValue and TableValueNameString come from the query. TableSymbol is filled
            /// afterwards by LoadTableItemValue.
            /// </summary>
            public EXT_TBL_121_AmpTableItemValueDataTable() : base("EXT_TBL_121_AmpTableItemValue",
                "TableKanriID", typeof(short), "TableValue", typeof(string),
                "TableValueNameString", typeof(string), "TableSymbol", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EXT_TBL_121_AmpTableItemValueRow(builder); }
            public DataColumn TableValueColumn { get { return Columns["TableValue"]; } }
            public DataColumn TableValueNameStringColumn { get { return Columns["TableValueNameString"]; } }
        }

        public class EXT_TBL_121_AmpTableItemValueRow : TypedRow
        {
            internal EXT_TBL_121_AmpTableItemValueRow(DataRowBuilder rb) : base(rb) { }
            public string TableValue { get { return Get<string>("TableValue"); } set { Set("TableValue", value); } }
            public string TableValueNameString { get { return Get<string>("TableValueNameString"); } set { Set("TableValueNameString", value); } }
            public string TableSymbol { get { return Get<string>("TableSymbol"); } set { Set("TableSymbol", value); } }
        }
        #endregion

        #region EXT_TBL_400_AddressList_ChannelSelPrm
        public class EXT_TBL_400_AddressList_ChannelSelPrmDataTable : TypedTable<EXT_TBL_400_AddressList_ChannelSelPrmRow>
        {
            /// <summary>
            /// The column names match the query aliases, such as DisplayNameString for the joined
            /// name. The numeric parameter fields are typed as int and decimal here.
            /// </summary>
            public EXT_TBL_400_AddressList_ChannelSelPrmDataTable() : base("EXT_TBL_400_AddressList_ChannelSelPrm",
                "AmpMainID", typeof(string), "AmpSubID", typeof(string), "ParamID", typeof(byte),
                "DisplayNameString", typeof(string), "DataLen", typeof(int), "DataTypeCode", typeof(string),
                "LimitLower", typeof(decimal), "LimitUpper", typeof(decimal), "StandardValue", typeof(decimal),
                "PointUnderLen", typeof(int), "Unit", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EXT_TBL_400_AddressList_ChannelSelPrmRow(builder); }
            public DataColumn AmpMainIDColumn { get { return Columns["AmpMainID"]; } }
            public DataColumn AmpSubIDColumn { get { return Columns["AmpSubID"]; } }
            public DataColumn DisplayNameStringColumn { get { return Columns["DisplayNameString"]; } }
            public DataColumn ParamIDColumn { get { return Columns["ParamID"]; } }
        }

        public class EXT_TBL_400_AddressList_ChannelSelPrmRow : TypedRow
        {
            internal EXT_TBL_400_AddressList_ChannelSelPrmRow(DataRowBuilder rb) : base(rb) { }
            public byte ParamID { get { return Get<byte>("ParamID"); } set { Set("ParamID", value); } }
            public string DisplayNameString { get { return Get<string>("DisplayNameString"); } set { Set("DisplayNameString", value); } }
            public int DataLen { get { return Get<int>("DataLen"); } set { Set("DataLen", value); } }
            public string DataTypeCode { get { return Get<string>("DataTypeCode"); } set { Set("DataTypeCode", value); } }
            public decimal LimitLower { get { return Get<decimal>("LimitLower"); } set { Set("LimitLower", value); } }
            public decimal LimitUpper { get { return Get<decimal>("LimitUpper"); } set { Set("LimitUpper", value); } }
            public decimal StandardValue { get { return Get<decimal>("StandardValue"); } set { Set("StandardValue", value); } }
            public int PointUnderLen { get { return Get<int>("PointUnderLen"); } set { Set("PointUnderLen", value); } }
            public string Unit { get { return Get<string>("Unit"); } set { Set("Unit", value); } }
            public bool IsDisplayNameStringNull() { return IsNull("DisplayNameString"); }
            public bool IsPointUnderLenNull() { return IsNull("PointUnderLen"); }
            public bool IsUnitNull() { return IsNull("Unit"); }
        }
        #endregion

        #region TBL_500_SetupApplicationAddress
        /// <summary>
        /// Besides holding the rows, this table class answers the amp's feature questions. Every
        /// helper searches only the rows currently loaded, so LoadTBL_500_SetupApplicationAddress
        /// has to run first.
        /// </summary>
        public class TBL_500_SetupApplicationAddressDataTable : TypedTable<TBL_500_SetupApplicationAddressRow>
        {
            /// <summary>
            /// Most parameter fields are declared as strings here, including DataLen, PointUnderLen
            /// and the limits. HelpCode is a short and the control flags are bytes.
            /// </summary>
            public TBL_500_SetupApplicationAddressDataTable() : base("TBL_500_SetupApplicationAddress",
                "AmpMainID", typeof(string), "AmpSubID", typeof(string), "AppDivision", typeof(string),
                "AppCode", typeof(string), "Address", typeof(int), "DataLen", typeof(string),
                "DataTypeCode", typeof(string), "PointUnderLen", typeof(string), "LimitLower", typeof(string),
                "LimitUpper", typeof(string), "StandardValue", typeof(string), "Unit", typeof(string),
                "Symbol", typeof(string), "MasterCode", typeof(string), "HelpCode", typeof(short),
                "ParameterCode", typeof(string), "ParameterName", typeof(string), "Value", typeof(string),
                "EnableControlPosition", typeof(byte), "EnableControlSpeed", typeof(byte), "EnableControlTorque", typeof(byte)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_500_SetupApplicationAddressRow(builder); }
            public DataColumn AddressColumn { get { return Columns["Address"]; } }
            public DataColumn AppCodeColumn { get { return Columns["AppCode"]; } }
            public DataColumn AppDivisionColumn { get { return Columns["AppDivision"]; } }
            public DataColumn DataLenColumn { get { return Columns["DataLen"]; } }
            public DataColumn DataTypeCodeColumn { get { return Columns["DataTypeCode"]; } }
            public DataColumn MasterCodeColumn { get { return Columns["MasterCode"]; } }
            public DataColumn PointUnderLenColumn { get { return Columns["PointUnderLen"]; } }

            /// <summary>
            /// 区分とコードが一致する最初の行。無ければ null。
            /// </summary>
            public TBL_500_SetupApplicationAddressRow SelectRow(string appDivision, string appCode)
            {
                // Equals on the boxed cell compares values, so a DBNull cell never matches a
                // string argument, and a null argument never matches a DBNull cell. The search
                // walks the table in row order and stops at the first match.
                return this.FirstOrDefault(row =>
                    Equals(row["AppDivision"], appDivision) && Equals(row["AppCode"], appCode));
            }

            /// <summary>
            /// 区分とコードが一致する行のアドレス。無ければ負の値。
            /// </summary>
            public int SelectAddress(string appDivision, string appCode)
            {
                var row = SelectRow(appDivision, appCode);
                // Returns -1 both when no row matches and when the matched row has a null Address.
                return (row == null || row.IsAddressNull()) ? -1 : row.Address;
            }

            /// <summary>
            /// 区分の行が1つでもあるか
            /// </summary>
            private bool hasDivision(params string[] appDivisions)
            {
                // A DBNull division reads as null and matches only if null is among the arguments.
                return this.Any(row => appDivisions.Contains(row["AppDivision"] as string));
            }

            /// <summary>
            /// 機能フラグ（区分 101）の行があり、値が 0 でないか
            /// </summary>
            private bool isFuncFlagOn(string appCode)
            {
                var row = SelectRow(DatabaseConstants.AppDivision.AppFuncFlag, appCode);
                // The flag is on when the row exists and its Value is null or, after trimming, is
                // anything other than "0". For example, " 0 " is off, "1" is on, a null Value is
                // on, and a missing row is off.
                return row != null && (row.IsValueNull() || row.Value.Trim() != "0");
            }

            /// <summary>
            /// Each Support/Has helper below checks one flag code of the function-flag division.
            /// </summary>
            public bool IsSupportRS3() { return isFuncFlagOn(DatabaseConstants.AppCode.AppFuncFlag.SupportRS3); }
            public bool IsSupportSafetyModule() { return isFuncFlagOn(DatabaseConstants.AppCode.AppFuncFlag.SupportSafetyModule); }
            public bool IsSupportG1() { return isFuncFlagOn(DatabaseConstants.AppCode.AppFuncFlag.SupportG1); }
            public bool HasG1AnalogFunctionParameterEditInfo() { return isFuncFlagOn(DatabaseConstants.AppCode.AppFuncFlag.SupportGAnalogFunctionParameterEdit); }
            public bool HasG1EtherCATFunctionParameterEditInfo() { return isFuncFlagOn(DatabaseConstants.AppCode.AppFuncFlag.SupportGEtherCATFunctionParameterEdit); }

            /// <summary> 機能パラメータ（200～215 の RS3 形式） </summary>
            public bool HasRS3FunctionParameterEditInfo()
            {
                // True if any row carries one of these nine divisions.
                return hasDivision("200", "201", "202", "210", "211", "212", "213", "214", "215");
            }

            /// <summary> 機能パラメータ（200～235 のいずれか） </summary>
            public bool HasFunctionParameterEditInfo()
            {
                // Adds nine more divisions to the RS3 set, so every amp that passes the RS3 check
                // also passes this one.
                return HasRS3FunctionParameterEditInfo() ||
                    hasDivision("220", "221", "222", "230", "231", "232", "233", "234", "235");
            }

            /// <summary>
            /// These helpers only test whether their division appears at all; codes and values are
            /// not checked.
            /// </summary>
            public bool HasDriveRecordAddress() { return hasDivision(DatabaseConstants.AppDivision.DriveRecorder); }
            public bool HasDataUploaderAddress() { return hasDivision(DatabaseConstants.AppDivision.UsbDataUpload); }
            public bool HasSaveAdaptiveNotchFilter() { return hasDivision(DatabaseConstants.AppDivision.AdaptNotchFilter); }
            public bool HasServoTuneAssistWizardAddress() { return hasDivision(DatabaseConstants.AppDivision.TuneAssist_InitParamsList); }
            public bool HasServoTuneExecExternalAddress() { return hasDivision(DatabaseConstants.AppDivision.TuneAssist_TuningExec); }

            /// <summary> 統合オフセット調整（区分 153 のモニタコード 101）。個別調整は 100 だけを使う </summary>
            public bool HasIntegrateCommonOffsetAdjust()
            {
                // A row with the offset monitor code in the adjustment division is enough; its
                // Value is not examined.
                return SelectRow(DatabaseConstants.AppDivision.Adjustment, DatabaseConstants.AppCode.Adjustment.AnalogOffsetMonitor) != null;
            }

            /// <summary> 統合トルク補償オフセット調整（区分 153 のモニタコード 201） </summary>
            public bool HasIntegrateTCompOffsetAdjust()
            {
                return SelectRow(DatabaseConstants.AppDivision.Adjustment, DatabaseConstants.AppCode.Adjustment.AnalogAddOffsetMonitor) != null;
            }

            /// <summary> 内部指令サーボチューニング（試運転区分の位置決め条件パラメータ） </summary>
            public bool HasServoTuneExecInternalAddress()
            {
                // Presence of the positioning-condition row in the test-working division decides
                // the result.
                return SelectRow(DatabaseConstants.AppDivision.TestWorking, DatabaseConstants.AppCode.TestWorking.PositioningConditionParam1) != null;
            }

            /// <summary> 保持ブレーキ制御（試運転区分のブレーキモニタ） </summary>
            public bool HasHoldingBrakeControlAddress()
            {
                return SelectRow(DatabaseConstants.AppDivision.TestWorking, DatabaseConstants.AppCode.TestWorking.BrakeMonitor) != null;
            }

            /// <summary>
            /// アンプの TBL_500 をその場で読み込み、セーフティモジュールかを返す
            /// </summary>
            public static bool InstantLoad_IsSupportSafetyModule(string ampId)
            {
                // A new DataSet is created and filled on every call, so each call queries the
                // database.
                var ds = new DSAmpInfo();
                // The same eight-character ampId split as the channel-select loader. The zero
                // decimal places and empty units only change variable-decimal rows, which the flag
                // check does not read.
                ds.LoadTBL_500_SetupApplicationAddress(ampId.Substring(0, 4), ampId.Substring(4, 4), 0, string.Empty, 0, string.Empty);
                return ds.TBL_500_SetupApplicationAddress.IsSupportSafetyModule();
            }
        }

        /// <summary>
        /// Typed access to each TBL_500 column. The Is...Null methods report null cells in the
        /// matching columns.
        /// </summary>
        public class TBL_500_SetupApplicationAddressRow : TypedRow
        {
            internal TBL_500_SetupApplicationAddressRow(DataRowBuilder rb) : base(rb) { }
            public string AmpMainID { get { return Get<string>("AmpMainID"); } set { Set("AmpMainID", value); } }
            public string AmpSubID { get { return Get<string>("AmpSubID"); } set { Set("AmpSubID", value); } }
            public string AppDivision { get { return Get<string>("AppDivision"); } set { Set("AppDivision", value); } }
            public string AppCode { get { return Get<string>("AppCode"); } set { Set("AppCode", value); } }
            public int Address { get { return Get<int>("Address"); } set { Set("Address", value); } }
            public string DataLen { get { return Get<string>("DataLen"); } set { Set("DataLen", value); } }
            public string DataTypeCode { get { return Get<string>("DataTypeCode"); } set { Set("DataTypeCode", value); } }
            public string PointUnderLen { get { return Get<string>("PointUnderLen"); } set { Set("PointUnderLen", value); } }
            public string LimitLower { get { return Get<string>("LimitLower"); } set { Set("LimitLower", value); } }
            public string LimitUpper { get { return Get<string>("LimitUpper"); } set { Set("LimitUpper", value); } }
            public string StandardValue { get { return Get<string>("StandardValue"); } set { Set("StandardValue", value); } }
            public string Unit { get { return Get<string>("Unit"); } set { Set("Unit", value); } }
            public string Symbol { get { return Get<string>("Symbol"); } set { Set("Symbol", value); } }
            public string MasterCode { get { return Get<string>("MasterCode"); } set { Set("MasterCode", value); } }
            public short HelpCode { get { return Get<short>("HelpCode"); } set { Set("HelpCode", value); } }
            public string ParameterCode { get { return Get<string>("ParameterCode"); } set { Set("ParameterCode", value); } }
            public string ParameterName { get { return Get<string>("ParameterName"); } set { Set("ParameterName", value); } }
            public string Value { get { return Get<string>("Value"); } set { Set("Value", value); } }
            /// <summary>
            /// The control enable flags have getters only.
            /// </summary>
            public byte EnableControlPosition { get { return Get<byte>("EnableControlPosition"); } }
            public byte EnableControlSpeed { get { return Get<byte>("EnableControlSpeed"); } }
            public byte EnableControlTorque { get { return Get<byte>("EnableControlTorque"); } }
            public bool IsAddressNull() { return IsNull("Address"); }
            public bool IsDataTypeCodeNull() { return IsNull("DataTypeCode"); }
            public bool IsPointUnderLenNull() { return IsNull("PointUnderLen"); }
            public bool IsLimitLowerNull() { return IsNull("LimitLower"); }
            public bool IsLimitUpperNull() { return IsNull("LimitUpper"); }
            public bool IsStandardValueNull() { return IsNull("StandardValue"); }
            public bool IsUnitNull() { return IsNull("Unit"); }
            public bool IsSymbolNull() { return IsNull("Symbol"); }
            public bool IsMasterCodeNull() { return IsNull("MasterCode"); }
            public bool IsHelpCodeNull() { return IsNull("HelpCode"); }
            public bool IsParameterNameNull() { return IsNull("ParameterName"); }
            public bool IsValueNull() { return IsNull("Value"); }
        }
        #endregion
    }
}
