namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// 数値データ型（<see cref="NumericClassBase" /> と 1:1）
    /// </summary>
    public enum DataType
    {
        /// <summary>符号付き1バイト</summary>
        SByte,
        /// <summary>符号なし1バイト</summary>
        Byte,
        /// <summary>符号付き2バイト</summary>
        Short,
        /// <summary>符号なし2バイト</summary>
        UShort,
        /// <summary>符号付き4バイト</summary>
        Int,
        /// <summary>符号なし4バイト</summary>
        UInt,
        /// <summary>符号付き8バイト</summary>
        Long,
        /// <summary>符号なし8バイト</summary>
        ULong,
    }
}
