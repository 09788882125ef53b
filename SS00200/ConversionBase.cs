/*
 * Reads servo-amp parameter values in batches and converts between the parameter table's text
 * values and fixed-width hex strings, with helpers that derived conversion classes use to test
 * conditions and pick a value. ReadAmpParameter groups rows into runs of contiguous, same-length
 * addresses. ReadAmpValues fetches each run through AxisUtils.ReadParameter, and GetAmpParameters
 * slices the returned hex text back onto the rows. IsConditionMeet turns a CompareItem's operands
 * into decimals with StrToDecimal, reads the row's own value through GetDecimalValue, and checks
 * both sides with Compare. SettingValue picks the result for a type-3 condition and records any
 * failure cause in the shared Collector under the parameter's address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS00200
{
    public class ConversionBase
    {
        /// <summary>
        /// Largest number of rows fetched in one amp read; a ninth contiguous row starts a new
        /// batch. ReadAmpValues casts the row count to byte, and this cap keeps that cast in range.
        /// </summary>
        private const int MAX_READ_COUNT = 8;

        #region DataLenCode
        /// <summary>
        /// Data-length codes are byte counts held as strings, matching
        /// TBL_ParameterInfoRow.DataLen. ReadAmpParameter also parses them with byte.Parse to step
        /// addresses, so a 4-byte row at 100 is followed by the row at 104.
        /// </summary>
        private const string BYTE = "1";		//char基本構造型
        private const string INT_16 = "2";		// short基本構造型
        private const string INT_32 = "4";		// int基本構造型
        private const string INT_64 = "8";		//__int64基本構造型
        #endregion

        /// <summary>
        /// Operator codes stored in CompareItem.Operator1 and Operator2 and interpreted by Compare.
        /// NONE makes its side of a condition always pass.
        /// </summary>
        private const byte NONE = 0;
        private const byte EQUAL = 1;
        private const byte GREATER_THAN = 2;
        private const byte AND_OVER = 3;
        private const byte AND_UNDER = 4;
        private const byte LESS_THAN = 5;

        /// <summary>
        /// Members reuse the conversion-type codes below, so a state casts to the same byte an
        /// EndPointID carries. CANNOT_TRANSFER has no state member.
        /// </summary>
        public enum ConversionState
        {
            Unconverted = DEFAULT,                  // 未変換
            NomalConversion = SET_VALUE,            // 通常変換
            Default = FROM_FILE,                    // デフォルト値を変換
        }

        #region Conversion type
        /// <summary>
        /// EndPointID codes handled by SettingValue: return an empty value, convert the condition's
        /// own value, pass the read value through, or mark the address as not transferable.
        /// </summary>
        private const byte DEFAULT = 0;
        private const byte SET_VALUE = 1;
        private const byte FROM_FILE = 2;
        private const byte CANNOT_TRANSFER = 3;
        #endregion

        /// <summary>
        /// 変換結果格納
        /// </summary>
        protected IConversionResultCollector Collector
        {
            get;
            // Assigned only in the constructor. SettingValue writes failure causes into its
            // ResultItems, indexed by parameter address.
            private set;
        }


        public ConversionBase(IConversionResultCollector collector)
        {
            Collector = collector;
        }

        /// <summary>
        /// 標準的でない変換を行う .
        /// </summary>
        public virtual string ParamConvert(ref ConversionState state)
        {
            // The base performs no special conversion: it reports a normal conversion and returns
            // an empty value, and derived classes override both.
            state = ConversionState.NomalConversion;
            return string.Empty;
        }

        /// <summary>
        /// サーボアンプからパラメータの値を読み込む.
        /// </summary>
        /// <param name="rows">パラメータ情報</param>
        /// <param name="bAxisNo">軸No</param>
        /// <returns>成功したか</returns>
        public bool ReadAmpParameter(DataRow[] rows, byte bAxisNo)
        {
            // Rows must be sorted by address, since the first row seeds the batch and contiguity
            // is checked against the previous row's end. A model with no rows to read (no dummy
            // address rows, for example) has nothing to fail.
            if (rows.Length == 0)
            {
                return true;
            }
            // The first row seeds the first batch; later rows are compared against its address and
            // length.
            int startAddress = ((DSParameter.TBL_ParameterInfoRow)rows[0]).Address;
            string startLen = ((DSParameter.TBL_ParameterInfoRow)rows[0]).DataLen;

            List<DSParameter.TBL_ParameterInfoRow> paramList = new List<DSParameter.TBL_ParameterInfoRow>();

            // Address where the next row must start to stay in the current batch. Seeding it with
            // the first address lets the first row join without triggering a read of an empty
            // list.
            int nextAddress = startAddress;

            try
            {
                foreach (DataRow row in rows)
                {
                    var ampParam = (DSParameter.TBL_ParameterInfoRow)row;

                    // A batch is flushed when the data length changes, when it already holds
                    // MAX_READ_COUNT rows, or when there is an address gap. Example: rows at 100
                    // (len 2), 102 (len 2) and 104 (len 4) give one read of two 2-byte values at
                    // 100. A new batch then starts at 104.
                    if (startLen != ampParam.DataLen ||
                        paramList.Count == MAX_READ_COUNT ||
                        nextAddress != ampParam.Address)
                    {
                        ReadAmpValues(bAxisNo, startAddress, startLen, paramList);
                        startAddress = ampParam.Address;
                        startLen = ampParam.DataLen;
                        paramList.Clear();
                    }
                    paramList.Add(ampParam);
                    // byte.Parse of the length code gives the byte size, so a 2-byte row at 100
                    // expects its neighbour at 102.
                    nextAddress = ampParam.Address + byte.Parse(ampParam.DataLen);
                }

                // The loop reads a batch only when a later row breaks it, so the last batch is
                // always still unread here.
                if (paramList.Count > 0)
                {   // リストに残っているデータがあれば最後に処理する
                    ReadAmpValues(bAxisNo, startAddress, startLen, paramList);
                }
            }
            catch (SetupApplicationException e)
            {
                // Only SetupApplicationException, raised by ReadAmpValues when a read fails,
                // becomes a false return. Other exceptions, such as a bad DataLen from byte.Parse,
                // propagate to the caller. Rows from batches read before the failure keep their
                // new values.
                LogManager.WriteDebugLog(e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// サーボアンプから値を読む
        /// </summary>
        /// <param name="bAxisNo">軸No</param>
        /// <param name="readAddress">読む開始アドレス</param>
        /// <param name="readDataLen">読み込む１つあたりのバイト数</param>
        /// <param name="paramList">実際に使用するパラメータのリスト</param>
        private void ReadAmpValues(byte bAxisNo, int readAddress, string readDataLen, List<DSParameter.TBL_ParameterInfoRow> paramList)
        {
            // The count never exceeds MAX_READ_COUNT, so the byte cast is exact.
            byte readCount = (byte)paramList.Count;

            string strValues = GetAmpValue(bAxisNo, readAddress, readDataLen, readCount);

            // GetAmpValue turns any read exception into null. Here that null becomes the
            // MSG_02100_E003 application error that ReadAmpParameter catches.
            if (strValues == null)
            {
                throw new SetupApplicationException("MSG_02100_E003");
            }

            GetAmpParameters(strValues, Int32.Parse(readDataLen), paramList);
        }

        /// <summary>
        /// サーボアンプから読んだ値を実際のパラメータのリストに格納する
        /// </summary>
        /// <param name="strValues">サーボアンプから読んだ値の文字列</param>
        /// <param name="dataLen">読み込んだ１つのデータあたりのバイト数</param>
        /// <param name="paramList">実際に使用するパラメータのリスト</param>
        private void GetAmpParameters(string strValues, int dataLen, List<DSParameter.TBL_ParameterInfoRow> paramList)
        {
            int index = 0;
            // Each byte is two hex characters, so a 2-byte parameter takes 4 characters. With
            // three rows, the string is read as characters 0–3, 4–7 and 8–11, in list order.
            int strDataLen = dataLen * 2;

            for (int j = 0; j < paramList.Count; j++)
            {
                // A row with no NowValue yet receives the read as its current value. A row that
                // already has one receives it as InputValue instead, and its NowValue is left
                // untouched.
                if (paramList[j].IsNowValueNull())
                {
                    paramList[j].NowValue = strValues.Substring(index, strDataLen);
                }
                else
                {
                    paramList[j].InputValue = strValues.Substring(index, strDataLen);
                }

                index += strDataLen;
            }
        }

        /// <summary>
        /// サーボアンプから値を読む
        /// </summary>
        /// <param name="axisNo">軸No</param>
        /// <param name="address">読み出したいアドレス</param>
        /// <param name="dataLen">読み出したいデータ長（バイト単位）</param>
        /// <param name="readCount">読み出したい連続している行数</param>
        /// <returns></returns>
        private string GetAmpValue(byte axisNo, int address, string dataLen, byte readCount)
        {
            string strValue = string.Empty;
            try
            {
                // readCount consecutive values of dataLen bytes each are requested from the start
                // address in one call.
                strValue = AxisUtils.ReadParameter(axisNo, address, byte.Parse(dataLen), readCount);
            }
            catch
            {
                // Any failure from the amp read, including a malformed length code, yields null
                // instead of an exception.
                return null;
            }

            return strValue;
        }

        /// <summary>
        /// 文字列の値を１６進数の文字列に変換する.
        /// </summary>
        /// <param name="strValue">変換する値.</param>
        /// <param name="dataType">データタイプ.</param>
        /// <param name="dataLen">データ長.</param>
        /// <param name="underPointLen">小数点以下桁数.</param>
        /// <returns>１６進数文字列表記の値.</returns>
        public string StrValueToHexStr(string strValue, string dataType, string dataLen, byte underPointLen)
        {
            // The text is first parsed according to its data type, then scaled to an integer by
            // the fraction digits. With dataType "01", dataLen "2" and underPointLen 1, "1.5"
            // becomes 15 and then "000F", and "-1.5" becomes -15 and then "FFF1".
            decimal decValue = StrToDecimal(strValue, dataType, dataLen, underPointLen);
            decValue = decimal.Multiply(decValue, (decimal)Math.Pow(10, underPointLen));

            bool sign = isSign(dataType);

            string hexStr;
            try
            {
                // Convert.ToX(decimal) rounds any remaining fraction to the nearest integer, ties
                // to even, and throws OverflowException when the scaled value does not fit the
                // width. Signed values print as two's complement, padded to two hex characters per
                // byte.
                switch (dataLen)
                {
                    case BYTE: if (sign) { hexStr = Convert.ToSByte(decValue).ToString("X2"); break; }
                        else { hexStr = Convert.ToByte(decValue).ToString("X2"); break; }
                    case INT_16:
                        if (sign) { hexStr = Convert.ToInt16(decValue).ToString("X4"); break; }
                        else { hexStr = Convert.ToUInt16(decValue).ToString("X4"); break; }
                    case INT_32:
                        if (sign) { hexStr = Convert.ToInt32(decValue).ToString("X8"); break; }
                        else { hexStr = Convert.ToUInt32(decValue).ToString("X8"); break; }
                    case INT_64:
                        if (sign) { hexStr = Convert.ToInt64(decValue).ToString("X16"); break; }
                        else { hexStr = Convert.ToUInt64(decValue).ToString("X16"); break; }
                    default:
                        throw new SetupApplicationException("MSG_W714");
                }
            }
            catch (SetupApplicationException e)
            {
                LogManager.WriteDebugLog(e);
                throw;
            }
            catch (OverflowException e)
            {
                // Overflow is logged and rethrown unchanged, so callers of this method see
                // OverflowException rather than an application error.
                LogManager.WriteErrorLog(e);
                throw;
            }

            return hexStr;
        }

        /// <summary>
        /// サーボアンプから値を読む
        /// </summary>
        /// <param name="axisNo">軸No</param>
        /// <param name="address">読み出したいアドレス</param>
        /// <param name="dataLen">読み出したいデータ長（バイト単位）</param>
        /// <returns></returns>
        protected string GetAmpValue(byte axisNo, int address, string dataLen)
        {
            // Single-value read: the same as the batch read with a count of one, returning null
            // when the read fails.
            return GetAmpValue(axisNo, address, dataLen, 1);
        }

        /// <summary>
        /// dsDestから同じアドレスを持つパラメータを検索し値を取得する。
        /// </summary>
        /// <param name="dsDest">検索するDataSet</param>
        /// <param name="address">検索したいアドレス</param>
        /// <returns></returns>
        protected string GetAmpValue(DSParameter dsDest, int address)
        {
            // The filter is the address column's name followed by, for example, "= 256". The same
            // column is used as the sort order, and the first match's NowValue is returned.
            string strWhere = dsDest.TBL_ParameterInfo.AddressColumn.ColumnName + " = " + address;

            var destRow = (DSParameter.TBL_ParameterInfoRow)dsDest.TBL_ParameterInfo.Select(
                                                                    strWhere,
                                                                    dsDest.TBL_ParameterInfo.AddressColumn.ColumnName
                                                                    ).FirstOrDefault();
            return destRow.NowValue;
        }

        #region protected CompareItem

        /// <summary>
        /// 配列の値を比較するためのクラス
        /// </summary>
        protected class CompareItem
        {
            /// <summary>
            /// Operands stay as text until IsConditionMeet converts them using the checked row's
            /// data type, length and fraction digits. The operator properties hold the codes NONE
            /// to LESS_THAN.
            /// </summary>
            public string Operand1 { get; private set; }
            public string Operand2 { get; private set; }
            public byte Operator1 { get; private set; }
            public byte Operator2 { get; private set; }

            public CompareItem(string operand1, string operand2, byte operator1, byte operator2)
            {
                Operand1 = operand1;
                Operand2 = operand2;
                Operator1 = operator1;
                Operator2 = operator2;
            }
        }

        #endregion
        #region protected DecimalStr変換関係

        /// <summary>
        /// 文字列の値をdecimalの値に変換する
        /// </summary>
        /// <param name="strValue">変換する文字列の値.</param>
        /// <param name="dataType">データタイプ.</param>
        /// <param name="dataLen">データ長.</param>
        /// <param name="underPointLen">小数点以下桁数.</param>
        /// <returns>変換した値.</returns>
        protected decimal StrToDecimal(string strValue, string dataType, string dataLen, byte underPointLen)
        {
            int byteLen = int.Parse(dataLen);
            // The length code also sets the padded width: dataLen "4" pads "1A" to "0000001A"
            // before it is handed to ConvertUtil.ToNumber.
            string paddedStr = strValue.PadLeft(byteLen * 2, '0');

            switch (dataType)
            {
                case "02":
                case "01":
                case "40":
                case "80":
                case "81":    //０パディングしない
                    // These types are plain decimal text, so the unpadded input is parsed
                    // directly, and a non-numeric string throws FormatException.
                    return decimal.Parse(strValue);
                case "03":
                    // Type "03" is read as signed, and types "04", "10", "08" and "20" as
                    // unsigned, matching isSign. Any other type code throws MSG_W714.
                    return ConvertUtil.ToNumber(paddedStr, underPointLen, true);
                case "04":
                case "10":
                case "08":
                case "20":
                    return ConvertUtil.ToNumber(paddedStr, underPointLen, false);
                default:
                    throw new SetupApplicationException("MSG_W714");
            }
        }

        /// <summary>
        /// がwords,HexString などの文字列を取得判定用のDecimal値に変換
        /// </summary>
        /// <param name="row">データ</param>
        /// <returns>decimal値</returns>
        protected decimal GetDecimalValue(DSParameter.TBL_ParameterInfoRow row)
        {
            // Unlike StrToDecimal, the stored value is always passed to ConvertUtil.ToNumber. It
            // is trimmed first, its sign is taken from the type code, and a missing PointUnderLen
            // counts as zero.
            bool sign = isSign(row.DataTypeCode);
            byte underPoint = 0;

            if (!row.IsPointUnderLenNull()) underPoint = row.PointUnderLen;
            return ConvertUtil.ToNumber(row.NowValue.Trim(), underPoint, sign);
        }

        /// <summary>
        /// 比較調査符号付きかどうかを確認する.
        /// </summary>
        /// <param name="dataType">パラメータのデータタイプ.</param>
        /// <returns>符号付きの場合はtrue.</returns>
        protected bool isSign(string dataType)
        {
            // Unknown type codes throw MSG_W714, so every caller that checks the sign also rejects
            // unsupported types. The accepted set is the same as StrToDecimal's.
            switch (dataType)
            {
                case "02":
                case "04":
                case "10":
                case "08":
                case "20":
                case "40":
                    return false;
                case "01":
                case "03":
                case "80":
                case "81":
                    return true;
                default:
                    throw new SetupApplicationException("MSG_W714");
            }
        }

        #endregion
        #region protected 判定処理

        /// <summary>
        /// 条件を満たしているか判定する.
        /// </summary>
        /// <param name="srcRow">比較する値.</param>
        /// <param name="condition">比較に使用する演算子.</param>
        /// <returns>判定結果.</returns>
        protected bool IsConditionMeet(DSParameter.TBL_ParameterInfoRow srcRow, CompareItem condition)
        {
            byte underPoint = 0;

            if (!srcRow.IsPointUnderLenNull()) underPoint = srcRow.PointUnderLen;

            // An operand is parsed only when its operator is set, so a NONE side may hold any text
            // and its compare value stays zero.
            decimal compareValue1 = new decimal(0);
            decimal compareValue2 = new decimal(0);
            if (condition.Operator1 != NONE)
            {
                compareValue1 = StrToDecimal(condition.Operand1, srcRow.DataTypeCode, srcRow.DataLen, underPoint);
            }
            if (condition.Operator2 != NONE)
            {
                compareValue2 = StrToDecimal(condition.Operand2, srcRow.DataTypeCode, srcRow.DataLen, underPoint);
            }

            decimal sourceValue = GetDecimalValue(srcRow);

            // Both sides must pass; because NONE passes, a single-sided condition works. Example:
            // Operator1 AND_OVER with "10" and Operator2 LESS_THAN with "20" accept 10 <= value <
            // 20.
            bool ret = Compare(sourceValue, compareValue1, condition.Operator1)
                && Compare(sourceValue, compareValue2, condition.Operator2);

            return ret;
        }

        /// <summary>
        /// 比較する .
        /// </summary>
        /// <param name="readValue">書き換わる値.</param>
        /// <param name="comValue">比較する値.</param>
        /// <param name="compareOperator">比較演算子.</param>
        /// <returns>判定.</returns>
        protected bool Compare(decimal readValue, decimal comValue, byte compareOperator)
        {
            switch (compareOperator)
            {
                case NONE: return true;
                // Decimal.Equals compares values, so 1.0 and 1.00 are equal.
                case EQUAL: return Decimal.Equals(readValue, comValue);
                case GREATER_THAN: return readValue > comValue;
                case AND_OVER: return readValue >= comValue;
                case AND_UNDER: return readValue <= comValue;
                case LESS_THAN: return readValue < comValue;
                // An unknown operator code fails the whole condition.
                default: return false;
            }
        }

        #endregion
        #region 変換タイプ代入処理

        /// <summary>
        /// 条件式のセットと値のセットの処理を行う。
        /// </summary>
        /// <param name="condition">条件式.</param>
        /// <param name="readValue">現在の値.</param>
        /// <param name="dataType">現在の値のデータタイプ.</param>
        /// <param name="dataLen">現在の値のデータのバイト数.</param>
        /// <param name="address">現在の値のアドレス.</param>
        /// <param name="pointUnderLen">現在の値の小数点以下の桁数.</param>
        /// <returns>変数に格納された値.</returns>
        protected string SettingValue(DSConversion.TBL_053_ConversionConditionType3Row condition, string readValue, string dataType, string dataLen, int address, byte pointUnderLen)
        {
            // DEFAULT returns an empty value without recording a cause. The other empty results
            // set ConversionFailedCause on the collector entry for this address.
            switch (condition.EndPointID)
            {
                case DEFAULT:  return string.Empty;
                case SET_VALUE:
                    if (condition.IsValueNull())
                    {
                        // A SET_VALUE condition without a value is recorded as a condition error.
                        Collector.ResultItems[address].FailedCause.ConversionFailedCause = ConversionFailedCause.ConversionConditionError;
                        return string.Empty;
                    }
                    // The condition's value is encoded with the target parameter's type, length
                    // and fraction digits, so an overflow surfaces as OverflowException from
                    // StrValueToHexStr.
                    string hexStr = StrValueToHexStr(condition.Value, dataType, dataLen, pointUnderLen);
                    return hexStr;
                // The value read from the file is returned as is, without re-encoding.
                case FROM_FILE: return readValue;
                case CANNOT_TRANSFER:
                    Collector.ResultItems[address].FailedCause.ConversionFailedCause = ConversionFailedCause.CannotTransfer;
                    return string.Empty;
                default:
                    // Any unrecognised end point is treated the same as CANNOT_TRANSFER.
                    Collector.ResultItems[address].FailedCause.ConversionFailedCause = ConversionFailedCause.CannotTransfer;
                    return string.Empty;
            }
        }

        #endregion
    }
}
