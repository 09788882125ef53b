/*
 * Runs an external analysis executable on a background thread and moves its files between the
 * application data directory and a cache directory. Start spawns the worker. The worker copies
 * flagged inputs into the cache, launches the tool from the cache with every input and output path
 * as quoted arguments, waits for it, then copies flagged outputs back. A failing stage raises
 * Error and ends the run, and only a run that passes every stage raises Complite. Both events are
 * raised on the worker thread, and Stop or Dispose releases the process object and aborts a worker
 * that is still running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00070;
using System.Linq;
using CalvaVik.SetupSystem.SS01061.Data;

namespace CalvaVik.SetupSystem.SS01061.File
{
    /// <summary>
    /// Start creates a new worker thread on each call and overwrites the thread field. The input
    /// and output lists are kept as the caller's own List objects, so later changes the caller
    /// makes to them are seen when the worker reads them.
    /// </summary>
    public class AnalyzeThread : IDisposable
    {
        #region Constructor and Field
        /// <summary>アプリケーションデータディレクトリ</summary>
        private String appDataDirectory = String.Empty;
        /// <summary>アプリケーションデータ　キャッシュディレクトリ</summary>
        private String cacheDirectory = String.Empty;
        /// <summary>解析ツール・パス</summary>
        private String analyzeExeTool = String.Empty;
        /// <summary>エラー送信イベント</summary>
        private EventHandler<ErrorEventArgs> errorHandler;
        /// <summary>完了送信イベント</summary>
        private EventHandler compliteHandler;
        /// <summary>解析ツールの入力ファイルパス</summary>
        private List<ArgFileInfo> inputFiles;
        /// <summary>解析ツールの出力ファイルパス</summary>
        private List<ArgFileInfo> outputFiles;
        /// <summary>解析ツール・スレッド</summary>
        private Thread thread;
        /// <summary>解析ツール・プロセス</summary>
        private Process proc;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="appDataDir">アプリケーションデータディレクトリ</param>
        /// <param name="exeFileName">実施ファイル名</param>
        /// <param name="inputs">入力ファイル</param>
        /// <param name="outputs">出力ファイル</param>
        public AnalyzeThread(string appDataDir, string exeFileName, List<ArgFileInfo> inputs, List<ArgFileInfo> outputs)
        {
            // Checked only in Debug builds: both strings must be non-empty and both lists must
            // hold at least one entry, while release builds accept any values.
            System.Diagnostics.Debug.Assert(!(
                String.IsNullOrEmpty(appDataDir) ||
                String.IsNullOrEmpty(exeFileName) ||
                inputs.Count == 0 || outputs.Count == 0
                ));

            this.appDataDirectory = appDataDir;
            // The cache directory is read from application settings once, at construction, so a
            // later settings change does not affect this instance. It serves as the tool's working
            // directory and as the base of every path passed to the tool.
            this.cacheDirectory = ApplicationSettingsManager.Instance.McrCacheWorkFolderPath;
            // The executable is looked up in the freqA folder under the application's startup
            // directory, not on the system path.
            this.analyzeExeTool = PathEx.CombineAll(Application.StartupPath, "freqA", exeFileName);
            this.inputFiles = inputs;
            this.outputFiles = outputs;
        }
        #endregion Constructor and Field

        #region Method
        /// <summary>
        /// エラー割り込みイベント
        /// </summary>
        public event System.EventHandler<ErrorEventArgs> Error
        {
            // Synchronized locks on this instance, so handlers added or removed from different
            // threads do not lose updates to the shared delegate field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { errorHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { errorHandler -= value; }
        }

        /// <summary>
        /// 解析ツールが完了した割り込みイベント
        /// </summary>
        public event System.EventHandler Complite
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { compliteHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { compliteHandler -= value; }
        }

        /// <summary>
        /// 解析ツール起動
        /// </summary>
        public void Start()
        {
            // procAnalyzeTool runs on the new thread, so Start returns at once and results arrive
            // only through the Error and Complite events.
            this.thread = new Thread(this.procAnalyzeTool);
            CommonUtil.SetCulture(this.thread); //<-- カルチャ情報伝播
            this.thread.Start();
        }

        /// <summary>
        /// 解析ツール終了
        /// </summary>
        public void Stop()
        {
            // Stop has no cancel logic of its own; it releases the process object and aborts the
            // worker exactly as Dispose does.
            Dispose();
        }

        /// <summary>
        /// 解析ツール起動処理
        /// </summary>
        private void procAnalyzeTool()
        {
            // preProcExecTool has already raised Error when it returns false, so the worker only
            // exits here.
            if (this.preProcExecTool() == false)
            {
                return;
            }
            try
            {
                // The process is kept in a field so that Dispose, called from another thread, can
                // reach it while the tool runs.
                this.proc = new Process();
                this.proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                this.proc.StartInfo.FileName = this.analyzeExeTool;
                // Arguments are built on the worker after pre-processing, from the lists as they
                // stand at that moment.
                this.proc.StartInfo.Arguments = this.createExecToolArguments();
                // 実行ディレクトリにMCRキャッシュを指定
                this.proc.StartInfo.WorkingDirectory = this.cacheDirectory;

                this.proc.Start();
                // Blocks the worker thread until the tool exits. A non-zero exit code is a tool
                // failure and raises Error, so outputs left from an earlier run are not used.
                this.proc.WaitForExit();
                if (this.proc.ExitCode != 0) throw new Exception(this.analyzeExeTool + ": exit code " + this.proc.ExitCode);

                // Reached only after a zero exit code; on any exception the catch raises Error and
                // the copy-back stage is skipped.
                this.proc.Dispose();
            }
            catch (Exception ex)
            {
                this.RaiseEventError(ex);
                return;
            }

            // Outputs are copied back only after the tool exited cleanly, and a copy failure
            // raises Error in place of Complite.
            if (this.postProcExecTool() == false)
            {
                return;
            } 

            // Reached only when copy-in, tool run and copy-back all succeeded.
            this.RaiseEventCmplite();
        }

        /// <summary>
        /// 解析ツールが完了した割り込みイベント発生
        /// </summary>
        private void RaiseEventCmplite()
        {
            // With no subscriber the completion goes unnoticed, and a subscriber runs
            // synchronously on the worker thread.
            if (this.compliteHandler != null)
            {
                this.compliteHandler(this, new EventArgs());
            }
        }

        /// <summary>
        /// エラー割り込みイベント発生
        /// </summary>
        private void RaiseEventError(Exception ex)
        {
            // Error handlers also run on the worker thread, so a Windows Forms subscriber must
            // marshal back to the UI thread before touching controls.
            if (this.errorHandler != null)
            {
                this.errorHandler(this, new ErrorEventArgs(ex));
            }
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            // Clearing the field after disposing makes repeated Dispose or Stop calls do nothing
            // for the process.
            if (this.proc != null)
            {
                this.proc.Dispose();
                this.proc = null;
            }

            // A finished worker is left alone and its field kept; a live one gets a
            // ThreadAbortException wherever it is. If that lands inside one of the try blocks, the
            // catch still runs and raises Error before the abort is rethrown.
            if (this.thread != null && this.thread.IsAlive == true)
            {
                this.thread.Abort();
                this.thread = null;
            }
        }
        #endregion Method

        #region Exec Tools Method
        /// <summary>
        /// 解析ツール実行前処理
        /// 入力パス で NoCopy ではないファイルを、キャッシュディレクトリにコピー
        /// </summary>
        /// <returns>true:正常 false:異常</returns>
        private Boolean preProcExecTool()
        {
            try
            {
                // キャッシュ格納ディレクトリが存在しないときは生成
                if (Directory.Exists(this.cacheDirectory) == false)
                {
                    Directory.CreateDirectory(this.cacheDirectory);
                }

                // Inputs flagged IsCopy are copied from the application data directory into the
                // cache, replacing any earlier copy. Unflagged inputs are not copied and must
                // already be in the cache, because the arguments point there for every input.
                foreach (ArgFileInfo info in this.inputFiles)
                {
                    if (info.IsCopy == true)
                    {
                        string srcPath = PathEx.CombineAll(this.appDataDirectory, info.File);
                        string dstPath = PathEx.CombineAll(this.cacheDirectory, info.File);
                        System.IO.File.Copy(srcPath, dstPath, true);
                    }
                }

            }
            catch (Exception ex)
            {
                this.RaiseEventError(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 解析ツール実行用のパラメータ作成
        /// </summary>
        private String createExecToolArguments()
        {
            // Example: input a.dat and output b.dat give two quoted arguments separated by one
            // space, the cache path of a.dat first and then the cache path of b.dat. The quotes
            // keep paths that contain spaces as single arguments.
            String args = String.Empty;
            List<String> list = new List<string>();
            String path;

            foreach (ArgFileInfo info in this.inputFiles)
            {
                path = PathEx.CombineAll(this.cacheDirectory, info.File);
                list.Add("\"" + path + "\"");
            }

            // Outputs follow all inputs, so the tool tells them apart only by position, and IsCopy
            // plays no part here.
            foreach (ArgFileInfo info in this.outputFiles)
            {
                path = PathEx.CombineAll(this.cacheDirectory, info.File);
                list.Add("\"" + path + "\"");
            }

            // Empty lists give an empty argument string.
            args = String.Join(" ", list.ToArray());

            return args;
        }

        /// <summary>
        /// 解析ツール実行後処理
        /// 出力パス で、NoCopy ではないファイルを、アプリケーションデータディレクトリにコピー
        /// </summary>
        /// <returns>true:正常 false:異常</returns>
        private Boolean postProcExecTool()
        {
            try
            {
                // Outputs flagged IsCopy are copied from the cache back to the application data
                // directory, overwriting the file already there.
                foreach (ArgFileInfo info in this.outputFiles)
                {
                    if (info.IsCopy == true)
                    {
                        string srcPath = PathEx.CombineAll(this.cacheDirectory, info.File);
                        // An output the tool did not create is skipped without error, so this
                        // stage can succeed with some files absent.
                        if (System.IO.File.Exists(srcPath) == true)
                        {
                            string dstPath = PathEx.CombineAll(this.appDataDirectory, info.File);
                            System.IO.File.Copy(srcPath, dstPath, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.RaiseEventError(ex);
                return false;
            }
            return true;
        }
        #endregion Exec Tools Method

        #region Data
        /// <summary>
        /// ファイル情報 Class
        /// </summary>
        public class ArgFileInfo
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="file">ファイル</param>
            /// <param name="copy">コピーフラグ</param>
            public ArgFileInfo(string file, Boolean copy)
            {
                this.File = file;
                this.IsCopy = copy;
            }

            /// <summary>
            /// File is a relative name resolved against both the application data and cache
            /// directories, so one name links the two copies, and IsCopy decides whether the file
            /// is moved between them.
            /// </summary>
            public String File { get; set; }
            public Boolean IsCopy { get; set; }
        }

        /// <summary>
        /// エラー用イベント引数
        /// </summary>
        public class ErrorEventArgs : EventArgs
        {
            /// <summary>例外</summary>
            private Exception ex;
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="exception">例外</param>
            public ErrorEventArgs(Exception exception)
            {
                // Inside AnalyzeThread the name ErrorEventArgs resolves to this nested type rather
                // than System.IO.ErrorEventArgs, even though System.IO is imported.
                this.ex = exception;
            }
            /// <summary>
            /// 例外
            /// </summary>
            public Exception exception { get { return this.ex; } }
        }
        #endregion Data
    }

}
