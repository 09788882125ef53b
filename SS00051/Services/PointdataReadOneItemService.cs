/*
 * Builds the 86 read request for one item at an address, and checks and unpacks its reply. The
 * request always asks for data type 02 and data count 0x10. The reply check and GetValueString
 * then treat everything after the code as the value text.
 */
namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class PointdataReadOneItemService : IService
    {
        #region public 最近接座標1項目読出し…

        #region 定数…

        public const string SERVICE_CODE = "86";
        public const int FieldValue_DataType = 0x02;
        public const int FieldValue_NumData = 0x10;

        private const int FieldSize_ServiceCode = 2;    // サービスコードのフィールドサイズ
        /// <summary>
        /// Sets the fixed reply length of 64 used by CheckRecvServiceData.
        /// </summary>
        private const int FieldSize_MaxDataSize = 4 * 16;
        #endregion

        #endregion

        #region IService メンバ

        public string ServiceCode
        {
            get { return SERVICE_CODE; }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            // 16 × 4 = 64: the 32 bytes that data type 02 × data count 0x10 ask for, as hex
            // characters, with no echo of the type or count. The reply must be exactly this length.
            int itemCount = FieldSize_MaxDataSize;     // 最近接座標1項目ごとの値（16バイト）×４項目数
            if (bytServiceData == null || itemCount != bytServiceData.Length) return false;

            return true;
        }

        #endregion

        #region static メソッド..


        public static string CreateSendServiceString(int address)
        {
            // Formats the address as at least six hex digits, so 0x1234 becomes "001234".
            return PointdataReadOneItemService.CreateSendServiceString(address.ToString("X6"));
        }

        public static string CreateSendServiceString(string address)
        {
            // Address 0x1234 gives "860012340210". PadLeft never shortens, so an address longer
            // than six characters makes the request longer.
            return SERVICE_CODE +                                       //サービスコード
                address.PadLeft(6, '0') +                               //アドレス
                PointdataReadOneItemService.FieldValue_DataType.ToString("X2") +   //データ種
                PointdataReadOneItemService.FieldValue_NumData.ToString("X2");     //データ数
        }

        public static string GetValueString(string data)
        {
            // Drops only the two-character code; null throws, and a single character throws
            // ArgumentOutOfRangeException.
            string s = data.Substring(PointdataReadOneItemService.FieldSize_ServiceCode);
            return s;
        }

        #endregion
    }
}
