namespace CalvaVik.SetupSystem.SS06000
{
    /// <summary>
    /// チャネルのデータ型（バイト長と符号。直接アドレス指定のデータ型コード。付加情報は BytesLengthExtensions）
    /// </summary>
    public enum BytesLength : byte
    {
        /// <summary>1byte 符号なし</summary>
        Byte1_OffSign = 0x01,
        /// <summary>1byte 符号あり</summary>
        Byte1_OnSign = 0x02,
        /// <summary>2byte 符号なし</summary>
        Byte2_OffSign = 0x03,
        /// <summary>2byte 符号あり</summary>
        Byte2_OnSign = 0x04,
        /// <summary>4byte 符号なし</summary>
        Byte4_OffSign = 0x05,
        /// <summary>4byte 符号あり</summary>
        Byte4_OnSign = 0x06,
        /// <summary>8byte 符号なし</summary>
        Byte8_OffSign = 0x07,
        /// <summary>8byte 符号あり</summary>
        Byte8_OnSign = 0x08,
        /// <summary>4byte 浮動小数点</summary>
        Byte4_Float = 0x09,
        /// <summary>8byte 浮動小数点</summary>
        Byte8_Double = 0x0A,
    }
}
