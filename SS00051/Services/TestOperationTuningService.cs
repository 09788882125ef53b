/*
 * Builds request frames for service code "A6" and splits their replies. A frame is the code, the
 * 2-hex operation type and the 2-hex request code. Replies split into 2-char fields, and system
 * identification, backup and recover add a 4-char fifth field. Received service data must be
 * exactly 6 bytes. The nested index types name positions callers read: [2] result, [4]
 * continuation count, and entry 0 of the receive list.
 */
namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class TestOperationTuningService : IService
    {
        public const string SERVICE_CODE = "A6";        

        /// <summary>
        /// The values are sent as hex, so 10 becomes "0A", 16 becomes "10", 32 becomes "20", 64
        /// becomes "40" and 0x50 becomes "50".
        /// </summary>
        public enum TestOperationTuningType { None = 00, // n/a

            JogOperation = 1,
            PositionOperation = 2,
            OriginSearch = 3,
            MagneticPole = 4,
            EncoderClear = 5,
            BrakeControl = 6,
            PointDataOperation = 7,
            PointDataTestOperation = 10, 
            PointDataReturnToOrigin = 11,
            PointDataPointStart = 12,
            EncoderBaudrateSetting = 13,
            AnalogAutoOffset = 16,
            AnalogAddAutoOffset = 17,
            AnalogManualOffset = 18,
            AnalogAddManualOffset = 19,
            // 同相オフセット調整・トルク補正オフセット調整（SS04200 FrmSS04250）
            Common = 20,
            TorqCompensation = 21,
            AutoNotchFilter = 32,
            AutoFrequency = 33,
            AutoTuningResultSave = 34,
            // 自動調整の続き（SS01050 内部指令オートチューニング・慣性モーメント計測、SS01062 JOG による位置調整）。
            // 初版に符号の記載がないため 0x22 に続く値とする
            Internal = 35, Inertia = 36, JogTuning = 37,
            SystemIdentification = 50,
            ExtSysAnaOpen = 51,
            ExtSysAnaClose = 52,
            ExtSysAnaLoop = 53,
            MotorAutoSetting = 64,

            Backup = 0x50,
            Recover = 0x51,
        }

        /// <summary>
        /// Each name mirrors the hex digits sent, so Code_10 is 0x10 and goes out as "10", not
        /// decimal ten.
        /// </summary>
        public enum RequestCode { Code_00 = 0x00, Code_01 = 0x01, Code_02 = 0x02, Code_03 = 0x03, Code_04 = 0x04, Code_05 = 0x05, Code_06 = 0x06, Code_07 = 0x07, Code_08 = 0x08, Code_09 = 0x09, Code_10 = 0x10, Code_11 = 0x11, Code_14 = 0x14, Code_15 = 0x15, Code_24 = 0x24, Code_25 = 0x25, Code_34 = 0x34, Code_35 = 0x35, Code_44 = 0x44, Code_45 = 0x45, Code_50 = 0x50, Code_51 = 0x51, }

        /// <summary>
        /// ParseRecieveData の配列の位置: [2] 結果コード
        /// </summary>
        public static class IndexSendType { public enum Received { Result = 2 } }

        /// <summary>
        /// バックアップ/リカバリの継続応答の配列の位置: [4] 4桁の回転数（処理数）
        /// </summary>
        public static class IndexContinue { public enum Received { RotationNumber = 4 } }

        /// <summary>
        /// RequestProcess.RecvService の位置: 送った1サービスの応答は [0]
        /// </summary>
        public enum IndexService { ReceiveData = 0 }

        public string ServiceCode {
            get {
                return SERVICE_CODE;
            }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            if ((bytServiceData == null) || (bytServiceData.Length != 6))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static string CreateSendServiceString(TestOperationTuningType type, RequestCode code)
        {
            // Example: EncoderBaudrateSetting with Code_01 gives "A6" + "0D" + "01" = "A60D01".
            return SERVICE_CODE + ((int)type).ToString("X2") + ((int)code).ToString("X2");
        }

        public static string[] ParseRecieveData(string data)
        {
            // Needs at least 8 chars. Four 2-char fields are cut from indexes 0, 2, 4 and 6, and
            // any extra text is ignored.
            string[] arryDataBuffer = new string[4];
            arryDataBuffer[0] = data.Substring(0,2);
            arryDataBuffer[1] = data.Substring(2,2);
            arryDataBuffer[2] = data.Substring(4,2);
            arryDataBuffer[3] = data.Substring(6,2);

            return arryDataBuffer;
        }

        public static string[] ParseRecieveData(string data, TestOperationTuningType type)
        {
            string[] arryDataBuffer = null;

            switch (type)
            {
                // This layout needs at least 12 chars, with a 4-char field at index 8 in [4].
                case TestOperationTuningType.SystemIdentification:
                    arryDataBuffer = new string[5];
                    arryDataBuffer[0] = data.Substring(0, 2);
                    arryDataBuffer[1] = data.Substring(2, 2);
                    arryDataBuffer[2] = data.Substring(4, 2);
                    arryDataBuffer[3] = data.Substring(6, 2);
                    arryDataBuffer[4] = data.Substring(8, 4);
                    break;
                case TestOperationTuningType.Backup:
                // For backup and recover, [4] is the 4-char count named by
                // IndexContinue.Received.RotationNumber.
                case TestOperationTuningType.Recover:
                    arryDataBuffer = new string[5];
                    arryDataBuffer[0] = data.Substring(0, 2);
                    arryDataBuffer[1] = data.Substring(2, 2);
                    arryDataBuffer[2] = data.Substring(4, 2);
                    arryDataBuffer[3] = data.Substring(6, 2);
                    arryDataBuffer[4] = data.Substring(8, 4);
                    break; 
                default:
                    // Every other type falls back to the 4-field layout.
                    arryDataBuffer = ParseRecieveData(data);

                    break;
            }

            return arryDataBuffer;
        }
    }
}
