/*
 * Carries the outcome of a tuning run: a ResultKind, an error number and extra message text, each
 * read and written through a plain property.
 */
namespace CalvaVik.SetupSystem.SS01062.Data
{
    /// <summary>試験調整結果情報</summary>
    public class TuningResultInfo
    {
        /// <summary>試験・調整実行結果情報</summary>
        public enum ResultKind
        {
            /// <summary>正常終了</summary>
            OK,
            /// <summary>開始失敗エラー：振動抑制制御切換なし</summary>
            StartError, 
            /// <summary>リトライオーバーエラー：リトライ回数オーバー</summary>
            RetryError, 
            /// <summary>その他エラー</summary>
            OtherError,
            /// <summary>キャンセル：ユーザーによるキャンセル</summary>
            Cancel
        }
        
        /// <summary>
        /// The field defaults to OK, the first member with value 0, until a result is assigned.
        /// </summary>
        private ResultKind error;					//!< エラー
        private int errorNumber;                    //!< エラー番号
        /// <summary>
        /// Starts as an empty string, so readers get "" rather than null when no message was set.
        /// </summary>
        private string otherErrorMsg = string.Empty;
        
        /// <summary>成功・失敗情報</summary>
        public ResultKind Result
        {
            get { return error; }
            set { error = value; }
        }

        /// <summary>エラー番号</summary>
        public int ErrorNumber
        {
            get { return errorNumber; }
            set { errorNumber = value; }
        }

        /// <summary>その他のエラーメッセージ</summary>
        public string OtherErrorMsg
        {
            get { return otherErrorMsg; }
            set { otherErrorMsg = value; }
        }
    }
}
