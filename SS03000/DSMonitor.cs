/*
 * A typed DataSet with two tables. TBL_Parameter is an instance of DSParameter's parameter-info
 * table type, renamed. TBL_SnapShot is built here on TypedTable with a name-based row wrapper.
 * LoadMonitorInfo refills TBL_Parameter by extending DSParameter.ParameterInfoSelect with a join
 * that keeps only addresses listed for the monitor application division, and then accepts the
 * changes. Both table accessors look their tables up by name on each call, so the names passed to
 * the constructors have to stay as they are.
 */
using System.Data;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS03000
{
    /// <summary>
    /// モニタ用の型付き DataSet。
    /// TBL_Parameter はモニタ項目（区分 20）のパラメータ定義と現在値（DSParameter.TBL_ParameterInfo と同じ形）、
    /// TBL_SnapShot はスナップショットファイルから読んだ値。
    /// </summary>
    public partial class DSMonitor : DataSet
    {
        public DSMonitor()
        {
            DataSetName = "DSMonitor";
            DSParameter.TBL_ParameterInfoDataTable parameter = new DSParameter.TBL_ParameterInfoDataTable();
            // The table is renamed so that the TBL_Parameter accessor can find it by name and so
            // that LoadMonitorInfo fills this table through its TableName.
            parameter.TableName = "TBL_Parameter";
            Tables.Add(parameter);
            Tables.Add(new TBL_SnapShotDataTable());
        }

        public DSParameter.TBL_ParameterInfoDataTable TBL_Parameter { get { return (DSParameter.TBL_ParameterInfoDataTable)Tables["TBL_Parameter"]; } }
        public TBL_SnapShotDataTable TBL_SnapShot { get { return (TBL_SnapShotDataTable)Tables["TBL_SnapShot"]; } }

        /// <summary>
        /// モニタ項目（TBL_500 の区分 20 に並ぶアドレス）のパラメータ定義を TBL_Parameter に読み込む。全項目を表示にする。
        /// </summary>
        public void LoadMonitorInfo(string patternCode, string mainId, string subId, byte languageCode)
        {
            // The query uses positional "?" markers, and the joined A rows set the order of the
            // results by AppCode. Eight values are passed and only three markers are appended
            // here, so the first five values fill the markers of ParameterInfoSelect in the order
            // given; the last three are the main ID, the sub ID and the monitor app division.
            string sql = DSParameter.ParameterInfoSelect
                + " INNER JOIN TBL_500_SetupApplicationAddress AS A"
                + " ON A.AmpMainID = M.AmpMainID AND A.AmpSubID = M.AmpSubID AND A.Address = M.Address"
                + " WHERE M.AmpMainID = ? AND M.AmpSubID = ? AND A.AppDivision = ?"
                + " ORDER BY A.AppCode";
            // Empties the table so rows from an earlier call do not stay next to the new ones.
            TBL_Parameter.Clear();
            new DataManager().ExecuteSelectSQL(sql, this, TBL_Parameter.TableName, new object[] {
                patternCode, mainId, patternCode, languageCode, languageCode,
                mainId, subId, DatabaseConstants.AppDivision.MonitorParamList });
            // Marks the loaded rows as Unchanged, so only later edits show up as row changes.
            TBL_Parameter.AcceptChanges();
        }

        /// <summary>スナップショットの値</summary>
        public class TBL_SnapShotDataTable : TypedTable<TBL_SnapShotRow>
        {
            /// <summary>
            /// Column names and types are passed as alternating pairs, 17 columns in all; note that
            /// Visible is a byte and not a bool, and Address is an int.
            /// </summary>
            public TBL_SnapShotDataTable() : base("TBL_SnapShot",
                "ID", typeof(byte), "Symbol", typeof(string), "Name", typeof(string), "ValueDisplayString", typeof(string),
                "Unit", typeof(string), "Value", typeof(string), "DataType", typeof(string), "Address", typeof(int),
                "DataTypeCode", typeof(string), "LimitLower", typeof(string), "LimitUpper", typeof(string),
                "StandardValue", typeof(string), "PointUnderLen", typeof(byte), "HelpCode", typeof(short),
                "ParamLevelEnabled", typeof(bool), "ParameterLevel", typeof(string), "Visible", typeof(byte)) { }
            /// <summary>
            /// With this override, rows created by this table are TBL_SnapShotRow instances, so the
            /// table's rows can be cast to that type.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_SnapShotRow(builder); }
            public DataColumn IDColumn { get { return Columns["ID"]; } }
            public DataColumn SymbolColumn { get { return Columns["Symbol"]; } }
            public DataColumn NameColumn { get { return Columns["Name"]; } }
            public DataColumn ValueDisplayStringColumn { get { return Columns["ValueDisplayString"]; } }
            public DataColumn UnitColumn { get { return Columns["Unit"]; } }
            public DataColumn ValueColumn { get { return Columns["Value"]; } }
            public DataColumn DataTypeColumn { get { return Columns["DataType"]; } }
            public DataColumn AddressColumn { get { return Columns["Address"]; } }
            public DataColumn DataTypeCodeColumn { get { return Columns["DataTypeCode"]; } }
            public DataColumn LimitLowerColumn { get { return Columns["LimitLower"]; } }
            public DataColumn LimitUpperColumn { get { return Columns["LimitUpper"]; } }
            public DataColumn StandardValueColumn { get { return Columns["StandardValue"]; } }
            public DataColumn PointUnderLenColumn { get { return Columns["PointUnderLen"]; } }
            public DataColumn HelpCodeColumn { get { return Columns["HelpCode"]; } }
            public DataColumn ParamLevelEnabledColumn { get { return Columns["ParamLevelEnabled"]; } }
            public DataColumn ParameterLevelColumn { get { return Columns["ParameterLevel"]; } }
            public DataColumn VisibleColumn { get { return Columns["Visible"]; } }
        }

        public class TBL_SnapShotRow : TypedRow
        {
            internal TBL_SnapShotRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Typed accessors cover 10 of the 17 columns; Unit, Address, the limits,
            /// StandardValue, PointUnderLen and HelpCode are reached through the column properties
            /// or by name.
            /// </summary>
            public byte ID { get { return Get<byte>("ID"); } set { Set("ID", value); } }
            public string Symbol { get { return Get<string>("Symbol"); } set { Set("Symbol", value); } }
            public string Name { get { return Get<string>("Name"); } set { Set("Name", value); } }
            public string ValueDisplayString { get { return Get<string>("ValueDisplayString"); } set { Set("ValueDisplayString", value); } }
            public string Value { get { return Get<string>("Value"); } set { Set("Value", value); } }
            public string DataType { get { return Get<string>("DataType"); } set { Set("DataType", value); } }
            public string DataTypeCode { get { return Get<string>("DataTypeCode"); } set { Set("DataTypeCode", value); } }
            public bool ParamLevelEnabled { get { return Get<bool>("ParamLevelEnabled"); } set { Set("ParamLevelEnabled", value); } }
            public string ParameterLevel { get { return Get<string>("ParameterLevel"); } set { Set("ParameterLevel", value); } }
            public byte Visible { get { return Get<byte>("Visible"); } set { Set("Visible", value); } }
        }
    }
}
