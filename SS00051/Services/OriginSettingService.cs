/*
 * Builds and decodes the text messages of service "23". A request is the service code followed by
 * the request code as two uppercase hex digits. A status is read as hex text from after the fourth
 * character of a response.
 */
using System;

namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class OriginSettingService : IService
    {
        public enum RequestCode
        {
            Execute = 0x01,
            Status = 0x10,
        }

        public enum StatusCode
        {
            Normal = 0x00,
            Execute = 0x01,
            Fail = 0xFF,
        }

        public const string SERVICE_CODE = "23";

        public string ServiceCode
        {
            get { return SERVICE_CODE; }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            if (bytServiceData == null || bytServiceData.Length != 2)
            {
                return false;
            }

            return true;
        }

        public static string MakeSendCommand(RequestCode code)
        {
            // Execute yields "2301" and Status yields "2310".
            return SERVICE_CODE + ((byte)code).ToString("X2");
        }

        public static StatusCode ParseStatus(string responseData)
        {
            // Skips four characters, and a status byte not listed in StatusCode still casts
            // without error.
            string txt = responseData.Substring(4);

            Byte status = Byte.Parse(txt, System.Globalization.NumberStyles.HexNumber);

            return (StatusCode)status;
        }
    }
}
