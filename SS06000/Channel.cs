namespace CalvaVik.SetupSystem.SS06000
{
    /// <summary>
    /// チャネル定義
    /// </summary>
    public enum Channel : byte
    {
        /// <summary>
        /// Analog channels are 0 to 5.
        /// </summary>
        AnalogChannel_1 = 0,     // アナログチャネル1
        AnalogChannel_2,     // アナログチャネル2
        AnalogChannel_3,     // アナログチャネル3
        AnalogChannel_4,     // アナログチャネル4
        AnalogChannel_5,     // アナログチャネル5
        AnalogChannel_6,     // アナログチャネル6
        /// <summary>
        /// Digital channels start at 0x80, so bit 7 set marks a digital channel.
        /// </summary>
        DigitalChannel_1 = 0x80, // デジタルチャネル1
        DigitalChannel_2,    // デジタルチャネル2
        DigitalChannel_3,    // デジタルチャネル3
        DigitalChannel_4,    // デジタルチャネル4
    }
}
