namespace CalvaVik.SetupSystem.SS06000.Graph
{
    /// <summary>
    /// カーソル要因区分
    /// </summary>
    public enum TVCusors
    {
        /// <summary>
        /// 0 means no cursor is placed. The others follow on as 1 to 4.
        /// </summary>
        None = 0,       // カーソル配置無し
        T1,             // T1カーソル
        T2,             // T2カーソル
        V1,             // V1カーソル
        V2,             // V2カーソル
    }
}
