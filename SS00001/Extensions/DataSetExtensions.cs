using System.Data;

namespace CalvaVik.SetupSystem.SS00001.Extensions
{
    /// <summary>
    /// データセットに対するヘルパメソッドの集合
    /// </summary>
    public static class DataSetExtensions
    {
        /// <summary>
        /// データセットを複製する。
        /// </summary>
        /// <typeparam name="T">DataSetの派生クラス</typeparam>
        /// <param name="self">対象のインスタンス</param>
        /// <returns>複製されたデータセット</returns>
        public static T CopyDataSet<T>(this T self) where T : DataSet
        {
            // The cast relies on Copy returning an instance of the runtime type of self; schema
            // and data are both copied.
            return (T)self.Copy();
        }
    }
}
