/*
 * Handles the A5 service: the request is the bare code, and the two hex characters at offset 2 of
 * the reply are mapped to a ClearStatus value.
 */
using System;

namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class AlarmHistoryClearStatusService : IService
    {
        #region Enum...

        /// <summary>
        /// Non is not a wire value; ParseRecieveData returns it when the field matches none of the
        /// other members.
        /// </summary>
        public enum ClearStatus
        {
            Non = -1,
            Complete = 0,
            WaitingForClear = 1,
            Failure = 255
        }

        #endregion


        public const string SERVICE_CODE = "A5";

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

        public static string CreateSendServiceString()
        {
            return SERVICE_CODE;
        }

        public static ClearStatus ParseRecieveData(string data)
        {
            // Reads characters 2 and 3 of the full reply, so "A5FF" gives Failure. The match is on
            // uppercase text, so "A5ff" gives Non. A string shorter than four characters throws
            // ArgumentOutOfRangeException.
            if (data.Substring(2, 2).Equals(0.ToString("X2"))) return ClearStatus.Complete;
            else if (data.Substring(2, 2).Equals(1.ToString("X2"))) return ClearStatus.WaitingForClear;
            else if (data.Substring(2, 2).Equals(255.ToString("X2"))) return ClearStatus.Failure;
            return ClearStatus.Non;
        }
    }
}
