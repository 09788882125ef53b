/*
 * Builds and decodes E5 commands that step an upload through its stages. Each Create... method
 * writes the code E5 and a two-digit hex operation number, plus a target id for GetAddrTgt only. A
 * reply is decoded in two stages: ParseStatus reads the status byte at offset 2. ParseRecieveData,
 * told which operation the reply answers, reads the value that follows only when that status is
 * Success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;

namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class DataUploadService : IService
    {
        /// <summary>
        /// Numbers are written as two hex digits; Status (0x10) has no builder here and only
        /// selects how ParseRecieveData decodes a reply.
        /// </summary>
        public enum Operation
        {
            Cancel = 0,
            Ready = 1,
            GetAddrMng = 2,
            GetAddrTgt = 3,
            SetMode = 4,
            Status = 0x10,
        }

        public enum StatusCode
        {
            Success = 0,
            Failed = 1,
            NotSupported = 2,
        }

        /// <summary>
        /// Option stays null unless the status is Success and the operation carries a value, in
        /// which case it holds exactly one number.
        /// </summary>
        public class ReadData
        {
            public StatusCode Status { get; set; }

			public List<int> Option { get; set; }
        }

        #region 定数…

        public const string SERVICE_CODE = "E5";

        #endregion

        #region IService メンバ…

        public string ServiceCode
        {
            get { return SERVICE_CODE; }
        }

        public bool CheckRecvServiceData(byte[] bytServiceData)
        {
            // The reply must carry at least the status byte (two hex characters) after the code.
            if ((bytServiceData == null) || (bytServiceData.Length < 2)) return false;
            return true;
        }

        #endregion


        public static string CreateCancelServiceData()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SERVICE_CODE);
            // Cancel becomes "E500"; the other builders differ only in this operation number, e.g.
            // Ready gives "E501".
            sb.Append(((UInt32)Operation.Cancel).ToString("X2"));

            return sb.ToString();
        }

        public static string CreateReadyServiceData()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SERVICE_CODE);
            sb.Append(((UInt32)Operation.Ready).ToString("X2"));

            return sb.ToString();
        }

        public static string CreateGetManageAddressServiceData()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SERVICE_CODE);
            sb.Append(((UInt32)Operation.GetAddrMng).ToString("X2"));

            return sb.ToString();
        }

        public static string CreateGetWriteAddressServiceData(int id)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SERVICE_CODE);
            sb.Append(((UInt32)Operation.GetAddrTgt).ToString("X2"));
            // The id is two hex digits, so 10 gives "E5030A", while values from 256 up widen the
            // field, e.g. 256 gives "100".
            sb.Append(id.ToString("X2"));

            return sb.ToString();
        }

        public static string CreateSetModeServiceData()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SERVICE_CODE);
            sb.Append(((UInt32)Operation.SetMode).ToString("X2"));

            return sb.ToString();
        }

        public static StatusCode ParseStatus(string responseData)
        {
            string statusHex = responseData.Substring(2, 2);
            // Parses the two hex characters after the code, so "E501" gives Failed. A byte outside
            // 0 to 2 is cast to StatusCode as it is, and a reply shorter than four characters
            // throws.
            Byte statusByte = Byte.Parse(statusHex, System.Globalization.NumberStyles.HexNumber);

            return (StatusCode)statusByte;
        }

        public static ReadData ParseRecieveData(string data, Operation type)
        {
            ReadData ret = new ReadData();

            ret.Status = ParseStatus(data);

            // 何かのエラーで終わっているなら、デコードは終了
            if (ret.Status != StatusCode.Success)        // Failed
            {
                return ret;
            }

            // 取り出すデータの種類を判別
            switch (type)
            {
                case Operation.GetAddrMng:
                case Operation.GetAddrTgt:
                    ret.Option = new List<int>();
                    // Reads eight hex characters from offset 4, so "E50000001000" gives 4096.
                    // Under Int32 hex parsing "FFFFFFFF" gives -1, and a shorter reply throws.
                    ret.Option.Add(Int32.Parse(data.Substring(4, 8), System.Globalization.NumberStyles.HexNumber));
                    break;
                case Operation.Status:
                    ret.Option = new List<int>();
                    // Status replies carry one byte at offset 4, so "E5000A" gives 10.
                    ret.Option.Add(Int32.Parse(data.Substring(4, 2), System.Globalization.NumberStyles.HexNumber));
                    break;
                // Cancel, Ready and SetMode carry no value, so Option stays null even on success.
                default:
                    break;
            }

            return ret;
        }
    }
}
