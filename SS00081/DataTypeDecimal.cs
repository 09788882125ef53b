/*
 * Shows a parameter as a signed or unsigned number with a fixed count of decimal places, while its
 * current value stays a hex string. Unlike DataTypeBase, the limits and standard value are stored
 * as decimal text, so the checks parse them with decimal.Parse and compare them with the hex value
 * scaled by PointUnderLen. RowEdit picks decimal or hex display from NowDataType and records "10"
 * when it chooses decimal. GetDisplayName shows decimal when NowDataType is null or "10".
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
namespace CalvaVik.SetupSystem.SS00081{
    /// <summary>
    /// パラメータ データ型 Decimal
    /// </summary>
    public class DataTypeDecimal : DataTypeBase
{
        /// <summary>
        /// Write-only; sets the isSign used by HexToDecimal and passed to ConvertUtil.
        /// </summary>
        public bool Sign
        {
            set{isSign = value;}
        }
        /// <summary>
        /// 表示用の文字
        /// </summary>
        public override string GetParameterDiplayString(string valHex,byte decimalPlace,string kanriid)
        {
            // Uses whatever Length the last check or clamp set, because this method does not read
            // DataLen.
            Decimal ditemp = HexToDecimal(valHex,decimalPlace);
            return GetDecimalString(ditemp,decimalPlace);
        }
        protected override string GetDisplayName(DSParameter.TBL_ParameterInfoRow row)
        {
            // 値の表示フォーマットを取得
            string strValue = GetNowValue(row);
            // A null NowDataType counts as decimal; any other code leaves the raw hex.
            bool bDispDecimal = row.IsNowDataTypeNull() || row.NowDataType == DispDataType_Decimal;
            if( bDispDecimal )
            {
                decimal dParam = ConvertUtil.ToNumber(strValue, row.PointUnderLen, isSign);
                strValue = GetDecimalString(dParam, row.PointUnderLen);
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
            // Scaling makes the hex value and the decimal-text limits comparable: with Length 2
            // and signed, "FF38" is -200, which becomes -20.0 with PointUnderLen 1, inside the
            // limits "-30.0" to "30.0".
            Decimal dNow= HexToDecimal(GetNowValue(row),row.PointUnderLen);
            Decimal dLowLimit = decimal.Parse(row.LimitLower);
            Decimal dUpperLimit = decimal.Parse(row.LimitUpper);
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
            Decimal dNow= HexToDecimal(GetNowValue(row),row.PointUnderLen);
            Decimal dLowLimit = decimal.Parse(row.LimitLower);
            Decimal dUpperLimit = decimal.Parse(row.LimitUpper);
            if( dNow<dLowLimit )
            {
                // An out-of-range value is replaced by the limit converted back into hex with the
                // row's width, sign and decimal places.
                return ConvertUtil.ToHex(dLowLimit,Length,isSign,row.PointUnderLen);
            }
            if( dUpperLimit<dNow )
            {
                return ConvertUtil.ToHex(dUpperLimit,Length,isSign,row.PointUnderLen);
            }
            return GetNowValue(row);
        }
        protected override void RowEdit(DSParameter.TBL_ParameterInfoRow row)
        {
            Decimal dLowLimit = decimal.Parse(row.LimitLower);
            Decimal dUpperLimit = decimal.Parse(row.LimitUpper);
            Decimal dDefault = decimal.Parse(row.StandardValue);

            // 値の表示フォーマットを取得
            bool bDispDecimal = !row.IsNowDataTypeNull() && row.NowDataType == DispDataType_Hex;
			// Here the flag is true when NowDataType is "16", which selects hex display.
			if( bDispDecimal )
			{
                //Hex表示
				byte DataLen = byte.Parse(row.DataLen);

                //表示専用項目の編集
                row.LimitLowerDisplayString		= ConvertUtil.ToHex(dLowLimit, DataLen, isSign, row.PointUnderLen);
                row.LimitUpperDisplayString		= ConvertUtil.ToHex(dUpperLimit, DataLen, isSign, row.PointUnderLen);
                row.StandardValueDisplayString	= ConvertUtil.ToHex(dDefault, DataLen, isSign, row.PointUnderLen);
            }
            else
            {
                //Decimal表示

                //表示専用項目の編集
                row.LimitLowerDisplayString		= GetDecimalString(dLowLimit, row.PointUnderLen);
                row.LimitUpperDisplayString		= GetDecimalString(dUpperLimit, row.PointUnderLen);
                row.StandardValueDisplayString	= GetDecimalString(dDefault, row.PointUnderLen);

                // Any code other than "16", null included, is normalized to "10".
                row.NowDataType = DispDataType_Decimal;
            }
        }
        private string GetDecimalString(decimal d,byte decimalPlace)
        {
            if(decimalPlace>0)
            {
                // Pads to decimalPlace digits: with 2, the value 3.5 gives "3.50"; with 0, the
                // default decimal formatting is used.
                return d.ToString("0."+new string('0',decimalPlace));
            }
            else
            {
                return d.ToString();
            }
        }
    }
}
