namespace CalvaVik.SetupSystem.SS06000
{
    /// <summary>
    /// 設定画面波形種類定数
    /// </summary>
    public enum AmomentType
    {        
        /// <summary>
        /// The values are 0 for analog and 1 for digital.
        /// </summary>
        Analog = 0,         // アナログ波形
        Digital = 1,        // デジタル波形
    }
}
