/*
 * Handles the A4 service: it builds its fixed request and accepts only a reply with no data.
 */
namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class AlarmHistoryClearService : IService
    {
        #region 定数…

        public const string SERVICE_CODE = "A4";

        #endregion


        #region IService メンバ

        public string ServiceCode
        {
            get { return SERVICE_CODE; }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            // Any data at all, or null, fails the check.
            if ((bytServiceData == null) || (bytServiceData.Length != 0)) return false;
            return true;
        }

        #endregion

        public static string CreateSendServiceString()
        {
            // The code A4 followed by the fixed data 01.
            return "A401";
        }
    }
}
