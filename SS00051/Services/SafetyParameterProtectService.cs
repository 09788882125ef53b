/*
 * Builds command frames for service code "1B" covering four functions (check, verify, protect,
 * restrict) and reads yes/no answers to check and verify. Each command is the code plus a 2-hex
 * function code, and verify and protect append the password text as given. A reply is matched with
 * IsFunctionResponse, and then GetCheckResult or GetVerifyResult reads the two chars after the
 * function code.
 */
namespace CalvaVik.SetupSystem.SS00051.Services {
    using System;

    /// <summary>
    /// パラメータ保護サービスを提供します
    /// </summary>
    public class SafetyParameterProtectService : IService, ISafetyService {
        /// <summary>サービスコード</summary>
        public const string SERVICE_CODE = "1B";

        private const int FieldSize_ServiceCode = 2;
        private const int FieldSize_FuncCode = 2;
        private const int FieldSize_CheckResult = 2;
        private const int FieldSize_VerifyResult = 2;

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

        #region 保護モードパラメータ状態確認
        /// <summary>
        /// 保護モードパラメータ状態確認コマンド
        /// </summary>
        /// <returns>送信コマンド</returns>
        public static string MakeCheck() {
            // Produces "1B00".
            return SERVICE_CODE + getFunctionString(FunctionCode.Check);
        }
        #endregion

        /// <summary>
        /// パスワード認証コマンド
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <returns>送信コマンド</returns>
        public static string MakeVerify(string password) {
            // The password is appended unchanged, with no padding or length field: "1B01" followed
            // by the password.
            return SERVICE_CODE + getFunctionString(FunctionCode.Verify) + password;
        }

        /// <summary>
        /// パラメータ書き込み禁止状態変更コマンド（＝保護モード移行コマンド）
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <returns>送信コマンド</returns>
        public static string MakeProtect(string password) {
            // The password is appended unchanged after "1B02".
            return SERVICE_CODE + getFunctionString(FunctionCode.Protect) + password;
        }

        /// <summary>
        /// パラメータ書き込み可能状態変更コマンド（＝保護モード解除コマンド）
        /// </summary>
        /// <returns>送信コマンド</returns>
        public static string MakeRestrict() {
            // Produces "1B03" with no payload.
            return SERVICE_CODE + getFunctionString(FunctionCode.Restrict);
        }

        /// <summary>
        /// パラメータ保護サービス機能名取得
        /// </summary>
        /// <param name="response">応答データ</param>
        /// <param name="funcCode">機能コード</param>
        /// <returns>true:指定機能名</returns>
        public static bool IsFunctionResponse(string response, FunctionCode funcCode) {
            if (null == response) {
                return false;
            }

            if (false == response.StartsWith(SERVICE_CODE)) {
                return false;
            }

            string strFunc = getFunctionString(funcCode);

            const int Number = FieldSize_ServiceCode;

            // Compares the two chars at index 2 with the requested function code.
            return (0 == String.Compare(response, Number, strFunc, 0, strFunc.Length));
        }

        /// <summary>
        /// 保護モードパラメータ状態確認取得
        /// </summary>
        /// <param name="response">応答データ</param>
        /// <returns>true:保護モード、false:非保護モード</returns>
        public static bool GetCheckResult(string response) {
            if (false == IsFunctionResponse(response, FunctionCode.Check)) {
                // A null response or one that is not a Check reply throws ArgumentException.
                throw new ArgumentException();
            }

            const int Result = FieldSize_ServiceCode + FieldSize_FuncCode;
            string strResult = response.Substring(Result, FieldSize_CheckResult);

            // Only exactly "01" yields true. "00" and any unexpected code yield false. A reply
            // shorter than 6 chars throws from Substring.
            return strResult == "01";
        }

        /// <summary>
        /// パスワード認証結果取得
        /// </summary>
        /// <param name="response">応答データ</param>
        /// <returns>true:パスワード有効、false:パスワード無効</returns>
        public static bool GetVerifyResult(string response) {
            if (false == IsFunctionResponse(response, FunctionCode.Verify)) {
                // A null response or one that is not a Verify reply throws ArgumentException.
                throw new ArgumentException();
            }

            const int Result = FieldSize_ServiceCode + FieldSize_FuncCode;
            string strResult = response.Substring(Result, FieldSize_VerifyResult);

            // Only exactly "01" yields true, so any other code counts as an invalid password.
            return strResult == "01";
        }

        private static string getFunctionString(FunctionCode code) {
            return ((byte)(code)).ToString("X2");
        }

        /// <summary>
        /// 機能コード
        /// </summary>
        public enum FunctionCode {
            /// <summary>
            /// These values become the function codes "00" to "03" sent after "1B".
            /// </summary>
            Check = 0,
            Verify = 1,
            Protect = 2,
            Restrict = 3,
        }
    }
}
