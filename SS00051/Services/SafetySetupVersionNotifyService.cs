/*
 * Sends the setup version with service code "1C" and reads the version back from the reply. A
 * frame is the 2-char code followed by the version text. Received service data must be exactly 5
 * bytes: code plus the 3-char version.
 */
using System;

namespace CalvaVik.SetupSystem.SS00051.Services {
    /// <summary>
    /// 安全コマンド：バージョン通知
    /// パラメータ情報提示コマンド提示
    /// </summary>
    public class SafetySetupVersionNotifyService : IService, ISafetyService {
        /// <summary>サービスコード</summary>
        public const string SERVICE_CODE = "1C";

        // 送信時のフィールドサイズ
        private const int FieldSize_ServiceCode = 2;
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
            // 受信時は「サービスコード＋バージョン」のサイズがあればよい
            const int CheckCount = FieldSize_ServiceCode + FieldSize_Version;
            // Requires equality, not a minimum, so a longer or shorter reply fails here, unlike
            // the other safety services.
            return (null != serviceData && CheckCount == serviceData.Length);
        }

        /// <summary>
        /// 送信用コマンド作成
        /// </summary>
        /// <param name="safetyVersion">装置に接続中のセットアップ情報テーブルバージョン</param>
        /// <returns>送信コマンド文字列</returns>
        public static string MakeSendCommand(string safetyVersion) {
            // The version is appended as given, so the caller must pass the 3-char form the
            // receive check expects.
            return SERVICE_CODE + safetyVersion;
        }

        /// <summary>
        /// 送信したコマンドに対するレスポンス文字列からバージョン文字列を取得
        /// </summary>
        /// <param name="responseData">受信データ</param>
        /// <returns>受信したバージョン文字列</returns>
        public static string GetResponseVersion(string responseData) {
            // 固定長のため、カットしてしまっても問題ありません
            const int Index = FieldSize_ServiceCode;
            // Returns everything after the 2-char code. A null reply throws.
            return responseData.Substring(Index);
        }
    }
}
