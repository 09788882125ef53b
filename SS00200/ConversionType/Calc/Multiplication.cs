/*
 * Multiplication calculation for type-2 conversion conditions. It multiplies the parameter's
 * current value by the condition's Operand through FourOperations, which decodes the value,
 * calculates and re-encodes the result as hex.
 */
using System;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using SetupApplicationException = CalvaVik.SetupSystem.SS00001.SetupApplicationException;


namespace CalvaVik.SetupSystem.SS00200.ConversionType.Calc
{
    /// <summary>
    /// 計算の引数を生成するための内部クラス
    /// </summary>
    public class Multiplication : Operators
    {


        /// <summary>
        /// 演算を行う。
        /// </summary>
        /// <param name="row">ゴール</param>
        /// <param name="condition">変換条件と何を計算するかを格納したデータセット。</param>
        /// <param name="dataType">データタイプ</param>
        /// <param name="dataLen">データ長</param>
        /// <param name="underPoint">小数点以下の桁数</param>
        /// <returns>モータファイルから取得した値。</returns>
        public override string Calculate(DSParameter.TBL_ParameterInfoRow row, DSConversion.TBL_052_ConversionConditionType2Row condition, string dataType, string dataLen, byte underPoint)
        {

            // The product is rounded to underPoint digits during encoding. A result too large for
            // dataLen gives an empty string.
            string result = FourOperations((decimal v, decimal c)=>Decimal.Multiply(v, c), row, condition, dataType, dataLen, underPoint);

            return result;
        }

    }

}
