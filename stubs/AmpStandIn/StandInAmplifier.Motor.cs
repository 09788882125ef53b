// Stand-in for the servo amplifier device (NOT part of the product): the motor combination.
using System.Text;

namespace AmpStandIn
{
  public sealed partial class StandInAmplifier
  {
    #region 定数
    /// <summary>モータパラメータ領域（110/400 の 0100 から。モータファイルの値を 2 bytes ずつ書かれる）の中のモータ組合せ:
    /// 110/210 モータクラスコード、110/220 モータコード（各 2 bytes）、110/200 モータ型式（ASCII 13 文字）</summary>
    public const int AddrMotorClassCode = 0x0102, AddrMotorCode = 0x0104, AddrMotorType = 0x0106;
    /// <summary>出荷のモータファイル MotorFiles/RS2/STANDIN-MOTOR.mt1 の組合せ STANDIN-MOTOR(0001-0001)</summary>
    public const int MotorClassCode = 0x0001, MotorCode = 0x0001;
    #endregion

    /// <summary>電源投入時は出荷のモータファイルの組合せを持つ（書かれた値はほかのメモリと同じく保つ）</summary>
    private static void InitMotorCombination(Axis a)
    {
      WriteValue(a, AddrMotorClassCode, 2, MotorClassCode);
      WriteValue(a, AddrMotorCode, 2, MotorCode);
      byte[] type = Encoding.ASCII.GetBytes(MotorModel);
      for (int i = 0; i < type.Length; i++) a.Memory[AddrMotorType + i] = type[i];
    }
  }
}
