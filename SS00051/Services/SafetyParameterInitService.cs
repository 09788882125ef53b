/*
 * Builds command frames for service code "1D" that drive an execute request, status polling and a
 * finish notice, and reads the status from the reply. Each command is the code plus a 2-hex
 * function code from FunctionCode, and the finish notice also carries "01" or "02". A reply is
 * matched with IsFunctionResponse before GetStatus reads the 2-char status that follows the
 * function code.
 */
namespace CalvaVik.SetupSystem.SS00051.Services {

    using System;

    /// <summary>
    /// パラメータ初期化サービス
    /// </summary>
    public class SafetyParameterInitService : IService, ISafetyService {
        /// <summary>サービスコード</summary>
        public const string SERVICE_CODE = "1D";

        private const int FieldSize_ServiceCode = 2;
        private const int FieldSize_FuncCode = 2;
        private const int FieldSize_StatusResult = 2;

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
        /// 全パラメータ初期化実行依頼コマンド
        /// </summary>
        /// <returns>送信コマンド</returns>
        public static string MakeExecute() {
            // Produces "1D00".
            return SERVICE_CODE + getFunctionString(FunctionCode.Execute);
        }

        /// <summary>
        /// 全パラメータ初期化実行開始状態確認コマンド
        /// </summary>
        /// <returns>送信コマンド</returns>
        public static string MakeStatus() {
            // Produces "1D01".
            return SERVICE_CODE + getFunctionString(FunctionCode.Status);
        }

        /// <summary>
        /// 全パラメータ初期化実行現在状態の完了通知コマンド
        /// </summary>
        /// <returns>送信コマンド</returns>
        public static string MakeFinish(bool result) {
            // true gives "1D0201" and false gives "1D0202".
            return SERVICE_CODE + getFunctionString(FunctionCode.Finish) + (result ? "01" : "02");
        }

        /// <summary>
        /// 全パラメータ初期化サービス機能名取得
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
        /// 全パラメータ初期化実行開始状態取得
        /// </summary>
        /// <param name="response">応答データ</param>
        /// <returns>状態</returns>
        public static InitStatus GetStatus(string response) {
            if (false == IsFunctionResponse(response, FunctionCode.Status)) {
                // A null response or one that is not a Status reply throws ArgumentException.
                throw new ArgumentException();
            }

            const int Status = FieldSize_ServiceCode + FieldSize_FuncCode;
            // The status is the 2 chars at index 4. A reply shorter than 6 chars throws from
            // Substring.
            var strStatus = response.Substring(Status, FieldSize_StatusResult);

            var ret = InitStatus.Illegal;
            // "01", "02" and "03" map to Executing, Successful and Failed, and any other text maps
            // to Illegal without throwing.
            switch (strStatus) {
            case "01":
                ret = InitStatus.Executing;
                break;

            case "02":
                ret = InitStatus.Successful;
                break;

            case "03":
                ret = InitStatus.Failed;
                break;

            default:
                ret = InitStatus.Illegal;
                break;
            }

            return ret;
        }

        /// <summary>
        /// ステータス状態
        /// </summary>
        public enum InitStatus {
            /// <summary>
            /// Illegal is 0, so a default InitStatus reads as Illegal.
            /// </summary>
            Illegal = 0,    // 無効
            Executing,      // 実行中
            Successful,      // 正常終了
            Failed          // 異常終了
        }

        private static string getFunctionString(FunctionCode code) {
            // Execute, Status and Finish become "00", "01" and "02".
            return ((byte)(code)).ToString("X2");
        }

        /// <summary>
        /// 機能コード
        /// </summary>
        public enum FunctionCode {
            Execute = 0,
            Status = 1,
            Finish = 2,
        }
    }
}
