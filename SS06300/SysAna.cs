using System;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06300.LoopMonitor;

namespace CalvaVik.SetupSystem.SS06300
{
    /// <summary>
    /// System analysis measure constant define class
    /// [システムアナライザ計測時の各パラメータ用の定数定義]
    /// </summary>
    public static class SysAna
    {
        /// <summary>
        /// Statas of Normal 
        /// [通常時]
        /// </summary>
        ///<remarks>1024[pt.]</remarks>
        public const int DefaultBufferingPoint = 1024;

        /// <summary>
        /// Status implementation of idnetification function
        /// [識別機能実施時]
        /// </summary>
        ///<remarks>2048[pt.]</remarks>
        public const int G1BufferingPoint = 2 * DefaultBufferingPoint;

        /// <summary>
        /// Offset value threshold
        /// <para>When you exceed this threshold, judged by the out of condition frequency.</para>
        /// </summary>
        public const double GAIN_MARGIN_CONDITION_FREQ_THRESHOLD = -90;

        /// <summary>
        /// Damping peak frequency threshold
        /// </summary>
        public const double DUMPING_FREQ_MIN = 10;

        /// <summary>
        /// Damping frequency threshold difference
        /// </summary>
        public const double DUMPING_FREQ_DIFF_THRESHOLD = 2;

        /// <summary>
        /// Temporary folder directory path of analysis results
        /// </summary>
        public const string DIRECTORY_TEMPORATY_FREQA = "freqA";

        /// <summary>
        /// Analysis result file extension(Format string)
        /// </summary>
        public const string FMT_TEMPORARY_FILE1_NAME = "_sysan{0}1";

        /// <summary>
        /// File extension for analysis results of normal 1
        /// </summary>
        public const string FMT_TEMPORARY_FILE1_NAME_NORMAL = "_sysan{0}1.csv";

        /// <summary>
        /// File extension for analysis results of normal 2
        /// </summary>
        public const string FMT_TEMPORARY_FILE2_NAME_NORMAL = "_sysan{0}2.csv";

        /// <summary>
        /// Analysis result file extension1(Before conversion)
        /// </summary>
        public const string FMT_TEMPORARY_FILE1_NAME_EXTENSION = "hpsysana_before.csv";

        /// <summary>
        /// Analysis result file extension2(After conversion)
        /// </summary>
        public const string FMT_TEMPORARY_FILE2_NAME_EXTENSION = "hpsysana_after.csv";

        /// <summary>
        /// Analysis result storage file name
        /// </summary>
        public const string FMT_FINAL_FILE_NAME = "SystemAnalysis{0}.csv";

        /// <summary>
        /// Analysis results of metric conversion tools
        /// </summary>
        public const string EXE_CONVERSION_TOOL_NAME = "freqA.exe";

        /// <summary>
        /// Format string (HEX notation)
        /// </summary>
        public const string FMT_HEX = "0x{0}";

        /// <summary>
        /// Measurement unit formatted string
        /// </summary>
        public const string FMT_UNIT = "[{0}]";

        /// <summary>
        /// Symbol format string for bidirectional drive
        /// </summary>
        public const string FMT_SYSMBOL = "({0})";

        /// <summary>
        /// Format string measurement unit
        /// </summary>
        public const string FMT_RANGE_UNIT = "[{0}/Div]";

        /// <summary>
        /// String when the margin is not detected(NOT DETECTED)
        /// </summary>
        public const string MARGIN_VALUE_NOT_DETECTED = "-";

        /// <summary>
        /// Maximum value of Virtual [dB] scale1... +30[dB]
        /// </summary>
        public const GainOffset MaxGainOffet = GainOffset.dBp30;

        /// <summary>
        /// Minimum value of Virtual [dB] scale ... -90[dB]
        /// </summary>
        public const GainOffset MinGainOffet = GainOffset.dBm90;

        /// <summary>
        /// Gain and phase margin marker size
        /// </summary>
        public const int MARGIN_MARKER_SIZE = 5;

