/*
 * Chooses which conversion to run for a destination row by testing live amplifier values against
 * prioritized rules, then runs it. ParamConvert loads the rules for the map row's condition ID.
 * GetCompareAddressList resolves each rule's address in a copy of the axis parameter table.
 * CompareReadValue reads each address from the amplifier and returns the first rule that matches.
 * CallParameterConvert then points the shared map row at that rule's type and chaining ID, runs
 * the converter that ConversionManager builds, and restores the row. Failures record a cause and
 * the map's default conversion type on the destination row's collector entry.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00081;


namespace CalvaVik.SetupSystem.SS00200.ConversionType
{
    /// <summary>
    /// 変換内容によりコンバージョンを行うクラス
    /// </summary>
    public class ConversionDecideCondition : ConversionBase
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
        /// Map row that is shared with ConversionManager; CallParameterConvert changes it only
        /// while a chained conversion runs.
        /// </summary>
        private DSConversion.TBL_050_ConversionMapRow condition;
        private DSParameter.TBL_ParameterInfoRow destRow;
        private DSParameter dsSrc;
        private DSParameter dsDest;
        private DSConversion dsConditions;
        private AxisManager axisMng;
        /// <summary>
        /// Stays -1 when the map row has no ConditionID, so the rule lookup then finds only rules
        /// stored under -1.
        /// </summary>
        private int iConditionID = -1;

        /// <summary>
        /// ConversionDecideConditionクラスのコンストラクタ
        /// </summary>
        /// <param name="conditionRow">コンバージョンマップの行</param>
        /// <param name="row">変換先アドレス行</param>
        /// <param name="dsSource">アドレス情報を持つDataSet</param>
        /// <param name="dsDestination">アドレス情報を持つDataSet</param>
        /// <param name="dsConversionMap">コンバージョン情報を持つDataSet</param>
        /// <param name="axis">軸管理</param>
        public ConversionDecideCondition(
                                IConversionResultCollector collector,
                                DSConversion.TBL_050_ConversionMapRow conditionRow,
                                DSParameter.TBL_ParameterInfoRow row,
                                DSParameter dsSource,
                                DSParameter dsDestination,
                                DSConversion dsConversionMap,
                                AxisManager axis
                                )
                                : base(collector)
        {
            this.condition = conditionRow;
            this.destRow = row;
            this.dsSrc = dsSource;
            this.dsDest = dsDestination;
            this.dsConditions = dsConversionMap;
            this.axisMng = axis;
            if (!conditionRow.IsConditionIDNull())
            {
                this.iConditionID = conditionRow.ConditionID;
            }
        }

        /// <summary>
        /// 変換先データを変換するメソッド
        /// </summary>
        /// <returns>変換結果</returns>
        public override string ParamConvert(ref ConversionState state)
        {
            // アドレス情報を取得する。
            DataRow[] drConditions = this.dsConditions.TBL_054_ConversionConditionType4.Select(
                this.dsConditions.TBL_054_ConversionConditionType4.ConditionIDColumn.ColumnName + " = " + this.iConditionID,
                this.dsConditions.TBL_054_ConversionConditionType4.PriorityColumn.ColumnName);

            // Each failure path below also sets the entry's ConversionType to the map's default,
            // so the result reports the fallback type.
            if (drConditions.Length < 1)
            {
                // コンバージョン条件に不正な値がありました。
                this.Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                this.Collector.ResultItems[destRow.Address].ConversionType = this.condition.DefaultConversionType;
                return String.Empty;
            }

            // A null list means that at least one rule's address could not be resolved.
            List<DSParameter.TBL_ParameterInfoRow> addressList = GetCompareAddressList(drConditions);

            if (addressList == null)
            {
                // アドレスが見つからない
                Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                this.Collector.ResultItems[destRow.Address].ConversionType = this.condition.DefaultConversionType;
                return String.Empty;
            }

            string strResult = String.Empty;

            // Exceptions from parsing the axis number, from the comparison or from the chained
            // converter all end here as a condition error with the default type.
            try
            {
                // アドレス情報を比較して値を設定する。
                DSConversion.TBL_054_ConversionConditionType4Row row = this.CompareReadValue(addressList, drConditions);

                // Null means that no rule matched, or that CompareReadValue stopped early on a
                // missing amplifier value or a bad operand.
                if (row == null)
                {
                    this.Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.OutOfConditions;
                    this.Collector.ResultItems[destRow.Address].ConversionType = this.condition.DefaultConversionType;
                    return String.Empty;
                }

                // A chosen rule with conversion type 5 is not run and is treated as a condition
                // error.
                if (row.ConversionType == 5)
                {
                    // コンバージョン条件に不正な値がありました。
                    this.Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                    this.Collector.ResultItems[destRow.Address].ConversionType = this.condition.DefaultConversionType;
                    return String.Empty;

                }
                strResult = this.CallParameterConvert(row, ref state);

            }
            catch
            {
                // コンバージョン条件に不正な値がありました。
                this.Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                this.Collector.ResultItems[destRow.Address].ConversionType = this.condition.DefaultConversionType;
                return String.Empty;
            }
            return strResult;
        }

        /// <summary>
        /// アドレス値で判別して条件が満たしているかを比較するメソッド
        /// </summary>
        /// <param name="addressList">条件が記述されているアドレスリスト</param>
        /// <param name="conditions">条件行</param>
        /// <returns>比較結果</returns>
        private DSConversion.TBL_054_ConversionConditionType4Row CompareReadValue(List<DSParameter.TBL_ParameterInfoRow> addressList, DataRow[] conditions)
        {
            // The axis number is parsed as decimal; a non-numeric value throws, and ParamConvert's
            // catch turns that into a condition error.
            byte axis = Byte.Parse(this.axisMng.AxisNo);

            //条件ごとに値が適切かを判断する。
            int iIndex = 0;
            foreach (DataRow dr in conditions)
            {
                DSConversion.TBL_054_ConversionConditionType4Row condition = (DSConversion.TBL_054_ConversionConditionType4Row)dr;
                // The amplifier is read only for the rules that are actually tested, in priority
                // order, so reading stops at the first match.
                string value = this.GetAmpValue(axis, addressList[iIndex].Address, addressList[iIndex].DataLen);
                if (value == null)
                {
                    //存在しないアドレス
                    this.Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                    return null;
                }
                // Storing the read value on the copied row lets IsConditionMeet compare it without
                // touching the axis manager's own table.
                addressList[iIndex].NowValue = value;

                //演算子に不正な定義がされていないかチェックを行う
                if ((condition.Operator1 != NONE && condition.IsOperand1Null())
                 || (condition.Operator2 != NONE && condition.IsOperand2Null()))
                {
                    //条件式に不正な値が含まれた。
                    this.Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                    return null;
                }

                //条件確認
                ConversionBase.CompareItem ci = new ConversionBase.CompareItem(
                        condition.Operand1,
                        condition.Operand2,
                        condition.Operator1,
                        condition.Operator2
                        );

                // iIndex moves only on a miss, and a hit returns, so it always indexes the row for
                // the current rule.
                if (!IsConditionMeet(addressList[iIndex], ci))
                {
                    //条件が一致しないため、次の行をチェック
                    iIndex++;
                    continue;
                }
                return condition;
            }
            // No rule in the list matched.
            return null;
        }

        private List<DSParameter.TBL_ParameterInfoRow> GetCompareAddressList(DataRow[] conditions)
        {
            // Lookups run against a copy, so the values written later in CompareReadValue stay out
            // of the live parameter table; a new copy is made on every call.
            DSParameter dsDest = (DSParameter)this.axisMng.ParameterTable.DSParameter.Copy();

            List<DSParameter.TBL_ParameterInfoRow> result = new List<DSParameter.TBL_ParameterInfoRow>();
            //条件ごとに値が適切かを判断する。
            foreach (DataRow dr in conditions)
            {
                DSConversion.TBL_054_ConversionConditionType4Row condition = (DSConversion.TBL_054_ConversionConditionType4Row)dr;
                DataRow[] drAddresses = dsDest.TBL_ParameterInfo.Select(
                dsDest.TBL_ParameterInfo.AddressColumn.ColumnName + " = " + condition.Address);

                // アドレスが見つからない
                if (drAddresses.Length <= 0)
                {
                    // The address is absent from the table; ParamConvert records AddressNotFound
                    // for a null list.
                    return null;
                }

                DSParameter.TBL_ParameterInfoRow compareRow = (DSParameter.TBL_ParameterInfoRow)drAddresses[0];
                // A row without a parameter code counts as an address that does not exist.
                if (compareRow.IsParameterCodeNull())
                {
                    //存在しないアドレス
                    this.Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                    return null;
                }

                // Rows are added in rule order, which keeps result[i] paired with conditions[i].
                result.Add(compareRow);
            }
            return result;
        }

        private string CallParameterConvert(DSConversion.TBL_054_ConversionConditionType4Row conversionRow, ref ConversionState state)
        {
            // The entry reports the chosen type even if the chained conversion fails later.
            this.Collector.ResultItems[destRow.Address].ConversionType = conversionRow.ConversionType;

            // Without a chaining ID, the chained converter receives -1 as its condition ID.
            int iCondition = -1;
            if (!conversionRow.IsChainingConditionIDNull())
            {
                iCondition = conversionRow.ChainingConditionID;
            }

            // This changes the shared map row for the duration of the chained conversion: a missing
            // chaining ID becomes -1, and the chosen converter then looks up its rules under that ID.
            bool idWasNull = this.condition.IsConditionIDNull();
            int oldConditionID = idWasNull ? -1 : this.condition.ConditionID;
            byte oldConversionType = this.condition.ConversionType;
            this.condition.ConditionID = iCondition;
            this.condition.ConversionType = conversionRow.ConversionType;

            try
            {
                // ConversionManager reads the map row it is given, so the temporary ID and type
                // decide which converters it builds and which rules they use.
                ConversionManager converMng = new ConversionManager(Collector,
                    this.condition, this.destRow, this.dsSrc, this.dsDest, this.dsConditions, this.axisMng);
                Dictionary<byte, ConversionBase> conversionDic = converMng.CreateConversionDictionary();

                // A type that is missing from the dictionary throws KeyNotFoundException, which
                // ParamConvert reports as a condition error.
                ConversionBase conv = conversionDic[this.condition.ConversionType];
                return conv.ParamConvert(ref state);
            }
            finally
            {
                // Restoring in finally keeps the shared row unchanged even when the converter
                // throws.
                if (idWasNull)
                {
                    // The typed ConditionID property takes an int, so a null original is put back
                    // through the indexer as DBNull.
                    this.condition["ConditionID"] = DBNull.Value;
                }
                else
                {
                    this.condition.ConditionID = oldConditionID;
                }
                this.condition.ConversionType = oldConversionType;
            }
        }

    }
}
