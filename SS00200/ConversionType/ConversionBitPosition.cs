/*
 * Converts one parameter by taking a single bit out of another parameter's current value.
 * ParamConvert looks up the type-5 condition row for its condition ID, finds the source parameter
 * at that row's address in the source dataset, and reads its hex NowValue. It tests the bit at the
 * row's Position and formats the resulting 0 or 1 through StrValueToHexStr with the destination's
 * data type, length and decimal places. Every failure records a cause on the collector's result
 * item for the destination address and returns an empty string.
 */
using System;
using System.Linq;
using CalvaVik.SetupSystem.SS00081;
using System.Data;

namespace CalvaVik.SetupSystem.SS00200.ConversionType
{
    public class ConversionBitPosition : ConversionBase
    {
        private int iConditionID;
        private int iAddress;
        private string strDataType = string.Empty;
        private string strDataLen = string.Empty;
        private byte underPoint;

        private DSParameter dsSrc;
        private DSConversion dsConditions;
        
        public ConversionBitPosition(IConversionResultCollector collector, int conditionId, int address, string dataType,string dataLen,
                                    byte pointUnderLen, DSParameter dsSource, DSConversion dsCon)
            : base(collector)
        {
            this.iConditionID = conditionId;
            this.iAddress = address;
            this.strDataType = dataType;
            this.strDataLen = dataLen;
            this.underPoint = pointUnderLen;
            this.dsSrc = dsSource;
            this.dsConditions = dsCon;
        }

        public override string ParamConvert(ref ConversionState state)
        {
            string value = string.Empty;
            //変換条件の取得
            DataRow[] conditions = dsConditions.TBL_055_ConversionConditionType5.Select(
                dsConditions.TBL_055_ConversionConditionType5.ConditionIDColumn.ColumnName + " = "
                + iConditionID);
            // Only the first matching condition row is used; no row at all counts as a condition
            // error.
            if (conditions.Length < 1)
            {
                Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                return string.Empty;
            }

            DSConversion.TBL_055_ConversionConditionType5Row condition = (DSConversion.TBL_055_ConversionConditionType5Row)conditions[0];

            //条件アドレスあるかどうか探す
            DataRow[] rows = dsSrc.TBL_ParameterInfo.Select(
                dsSrc.TBL_ParameterInfo.AddressColumn.ColumnName + " = " + condition.Address);
            // A missing source address and a source row without a parameter code are both reported
            // as AddressNotFound.
            if (rows.Length <= 0)
            {
                Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                return string.Empty;
            }
            DSParameter.TBL_ParameterInfoRow readparam = (DSParameter.TBL_ParameterInfoRow)rows[0];
            if (readparam.IsParameterCodeNull())
            {
                Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.AddressNotFound;
                return string.Empty;
            }
            
                //指定ビットのみ抜き出し
                try
                {
                    string SrcHexstr = readparam.NowValue;
                    // NowValue is parsed as base 16; a malformed or too-long string throws here
                    // and lands in the catch below as a condition error.
                    ulong SrcValue = Convert.ToUInt64(SrcHexstr,16);

                    byte pos = condition.Position;

                    // Example: NowValue "1A" is 26, binary 11010; Position 3 masks with 8 and
                    // gives 1, while Position 2 masks with 4 and gives 0.
                    int bit = ((SrcValue & ((ulong)1 << pos)) == 0) ? 0 : 1;

                    value = StrValueToHexStr(bit.ToString(), strDataType, strDataLen, underPoint);

                    //データビューのセット
                    Collector.ResultItems[iAddress].SourceNowValue = SrcHexstr;
                    // The result-view fields are written only after the bit has been read and
                    // formatted, so a failed conversion leaves them untouched.
                    Collector.ResultItems[iAddress].SourceAddress = condition.Address;
                    Collector.ResultItems[iAddress].ConversionType = (byte)ConversionMethod.BitPosition;
                    Collector.ResultItems[iAddress].BitPosition = pos;
                }
                catch
                {
                    Collector.ResultItems[iAddress].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                    return string.Empty;
                }

            return value;
        }
    }
}
