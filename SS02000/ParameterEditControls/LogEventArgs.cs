using System;

namespace CalvaVik.SetupSystem.SS02000.ParameterEditControls
{
    /// <summary>
    /// ログ出力のイベント情報を保持する。
    /// </summary>
    public class LogEventArgs : EventArgs
    {
        /// <summary>
        /// ログに出力する文字列を表す。
        /// </summary>
        public string LogString;
    }
}
