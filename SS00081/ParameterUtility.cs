/*
 * Computes a checksum from the input values of the other EEPROM-area rows of a parameter table and
 * writes it into that table's checksum row. SetCheckSum is the only method, and it does nothing
 * when the address or its row is missing.
 */
using System;
using System.Globalization;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS00081
{
    /// <summary>
    /// パラメータテーブルに対する共通処理。
    /// </summary>
    public static class ParameterUtility
    {
        /// <summary>
        /// チェックサムのパラメータ（アプリケーションアドレス区分 "110" コード "500"。セーフティモジュールのみ持つ）に、
        /// EEPROM 領域（AreaKbn=1）の他のパラメータの入力値のバイト和（下位 16 ビット）を設定する。
        /// チェックサムのアドレスが無いアンプでは何もしない。
        /// </summary>
        public static void SetCheckSum(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable ampAddressTable,
            DSAmpInfo.TBL_010_AmpDataTable ampInfoTable, ParameterTable parameterTable)
        {
            int address = ampAddressTable.SelectAddress("110", "500");
            if (address < 0) return;
            var table = parameterTable.DSParameter.TBL_ParameterInfo;
            var sumRow = parameterTable.DSParameter.SelectRow(address);
            if (sumRow == null) return;

            int sum = 0;
            foreach (DSParameter.TBL_ParameterInfoRow row in table)
            {
                if (row == sumRow || row.AreaKbn != 1 || row.IsInputValueNull()) continue;
                string hex = row.InputValue;
                // Input values are hex text read two characters at a time; an odd trailing
                // character is ignored, so "0A1" adds only 0x0A.
                for (int i = 0; i + 2 <= hex.Length; i += 2)
                {
                    sum += byte.Parse(hex.Substring(i, 2), NumberStyles.HexNumber);
                }
            }
            // Only the low 16 bits are kept, as 4 upper-case hex digits: a sum of 0x1234A becomes
            // "234A".
            sumRow.InputValue = (sum & 0xFFFF).ToString("X4");
        }
    }
}
