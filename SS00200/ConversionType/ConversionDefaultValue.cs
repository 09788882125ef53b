/*
 * Produces a destination value from a fixed default string by formatting it with StrValueToHexStr
 * for the target data type, length and decimal places. It reads no other rows. An empty default
 * and a formatting failure both give an empty string, and neither records a failure cause nor
 * changes the state.
 */
using System;


namespace CalvaVik.SetupSystem.SS00200.ConversionType
{
    /// <summary>
    /// デフォルト値が設定する、コンバージョンを行うクラス
    /// </summary>
    public class ConversionDefaultValue : ConversionBase
    {
        /// <summary>実際の小数点下桁数</summary>
        private byte pointUnderLen;
        private string strDefaultValue = String.Empty;
        private string strDataType = String.Empty;
        private string strDataLen = String.Empty;

        /// <summary>
        /// ConversionDefaultValueクラスのコンストラクタ
        /// </summary>
        /// <param name="collector">エラーカウンター</param>
        /// <param name="defaultValue">デフォルト値文字列</param>
        /// <param name="dataType">変換後のデータタイプ</param>
        /// <param name="dataLen">変換後のデータ長</param>
        /// <param name="underPoint">変換後の小数点下桁数</param>
        public ConversionDefaultValue(
                                    IConversionResultCollector collector,
                                    string defaultValue,
                                    string dataType,
                                    string dataLen,
                                    byte underPoint
                                    )
                                    : base(collector)
        {
            this.strDefaultValue = defaultValue;
            this.strDataType = dataType;
            this.strDataLen = dataLen;
            this.pointUnderLen = underPoint;
        }

        /// <summary>
        /// 変換先データを変換するメソッド
        /// </summary>
        /// <returns>変換結果</returns>
        public override string ParamConvert(ref ConversionState state)
        {
            // Only an empty string stops here; a null default goes on to StrValueToHexStr, and any
            // exception it throws there is still caught below.
            if (strDefaultValue == String.Empty)
            {
                //デフォルト値に文字列が設定されていない
                return String.Empty;
            }
            string strResult = String.Empty;
            // Any formatting exception is swallowed and shows up only as an empty result.
            try
            {
                strResult = this.StrValueToHexStr(strDefaultValue, strDataType, strDataLen, pointUnderLen);
            }
            catch
            {
                //変換に失敗
                return String.Empty;
            }
            return strResult;
        }
    }
}
