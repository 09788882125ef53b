namespace CalvaVik.SetupSystem.SS06000
{
    /// <summary>
    /// V-Cursor識別定数
    /// </summary>
    public enum VCursor
    {
        /// <summary>
        /// The values are 0 and 1, which differs from TVCusors where V1 is 3.
        /// </summary>
        v1 = 0,     // V1カーソル
        v2 = 1,     // V2カーソル
    }
}
