// Stand-in for the servo amplifier device (NOT part of the product): the operation scroll's channel data.
namespace AmpStandIn
{
  public sealed partial class StandInAmplifier
  {
    #region 定数
    /// <summary>
    /// 動作スクロールの CH 条件（170/030-062）: アナログCH1-3 の選択 (00 位置, 01 速度, 02 トルク, FF アドレス指定)、
    /// デジタルCH1-3 の選択 (00 SON, 01 MOVE, 02 ALM, FF アドレス指定)、CH のアドレス（4 バイトずつ、アナログ1-3 の後にデジタル1-3）、
    /// アナログCH のデータ型 (02/04/06/08: 1/2/4/8 バイト)、デジタルCH のビット位置
    /// </summary>
    private const int AddrScrollChSelect = 0xF340, AddrScrollDChSelect = 0xF343, AddrScrollChAddress = 0xF348,
      AddrScrollDChAddress = 0xF354, AddrScrollChType = 0xF360, AddrScrollDChBit = 0xF363;
    #endregion

    /// <summary>
    /// A9 の応答の番号より後: アナログCH1-3（16 進 8 桁）とデジタルCH1-3 のビット（10 進 2 桁）。
    /// 8 バイトの CH1 は下位 4 バイトを CH1、上位を CH2 の欄に入れる
    /// </summary>
    private static string ScrollData(Axis a)
    {
      RefreshRegisters(a);
      var analog = new int[3];
      for (int ch = 0; ch < analog.Length; ch++)
      {
        int select = ReadValue(a, AddrScrollChSelect + ch, 1), type = ReadValue(a, AddrScrollChType + ch, 1);
        int addr = ReadValue(a, AddrScrollChAddress + ch * 4, 4);
        if (select == 0xFF) analog[ch] = ReadValue(a, addr + (type >= 7 ? 4 : 0), DataTypeSize(type));
        else if (select < 3) analog[ch] = ReadValue(a, AddrPosition + select * 4, 4);   // 171 の一覧: F100/F104/F108（FE は選択なし）
      }
      if (ReadValue(a, AddrScrollChSelect, 1) == 0xFF && ReadValue(a, AddrScrollChType, 1) >= 7) analog[1] = ReadValue(a, ReadValue(a, AddrScrollChAddress, 4), 4);
      int bits = 0;
      for (int ch = 0; ch < 3; ch++)
      {
        int select = ReadValue(a, AddrScrollDChSelect + ch, 1), bit = 0;
        if (select == 0xFF) bit = AddressBit(a, AddrScrollDChAddress + ch * 4, AddrScrollDChBit + ch);
        else if (select < 3) bit = Digital(a) >> select;
        bits |= (bit & 1) << ch;
      }
      return analog[0].ToString("X8") + analog[1].ToString("X8") + analog[2].ToString("X8") + bits.ToString("D2");
    }
  }
}
