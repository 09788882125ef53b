/*
 * Wraps an application address row and adds its standard value and upper and lower limits as
 * decimals, each parsed by AxisUtils with this instance passed in.
 */
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    /// <summary>
    /// 境界値付きアプリケーションアドレス情報
    /// </summary>
    public class AppAddrInfoEx : ApplicationAddressInfoManager.AppAddrInfo
    {
        /// <summary>
        /// Row comes from the base class, whose constructor has already run with addrRow before
        /// these checks.
        /// </summary>
        public AppAddrInfoEx(DSAmpInfo.TBL_500_SetupApplicationAddressRow addrRow)
            : base(addrRow)
        {
            // A null column skips parsing and leaves its property at decimal's default of 0, so a
            // missing limit reads as 0.
            if (!Row.IsStandardValueNull())
            {
                this.StandardValue = AxisUtils.ParseNumericDataTypeValue(Row.StandardValue, this);
            }
            if (!Row.IsLimitUpperNull())
            {
                this.MaximumValue = AxisUtils.ParseNumericDataTypeValue(Row.LimitUpper, this);
            }
            if (!Row.IsLimitLowerNull())
            {
                this.MinimumValue = AxisUtils.ParseNumericDataTypeValue(Row.LimitLower, this);
            }
            this.AddrRow = addrRow;
        }

        /// <summary>標準値</summary>
        public decimal StandardValue { get; private set; }

        /// <summary>上限値</summary>
        public decimal MaximumValue { get; private set; }

        /// <summary>下限値</summary>
        public decimal MinimumValue { get; private set; }

        /// <summary>アプリケーションアドレスの行データ</summary>
        public DSAmpInfo.TBL_500_SetupApplicationAddressRow AddrRow { get; private set; }
    }
}
