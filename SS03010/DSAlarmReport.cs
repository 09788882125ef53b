using System.Data;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS03010
{
    /// <summary>
    /// アラーム履歴帳票（RptAlermHistory / RptAlermHistorySubCode）のデータソース。行は画面の表示内容から作る。
    /// </summary>
    public partial class DSAlarmReport : DataSet
    {
        public DSAlarmReport()
        {
            DataSetName = "DSAlarmReport";
            Tables.Add(new ReportInfoTableDataTable());
            Tables.Add(new AlarmCurrentDataTableDataTable());
            Tables.Add(new ParameterSnapshotTableDataTable());
            Tables.Add(new AlarmHistDataTableDataTable());
        }

        public ReportInfoTableDataTable ReportInfoTable { get { return (ReportInfoTableDataTable)Tables["ReportInfoTable"]; } }
        public AlarmCurrentDataTableDataTable AlarmCurrentDataTable { get { return (AlarmCurrentDataTableDataTable)Tables["AlarmCurrentDataTable"]; } }
        public ParameterSnapshotTableDataTable ParameterSnapshotTable { get { return (ParameterSnapshotTableDataTable)Tables["ParameterSnapshotTable"]; } }
        public AlarmHistDataTableDataTable AlarmHistDataTable { get { return (AlarmHistDataTableDataTable)Tables["AlarmHistDataTable"]; } }

        public class ReportInfoTableDataTable : TypedTable<ReportInfoTableRow>
        {
            public ReportInfoTableDataTable() : base("ReportInfoTable", "MotorType", typeof(string), "AmpType", typeof(string),
                "FileName", typeof(string), "FileDate", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ReportInfoTableRow(builder); }
            public ReportInfoTableRow NewReportInfoTableRow() { return (ReportInfoTableRow)NewRow(); }
        }

        public class ReportInfoTableRow : TypedRow
        {
            internal ReportInfoTableRow(DataRowBuilder rb) : base(rb) { }
            public string MotorType { get { return Get<string>("MotorType"); } set { Set("MotorType", value); } }
            public string AmpType { get { return Get<string>("AmpType"); } set { Set("AmpType", value); } }
            public string FileName { get { return Get<string>("FileName"); } set { Set("FileName", value); } }
            public string FileDate { get { return Get<string>("FileDate"); } set { Set("FileDate", value); } }
        }

        public class AlarmCurrentDataTableDataTable : TypedTable<AlarmCurrentDataTableRow>
        {
            public AlarmCurrentDataTableDataTable() : base("AlarmCurrentDataTable", "Caption", typeof(string), "Code", typeof(string),
                "SubCode", typeof(string), "Name", typeof(string), "State", typeof(string), "OccurTime", typeof(string),
                "PassageTime", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AlarmCurrentDataTableRow(builder); }
            public AlarmCurrentDataTableRow NewAlarmCurrentDataTableRow() { return (AlarmCurrentDataTableRow)NewRow(); }
        }

        public class AlarmCurrentDataTableRow : TypedRow
        {
            internal AlarmCurrentDataTableRow(DataRowBuilder rb) : base(rb) { }
            public string Caption { get { return Get<string>("Caption"); } set { Set("Caption", value); } }
            public string Code { get { return Get<string>("Code"); } set { Set("Code", value); } }
            public string SubCode { get { return Get<string>("SubCode"); } set { Set("SubCode", value); } }
            public string Name { get { return Get<string>("Name"); } set { Set("Name", value); } }
            public string State { get { return Get<string>("State"); } set { Set("State", value); } }
            public string OccurTime { get { return Get<string>("OccurTime"); } set { Set("OccurTime", value); } }
            public string PassageTime { get { return Get<string>("PassageTime"); } set { Set("PassageTime", value); } }
        }

        public class ParameterSnapshotTableDataTable : TypedTable<ParameterSnapshotTableRow>
        {
            public ParameterSnapshotTableDataTable() : base("ParameterSnapshotTable", "ID", typeof(string), "Symbol", typeof(string),
                "Name", typeof(string), "Value", typeof(string), "Unit", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ParameterSnapshotTableRow(builder); }
            public ParameterSnapshotTableRow NewParameterSnapshotTableRow() { return (ParameterSnapshotTableRow)NewRow(); }
        }

        public class ParameterSnapshotTableRow : TypedRow
        {
            internal ParameterSnapshotTableRow(DataRowBuilder rb) : base(rb) { }
            public string ID { get { return Get<string>("ID"); } set { Set("ID", value); } }
            public string Symbol { get { return Get<string>("Symbol"); } set { Set("Symbol", value); } }
            public string Name { get { return Get<string>("Name"); } set { Set("Name", value); } }
            public string Value { get { return Get<string>("Value"); } set { Set("Value", value); } }
            public string Unit { get { return Get<string>("Unit"); } set { Set("Unit", value); } }
        }

        public class AlarmHistDataTableDataTable : TypedTable<AlarmHistDataTableRow>
        {
            public AlarmHistDataTableDataTable() : base("AlarmHistDataTable", "Caption", typeof(string), "Code", typeof(string),
                "SubCode", typeof(string), "Name", typeof(string), "State", typeof(string), "OccurTime", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AlarmHistDataTableRow(builder); }
            public AlarmHistDataTableRow NewAlarmHistDataTableRow() { return (AlarmHistDataTableRow)NewRow(); }
        }

        public class AlarmHistDataTableRow : TypedRow
        {
            internal AlarmHistDataTableRow(DataRowBuilder rb) : base(rb) { }
            public string Caption { get { return Get<string>("Caption"); } set { Set("Caption", value); } }
            public string Code { get { return Get<string>("Code"); } set { Set("Code", value); } }
            public string SubCode { get { return Get<string>("SubCode"); } set { Set("SubCode", value); } }
            public string Name { get { return Get<string>("Name"); } set { Set("Name", value); } }
            public string State { get { return Get<string>("State"); } set { Set("State", value); } }
            public string OccurTime { get { return Get<string>("OccurTime"); } set { Set("OccurTime", value); } }
        }
    }
}
