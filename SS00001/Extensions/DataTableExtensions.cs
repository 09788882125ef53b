using System.Data;

namespace CalvaVik.SetupSystem.SS00001.Extensions
{
    /// <summary>
    /// Loads rows from another table of the same type through a DataTableReader.
    /// </summary>
    public static class DataTableExtensions
    {
        /// <summary>
        /// self のスキーマを使って、srcTableからDataTableを作成する。
        /// 既存データをクリアして、src.Tableのレコードをコピー
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static void CopyFromTable<T>(this T self, T srcTable) where T : DataTable
        {
            // LoadFromTable では解決できない問題　不要な行の削除を行わない制限が有ります
            // 本体のテーブルと変更後のテーブルに unique なカラムが存在しない場合、Load 処理が例外。
            // ExceptionMessage = "column が unique ではありません"。
            if (self == srcTable)
            {  // 双方が同一テーブルを指していたら、無限ループでスタックオーバーフローする可能性が有る
                // 他のコードでワーニングの出る方法を採用すると
                // エディットモードでおかしくなる事が有る null-VarをReadする等
                throw new System.ArgumentException("Source and destination are the same");
            }
            using (var dr = srcTable.CreateDataReader())
            {
                // Clearing first drops rows missing from srcTable. If Load then throws, self is
                // left empty or partly filled.
                self.Clear();
                // Load without a LoadOption uses PreserveChanges and matches rows by primary key.
                self.Load(dr);
            }
        }

        /// <summary>
        /// self のスキーマを使って、srcTableからDataTableを作成する。
        /// 既存データに新規データをロードする loadOptionで指定した内容にここのコードにエラーレポート（Exceptionレスポンス）は備えていない
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static void LoadFromTable<T>(this T self, T srcTable, LoadOption loadOption) where T : DataTable
        {
            if (self == srcTable)
            {  // 双方が同一テーブルを指していたら、無限ループでスタックオーバーフローする可能性が有る
                // 他のコードでワーニングの出る方法を採用すると
                // エディットモードでおかしくなる事が有る null-VarをReadする等
                throw new System.ArgumentException("Source and destination are the same");
            }
            using (var dr = srcTable.CreateDataReader())
            {
                // Rows matching by primary key are merged as loadOption says, others are added,
                // and rows only in self remain.
                self.Load(dr, loadOption);
            }
        }

        /// <summary>
        /// self のスキーマを使って、srcTableからDataTableを作成する。
        /// 既存データに新規データをロードする  指定した内容にcallback関数にエラーレポートの責任を負わせる。
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static void LoadFromTable<T>(this T self, T srcTable, LoadOption loadOption, FillErrorEventHandler errorHandler) where T : DataTable
        {
            if (self == srcTable)
            {  // 双方が同一テーブルを指していたら、無限ループでスタックオーバーフローする可能性が有る
                // 他のコードでワーニングの出る方法を採用すると
                // エディットモードでおかしくなる事が有る null-VarをReadする等
                throw new System.ArgumentException("Source and destination are the same");
            }
            using (var dr = srcTable.CreateDataReader())
            {
                // Load errors go to errorHandler, which can let loading continue.
                self.Load(dr, loadOption, errorHandler);
            }
        }            

        /// <summary>
        /// データテーブルを複製する。
        /// </summary>
        /// <typeparam name="T">DataTableの派生クラス</typeparam>
        /// <param name="self">対象のインスタンス</param>
        /// <returns>複製されたデータテーブル</returns>
        public static T CopyDataTable<T>(this T self) where T : DataTable
        {
            // The cast relies on Copy returning an instance of the runtime type of self.
            return (T)self.Copy();
        }
    }
}
