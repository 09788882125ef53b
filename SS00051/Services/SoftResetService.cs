/*
 * Builds request frames for service code "E0" and reads a status byte from the reply. Prepare,
 * Execute and Status give "E000", "E001" and "E010". Received service data must be exactly 2
 * bytes.
 */
namespace CalvaVik.SetupSystem.SS00051.Services {
    public class SoftResetService : IService {
        public const string SERVICE_CODE = "E0";

        public enum RequestCode {
            Prepare = 0x00,    // ソフトウェアリセット準備
            Execute = 0x01,    // ソフトウェアリセット実行
            Status  = 0x10,    // リセット状態確認         
        }

        public enum StatusCode {
            Normal          = 0x00,     // 通常状態
            ResetReady      = 0x01,     // リセット指令準備完了
            ResetExecute    = 0x02,     // リセット中
            Busy            = 0x03,     // 実行中
            ErrServoOn      = 0x80,     // サーボオンでコマンドを受け付けない
            Impossible      = 0xF0,     // リセットコマンドを受け付けない（特にサーボ状態関係なく受け付けられない）
            /// <summary>
            /// Impossible and StatCodeDetect share 0xF0, so a parsed 0xF0 compares equal to both.
            /// </summary>
            StatCodeDetect  = 0xF0,     // 状態コード判定用
        }


        public string ServiceCode {
            get {
                return SERVICE_CODE;
            }
        }

        public bool CheckRecvServiceData(byte[] responseData) {
            if (responseData == null || responseData.Length != 2) {
                return false;
            } else {
                return true;
            }
        }

        public static string MakeSendCommand(RequestCode code) {
            return SERVICE_CODE + ((byte)code).ToString("X2");
        }

        public static StatusCode ParseStatus(string responseData) {
            // Parses everything after the 2-char code as one hex byte. For example, "E002" gives
            // 0x02, which is ResetExecute. Bytes with no named member are still cast, and empty or
            // longer text makes byte.Parse throw.
            string strCode = responseData.Substring(2);
            byte code = byte.Parse(strCode, System.Globalization.NumberStyles.HexNumber);
            return (StatusCode)code;
        }
    }
}
