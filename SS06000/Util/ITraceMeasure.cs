namespace CalvaVik.SetupSystem.SS06000.Util
{
    /// <summary>
    /// トレース画面の測定値変更ユーザーコントロールが実装するインターフェース
    /// </summary>
    public interface ITraceMeasure
    {
        /// <summary>
        /// The channel this measurement control shows.
        /// </summary>
        Channel CH { get; set; }
        /// <summary>
        /// 測定値1
        /// </summary>
        object Value1 { get; set; }

        /// <summary>
        /// 測定値2
        /// </summary>
        object Value2 { get; set; }

    }
}
