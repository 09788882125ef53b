namespace CalvaVik.SetupSystem.SS00001
{
    using System;

    /// <summary>
    /// アプリケーション独自の例外クラスです。
    /// </summary>
    public class SetupApplicationException : Exception
    {

        /// <summary>
        /// 指定した偶発的な事象の説明で、<see cref="SetupApplicationException"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="message">事象を説明するメッセージ。</param>
        public SetupApplicationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// 内部例外を指定して、偶発的な事象を説明するメッセージで、<see cref="SetupApplicationException"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="message">事象を説明するメッセージ。</param>
        /// <param name="innerExceptin">内部の例外。</param>
        public SetupApplicationException(string message, Exception innerExceptin)
            : base(message, innerExceptin)
        {
        }

        /// <summary>
        /// エラーの種類で、偶発的な事象を説明するメッセージで、<see cref="SetupApplicationException"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="message">事象を説明するメッセージ。</param>
        /// <param name="errLv">エラーの種類。</param>
        public SetupApplicationException(string message, ErrorLevel errLv)
            : base(message)
        {
            // The constructors that take no level leave ErrorType at Unknown, which is 0.
            this.ErrorType = errLv;
        }

        /// <summary>
        /// 内部例外とエラーの種類を指定して、偶発的な事象を説明するメッセージで、<see cref="SetupApplicationException"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="message">事象を説明するメッセージ。</param>
        /// <param name="errLv">エラーの種類。</param>
        /// <param name="innerExceptin">内部の例外。</param>
        public SetupApplicationException(string message, ErrorLevel errLv, Exception innerExceptin)
            : base(message, innerExceptin)
        {
            // ErrorType is set only by the constructors, so it never changes after the object is
            // built.
            this.ErrorType = errLv;
        }

        /// <summary>
        /// アプリケーションのエラーレベルです。
        /// </summary>
        public enum ErrorLevel
        {
            /// <summary>
            /// 不明なエラーを表す値です。
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// 警告エラーを表す値です。
            /// </summary>
            Warning = 1,
            /// <summary>
            /// 致命的なエラーを表す値です。
            /// </summary>
            Fatal = 2
        }

        /// <summary>
        /// エラーの種類を取得・設定します。
        /// </summary>
        public ErrorLevel ErrorType { get; private set; }
    }
}
