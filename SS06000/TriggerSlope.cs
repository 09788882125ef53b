namespace CalvaVik.SetupSystem.SS06000
{
    /// <summary>
    /// トリガスロープ（アンプのトレース設定値）
    /// </summary>
    public enum TriggerSlope
    {
        /// <summary>立ち上がり</summary>
        Up = 0x00,
        /// <summary>立ち下がり</summary>
        Down = 0x01,
        /// <summary>両エッジ</summary>
        Both = 0x02,
    }
}
