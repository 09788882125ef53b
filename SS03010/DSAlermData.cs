using System.Collections.Generic;
using System.Data;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS03010
{
    /// <summary>
    /// アラーム表示用の型付き DataSet。dtAlerm は現在アラーム（HistoryFlg 現在）と履歴の行を持つ。
    /// AlermCode / StateCode を書くと、LoadNameData で読んだ名称表から表示列（AlermCodeDisplay、AlermName、StateCodeDisplay）を埋める。
    /// </summary>
    public partial class DSAlermData : DataSet
    {
        /// <summary>アラームコード → (表示記号, 名称)、アラーム状態 → 名称</summary>
        private readonly Dictionary<string, string[]> alarmNames = new Dictionary<string, string[]>();
        private readonly Dictionary<string, string[]> stateNames = new Dictionary<string, string[]>();

        public DSAlermData()
        {
            DataSetName = "DSAlermData";
            Tables.Add(new dtAlermDataTable());
        }

        public dtAlermDataTable dtAlerm { get { return (dtAlermDataTable)Tables["dtAlerm"]; } }

        /// <summary>
        /// アラームコードとアラーム状態の名称（TBL_121 の値、TBL_901 区分 1 の名称、TBL_022 の記号）を読み込み、既存行の表示列を更新する。
        /// </summary>
        public void LoadNameData(string patternCode, string mainId, string subId, short alarmCodeMasterCode, short alarmStateMasterCode)
        {
            Fill(alarmNames, mainId, subId, alarmCodeMasterCode);
            Fill(stateNames, mainId, subId, alarmStateMasterCode);
            foreach (dtAlermRow row in dtAlerm.Rows)
            {
                UpdateDisplay(row);
            }
        }

        private static void Fill(Dictionary<string, string[]> names, string mainId, string subId, short masterCode)
        {
            names.Clear();
            var ds = new DSAmpInfo();
            ds.LoadTBL_121_AmpTableItemValue(mainId, subId, masterCode);
            foreach (DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow row in ds.EXT_TBL_121_AmpTableItemValue.Rows)
            {
                names[row.TableValue.ToUpperInvariant()] = new[] {
                    row["TableSymbol"] as string, row["TableValueNameString"] as string };
            }
        }

        internal void UpdateDisplay(dtAlermRow row)
        {
            string[] name;
            string code = row["AlermCode"] as string;
            if (code != null)
            {
                alarmNames.TryGetValue(code.ToUpperInvariant(), out name);
                row["AlermCodeDisplay"] = name != null && !string.IsNullOrEmpty(name[0]) ? name[0] : code;
                row["AlermName"] = name != null && name[1] != null ? name[1] : string.Empty;
            }
            string state = row["StateCode"] as string;
            if (state != null)
            {
                stateNames.TryGetValue(state.ToUpperInvariant(), out name);
                row["StateCodeDisplay"] = name != null && name[1] != null ? name[1] : state;
            }
        }

        public class dtAlermDataTable : TypedTable<dtAlermRow>
        {
            public dtAlermDataTable() : base("dtAlerm",
                "AlermCode", typeof(string), "AlermCodeDisplay", typeof(string), "AlermSubCode", typeof(string),
                "AlermName", typeof(string), "StateCode", typeof(string), "StateCodeDisplay", typeof(string),
                "TimeSpan", typeof(string), "SortNo", typeof(int), "HistoryFlg", typeof(string))
            {
                ColumnChanged += (s, e) =>
                {
                    var ds = DataSet as DSAlermData;
                    if (ds != null && (e.Column.ColumnName == "AlermCode" || e.Column.ColumnName == "StateCode"))
                    {
                        ds.UpdateDisplay((dtAlermRow)e.Row);
                    }
                };
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtAlermRow(builder); }
            public dtAlermRow NewdtAlermRow() { return (dtAlermRow)NewRow(); }
            public DataColumn AlermCodeDisplayColumn { get { return Columns["AlermCodeDisplay"]; } }
            public DataColumn AlermSubCodeColumn { get { return Columns["AlermSubCode"]; } }
            public DataColumn AlermNameColumn { get { return Columns["AlermName"]; } }
            public DataColumn StateCodeDisplayColumn { get { return Columns["StateCodeDisplay"]; } }
            public DataColumn TimeSpanColumn { get { return Columns["TimeSpan"]; } }
            public DataColumn SortNoColumn { get { return Columns["SortNo"]; } }
            public DataColumn HistoryFlgColumn { get { return Columns["HistoryFlg"]; } }
        }

        public class dtAlermRow : TypedRow
        {
            internal dtAlermRow(DataRowBuilder rb) : base(rb) { }
            public string AlermCode { get { return Get<string>("AlermCode"); } set { Set("AlermCode", value); } }
            public string AlermCodeDisplay { get { return Get<string>("AlermCodeDisplay"); } set { Set("AlermCodeDisplay", value); } }
            public string AlermSubCode { get { return Get<string>("AlermSubCode"); } set { Set("AlermSubCode", value); } }
            public string AlermName { get { return Get<string>("AlermName"); } set { Set("AlermName", value); } }
            public string StateCode { get { return Get<string>("StateCode"); } set { Set("StateCode", value); } }
            public string StateCodeDisplay { get { return Get<string>("StateCodeDisplay"); } set { Set("StateCodeDisplay", value); } }
            public string TimeSpan { get { return Get<string>("TimeSpan"); } set { Set("TimeSpan", value); } }
            public int SortNo { get { return Get<int>("SortNo"); } set { Set("SortNo", value); } }
            public string HistoryFlg { get { return Get<string>("HistoryFlg"); } set { Set("HistoryFlg", value); } }
        }
    }
}
