/*
 * Picks a destination value by testing other address rows against prioritized rules. ParamConvert
 * loads the rules for one condition ID, sorted by Priority, and resolves each rule's address to a
 * parameter row, building a list that is paired one-to-one with the rules. CompareReadValue then
 * walks the rules in that order, and the first rule whose source row meets its comparison supplies
 * the result through SettingValue. Failures record a cause on the collector entry for this
 * object's own address and return an empty string; a source row with no current value instead sets
 * the state to Unconverted.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS00200.ConversionType
{
    /// <summary>
    /// アドレス値によるコンバージョンを行うクラス
    /// </summary>
    public class ConversionAmpCondition : ConversionBase
    {
        /// <summary>条件None</summary>
        private const byte NONE = 0;
        /// <summary>条件は==</summary>
        private const byte EQUAL = 1;
        /// <summary>条件は&gt;</summary>
        private const byte GREATER_THAN = 2;
        /// <summary>条件は&gt;=</summary>
        private const byte AND_OVER = 3;
        /// <summary>条件は&lt;=</summary>
        private const byte AND_UNDER = 4;
        /// <summary>条件は&lt;</summary>
        private const byte LESS_THAN = 5;

        /// <summary>
        /// Address of the row being converted, and the key into Collector.ResultItems for every
        /// failure this class records.
        /// </summary>
        private int iConditionID;
        private int iAddress;
        private DSParameter dsDest;
        private DSConversion dsConditions;
        private byte destPointUnder;
        private string strDataType=String.Empty;
        private string strDataLen=String.Empty;

        /// <summary>
        /// ConversionAmpConditionクラスのコンストラクタ
        /// </summary>
        /// <param name="conditionId">コンバージョン条件のID</param>
        /// <param name="address">動作に必要なテーブル内の行を示すアドレス</param>
        /// <param name="dsDestination">アドレス情報を持つDataSet</param>
        /// <param name="dsCon">コンバージョン情報を持つDataSet</param>
        /// <param name="dataType">変換後のデータタイプ</param>
        /// <param name="dataLen">変換後のデータ長</param>
        /// <param name="underPoint">変換後の小数点下桁数</param>
        public ConversionAmpCondition(
                                IConversionResultCollector collector,
                                int conditionId,
                                int address,
                                DSParameter dsDestination,
                                DSConversion dsCon,
                                string dataType,
                                string dataLen,
                                byte underPoint
                                )
                                : base(collector)
        {
            this.iConditionID = conditionId;
            this.iAddress = address;
            this.dsDest = dsDestination;
            this.dsConditions = dsCon;
            this.strDataType = dataType;
            this.strDataLen = dataLen;
            this.destPointUnder = underPoint;
        }

        /// <summary>
        /// 変換先データを変換するメソッド
        /// </summary>
        /// <returns>変換結果</returns>
        public override string ParamConvert(ref ConversionState state)
        {
            // アドレス情報を取得する。
            DataRow[] drConditions = this.dsConditions.TBL_053_ConversionConditionType3.Select(
                this.dsConditions.TBL_053_ConversionConditionType3.ConditionIDColumn.ColumnName + " = " + this.iConditionID.ToString(),
                this.dsConditions.TBL_053_ConversionConditionType3.PriorityColumn.ColumnName);

            // Having no rule for the condition ID counts as a configuration error, not as a value
            // that falls outside the rules.
            if (drConditions.Length < 1)
            {
                // コンバージョン条件に不正な値がありました。
                this.Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                return String.Empty;
            }

            List<DSParameter.TBL_ParameterInfoRow> srcAddressList = new List<DSParameter.TBL_ParameterInfoRow>();
            foreach (DataRow dr in drConditions)
            {
                DSConversion.TBL_053_ConversionConditionType3Row condition = (DSConversion.TBL_053_ConversionConditionType3Row)dr;
                DataRow[] drAddresses = this.dsDest.TBL_ParameterInfo.Select(
                    this.dsDest.TBL_ParameterInfo.AddressColumn.ColumnName + " = " + condition.Address);

                if (drAddresses.Length <= 0)
                {
                    // アドレスが見つからない
                    Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                    return String.Empty;
                }

                // If several parameter rows share the address, only the first one is used.
                DSParameter.TBL_ParameterInfoRow destCompareRow = (DSParameter.TBL_ParameterInfoRow)drAddresses[0];
                // A rule that points at the row being converted would compare the target with
                // itself, so it is rejected as a condition error.
                if (destCompareRow.Address == this.iAddress)
                {
                    // 条件に自身のアドレスが指定された。
                    Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                    return String.Empty;
                }
                if (destCompareRow.IsParameterCodeNull())
                {
                    //存在しないアドレス
                    Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                    return string.Empty;
                }
                else if (destCompareRow.IsNowValueNull())
                {
                    // A source with no value yet stops the whole conversion without recording a
                    // failure cause; the caller gets Unconverted and an empty string.
                    state = ConversionState.Unconverted;
                    return String.Empty;
                }
                // Rows are added in rule order, so srcAddressList[i] always belongs to
                // drConditions[i]; CompareReadValue depends on that pairing.
                srcAddressList.Add(destCompareRow);
            }

            string strResult = String.Empty;

            // An exception thrown while comparing or formatting is reported as a condition error
            // rather than passed to the caller.
            try
            {
                // アドレス情報を比較して値を設定する。
                strResult = this.CompareReadValue(srcAddressList, drConditions);
            }
            catch
            {
                // コンバージョン条件に不正な値がありました。
                this.Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                return String.Empty;
            }
            return strResult;
        }

        /// <summary>
        /// アドレス値で判別して条件が満たしているかを比較するメソッド
        /// </summary>
        /// <param name="srcAddressList">条件が記述されているアドレスリスト</param>
        /// <param name="conditions">条件行</param>
        /// <returns>比較結果</returns>
        private string CompareReadValue(List<DSParameter.TBL_ParameterInfoRow> srcAddressList,
                                        DataRow[] conditions)
        {
            //条件ごとに値が適切かを判断する。
            int iIndex = 0;
            // Rules arrive sorted by Priority, so the lowest priority value that matches wins; for
            // example, if the priority 1 rule fails and the priority 2 rule holds, priority 2
            // decides the value.
            foreach (DataRow dr in conditions)
            {
                DSConversion.TBL_053_ConversionConditionType3Row condition = (DSConversion.TBL_053_ConversionConditionType3Row)dr;

                //演算子に不正な定義がされていないかチェックを行う
                if ((condition.Operator1 != NONE && condition.IsOperand1Null())
                 || (condition.Operator2 != NONE && condition.IsOperand2Null()))
                {
                    //条件式に不正な値が含まれた。
                    this.Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                    // Returned when an operator other than NONE has a null operand, because that
                    // comparison could not be evaluated.
                    return String.Empty;
                }

                //条件確認
                ConversionBase.CompareItem ci = new ConversionBase.CompareItem(
                        condition.Operand1,
                        condition.Operand2,
                        condition.Operator1,
                        condition.Operator2
                        );

                // iIndex advances only on a miss, and a hit returns at once, so it keeps pace with
                // the foreach position.
                if (!IsConditionMeet(srcAddressList[iIndex], ci))
                {
                    // 条件に適合しない時は次の条件の比較に
                    iIndex++;
                    continue;
                }
                // The matching rule and the source row's current value go to SettingValue, which
                // builds the result in the target data type, length and decimal places.
                return SettingValue(condition, srcAddressList[iIndex].NowValue, this.strDataType, this.strDataLen, iAddress, this.destPointUnder);
            }

            // 条件の適当する行がない
            this.Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.OutOfConditions;
            // Reached only when every rule was checked and none matched.
            return String.Empty;
        }
    }
}
