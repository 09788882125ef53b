/*
 * Fills the four tables a parameter edit control reads: digit conditions, choice lists for
 * table-type parameters, and the initial and disabled values of child parameters keyed by a parent
 * address. Queries go through Select, which runs SQL into a throwaway DataSet, apart from
 * Load_MorecDenomEdit, which uses TypedDataSetQuery.Fill. Choices come from TBL_022 as one string
 * of 2-character codes plus tab-separated symbols in the same positions. ReadTableItem,
 * ContainsCode and both loaders walk that code string in steps of two.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// パラメータ編集コントロールが使う DB 情報（分子分母の桁条件、テーブル型の選択肢、親の値で決まる子の初期値・無効値）。
    /// </summary>
    public partial class DSParameterInfo : DataSet
    {
        /// <summary>他パラメータの現在値（16進文字列）を返すコールバック。不明なら null。</summary>
        public delegate string ParentValue(int address);

        /// <summary>
        /// The tables are added under the names that the typed properties below look up and cast.
        /// </summary>
        public DSParameterInfo()
        {
            DataSetName = "DSParameterInfo";
            Tables.Add(new TBL_021_MolecDenomDataTable());
            Tables.Add(new TBL_TableEditItemListDataTable());
            Tables.Add(new TBL_120_RelationDisableValueDataTable());
            Tables.Add(new TBL_123_AmpTableItemInitDataTable());
        }

        public TBL_021_MolecDenomDataTable TBL_021_MolecDenom { get { return (TBL_021_MolecDenomDataTable)Tables["TBL_021_MolecDenom"]; } }
        public TBL_TableEditItemListDataTable TBL_TableEditItemList { get { return (TBL_TableEditItemListDataTable)Tables["TBL_TableEditItemList"]; } }
        public TBL_120_RelationDisableValueDataTable TBL_120_RelationDisableValue { get { return (TBL_120_RelationDisableValueDataTable)Tables["TBL_120_RelationDisableValue"]; } }
        public TBL_123_AmpTableItemInitDataTable TBL_123_AmpTableItemInit { get { return (TBL_123_AmpTableItemInitDataTable)Tables["TBL_123_AmpTableItemInit"]; } }

        /// <summary>分子分母型（データ型 "20"）の桁条件を読み込む。</summary>
        public void Load_MorecDenomEdit(string patternCode, string ampMainId, short masterCode)
        {
            // The IN ('', @main) test accepts rows with an empty AmpMainID as well as rows for
            // ampMainId.
            TypedDataSetQuery.Fill(this, "TBL_021_MolecDenom",
                "SELECT Condition FROM TBL_021_MolecDenom WHERE PatternCode = @pattern AND AmpMainID IN ('', @main) AND MasterCode = @master",
                "@pattern", patternCode, "@main", ampMainId, "@master", masterCode);
        }

        /// <summary>
        /// テーブル型（データ型 "10"）の選択肢を読み込む。親パラメータで選べる値が決まる子（TBL_122）は
        /// callback で親の現在値を得て、その値に許された値だけにする。それ以外は TBL_121 のアンプ別有効値。
        /// </summary>
        public void Load_TableParamEdit(string patternCode, string mainId, string subId, int address, byte languageCode,
            short masterCode, ParentValue callback)
        {
            // Cleared first, so an early return when TBL_022 has no row leaves an empty list
            // rather than stale choices.
            TBL_TableEditItemList.Clear();
            string codes, symbols;
            if (!ReadTableItem(patternCode, mainId, masterCode, out codes, out symbols)) return;

            // A null valid means no filter, so every code is listed. An empty valid filters every
            // code out.
            string valid = null;
            DataTable rules = Select(
                "SELECT ParentAddress, ParentValue, ChildValue FROM TBL_122_ParentTableItemValue WHERE AmpMainID = ? AND AmpSubID = ? AND ChildKanriID = ?",
                mainId, subId, masterCode);
            if (rules.Rows.Count > 0)
            {
                // Only the first rule's ParentAddress is asked for, and every rule's ParentValue
                // is compared against that single value.
                string parent = callback == null ? null : callback(Convert.ToInt32(rules.Rows[0]["ParentAddress"]));
                // The list stays empty when the callback is null, returns null or matches no rule.
                valid = "";
                foreach (DataRow r in rules.Rows)
                {
                    // The match is exact string equality, and the first matching rule wins.
                    if (parent != null && r["ParentValue"].ToString() == parent) { valid = r["ChildValue"].ToString(); break; }
                }
            }
            else
            {
                DataTable values = Select(
                    "SELECT TableValue FROM TBL_121_AmpTableItemValue WHERE AmpMainID = ? AND AmpSubID = ? AND TableKanriID = ?",
                    mainId, subId, masterCode);
                // With no TBL_121 row, valid stays null and every code is offered.
                if (values.Rows.Count > 0) valid = values.Rows[0]["TableValue"].ToString();
            }

            string[] names = symbols.Split('\t');
            // Example: codes "0102" and symbols "A\tB" give rows ("01","A") and ("02","B"). A
            // trailing odd character is ignored, and a code without a symbol gets "".
            for (int i = 0; i + 2 <= codes.Length; i += 2)
            {
                string code = codes.Substring(i, 2);
                if (valid != null && !ContainsCode(valid, code)) continue;
                var row = TBL_TableEditItemList.NewRow();
                row["ItemValue"] = code;
                row["ItemSymbol"] = i / 2 < names.Length ? names[i / 2] : "";
                TBL_TableEditItemList.Rows.Add(row);
            }
        }

        /// <summary>
        /// 親パラメータ（parentAddress）が newValue になったときの、子パラメータの初期値（TBL_123）と
        /// 編集不可にする値の一覧（TBL_120）を読み込む。
        /// </summary>
        public void Load_TableValueChanded(string patternCode, string mainId, string subId, int parentAddress, string newValue,
            byte languageCode)
        {
            // Both tables are cleared first, so they hold results for this parent change only.
            TBL_123_AmpTableItemInit.Clear();
            TBL_120_RelationDisableValue.Clear();
            // The LEFT JOINs keep an init row even when no memory-map or parameter row matches.
            // MasterCode is then DBNull, and the TryParse below fails.
            DataTable inits = Select(
                "SELECT i.ChildParameterAddress, i.ChildParameterValue, p.MasterCode FROM TBL_123_AmpTableItemInit i"
                + " LEFT JOIN TBL_100_MemoryMap m ON m.AmpMainID = i.AmpMainID AND m.AmpSubID = i.AmpSubID AND m.Address = i.ChildParameterAddress"
                + " LEFT JOIN TBL_030_Parameter p ON p.PatternCode = ? AND p.AmpMainID IN ('', i.AmpMainID) AND p.ParameterCode = m.ParameterCode"
                + " WHERE i.AmpMainID = ? AND i.AmpSubID = ? AND i.ParentParameterAddress = ? AND i.ParentParameterValue = ?",
                patternCode, mainId, subId, parentAddress, newValue);
            foreach (DataRow r in inits.Rows)
            {
                string value = r["ChildParameterValue"].ToString();
                string name = "";
                string codes, symbols;
                short master;
                // When the master code cannot be parsed or TBL_022 has no row, NameString stays
                // "".
                if (short.TryParse(r["MasterCode"].ToString(), out master) && ReadTableItem(patternCode, mainId, master, out codes, out symbols))
                {
                    string[] names = symbols.Split('\t');
                    for (int i = 0; i + 2 <= codes.Length; i += 2)
                    {
                        // The display name is the symbol at the same position as the child's value
                        // code.
                        if (codes.Substring(i, 2) == value && i / 2 < names.Length) { name = names[i / 2]; break; }
                    }
                }
                var row = TBL_123_AmpTableItemInit.NewRow();
                row["ChildParameterAddress"] = Convert.ToInt32(r["ChildParameterAddress"]);
                row["ChildParameterValue"] = value;
                row["NameString"] = name;
                TBL_123_AmpTableItemInit.Rows.Add(row);
            }
            // This query filters by parent address but not by newValue, so every disabled value
            // for that parent is loaded.
            DataTable disables = Select(
                "SELECT ChildParameterAddress, DisableParameterValue FROM TBL_120_RelationDisableValue"
                + " WHERE AmpMainID = ? AND AmpSubID = ? AND ParentParameterAddress = ?",
                mainId, subId, parentAddress);
            foreach (DataRow r in disables.Rows)
            {
                TBL_120_RelationDisableValue.Rows.Add(Convert.ToInt32(r["ChildParameterAddress"]), r["DisableParameterValue"].ToString());
            }
        }

        // 2 文字ずつのコード列に code が含まれるか
        private static bool ContainsCode(string codes, string code)
        {
            // Only even offsets are compared. Example: "12" is not found in "0123", although the
            // characters appear there.
            for (int i = 0; i + 2 <= codes.Length; i += 2)
            {
                if (codes.Substring(i, 2) == code) return true;
            }
            return false;
        }

        // TBL_022 のコード列（2 文字ずつ）と記号（タブ区切り）
        private bool ReadTableItem(string patternCode, string mainId, short kanriId, out string codes, out string symbols)
        {
            // When several rows match, for example an empty and a specific AmpMainID, only the
            // first returned row is used.
            DataTable t = Select("SELECT Code, Symbol FROM TBL_022_TableItem WHERE PatternCode = ? AND AmpMainID IN ('', ?) AND KanriID = ?",
                patternCode, mainId, kanriId);
            codes = t.Rows.Count > 0 ? t.Rows[0]["Code"].ToString() : "";
            symbols = t.Rows.Count > 0 ? t.Rows[0]["Symbol"].ToString() : "";
            return t.Rows.Count > 0;
        }

        /// <summary>
        /// The result is always a table. If no table "T" is produced, an empty one is returned, so
        /// callers see zero rows.
        /// </summary>
        private static DataTable Select(string sql, params object[] values)
        {
            var ds = new DataSet();
            new SS00010.DataManager().ExecuteSelectSQL(sql, ds, "T", values);
            return ds.Tables.Contains("T") ? ds.Tables["T"] : new DataTable("T");
        }

        /// <summary>
        /// Each typed table passes its column name and type pairs to TypedTable. Overriding
        /// NewRowFromBuilder makes NewRow return the matching typed row, which the loaders then
        /// fill by column name.
        /// </summary>
        public class TBL_021_MolecDenomDataTable : TypedTable<TBL_021_MolecDenomRow>
        {
            public TBL_021_MolecDenomDataTable() : base("TBL_021_MolecDenom", "Condition", typeof(string)) { }
            public DataColumn ConditionColumn { get { return Columns["Condition"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_021_MolecDenomRow(builder); }
        }

        public class TBL_021_MolecDenomRow : TypedRow
        {
            internal TBL_021_MolecDenomRow(DataRowBuilder rb) : base(rb) { }
        }

        public class TBL_TableEditItemListDataTable : TypedTable<TBL_TableEditItemListRow>
        {
            public TBL_TableEditItemListDataTable() : base("TBL_TableEditItemList", "ItemValue", typeof(string), "ItemSymbol", typeof(string)) { }
            public DataColumn ItemValueColumn { get { return Columns["ItemValue"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_TableEditItemListRow(builder); }
        }

        public class TBL_TableEditItemListRow : TypedRow
        {
            internal TBL_TableEditItemListRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// These getters read through Get&lt;T&gt; by column name, so the names must match
            /// those given to the table's base constructor.
            /// </summary>
            public string ItemValue { get { return Get<string>("ItemValue"); } }
            public string ItemSymbol { get { return Get<string>("ItemSymbol"); } }
        }

        public class TBL_120_RelationDisableValueDataTable : TypedTable<TBL_120_RelationDisableValueRow>
        {
            public TBL_120_RelationDisableValueDataTable()
                : base("TBL_120_RelationDisableValue", "ChildParameterAddress", typeof(int), "DisableParameterValue", typeof(string)) { }
            public DataColumn ChildParameterAddressColumn { get { return Columns["ChildParameterAddress"]; } }
            public DataColumn DisableParameterValueColumn { get { return Columns["DisableParameterValue"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_120_RelationDisableValueRow(builder); }
        }

        public class TBL_120_RelationDisableValueRow : TypedRow
        {
            internal TBL_120_RelationDisableValueRow(DataRowBuilder rb) : base(rb) { }
            public int ChildParameterAddress { get { return Get<int>("ChildParameterAddress"); } }
            public string DisableParameterValue { get { return Get<string>("DisableParameterValue"); } }
        }

        public class TBL_123_AmpTableItemInitDataTable : TypedTable<TBL_123_AmpTableItemInitRow>
        {
            public TBL_123_AmpTableItemInitDataTable()
                : base("TBL_123_AmpTableItemInit", "ChildParameterAddress", typeof(int), "ChildParameterValue", typeof(string), "NameString", typeof(string)) { }
            public DataColumn ChildParameterAddressColumn { get { return Columns["ChildParameterAddress"]; } }
            public DataColumn ChildParameterValueColumn { get { return Columns["ChildParameterValue"]; } }
            public DataColumn NameStringColumn { get { return Columns["NameString"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_123_AmpTableItemInitRow(builder); }
        }

        public class TBL_123_AmpTableItemInitRow : TypedRow
        {
            internal TBL_123_AmpTableItemInitRow(DataRowBuilder rb) : base(rb) { }
            public int ChildParameterAddress { get { return Get<int>("ChildParameterAddress"); } }
            public string ChildParameterValue { get { return Get<string>("ChildParameterValue"); } }
            public string NameString { get { return Get<string>("NameString"); } }
        }
    }
}
