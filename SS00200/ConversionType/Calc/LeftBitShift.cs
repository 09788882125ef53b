/*
 * Shifts an address row's current value left by the amount held in its conversion condition,
 * through the shared bit-operation routine in Operators, which returns the converted string in the
 * target type, length and decimal places.
 */
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS00200.ConversionType.Calc
{

    /// <summary>
    /// 左ビットシフトクラス
    /// </summary>
    public class LeftBitShift : Operators
    {

        /// <summary>
        /// 計算処理
        /// </summary>
        /// <param name="row">変換対象アドレス行</param>
        /// <param name="condition">コンバージョンの内容行</param>
        /// <param name="dataType">変換後のデータタイプ</param>
        /// <param name="dataLen">変換後のデータ長</param>
        /// <param name="underPoint">変換後の小数点下桁数</param>
        /// <returns>変換後の値</returns>
        public override string Calculate(DSParameter.TBL_ParameterInfoRow row, DSConversion.TBL_052_ConversionConditionType2Row condition, string dataType, string dataLen, byte underPoint)
        {
            // The same left shift is passed as both delegates, so whichever one BitOperations
            // invokes, the value moves left by c bits.
            return this.BitOperations(
                    (v, c) => v << c,
                    (v, c) => v << c,
                    row, condition, dataType, dataLen, underPoint);

        }
    }
}
