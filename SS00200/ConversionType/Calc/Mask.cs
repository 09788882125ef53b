/*
 * Reads an address row's current value as a 64-bit unsigned bit pattern, then hands it to the base
 * Mask routine together with the condition and target format, which produce the converted string.
 */
using System;
using CalvaVik.SetupSystem.SS00081;


namespace CalvaVik.SetupSystem.SS00200.ConversionType.Calc
{
    /// <summary>
    /// マスククラス
    /// </summary>
    public class Mask : Operators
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
            ulong src = 0;
            try
            {
                // Signed types are parsed as long and then reinterpreted as ulong, so both kinds
                // reach Mask as the same bit pattern; in the default unchecked context, for
                // example, -1 becomes all 64 bits set.
                if (this.isSign(row.DataTypeCode))
                {
                    //符号あり整数型
                    long l = this.StringToInt(row.NowValue, row.DataLen);
                    src = (ulong)l;
                }
                else
                {
                    //Unsigned型
                    src = this.StringToUnsignedInt(row.NowValue, row.DataLen);
                }
            }
            catch
            {
                // A parse failure of either kind gives an empty string instead of an exception.
                return String.Empty;
            }

            return this.Mask(src, row, condition, dataType, dataLen, underPoint);
        }
    }
}
