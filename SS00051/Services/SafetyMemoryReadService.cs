/*
 * Builds 89 read requests for the safety memory and decodes their replies. A request holds the
 * code, a six-digit hex address, then the element size and element count as two hex digits each.
 * Make writes it from SendData, a DataType or a byte size, and Disassemble reads it back. A reply
 * holds the code, the element values back to back, a 16-digit hex time stamp and a three-character
 * version; Parse cuts it into a ReadData. The instance members keep Type and Size in step, so the
 * instance Make and Parse share one stored element size.
 */
using System;
using System.Linq;
using System.Globalization;
using CalvaVik.SetupSystem.SS00051.Safety;

namespace CalvaVik.SetupSystem.SS00051.Services
{
    public class SafetyMemoryReadService : IService, ISafetyService
    {
        /// <summary>
        /// Values keep each element as its raw hex text, TimeStamp holds the parsed time field, and
        /// Version holds the last three characters unchanged.
        /// </summary>
        public class ReadData
        {
            public ReadData(string[] values, ulong time, string version)
            {
                Values = values;
                TimeStamp = time;
                Version = version;
            }
            public string[] Values { get; private set; }        // 応答値（編集しやすいように文字列で格納
            public ulong TimeStamp { get; private set; }
            public string Version { get; private set; }
        }

        /// <summary>
        /// Holds one request; the two constructors fill DataType and DataSize from each other
        /// through SafetyMemoryAcces.
        /// </summary>
        public class SendData
        {
            public SendData(int address, SafetyMemoryAcces.DataType type, int count)
            {
                this.Address = address;
                this.DataType = type;
                this.DataSize = SafetyMemoryAcces.DataTypeToSize(type);
                this.Count = count;
            }
            public SendData(int address, int size, int count)
            {
                this.Address = address;
                this.DataSize = size;
                // An unknown size such as 3 gives DataType Invalid while DataSize stays 3, unlike
                // the Size property below, which resets such a size to 0.
                this.DataType = SafetyMemoryAcces.DataSizeToType(size);
                this.Count = count;
            }

            public int Address { get; private set; }
            public SafetyMemoryAcces.DataType DataType { get; private set; }
            public int DataSize { get; private set; }
            public int Count { get; private set; }
        }


        public const string SERVICE_CODE = "89";

        private const int FieldSize_ServiceCode  = 2;    // サービスコードのフィールドサイズ
        private const int FieldSize_Req_Address  = 6;    // 安全メモリアドレスのフィールドサイズ
        private const int FieldSize_Rsp_DataType = 2;    // データ種のフィールドサイズ
        private const int FieldSize_Rsp_DataCount = 2;   // データ数のフィールドサイズ
        private const int FieldSize_Rsp_TimeStamp = 16;  // タイムスタンプのサイズ
        private const int FieldSize_Rsp_Version = 3;     // 安全設定バージョンのサイズ

        /// <summary>
        /// Until Type or Size is set, dataType holds Byte (the enum's zero) while dataSize is 0;
        /// after either setter runs, the two describe the same width.
        /// </summary>
        private SafetyMemoryAcces.DataType dataType;    // Address のデータ種
        private int dataSize;                           // dataType に定義されたデータサイズ

        #region public メンバ

        public string ServiceCode
        {
            get { return SERVICE_CODE; }
        }
        public int Address { get; set; }
        public SafetyMemoryAcces.DataType Type
        {
            get
            {
                return dataType;
            }
            set
            {
                dataType = value;
                // Setting Invalid, or any undefined value, makes Size 0.
                dataSize = SafetyMemoryAcces.DataTypeToSize(value);
            }
        }
        public int Size
        {
            get
            {
                return dataSize;
            }
            set
            {
                dataSize = value;
                dataType = SafetyMemoryAcces.DataSizeToType(value);
                // A size with no matching type, e.g. 3, leaves Type Invalid and Size 0, so the
                // instance Parse then returns null.
                if (dataType == SafetyMemoryAcces.DataType.Invalid)
                {
                    dataSize = 0;
                }
            }
        }
        public int Count { get; set; }

        #endregion
        #region IService メンバ

        public bool CheckRecvServiceData(byte[] serviceData)
        {
            // Needs at least 2 + 16 + 3 = 21 bytes for code, time stamp and version. It does not
            // check that the data between them splits into whole elements, which Parse does.
            int itemCount = FieldSize_ServiceCode                           // サービスコード
                          + FieldSize_Rsp_TimeStamp                         // 測定開始時間
                          + FieldSize_Rsp_Version;                          // 安全設定バージョン  

            if (serviceData == null || itemCount > serviceData.Length) return false;
            return true;
        }

        #endregion
        #region static メソッド

