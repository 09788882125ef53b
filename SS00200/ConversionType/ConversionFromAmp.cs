/*
 * Reads the destination value straight from the amplifier. ParamConvert parses the stored axis
 * number, fetches the value at the stored address and data length through GetAmpValue, and returns
 * it unchanged.
 */
using System;
using System.Globalization;
using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS00200.ConversionType
{
    /// <summary>
    /// アンプから取得するコンバージョンを行うクラス
    /// </summary>
    public class ConversionFromAmp : ConversionBase
    {

        private int iAddress;
        private string strAxisNo = String.Empty;
        private string strDataLen = String.Empty;

        /// <summary>
        /// ConversionFromAmpクラスのコンストラクタ
        /// </summary>
        /// <param name="collector">エラーカウンター</param>
        /// <param name="axisNo">接続軸No</param>
        /// <param name="address">アドレス</param>
        /// <param name="dataLen">データ長</param>
        public ConversionFromAmp(
            IConversionResultCollector collector,
            string axisNo,
            int address,
            string dataLen
            )
            : base(collector)
        {
            this.strAxisNo = axisNo;
            this.iAddress = address;
            this.strDataLen = dataLen;
        }

        /// <summary>
        /// 変換先データを変換するメソッド
        /// </summary>
        /// <returns>変換結果</returns>
        public override string ParamConvert(ref ConversionState state)
        {
            byte axisNo = 0;
            // The axis number is read as hexadecimal, so "0A" gives axis 10 and "1F" gives 31;
            // text above FF or text that is not hex fails and returns an empty string.
            if (!Byte.TryParse(strAxisNo, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out axisNo))
            {
                return String.Empty;
            }
            string hexStr = this.GetAmpValue(axisNo, this.iAddress, this.strDataLen);
            
            // Unlike the other converters, a missing amplifier value throws
            // SetupApplicationException instead of recording a failure cause on the collector.
            if(hexStr == null)
            {
                // アンプからアドレスの値が取得できない
                throw new SetupApplicationException("MSG_02100_E003");
            }
            return hexStr;
        }
    }
}
