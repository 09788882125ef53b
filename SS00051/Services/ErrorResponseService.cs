/*
 * Represents service code 0F, the first entry registered in the Service table; its check accepts
 * received data only when it is exactly two bytes long, and null fails.
 */
namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class ErrorResponseService : IService
    {
        #region 定数…

        public const string SERVICE_CODE = "0F";

        #endregion


        #region IService メンバ

        public string ServiceCode
        {
            get { return SERVICE_CODE; }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            if ((bytServiceData == null) || (bytServiceData.Length != 2)) return false;
            return true;
        }

        #endregion
    }
}
