/*
 * Copies values into a row from another row, possibly of a different table, matching columns by
 * exact, case-sensitive name; columns missing from either side are left alone.
 */
using System.Data;
using System.Linq;

namespace CalvaVik.SetupSystem.SS00001.Extensions
{
    public static class DataRowExtensions
    {
        public static void CopyFrom(this DataRow self, DataRow source)
        {
            try
            {
                self.BeginEdit();

                foreach (var selfCol in self.Table.Columns.OfType<DataColumn>())
                {
                    // 一致するフィールドを探す
                    DataColumn col = source.Table.Columns.OfType<DataColumn>()
                        .FirstOrDefault(c => c.ColumnName == selfCol.ColumnName);

                    // フィールドに値をコピーする
                    if (col != null)
                    {
                        self[selfCol] = source[col];
                    }
                }
            }
            finally
            {
                // EndEdit in finally closes the edit even when an assignment throws, for example
                // on a type mismatch.
                self.EndEdit();
            }
        }
    }
}
