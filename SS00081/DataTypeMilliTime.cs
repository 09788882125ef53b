/*
 * Treats a parameter's hex value as a count of milliseconds: it renders the value as hours,
 * minutes, seconds and milliseconds, and checks or clamps it against limits stored on the row. The
 * value arrives as hex through GetNowValue and HexToDecimal. The lower limit, upper limit and
 * standard value are parsed as decimal strings.
 */
using System;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS00081
{
    public class DataTypeMilliTime : DataTypeBase
    {
        public override DataGridViewContentAlignment DataGridValueAlign
        {
            get
            {
                return DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Splits the count by repeated modulo and division, so 3723456 gives 456 ms, 3 s, 2 min
        /// and 1 h, which formats as "1:02:03.456". Hours are never wrapped, so large values simply
        /// show more hour digits.
        /// </summary>
        public static string Format(ulong timeValue)
        {
            ulong val = timeValue;
            ulong mSec = val % 1000;
            val /= 1000;
            ulong Sec = val % 60;
            val /= 60;
            ulong Min = val % 60;
            val /= 60;
            ulong Hour = val;
            return string.Format("{0}:{1:D2}:{2:D2}.{3:D3}", Hour, Min, Sec, mSec);
        }

        public override bool CheckEnableString(DSParameter.TBL_ParameterInfoRow row)
        {
            // Length is taken from the row's DataLen here and reused below as the byte width when
            // limits are turned back into hex.
            Length = Convert.ToByte(row.DataLen);
            string val = GetNowValue(row);
            // An empty current value counts as invalid rather than as zero.
            if (val.Length == 0) return false;
            decimal num = (decimal)(ulong)HexToDecimal(val, 0);
            decimal limitLower = ulong.Parse(row.LimitLower);
            decimal limitUpper = ulong.Parse(row.LimitUpper);
            if (num < limitLower || limitUpper < num) return false;
            return true;
        }

        public override string LimitUpperAndLower(DSParameter.TBL_ParameterInfoRow row)
        {
            Length = Convert.ToByte(row.DataLen);
            string val = GetNowValue(row);
            decimal num = (decimal)(ulong)HexToDecimal(val, 0);
            decimal limitLower = ulong.Parse(row.LimitLower);
            decimal limitUpper = ulong.Parse(row.LimitUpper);
            // An out-of-range value is replaced by the nearer limit, re-encoded as hex. An
            // in-range value is returned unchanged.
            if (num < limitLower) return ConvertUtil.ToHex(limitLower, Length, isSign, 0);
            if (limitUpper < num) return ConvertUtil.ToHex(limitUpper, Length, isSign, 0);

            return val;
        }

        public override string GetParameterDiplayString(string valHex, byte decimalPlace, string kanriid)
        {
            ulong val = (ulong)HexToDecimal(valHex, 0);
            return Format(val);
        }

        protected override string GetDisplayName(DSParameter.TBL_ParameterInfoRow row)
        {
            string hex = GetNowValue(row);
            return GetParameterDiplayString(hex, 0, null);
        }

        protected override void RowEdit(DSParameter.TBL_ParameterInfoRow row)
        {
            // The limit and standard strings must be plain decimal numbers, since ulong.Parse
            // throws on anything else, including a sign.
            row.LimitLowerDisplayString = Format(ulong.Parse(row.LimitLower));
            row.LimitUpperDisplayString = Format(ulong.Parse(row.LimitUpper));
            row.StandardValueDisplayString = Format(ulong.Parse(row.StandardValue));
        }

    }
}
