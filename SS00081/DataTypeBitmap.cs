/*
 * Shows a parameter as grouped binary digits instead of hex, left-aligned in the grid. Each
 * display string, for the current value, the limits and the standard value, passes the hex text
 * through ConvertUtil.ToBinary and then BinalyFormat. The validity check and clamping compare hex
 * values as in DataTypeBase, always unsigned because this class has no Sign setter.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
namespace CalvaVik.SetupSystem.SS00081{
    /// <summary>
    /// パラメータ データ型 Bitmap
    /// </summary>
    public class DataTypeBitmap : DataTypeBase
	{
        /// <summary>
        /// DataGridView表示セル値アライメント
        /// </summary>
        public override DataGridViewContentAlignment DataGridValueAlign{
            get{return System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;}
        }
        /// <summary>
        /// 表示用の文字
        /// </summary>
        public override string GetParameterDiplayString(string valHex,byte decimalPlace,string kanriid)
        {
            return BinalyFormat(ConvertUtil.ToBinary(valHex));
        }
        protected override string GetDisplayName(DSParameter.TBL_ParameterInfoRow row)
        {
            return BinalyFormat(ConvertUtil.ToBinary(GetNowValue(row)));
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
            // Limits are read as hex with the row's width and no decimal places; both bounds are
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
            // Returns the broken limit's own hex string when the value is out of range.
            if( dNow<dLowLimit )
            {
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
            // The base copy runs first and is then overwritten with the formatted binary strings.
            base.RowEdit(row);
			row.LimitLowerDisplayString			= BinalyFormat(ConvertUtil.ToBinary(row.LimitLower));
            row.LimitUpperDisplayString			= BinalyFormat(ConvertUtil.ToBinary(row.LimitUpper));
            row.StandardValueDisplayString		= BinalyFormat(ConvertUtil.ToBinary(row.StandardValue));
        }



        /// <summary>
        /// Splits the digits into groups of four, joined by "-" inside each eight digits and by a
        /// space at every eighth digit: "1010110011110000" becomes "1010-1100 1111-0000". The input
        /// length must be a multiple of four, or Substring throws.
        /// </summary>
        private string BinalyFormat(string value)
        {
            string format = string.Empty;
            for(int i=0;i<value.Length;i+=4)
            {
                if(format.Length>0)
                {
                    //8bit毎はスペースで区切る
                    if(i%8==0){format += " ";}
                    else      {format += "-";}
                }
                format += value.Substring(i,4);
            }
            return format;
        }
    }
}
