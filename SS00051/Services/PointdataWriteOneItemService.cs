/*
 * Builds the 85 write request for one item: the address, the fixed data type 02 and count 0x10,
 * then the value text zero-padded to the full field. A successful reply carries no data.
 */
namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class PointdataWriteOneItemService : IService
    {
        #region 定数

        public const string SERVICE_CODE = "85";
        private const int FieldValue_DataType = 0x02;   // データ種
        private const int FieldValue_NumData = 0x10;    // データ数

        #endregion
        #region IService メンバ

        public string ServiceCode
        {
            get { return SERVICE_CODE; }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            // Any reply data at all, or null, fails the check.
            if ((bytServiceData == null) || (bytServiceData.Length != 0)) return false;
            return true;
        }

        #endregion

        #region メソッド

        public static string CreateSendServiceString(int address, string value)
        {
            return CreateSendServiceString(address.ToString("X6"), value);
        }
        public static string CreateSendServiceString(string address, string value)
        {
        	byte dataType = FieldValue_DataType;     // データ種
        	byte numData = FieldValue_NumData;       // データ数
        	// 2 × 16 = 32, and the value is padded to twice that, 64 characters.
        	int valLength = dataType * numData;      // 入力値の文字数
            // Writing "1" to 0x10 gives "85", "000010", "02", "10", then 63 zeros and "1". A
            // longer value is not cut, and a null value throws.
            return SERVICE_CODE +                   // サービスコード
                address.PadLeft(6, '0') +           //アドレス
                dataType.ToString("X2") +   //データ種
                numData.ToString("X2") +    //データ数
                value.PadLeft(valLength * 2, '0');  //値
        }

        #endregion
    }
}