        /// <summary>
        /// Analysis result of the gain scale (default 10 = .dB10 )
        /// </summary>
        public const GainRange GainDefaultRange = GainRange.dB10;

        /// <summary>
        /// Analysis result of the phase scale(±30 = 60(Range))
        /// </summary>
        public const byte PhaseRange = 30;

        /// <summary>
        /// Maximum number of Gain and phase margin
        /// </summary>
        public const int MaxNumGainPhaseMargin = 3;

        /// <summary>
        /// Logarithmic change rate
        /// </summary>
        public enum DeltaLogIndex : int
        {
            /// <summary>
            /// 10 points per decade(Fixed value)
            /// </summary>
            DeltaLog10 = 0,

            /// <summary>
            /// 20 points per decade(Fixed value)
            /// </summary>
            DeltaLog20 = 1,

            /// <summary>
            /// 40 points per decade(Fixed value)
            /// </summary>
            DeltaLog40 = 2,

            /// <summary>
            /// 100 points per decade(Fixed value)
            /// </summary>
            DeltaLog100 = 3,

            /// <summary>
            /// Variable points per decade(Is added from firmware version F-13B(used deltalogfortuning)
            /// </summary>
            DeltaLogForTuning = 4, 
        }

        /// <summary>
        /// Gain dB axis offset
        /// </summary>
        public enum GainOffset : sbyte
        {
            /// <summary>
            /// +30dB
            /// </summary>
            dBp30 = 3,

            /// <summary>
            /// +20dB
            /// </summary>
            dBp20 = 2,

            /// <summary>
            /// +10dB
            /// </summary>
            dBp10 = 1,

            /// <summary>
            /// 0dB
            /// </summary>
            dB0 = 0,

            /// <summary>
            /// -10dB
            /// </summary>
            dBm10 = -1,

            /// <summary>
            /// -20dB
            /// </summary>
            dBm20 = -2,

            /// <summary>
            /// -30dB
            /// </summary>
            dBm30 = -3,

            /// <summary>
            /// -40dB
            /// </summary>
            dBm40 = -4,

            /// <summary>
            /// -50dB
            /// </summary>
            dBm50 = -5,

            /// <summary>
            /// -60dB
            /// </summary>
            dBm60 = -6,

            /// <summary>
            /// -70dB
            /// </summary>
            dBm70 = -7,

            /// <summary>
            /// -80dB
            /// </summary>
            dBm80 = -8,

            /// <summary>
            /// -90dB
            /// </summary>
            dBm90 = -9,
        }

        /// <summary>
        /// Range
        /// </summary>
        public enum GainRange : byte
        {
            /// <summary>
            /// 1dB
            /// </summary>
            dB01 = 1,

            /// <summary>
            /// 2dB
            /// </summary>
            dB02 = 2,

            /// <summary>
            /// 5dB
            /// </summary>
            dB05 = 5,

            /// <summary>
            /// 10dB
            /// </summary>
            dB10 = 10,

            /// <summary>
            /// 20dB
            /// </summary>
            dB20 = 20,

            /// <summary>
            /// 40dB
            /// </summary>
            dB40 = 40,
        }

        /// <summary>
        /// Measurement type
        /// </summary>
        public enum MeasType : int
        {
            /// <summary>
            /// Normal
            /// </summary>
            Normal = 0,

            /// <summary>
            /// External position open loop
            /// </summary>
            ExtOpen = 1,

            /// <summary>
            /// External position closed loop
            /// </summary>
            ExtClose = 2,

            /// <summary>
            /// Current loop
            /// </summary>
            CurrentLoop = 3,

            /// <summary>
            /// Additional to none ...
            /// </summary>
            None = 4,
            /// <summary>
            /// エンドレス（拡張・測定モード行なし）
            /// </summary>
            ExtEndless = 5,
        }

