/*
 * Builds hex-text request frames for service code "81" and splits the replies into fixed-width
 * value strings. A request is the 2-char code, a 6-digit hex address, the byte size of one value
 * as 2 hex digits and the value count as 2 hex digits. On an instance, the caller sets Address,
 * Size and Count, calls Make for the frame, then passes the reply to ParseValue, which needs the
 * same Size to find value boundaries. The static overloads do the same work without an instance,
 * and ParseSendData splits a built request back into its fields.
 */
namespace CalvaVik.SetupSystem.SS00051.Services {
    public class AddressParameterReadService : IService {
        public const string SERVICE_CODE = "81";
        private const int FieldSize_ServiceCode = 2;
        private const int FieldSize_Req_Address = 6;
        private const int FieldSize_Rsp_DataType = 2;
        private const int FieldSize_Rsp_DataCount = 2;

        public string ServiceCode {
            get { return SERVICE_CODE; }
        }

        public int Address { get; set; }

        public byte Size { get; set; }

        public byte Count { get; set; }

        public static string CreateSendServiceString(int address, byte len, byte count) {
            // Formats the address as at least six uppercase hex digits, so 0x1234 becomes
            // "001234". An address above 0xFFFFFF yields more digits and a longer frame.
            return CreateSendServiceString(address.ToString("X6"), len, count);
        }

        public static string CreateSendServiceString(string address, byte len) {
            return CreateSendServiceString(address, len, 1);
        }

        public static string CreateSendServiceString(string address, byte len, byte count) {
            // Example: address "1234", len 2, count 1 gives "81" + "001234" + "02" + "01" =
            // "810012340201". PadLeft only pads, so an address string longer than six chars passes
            // through unshortened.
            return SERVICE_CODE + address.PadLeft(FieldSize_Req_Address, '0') + len.ToString("X2") + count.ToString("X2");
        }

        public static string[] ParseSendData(string data) {
            string[] strArry = new string[4];
            // Splits a request built by CreateSendServiceString into [0] service code, [1]
            // address, [2] size and [3] everything from index 10, which is the count. Input
            // shorter than 10 chars throws ArgumentOutOfRangeException.
            strArry[0] = data.Substring(0, 2);
            strArry[1] = data.Substring(2, 6);
            strArry[2] = data.Substring(8, 2);
            strArry[3] = data.Substring(10);

            return strArry;
        }

        public static string GetValueString(string data) {
            return data.Substring(2);
        }

        public static string[] ParseRecieveData(byte len, string data) {
            // Each value takes len*2 hex chars after the 2-char code. For example, len 2 and reply
            // "8100AB1234" give (10-2)/4 = 2 values and a 3-element array with the code in [0].
            // len must be nonzero, and the digits after the code must be a whole multiple of
            // len*2, or the last Substring throws.
            int valueCount = (data.Length - 2) / (len * 2);
            string[] strArry = new string[valueCount + 1];
            strArry[0] = data.Substring(0, 2);
            for (int i = 2; i < data.Length; i += (len * 2)) {
                string strData = data.Substring(i, len * 2);
                strArry[((i - 2) / (len * 2)) + 1] = strData;
            }

            return strArry;
        }

        /// <summary>
        /// ParseRecieveData() の直接置き換えです。
        /// </summary>
        /// <param name="size">ひとつの値のバイト数</param>
        /// <param name="response">SAモニタからのレスポンス</param>
        /// <returns>値の配列（リターンコードは含まれません）</returns>
        public static string[] ParseRecieveValue(byte size, string response) {
            // Unlike ParseRecieveData, returns only the values and drops a trailing partial value
            // through integer division. Size 2 and reply "8100AB12" give (8-2)/4 = 1 value,
            // "00AB".
            int unitsize = size * 2;
            int rsntlen = response.Length - FieldSize_ServiceCode;
            string[] values = new string[rsntlen / unitsize];
            for (int i = 0; i < values.Length; i++) {
                int index = FieldSize_ServiceCode + (unitsize * i);
                values[i] = response.Substring(index, unitsize);
            }
            return values;
        }

        public bool CheckRecvServiceData(byte[] serviceData) {
            const int CheckCount = FieldSize_ServiceCode;
            // Accepts any non-null array of at least 2 bytes.
            return (null != serviceData && CheckCount <= serviceData.Length);
        }

        /// <summary>
        /// 送信コマンドを生成
        /// </summary>
        /// <returns></returns>
        public string Make() {
            return CreateSendServiceString(Address, Size, Count);
        }

        /// <summary>
        /// パラメータ読み込み値を取得
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public string[] ParseValue(string response) {
            // Reads the current Size, so Size must still equal the one Make used when the reply is
            // parsed.
            return ParseRecieveValue(Size, response);
        }
    }
}
