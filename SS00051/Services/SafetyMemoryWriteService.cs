/*
 * Builds write request frames for service code "88" and extracts the written value from the reply.
 * A frame is the code, a 6-hex address, the 2-hex data size, a fixed count "01", the value, and
 * the 2-hex stage at the end. On an instance, the caller sets Address, either Type or Size (each
 * setter updates the other through SafetyMemoryAcces), Stage and Value, then calls Make.
 * ParseWriteValue cuts the value out of the reply.
 */
namespace CalvaVik.SetupSystem.SS00051.Services {
    using System;
    using CalvaVik.SetupSystem.SS00051.Safety;

    /// <summary>
    /// パラメータ書き込みサービスを提供します
    /// </summary>
    public class SafetyMemoryWriteService : IService, ISafetyService {
        /// <summary>サービスコード</summary>
        public const string SERVICE_CODE = "88";

        private const int FieldSize_ServiceCode = 2;
        private const int FieldSize_Address = 6;
        private const int FieldSize_DataSize = 2;
        private const int FieldSize_DataCount = 2;
        private const int FieldSize_WriteStage = 2;

        /// <summary>
        /// サービスコード取得
        /// </summary>
        public string ServiceCode {
            get { return SERVICE_CODE; }
        }

        /// <summary>
        /// 書き込み先アドレスを指定
        /// </summary>
        public int Address { get; set; }

        /// <summary>
        /// dataType and dataSize are written together by the Type and Size setters, so both
        /// describe the same data type.
        /// </summary>
        private SafetyMemoryAcces.DataType dataType;

        private int dataSize;

        /// <summary>
        /// データ型を指定
        /// </summary>
        /// <remarks>
        /// プロパティ Size とのやり取りが行われます
        /// </remarks>
        public SafetyMemoryAcces.DataType Type {
            get {
                return dataType;
            }
            set {
                dataType = value;
                // Setting Type recomputes dataSize through SafetyMemoryAcces.DataTypeToSize.
                dataSize = SafetyMemoryAcces.DataTypeToSize(value);
            }
        }

        /// <summary>
        /// データのサイズを指定（バイト単位）
        /// </summary>
        /// <remarks>
        /// プロパティ Type とのやり取りが行われます
        /// </remarks>
        public int Size {
            get {
                return dataSize;
            }
            set {
                dataSize = value;
                dataType = SafetyMemoryAcces.DataSizeToType(value);
                // A size with no matching type is reset to 0, so Size and Type stay consistent.
                // Make then sends size "00".
                if (dataType == SafetyMemoryAcces.DataType.Invalid) {
                    dataSize = 0;
                }
            }
        }

        /// <summary>
        /// 書き込み状態ステージ
        /// </summary>
        public int Stage { get; set; }

        /// <summary>
        /// 書き込み値
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 受信データサイズ確認
        /// </summary>
        /// <param name="serviceData">受信データ</param>
        /// <returns>true：データサイズ合格、false：データサイズ不正</returns>
        public bool CheckRecvServiceData(byte[] serviceData) {
            // 「サービスコード＋アドレス＋サイズ＋個数＋ステージ」以上のデータがあればよい
            const int CheckCount = FieldSize_ServiceCode + FieldSize_Address + FieldSize_DataSize + FieldSize_DataCount + FieldSize_WriteStage;
            // CheckCount is 2+6+2+2+2 = 14 bytes, and any longer non-null array passes.
            return (null != serviceData && CheckCount <= serviceData.Length);
        }

        /// <summary>
        /// パラメータ書き込み実行の送信コマンドを生成
        /// </summary>
        /// <param name="address">書き込み先アドレス</param>
        /// <param name="type">書き込み値のデータ型</param>
        /// <param name="stage">書き込み状態ステージ</param>
        /// <param name="value">書き込み値（bit1=0xffff, bit0=0x0000）</param>
        /// <returns>送信コマンド文字列</returns>
        public static string Make(int address, SafetyMemoryAcces.DataType type, int stage, string value) {
            int sz = SafetyMemoryAcces.DataTypeToSize(type);
            // Size is derived from the type, so both Make overloads produce the same frame for a
            // matching type and size.
            return Make(address, sz, stage, value);
        }

        /// <summary>
        /// パラメータ書き込み実行の送信コマンドを生成
        /// </summary>
        /// <param name="address">書き込み先アドレス</param>
        /// <param name="size">書き込み値のデータサイズ(byte)</param>
        /// <param name="stage">書き込み状態ステージ(1-2)</param>
        /// <param name="value">書き込み値（bit1=0xffff, bit0=0x0000）</param>
        /// <returns>送信コマンド文字列</returns>
        public static string Make(int address, int size, int stage, string value) {
            // Size and stage are cast to byte, so values above 255 keep only their low 8 bits (256
            // becomes "00"). Example: Make(0x1234, 2, 1, "00AB") gives "88" + "001234" + "02" +
            // "01" + "00AB" + "01".
            return Make(address.ToString("X6"), ((byte)size).ToString("X2"), ((byte)stage).ToString("X2"), value);
        }

        public static string Make(string address, string size, string stage, string value) {
            const string count = "01";
            // Parts are joined without padding, so the caller supplies each field at its width.
            // The value is not padded to the size here.
            return SERVICE_CODE + address + size + count + value + stage;
        }

        /// <summary>
        /// パラメータ書き込み実行結果から書き込み値を取得
        /// </summary>
        /// <param name="response">応答データ</param>
        /// <returns>書き込み値</returns>
        public static string GetWriteValue(string response) {
            // 定義のない機能なので正確な仕様はわからない
            // CheckResponseStatus等が正しく実装されている
            // 場合、応答が送信値と異なることはないはず
            // そういう前提で実装する

            const int CheckDataSize = FieldSize_ServiceCode + FieldSize_Address + FieldSize_DataSize + 2 + 2;

            if (null == response || response.Length < CheckDataSize) {
                return null;
            }

            const int Offset = FieldSize_ServiceCode + FieldSize_Address + FieldSize_DataSize + 2;
            // The value sits between index 12 and the final 2-char stage. For "88001234020100AB01"
            // (18 chars), outSize = 18-12-2 = 4 and the result is "00AB". A 14-char reply gives an
            // empty string.
            int outSize = response.Length - Offset - 2;

            return response.Substring(Offset, outSize);
        }

        /// <summary>
        /// 送信コマンドを生成する
        /// </summary>
        /// <returns>送信コマンド</returns>
        public string Make() {
            // Sends Size 0 if neither Size nor Type has been set.
            return Make(Address, Size, Stage, Value);
        }

        public string Make(string value) {
            // Uses the given value for this call only; the Value property is not changed.
            return Make(Address, Size, Stage, value);
        }

        /// <summary>
        /// パラメータ書き込み値を取得
        /// </summary>
        /// <param name="response">応答データ</param>
        /// <returns>パラメータ書き込み値（bit1=0xffff, bit0=0x0000）</returns>
        public string ParseWriteValue(string response) {
            return GetWriteValue(response);
        }
    }
}
