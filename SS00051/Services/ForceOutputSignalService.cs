/*
 * Builds 24 requests that switch an output between normal and forced state or ask for its state.
 * It then maps the hex status in the reply to a StatusCode.
 */
using System;
using System.Globalization;

namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class ForceOutputSignalService : IService
    {
        #region Enum...

        public enum RequestCode
        {
            ToNormal                = 0x00,
            ToForceOutput           = 0x01,
            Status                  = 0x02
        }

        /// <summary>
        /// Values are the reply bytes; any other byte is still cast by ParseStatus and matches no
        /// named member.
        /// </summary>
        public enum StatusCode
        {
            Normal          = 0x00,
            Forced          = 0x10,
            Failed          = 0xff,     // 制御に失敗
        }


        #endregion

        #region 定数…

        public const string SERVICE_CODE = "24";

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


        public static string MakeSendCommand(RequestCode code)
        {
            // ToForceOutput gives "2401" and Status gives "2402".
            return SERVICE_CODE + ((byte)code).ToString("X2");
        }

        
        public static StatusCode ParseStatus(string responseData)
        {
            // Everything after the code is parsed, so "2410" gives Forced, while more digits with
            // a value above FF throw OverflowException.
            string statusHex = responseData.Substring(2);
			Byte statusByte = Byte.Parse(statusHex, NumberStyles.HexNumber);

            return (StatusCode)statusByte;
        }
    }
}
