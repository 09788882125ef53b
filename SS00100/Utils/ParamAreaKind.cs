namespace CalvaVik.SetupSystem.SS00100.Utils
{
    /// <summary>
    /// パラメータ表の AreaKbn の値（メモリエリア）
    /// </summary>
    public enum ParamAreaKind : byte
    {
        /// <summary>アプリケーション（NV）エリア</summary>
        Application = 1,
    }
}
