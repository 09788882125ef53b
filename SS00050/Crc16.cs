/*
 * Computes a 16-bit CRC byte by byte with a 256-entry table built once in the static constructor,
 * processing bits least-significant first through right shifts and the generator 0x8408.
 */
namespace CalvaVik.SetupSystem.SS00050
{
  public static class Crc16
  {
    private const ushort GeneratorPolynomial = 0x8408;
    private const ushort InputReverser = 0x0000;
    private const ushort OutputReverser = 0x0000;

    private static readonly ushort[] crcTable;

    public static ushort Calc(byte[] bin) { return Calc(0, bin, 0, bin.Length); }
    public static ushort Calc(ushort crc, byte[] bin) { return Calc(crc, bin, 0, bin.Length); }
    public static ushort Calc(byte[] bin, int offset, int count) { return Calc(0, bin, offset, count); }

    /// <summary>
    /// Passing a previous result as crc continues the CRC over further data; the overloads without
    /// crc start from 0.
    /// </summary>
    public static ushort Calc(ushort crc, byte[] bin, int offset, int count)
    {
      crc = (ushort)(crc^InputReverser);
      for (int i = offset; i < offset + count; i++)
      {
        int tableIndex = (crc ^ bin[i]) & 0xFF;
        crc = (ushort)(crcTable[tableIndex] ^ (crc >> 8));
      }

      return (ushort)(crc ^ OutputReverser);
    }

    static Crc16()
    {
      crcTable = new ushort[256];
      for (int i = 0; i < crcTable.Length; ++i)
      {
        // Each entry is its index shifted right eight times, XORing the generator whenever the bit
        // shifted out is 1.
        ushort word = (ushort)i;
        for (int j = 0; j < 8; ++j)
        {
          if ((word & 0x0001) == 0x0000)
          {
            word = (ushort)(word >> 1);
          }
          else
          {
            word = (ushort)(GeneratorPolynomial ^ (word >> 1));
          }
        }
        crcTable[i] = word;
      }
    }
  }
}
