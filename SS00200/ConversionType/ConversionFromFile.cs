/*
 * Copies the stored current value of one source address into the target address. ParamConvert
 * takes the first TBL_051 rule for the condition ID and finds the row for its address in dsSrc. It
 * returns that row's NowValue unchanged and records the source address and value on the target's
 * result item. A missing rule or address writes a cause to Collector.ResultItems[iAddress] and
 * returns an empty string.
 */
using System;
using System.Data;

using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS00200.ConversionType
{
    /// <summary>
    /// ファイルから取得するコンバージョンを行うクラス
    /// </summary>
    public class ConversionFromFile : ConversionBase
    {
        /// <summary>
        /// Key for the TBL_051 lookup. Unlike the other converters, no target type, length or
        /// decimal places are held here, so nothing reshapes the copied value.
        /// </summary>
        private int iConditionID;
        private int iAddress;
        private DSParameter dsSrc;
        private DSConversion dsConditions;

        /// <summary>
        /// ConversionFromFileクラスのコンストラクタ
        /// </summary>
        /// <param name="conditionId">コンバージョン条件のID</param>
        /// <param name="address">変換先アドレス</param>
        /// <param name="dsSource">アドレス情報を持つDataSet</param>
        /// <param name="dsCon">コンバージョン情報を持つDataSet</param>
        public ConversionFromFile(
            IConversionResultCollector collector,
            int conditionId,
            int address,
            DSParameter dsSource,
            DSConversion dsCon
            )
            : base(collector)
        {
            this.iConditionID = conditionId;
            this.iAddress = address;
            this.dsSrc = dsSource;
            this.dsConditions = dsCon;
        }

        /// <summary>
        /// 変換先データを変換するメソッド
        /// </summary>
        /// <returns>変換結果</returns>
        public override string ParamConvert(ref ConversionState state)
        {
            // Only the first condition row with this ID is used.
            DataRow[] drConditions = this.dsConditions.TBL_051_ConversionConditionType1.
                        Select(this.dsConditions.TBL_051_ConversionConditionType1.ConditionIDColumn.ColumnName + " = " + this.iConditionID.ToString());

            if (drConditions.Length < 1)
            {
                // コンバージョン条件に不正な値がありました。
                this.Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                return String.Empty;
            }
            DSConversion.TBL_051_ConversionConditionType1Row condition = (DSConversion.TBL_051_ConversionConditionType1Row)drConditions[0];

            // アドレス情報を取得する。
            DataRow[] drAddresses = this.dsSrc.TBL_ParameterInfo.Select(
                this.dsSrc.TBL_ParameterInfo.AddressColumn.ColumnName + " = " + condition.Address);

            // No match gives AddressNotFound, and when there are several matches only the first
            // row is read.
            if (drAddresses.Length <= 0)
            {
                // アドレスが見つからない
                this.Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                return String.Empty;
            }
            
            DSParameter.TBL_ParameterInfoRow transAddress = (DSParameter.TBL_ParameterInfoRow)drAddresses[0];

            if (transAddress.IsParameterCodeNull())
            {
                //存在しないアドレス
                this.Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                return string.Empty;
            }
            // 取得先アドレスとデータを取得する。
            this.Collector.ResultItems[iAddress].SourceNowValue = transAddress.NowValue;
            // Both source entries are written only on this success path, just before the value is
            // returned.
            this.Collector.ResultItems[iAddress].SourceAddress = condition.Address;

            // The string is returned exactly as stored, so its format must already suit the target
            // address.
            return transAddress.NowValue;
        }
    }
}
