/*
 * Requests the amplifier model name with code 0A. It reads the name from a reply whose data starts
 * with a two-digit hex length followed by that many characters.
 */
using System.Text;

namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class GetAmpModelService : IService
    {
        #region 定数…

        public const string SERVICE_CODE = "0A";
        private const int LENGTH_FIELD_SIZE = 2;

        #endregion


        #region IService メンバ

        public string ServiceCode
        {
            get { return SERVICE_CODE; }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            if (bytServiceData == null || bytServiceData.Length < 2) return false;

            // The first two bytes are read as a hex count and the total length must match it.
            // "05ABCDE" is seven bytes and passes, "05ABC" fails, and a non-hex count fails.
            string sizeString = Encoding.ASCII.GetString(bytServiceData, 0, 2);
            byte size;
            if (!byte.TryParse(sizeString, System.Globalization.NumberStyles.AllowHexSpecifier, null, out size)) return false;
            if (bytServiceData.Length != 2 + size) return false;

            return true;
        }

        #endregion

        public static string CreateSendServiceString()
        {
            return SERVICE_CODE;
        }

        public static string GetAmpModelName(string serviceResponse)
        {
            // Drops the code and the length field, so "0A05ABCDE" gives "ABCDE". Fewer than two
            // characters after the code throw ArgumentOutOfRangeException.
            string s = Service.GetServiseDataString(serviceResponse);
            return s.Substring(LENGTH_FIELD_SIZE);
        }
    }


}
