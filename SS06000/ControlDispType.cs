namespace CalvaVik.SetupSystem.SS06000
{
    /// <summary>
    /// コントロール表示タイプ定義
    /// </summary>
    public enum ControlDispType
    {
        /// <summary>
        /// The values are 0 for screen and 1 for print.
        /// </summary>
        Screen = 0,         // 画面
        Print = 1,          // 印刷
        None = 2,           // 値欄なし（055/056 の CH 表示コントロールが値欄を隠す）
    }
}
