/*
 * Builds request frames for service code "B0" and reads a status byte from the reply. Execute
 * gives "B001" and Status gives "B010". Received service data must be exactly 2 bytes.
 */
namespace CalvaVik.SetupSystem.SS00051.Services {
    public class StatusHistoryClearService : IService {
        public const string SERVICE_CODE = "B0";
        public enum RequestCode {
            Execute = 0x01,
            Status = 0x10
        }

        public enum StatusCode {
            Normal = 0x00,
            Execute = 0x01,
            Fail = 0xFF
        }

        public string ServiceCode {
            get {
                return SERVICE_CODE;
            }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData) {
            if ((bytServiceData == null) || (bytServiceData.Length != 2)) {
                return false;
            } else {
                return true;
            }
        }

        public static string MakeSendCommand(RequestCode code) {
            return SERVICE_CODE + ((byte)code).ToString("X2");
        }

        public static StatusCode ParseStatus(string responseData) {
            // Skips the code and the next two chars, then parses the rest as one hex byte. For
            // example, "B010FF" gives 0xFF, which is Fail.
            string strCode = responseData.Substring(2 + 2);
            byte code = byte.Parse(strCode, System.Globalization.NumberStyles.HexNumber);
            return (StatusCode)code;
        }
    }
}
