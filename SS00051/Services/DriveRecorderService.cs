/*
 * Builds AA requests from a RequestCode and turns the status digits of the reply into a
 * DataStatus. A caller sends the result of MakeSendCommand and decodes the answer with
 * ParseDriveRecordStatus.
 */
using System;
using System.Globalization;

namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class DriveRecorderService : IService
    {
        public enum RequestCode
        {
            Suspend = 0x00,
            Resume = 0x01,
            ClearStart = 0x02,
            ClearStop = 0x03,
            InquiryStatus = 0x04
        }

        public enum DataStatus
        {
            None = 0x00,
            Writing = 0x01,
            Clearing = 0x02,
            ClearError = 0xFF
        }

        public const string SERVICE_CODE = "AA";

        public string ServiceCode
        {
            get { return SERVICE_CODE; }
        }

        public bool CheckRecvServiceData(byte[] responseData)
        {
            if (responseData == null || responseData.Length < 2) return false;
            return true;
        }

        public static string MakeSendCommand(RequestCode code)
        {
            // The request byte becomes two hex digits, so InquiryStatus gives "AA04".
            return SERVICE_CODE + ((byte)code).ToString("X2");
        }


        public static DataStatus ParseDriveRecordStatus(string responseData)
        {
            // Takes everything after the code, not just two characters. "AA02" gives Clearing, a
            // value above FF throws OverflowException, and an empty rest throws FormatException.
            string statusHex = responseData.Substring(2);
			Byte statusByte = Byte.Parse(statusHex, NumberStyles.HexNumber);

			return (DataStatus)statusByte;
        }

    }
}
