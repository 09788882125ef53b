/*
 * Loads name strings from TBL_901_DataName into a one-table typed DataSet. The load methods build
 * a parameterized query and hand it to TypedDataSetQuery.Fill. Callers read each result through
 * the typed NameString property. The four-argument overload passes a null sub ID, which turns the
 * SubID filter off.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CalvaVik.SetupSystem.SS00080
{
    /// <summary>
    /// 名称マスタ（区分 1 テーブル名称・2 ヘルプ・3 パラメータ名称・4 グループ名称）
    /// </summary>
    public partial class DS901DataName : DataSet
    {
        public DS901DataName()
        {
            DataSetName = "DS901DataName";
            Tables.Add(new TBL_901_DataNameDataTable());
        }

        public TBL_901_DataNameDataTable TBL_901_DataName { get { return (TBL_901_DataNameDataTable)Tables["TBL_901_DataName"]; } }

        /// <param name="kanriId">管理ID。カンマ区切りで複数を指定できる</param>
        public void LoadTBL_901_DataName(byte division, string patternCode, string ampMainId, string kanriId, byte languageCode)
        {
            LoadTBL_901_DataName(division, patternCode, ampMainId, kanriId, null, languageCode);
        }

        /// <param name="subId">サブID（null なら全て）</param>
        public void LoadTBL_901_DataName(byte division, string patternCode, string ampMainId, string kanriId, string subId, byte languageCode)
        {
            // Parameters travel as alternating name/value pairs. The @k0, @k1, ... pairs for the
            // IDs are appended after the fixed five.
            var values = new List<object> {
                "@div", division, "@pattern", patternCode, "@main", ampMainId, "@sub", subId, "@lang", languageCode };
            // Each comma-separated ID is trimmed and parsed with int.Parse. For example, "5, 12"
            // gives @k0 = 5 and @k1 = 12, and the clause becomes KanriID IN (@k0, @k1). An empty
            // or non-numeric entry throws FormatException, and a null kanriId throws before any
            // query runs.
            string[] ids = kanriId.Split(',').Select(id => id.Trim()).ToArray();
            for (int i = 0; i < ids.Length; i++)
            {
                values.Add("@k" + i);
                values.Add(int.Parse(ids[i]));
            }
            // AmpMainID IN ('', @main) also takes rows whose AmpMainID is empty. When @sub is
            // null, every SubID matches.
            TypedDataSetQuery.Fill(this, "TBL_901_DataName",
                "SELECT * FROM TBL_901_DataName WHERE Division = @div AND PatternCode = @pattern" +
                " AND AmpMainID IN ('', @main) AND KanriID IN (" +
                string.Join(", ", Enumerable.Range(0, ids.Length).Select(i => "@k" + i)) + ")" +
                " AND (@sub IS NULL OR SubID = @sub) AND LanguageCode = @lang ORDER BY KanriID, SubID",
                values.ToArray());
        }

        public class TBL_901_DataNameDataTable : TypedTable<TBL_901_DataNameRow>
        {
            public TBL_901_DataNameDataTable() : base("TBL_901_DataName",
                "KanriID", typeof(int), "SubID", typeof(string), "NameString", typeof(string)) { }
            /// <summary>
            /// Overriding NewRowFromBuilder makes the table create TBL_901_DataNameRow objects, so
            /// its rows cast to the typed row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_901_DataNameRow(builder); }
            public DataColumn KanriIDColumn { get { return Columns["KanriID"]; } }
            public DataColumn NameStringColumn { get { return Columns["NameString"]; } }
        }

        public class TBL_901_DataNameRow : TypedRow
        {
            internal TBL_901_DataNameRow(DataRowBuilder rb) : base(rb) { }
            public string NameString { get { return Get<string>("NameString"); } set { Set("NameString", value); } }
        }
    }
}
