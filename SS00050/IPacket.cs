namespace CalvaVik.SetupSystem.SS00050
{
    /// <summary>パケットの送信優先度</summary>
    public enum PriorityLevel
    {
        /// <summary>優先</summary>
        Priority,
        /// <summary>通常</summary>
        Usually,
        /// <summary>非優先</summary>
        NonPriority,
    }

    /// <summary>ビッグエディアン／リトルエディアン指定</summary>
    public enum EndianType
    {
        /// <summary>ビックエンディアンフォーマット</summary>
        BigEndian,
        /// <summary>リトルエンディアンフォーマット</summary>
        LittelEndian
    }
}
