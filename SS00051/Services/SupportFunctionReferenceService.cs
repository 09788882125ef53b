/*
 * Asks whether the device supports one function. It sends "A0" plus the function number as hex and
 * maps the reply's chars 2-3 to SupportState. Received service data is accepted only as a
 * non-null, empty array.
 */
using System;

namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class SupportFunctionReferenceService : IService
    {
        public const string SERVICE_CODE = "A0";

        /// <summary>
        /// The values are sent as hex digits, so decimal and hex literals mix: 13 becomes "0D",
        /// 0x10 becomes "10", 32 becomes "20" and 48 becomes "30". Non formats as "FFFFFFFF",
        /// because X2 of a negative int prints all eight digits.
        /// </summary>
        public enum SupportFunction { Non = -1,

            VelocityJog = 1,
            PositionJog = 2,
            OriginSearch = 3,
            MagneticPolePosition = 4,
            AbsoluteEncoderClear = 5,
            HoldingBrakeControl = 6,

            PointData = 7,
            StatusHistory = 8,
            MonitorIO = 9,

            PointDataTestOperation = 10,
            PointDataReturnToOrigin = 11,
            PointDataPointStart = 12,

            EncoderBaudrateSetting = 13,
            AnalogAutoOffsetAdjustment = 0x10, 
            AnalogAddAutoOffsetAdjustment = 0x11,
            AnalogManualOffsetAdjustment = 0x12,
            AnalogAddManualOffsetAdjustment = 0x13,
                                    
            ElectricNotchFrequencyTuning = 32,
            SafFrequencyTuning = 33,
            AutoTuningResultSave = 34,

            DriveTrace = 48,
            DriveScroll = 49,
            SystemIdentification = 50,
            SystemAnalysisOpen = 51,
            SystemAnalysisClose = 52,
            SystemAnalysisCLoop = 53,

            MotorAutoSetting = 0x40,

            Backup = 0x50,
            Recover = 0x51,

            DriveRecorder = 0x80,
            SoftwareReset = 0x81,
        }

        /// <summary>
        /// Non is returned for any reply code other than "00" or "01".
        /// </summary>
        public enum SupportState { Non = -1, NoSupport = 0, Support = 1 }

        public string ServiceCode {
            get {
                return SERVICE_CODE;
            }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            if ((bytServiceData == null) || (bytServiceData.Length != 0))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static string CreateSendServiceString(SupportFunction fnc)
        {
            // Example: VelocityJog gives "A001" and DriveRecorder gives "A080".
            return SERVICE_CODE + ((int)fnc).ToString("X2");
        }

        public static SupportState ParseRecieveData(string data)
        {
            // Reads only chars 2-3: "00" gives NoSupport, "01" gives Support, and anything else
            // gives Non. A reply shorter than 4 chars throws from Substring.
            if (data.Substring(2, 2).Equals(((int)0).ToString("X2")))
            {
                return SupportState.NoSupport;
            }
            else if (data.Substring(2, 2).Equals(((int)1).ToString("X2")))
            {
                return SupportState.Support;
            }
            else
            {
                return SupportState.Non;
            }
        }
    }
}
