/*
 * Builds and splits the text messages of service "06" for enabling, checking or setting a
 * password. Each request is the service code plus a two-digit hex request code. Check and setting
 * requests also append the password text unchanged. Replies are cut into two-character fields.
 */
namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class PasswordCheckService : IService
    {
        public const string SERVICE_CODE = "06";

        public string ServiceCode
        {
            get { return SERVICE_CODE; }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            if (bytServiceData == null || bytServiceData.Length != 6)
            {
                return false;
            }

            return true;
        }

        public enum RequestCode
        {
            Code_Enable = 0,
            Code_Check = 1,
            Code_Setting = 2
        }

        /// <summary>
        /// ParseRecieveData の配列の位置: [2] 状態コード（"01" 書込み可／パスワード一致）
        /// </summary>
        public enum DataArrayElement { Code = 2 }

        public static string CreateSendServiceString()
        {
            // Produces "0600".
            return SERVICE_CODE + ((byte)RequestCode.Code_Enable).ToString("X2");
        }

        public static string CreateSendServiceString(string password)
        {
            // For example, password "1234" yields "06011234".
            return SERVICE_CODE + ((byte)RequestCode.Code_Check).ToString("X2") + password;
        }

        public static string CreateSendServiceStringSetting(string passowordNew)
        {
            // Uses the same layout as the check request, but with request code "02".
            return SERVICE_CODE + ((byte)RequestCode.Code_Setting).ToString("X2") + passowordNew;
        }

        public static string[] ParseRecieveData(string data)
        {
            string[] readData = null;

            // When the text is longer than two characters, fields are taken at offsets 0, 2 and 4,
            // so a reply of three to five characters throws.
            if (data.Length > 2)
            {
                readData = new string[3];

                readData[0] = data.Substring(0, 2);
                readData[1] = data.Substring(2, 2);
                readData[2] = data.Substring(4, 2);
            }
            else
            {
                // Otherwise only the first two characters are kept, so an empty or one-character
                // string throws.
                readData = new string[1];

                readData[0] = data.Substring(0, 2);
            }

            return readData;
        }
    }
}
