/*
 * Builds start and stop frames for service code "A2": Begin gives "A201" and Stop gives "A200".
 * Received service data is accepted only as a non-null, empty array.
 */
namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class TraceExecuteService : IService
    {
        public const string SERVICE_CODE = "A2";

        public enum Instruct { Begin = 0x01, Stop = 0x00, };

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

        public static string CreateSendServiceString(Instruct instruct)
        {
            // The enum value is formatted as two hex digits after the code.
            return SERVICE_CODE + ((int)instruct).ToString("X2");
        }
    }
}
