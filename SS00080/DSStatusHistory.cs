/*
 * Holds the status-history list as a typed table of text columns. HasStatusHistoryInfo tells from
 * an amp's address table whether any PointData_StatusHistory address exists.
 * InitTBL_StatusHistoryList resets the list to a given number of blank rows, which callers then
 * fill in.
 */
using System.Data;
using CalvaVik.SetupSystem.SS00000;

namespace CalvaVik.SetupSystem.SS00080
{
    /// <summary>
    /// ステータス履歴の一覧（アンプから読んだ履歴を表示・保存する）
    /// </summary>
    public partial class DSStatusHistory : DataSet
    {
        public DSStatusHistory()
        {
            DataSetName = "DSStatusHistory";
            Tables.Add(new TBL_StatusHistoryListDataTable());
        }

        public TBL_StatusHistoryListDataTable TBL_StatusHistoryList { get { return (TBL_StatusHistoryListDataTable)Tables["TBL_StatusHistoryList"]; } }

        /// <summary>
        /// ステータス履歴（区分 410）のアドレスを持つアンプか
        /// </summary>
        public static bool HasStatusHistoryInfo(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            foreach (DSAmpInfo.TBL_500_SetupApplicationAddressRow row in appAddrTable)
            {
                // object.Equals compares the boxed column value with the constant, so the two must
                // agree in type as well as value. The first match ends the scan.
                if (Equals(row["AppDivision"], DatabaseConstants.AppDivision.PointData_StatusHistory)) return true;
            }
            return false;
        }

        /// <summary>
        /// 一覧を履歴件数分の空行で作り直す
        /// </summary>
        public void InitTBL_StatusHistoryList(int count)
        {
            var table = TBL_StatusHistoryList;
            // BeginLoadData suspends notifications, index maintenance and constraints while the
            // rows are rebuilt, and EndLoadData restores them.
            table.BeginLoadData();
            table.Clear();
            // A count of zero or less leaves the table empty; for example, a count of 3 gives
            // three blank rows.
            for (int i = 0; i < count; i++)
            {
                // The five values fill No, DispData1, DispData2, DispData3_DEC and DispData3_HEX
                // in column order, so this line must change if a column is added or moved.
                table.Rows.Add(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            }
            table.EndLoadData();
            // Leaves the blank rows unchanged, so later edits show as modifications.
            table.AcceptChanges();
        }

        public class TBL_StatusHistoryListDataTable : TypedTable<TBL_StatusHistoryListRow>
        {
            public TBL_StatusHistoryListDataTable() : base("TBL_StatusHistoryList",
                "No", typeof(string), "DispData1", typeof(string), "DispData2", typeof(string),
                "DispData3_DEC", typeof(string), "DispData3_HEX", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_StatusHistoryListRow(builder); }
            public DataColumn NoColumn { get { return Columns["No"]; } }
            public DataColumn DispData3_DECColumn { get { return Columns["DispData3_DEC"]; } }
            public DataColumn DispData3_HEXColumn { get { return Columns["DispData3_HEX"]; } }
        }

        public class TBL_StatusHistoryListRow : TypedRow
        {
            internal TBL_StatusHistoryListRow(DataRowBuilder rb) : base(rb) { }
            public string No { get { return Get<string>("No"); } set { Set("No", value); } }
            public string DispData1 { get { return Get<string>("DispData1"); } set { Set("DispData1", value); } }
            public string DispData2 { get { return Get<string>("DispData2"); } set { Set("DispData2", value); } }
            public string DispData3_DEC { get { return Get<string>("DispData3_DEC"); } set { Set("DispData3_DEC", value); } }
            public string DispData3_HEX { get { return Get<string>("DispData3_HEX"); } set { Set("DispData3_HEX", value); } }
        }
    }
}
