/*
 * Waits for the amplifier to come back after a restart by retrying Axis.Connect on a pool thread
 * every SoftwareBootPollTime ms, while a Windows Forms timer on the UI thread limits the total
 * wait. The timer signals cancelRequire, which makes the worker's next wait throw and end the
 * loop. When the worker finishes, it takes the one-shot termination token and, if it got it, posts
 * rebootCompleted to the UI thread. rebootCompleted tears down the timer and events, shows any
 * error, and raises RebootCompleted on success or RebootTimeout on any failure.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Threading;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS07000.WizardPages.Reboot
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class WaitRebootPanel : UserControl
    {
        public WaitRebootPanel()
        {
            InitializeComponent();

            //アニメーションの表示ON
            dWatingImage.Visible = true;
            //リセット時間超過後の表示OFF
            dTimeoutMessage.Visible = false;
        }

        /// <summary>
        /// A wait of this length in ms comes before every connect attempt, so the first try happens
        /// about two seconds after WaitReboot.
        /// </summary>
        private const int SoftwareBootPollTime = 2000;
        private event EventHandler RebootCompletedEvent;
        private event EventHandler RebootTimeoutEvent;

        /// <summary>
        /// Signalled by the timeout timer; the worker checks it during each poll wait.
        /// </summary>
        private ManualResetEvent cancelRequire;
        private ManualResetEvent processComplete;
        private System.Windows.Forms.Timer dropTimer;
        /// <summary>
        /// Set to true by initSyncObjects; cleared by the worker in getResetTermToken or by
        /// destroySyncObjects. The take-and-clear is guarded by syncTermToken.
        /// </summary>
        private volatile bool resetTermToken;
        private object syncTermToken = new object();

        public event EventHandler RebootCompleted
        {
            add { RebootCompletedEvent += value; }
            remove { RebootCompletedEvent -= value; }
        }
        public event EventHandler RebootTimeout
        {
            add { RebootTimeoutEvent += value; }
            remove { RebootTimeoutEvent -= value; }
        }

        public AxisManager Axis { get; set; }
        public Control Control { get { return this; } }

        /// <summary>
        /// リセットを待つ
        /// </summary>
        public void WaitReboot()
        {
            //設定ファイル
            var settings = ApplicationSettingsManager.Instance;
            // リセットのタイムアウト時間を読み出し
            var bootTimeout = settings.DataUploadRebootTimeout;
            //リセット待ち時間表示OFF
            dTimeoutMessage.Visible = false;
            //アニメーションは表示ON
            dWatingImage.Visible = true;

            // The sync objects must exist before the worker starts, since its first step waits on
            // cancelRequire.
            initSyncObjects();

            ThreadPool.QueueUserWorkItem(_ =>
            {
                // Applies the application's culture to the pool thread, which reads the resource
                // messages used in waitRebootComplete.
                CommonUtil.SetCulture(Thread.CurrentThread);
                waitRebootComplete();
            });

            // リセットタイミングタイマ
            dropTimer.Tick += (s, a) =>
            {
                // The timer is stopped first, so the timeout fires only once.
                dropTimer.Stop();
                resetTimeout(); // すでにリセット済みならスルー
            };
            // Interval is in milliseconds and must be positive. A setting of 30000 allows roughly
            // fifteen 2-second waits if each connect fails quickly.
            dropTimer.Interval = bootTimeout;
            dropTimer.Start();
        }

        /// <summary>
        /// プロセスバウンダリ初期化
        /// </summary>
        private void initSyncObjects()
        {
            // Both events start unsignalled, and the token is armed so the worker can claim it.
            processComplete = new System.Threading.ManualResetEvent(false);
            cancelRequire = new System.Threading.ManualResetEvent(false);
            dropTimer = new System.Windows.Forms.Timer();
            resetTermToken = true;
        }

        /// <summary>
        /// プロセスバウンダリを破棄
        /// </summary>
        private void destroySyncObjects()
        {
            if (dropTimer != null)
            {
                // Disposing the timer stops further ticks; the nulled fields are what resetTimeout
                // and rebootCompleted test to see that waiting has ended.
                dropTimer.Dispose();
                dropTimer = null;
            }
            if (cancelRequire != null)
            {
                cancelRequire.Close();
                cancelRequire = null;
            }
            if (processComplete != null)
            {
                processComplete.Close();
                processComplete = null;
            }
            resetTermToken = false;
        }

        /// <summary>
        /// 操作が完了するまで待つ
        /// </summary>
        private void waitRebootComplete()
        {
            // WaitOne returns true only when cancelRequire was signalled, meaning the timeout
            // fired. That is turned into an exception carrying the timeout message, so the outer
            // catch ends the loop; a normally elapsed wait returns false and the loop tries again.
            Action<int> interruptableWait = timeout =>
            {
                if (cancelRequire.WaitOne(timeout, false))
                {
                    throw new SetupApplicationException(Properties.Resources.Msg_ErrRebootTimeout);
                }
            };

            var rebootSuccess = false;
            string errorMsg = null;
            try
            {
                while (true)
                {
                    interruptableWait(SoftwareBootPollTime);
                    try
                    {
                        // Any connection error is ignored and retried after the next wait; only a
                        // successful Connect leaves the loop.
                        Axis.Connect();
                        break; // 通信が成功した場合はループを中断する
                    }
                    catch
                    {
                        // ここで例外は飲み込む
                    }
                }
                rebootSuccess = true;
            }
            catch (SetupApplicationException ex)
            {
                // Timeout path: the resource text from interruptableWait becomes the error shown.
                LogManager.WriteDebugLog(ex);
                errorMsg = ex.Message;
            }
            catch (Exception ex)
            {
                // Any other exception reports the generic failure message instead of its own text.
                LogManager.WriteDebugLog(ex);
                errorMsg = Properties.Resources.Msg_ErrRebootFail;
            }

            // 待機イベントセット
            processComplete.Set();

            // Only a caller that gets true from the token may post the result.
            var invokeResetComplete = getResetTermToken();
            if (invokeResetComplete)
            {
                try
                {
                    MethodInvoker invoker = () => rebootCompleted(rebootSuccess, errorMsg);
                    // BeginInvoke queues rebootCompleted on the UI thread without blocking. It
                    // throws if the control has no window handle, for example after disposal, and
                    // then no result is delivered.
                    BeginInvoke(invoker); 
                }
                catch
                {
                    // ここで例外は飲み込む
                }
            }
        }

        /// <summary>
        /// リセットのタイムアウト検知
        /// </summary>
        private void resetTimeout()
        {
            // Runs on the UI thread from the timer; a null event means rebootCompleted has already
            // torn everything down.
            if (cancelRequire == null)
            {
                //処理が決着済み
                return;
            }
            // Only signals. The worker sees it at its next wait, after its current Connect attempt
            // returns.
            cancelRequire.Set();
        }

        /// <summary>
        /// リセット完了
        /// </summary>
        private void rebootCompleted(bool rebootSuccess, string errMsg)
        {
            // 終了要求（イベント）解除
            if (cancelRequire == null)
            {
                return; // 処理が決着済み
            }
            // Teardown comes first, so a second call returns at the null check above.
            destroySyncObjects();

            // errMsg is set on both the timeout and the failure path; the animation is swapped for
            // the red message text.
            if (errMsg != null)
            {
                dTimeoutMessage.Text = errMsg;
                dWatingImage.Visible = false;
                dTimeoutMessage.Visible = true;
            }

            // Success raises RebootCompleted; any error, timeout or not, raises RebootTimeout.
            if (rebootSuccess)
            {
                if (RebootCompletedEvent != null)
                {
                    RebootCompletedEvent(this, new EventArgs());
                }
            }
            else
            {
                if (RebootTimeoutEvent != null)
                {
                    RebootTimeoutEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// タイムアウトトークン取得
        ///「このトークンを取得したスレッドが終了完了通知を行う」という単純な局所的合意
        /// </summary>
        private bool getResetTermToken()
        {
            // Reads and clears the token under the lock, so only the first caller after arming
            // sees true.
            var rc = false;
            lock (syncTermToken)
            {
                rc = resetTermToken;
                resetTermToken = false;
            }
            return rc;
        }
    }
}
