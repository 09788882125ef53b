/*
 * Byte-valued identifiers for two groups of channels.
 */
namespace CalvaVik.SetupSystem.SS06200
{
  public enum ScrollChannel : byte
  {
    //********
    // AI 1~3
    //********
    AnalogChannel_1,
    AnalogChannel_2,
    AnalogChannel_3,


    //********
    // DI 1~3
    // Note: 用10進位表示
    //********
    DigitalChannel_1 = 128,
    DigitalChannel_2,
    DigitalChannel_3
  }
}