        /// <summary>
        /// Gets a choice of frequency range.
        /// </summary>
        public static double[] ListDisplayFreqRanges()
        {
            // Choices run one decade apart from 0.1 Hz to 10 kHz. Slot 2 reuses DUMPING_FREQ_MIN,
            // so changing that constant also changes the third display range.
            double[] list = new double[6];
            list[0] = 0.1;
            list[1] = 1;
            list[2] = DUMPING_FREQ_MIN;
            list[3] = 100;
            list[4] = 1000;
            list[5] = 10000;
            return list;
        }

        /// <summary>
        /// Display size
        /// </summary>
        public static int BufferingPointSize = Math.Max(DefaultBufferingPoint, G1BufferingPoint);

        /// <summary>
        /// Gets the buffering points.
        /// </summary>
        /// <param name="isSupportG1">if set to <c>true</c> [is support G1].</param>
        /// <returns></returns>
        public static int GetBufferingPoint(bool isSupportG1)
        {
            // G1 doubles the default, so this returns 2048 when G1 is supported and 1024
            // otherwise. BufferingPointSize is the larger of the two, so a buffer sized by it
            // holds either case.
            int num = isSupportG1 ? G1BufferingPoint : DefaultBufferingPoint;
            return num;
        }

        /// <summary>
        /// Get Delta log(for Tuning)
        /// </summary>
        /// <param name="row">Amp address[ampアドレス]</param>
        /// <param name="value">volume[容量]</param>
        /// <returns>Delta log point 10,20,40[Decade] or Gets of variable rate  Change rate 10,20,40[dec] or 100～1000point(int)</returns>
        public static int GetDeltaLog(DSAmpInfo.TBL_500_SetupApplicationAddressRow row, byte value)
        {
            // Zero is returned for the variable-rate index, which means there is no fixed
            // points-per-decade value.
            int dVal = 0;

            // Only a non-null row of the select-table data type goes on to the table lookup.
            if (row != null && row.DataTypeCode == "10")
            {
                //Variable false
                if (value == (byte)DeltaLogIndex.DeltaLogForTuning)//4
                {
                    // Index 4 (DeltaLogForTuning) has no fixed rate in the table. The caller
                    // receives 0 and has to treat it as the variable rate.
                    return dVal;//return 0.
                }

                // Any parse, lookup or empty-table failure is logged and then rethrown as one
                // user-facing warning, so the caller only needs to catch
                // SetupApplicationException.
                try
                {                    
                    string sValueName = string.Empty;
                    // The selected index is encoded as unsigned hex with no decimal places, padded
                    // to the row's data length, so that it matches the key format used by the
                    // item-value table.
                    string hex = ConvertUtil.ToHex(value, byte.Parse(row.DataLen), false, 0);

                    DSAmpInfo dAmp = new DSAmpInfo();
                    dAmp.LoadTBL_121_AmpTableItemValue(row.AmpMainID, row.AmpSubID, short.Parse(row.MasterCode), hex);
                    // Only the first matching table entry is used. An empty result throws here and
                    // ends up in the catch below.
                    sValueName = dAmp.EXT_TBL_121_AmpTableItemValue[0].TableSymbol;

                    //Change rate 10,20,40[dec] → add 100~1000point
                    dVal = Convert.ToInt32(sValueName);
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex);
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_06300_W200"));
                }
            }
            else
            {
                // A null row or a row of any other data type reaches this branch.
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
            }

            return dVal;
        }

        /// <summary>
        /// It converts the measured [measurement type enum(SysAna.MeasType)] to [decimal (monitor address is dispersed)].
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static decimal? ConvertMeasType(MeasType type)
        {
            // These numbers must match the drive's encoding of the measurement type, and they must
            // match the reverse overload below. MeasType.None and any undefined value give null.
            decimal? resultType = null;
            switch (type)
            {
                case MeasType.Normal: resultType = (decimal)0; break;
                case MeasType.ExtOpen: resultType = (decimal)1; break;
                case MeasType.ExtClose: resultType = (decimal)2; break;
                case MeasType.CurrentLoop: resultType = (decimal)3; break;
                default: resultType = null; break;
            }
            return resultType;
        }

