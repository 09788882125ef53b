/*
 * Runs the conversion tool on a background thread: a subclass first writes the measurement data to
 * a temporary file, then the base class starts the tool executable from the application folder,
 * with the temporary folder under the data folder as its working directory, and waits for it. A
 * zero exit code raises Complite. Any exception or non-zero exit code reaches the subclass's
 * OnError. Both are raised on the worker thread, not on the caller's. Stop kills a running tool
 * and aborts the worker, and Dispose does the same.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS06300
{
    /// <summary>
    /// 測定データを一時ファイルに書き、変換ツール（freqA.exe）で周波数応答ファイルに変換するスレッドの共通部分。
    /// 変換が終われば Complite、失敗すれば Error を変換スレッド上で通知する。
    /// </summary>
    public abstract class ConversionToolThreadBase : IDisposable
    {
        private Thread thread;
        /// <summary>
        /// Set and cleared by the worker thread but read by Stop from another thread; it is null
        /// except while the tool is running.
        /// </summary>
        private Process process;

        public event EventHandler Complite;

        /// <summary>エラー通知</summary>
        protected abstract void OnError(Exception ex);

        /// <summary>一時ファイル作成</summary>
        protected abstract void CreateTemporaryFile();

        public void Start()
        {
            thread = new Thread(new ThreadStart(Run));
            CommonUtil.SetCulture(thread);
            // As a background thread, a conversion that is still running does not keep the
            // application alive at exit.
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            // Copied to a local because Run can set the field to null between the null check and
            // Kill.
            Process p = process;
            if (p != null && !p.HasExited)
            {
                p.Kill();
            }
            // The current-thread check keeps a Stop called from a Complite or Error handler, which
            // runs on the worker, from aborting its own thread; repeated calls are harmless
            // because both fields are null-checked.
            if (thread != null && thread.IsAlive && thread != Thread.CurrentThread)
            {
                thread.Abort();
            }
            thread = null;
        }

        public void Dispose()
        {
            Stop();
        }

        private void Run()
        {
            try
            {
                // The temporary file must exist before the tool starts; if writing it throws, the
                // tool is never started and the exception goes to OnError.
                CreateTemporaryFile();

                // 変換ツールは一時フォルダで一時ファイルを読み、結果ファイルを書く
                string folder = PathEx.CombineAll(ApplicationSettingsManager.Instance.DataFolder, SysAna.DIRECTORY_TEMPORATY_FREQA);
                ProcessStartInfo info = new ProcessStartInfo(Path.Combine(Application.StartupPath, SysAna.EXE_CONVERSION_TOOL_NAME));
                info.WorkingDirectory = folder;
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                process = Process.Start(info);
                // The exit code is read before Dispose because a disposed Process no longer gives
                // it.
                process.WaitForExit();
                int exitCode = process.ExitCode;
                process.Dispose();
                process = null;
                // Any non-zero exit code, for example 1, becomes an exception so it is reported
                // through OnError instead of Complite.
                if (exitCode != 0)
                {
                    throw new ApplicationException(SysAna.EXE_CONVERSION_TOOL_NAME + " exit code " + exitCode);
                }

                if (Complite != null)
                {
                    Complite(this, EventArgs.Empty);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // The abort that Stop causes is caught by the separate handler above, so an
                // aborted run reports neither completion nor error.
                OnError(ex);
            }
        }
    }

    /// <summary>
    /// 標準測定（旧画面）の変換ツールスレッド
    /// </summary>
    public class ProcConversionToolThread : ConversionToolThreadBase
    {
        private readonly SystemAnalysisFileManager fileMng;
        private readonly ClsMeasureInfo minfo;

        /// <summary>
        /// Keeps the file manager and measurement info so CreateTemporaryFile, called later on the
        /// worker, writes that measurement's data.
        /// </summary>
        public ProcConversionToolThread(SystemAnalysisFileManager fileMng, ClsMeasureInfo minfo)
        {
            this.fileMng = fileMng;
            this.minfo = minfo;
        }

        public event EventHandler<ErrorEventArgs> Error;

        /// <summary>
        /// Lower-case alias that only calls Start.
        /// </summary>
        public void start()
        {
            Start();
        }

        /// <summary>
        /// Called on the worker thread, so Error handlers must switch to the UI thread themselves.
        /// </summary>
        protected override void OnError(Exception ex)
        {
            if (Error != null)
            {
                Error(this, new ErrorEventArgs(ex));
            }
        }

        protected override void CreateTemporaryFile()
        {
            fileMng.CreateTemporaryFile(minfo);
        }
    }

}

namespace CalvaVik.SetupSystem.SS06300.Running
{
    /// <summary>
    /// 拡張測定の変換ツールスレッド
    /// </summary>
    public class ExtConvertThread : ConversionToolThreadBase
    {
        private readonly FileManager fileManager;
        private readonly MeasureInfo measureinfo;

        /// <summary>
        /// Same as the standard variant, but over the extended FileManager and MeasureInfo types.
        /// </summary>
        public ExtConvertThread(FileManager fileManager, MeasureInfo measureinfo)
        {
            this.fileManager = fileManager;
            this.measureinfo = measureinfo;
        }

        public event EventHandler<ErrorEventArgs> Error;

        protected override void CreateTemporaryFile()
        {
            fileManager.CreateTemporaryFile(measureinfo);
        }

        protected override void OnError(Exception ex)
        {
            if (Error != null)
            {
                Error(this, new ErrorEventArgs(ex));
            }
        }
    }
}
