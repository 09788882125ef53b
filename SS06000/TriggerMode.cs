namespace CalvaVik.SetupSystem.SS06000
{
    /// <summary>
    /// トリガーモード
    /// </summary>
    public enum TriggerMode
    {
        /// <summary>
        /// オートモード
        /// </summary>
        Auto = 0,
        /// <summary>
        /// ノーマルモード
        /// </summary>
        Normal = 1,
        /// <summary>
        /// シングルモード
        /// </summary>
        Single = 2,
    }
}