        /// <summary>
        /// It converts the measured [representation of decimal(monitor address is dispersed)] to [measurement type enum(SysAna.MeasType)].
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static MeasType ConvertMeasType(decimal val)
        {
            // This is the default when the value does not round to 0..3, and also when the
            // conversion throws.
            MeasType resultType = MeasType.None;
            try
            {
                // Convert.ToInt32 rounds, with midpoints going to even, so 2.6 maps to 3 and 0.5
                // maps to 0. A value outside the int range throws and is swallowed, giving None.
                int type = Convert.ToInt32(val);
                switch (type)
                {
                    case 0: resultType = MeasType.Normal; break;
                    case 1: resultType = MeasType.ExtOpen; break;
                    case 2: resultType = MeasType.ExtClose; break;
                    case 3: resultType = MeasType.CurrentLoop; break;
                    default: resultType = MeasType.None; break;
                }
            }
            catch { }
            return resultType;
        }

        /// <summary>
        /// Gets the text corresponding to the value received.
        /// </summary>
        /// <param name="row">Amp address[ampアドレス]</param>
        /// <param name="val">Value[づち]</param>
        /// <returns>Display value 表示値</returns>
        public static string GetDispText(DSAmpInfo.TBL_500_SetupApplicationAddressRow row, decimal val)
        {
            string str = string.Empty;
            string dataType = row.DataTypeCode;
            // The sign flag and the decimal places only affect the hex encoding in the
            // select-table branch. The other branches leave formatting to AxisUtils.
            bool isSigned = CommonUtil.IsDataTypeSigned(dataType);
            byte PointUnderLen = 0;
            if (!row.IsPointUnderLenNull())
            {
                // PointUnderLen is a string column that is parsed here. A non-numeric value throws
                // a FormatException.
                PointUnderLen = byte.Parse(row.PointUnderLen);
            }
            switch (dataType)
            {
                case "02": //No data sign existing
                case "01": //Signed data
                case "40": //Unsigned decimal data
                case "03": //ASCII Data
                case "04": //HEX data
                    // For these numeric, ASCII and hex types, the row's own formatting rules turn
                    // the value into text.
                    str = AxisUtils.ParameterToDispString(val, row);
                    break;
                case "10": //Select table keep
                    {
                        DSAmpInfo dAmp = new DSAmpInfo();
                        // The value is converted back into the hex key form that the item-value
                        // table is indexed by, including its sign and scale. The display name is
                        // then looked up with that key.
                        string hex = ConvertUtil.ToHex(val, byte.Parse(row.DataLen), isSigned, PointUnderLen);
                        dAmp.LoadTBL_121_AmpTableItemValue(row.AmpMainID, row.AmpSubID, short.Parse(row.MasterCode), hex);
                        if (dAmp.EXT_TBL_121_AmpTableItemValue.Count > 0)
                        {
                            str = dAmp.EXT_TBL_121_AmpTableItemValue[0].TableValueNameString;
                        }
                        else
                        {
                            // If no table entry matches the value, it gets the same warning as an
                            // unsupported data type.
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
                        }
                    }
                    break;
                default: throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
            }
            return str;
        }

        /// <summary>
        /// Gets the text corresponding to the value received.
        /// </summary>
        /// <param name="row">Amp address[ampアドレス]</param>
        /// <param name="hex">HEX string[づち]</param>
        /// <returns>Display value</returns>
        public static string GetDispText(DSAmpInfo.TBL_500_SetupApplicationAddressRow row, string hex)
        {
            // The hex text is first decoded to a number using the row's type and scale, and the
            // numeric overload then formats it. Both overloads therefore give the same text.
            decimal val = AxisUtils.ParseParameterHexValue(hex, row);
            return GetDispText(row, val);
        }

