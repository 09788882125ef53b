/*
 * Requests axis information with code 08 and turns the hex digits after the code in a reply into a
 * list of bytes, one per character pair.
 */
using System.Collections.Generic;
using System.Globalization;

namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class GetAxisService : IService
    {
        #region 定数…

        public const string SERVICE_CODE = "08";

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

        public static string CreateSendServiceString()
        {
            return SERVICE_CODE;
        }

		public static List<byte> GetAxis(string serviceResponse)
		{
			string s = Service.GetServiseDataString(serviceResponse);
			// A missing, empty or odd-length data part gives null instead of an empty list.
			if (string.IsNullOrEmpty(s) || s.Length % 2 != 0) return null;

			var list = new List<byte>();

			for (int i = 0; i < s.Length; i += 2)
			{
				string _s = s.Substring(i, 2);
				byte _byte = 0x00;
				// Pairs that fail to parse are skipped without error, so "0801ZZ03" gives [1, 3].
				// The list can therefore be shorter than half the data length.
				if (byte.TryParse(_s, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _byte))
				{
					list.Add(_byte);
				}
			}

			return list;
		}
    }


}
