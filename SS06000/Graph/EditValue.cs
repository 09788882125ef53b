/*
 * Holds only the data-length enum used when editing scale values; casting a member to byte gives
 * its size, so QWord gives 8.
 */
namespace CalvaVik.SetupSystem.SS06000.Graph
{
    /// <summary>
    /// 目盛り値の編集に使う定義
    /// </summary>
    public static class EditValue
    {
        /// <summary>
        /// データ長（値はバイト数。ビットは 0）
        /// </summary>
        public enum DataLength : byte
        {
            Bit = 0,
            Byte = 1,
            Word = 2,
            DWord = 4,
            QWord = 8,
        }
    }
}
