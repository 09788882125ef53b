namespace CalvaVik.SetupSystem.SS06000
{
    /// <summary>
    /// データ区分
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// Sets how values are shown: 0 for decimal and 1 for hex.
        /// </summary>
        Decimal = 0,        // 10進表示
        Hexadecimal = 1,    // 16進表示
    }
}
