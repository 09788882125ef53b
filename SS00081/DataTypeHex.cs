/*
 * Shows a parameter in hex by default and switches to a scaled decimal number when the row's
 * NowDataType is "10". The limits and standard value are hex strings, so validity checking and
 * clamping work as in DataTypeBase, with the Sign setter deciding whether HexToDecimal reads them
 * as signed. RowEdit either converts the limits for decimal display or copies them raw and records
 * "16".
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
namespace CalvaVik.SetupSystem.SS00081{
    /// <summary>
    /// パラメータ データ型 Hex
    /// </summary>
    public class DataTypeHex : DataTypeBase
	{
        /// <summary>
        /// Write-only; sets isSign for HexToDecimal and ConvertUtil.ToNumber.
        /// </summary>
        public bool Sign
        {
            set{isSign = value;}
        }
        protected override string GetDisplayName(DSParameter.TBL_ParameterInfoRow row)
        {
            // パラメータの表示フォーマットを取得
            string strValue = GetNowValue(row);
            bool bDispDecimal = !row.IsNowDataTypeNull() && row.NowDataType == DispDataType_Decimal;
            if (bDispDecimal)
            {
                // Decimal places fall back to 0 when PointUnderLen is null.
                byte plen = !row.IsPointUnderLenNull() && row.PointUnderLen >= 0 ? row.PointUnderLen : (byte)0;
                // Standard fixed-point format, for example "F2" prints 12.5 as "12.50".
                string sFormat = "F" + plen.ToString();
                strValue = ConvertUtil.ToNumber(strValue, plen, isSign).ToString(sFormat);
            }

            return strValue;
        }


        public override bool CheckEnableString(DSParameter.TBL_ParameterInfoRow row)
        {
            //変換
            Length = Convert.ToByte(row.DataLen);
            //判定
            if( GetNowValue(row).Length == 0 )
            {
                return false;
            }
            // Compared with no decimal places because the limits are hex too; both bounds are
            // inclusive.
            Decimal dNow= HexToDecimal(GetNowValue(row),0);
            Decimal dLowLimit = HexToDecimal(row.LimitLower,0);
            Decimal dUpperLimit = HexToDecimal(row.LimitUpper,0);
            if( dNow<dLowLimit
             || dNow>dUpperLimit)
            {
                return false;
            }
            return true;
        }
        public override string LimitUpperAndLower(DSParameter.TBL_ParameterInfoRow row)
        {
            //変換
            Length = Convert.ToByte(row.DataLen);
            //判定
            Decimal dNow= HexToDecimal(GetNowValue(row),0);
            Decimal dLowLimit = HexToDecimal(row.LimitLower,0);
            Decimal dUpperLimit = HexToDecimal(row.LimitUpper,0);
            if( dNow<dLowLimit )
            {
                // Returns the broken limit's hex string unchanged.
                return row.LimitLower;
            }
            if( dUpperLimit<dNow )
            {
                return row.LimitUpper;
            }
            return GetNowValue(row);
        }
        protected override void RowEdit(DSParameter.TBL_ParameterInfoRow row)
        {
            // 値の表示フォーマットを取得
            bool bDispDecimal = !row.IsNowDataTypeNull() && row.NowDataType == DispDataType_Decimal;
            if (bDispDecimal)
            {
                // Uses the same decimal-place fallback and conversion as GetDisplayName, so the
                // limits and the current value share one format.
                byte plen = !row.IsPointUnderLenNull() && row.PointUnderLen >= 0 ? row.PointUnderLen : (byte)0;
                decimal dLowerLimit = ConvertUtil.ToNumber(row.LimitLower, plen, isSign);
                decimal dUpperLimit = ConvertUtil.ToNumber(row.LimitUpper, plen, isSign);
                decimal dStandardValue = ConvertUtil.ToNumber(row.StandardValue, plen, isSign);
                string sFormat = "F" + plen.ToString();

                row.LimitLowerDisplayString = dLowerLimit.ToString(sFormat);
                row.LimitUpperDisplayString = dUpperLimit.ToString(sFormat);
                row.StandardValueDisplayString = dStandardValue.ToString(sFormat);
            }
            else
            {
                // Any code other than "10", null included, keeps hex display and is normalized to
                // "16".
                base.RowEdit(row);
                row.NowDataType = DispDataType_Hex;
            }
        }
    }
}
