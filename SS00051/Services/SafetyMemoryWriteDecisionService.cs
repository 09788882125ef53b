/*
 * Builds and reads hex-text frames for service code "1A", which drives a three-step update: an
 * execute request, status polling and a finish notice. Each command is the code plus a 2-hex
 * function code taken from FunctionCode, and the finish notice also carries "01" for success or
 * "02" for failure. A reply is first matched by IsFunctionResponse. GetStatus then reads only the
 * status, while ParseStatus also extracts address, data, timestamp, checksum and version into an
 * UpdateData. Field positions come from the FieldSize constants, counted in text characters.
 */
namespace CalvaVik.SetupSystem.SS00051.Services {
    using System;

    /// <summary>
    /// 書き込み判定サービス
    /// </summary>
    public class SafetyMemoryWriteDecisionService : IService, ISafetyService {
        /// <summary>サービスコード</summary>
        public const string SERVICE_CODE = "1A";

        /// <summary>
        /// Sizes are in characters of the hex-text frame, not in bytes: a 2-char field carries one
        /// byte.
        /// </summary>
        private const int FieldSize_ServiceCode = 2;
        private const int FieldSize_FuncCode = 2;
        private const int FieldSize_UpdateStatus = 2;
        private const int FieldSize_Address = 6;
        private const int FieldSize_TimeStamp = 16;
        private const int FieldSize_CheckSum = 4;
        private const int FieldSize_Version = 3;

        /// <summary>
        /// サービスコード取得
        /// </summary>
        public string ServiceCode {
            get { return SERVICE_CODE; }
        }

        /// <summary>
        /// 受信データサイズ確認
        /// </summary>
        /// <param name="serviceData">受信データ</param>
        /// <returns>true：データサイズ合格、false：データサイズ不正</returns>
        public bool CheckRecvServiceData(byte[] serviceData) {
            // 「サービスコード＋機能コード」以上のデータがあればよい
            const int Count = FieldSize_ServiceCode + FieldSize_FuncCode;
            // Accepts any non-null array holding at least the 4 bytes of code and function code.
            return (null != serviceData && Count <= serviceData.Length);
        }

        /// <summary>
        /// 安全通信からのパラメータ書込み成功レスポンス確認
        /// </summary>
        /// <param name="response">パラメータ書込みレスポンス</param>
        /// <returns>true:成功、false:失敗</returns>
        public static bool IsWriteSuccessResponse(string response) {

            // 35 matches the minimum length ParseStatus requires: 2+2+2+6+16+4+3.
            const int SerivceReadResponseSize = 35;

            if (null == response || response.Length < SerivceReadResponseSize) {
                return false;
            }

            const int Result = 0;
            const int Num1 = Result + 2;
            const int Num2 = Num1 + 2;
            // Checks that the first six chars are "1A0102", that is, a Status reply ("01") whose
            // status field is "02", which GetStatus maps to Successful. Nothing after index 6 is
            // checked.
            return (0 == String.Compare(response, Result, SERVICE_CODE, 0, SERVICE_CODE.Length)
                    && 0 == String.Compare(response, Num1, "01", 0, "01".Length)
                    && 0 == String.Compare(response, Num2, "02", 0, "02".Length));
        }

        /// <summary>
        /// パラメータ更新実行依頼コマンド
        /// </summary>
        /// <returns>送信コマンド</returns>
        public static string MakeExecute() {
            // Produces "1A00".
            return SERVICE_CODE + getFunctionString(FunctionCode.Execute);
        }

        /// <summary>
        /// パラメータ更新実行開始状態確認コマンド
        /// </summary>
        /// <returns>送信コマンド</returns>
        public static string MakeStatus() {
            // Produces "1A01".
            return SERVICE_CODE + getFunctionString(FunctionCode.Status);
        }

        /// <summary>
        /// パラメータ更新実行現在状態の完了通知コマンド
        /// </summary>
        /// <param name="result">true:成功、false:失敗</param>
        /// <returns>送信コマンド</returns>
        public static string MakeFinish(bool result) {
            // MakeFinish(true) gives "1A0201" and MakeFinish(false) gives "1A0202".
            return SERVICE_CODE + getFunctionString(FunctionCode.Finish) + (result ? "01" : "02");
        }

