/*
 * Builds and splits write request frames for service code "80": the code, a 6-digit address, the
 * value size as 2 hex digits, a fixed count "01", and the value left-padded with '0' to size*2
 * chars. Received service data passes the check only when it is a non-null, empty array.
 */
namespace CalvaVik.SetupSystem.SS00051.Services {
    public class AddressParameterWriteService : IService {
        public const string SERVICE_CODE = "80";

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
        
        public static string CreateSendServiceString(string address, byte len, string value) {
            // Example: address "1234", len 2, value "AB" gives "80" + "001234" + "02" + "01" +
            // "00AB". A value longer than len*2 is not cut.
            return SERVICE_CODE + address.PadLeft(6, '0') + len.ToString("X2") + ((byte)1).ToString("X2") + value.PadLeft(len * 2, '0');
        }

        public static string[] ParseSendData(string data) {
            string[] arryStrTmp = new string[5];            
            arryStrTmp[0] = data.Substring(0 , 2);
            arryStrTmp[1] = data.Substring(2 , 6);
            arryStrTmp[2] = data.Substring(8 , 2);
            arryStrTmp[3] = data.Substring(10, 2);
            // [3] is the count field and [4] holds the value digits from index 12 to the end.
            arryStrTmp[4] = data.Substring(12);

            return arryStrTmp;
        }
	}
}
