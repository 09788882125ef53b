/*
 * Represents service code 03, whose string Service builds as "0301"; its check accepts received
 * data only when it is exactly three bytes long, and null fails.
 */
namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class DisconnectService : IService
    {
        #region 定数…

        public const string SERVICE_CODE = "03";

        #endregion


        #region IService メンバ

        public string ServiceCode
        {
            get { return SERVICE_CODE; }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            if ((bytServiceData == null) || (bytServiceData.Length != 3)) return false;
            return true;
        }

        #endregion

    }
}
