/*
 * Supplies only service code "20" and a receive check that accepts a non-null, empty array. No
 * request builder is defined here.
 */
namespace CalvaVik.SetupSystem.SS00051.Services {
    public class ServoOnService : IService {
        public const string SERVICE_CODE = "20";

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
    }
}