        /// <summary>
        /// 書き込み判定サービス機能名取得
        /// </summary>
        /// <param name="response">応答データ</param>
        /// <param name="funcCode">機能コード</param>
        /// <returns>true:指定機能名</returns>
        public static bool IsFunctionResponse(string response, FunctionCode funcCode) {
            if (null == response) {
                return false;
            }

            // A response that does not start with "1A" is rejected before the function code is
            // compared.
            if (false == response.StartsWith(SERVICE_CODE)) {
                return false;
            }

            string strFunc = getFunctionString(funcCode);

            const int Number = FieldSize_ServiceCode;

            // Compares the two chars at index 2 with the requested function code, e.g. "01" for
            // Status.
            return (0 == String.Compare(response, Number, strFunc, 0, strFunc.Length));
        }

        /// <summary>
        /// パラメータ更新実行開始状態取得
        /// </summary>
        /// <param name="response">応答データ</param>
        /// <returns>状態</returns>
        public static UpdateStatus GetStatus(string response) {
            if (false == IsFunctionResponse(response, FunctionCode.Status)) {
                // A null response or one that is not a Status reply throws ArgumentException. A
                // Status reply shorter than 6 chars throws from Substring instead.
                throw new ArgumentException();
            }

            const int Status = FieldSize_ServiceCode + FieldSize_FuncCode;
            var strStatus = response.Substring(Status, FieldSize_UpdateStatus);

            var ret = UpdateStatus.Illegal;
            // Unknown codes map to Illegal here, while ParseStatus returns null for them.
            switch (strStatus) {
            case "01":
                ret = UpdateStatus.Executing;
                break;

            case "02":
                ret = UpdateStatus.Successful;
                break;

            case "03":
                ret = UpdateStatus.Failed;
                break;

            default:
                ret = UpdateStatus.Illegal;
                break;
            }

            return ret;
        }

        /// <summary>
        /// パラメータ更新実行開始状態の応答データから更新データを得る
        /// （更新成功時に詳細を返す）
        /// </summary>
        /// <param name="response">応答データ</param>
        /// <returns>状態と更新に必要な情報をある程度含んだレスポンス</returns>
        public static UpdateData ParseStatus(string response) {
            // Details are filled only when the status is Successful. For other statuses only
            // Status is set.
            return ParseStatus(response, false);
        }

