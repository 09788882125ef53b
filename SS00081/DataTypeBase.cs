/*
 * Turns a parameter row's current value, held as a hex string, into display text and checks it
 * against the row's lower and upper limits, with subclasses overriding the display and limit rules
 * for each data type. EditParameterDiplayColumn and GetParameterDisplayColumn both run
 * CheckEnableString first and use GetDisplayName only when it passes, falling back to "(Unknown)".
 * EditParameterDiplayColumn then calls RowEdit to fill the limit and standard-value display
 * columns. CheckEnableString and LimitUpperAndLower set Length from the row's DataLen, and
 * HexToDecimal reads that Length together with isSign, so the hex conversion depends on which row
 * was last checked.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
namespace CalvaVik.SetupSystem.SS00081{
    /// <summary>
    /// パラメータ データ型ベース
    /// </summary>
    public class DataTypeBase{
        /// <summary>
        /// Codes held in a row's NowDataType that choose decimal ("10") or hex ("16") display.
        /// </summary>
        public const string DispDataType_Decimal = "10";
        public const string DispDataType_Hex = "16";
        /// <summary>
        /// Set only through the Sign setters of subclasses; left false, it makes HexToDecimal parse
        /// values as unsigned.
        /// </summary>
        protected bool isSign ;//符号
        //データサイズ
        private byte bLength ;
        /// <summary>
        /// Byte width of the value; HexToDecimal handles only the widths 1, 2, 4 and 8.
        /// </summary>
        public byte Length{
            set{bLength=value;}
            get{return bLength;}
        }
        /// <summary>
        /// DataGridView表示セル値アライメント
        /// </summary>
        public virtual DataGridViewContentAlignment DataGridValueAlign{
            get{return System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;}
        }
        /// <summary>
        /// 表示用の文字
        /// </summary>
        /// <param name="valHex">Hex値</param>
        /// <param name="decimalPlace">小数点以下桁数</param>
        /// <param name="kanriid">管理ID</param>
        /// <returns>表示用文字列</returns>
        public virtual string GetParameterDiplayString(string valHex,byte decimalPlace,string kanriid)
        {
            //求められているのはDataGridViewの値レコードで16進数の文字なんで、頻繁に使用するであろうHex値だけア関数化
            return valHex;
        }
        /// <summary>
        /// 表示列用表示文字列
        /// </summary>
        public void EditParameterDiplayColumn(DSParameter.TBL_ParameterInfoRow row)
        {
            //有効値チェックで有効な場合には、表示文字列を更新
            if( CheckEnableString(row) )
            {
                row.NowValueDisplayString = GetDisplayName(row);
            }
            else
            {
                row.NowValueDisplayString = "(Unknown)";
            }
            //継承先が使用する表示文字を更新する
            RowEdit(row);
        }
        /// <summary>
        /// 表示列用表示文字列を返す
        /// </summary>
        public string GetParameterDisplayColumn(DSParameter.TBL_ParameterInfoRow row)
        {
            //有効値チェックで有効な場合には、表示文字列を返す
            if(CheckEnableString(row))
            {
                return GetDisplayName(row);
            }
            return "(Unknown)";
        }

        /// <summary>
        /// パラメータのHex値を返す
        /// </summary>
        public string GetNowValueAsHex(DSParameter.TBL_ParameterInfoRow row)
        {
            return GetNowValue(row);
        }
        /// <summary>
        /// 表示用文字列取得
        /// </summary>
        protected virtual string GetDisplayName(DSParameter.TBL_ParameterInfoRow row)
        {
            return GetNowValue(row);
        }
        /// <summary>
        /// 現在値有効可否取得
        /// </summary>
        public virtual bool CheckEnableString(DSParameter.TBL_ParameterInfoRow row)
        {
            //変換
            Length = Convert.ToByte(row.DataLen);
            //判定
            if( GetNowValue(row).Length == 0 )
            {
                // An empty or null current value counts as invalid before any parsing is
                // attempted.
                return false;
            }
            // Limits are hex strings here, parsed with the same width and sign as the current
            // value, and both bounds are inclusive: with Length 1 and unsigned, "05" passes the
            // limits "00" to "0A".
            Decimal dNow = HexToDecimal(GetNowValue(row),0);
            Decimal dLowLimit = HexToDecimal(row.LimitLower,0);
            Decimal dUpperLimit = HexToDecimal(row.LimitUpper,0);
            if( dNow<dLowLimit
             || dNow>dUpperLimit)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 上下限チェック結果を返す
        /// </summary>
        public virtual string LimitUpperAndLower(DSParameter.TBL_ParameterInfoRow row)
        {
            //変換
            Length = Convert.ToByte(row.DataLen);
            //判定
            Decimal dNow = HexToDecimal(GetNowValue(row),0);
            Decimal dLowLimit = HexToDecimal(row.LimitLower,0);
            Decimal dUpperLimit = HexToDecimal(row.LimitUpper,0);
            // Clamps the value: returns the broken limit's hex string unchanged, or the current
            // value when it is within range.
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
        /// <summary>
        /// 行情報を編集する
        /// </summary>
        /// <param name="row">専用行情報</param>
        protected virtual void RowEdit(DSParameter.TBL_ParameterInfoRow row)
        {
            // The raw limit and standard-value strings are copied through the column indexer into
            // the display columns; subclasses call this first or replace it.
            DSParameter.TBL_ParameterInfoDataTable dt = (DSParameter.TBL_ParameterInfoDataTable)row.Table;
            //表示専用はコピー
            row[dt.LimitLowerDisplayStringColumn]   = row[dt.LimitLowerColumn];
            row[dt.LimitUpperDisplayStringColumn]   = row[dt.LimitUpperColumn];
            row[dt.StandardValueDisplayStringColumn]= row[dt.StandardValueColumn];
        }

        /// <summary>
        /// 現在値(Hex)文字列を取得する
        /// </summary>
        protected string GetNowValue(DSParameter.TBL_ParameterInfoRow row)
        {
            string nowValue = string.Empty;
            // Any exception while reading the row yields the empty string, which CheckEnableString
            // treats as invalid.
            try
            {
                if( !row.IsNowValueNull())
                {
                    nowValue= row.NowValue;
                }
            }
            catch{}
            return nowValue;
        }

        /// <summary>
        /// Hex値を10進数値に変換する
        /// </summary>
        /// <param name="strHex">Hex値文</param>
        /// <param name="plen">小数点以下桁数</param>
        /// <returns>演算値</returns>
        protected decimal HexToDecimal(string strHex,byte plen)
        {
            // Divisor for plen decimal places, for example plen 2 gives 100.
            ulong calc = (ulong)Math.Pow(10,plen);

            // When signed, the string is parsed as two's complement of Length bytes: with Length
            // 2, "FFFE" gives -2, or -0.2 with plen 1; unsigned, it gives 65534, or 6553.4. A
            // string too wide for the type makes Convert throw OverflowException.
            if( isSign )
            {
                switch( bLength )
                {
                    case 1:
                        {
                            return ((decimal)Convert.ToSByte(strHex,16)/(decimal)calc);
                        }
                    case 2:
                        {
                            return ((decimal)Convert.ToInt16(strHex,16)/(decimal)calc);
                        }
                    case 4:
                        {
                            return ((decimal)Convert.ToInt32(strHex,16)/(decimal)calc);
                        }
                    case 8:
                        {
                            return ((decimal)Convert.ToInt64(strHex,16)/(decimal)calc);
                        }
                }
            }
            else
            {
                switch( bLength )
                {
                    case 1:
                        {
                            return ((decimal)Convert.ToByte(strHex,16)/(decimal)calc);
                        }
                    case 2:
                        {
                            return ((decimal)Convert.ToUInt16(strHex,16)/(decimal)calc);
                        }
                    case 4:
                        {
                            return ((decimal)Convert.ToUInt32(strHex,16)/(decimal)calc);
                        }
                    case 8:
                        {
                            return ((decimal)Convert.ToUInt64(strHex,16)/(decimal)calc);
                        }
                }
            }
            // A Length other than 1, 2, 4 or 8 falls through to zero.
            return (decimal)0;
        }
    }
}
