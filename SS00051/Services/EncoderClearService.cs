/*
 * Supplies only service code "22" and a receive check. Unlike the clear and servo services, that
 * check passes any non-null array, including an empty one.
 */
namespace CalvaVik.SetupSystem.SS00051.Services {
    public class EncoderClearService : IService {
        public const string SERVICE_CODE = "22";

        public string ServiceCode {
            get {
                return SERVICE_CODE;
            }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData) {
            if (bytServiceData == null) {
                return false;
            } else {
                return true;                
            }
        }
    }
}
