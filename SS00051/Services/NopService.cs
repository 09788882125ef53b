/*
 * Represents service code 01, which Service.MakeNopServiceString sends with no data; its check
 * accepts only an empty, non-null byte array.
 */
namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class NopService : IService
    {
        #region 定数…

        public const string SERVICE_CODE = "01";

        #endregion


        #region IService メンバ

        public string ServiceCode
        {
            get { return SERVICE_CODE; }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            if ((bytServiceData == null) || (bytServiceData.Length != 0)) return false;
            return true;
        }

        #endregion
    }
}
