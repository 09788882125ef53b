/*
 * Holds the life-expectancy monitor items of one amp as a typed table. Load fills it with one row
 * per address in the LifeExpectancy division. Each row is joined to its parameter details through
 * DSAmpInfo.ParameterJoin and to any parent-disable relation in TBL_120, and every row is then
 * marked visible with an empty value text. HasEnableMonitorParam is a separate static check that
 * runs its own query and needs no loaded instance.
 */
using System.Data;
using CalvaVik.SetupSystem.SS00000;

namespace CalvaVik.SetupSystem.SS00080
{
    /// <summary>
    /// 寿命予測の表示項目（区分 146 のモニタパラメータ）
    /// </summary>
    public partial class DSLifeExpectancy : DataSet
    {
        public DSLifeExpectancy()
        {
            DataSetName = "DSLifeExpectancy";
            Tables.Add(new TBL_LifeExpectancyViewItemDataTable());
        }

        /// <summary>
        /// Casts the table added in the constructor; the name must match the one passed to the
        /// table's base constructor.
        /// </summary>
        public TBL_LifeExpectancyViewItemDataTable TBL_LifeExpectancyViewItem { get { return (TBL_LifeExpectancyViewItemDataTable)Tables["TBL_LifeExpectancyViewItem"]; } }

        /// <summary>
        /// 表示項目を読み込む。親パラメータ（TBL_120）の値が無効値なら項目は非表示にする。
        /// </summary>
        public void Load(string patternCode, string ampMainId, string ampSubId, byte languageCode)
        {
            // The SELECT aliases match the typed column names, so the results land in those
            // columns. ValueText and Visible are not selected and stay DBNull until the loop
            // below. Because of the LEFT JOIN, ParentParameterAddress and
            // ParentDisableParameterValue are DBNull for items with no TBL_120 relation. The
            // parameter values come from DSAmpInfo.ParameterJoinValues, which also receives @app
            // and the division.
            TypedDataSetQuery.Fill(this, "TBL_LifeExpectancyViewItem",
                "SELECT S.Address AS ParameterAddress, N.NameString AS ParameterName, P.DataLen, P.DataTypeCode," +
                " P.HelpCode, P.PointUnderLen, P.Symbol, P.Unit, R.ParentParameterAddress," +
                " R.DisableParameterValue AS ParentDisableParameterValue" +
                " FROM TBL_500_SetupApplicationAddress S" + DSAmpInfo.ParameterJoin +
                " LEFT JOIN TBL_120_RelationDisableValue R" +
                "  ON R.AmpMainID = S.AmpMainID AND R.AmpSubID = S.AmpSubID AND R.ChildParameterAddress = S.Address" +
                " WHERE S.AmpMainID = @main AND S.AmpSubID = @sub AND S.AppDivision = @app ORDER BY S.AppCode",
                DSAmpInfo.ParameterJoinValues(patternCode, ampMainId, ampSubId, languageCode,
                    "@app", DatabaseConstants.AppDivision.LifeExpectancy));
            // Without this step, reading Visible or ValueText through the typed accessors would
            // throw StrongTypingException, because Fill leaves them DBNull.
            foreach (TBL_LifeExpectancyViewItemRow row in TBL_LifeExpectancyViewItem)
            {
                row.Visible = true;
                row.ValueText = string.Empty;
            }
            // Commits the assignments so the rows start out unchanged rather than modified.
            TBL_LifeExpectancyViewItem.AcceptChanges();
        }

        /// <summary>
        /// 寿命予測のモニタパラメータ（区分 146）を持つアンプか
        /// </summary>
        public static bool HasEnableMonitorParam(string ampMainId, string ampSubId)
        {
            // An untyped DataSet is enough here because only the row count is used.
            var ds = new DataSet();
            // Fill clears ds.Tables[tableName] before loading, so the table has to be added first.
            ds.Tables.Add("TBL_500_SetupApplicationAddress");
            TypedDataSetQuery.Fill(ds, "TBL_500_SetupApplicationAddress",
                "SELECT Address FROM TBL_500_SetupApplicationAddress" +
                " WHERE AmpMainID = @main AND AmpSubID = @sub AND AppDivision = @app AND Address IS NOT NULL",
                "@main", ampMainId, "@sub", ampSubId, "@app", DatabaseConstants.AppDivision.LifeExpectancy);
            // True when at least one row in the division has a non-null address.
            return ds.Tables[0].Rows.Count > 0;
        }

        public class TBL_LifeExpectancyViewItemDataTable : TypedTable<TBL_LifeExpectancyViewItemRow>
        {
            /// <summary>
            /// Columns are given as name and type pairs, and their order is the column order of the
            /// table.
            /// </summary>
            public TBL_LifeExpectancyViewItemDataTable() : base("TBL_LifeExpectancyViewItem",
                "ParameterAddress", typeof(int), "ParameterName", typeof(string), "DataLen", typeof(byte),
                "DataTypeCode", typeof(string), "HelpCode", typeof(string), "PointUnderLen", typeof(byte),
                "Symbol", typeof(string), "Unit", typeof(string), "ParentParameterAddress", typeof(int),
                "ParentDisableParameterValue", typeof(string), "ValueText", typeof(string), "Visible", typeof(bool)) { }
            /// <summary>
            /// Makes DataTable create TBL_LifeExpectancyViewItemRow instances, so the rows can be
            /// cast in the foreach of Load.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_LifeExpectancyViewItemRow(builder); }
        }

        public class TBL_LifeExpectancyViewItemRow : TypedRow
        {
            internal TBL_LifeExpectancyViewItemRow(DataRowBuilder rb) : base(rb) { }
            public int ParameterAddress { get { return Get<int>("ParameterAddress"); } set { Set("ParameterAddress", value); } }
            public string ParameterName { get { return Get<string>("ParameterName"); } set { Set("ParameterName", value); } }
            public byte DataLen { get { return Get<byte>("DataLen"); } set { Set("DataLen", value); } }
            public string DataTypeCode { get { return Get<string>("DataTypeCode"); } set { Set("DataTypeCode", value); } }
            public string HelpCode { get { return Get<string>("HelpCode"); } set { Set("HelpCode", value); } }
            /// <summary>
            /// PointUnderLen can be DBNull after the join; check IsPointUnderLenNull before reading
            /// it.
            /// </summary>
            public byte PointUnderLen { get { return Get<byte>("PointUnderLen"); } set { Set("PointUnderLen", value); } }
            public string Symbol { get { return Get<string>("Symbol"); } set { Set("Symbol", value); } }
            public string Unit { get { return Get<string>("Unit"); } set { Set("Unit", value); } }
            /// <summary>
            /// Throws StrongTypingException when the item has no parent relation; check
            /// IsParentParameterAddressNull first.
            /// </summary>
            public int ParentParameterAddress { get { return Get<int>("ParentParameterAddress"); } set { Set("ParentParameterAddress", value); } }
            public string ParentDisableParameterValue { get { return Get<string>("ParentDisableParameterValue"); } set { Set("ParentDisableParameterValue", value); } }
            public string ValueText { get { return Get<string>("ValueText"); } set { Set("ValueText", value); } }
            public bool Visible { get { return Get<bool>("Visible"); } set { Set("Visible", value); } }
            public bool IsParentParameterAddressNull() { return IsNull("ParentParameterAddress"); }
            public bool IsPointUnderLenNull() { return IsNull("PointUnderLen"); }
        }
    }
}
