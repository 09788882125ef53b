namespace CalvaVik.SetupSystem.SS06000
{
    /// <summary>
    /// T-Cursor識別定数
    /// </summary>
    public enum TCursor
    {
        /// <summary>
        /// The values are 0 and 1, which differs from TVCusors where T1 is 1.
        /// </summary>
        t1 = 0,     // T1カーソル
        t2 = 1,     // T2カーソル
    }
}
