/*
 * Represents service code 02, whose string Service builds as "0201"; its check accepts received
 * data only when it is exactly eight bytes long, and null fails.
 */
namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class ConnectService : IService
    {
        #region 定数…

        public const string SERVICE_CODE = "02";

        #endregion


        #region IService メンバ

        public string ServiceCode
        {
            get { return SERVICE_CODE; }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            if ((bytServiceData == null) || (bytServiceData.Length != 8)) return false;
            return true;
        }

        #endregion


 
    }
}
