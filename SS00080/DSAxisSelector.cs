/*
 * Looks up the two amp-state addresses that the axis selector reads, servo status and then alarm
 * status, in the AxisSelector_GetAmpState division of an amp's address table. Call
 * HasAxisSelectorInfo before GetInfoAddress, because GetInfoAddress returns whatever SelectAddress
 * gives, including a negative value for a missing code.
 */
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00000;

namespace CalvaVik.SetupSystem.SS00080
{
    /// <summary>
    /// 軸選択で表示するアンプ状態（区分 510：サーボ状態・アラーム状態）のアドレス
    /// </summary>
    public static class DSAxisSelector
    {
        /// <summary>
        /// This order sets the order of GetInfoAddress's result: index 0 is servo status and index
        /// 1 is alarm status.
        /// </summary>
        private static readonly string[] InfoCodes = {
            DatabaseConstants.AppCode.AxisSelector_GetAmpState.ServoStatus,
            DatabaseConstants.AppCode.AxisSelector_GetAmpState.AlarmStatusCode,
        };

        /// <summary>
        /// サーボ状態・アラーム状態の両方のアドレスがあるか
        /// </summary>
        public static bool HasAxisSelectorInfo(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            foreach (string code in InfoCodes)
            {
                // A negative address means the code is absent, and one missing code is enough to
                // return false.
                if (appAddrTable.SelectAddress(DatabaseConstants.AppDivision.AxisSelector_GetAmpState, code) < 0) return false;
            }
            return true;
        }

        /// <summary>
        /// サーボ状態・アラーム状態のアドレス（この順）
        /// </summary>
        public static List<int> GetInfoAddress(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            var addresses = new List<int>();
            foreach (string code in InfoCodes)
            {
                addresses.Add(appAddrTable.SelectAddress(DatabaseConstants.AppDivision.AxisSelector_GetAmpState, code));
            }
            return addresses;
        }
    }
}
