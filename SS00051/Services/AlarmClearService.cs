/*
 * Supplies service code "21" and a fixed request frame. Received service data is accepted only as
 * a non-null, empty array.
 */
namespace CalvaVik.SetupSystem.SS00051.Services {
    public class AlarmClearService : IService {
        public const string SERVICE_CODE = "21";

        public string ServiceCode {
            get {
                return SERVICE_CODE;
            }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData) {
            if ((bytServiceData == null) || (bytServiceData.Length != 0)) {
                return false;
            } else {
                return true;                
            }
        }

        public static string CreateSendServiceString() {
            // The literal equals SERVICE_CODE followed by "01", so it does not follow a change to
            // the constant.
            return "2101";
        }        
    }
}
