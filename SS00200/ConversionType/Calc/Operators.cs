/*
 * Shared arithmetic for type-2 conversion conditions, working between a parameter row's hex
 * NowValue and the hex text written back. The base Calculate encodes the condition's Operand on
 * its own. FourOperations decodes the row's value, combines it with the Operand through a delegate
 * supplied by a subclass, and re-encodes the result. BitOperations parses the raw hex as an
 * integer, applies a delegate with a bit position taken from the Operand, and passes the result
 * through Mask. Each of these turns any exception into an empty string, which is how callers see a
 * failed calculation; DecimalToHexStr does all the encoding.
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
    public class Operators
    {
        #region LangData
        /// <summary>
        /// Data-length codes, the byte counts used as TBL_ParameterInfoRow.DataLen.
        /// </summary>
        private const string BYTE = "1";		//char基本構造型
        private const string INT_16 = "2";		// short基本構造型
        private const string INT_32 = "4";		// int基本構造型
        private const string INT_64 = "8";		//__int64基本構造型
        #endregion

        /// <summary>
        /// 演算を行う。
        /// </summary>
        /// <param name="row">ゴール</param>
        /// <param name="condition">変換条件と何を計算するかを格納したデータセット。</param>
        /// <param name="dataType">データタイプ</param>
        /// <param name="dataLen">データ長</param>
        /// <param name="underPoint">小数点以下の桁数</param>
        /// <returns>モータファイルから取得した値。</returns>
        public virtual string Calculate(DSParameter.TBL_ParameterInfoRow row, DSConversion.TBL_052_ConversionConditionType2Row condition, string dataType, string dataLen, byte underPoint)
        {
            string result = string.Empty;

            try
            {
                // The sign is taken from the dataType argument; this base version does not read
                // the row.
                bool sign = isSign(dataType);
                decimal decoded = decimal.Parse(condition.Operand);
                // The Operand is rounded away from zero to the fraction digits and then scaled.
                // For example, "2.345" with underPoint 2 and dataLen "4" becomes 2.35, then 235,
                // then "000000EB".
                decoded = Math.Round(decoded, underPoint, MidpointRounding.AwayFromZero);
                result = DecimalToHexStr(decoded, dataLen, underPoint, sign);
            }
            catch
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// 四則演算を行う。
        /// </summary>
        /// <param name="calc">計算を行うメソッドのデリゲート</param>
        /// <param name="row">ゴール</param>
        /// <param name="condition">変換条件と何を計算するかを格納したデータセット。</param>
        /// <param name="dataType">データタイプ</param>
        /// <param name="dataLen">データ長</param>
        /// <param name="underPoint">小数点以下の桁数</param>
        /// <returns>モータファイルから取得した値。</returns>
        protected string FourOperations(Func<decimal,decimal, decimal> calc, DSParameter.TBL_ParameterInfoRow row, DSConversion.TBL_052_ConversionConditionType2Row condition, string dataType, string dataLen, byte underPoint)
        {
            string result = string.Empty;
            try
            {
                // The current value is decoded with the row's own type and fraction digits, while
                // the result is encoded with the dataType, dataLen and underPoint arguments.
                decimal userValue = HexStrToDecimal(row);
                decimal modelValue = decimal.Parse(condition.Operand);
                // The delegate receives the current value first and the Operand second.
                decimal converted = calc(userValue, modelValue);

                bool sign = isSign(dataType);

                result = DecimalToHexStr(converted, dataLen, underPoint, sign);
            }
            catch
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// ビットごとの演算を行う
        /// </summary>
        /// <param name="calcSign"></param>
        /// <param name="calcUnsign"></param>
        /// <param name="row"></param>
        /// <param name="condition"></param>
        /// <param name="dataType"></param>
        /// <param name="dataLen"></param>
        /// <param name="underPoint"></param>
        /// <returns></returns>
        protected string BitOperations(Func<Int64, Byte, Int64> calcSign, Func<UInt64, Byte, UInt64> calcUnsign, DSParameter.TBL_ParameterInfoRow row, DSConversion.TBL_052_ConversionConditionType2Row condition, string dataType, string dataLen, byte underPoint)
        {
            string result = string.Empty;

            try
            {
                bool sign = isSign(row.DataTypeCode);
                // NumberStyles.None accepts digits only, so the bit position must be 0 to 255 with
                // no sign. The row's DataLen, not the dataLen argument, decides how the raw value
                // is parsed.
                byte bitPosition = Byte.Parse(condition.Operand.Trim(), System.Globalization.NumberStyles.None);

                //ビットシフトのみ先にデリゲート
                UInt64 shiftedValue = 0;
                if (sign)
                {
                    // ここでキャストするのは16進数の変換でオーバーフローが起きないようにするため
                    long signedValue = StringToInt(row.NowValue, row.DataLen);
                    // A negative value stays sign-extended through the cast to UInt64. Raw "FF"
                    // with length "1" parses as -1; if the delegate returns -2, the cast gives
                    // 0xFFFFFFFFFFFFFFFE, and Mask must cut this down to the target width.
                    signedValue = calcSign(signedValue, bitPosition);
                    shiftedValue = (UInt64)signedValue;
                }
                else
                {
                    UInt64 unsignedValue = StringToUnsignedInt(row.NowValue, row.DataLen);
                    shiftedValue = calcUnsign(unsignedValue, bitPosition);//ビットシフト演算
                }
                result = Mask(shiftedValue, row, condition, dataType, dataLen, underPoint);//OR演算・AND演算・代入
            }
            catch
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// OR演算・AND演算・代入演算 を行う。
        /// </summary>
        /// <param name="value">演算する値</param>
        /// <param name="condition">変換条件と何を計算するかを格納したデータセット。</param>
        /// <param name="dataType">データタイプ</param>
        /// <param name="dataLen">データ長</param>
        /// <param name="underPoint">小数点以下の桁数</param>
        /// <returns>変換した16進数文字列。失敗した場合は空文字列。</returns>
        protected string Mask(ulong value,DSParameter.TBL_ParameterInfoRow row, DSConversion.TBL_052_ConversionConditionType2Row condition, string dataType, string dataLen, byte underPoint)
        {
            string result = string.Empty;
            try
            {
                // The mask is hex text without a prefix. value & mask is converted to decimal and
                // encoded as unsigned with no fraction digits. Continuing the example above, mask
                // "FF" leaves 0xFE and the result "FE". A mask that keeps bits beyond dataLen
                // overflows and yields an empty string.
                ulong mask = ulong.Parse(condition.Mask, System.Globalization.NumberStyles.HexNumber);
                decimal maskedValue = value & mask;

                result = DecimalToHexStr(maskedValue, dataLen, 0, false);
            }
            catch
            {
                return string.Empty;
            }
            return result;
        }



        #region Convert Utils
        /// <summary>
        /// 符号付きの値かどうかを判定する
        /// </summary>
        /// <param name="dataType">パラメータのデータタイプ.</param>
        /// <returns>符号付きの場合はtrue</returns>
        protected bool isSign(string dataType)
        {
            // Uses the same type table as ConversionBase.isSign. Unknown codes throw MSG_W714,
            // which the calculation methods turn into an empty result.
            switch (dataType)
            {
                case "02":
                case "04":
                case "10":
                case "08":
                case "20":
                case "40":
                    return false;
                case "01":
                case "03":
                case "80":
                case "81":
                    return true;
                default:
                    throw new SetupApplicationException("MSG_W714");
            }
        }

        /// <summary>
        /// 16進文字列をdecimal値に変換する
        /// </summary>
        /// <param name="row">生値.</param>
        /// <returns>文字列変換結果.</returns>
        protected decimal HexStrToDecimal(DSParameter.TBL_ParameterInfoRow row)
        {
            byte pointUnderLen = 0;
            if (!row.IsPointUnderLenNull()) pointUnderLen = row.PointUnderLen;
            bool sign = isSign(row.DataTypeCode);
            // A missing PointUnderLen counts as zero; the trimmed hex text and the sign go to
            // ConvertUtil.ToNumber.
            return ConvertUtil.ToNumber(row.NowValue.Trim(), pointUnderLen, sign);
        }

        /// <summary>
        /// dicimal値を16進数文字列に変換する.
        /// </summary>
        /// <param name="decValue">10進数の値.</param>
        /// <param name="dataLenCode">パラメータのデータ長.</param>
        /// <param name="underPoint">小数点以下桁数.</param>
        /// <param name="sign">符号付きかどうか.</param>
        /// <returns>変換した16進数文字列.</returns>
        protected string DecimalToHexStr(decimal decValue, string dataLenCode, byte underPoint, bool sign)
        {
            string hexStr;

            try
            {
                // Rounding away from zero comes first, so the scaling leaves an exact integer. For
                // example, 1.25 with underPoint 1 becomes 1.3, then 13, then "0D" for length "1".
                decValue = Math.Round(decValue, underPoint, MidpointRounding.AwayFromZero);
                decValue = decimal.Multiply(decValue, (decimal)Math.Pow(10, underPoint));

                switch (dataLenCode)
                {
                    // Signed values print as two's complement at the full width; for example, -1
                    // with length "2" gives "FFFF". A value outside the type's range throws
                    // OverflowException.
                    case BYTE: if (sign) { hexStr = Convert.ToSByte(decValue).ToString("X2"); break; }
                        else { hexStr = Convert.ToByte(decValue).ToString("X2"); break; }
                    case INT_16:
                        if (sign) { hexStr = Convert.ToInt16(decValue).ToString("X4"); break; }
                        else { hexStr = Convert.ToUInt16(decValue).ToString("X4"); break; }
                    case INT_32:
                        if (sign) { hexStr = Convert.ToInt32(decValue).ToString("X8"); break; }
                        else { hexStr = Convert.ToUInt32(decValue).ToString("X8"); break; }
                    case INT_64:
                        if (sign) { hexStr = Convert.ToInt64(decValue).ToString("X16"); break; }
                        else { hexStr = Convert.ToUInt64(decValue).ToString("X16"); break; }
                    default:
                        throw new SetupApplicationException("MSG_W714");
                }
            }
            catch (SetupApplicationException e)
            {
                LogManager.WriteDebugLog(e);
                throw;
            }
            catch (OverflowException e)
            {
                LogManager.WriteErrorLog(e);
                // Unlike ConversionBase.StrValueToHexStr, overflow is reported as the MSG_W714
                // application error after logging.
                throw new SetupApplicationException("MSG_W714");
            }

            return hexStr;
        }

        /// <summary>
        /// Parses raw hex into the signed type of the given width and widens it, keeping the sign
        /// bit. "FF" with length "1" gives -1, and "8000" with length "2" gives -32768.
        /// </summary>
        protected long StringToInt(string strValue, string dataLenCode)
        {
            long tmp = 0;

            switch (dataLenCode)
            {
                case BYTE:
                    tmp = SByte.Parse(strValue, System.Globalization.NumberStyles.HexNumber);
                    break;
                case INT_16:
                    tmp = Int16.Parse(strValue, System.Globalization.NumberStyles.HexNumber);
                    break;
                case INT_32:
                    tmp = Int32.Parse(strValue, System.Globalization.NumberStyles.HexNumber);
                    break;
                case INT_64:
                    tmp = Int64.Parse(strValue, System.Globalization.NumberStyles.HexNumber);
                    break;
                default:
                    throw new SetupApplicationException("MSG_W714");
            }
            return tmp;
        }

        /// <summary>
        /// Unsigned counterpart: "FF" with length "1" gives 255, and text that exceeds the width,
        /// such as "1FF" for length "1", throws OverflowException.
        /// </summary>
        protected UInt64 StringToUnsignedInt(string strValue, string dataLenCode)
        {
            UInt64 tmp = 0;

            switch (dataLenCode)
            {
                case BYTE:
                    tmp = Byte.Parse(strValue, System.Globalization.NumberStyles.HexNumber);
                    break;
                case INT_16:
                    tmp = UInt16.Parse(strValue, System.Globalization.NumberStyles.HexNumber);
                    break;
                case INT_32:
                    tmp = UInt32.Parse(strValue, System.Globalization.NumberStyles.HexNumber);
                    break;
                case INT_64:
                    tmp = UInt64.Parse(strValue, System.Globalization.NumberStyles.HexNumber);
                    break;
                default:
                    throw new SetupApplicationException("MSG_W714");
            }
            return tmp;
        }

        #endregion

    }

}
