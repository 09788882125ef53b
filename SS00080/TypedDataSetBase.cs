/*
 * Supplies the shared parts of the typed DataSets. TypedTable builds columns from name and type
 * pairs and returns rows of its row type. TypedRow reads columns by name and throws
 * StrongTypingException on DBNull. TypedDataSetQuery.Fill turns named SQL parameters into
 * positional ones before handing the query to DataManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using CalvaVik.SetupSystem.SS00010;

namespace CalvaVik.SetupSystem.SS00080
{
    /// <summary>
    /// 型付きDataSetのテーブル共通部分（デザイナ生成の XxxDataTable に当たる）。
    /// 列アクセサは列名で引くので、Copy/Clone した表でもそのまま使える。
    /// </summary>
    public abstract class TypedTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        /// <param name="columns">列名と型の組（"列名", typeof(型), ...）</param>
        protected TypedTable(string tableName, params object[] columns)
        {
            TableName = tableName;
            // Pairs are read two at a time, so an odd trailing element is ignored. A name that is
            // not a string, or a type that is not a Type, fails the cast.
            for (int i = 0; i + 1 < columns.Length; i += 2)
            {
                Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        public TRow this[int index]
        {
            get { return (TRow)Rows[index]; }
        }

        /// <summary>
        /// Tells DataTable the row type; subclasses also override NewRowFromBuilder to construct
        /// it.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(TRow);
        }
    }

    /// <summary>
    /// 型付きDataSetの行共通部分（デザイナ生成の XxxRow に当たる）。
    /// DBNull の列を型付きで読むと StrongTypingException になる。
    /// </summary>
    public abstract class TypedRow : DataRow
    {
        protected TypedRow(DataRowBuilder rb) : base(rb)
        {
        }

        protected T Get<T>(string column)
        {
            object value = this[column];
            if (value == DBNull.Value)
            {
                throw new StrongTypingException(
                    "テーブル '" + Table.TableName + "' にある列 '" + column + "' の値は DBNull です。", null);
            }
            // This is an unboxing cast, so T must match the stored type exactly; reading a byte
            // column as int throws InvalidCastException.
            return (T)value;
        }

        /// <summary>列の値（DBNull なら StrongTypingException）</summary>
        protected object Get(DataColumn column)
        {
            return Get<object>(column.ColumnName);
        }

        protected void Set(string column, object value)
        {
            this[column] = value;
        }
    }

    /// <summary>
    /// 型付きDataSetの Load 系メソッドが使う問い合わせ。値はパラメータで渡す。
    /// </summary>
    internal static class TypedDataSetQuery
    {
        /// <summary>
        /// 表を空にしてから SQL の結果で満たす。SQL 中の @名前 は出現順に ? に置き換え、
        /// その順に値を DataManager へ渡す（同じ名前を何度使ってもよい）。
        /// </summary>
        /// <param name="values">パラメータ名と値の組（"@名前", 値, ...）</param>
        internal static void Fill(DataSet ds, string tableName, string sql, params object[] values)
        {
            var parameters = new Dictionary<string, object>();
            // Pairs are given as name then value. A repeated name makes Dictionary.Add throw, and
            // an odd trailing element is ignored.
            for (int i = 0; i + 1 < values.Length; i += 2)
            {
                parameters.Add((string)values[i], values[i + 1]);
            }

            var ordered = new List<object>();
            // Each @name is replaced by ? in order of appearance, and its value is appended; for
            // "@main ... @sub ... @main" the values are [main, sub, main]. A name missing from the
            // pairs throws KeyNotFoundException.
            string positional = Regex.Replace(sql, @"@\w+", m =>
            {
                ordered.Add(parameters[m.Value]);
                return "?";
            });

            // The table must already exist in ds, and the result replaces its previous rows.
            ds.Tables[tableName].Clear();
            new DataManager().ExecuteSelectSQL(positional, ds, tableName, ordered.ToArray());
        }

        /// <summary>
        /// 表示言語（SystemConstant.ApplicationCulture）に当たる DB の言語コードを引く副問い合わせ。
        /// ApplicationSettingsManager.DbLanguageCode と同じ引き方で、無ければ 0。
        /// </summary>
        internal const string LanguageCodeOfCulture =
            "COALESCE((SELECT LanguageCode FROM TBL_001_Language WHERE LanguageLocale = @lcid), 0)";
    }
}
