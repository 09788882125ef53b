/*
 * Opens AmpDescription.db3 from the test output folder through DataManager and checks two kinds of
 * statement: selects with positional ? parameters, and "select top 1" forms that must return a
 * single row. DatabasePath is static, so it is set before each new DataManager.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using CalvaVik.SetupSystem.SS00010;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    public class DatabaseTests
    {
        // ビルドが Database/AmpDescription.sql から作り、テストの出力フォルダへコピーしたもの
        private static DataManager OpenAmpDescription()
        {
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            return new DataManager();
        }

        [Fact]
        public void StandInAmpModelIsFoundByParameterizedSelect()
        {
            var dm = OpenAmpDescription();
            var ds = new DataSet();
            string sql = "SELECT * FROM TBL_010_Amp WHERE AmpMainID = ? AND AmpSubID = ?";
            dm.ExecuteSelectSQL(sql, ds, "TBL_010_Amp", "0096", "0001");
            // A query that matches nothing still adds an empty table under the given name, as
            // asserted below.
            dm.ExecuteSelectSQL(sql, ds, "Unknown", "0096", "0099");

            DataRow amp = Assert.Single(ds.Tables["TBL_010_Amp"].Rows.Cast<DataRow>());
            Assert.Equal("01", amp["PatternCode"]);
            Assert.Equal((byte)0, amp["ByteOrder"]);
            Assert.Empty(ds.Tables["Unknown"].Rows);
        }

        [Fact]
        public void UserDatabaseCheckSelectTopOneRunsAsLimit()
        {
            // ApplicationSettingsManager の利用者データベース検査と同じ文
            var dm = OpenAmpDescription();
            var ds = new DataSet();
            foreach (string table in new[] { "TBL_000_OperationLevel", "TBL_000_ParameterClass", "TBL_001_Language", "TBL_800_Version", "TBL_010_Amp" })
            {
                // Each table name fills its own DataTable, and Single requires exactly one row in
                // each.
                dm.ExecuteSelectSQL(string.Format("select top 1 * from {0}", table), ds, table);
                Assert.Single(ds.Tables[table].Rows.Cast<DataRow>());
            }
            // "Defualt" is the column name as stored in the database.
            Assert.Contains("Defualt", ds.Tables["TBL_000_OperationLevel"].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }
    }
}
