/*
 * Without an amplifier connection, decides which conversion to run for a destination parameter by
 * testing current values against prioritised type-4 conditions, then runs that conversion.
 * ParamConvert loads the condition rows for its ID sorted by Priority and resolves each row's
 * comparison address in a copy of the destination dataset. It then walks the rows in order until
 * one matches. The matching row's conversion type and chaining condition ID are written for the
 * moment into the shared map row, and a fresh axis-less ConversionManager supplies the converter
 * that produces the result. Every failure path records a cause and marks the result with the map
 * row's default conversion type before returning an empty string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS00200.ConversionType
{
    public class ConversionDecideConditionOffline : ConversionBase
    {
        //オペレータ用メンバー
        private const byte NONE = 0;
        /// <summary>
        /// Operator codes for Operator1 and Operator2; of this set, only NONE is read by the code
        /// in this class.
        /// </summary>
        private const byte EQUAL = 1;
        private const byte GREATER_THAN = 2;
        private const byte AND_OVER = 3;
        private const byte AND_UNDER = 4;
        private const byte LESS_THAN = 5;
        private DSConversion.TBL_050_ConversionMapRow condition;
        private DSParameter.TBL_ParameterInfoRow destRow;
        private DSParameter dsSrc;
        private DSParameter dsDest;
        private DSConversion dsConditions;
        /// <summary>
        /// Copied once at construction, so the temporary change to the map row's ConditionID during
        /// a chained conversion does not alter which conditions this instance loads.
        /// </summary>
        private int iConditionID = -1; 

        public ConversionDecideConditionOffline(IConversionResultCollector collector,DSConversion.TBL_050_ConversionMapRow conditionRow, DSParameter.TBL_ParameterInfoRow row
                                                , DSParameter dsSource, DSParameter dsDestination, DSConversion dsConversionMap)
            : base(collector)
        {
            condition = conditionRow;
            destRow = row;
            dsSrc = dsSource;
            dsDest = dsDestination;
            dsConditions = dsConversionMap;
            if (!conditionRow.IsConditionIDNull())
                iConditionID = conditionRow.ConditionID;
        }

        public override string ParamConvert(ref ConversionState state)
        {
            //判定条件が入っている行の配列取得
            DataRow[] conditions = dsConditions.TBL_054_ConversionConditionType4.Select(
                dsConditions.TBL_054_ConversionConditionType4.ConditionIDColumn.ColumnName + " = " + iConditionID
                , dsConditions.TBL_054_ConversionConditionType4.PriorityColumn.ColumnName);
            if (conditions.Length < 1)
            {
                Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                Collector.ResultItems[destRow.Address].ConversionType = condition.DefaultConversionType;
                return string.Empty;
            }

            //現在値を代入し、条件アドレスリスト取得
            List<DSParameter.TBL_ParameterInfoRow> addressList = GetCompareAddressList(conditions);
            // A null list means some condition address is missing or has no parameter code; both
            // are reported as AddressNotFound.
            if (addressList == null)
            {
                Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                Collector.ResultItems[destRow.Address].ConversionType = condition.DefaultConversionType;
                return string.Empty;
            }

            string convertedData = string.Empty;
            try
            {
                //条件と現在値の比較により、変換方法を取得
                DSConversion.TBL_054_ConversionConditionType4Row results = CompareReadValue(addressList,conditions);
                if (results == null)
                {
                    Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.OutOfConditions;
                    Collector.ResultItems[destRow.Address].ConversionType = condition.DefaultConversionType;
					return string.Empty;
                }
				//条件判定の入れ子はエラー
				if (results.ConversionType == (byte)ConversionMethod.DecideCondition)
                {
                    Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                    Collector.ResultItems[destRow.Address].ConversionType = condition.DefaultConversionType;
                    return string.Empty;
                }
				
                //変換方法に従い、変換する
                convertedData = CallParameterConvert(results, ref state);
            }
            catch
            {
                // Any exception from comparing or from the chained converter ends here as a
                // condition error, including a conversion type with no entry in the manager's
                // table.
                Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                Collector.ResultItems[destRow.Address].ConversionType = condition.DefaultConversionType;
                return string.Empty;
            }
            return convertedData;
        }

        /// <summary>
        /// Walks the priority-sorted rows with addressList in step: i only moves on past a row that
        /// did not match, so addressList[i] is always the address resolved for the current row. The
        /// first row whose condition holds wins; for example, with priorities 1, 2 and 3 where only
        /// the second holds, the priority-2 row is returned after two comparisons.
        /// </summary>
        private DSConversion.TBL_054_ConversionConditionType4Row CompareReadValue(List<DSParameter.TBL_ParameterInfoRow> addressList, DataRow[] conditions)
        {
            int i = 0;
            //順に条件を比較し、変換方法を判定
            foreach (DataRow row in conditions)
            {
                DSConversion.TBL_054_ConversionConditionType4Row condition = (DSConversion.TBL_054_ConversionConditionType4Row)row;
                // The value is read by GetAmpValue from dsDest; null stops the whole search rather
                // than skipping the row.
                string nowValue = GetAmpValue(dsDest, addressList[i].Address); //比較する値を取得

                if (nowValue == null)
                {
                    Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                    return null;
                }
                // Writing into the row from the copied dataset feeds the comparison below without
                // changing dsDest.
                addressList[i].NowValue = nowValue;

                //オペレータもオペランドも保持していないか判定
                if ((condition.Operator1 != NONE && condition.IsOperand1Null()) || (condition.Operator2 != NONE && condition.IsOperand2Null()))
                {
                    Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                    return null;
                }

                //比較に必要な情報を格納する
                CompareItem conditionData = new CompareItem(condition.Operand1, condition.Operand2, condition.Operator1, condition.Operator2);

                if (IsConditionMeet(addressList[i], conditionData))
                    return condition;       //条件一致
                else
                    i++;
            }

            return null;    //条件不一致
        }

        /// <summary>
        /// Resolves every condition row's address before any comparison, so one missing address
        /// fails the whole decision even when an earlier row would have matched.
        /// </summary>
        private List<DSParameter.TBL_ParameterInfoRow> GetCompareAddressList(DataRow[] conditions)
        {
            // Rows come from a copy, so the NowValue writes in CompareReadValue never reach the
            // caller's destination dataset.
            DSParameter tempDS = (DSParameter)dsDest.Copy();

            //条件アドレスを取得
            List<DSParameter.TBL_ParameterInfoRow> addressRows = new List<DSParameter.TBL_ParameterInfoRow>();
            foreach (DataRow row in conditions)
            {
                DSConversion.TBL_054_ConversionConditionType4Row convCon = (DSConversion.TBL_054_ConversionConditionType4Row)row;
                DataRow[] selRows = tempDS.TBL_ParameterInfo.Select(
                    tempDS.TBL_ParameterInfo.AddressColumn.ColumnName + " = " + convCon.Address);
                if (selRows.Length <= 0)
                    return null;

                DSParameter.TBL_ParameterInfoRow selRow = (DSParameter.TBL_ParameterInfoRow)selRows[0];
                if (selRow.IsParameterCodeNull())
                {
                    Collector.ResultItems[destRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                    return null;
                }
                addressRows.Add(selRow);
            }

            return addressRows;
        }

        /// <summary>
        /// Runs the matched row's conversion by reusing the shared map row as input to a new
        /// ConversionManager, then restores that row.
        /// </summary>
        private string CallParameterConvert(DSConversion.TBL_054_ConversionConditionType4Row conversionRow, ref ConversionState state)
        {
            // Set before the chained converter runs; the catch in ParamConvert replaces it with
            // the default type if anything throws.
            Collector.ResultItems[destRow.Address].ConversionType = conversionRow.ConversionType;

            //パラメータ変換を行い、結果を得る
            int iChainingConditionID = -1;
            if (!conversionRow.IsChainingConditionIDNull())
                iChainingConditionID = conversionRow.ChainingConditionID;
            //最終マッピング情報作成
            // The shared map row holds the chained ID and type only for this conversion.
            object oldConditionID = condition["ConditionID"];
            byte oldConversionType = condition.ConversionType;
            condition.ConditionID = iChainingConditionID;
            condition.ConversionType = conversionRow.ConversionType;

            try
            {
                // A null axis makes the manager build offline converters, so a DecideCondition
                // entry here would be another instance of this class.
                ConversionManager convManager = new ConversionManager(Collector, condition, destRow, dsSrc, dsDest, dsConditions, null);
                Dictionary<byte, ConversionBase> convDic = convManager.CreateConversionDictionary();
                ConversionBase conv = convDic[condition.ConversionType];

                string convertedData = conv.ParamConvert(ref state);

                return convertedData;
            }
            finally
            {
                // Restored even when the converter throws, so the map row keeps its own ID and
                // type for the next use.
                condition["ConditionID"] = oldConditionID;
                condition.ConversionType = oldConversionType;
            }
        }
    }
}
