/*
 * Restarts a servo amplifier by software reset on a thread-pool worker while this panel shows a
 * waiting animation, then reports the result back on the UI thread. BeginReboot creates the shared
 * wait handles and timer, queues softwareReset and starts a 30-second timer whose tick signals
 * cancelRequire. The worker sends a prepare request and then an execute request, polling each
 * until the amplifier accepts it; it then disconnects, retries the connection every two seconds
 * until it succeeds, and sends a final status request. The worker posts its result to
 * resetCompleted only if AbortReboot has not already taken the token from getResetTermToken;
 * either path then tears the shared objects down.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00051.Services;

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Reboot
{
    /// <summary>
    /// リセットコマンドによるソフトウェアリセットの再起動実装
    /// </summary>
    [ToolboxItem(false)]
    public partial class SoftwareResetPanel : System.Windows.Forms.UserControl, IResetWaitingPanel
    {
        /// <summary>
        /// Set true when the sync objects are created; the first caller of getResetTermToken reads
        /// true and clears it, so the worker posts its result at most once per reboot and never
        /// after AbortReboot has taken the token.
        /// </summary>
        private volatile bool resetTermToken;
        private object syncTermToken = new object();
        /// <summary>
        /// Backing delegate for RebootCompleted; resetCompleted invokes it only when the reboot
        /// succeeded.
        /// </summary>
        private EventHandler br;

        /// <summary>
        /// cancelRequire is signaled by the timeout tick or by AbortReboot and makes the worker's
        /// next wait throw; processComplete is signaled by the worker when it finishes, so that
        /// AbortReboot can wait for it.
        /// </summary>
        private ManualResetEvent cancelRequire;
        private ManualResetEvent processComplete;

        private System.Windows.Forms.Timer dropTimer;
        /// <summary>
        /// All in milliseconds: 30000 is the limit for the whole reboot on the timer, 50 the pause
        /// between busy polls, and 2000 the pause before each reconnect attempt.
        /// </summary>
        private const int SoftwareResetTimeout = 30000;
        private const int SoftwareResetBusyPollTime = 50;
        private const int SoftwareResetBootPollTime = 2000;

        /// <summary>
        /// リセットコマンドを用いたソフトウェアリセットパネルのコンストラクタ
        /// </summary>
        public SoftwareResetPanel()
        {
            this.InitializeComponent();
            this.dWatingImage.Visible = true;
            this.dTimeoutMessage.Visible = false;
        }

        #region IResetWaitingPanel メンバー

        /// <summary>
        /// 再起動完了イベントのハンドラを指定します
        /// </summary>
        public event EventHandler RebootCompleted
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { br += value; }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { br -= value; }
        }

        /// <summary>
        /// 再起動させるサーボアンプを指定します
        /// </summary>
        public AxisManager Axis { get; set; }

        /// <summary>
        /// リセット待機中のユーザ入力を受ける UI コントロールへの参照を取得します
        /// </summary>
        public Control Control
        {
            get { return this; }
        }

        /// <summary>
        /// サーボアンプの再起動を開始する
        /// </summary>
        public void BeginReboot()
        {
            // Resets the panel for a repeat call: the error text is hidden and the animation is
            // shown again.
            this.dTimeoutMessage.Visible = false;
            this.dWatingImage.Visible = true;
            // Must run before the Tick subscription because it replaces dropTimer with a new
            // timer; the handler is attached to that new instance.
            this.initSyncObjects();
            ThreadPool.QueueUserWorkItem((_) =>
            {
                CommonUtil.SetCulture(Thread.CurrentThread);
                this.softwareReset();
            });
            // The Windows Forms timer ticks on the UI thread; it stops itself so the timeout fires
            // once, and it only signals cancellation, leaving the worker to unwind.
            this.dropTimer.Tick += (s, a) =>
            {
                this.dropTimer.Stop();
                this.resetTimeout();
            };
            this.dropTimer.Interval = SoftwareResetTimeout;
            this.dropTimer.Start();
        }

        /// <summary>
        /// サーボアンプの再起動を中止する
        /// </summary>
        public void AbortReboot()
        {
            // Does nothing when no reboot has started or cleanup has already run.
            if (this.cancelRequire == null)
            {
                return;
            }
            // Clears the token first so the worker will not post resetCompleted, then signals
            // cancellation and blocks the calling thread until the worker sets processComplete,
            // which can take as long as the worker's current request.
            this.getResetTermToken();
            this.cancelRequire.Set();
            this.processComplete.WaitOne();
            this.destroySyncObjects();
        }

        #endregion

        private void initSyncObjects()
        {
            this.processComplete = new ManualResetEvent(false);
            this.cancelRequire = new ManualResetEvent(false);
            this.dropTimer = new System.Windows.Forms.Timer();
            this.resetTermToken = true;
        }

        private void destroySyncObjects()
        {
            if (this.dropTimer != null)
            {
                this.dropTimer.Dispose();
                this.dropTimer = null;
            }
            if (this.cancelRequire != null)
            {
                this.cancelRequire.Close();
                this.cancelRequire = null;
            }
            if (this.processComplete != null)
            {
                this.processComplete.Close();
                this.processComplete = null;
            }
            this.resetTermToken = false;
        }

        private void softwareReset()
        {
            // waitSleep waits up to the given time for cancellation and throws the timeout error
            // if it is signaled, whether by the timer or by AbortReboot; with 0 it only checks,
            // which is what pollResetBusy does between steps.
            Action<int> waitSleep = (timeout) =>
            {
                if (this.cancelRequire.WaitOne(timeout, false))
                {
                    throw new SetupApplicationException(Properties.Resources.Msg_ErrRebootTimeout);
                }
            };
            Action pollResetBusy = () => { waitSleep(0); };

            bool rebootSuccess = false;
            string errorMsg = null;
            try
            {
                // AxisNo is read as hex, e.g. "1A" gives device 26; a value above FF or non-hex
                // text throws and ends with the generic failure message.
                byte deviceNo = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);

                // ソフトリセット実行

                // リセットコマンドの反映リクエストのパケットを作成

                pollResetBusy();

                string sendCmd = SoftResetService.MakeSendCommand(SoftResetService.RequestCode.Prepare);
                RequestProcess proc = new RequestProcess(deviceNo);
                proc.SendService.Add(sendCmd);

                // Resends the prepare request until the status is ResetReady; on Busy it waits 50
                // ms and retries, with no limit other than cancellation, and any other status
                // throws with a message chosen below.
                while (true)
                {
                    // Cleared on each pass so that RecvService[0] is the reply to this attempt.
                    proc.RecvService.Clear();
                    AxisUtils.LoggedCommandRequest(proc);
                    if (proc.Result != CommunicationResult.Success)
                    {
                        // コマンド送信がエラーになる
                        throw new SetupApplicationException(Properties.Resources.Msg_ErrRebootCmdFail);
                    }
                    // リセットコマンドの反映状態の確認
                    String msg = null;
                    var status = SoftResetService.ParseStatus(proc.RecvService[0]);
                    if (status == SoftResetService.StatusCode.ResetReady)
                    {
                        break;
                    }
                    else if (status == SoftResetService.StatusCode.Busy)
                    {
                        waitSleep(SoftwareResetBusyPollTime);
                        continue;
                    }
                    else if (status == SoftResetService.StatusCode.ErrServoOn)
                    {
                        msg = Properties.Resources.Msg_ErrRebootServoStat;
                    }
                    else if (((int)status & 0xF0) == 0x80)
                    {
                        msg = Properties.Resources.Msg_ErrRebootServoReset;
                    }
                    else
                    {
                        msg = Properties.Resources.Msg_ErrRebootStatusError;
                    }
                    // The status is formatted into the message as two hex digits; e.g. a status of
                    // 0x83 passes the 0x80 high-nibble check and is shown as "83".
                    String errMsg = string.Format(msg, ((byte)status).ToString("X2"));
                    throw new SetupApplicationException(errMsg);
                }

                pollResetBusy();

                // リセットコマンドの適用リクエストのパケットを作成
                sendCmd = SoftResetService.MakeSendCommand(SoftResetService.RequestCode.Execute);
                proc = new RequestProcess(deviceNo);
                proc.SendService.Add(sendCmd);

                // Same polling as the prepare loop, but this loop waits for ResetExecute.
                while (true)
                {
                    proc.RecvService.Clear();
                    AxisUtils.LoggedCommandRequest(proc);
                    if (proc.Result != CommunicationResult.Success)
                    {
                        // コマンド送信がエラーになる
                        throw new SetupApplicationException(Properties.Resources.Msg_ErrRebootCmdFail);
                    }
                    // リセットコマンドの適用可否の確認
                    String msg = null;
                    var status = SoftResetService.ParseStatus(proc.RecvService[0]);
                    if (status == SoftResetService.StatusCode.ResetExecute)
                    {
                        break;
                    }
                    else if (status == SoftResetService.StatusCode.Busy)
                    {
                        waitSleep(SoftwareResetBusyPollTime);
                        continue;
                    }
                    else if (status == SoftResetService.StatusCode.ErrServoOn)
                    {
                        msg = Properties.Resources.Msg_ErrRebootServoStat;
                    }
                    else if (((int)status & 0xF0) == 0x80)
                    {
                        msg = Properties.Resources.Msg_ErrRebootServoReset;
                    }
                    else
                    {
                        msg = Properties.Resources.Msg_ErrRebootStatusError;
                    }
                    String errMsg = string.Format(msg, ((byte)status).ToString("X2"));
                    throw new SetupApplicationException(errMsg);
                }

                pollResetBusy();

                // Drops the connection before the amplifier restarts; the loop below then
                // reconnects.
                this.Axis.DisConnect();

                pollResetBusy();

                // Each pass first waits 2000 ms while checking for cancellation, then tries
                // Connect; failures are ignored, so only a successful connect or a cancellation
                // ends the loop.
                while (true)
                {
                    waitSleep(SoftwareResetBootPollTime);
                    try
                    {
                        this.Axis.Connect();
                        break;
                    }
                    catch
                    {
                        // do nothing.
                    }
                }

                // WLR単位設定を行う最後のコマンド。応答はエラーとなる。
                sendCmd = SoftResetService.MakeSendCommand(SoftResetService.RequestCode.Status);
                proc = new RequestProcess(deviceNo);
                proc.SendService.Add(sendCmd);

                AxisUtils.LoggedCommandRequest(proc);
                if (proc.Result != CommunicationResult.Success)
                {
                    // コマンド送信がエラーになる
                    throw new SetupApplicationException(Properties.Resources.Msg_ErrRebootCmdFail);
                }
                var resultStatus = SoftResetService.ParseStatus(proc.RecvService[0]);
                // Any status other than ResetExecute counts as success here.
                if (resultStatus == SoftResetService.StatusCode.ResetExecute)
                {
                    // 実行した通信が失敗している
                    throw new SetupApplicationException(Properties.Resources.Msg_ErrRebootCmdFail);
                }
                rebootSuccess = true;
            }
            catch (SetupApplicationException se)
            {
                // Application errors keep their own message; any other exception, including parse
                // or index errors, is logged and reported with the generic failure text.
                LogManager.WriteDebugLog(se);
                errorMsg = se.Message;
            }
            catch (Exception ex)
            {
                LogManager.WriteDebugLog(ex);
                errorMsg = Properties.Resources.Msg_ErrRebootFail;
            }

            // Signaled before the token check, so an AbortReboot waiting on it is released in
            // either case.
            this.processComplete.Set();
            // Posts the result to the UI thread only if the token is still held; exceptions from
            // BeginInvoke are ignored.
            if (this.getResetTermToken())
            {
                try
                {
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        this.resetCompleted(rebootSuccess, errorMsg);
                    }));
                }
                catch
                {
                    // do nothing.
                }
            }
        }

        /// <summary>
        /// Called from the timer tick; a tick that arrives after cleanup, when cancelRequire is
        /// null, is ignored.
        /// </summary>
        private void resetTimeout()
        {
            if (this.cancelRequire == null)
            {
                return;
            }
            this.cancelRequire.Set();
        }

        private void resetCompleted(bool rebootSuccess, String errMsg)
        {
            // Returns without action if cleanup has already run.
            if (this.cancelRequire == null)
            {
                return;
            }

            // Disposes the timer and wait handles before updating the UI; the worker has already
            // set processComplete by the time this runs.
            this.destroySyncObjects();
            
            // On failure, the animation is replaced by the red message; on success,
            // RebootCompleted is raised with no other UI change.
            if (errMsg != null)
            {
                this.dTimeoutMessage.Text = errMsg;
                this.dWatingImage.Visible = false;
                this.dTimeoutMessage.Visible = true;
            }

            if (rebootSuccess && this.br != null)
            {
                this.br(this, new EventArgs());
            }
        }

        /// <summary>
        /// Reads and clears the token in one locked step, so at most one caller gets true after
        /// each initSyncObjects.
        /// </summary>
        private bool getResetTermToken()
        {
            bool result = false;
            lock (this.syncTermToken)
            {
                result = this.resetTermToken;
                this.resetTermToken = false;
            }
            return result;
        }
    }
}