        public static string Make(SafetyMemoryReadService.SendData request)
        {
            return Make(request.Address, request.DataType, request.Count);
        }
        public static string Make(int address, SafetyMemoryAcces.DataType type, int count)
        {
            // An unknown type gives size 0, which is written as "00".
            int size = SafetyMemoryAcces.DataTypeToSize(type);
            return Make(address, size, count);
        }
        public static string Make(int address, int size, int count)
        {
            // Address 0x100, size 4 and count 2 give "890001000402". The byte casts keep only the
            // low eight bits, so count 300 is written as "2C". An address above FFFFFF gives more
            // than six digits.
            return Make(address.ToString("X6"), ((byte)size).ToString("X2"), ((byte)count).ToString("X2"));
        }
        public static string Make(string address, string size, string count)
        {
            // Joins the parts as given, with no length or format check.
            return SERVICE_CODE + address + size + count;
        }

        public static SafetyMemoryReadService.SendData Disassemble(string request)
        {
            // 2 + 6 + 2 + 2 = 12 characters; anything shorter, or null, gives null.
            int len = FieldSize_ServiceCode + FieldSize_Req_Address + FieldSize_Rsp_DataType + FieldSize_Rsp_DataCount; // AddressField + SizeField + CountField + 
            if (request == null || request.Length < len) return null;       // 要求データの編成は成功していない

            int start = FieldSize_ServiceCode;
            string address = request.Substring(start, FieldSize_Req_Address);
            // The address is hex, so "000100" gives 256.
            int addr = Int32.Parse(address, NumberStyles.HexNumber, CultureInfo.InvariantCulture);

            start = FieldSize_ServiceCode + FieldSize_Req_Address;
            string size = request.Substring(start, FieldSize_Rsp_DataType);
            // The size field is parsed in the default number style, as decimal digits, so "04"
            // gives 4 and "08" gives 8; the count below is parsed as hex.
            byte dataSize = Byte.Parse(size);

            start = FieldSize_ServiceCode + FieldSize_Req_Address + FieldSize_Rsp_DataType;
            string count = request.Substring(start, FieldSize_Rsp_DataCount);
            byte dataCount = Byte.Parse(count, NumberStyles.HexNumber, CultureInfo.InvariantCulture);

            // The size goes through DataSizeToType in the SendData constructor, so an unknown size
            // leaves DataType Invalid.
            return new SafetyMemoryReadService.SendData(addr, (int)dataSize, (int)dataCount);
        }

        public static SafetyMemoryReadService.ReadData Parse(string response, SafetyMemoryAcces.DataType type)
        {
            int size = SafetyMemoryAcces.DataTypeToSize(type);
            return Parse(response, size);
        }

        public static SafetyMemoryReadService.ReadData Parse(string response, int size)
        {
            // 21 characters of fixed fields surround the values: the code before them, time stamp
            // and version after.
            int headerSize = FieldSize_ServiceCode + FieldSize_Rsp_TimeStamp + FieldSize_Rsp_Version; // ServiceCodeField + TimeStampField + VersionField

            if (response == null || response.Length < headerSize) return null;

            SafetyMemoryAcces.DataType type = SafetyMemoryAcces.DataSizeToType(size);
            // Sizes other than 1, 2, 4 or 8 give null before any text is cut.
            if (type == SafetyMemoryAcces.DataType.Invalid) return null;

            // Each element takes two hex characters per byte. With size 2, a 29-character reply
            // leaves 8 characters, two values of 4, while a 30-character reply leaves 9 and gives
            // null. A 21-character reply gives an empty Values array.
            int dataSize = size * 2;
            int dataSizeAll = response.Length - headerSize;
            if (dataSizeAll % dataSize != 0) return null;

            int start;

            // Time stamp and version are read from the end, so they are found whatever the number
            // of values; a time stamp that is not hex gives null.
            start = response.Length - FieldSize_Rsp_Version - FieldSize_Rsp_TimeStamp;
            string ts = response.Substring(start, FieldSize_Rsp_TimeStamp);
            ulong time = 0;
            if (!UInt64.TryParse(ts, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out time)) return null;

            start = response.Length - FieldSize_Rsp_Version;
            string version = response.Substring(start, FieldSize_Rsp_Version);

            string[] values = new string[dataSizeAll / dataSize];
            for (int i = 0; i < values.Length; ++i)
            {
                // Values start right after the code and follow one another, e.g. at offsets 2 and
                // 6 for size 2.
                start = FieldSize_ServiceCode + (dataSize * i);
                values[i] = response.Substring(start, dataSize);
            }

            return new SafetyMemoryReadService.ReadData(values, time, version);
        }
        #endregion
        #region 応答解析メソッド

        public string Make()
        {
            // Uses the stored Address, Size and Count, so these must be set before calling.
            return SafetyMemoryReadService.Make(this.Address, this.Size, this.Count);
        }

        public SafetyMemoryReadService.ReadData Parse(string response)
        {
            // A stored Size of 0 makes this return null.
            return SafetyMemoryReadService.Parse(response, this.Size);
        }
        #endregion
    }
}
