/*
 * Handles a text parameter whose value is a Hex string of two digits per character. Display strips
 * trailing 00 pairs and converts the rest with ConvertUtil.ToAscii. Validation accepts only
 * printable codes, optionally followed by 00 padding.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
namespace CalvaVik.SetupSystem.SS00081{
    /// <summary>
    /// 文字列型（データ型 30）。値は ASCII 文字のコードを 2 桁ずつ並べた Hex 文字列。
    /// </summary>
    public class DataTypeText : DataTypeBase
    {
        public override DataGridViewContentAlignment DataGridValueAlign
        {
            get { return DataGridViewContentAlignment.MiddleLeft; }
        }

        public override string GetParameterDiplayString(string valHex, byte decimalPlace, string kanriid)
        {
            return ToDisplayText(valHex);
        }

        protected override string GetDisplayName(DSParameter.TBL_ParameterInfoRow row)
        {
            return ToDisplayText(GetNowValue(row));
        }

        /// <summary>
        /// 末尾の埋め文字（0x00）を除いて ASCII 文字列にする
        /// </summary>
        private static string ToDisplayText(string valHex)
        {
            int length = valHex.Length;
            // Drops 00 pairs from the end only. Example: "41420000" has length 8 and shrinks to 6
            // and then 4, so "4142" is converted. An all-zero value leaves an empty string.
            while (length >= 2 && valHex.Substring(length - 2, 2) == "00")
            {
                length -= 2;
            }
            return ConvertUtil.ToAscii(valHex.Substring(0, length));
        }

        /// <summary>
        /// 値が 2 桁ずつの Hex で、各文字が表示できる ASCII 文字（0x20～0x7E）か、末尾埋めの 0x00 なら有効
        /// </summary>
        public override bool CheckEnableString(DSParameter.TBL_ParameterInfoRow row)
        {
            string nowValue = GetNowValue(row);
            // An odd length cannot split into two-digit codes, so it fails at once.
            if (nowValue.Length % 2 != 0)
            {
                return false;
            }
            // Set at the first 00, after which any nonzero code fails. So "41004100" is rejected
            // while "41420000" passes, and an empty value skips the loop and counts as valid.
            bool padding = false;
            for (int i = 0; i < nowValue.Length; i += 2)
            {
                byte code;
                if (!byte.TryParse(nowValue.Substring(i, 2), System.Globalization.NumberStyles.HexNumber, null, out code))
                {
                    return false;
                }
                if (code == 0x00)
                {
                    padding = true;
                }
                else if (padding || code < 0x20 || 0x7E < code)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 文字列に上下限は無いので現在値をそのまま返す
        /// </summary>
        public override string LimitUpperAndLower(DSParameter.TBL_ParameterInfoRow row)
        {
            return GetNowValue(row);
        }
    }
}
