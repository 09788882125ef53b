/*
 * Writes error and communication error text to log files in a Log folder. The folder sits under
 * SystemConstant.DATA_FOLDER, or under the application startup folder when that is null. The
 * static constructor builds the folder and both writers once, before first use. A failure there is
 * swallowed and leaves the writers null, after which the matching Write methods return without
 * output. Each write swallows its own exceptions, so logging failures do not reach the caller.
 */
namespace CalvaVik.SetupSystem.SS00001
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// ログ管理を行うクラスです。
    /// </summary>
    public static class LogManager
    {
        private const string LOG_FOLDER = "Log";
        private const string ERROR_LOG_NAME = "Error.log";
        private const string COM_LOG_NAME = "ComError.log";
        private const string DEBUG_LOG_NAME = "Debug.log";

        private static LogWriter ErrorLog;
        private static LogWriter ComLog;
        private static LogWriter DebugLog;

        static LogManager()
        {
            try
            {
                string folderName = null;

                if (CalvaVik.SetupSystem.SS00000.SystemConstant.DATA_FOLDER == null)
                {
                    folderName = Application.StartupPath;
                }
                else
                {
                    folderName = CalvaVik.SetupSystem.SS00000.SystemConstant.DATA_FOLDER;
                }

                // CreateDirectory also creates any missing parent folders.
                folderName = Path.Combine(folderName, LOG_FOLDER);
                if (!Directory.Exists(folderName))
                {
                    Directory.CreateDirectory(folderName);
                }

                ErrorLog = new LogWriter(folderName, ERROR_LOG_NAME);
                ComLog = new LogWriter(folderName, COM_LOG_NAME);
            }
            catch
            {
            }
        }
        /// <summary>
        /// エラーログを出力します。
        /// </summary>
        /// <param name="strData">出力するデータ。</param>
        public static void WriteErrorLog(string strData)
        {
            if (ErrorLog == null)
            {
                return;
            }

            // RemoveDayAfterFile runs in its own try before the write, so a failure in it does not
            // stop the entry from being written.
            try
            {
                ErrorLog.RemoveDayAfterFile(1);
            }
            catch
            {
            }

            try
            {
                ErrorLog.WriteLog(strData, true);
            }
            catch
            {
            }

        }

        /// <summary>
        /// エラーログを出力します。
        /// </summary>
        /// <param name="ex">出力する例外情報。</param>
        public static void WriteErrorLog(Exception ex)
        {
            // ex.ToString() includes type, message, inner exceptions and stack trace. A null ex
            // throws NullReferenceException here, outside the guarded write.
            WriteErrorLog(ex.ToString());
        }

        /// <summary>
        /// 通信エラーログを出力します。
        /// </summary>
        /// <param name="strData">出力するデータ。</param>
        public static void WriteComErrorLog(string strData)
        {
            if (ComLog == null)
            {
                return;
            }

            try
            {
                ComLog.RemoveDayAfterFile(1);
            }
            catch
            {
            }

            try
            {
                ComLog.WriteLog(strData, true);
            }
            catch
            {
            }

        }

        /// <summary>
        /// デバッグログを出力します。
        /// </summary>
        /// <param name="strData">出力するデータ。</param>
        public static void WriteDebugLog(string strData)
        {
            // Unlike the other two writers, no RemoveDayAfterFile call comes before this write.
            if (DebugLog == null)
            {
                return;
            }

            try
            {
                DebugLog.WriteLog(strData, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// デバッグログを出力します。
        /// </summary>
        /// <param name="ex">出力する例外情報。</param>
        public static void WriteDebugLog(Exception ex)
        {
            WriteDebugLog(ex.ToString());
        }
    }
}
