/*
 * Computes a target address's value from another address. It takes one TBL_052 rule for the
 * condition ID, finds the source row that rule names in dsSrc, and passes both to the Operators
 * instance that CalculationManager maps to the rule's operator code. That operator shapes its
 * result with the target data type, length and decimal places held here. On failure a cause is
 * written into Collector.ResultItems[iAddress] and an empty string is returned. On success the
 * result item also gets either the source address and value or conversion type 11, depending on
 * whether the operator code is zero.
 */
using System;
using CalvaVik.SetupSystem.SS00200.ConversionType.Calc;
using System.Data;
using CalvaVik.SetupSystem.SS00002;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00095;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS00200.ConversionType
{
    /// <summary>
    /// 計算式によるコンバージョンを行うクラス
    /// </summary>
    public class ConversionCalc : ConversionBase
    {

        /// <summary>
        /// Selects the TBL_052 rows for this conversion, while iAddress is the key for every cause
        /// and source entry written to Collector.ResultItems.
        /// </summary>
        private int iConditionID;
        private int iAddress;
        /// <summary>
        /// Target decimal places, passed with strDataType and strDataLen unchanged to
        /// Operators.Calculate, which shapes the result string.
        /// </summary>
        private byte underPoint;
        private DSParameter dsSrc;
        private DSConversion dsConditions;
        private string strDataType=String.Empty;
        private string strDataLen=String.Empty;

        /// <summary>
        /// ConversionCalcクラスのコンストラクタ
        /// </summary>
        /// <param name="conditionId">コンバージョン条件のID</param>
        /// <param name="address">Index1~Index3まで何かに使ってアドレス。</param>
        /// <param name="dsSource">アドレス情報を持つDataSet</param>
        /// <param name="dsCon">コンバージョン情報を持つDataSet</param>
        /// <param name="dataType">変換後のデータタイプ</param>
        /// <param name="dataLen">変換後のデータ長</param>
        /// <param name="pointUnderLen">変換後の小数点下桁数</param>
        public ConversionCalc(
            IConversionResultCollector collector,
            int conditionId,
            int address,
            string dataType,
            string dataLen,
            byte pointUnderLen,
            DSParameter dsSource,
            DSConversion dsCon
            )
            : base(collector)
        {
            // The constructor takes the target format before the two DataSets, an order that
            // differs from the condition-based converters, so positional arguments must be matched
            // with that in mind.
            this.iConditionID = conditionId;
            this.iAddress = address;
            this.strDataType = dataType;
            this.strDataLen = dataLen;
            this.underPoint = pointUnderLen;
            this.dsSrc = dsSource;

            this.dsConditions = dsCon;
        }

        /// <summary>
        /// 変換先データを変換するメソッド
        /// </summary>
        /// <returns>変換結果</returns>
        public override string ParamConvert(ref ConversionState state)
        {
            string result = String.Empty;
            DataRow[] drConditions = this.dsConditions.TBL_052_ConversionConditionType2.
                        Select(this.dsConditions.TBL_052_ConversionConditionType2.ConditionIDColumn.ColumnName + " = " + this.iConditionID.ToString());

            // Only the first row for this condition ID is used. Having none at all is a condition
            // error.
            if (drConditions.Length < 1)
            {
                // コンバージョン条件に不正な値がありました。
                this.Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                return String.Empty;
            }
            DSConversion.TBL_052_ConversionConditionType2Row condition = (DSConversion.TBL_052_ConversionConditionType2Row)drConditions[0];

            // アドレス情報を取得する。
            DataRow[] drAddresses = this.dsSrc.TBL_ParameterInfo.Select(
                this.dsSrc.TBL_ParameterInfo.AddressColumn.ColumnName + " = " + condition.Address);

            if (drAddresses.Length <= 0)
            {
                // アドレスが見つからない
                this.Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                return String.Empty;
            }
            DSParameter.TBL_ParameterInfoRow transAddress = (DSParameter.TBL_ParameterInfoRow)drAddresses[0];

            // A row that exists but has no parameter code is treated the same as a missing
            // address.
            if (transAddress.IsParameterCodeNull())
            {
                // 存在しないアドレス
                this.Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                return String.Empty;
            }

            // An exception from building the dictionary, from the lookup or from Calculate ends
            // here as ConversionConditionError, so no exception from this step reaches the caller.
            try
            {
                CalculationManager calcMng = new CalculationManager();
                Dictionary<byte, Operators> conversionDic = calcMng.CreateCalcDictionary();

                // An operator code with no entry in the dictionary throws KeyNotFoundException,
                // which the catch below records as a condition error.
                Operators operators = conversionDic[condition.Operator];
                // An empty string from the operator is not treated as a failure and passes on with
                // no cause recorded; Mask, for example, returns one when the current value cannot
                // be parsed.
                result = operators.Calculate(transAddress, condition, strDataType, strDataLen, underPoint);
            }
            catch
            {
                // コンバージョン条件に不正な値がありました。
                this.Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                return String.Empty;
            }
            
            // コンバージョン条件に0以外の演算子が指定されている場合はそのアドレスと値を
            // 指定無しの場合はデフォルトのコンバージョンタイプとする
            if (condition.Operator != 0)
            {
                this.Collector.ResultItems[iAddress].SourceAddress = condition.Address;
                this.Collector.ResultItems[iAddress].SourceNowValue = (drAddresses[0] as DSParameter.TBL_ParameterInfoRow).NowValue;
            }
            else
            {
                // With operator 0 the result item's conversion type is replaced by 11 and no
                // source address or value is recorded, yet result still holds whatever the entry
                // for code 0 returned.
                this.Collector.ResultItems[iAddress].ConversionType = 11;
            }

            // Reached only when no failure was recorded, and the string may still be empty as
            // noted above.
            return result;
        }
    }
}
