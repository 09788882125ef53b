namespace CalvaVik.SetupSystem.SS06000
{
    /// <summary>
    /// トレースのバッファリングモード（アンプのトレース設定値。点数と ch 数は TraceModeExtensions）
    /// </summary>
    public enum TraceMode
    {
        /// <summary>256点（アナログ6ch）</summary>
        Buffering256P = 0x00,
        /// <summary>512点（アナログ3ch）</summary>
        Buffering512P = 0x01,
        /// <summary>1024点（アナログ1ch）</summary>
        Buffering1024P = 0x02,
        /// <summary>256点×2（フラッシュ無しバッファリング）</summary>
        Buffering256Px2 = 0x03,
        /// <summary>512点×2（フラッシュ無しバッファリング）</summary>
        Buffering512Px2 = 0x04,
        /// <summary>1024点×2（フラッシュ無しバッファリング）</summary>
        Buffering1024Px2 = 0x05,
    }
}
