/*
 * Handles a fraction-type parameter. ConvertUtil.ToFraction splits the Hex value into numerator
 * and denominator, which are shown as "numerator/denominator". A value is accepted only when both
 * parts are above zero.
 */
using System;
using CalvaVik.SetupSystem.SS00001;
namespace CalvaVik.SetupSystem.SS00081{
    /// <summary>
    /// 分数型（データ型 20）。値は分母 4 桁＋分子 4 桁の Hex 文字列で、「分子/分母」と表示する。
    /// </summary>
    public class DataTypeNumerDenom : DataTypeBase
    {
        private string patternCode;
        private string ampMainId;

        /// <summary>
        /// 分数型の条件を引くアンプ（パターンコード、アンプメインID）を設定する
        /// </summary>
        public void LoadNumerDenom(string patternCode, string ampMainId)
        {
            // Only stores the two values in fields.
            this.patternCode = patternCode;
            this.ampMainId = ampMainId;
        }

        public override string GetParameterDiplayString(string valHex, byte decimalPlace, string kanriid)
        {
            // decimalPlace and kanriid are ignored. If ToFraction yields 3 and 4, the text is
            // "3/4".
            ConvertUtil.Fraction frac = ConvertUtil.ToFraction(valHex);
            return frac.Numerator + "/" + frac.Denominator;
        }

        protected override string GetDisplayName(DSParameter.TBL_ParameterInfoRow row)
        {
            return GetParameterDiplayString(GetNowValue(row), 0, null);
        }

        /// <summary>
        /// 8 桁の Hex で、分子・分母とも 1 以上なら有効（編集画面の入力範囲 1～65535 と同じ）
        /// </summary>
        public override bool CheckEnableString(DSParameter.TBL_ParameterInfoRow row)
        {
            try
            {
                // Any exception while reading or parsing the value gives false, and so does a
                // numerator or denominator of zero.
                ConvertUtil.Fraction frac = ConvertUtil.ToFraction(GetNowValue(row));
                return frac.Numerator > 0 && frac.Denominator > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override string LimitUpperAndLower(DSParameter.TBL_ParameterInfoRow row)
        {
            // Nothing is clamped; the current value is returned as is.
            return GetNowValue(row);
        }
    }
}
