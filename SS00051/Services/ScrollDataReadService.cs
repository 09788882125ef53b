/*
 * Sends the bare code "A9" and splits the reply into fixed-width fields. Received service data is
 * accepted only when it is exactly 15 bytes.
 */
namespace CalvaVik.SetupSystem.SS00051.Services
{
	public class ScrollDataReadService : IService
	{
		public const string SERVICE_CODE = "A9";

		public string ServiceCode 
		{
			get
			{
				return SERVICE_CODE;
			}
		}

		public bool CheckRecvServiceData(byte[] bytServiceData)
		{
			if((bytServiceData == null) || (bytServiceData.Length != 15))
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
		
        public static string[] ParseRecieveData(string data)
        {
			// Field widths 2, 4, 8, 8, 8 and 2 need at least 32 chars, and [0] holds the service
			// code. A shorter reply throws from Substring, and chars past index 32 are ignored.
			string[] arryDataBuffer = new string[6];

			arryDataBuffer[0] = data.Substring(0,2);
			arryDataBuffer[1] = data.Substring(2,4);
			arryDataBuffer[2] = data.Substring(6,8);
			arryDataBuffer[3] = data.Substring(14,8);
			arryDataBuffer[4] = data.Substring(22,8);
			arryDataBuffer[5] = data.Substring(30,2);

			return arryDataBuffer;
        }
	}
}