        /// <summary>
        /// パラメータ更新実行開始状態の応答データから更新データを得る
        /// （fullParse が true の場合は更新成功時以外も詳細を返す）
        /// </summary>
        /// <param name="response">応答データ</param>
        /// <param name="fullParse">true:常に詳細を返す</param>
        /// <returns>状態と更新に必要な情報をある程度含んだレスポンス</returns>
        public static UpdateData ParseStatus(string response, bool fullParse) {
            // Minimum length 2+2+2+6+16+4+3 = 35, which leaves room for an empty data field.
            const int CheckDataSize =
                FieldSize_ServiceCode + FieldSize_FuncCode + FieldSize_UpdateStatus +
                FieldSize_Address + FieldSize_TimeStamp +
                FieldSize_CheckSum + FieldSize_Version;

            if (null == response || response.Length < CheckDataSize) {
                return null;
            }

            if (false == IsFunctionResponse(response, FunctionCode.Status)) {
                return null;
            }

            const int Status = FieldSize_ServiceCode + FieldSize_FuncCode;
            var strStatus = response.Substring(Status, FieldSize_UpdateStatus);

            UpdateStatus status = UpdateStatus.Illegal;
            switch (strStatus) {
            case "01":
                status = UpdateStatus.Executing;
                break;

            case "02":
                status = UpdateStatus.Successful;
                break;

            case "03":
                status = UpdateStatus.Failed;
                break;

            default:
                // An unknown status code makes the whole parse fail with null.
                return null;
            }

            if (false == fullParse && UpdateStatus.Successful != status) {
                // The address, data, time, version and checksum fields are left zero or null, so
                // callers must test Status before reading them.
                return new UpdateData(status, 0, null, 0, null, 0);
            }

            const int Address = Status + FieldSize_UpdateStatus;
            // The address is the 6 hex chars at index 6, parsed as an int. Non-hex text makes the
            // parse return null.
            var strAddress = response.Substring(Address, FieldSize_Address);
            int address = 0;
            if (false == Int32.TryParse(
                    strAddress,
                    System.Globalization.NumberStyles.HexNumber,
                    System.Globalization.CultureInfo.InvariantCulture,
                    out address)) {
                return null;
            }

            // The trailing fields are located from the end because the data field in the middle
            // has variable length. For a 39-char reply, time starts at 39-4-3-16 = 16, the
            // checksum at 32, the version at 36, and the data occupies index 12 with length 4.
            int Time = response.Length - FieldSize_CheckSum - FieldSize_Version - FieldSize_TimeStamp;
            var strTime = response.Substring(Time, FieldSize_TimeStamp);
            ulong time = 0;
            // Sixteen hex digits fill a ulong exactly, so any valid hex text parses without
            // overflow.
            if (false == UInt64.TryParse(
                    strTime,
                    System.Globalization.NumberStyles.HexNumber,
                    System.Globalization.CultureInfo.InvariantCulture,
                    out time)) {
                return null;
            }

            int CheckSum = response.Length - FieldSize_Version - FieldSize_CheckSum;
            var strCheckSum = response.Substring(CheckSum, FieldSize_CheckSum);
            ushort checkSum = 0;
            // Four hex digits fit a ushort. Non-hex text returns null.
            if (ushort.TryParse(
                    strCheckSum,
                    System.Globalization.NumberStyles.HexNumber,
                    System.Globalization.CultureInfo.InvariantCulture,
                    out checkSum) == false) {
                return null;
            }

            int Version = response.Length - FieldSize_Version;
            // The version is kept as raw 3-char text, not parsed.
            var strVersion = response.Substring(Version, FieldSize_Version);

            const int Data = FieldSize_ServiceCode + FieldSize_FuncCode + FieldSize_UpdateStatus + FieldSize_Address;
            // DataLen is the reply length minus 35. At the minimum length it is zero and Value
            // becomes an empty string.
            int DataLen = response.Length
                                - FieldSize_ServiceCode
                                - FieldSize_FuncCode
                                - FieldSize_UpdateStatus
                                - FieldSize_Address
                                - FieldSize_TimeStamp
                                - FieldSize_CheckSum
                                - FieldSize_Version;
            var strData = response.Substring(Data, DataLen);

            return new UpdateData(status, address, strData, time, strVersion, checkSum);
        }

        /// <summary>
        /// パラメータ更新実行開始状態更新データ
        /// </summary>
        public class UpdateData {

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="status">状態</param>
            /// <param name="address">アドレス</param>
            /// <param name="value">値</param>
            /// <param name="time">時刻</param>
            /// <param name="version">バージョン</param>
            /// <param name="checkSum">チェックサム</param>
            public UpdateData(UpdateStatus status, int address, string value, ulong time, string version, ushort checkSum) {
                Status = status;
                Address = address;
                Value = value;
                TimeStamp = time;
                Version = version;
                CheckSum = checkSum;
            }

            /// <summary>状態</summary>
            public UpdateStatus Status { get; private set; }
            /// <summary>アドレス</summary>
            public int Address { get; private set; }
            /// <summary>値</summary>
            public string Value { get; private set; }
            /// <summary>時刻</summary>
            public ulong TimeStamp { get; private set; }
            /// <summary>バージョン</summary>
            public string Version { get; private set; }
            /// <summary>チェックサム</summary>
            public ushort CheckSum { get; private set; }
        }

        /// <summary>
        /// ステータス状態
        /// </summary>
        public enum UpdateStatus {
            /// <summary>
            /// Illegal is 0, so a default UpdateStatus reads as Illegal.
            /// </summary>
            Illegal = 0,    // 無効
            Executing,      // 実行中
            Successful,     // 実行完了（成功）
            Failed          // 実行完了（失敗）
        }

        private static string getFunctionString(FunctionCode code) {
            // Formats the enum value as two uppercase hex digits: Execute "00", Status "01",
            // Finish "02".
            return ((byte)(code)).ToString("X2");
        }

        /// <summary>
        /// 機能コード
        /// </summary>
        public enum FunctionCode {
            /// <summary>
            /// These numbers become the function code sent after "1A" and matched in replies.
            /// </summary>
            Execute = 0,
            Status = 1,
            Finish = 2,
        }
    }
}
