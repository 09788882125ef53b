namespace CalvaVik.SetupSystem.SS06000
{
    /// <summary>
    /// 駆動区分
    /// </summary>
    public enum DrivingType
    {
        /// <summary>
        /// The values are 0 for trace and 1 for scroll.
        /// </summary>
        Trace = 0,      // トレース動作
        Scroll = 1,     // スクロール動作
    }
}
