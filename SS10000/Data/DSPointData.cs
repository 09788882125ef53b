/*
 * Holds three in-memory tables for point data: move-mode assignment parameter definitions with
 * their names, setting names for text output, and per-point values. LoadTBL_MoveModeAssign fills
 * the first two tables from the database, and both queries use one parameter set built by
 * DSAmpInfo.ParameterJoinValues. InitTBL_PointDataValue resets the value table to a given number
 * of blank, numbered rows. Each table class passes its column names and types to TypedTable and
 * creates its own row class through NewRowFromBuilder, which is why rows from NewRow can be cast
 * to the typed row classes. Columns are read and written by name, so renaming a column means
 * changing the table constructor, the row accessors and any SQL alias together.
 */
using System.Data;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS10000.Data
{
    /// <summary>
    /// ポイントデータ（移動モード割付パラメータ、テキスト出力用の設定名、ポイントデータ値）
    /// </summary>
    public class DSPointData : DataSet
    {
        /// <summary>ポイントデータの区分（PointDataManager と同じ）</summary>
        private const string DBAppDivPointData = "401";

        /// <summary>
        /// Tables must be added here because the typed accessors below look them up by name; the
        /// names given to each table's base constructor must match those accessors and the table
        /// names used in the Fill calls.
        /// </summary>
        public DSPointData()
        {
            DataSetName = "DSPointData";
            Tables.Add(new TBL_MoveModeAssignDataTable());
            Tables.Add(new TBL_ParamNameForOutputTextFileDataTable());
            Tables.Add(new TBL_PointDataValueDataTable());
        }

        /// <summary>
        /// Each accessor fetches its table by name and casts it; a table that was never added would
        /// come back as null rather than throwing here.
        /// </summary>
        public TBL_MoveModeAssignDataTable TBL_MoveModeAssign { get { return (TBL_MoveModeAssignDataTable)Tables["TBL_MoveModeAssign"]; } }
        public TBL_ParamNameForOutputTextFileDataTable TBL_ParamNameForOutputTextFile { get { return (TBL_ParamNameForOutputTextFileDataTable)Tables["TBL_ParamNameForOutputTextFile"]; } }
        public TBL_PointDataValueDataTable TBL_PointDataValue { get { return (TBL_PointDataValueDataTable)Tables["TBL_PointDataValue"]; } }

        /// <summary>
        /// 移動モード割付パラメータ（TBL_030 の定義と TBL_901 の名称）と、
        /// テキスト出力用の設定名（ポイントデータ区分の TBL_500 の名称）を読み込む
        /// </summary>
        public void LoadTBL_MoveModeAssign(string patternCode, string ampMainId, string ampSubId, byte languageCode)
        {
            // One parameter set serves both queries; only @appdiv is added here, so @div, @lang,
            // @pattern, @main and @sub in the SQL must all be supplied by ParameterJoinValues.
            var values = DSAmpInfo.ParameterJoinValues(patternCode, ampMainId, ampSubId, languageCode, "@appdiv", DBAppDivPointData);
            // Parameters whose AmpMainID is empty match any amplifier, so common and
            // amplifier-specific definitions load together in ParameterCode order; the LEFT JOIN
            // keeps a parameter that has no name in the requested language, leaving ParameterName
            // null.
            TypedDataSetQuery.Fill(this, "TBL_MoveModeAssign",
                "SELECT P.ParameterCode, P.DataLen, P.DataTypeCode, P.Unit, P.MasterCode, N.NameString AS ParameterName" +
                " FROM TBL_030_Parameter P" +
                " LEFT JOIN TBL_901_DataName N ON N.Division = @div AND N.PatternCode = P.PatternCode AND N.AmpMainID = P.AmpMainID" +
                "  AND N.KanriID = P.ParameterCode AND N.LanguageCode = @lang" +
                " WHERE P.PatternCode = @pattern AND P.AmpMainID IN ('', @main) ORDER BY P.ParameterCode",
                values);
            // AppCode is cast to INT to fit the int AppCode column of the target table; only
            // addresses of the point-data division for this exact main and sub ID are taken.
            TypedDataSetQuery.Fill(this, "TBL_ParamNameForOutputTextFile",
                "SELECT CAST(S.AppCode AS INT) AS AppCode, N.NameString AS ParameterName" +
                " FROM TBL_500_SetupApplicationAddress S" + DSAmpInfo.ParameterJoin +
                " WHERE S.AmpMainID = @main AND S.AmpSubID = @sub AND S.AppDivision = @appdiv ORDER BY S.AppCode",
                values);
        }

        /// <summary>
        /// ポイントデータ値を点番 0 から count 点分の空行にする
        /// </summary>
        public void InitTBL_PointDataValue(int count)
        {
            // Clear drops every existing row, so any values held before are lost; a count of zero
            // or less leaves the table empty.
            TBL_PointDataValue.Clear();
            for (int i = 0; i < count; i++)
            {
                // The cast works because the table overrides NewRowFromBuilder; only No is set,
                // e.g. count 3 gives rows numbered 0, 1 and 2 with every value column unset.
                var row = (TBL_PointDataValueRow)TBL_PointDataValue.NewRow();
                row.No = i;
                TBL_PointDataValue.Rows.Add(row);
            }
            // AcceptChanges marks the new rows Unchanged, so they are not counted as edits until a
            // value is actually written.
            TBL_PointDataValue.AcceptChanges();
        }

        #region TBL_MoveModeAssign
        public class TBL_MoveModeAssignDataTable : TypedTable<TBL_MoveModeAssignRow>
        {
            public TBL_MoveModeAssignDataTable() : base("TBL_MoveModeAssign",
                "ParameterCode", typeof(int), "DataLen", typeof(string), "DataTypeCode", typeof(string),
                "Unit", typeof(string), "MasterCode", typeof(string), "ParameterName", typeof(string)) { }
            /// <summary>
            /// This override makes every NewRow of this table produce a TBL_MoveModeAssignRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_MoveModeAssignRow(builder); }
            public DataColumn ParameterCodeColumn { get { return Columns["ParameterCode"]; } }
        }

        /// <summary>
        /// Read-only row view; ParameterCode has no property here and is reached through the
        /// table's ParameterCodeColumn.
        /// </summary>
        public class TBL_MoveModeAssignRow : TypedRow
        {
            internal TBL_MoveModeAssignRow(DataRowBuilder rb) : base(rb) { }
            public string DataLen { get { return Get<string>("DataLen"); } }
            public string DataTypeCode { get { return Get<string>("DataTypeCode"); } }
            public string Unit { get { return Get<string>("Unit"); } }
            public string MasterCode { get { return Get<string>("MasterCode"); } }
            public string ParameterName { get { return Get<string>("ParameterName"); } }
        }
        #endregion

        #region TBL_ParamNameForOutputTextFile
        public class TBL_ParamNameForOutputTextFileDataTable : TypedTable<TBL_ParamNameForOutputTextFileRow>
        {
            public TBL_ParamNameForOutputTextFileDataTable() : base("TBL_ParamNameForOutputTextFile",
                "AppCode", typeof(int), "ParameterName", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_ParamNameForOutputTextFileRow(builder); }
        }

        /// <summary>
        /// Adds no typed properties, so AppCode and ParameterName are read by column name.
        /// </summary>
        public class TBL_ParamNameForOutputTextFileRow : TypedRow
        {
            internal TBL_ParamNameForOutputTextFileRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion

        #region TBL_PointDataValue
        /// <summary>
        /// ポイントデータ値（各値は 16 進表記の文字列）。AssignModeMove* は移動モードのビット割付の値。
        /// </summary>
        public class TBL_PointDataValueDataTable : TypedTable<TBL_PointDataValueRow>
        {
            /// <summary>
            /// No is the only int column and is the point number; every other column is a string,
            /// and the AssignModeMove* columns have no row properties, so they are reached by
            /// column name.
            /// </summary>
            public TBL_PointDataValueDataTable() : base("TBL_PointDataValue",
                "No", typeof(int), "Speed", typeof(string), "Position", typeof(string), "MoveMode", typeof(string),
                "AssignModeMoveb15_14", typeof(string), "AssignModeMoveb13_12", typeof(string),
                "AssignModeMoveb11", typeof(string), "AssignModeMoveb10", typeof(string),
                "AssignModeMoveb9", typeof(string), "AssignModeMoveb8", typeof(string),
                "AssignModeMoveb7_4", typeof(string), "AssignModeMoveb3_0", typeof(string),
                "Option0", typeof(string), "Option1", typeof(string), "Option2", typeof(string),
                "Option3", typeof(string), "Option4", typeof(string), "Option5", typeof(string),
                "Option6", typeof(string), "Option7", typeof(string), "Option8", typeof(string),
                "Option9", typeof(string), "Option10", typeof(string), "Option11", typeof(string),
                "Option12", typeof(string)) { }
            /// <summary>
            /// Makes NewRow return a TBL_PointDataValueRow, which InitTBL_PointDataValue relies on
            /// for its cast.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_PointDataValueRow(builder); }
        }

        public class TBL_PointDataValueRow : TypedRow
        {
            internal TBL_PointDataValueRow(DataRowBuilder rb) : base(rb) { }
            public int No { get { return Get<int>("No"); } set { Set("No", value); } }
            public string Speed { get { return Get<string>("Speed"); } set { Set("Speed", value); } }
            public string Position { get { return Get<string>("Position"); } set { Set("Position", value); } }
            public string MoveMode { get { return Get<string>("MoveMode"); } set { Set("MoveMode", value); } }
            public string Option0 { get { return Get<string>("Option0"); } set { Set("Option0", value); } }
            public string Option1 { get { return Get<string>("Option1"); } set { Set("Option1", value); } }
            public string Option2 { get { return Get<string>("Option2"); } set { Set("Option2", value); } }
            public string Option3 { get { return Get<string>("Option3"); } set { Set("Option3", value); } }
            public string Option4 { get { return Get<string>("Option4"); } set { Set("Option4", value); } }
            public string Option5 { get { return Get<string>("Option5"); } set { Set("Option5", value); } }
            public string Option6 { get { return Get<string>("Option6"); } set { Set("Option6", value); } }
            public string Option7 { get { return Get<string>("Option7"); } set { Set("Option7", value); } }
            public string Option8 { get { return Get<string>("Option8"); } set { Set("Option8", value); } }
            public string Option9 { get { return Get<string>("Option9"); } set { Set("Option9", value); } }
            public string Option10 { get { return Get<string>("Option10"); } set { Set("Option10", value); } }
            public string Option11 { get { return Get<string>("Option11"); } set { Set("Option11", value); } }
            public string Option12 { get { return Get<string>("Option12"); } set { Set("Option12", value); } }
        }
        #endregion
    }
}
