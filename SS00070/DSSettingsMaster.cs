/*
 * Defines four data sets, each adding one table in its constructor, with that table's columns
 * given to the base constructor as name and type pairs. Each Load method passes the table name and
 * a SELECT statement, plus an optional parameter name and value, to TypedDataSetQuery.Fill. Each
 * table overrides NewRowFromBuilder so that rows created for it are its own row class. The
 * accessor properties find tables and columns by name, which ties the strings in the constructors,
 * the properties and the queries together.
 */
using System.Data;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS00070
{
    /// <summary>
    /// 言語（LCID → データベースの言語コード）
    /// </summary>
    public partial class DS001Language : DataSet
    {
        public DS001Language()
        {
            DataSetName = "DS001Language";
            // The table must be added here, because the property below finds it only by name.
            Tables.Add(new TBL_001_LanguageDataTable());
        }

        /// <summary>
        /// Looks the table up by name and casts it; a missing name gives null, and a table of
        /// another type under this name makes the cast throw.
        /// </summary>
        public TBL_001_LanguageDataTable TBL_001_Language { get { return (TBL_001_LanguageDataTable)Tables["TBL_001_Language"]; } }

        public void LoadTBL_001Language(int lcid)
        {
            // The LCID is bound as the @lcid parameter rather than written into the SQL text; rows
            // whose LanguageLocale differs are not selected.
            TypedDataSetQuery.Fill(this, "TBL_001_Language",
                "SELECT * FROM TBL_001_Language WHERE LanguageLocale = @lcid", "@lcid", lcid);
        }

        public class TBL_001_LanguageDataTable : TypedTable<TBL_001_LanguageRow>
        {
            /// <summary>
            /// LanguageCode is declared as byte and LanguageLocale as int, the same type as the
            /// lcid compared in the query.
            /// </summary>
            public TBL_001_LanguageDataTable() : base("TBL_001_Language",
                "LanguageCode", typeof(byte), "LanguageLocale", typeof(int)) { }
            /// <summary>
            /// DataTable calls this when it creates rows, so rows made for this table are
            /// TBL_001_LanguageRow instances.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_001_LanguageRow(builder); }
            /// <summary>
            /// Returns null if no column has this name, because the collection indexer does not
            /// throw for unknown names.
            /// </summary>
            public DataColumn LanguageCodeColumn { get { return Columns["LanguageCode"]; } }
        }

        public class TBL_001_LanguageRow : TypedRow
        {
            /// <summary>
            /// The internal constructor keeps code outside this assembly from creating rows
            /// directly; the table creates them through NewRowFromBuilder.
            /// </summary>
            internal TBL_001_LanguageRow(DataRowBuilder rb) : base(rb) { }
        }
    }

    /// <summary>
    /// 操作レベル（ログイン権限）
    /// </summary>
    public partial class DS000OperationLevel : DataSet
    {
        public DS000OperationLevel()
        {
            DataSetName = "DS000OperationLevel";
            Tables.Add(new TBL_000_OperationLevelDataTable());
        }

        /// <summary>
        /// Same name-based lookup as the language set; it gives null if TBL_000_OperationLevel was
        /// not added.
        /// </summary>
        public TBL_000_OperationLevelDataTable TBL_000_OperationLevel { get { return (TBL_000_OperationLevelDataTable)Tables["TBL_000_OperationLevel"]; } }

        public void LoadTBL_000_OperationLevel()
        {
            // Rows are requested in DisplayNo order, and no parameter is passed.
            TypedDataSetQuery.Fill(this, "TBL_000_OperationLevel", "SELECT * FROM TBL_000_OperationLevel ORDER BY DisplayNo");
        }

        public class TBL_000_OperationLevelDataTable : TypedTable<TBL_000_OperationLevelRow>
        {
            /// <summary>
            /// Eight columns as name and type pairs; each property below looks up one of these
            /// names, including Defualt, so renaming only one side makes that property return null.
            /// </summary>
            public TBL_000_OperationLevelDataTable() : base("TBL_000_OperationLevel",
                "OperationCode", typeof(string), "OperationName", typeof(string), "Authority", typeof(byte),
                "DisplayNo", typeof(byte), "Engineer", typeof(byte), "Maintenance", typeof(byte),
                "ParameterBit", typeof(string), "Defualt", typeof(byte)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_000_OperationLevelRow(builder); }
            public DataColumn OperationCodeColumn { get { return Columns["OperationCode"]; } }
            public DataColumn OperationNameColumn { get { return Columns["OperationName"]; } }
            public DataColumn AuthorityColumn { get { return Columns["Authority"]; } }
            public DataColumn DisplayNoColumn { get { return Columns["DisplayNo"]; } }
            public DataColumn EngineerColumn { get { return Columns["Engineer"]; } }
            public DataColumn MaintenanceColumn { get { return Columns["Maintenance"]; } }
            public DataColumn ParameterBitColumn { get { return Columns["ParameterBit"]; } }
            public DataColumn DefualtColumn { get { return Columns["Defualt"]; } }
        }

        public class TBL_000_OperationLevelRow : TypedRow
        {
            internal TBL_000_OperationLevelRow(DataRowBuilder rb) : base(rb) { }
        }
    }

    /// <summary>
    /// パラメータクラス
    /// </summary>
    public partial class DS000ParameterClass : DataSet
    {
        public DS000ParameterClass()
        {
            DataSetName = "DS000ParameterClass";
            Tables.Add(new TBL_000_ParameterClassDataTable());
        }

        public TBL_000_ParameterClassDataTable TBL_000_ParameterClass { get { return (TBL_000_ParameterClassDataTable)Tables["TBL_000_ParameterClass"]; } }

        public void LoadTBL_000_ParameterClass()
        {
            // Rows are requested in No order, and no parameter is passed.
            TypedDataSetQuery.Fill(this, "TBL_000_ParameterClass", "SELECT * FROM TBL_000_ParameterClass ORDER BY No");
        }

        public class TBL_000_ParameterClassDataTable : TypedTable<TBL_000_ParameterClassRow>
        {
            /// <summary>
            /// Eleven columns; only ParameterClassCode and ParameterClassName are strings, and the
            /// other nine are byte.
            /// </summary>
            public TBL_000_ParameterClassDataTable() : base("TBL_000_ParameterClass",
                "No", typeof(byte), "ParameterClassCode", typeof(string), "ParameterClassName", typeof(string),
                "GeneralParameter", typeof(byte), "SystemParameter", typeof(byte), "MotorParameter", typeof(byte),
                "DirectMode1", typeof(byte), "DirectMode2", typeof(byte), "DirectMode3", typeof(byte),
                "MaintenanceFlag", typeof(byte), "ParamCompare", typeof(byte)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_000_ParameterClassRow(builder); }
            public DataColumn NoColumn { get { return Columns["No"]; } }
            public DataColumn ParameterClassCodeColumn { get { return Columns["ParameterClassCode"]; } }
            public DataColumn ParameterClassNameColumn { get { return Columns["ParameterClassName"]; } }
            public DataColumn GeneralParameterColumn { get { return Columns["GeneralParameter"]; } }
            public DataColumn SystemParameterColumn { get { return Columns["SystemParameter"]; } }
            public DataColumn MotorParameterColumn { get { return Columns["MotorParameter"]; } }
            public DataColumn DirectMode1Column { get { return Columns["DirectMode1"]; } }
            public DataColumn DirectMode2Column { get { return Columns["DirectMode2"]; } }
            public DataColumn DirectMode3Column { get { return Columns["DirectMode3"]; } }
            public DataColumn MaintenanceFlagColumn { get { return Columns["MaintenanceFlag"]; } }
            public DataColumn ParamCompareColumn { get { return Columns["ParamCompare"]; } }
        }

        public class TBL_000_ParameterClassRow : TypedRow
        {
            internal TBL_000_ParameterClassRow(DataRowBuilder rb) : base(rb) { }
        }
    }

    /// <summary>
    /// データベースのバージョン
    /// </summary>
    public partial class DS800Version : DataSet
    {
        public DS800Version()
        {
            DataSetName = "DS800Version";
            Tables.Add(new TBL_800_VersionDataTable());
        }

        public TBL_800_VersionDataTable TBL_800_Version { get { return (TBL_800_VersionDataTable)Tables["TBL_800_Version"]; } }

        public void LoadTBL_800_Version()
        {
            // There is no WHERE or ORDER BY, so every row is selected in whatever order the
            // database returns.
            TypedDataSetQuery.Fill(this, "TBL_800_Version", "SELECT * FROM TBL_800_Version");
        }

        public class TBL_800_VersionDataTable : TypedTable<TBL_800_VersionRow>
        {
            public TBL_800_VersionDataTable() : base("TBL_800_Version",
                "Version", typeof(short), "Revision", typeof(short)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_800_VersionRow(builder); }
            public DataColumn VersionColumn { get { return Columns["Version"]; } }
            public DataColumn RevisionColumn { get { return Columns["Revision"]; } }
        }

        public class TBL_800_VersionRow : TypedRow
        {
            internal TBL_800_VersionRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}