        /// <summary>
        /// Gets the text corresponding to the value received.(for External Loop Monitor)
        /// </summary>
        /// <param name="ampID">It is in the format of ampmainID + ampsubID[ampmainID+ampsubIDの形式]</param>
        /// <param name="info">External Loop monitor parameter </param>
        /// <returns>Display value</returns>
        public static string GetDispText(string ampID, ExtLoopParamInfo info)
        {
            string strVal = string.Empty;
            string loopmon = info.ReadValue;

            // A raw address entry carries no parameter-table row, so its value is decoded only by
            // byte length. An unknown length falls back to unsigned.
            if (info.IsAddressInput)
            {
                decimal number = 0;
                switch (info.DataLengthType)
                {
                    case SS06000.BytesLength.Byte4_Float:
                    case SS06000.BytesLength.Byte8_Double:
                        number = ConvertUtil.ToFloatingValue(loopmon);
                        break;
                    case SS06000.BytesLength.Byte1_OnSign:
                    case SS06000.BytesLength.Byte2_OnSign:
                    case SS06000.BytesLength.Byte4_OnSign:
                        number = ConvertUtil.ToNumber(loopmon, 0, true);
                        break;
                    default:
                        number = ConvertUtil.ToNumber(loopmon, 0, false); ;
                        break;
                }
                strVal = number.ToString();
            }
            else
            {
                string dataType = info.RowParamInfo.DataTypeCode;
                bool isSigned = CommonUtil.IsDataTypeSigned(dataType);
                int dataLen = info.RowParamInfo.DataLen;
                // PointUnderLen stays 0 when the column is null, which means the value is shown
                // with no decimal places.
                byte PointUnderLen = 0;

                if (!info.RowParamInfo.IsPointUnderLenNull())
                {
                    PointUnderLen = info.RowParamInfo.PointUnderLen;
                }

                switch (dataType)
                {
                    case "02": //No data sign existing
                    case "01": //Signed data
                    case "40": //Unsigned decimal data
                    case "80": //Actual value indication first number
                    case "81": //Actual value indication decimal number the following number
                        // The read hex is scaled by PointUnderLen decimal places. For example, a
                        // value of 1234 with 2 places shows as 12.34.
                        strVal = ConvertUtil.ToNumber(loopmon, PointUnderLen, isSigned).ToString();
                        break;
                    case "03": //ASCII data
                    case "04": //HEX data
                    case "08": //Symbol corresponding data
                    case "20": //Time data of alarm
                        // These types are shown as the raw read string, with no conversion.
                        strVal = loopmon;
                        break;
                    case "10": //Select table keep
                        DSAmpInfo dAmp = new DSAmpInfo();
                        // ampID must hold at least 8 characters: the first 4 are the main ID and
                        // the next 4 are the sub ID. A shorter string throws
                        // ArgumentOutOfRangeException.
                        dAmp.LoadTBL_121_AmpTableItemValue(ampID.Substring(0, 4), ampID.Substring(4, 4), short.Parse(info.RowParamInfo.MasterCode), loopmon);
                        if (dAmp.EXT_TBL_121_AmpTableItemValue.Count > 0)
                        {
                            strVal = dAmp.EXT_TBL_121_AmpTableItemValue[0].TableValueNameString;
                        }
                        else
                        {
                            // Unlike the row-based overloads, this path returns null instead of
                            // throwing when there is no table match or the type is unsupported.
                            // Callers must check for null.
                            return null;
                        }
                        break;
                    default: return null;
                }
            }
            return strVal;
        }

        /// <summary>
        /// -3dB value 
        /// </summary>
        public class DataGainPhase3dBInfo
        {
            /// <summary>
            /// 3dB flag
            /// </summary>
            public bool Is3dB;

            /// <summary>
            /// Index of gain
            /// </summary>
            public List<int> GainIndexs;
            
            /// <summary>
            /// Index of phase
            /// </summary>
            public List<int> PhaseIndexs;            

            /// <summary>
            /// -3dB frequency point
            /// </summary>
            public double Freq3dBDropPoint = -1;
        }
    }
}
