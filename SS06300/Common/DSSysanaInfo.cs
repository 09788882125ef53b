/*
 * Holds two in-memory tables: the loop monitor parameters for one amplifier, loaded from the
 * database, and a list of compare files. The constructor registers both tables, and the typed
 * accessors then find them by name. Each table creates its own row class, so the lookups and typed
 * properties can read columns as typed values. Both lookups scan the rows in order and return the
 * first match, or null if none match.
 */
using System.Data;
using System.Linq;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS06300.Common
{
    /// <summary>
    /// システムアナライザ情報（拡張ループモニタのパラメータ一覧・比較ファイル一覧）
    /// </summary>
    public partial class DSSysanaInfo : DataSet
    {
        /// <summary>
        /// Both tables must be added here. The property, the Fill call and the table constructors
        /// all refer to them by the same name string.
        /// </summary>
        public DSSysanaInfo()
        {
            DataSetName = "DSSysanaInfo";
            Tables.Add(new TBL_EXTLoopMonitorInfoDataTable());
            Tables.Add(new TBL_CompareInfoDataTable());
        }

        public TBL_EXTLoopMonitorInfoDataTable TBL_EXTLoopMonitorInfo { get { return (TBL_EXTLoopMonitorInfoDataTable)Tables["TBL_EXTLoopMonitorInfo"]; } }

        /// <param name="ampId">アンプID（メインID＋サブID）</param>
        public void LoadTBL_EXTLoopMonitorInfoDataTable(string ampId)
        {
            // The database concatenates AmpMainID and AmpSubID with ||, so ampId must be the two
            // IDs joined with no separator. For example, main "A1" and sub "02" match "A102". Rows
            // come back sorted by GroupID, then by ParamID.
            TypedDataSetQuery.Fill(this, "TBL_EXTLoopMonitorInfo",
                "SELECT * FROM TBL_EXTLoopMonitorInfo WHERE AmpMainID || AmpSubID = @amp ORDER BY GroupID, ParamID",
                "@amp", ampId);
        }

        public class TBL_EXTLoopMonitorInfoDataTable : TypedTable<TBL_EXTLoopMonitorInfoRow>
        {
            /// <summary>
            /// Arguments come in name/type pairs, and the columns are created in this order.
            /// PointUnderLen can hold no value, which IsPointUnderLenNull reports.
            /// </summary>
            public TBL_EXTLoopMonitorInfoDataTable() : base("TBL_EXTLoopMonitorInfo",
                "GroupID", typeof(byte), "ParamID", typeof(byte), "Address", typeof(int), "DataLen", typeof(byte),
                "DataTypeCode", typeof(string), "PointUnderLen", typeof(byte), "MasterCode", typeof(string),
                "DisplayGroupName", typeof(string), "DisplayParamName", typeof(string), "Symbol", typeof(string),
                "Unit", typeof(string), "DispValue", typeof(string), "IsEnable", typeof(bool)) { }
            /// <summary>
            /// This override makes the table create TBL_EXTLoopMonitorInfoRow objects. The typed
            /// lambdas in SelectRow depend on it.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_EXTLoopMonitorInfoRow(builder); }
            public DataColumn GroupIDColumn { get { return Columns["GroupID"]; } }
            public DataColumn ParamIDColumn { get { return Columns["ParamID"]; } }

            /// <summary>グループID・パラメータIDの行（無ければ null）</summary>
            public TBL_EXTLoopMonitorInfoRow SelectRow(byte groupId, byte paramId)
            {
                // Linear scan over the rows. When more than one row has the same group and
                // parameter IDs, only the first in row order is returned.
                return this.FirstOrDefault(r => r.GroupID == groupId && r.ParamID == paramId);
            }
        }

        public class TBL_EXTLoopMonitorInfoRow : TypedRow
        {
            internal TBL_EXTLoopMonitorInfoRow(DataRowBuilder rb) : base(rb) { }
            public byte GroupID { get { return Get<byte>("GroupID"); } set { Set("GroupID", value); } }
            public byte ParamID { get { return Get<byte>("ParamID"); } set { Set("ParamID", value); } }
            public int Address { get { return Get<int>("Address"); } set { Set("Address", value); } }
            public byte DataLen { get { return Get<byte>("DataLen"); } set { Set("DataLen", value); } }
            public string DataTypeCode { get { return Get<string>("DataTypeCode"); } set { Set("DataTypeCode", value); } }
            public byte PointUnderLen { get { return Get<byte>("PointUnderLen"); } set { Set("PointUnderLen", value); } }
            /// <summary>
            /// The byte property cannot express a missing value, so this check tells the caller
            /// whether the column is null.
            /// </summary>
            public bool IsPointUnderLenNull() { return IsNull("PointUnderLen"); }
            public string MasterCode { get { return Get<string>("MasterCode"); } set { Set("MasterCode", value); } }
            public string DisplayGroupName { get { return Get<string>("DisplayGroupName"); } set { Set("DisplayGroupName", value); } }
            public string DisplayParamName { get { return Get<string>("DisplayParamName"); } set { Set("DisplayParamName", value); } }
            public string Symbol { get { return Get<string>("Symbol"); } set { Set("Symbol", value); } }
            public string Unit { get { return Get<string>("Unit"); } set { Set("Unit", value); } }
            public string DispValue { get { return Get<string>("DispValue"); } set { Set("DispValue", value); } }
            public bool IsEnable { get { return Get<bool>("IsEnable"); } set { Set("IsEnable", value); } }
        }

        public class TBL_CompareInfoDataTable : TypedTable<TBL_CompareInfoRow>
        {
            public TBL_CompareInfoDataTable() : base("TBL_CompareInfo",
                "Index", typeof(int), "Visible", typeof(bool), "FileName", typeof(string), "FilePath", typeof(string),
                "Date", typeof(string), "CtrlNumber", typeof(string), "Comment", typeof(string)) { }
            /// <summary>
            /// Same pattern as the loop monitor table. Without it, the cast in
            /// NewTBL_CompareInfoRow would fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_CompareInfoRow(builder); }
            public DataColumn VisibleColumn { get { return Columns["Visible"]; } }
            /// <summary>
            /// NewRow returns a detached row that has this table's schema. The row is not part of
            /// the table until it is added to Rows.
            /// </summary>
            public TBL_CompareInfoRow NewTBL_CompareInfoRow() { return (TBL_CompareInfoRow)NewRow(); }

            /// <summary>Index の行（無ければ null）</summary>
            public TBL_CompareInfoRow SelectRow(int index)
            {
                // Rows marked Deleted are skipped, so a removed entry's Index no longer matches.
                // Index is compared only; nothing here keeps it unique.
                return this.FirstOrDefault(r => r.RowState != DataRowState.Deleted && r.Index == index);
            }
        }

        public class TBL_CompareInfoRow : TypedRow
        {
            internal TBL_CompareInfoRow(DataRowBuilder rb) : base(rb) { }
            public int Index { get { return Get<int>("Index"); } set { Set("Index", value); } }
            public bool Visible { get { return Get<bool>("Visible"); } set { Set("Visible", value); } }
            public string FileName { get { return Get<string>("FileName"); } set { Set("FileName", value); } }
            public string FilePath { get { return Get<string>("FilePath"); } set { Set("FilePath", value); } }
            public string Date { get { return Get<string>("Date"); } set { Set("Date", value); } }
            public string CtrlNumber { get { return Get<string>("CtrlNumber"); } set { Set("CtrlNumber", value); } }
            public string Comment { get { return Get<string>("Comment"); } set { Set("Comment", value); } }
        }
    }
}
