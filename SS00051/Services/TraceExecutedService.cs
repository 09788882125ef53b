/*
 * Polls trace progress by sending the bare code "A3" and mapping the reply's chars 2-3 to
 * TraceExecutedStatus. When buffering is not yet complete, it also hands back the rest of the
 * reply through the ref buffer. Received service data is accepted only as a non-null, empty array.
 */
namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class TraceExecutedService : IService
    {
        public const string SERVICE_CODE = "A3";

        public enum TraceExecutedStatus { Non = -1, TraceComplete = 0x00, WaitingForTrigger = 0x01, WaitingForBufferingComplete = 0x02, }

        public string ServiceCode {
            get {
                return SERVICE_CODE;
            }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            if ((bytServiceData == null) || (bytServiceData.Length != 0))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static string CreateSendServiceString()
        {
            return SERVICE_CODE;
        }

        public static TraceExecutedStatus ParseRecieveData(string data, ref string buffer)
        {
            // Clears buffer first, so it stays null for every result except
            // WaitingForBufferingComplete.
            buffer = null;
            if (data.Substring(2, 2).Equals(((int)0).ToString("X2")))
            {
                return TraceExecutedStatus.TraceComplete;

            }
            else if (data.Substring(2, 2).Equals(((int)1).ToString("X2")))
            {
                return TraceExecutedStatus.WaitingForTrigger;

            }
            else if (data.Substring(2, 2).Equals(((int)2).ToString("X2")))
            {
                // Returns everything after index 4. For example, "A30212AB" gives buffer "12AB".
                buffer = data.Substring(4);
                return TraceExecutedStatus.WaitingForBufferingComplete;

            }
            else
            {
                // Any code other than "00", "01" or "02" yields Non. A reply shorter than 4 chars
                // throws from Substring.
                return TraceExecutedStatus.Non;
            }
        }
    }
}
