/*
 * Runs a software reset of the axis on a thread-pool worker while the panel shows a waiting
 * animation, then reports back on the UI thread. BeginReboot creates the sync objects, queues
 * softwareReset and starts a 30-second Windows Forms timer. The worker sends Prepare, then Execute
 * (retrying each every 50 ms while Busy), disconnects, tries Connect every 2 s, and finally
 * requires a Normal status. A timer tick or AbortReboot signals cancelRequire, which makes the
 * worker's next wait throw. The one-shot resetTermToken decides whether the worker posts
 * resetCompleted to the UI thread or AbortReboot cleans up instead.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01060.Properties;

namespace CalvaVik.SetupSystem.SS01060.Reboot
{
    [ToolboxItem(false)]
    public partial class SoftwareResetPanel
        : UserControl, RebootInterface
    {
        #region Define
        // リセット処理のタイムアウト値[msec]
        private const int SoftwareResetTimeout = 30 * 1000;
        // REBOOT通信BUSYリトライ用のポーリングタイマ値[msec]
        private const int SoftwareResetBusyPollTime = 50;
        // Disconnect後のConnectポーリングタイマ値[msec]
        private const int SoftwareResetBootPollTime = 2 * 1000;
        #endregion

        #region Variables
        private EventHandler rebootCompleted;

        /// <summary>
        /// Signalled by the timeout tick or by AbortReboot; being null also marks that no reset is
        /// in progress.
        /// </summary>
        private ManualResetEvent cancelRequire;
        /// <summary>
        /// Set by the worker once its try/catch ends; AbortReboot blocks on it before destroying
        /// the objects.
        /// </summary>
        private ManualResetEvent processComplete;
        // ソフトリセット関連の排他処理用のオブジェクト
        private object syncTermToken = new object();
        /// <summary>
        /// Created fresh by each initSyncObjects, so the Tick handler added in BeginReboot is
        /// attached to one timer only once.
        /// </summary>
        private System.Windows.Forms.Timer dropTimer;
        // ソフトリセット関連の排他処理用のトークン
        private volatile bool resetTermToken;
        #endregion

        #region Public Methods
        public SoftwareResetPanel()
        {
            this.InitializeComponent();

            this.dWatingImage.Visible = true;
            this.dTimeoutMessage.Visible = false;
        }
        #endregion

        #region Public Events
        public event EventHandler RebootCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                this.rebootCompleted += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                this.rebootCompleted -= value;
            }
        }
        #endregion

        #region Interface
        public AxisManager Axis
        {
            get;
            set;
        }

        public Control Control
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Lets the owner replace the caption text.
        /// </summary>
        public string TopCaption
        {
            get
            {
                return this.dTopCaption.Text;
            }

            set
            {
                this.dTopCaption.Text = value;
            }
        }

        /// <summary>
        /// Must run on the UI thread: the Windows Forms timer ticks through this thread's message
        /// loop, and the worker later posts its result here with BeginInvoke.
        /// </summary>
        public void BeginReboot()
        {
            this.dTimeoutMessage.Visible = false;
            this.dWatingImage.Visible = true;

            // 動機オブジェクトの初期化
            this.initSyncObjects();

            // ソフトウェアリセット をキックする。
            WaitCallback work = (_) =>
            {
                // The worker applies CommonUtil's culture setting to the pool thread before
                // running, because its error texts are read from Resources there.
                CommonUtil.SetCulture(Thread.CurrentThread);
                this.softwareReset();
            };

            ThreadPool.QueueUserWorkItem(work);

            // タイムアウト値をキックする。
            this.dropTimer.Tick += (s, a) =>
                {
                    // Stopping first makes the timeout fire once.
                    this.dropTimer.Stop();
                    this.resetTimeout();
                };
            // 30 * 1000 = 30000 ms, covering every stage, including the reconnect polling.
            this.dropTimer.Interval = SoftwareResetTimeout;
            this.dropTimer.Start();
        }

        /// <summary>
        /// Returns at once when no reset is running.
        /// </summary>
        public void AbortReboot()
        {
            if (cancelRequire == null)
            {
                return;
            }

            // WorkerThreadによるイベント通知をキャンセルする。
            this.getResetTermToken();

            // タイムアウトスレッドを終了指示する。
            this.cancelRequire.Set();

            // WorkerThreadの終了を待つ
            this.processComplete.WaitOne();

            // This is also reached when the worker finished first; the resetCompleted it may have
            // posted then finds cancelRequire null and does nothing.
            this.destroySyncObjects();
        }
        #endregion

        #region Private Methods
        private void initSyncObjects()
        {
            this.processComplete = new ManualResetEvent(false);
            this.cancelRequire = new ManualResetEvent(false);
            this.dropTimer = new System.Windows.Forms.Timer();
            // True means a result is still wanted; the first getResetTermToken call takes it.
            this.resetTermToken = true;
        }

        /// <summary>
        /// Called only from AbortReboot and resetCompleted, both on the UI thread; disposing the
        /// timer keeps a late Tick from firing.
        /// </summary>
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

        /// <summary>
        /// Runs on the pool thread. It returns nothing; the outcome goes through rebootSuccess,
        /// errorMsg and the token at the end.
        /// </summary>
        private void softwareReset()
        {
            // 指定の時間だけWaitして、
            // キャンセル指示があれば例外を投げるラムダ式。
            Action<int> waitSleep = (timeout) =>
                {
                    // WaitOne returns true only if cancel is signalled within the timeout. Timeout
                    // and abort both surface as the timeout-message exception; after an abort the
                    // token is already taken, so the text is never shown.
                    if (this.cancelRequire.WaitOne(timeout, false))
                    {
                        throw new SetupApplicationException(Resources.Msg_ErrRebootTimeout);
                    }
                };

            // キャンセル指示を監視するだけのラムダ式。
            Action checkAbort = () =>
                {
                    // Zero timeout only tests the signal without waiting.
                    waitSleep(0);
                };

            #region 処理開始
            bool rebootSuccess = false;
            string errorMsg = null;
            try
            {
                byte hexAxisNo = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
                checkAbort();
                #region 1. ソフトウェアリセット開始
                string requestString = SoftResetService.MakeSendCommand(SoftResetService.RequestCode.Prepare);
                RequestProcess rp = new RequestProcess(hexAxisNo);
                rp.SendService.Add(requestString);
                // Has no retry limit: a device that stays Busy is stopped only by the cancel
                // signal.
                while (true)
                {
                    // Clearing each round keeps RecvService[0] as the reply to this attempt.
                    rp.RecvService.Clear();
                    AxisUtils.LoggedCommandRequest(rp);

                    if (rp.Result != CommunicationResult.Success)
                    {
                        throw new SetupApplicationException(
                            Resources.Msg_ErrRebootCmdFail);
                    }

                    string message = null;
                    SoftResetService.StatusCode status = SoftResetService.ParseStatus(rp.RecvService[0]);
                    if (status == SoftResetService.StatusCode.ResetReady)
                    {
                        break;
                    }
                    else if (status == SoftResetService.StatusCode.Busy)
                    {
                        // Busy時は一旦処理を抜ける
                        waitSleep(SoftwareResetBusyPollTime);
                        continue;
                    }
                    else
                    {
                        // Exactly 0x80 selects the servo-state text; 0x81 to 0x8F (for example
                        // 0x83, since 0x83 & 0xF0 is 0x80) selects the servo-reset text; any other
                        // code selects the generic one.
                        if ((int)status == 0x80)
                        {
                            message = Resources.Msg_ErrRebootServoStat;
                        }
                        else if (((int)status & 0xF0) == 0x80)
                        {
                            message = Resources.Msg_ErrRebootServoReset;
                        }
                        else
                        {
                            message = Resources.Msg_ErrRebootStatusError;
                        }

                        // The code is inserted as two hex digits, for example 0x83 becomes "83".
                        string text = string.Format(message, ((byte)status).ToString("X2"));
                        throw new SetupApplicationException(text);
                    }
                }
                #endregion

                checkAbort();

                #region 2. ソフトウェアリセット指示
                // Same retry pattern as stage 1, but the wanted reply is ResetExecute.
                string requestString2 = SoftResetService.MakeSendCommand(SoftResetService.RequestCode.Execute);
                RequestProcess rp2 = new RequestProcess(hexAxisNo);
                rp2.SendService.Add(requestString2);
                while (true)
                {
                    rp2.RecvService.Clear();
                    AxisUtils.LoggedCommandRequest(rp2);

                    if (rp2.Result != CommunicationResult.Success)
                    {
                        throw new SetupApplicationException(
                            Resources.Msg_ErrRebootCmdFail);
                    }

                    string message = null;
                    SoftResetService.StatusCode status = SoftResetService.ParseStatus(rp2.RecvService[0]);
                    if (status == SoftResetService.StatusCode.ResetExecute)
                    {
                        break;
                    }
                    else if (status == SoftResetService.StatusCode.Busy)
                    {
                        // Busy時は一旦処理を抜ける
                        waitSleep(SoftwareResetBusyPollTime);
                        continue;
                    }
                    else
                    {
                        if ((int)status == 0x80)
                        {
                            message = Resources.Msg_ErrRebootServoStat;
                        }
                        else if (((int)status & 0xF0) == 0x80)
                        {
                            message = Resources.Msg_ErrRebootServoReset;
                        }
                        else
                        {
                            message = Resources.Msg_ErrRebootStatusError;
                        }

                        string text = string.Format(message, ((byte)status).ToString("X2"));
                        throw new SetupApplicationException(text);
                    }
                }
                #endregion

                checkAbort();

                #region 3. 切り離し
                this.Axis.DisConnect();
                #endregion

                checkAbort();

                #region 4. 再接続ポーリング
                // Each round waits 2 s before trying, so the first Connect comes about 2 s after
                // the disconnect. Connect failures are ignored, and only success or cancel ends
                // the loop.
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
                        // do nothing
                    }
                }

                #endregion

                #region 5. 応答確認
                // Unlike stages 1 and 2, this request is not retried on Busy: any reply but Normal
                // fails.
                string requestString3 = SoftResetService.MakeSendCommand(SoftResetService.RequestCode.Status);
                RequestProcess rp3 = new RequestProcess(hexAxisNo);
                rp3.SendService.Add(requestString3);
                AxisUtils.LoggedCommandRequest(rp3);
                if (rp3.Result != CommunicationResult.Success)
                {
                    throw new SetupApplicationException(
                        Resources.Msg_ErrRebootCmdFail);
                }

                SoftResetService.StatusCode status2 = SoftResetService.ParseStatus(rp3.RecvService[0]);

                // 応答受付中 以外であればエラーとする。
                if (status2 != SoftResetService.StatusCode.Normal)
                {
                    throw new SetupApplicationException(
                        Resources.Msg_ErrRebootCmdFail);
                }
                #endregion

                rebootSuccess = true;
            }
            catch (SetupApplicationException sae)
            {
                // The message of a SetupApplicationException is shown as is; any other exception
                // gets the generic reboot-failure text.
                LogManager.WriteDebugLog(sae);
                errorMsg = sae.Message;
            }
            catch (Exception e)
            {
                LogManager.WriteDebugLog(e);
                errorMsg = Resources.Msg_ErrRebootFail;
            }

            // Signalled before the token check, so an AbortReboot already blocked on the UI thread
            // can go on.
            this.processComplete.Set();
            #endregion

            #region 処理終了
            // False when AbortReboot already took the token; then the result is dropped.
            bool resentResult = this.getResetTermToken();
            if (resentResult == true)
            {
                try
                {
                    MethodInvoker work = () =>
                        {
                            this.resetCompleted(rebootSuccess, errorMsg);
                        };
                    // BeginInvoke posts resetCompleted to the UI thread without waiting; an
                    // exception from it, for example once the handle is gone, is ignored.
                    this.BeginInvoke(work);
                }
                catch
                {
                    // do nothing
                }
            }
            #endregion
        }

        /// <summary>
        /// Runs on the UI thread from the Tick; the null check covers a tick after cleanup.
        /// </summary>
        private void resetTimeout()
        {
            if (this.cancelRequire == null)
            {
                return;
            }

            this.cancelRequire.Set();
        }

        private void resetCompleted(bool rebootSuccess, string errMsg)
        {
            if (cancelRequire == null)
            {
                return;
            }

            // Cleanup comes before the result is shown, so the timer cannot time out a finished
            // reset.
            this.destroySyncObjects();

            // On error the animation gives way to the message; on success the panel is left as it
            // was, and only the event is raised.
            if (errMsg != null)
            {
                this.dTimeoutMessage.Text = errMsg;
                this.dWatingImage.Visible = false;
                this.dTimeoutMessage.Visible = true;
            }

            if (rebootSuccess == true)
            {
                if (this.rebootCompleted != null)
                {
                    this.rebootCompleted(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Reads and clears the flag under a lock, so only the first caller gets true. For example,
        /// if the worker finishes first it gets true, and a later AbortReboot gets false.
        /// </summary>
        private bool getResetTermToken()
        {
            bool result = false;
            lock (syncTermToken)
            {
                result = this.resetTermToken;
                this.resetTermToken = false;
            }
            return result;
        }
        #endregion
    }
}
