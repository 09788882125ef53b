/*
 * Runs a test operation on one axis as a dialog that waits, shows a rotation count and then
 * closes. Subclasses supply the window name, the confirmation message code and the service type.
 * At load, a loop sends Ready and then Action requests until both answer "00". It then polls
 * Continue requests every 500 ms from a worker thread. A System.Threading.Timer wakes that worker
 * through an AutoResetEvent, and the worker hands each response back to the UI thread. Shared
 * fields carry the state between steps: typTimer selects the request the worker sends, isRun
 * decides whether teardown sends End and raises RunEnd, and isClosing keeps teardown from
 * disposing a form that is already closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00051.Services;
 
namespace CalvaVik.SetupSystem.SS02050
{
    public class FrmBaseSS02050 : FrmSS00101
    {
        /// <summary>
        /// Every value except None maps to a request code in RequestTestOperation. None makes that
        /// method return null and also marks polling as stopped.
        /// </summary>
        protected enum SendType
        {
            None = 0, End, Ready, Action, Continue, Stop
        }

        /// <summary>
        /// Milliseconds, used both as the timer's first delay and as its period.
        /// </summary>
        private const int TIMER_SPAN = 500;
        private delegate void LoadWindowEventHandler(bool isRetry);
        private delegate void TimerActionHandler(FrmBaseSS02050.SendType type,
            string[] strRecvs);
        private delegate void SetLabelCountHandler(uint cnt);

        /// <summary>
        /// Only signals eveWait. It is created lazily in StartTestOperation and disposed in the
        /// FormClosing handler, so a later start builds a new one.
        /// </summary>
        private System.Threading.Timer timer = null;
        /// <summary>
        /// The request the worker sends on each wake. It is written from both the UI thread and the
        /// worker, and StartTestOperation ignores a request to set the value it already holds.
        /// </summary>
        private SendType typTimer = SendType.None;
        /// <summary>
        /// Keeps the loss messages in ContinueResultAction to one per run, because responses
        /// already queued through BeginInvoke can arrive after the first one. It is reset when
        /// Action succeeds.
        /// </summary>
        private bool isContinueMessageShowed = false;
        private bool isLoad = false;
        /// <summary>
        /// Set to null by StopTestOperation, so the next StartTestOperation starts a fresh worker.
        /// </summary>
        private Thread thTimer = null;
        private object objLockEvent = new object();
        /// <summary>
        /// Created signaled, so the worker's first WaitOne passes at once and the first Continue
        /// request goes out without a 500 ms delay. Each Set releases at most one wait.
        /// </summary>
        private AutoResetEvent eveWait = null;
        /// <summary>
        /// True only from a successful Action answer until DisposeWindow, so End is sent and RunEnd
        /// is raised once per run.
        /// </summary>
        private bool isRun = false;
        /// <summary>
        /// Set in OnFormClosing before the FormClosing event fires, so DisposeWindow skips Dispose
        /// while the form is closing.
        /// </summary>
        private bool isClosing = false;

        public FrmBaseSS02050()
        {
            InitializeComponent();
        }

        public override bool PrepareLoad()
        {
            return this.Axis.PasswordCheck((Form)this);
        }

        /// <summary>
        /// The default is empty. Overrides feed the window title and the {0} placeholder in lblMsg
        /// and the messages.
        /// </summary>
        protected virtual string WindowName
        {
            get
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Message code for the confirmation dialog in LoadWindow. Any answer other than OK ends
        /// the window.
        /// </summary>
        protected virtual string ExecConfirmCode
        {
            get
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Goes into every request's service string and selects how Continue responses are parsed.
        /// </summary>
        protected virtual TestOperationTuningService.TestOperationTuningType ServiceCode
        {
            get
            {
                return TestOperationTuningService.TestOperationTuningType.None;
            }
        }

        /// <summary>
        /// 引数のフォームが新たに開いても良いフォームかチェックします。
        /// </summary>
        /// <param name="frm">FrmSS00101</param>
        /// <returns>True：開いても良い。False：開いてはならない</returns>
        /// <remarks>
        /// 自フォームと同じ軸番号の排他対象フォームが開かれようとしていたら警告ダイアログを開き、
        /// falseを返す。
        /// </remarks>
        public override bool IsNewFormOpen(FrmSS00101 frm)
        {
            // 開かれる画面が通常画面ならば排他チェックを行う
            if (frm.OpenKBN == OPEN_KBN.AMP)
            {
                // 試運転(調整)機能の場合、原点復帰未完チェックを行わない

                // 開かれる画面の軸がnullでなければ、
                if ((frm.Axis != null) &&
                    // 開かれる画面と自フォームの軸番号が一致していれば、排他チェックを行う
                    (frm.Axis.AxisNo.Equals(this.Axis.AxisNo)))
                {
                    // 開かれる画面と自フォームの排他対象フォームを比較する
                    // 開かれる画面が自フォームの排他対象フォームであれば処理を抜ける
                    if ((frm.ExclusiveForms & FORM_TYPE.BackupRecover) == FORM_TYPE.BackupRecover)
                    {
                        // 開かれるフォームと自フォームが同一フォームの場合は、マルチモニタ表示と判
                        // 断し、警告メッセージのみ表示する。
                        if (!frm.GetType().Equals(this.GetType()))
                        {
                            //"XXX画面またはマルチモニタを起動中です。\n"+
                            //"起動中の画面を閉じてください。"
                            this.ShowExclusiveMessage();
                        }

                        // False is returned even when no message is shown, so a second form of the
                        // same type on this axis is refused silently.
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// These flags describe the forms this one excludes. IsNewFormOpen itself only tests the
        /// other form's BackupRecover flag.
        /// </summary>
        public override CalvaVik.SetupSystem.SS00100.FrmSS00101.FORM_TYPE
            ExclusiveForms
        {
            get
            {
                return SS00100.FrmSS00101.FORM_TYPE.BackupRecover |
                       FORM_TYPE.SystemAnalysis |
                       FORM_TYPE.TestOperation;
            }
        }

        public override bool IsDefaultLoad
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// String.Format replaces {0} in the designer text with WindowName. The handler is
        /// subscribed before LoadWindow so that a disconnect during polling stops it.
        /// </summary>
        protected override void LoadProcess()
        {
            // ウィンドウタイトルの設定
            this.SetWindowTitle(WindowName);
            //メッセージ内の機能名称を取得し、表記する。
            lblMsg.Text = String.Format(lblMsg.Text, WindowName);

            this.Axis.ConnectStateChanged += new EventHandler(_axis_ConnectStateChanged);

            this.LoadWindow(false);
        }

        /// <summary>
        /// The dialogs in the handshake run while the form is hidden. Example: on the first call
        /// isRetry is false, so MSG_W060 is skipped. If Ready then answers "01", continue loops
        /// back, MSG_W060 appears and confirmation is asked again. The worker calls this with true
        /// after a failure, so the retry message shows first.
        /// </summary>
        private void LoadWindow(bool isRetry)
        {
            this.Hide();

            while (true)
            {
                isLoad = false;

                if (isRetry)
                {
                    MessageManager.Show("MSG_W060", this.Text, WindowName);
                }
                else
                {
                    isRetry = true;
                }

                if (MessageManager.Show(ExecConfirmCode, this.Text) != DialogResult.OK)
                {
                    this.DisposeWindow();
                    return;
                }

                try
                {
                    // The Result field of the Ready answer picks the path. "02" ends with
                    // MSG_W061, while "01", "03" and unknown codes retry. Action is only tried
                    // after "00".
                    switch (this.RequestTestOperation(SendType.Ready)[(int)
                        TestOperationTuningService.IndexSendType.Received.Result])
                    {
                        //SERVICE_NOT_FOUND
                        case "01":
                            continue;
                        //STOP
                        case "02":
                            MessageManager.Show("MSG_W061", this.Text, WindowName);
                            this.DisposeWindow();
                            return;
                        //RUNNING
                        case "03":
                            continue;
                        //READY
                        case "00":
                            isLoad = true;
                            switch (this.RequestTestOperation(SendType.Action)
                                [(int)TestOperationTuningService.IndexSendType.Received.Result])
                            {
                                //SERVICE_NOT_FOUND
                                case "01":
                                    continue;
                                //RUNNING
                                case "03":
                                    continue;
                                //NORMAL
                                case "00":
                                    this.isContinueMessageShowed = false;
                                    // From here DisposeWindow will send End and raise RunEnd.
                                    this.isRun = true;
                                    break;
                                default:
                                    continue;
                            }
                            // This leaves the outer switch, and the break after the try then
                            // leaves the loop. That point is reached only when both answers were
                            // "00".
                            break;
                        default:
                            continue;
                    }
                }
                catch
                {
                    // Any exception ends the window without a retry, including the one
                    // RequestTestOperation throws when a send fails.
                    this.DisposeWindow();
                    return;
                }
                break;
            }

            this.Show();

            // Polling is started only after the handshake succeeds and the form is visible again.
            this.StartTestOperation(SendType.Continue);
        }

        /// <summary>
        /// The timer is disposed here so a later start builds a new one. DisposeWindow then sends
        /// End and raises RunEnd but does not Dispose, because isClosing is already set.
        /// </summary>
        private void MessageBoxSS04000_FormClosing(object sender,
            FormClosingEventArgs e)
        {
            this.StopTestOperation();
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
            this.DisposeWindow();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // 閉じている最中は DisposeWindow から破棄しない（閉じた後にフォーム側で破棄される）
            this.isClosing = true;
            // base.OnFormClosing raises FormClosing, whose handler calls DisposeWindow, so
            // isClosing must be set first.
            base.OnFormClosing(e);
        }

        /// <summary>
        /// 画面の後始末。ポーリングを止め、処理を起動していれば終了要求を送って RunEnd を通知し、
        /// 閉じている最中でなければ画面を破棄する。ワーカースレッドからは UI スレッドへ回す。
        /// </summary>
        private void DisposeWindow()
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke returns at once, so the worker thread can call this and keep
                // unwinding. The body then runs on the UI thread.
                this.BeginInvoke(new MethodInvoker(this.DisposeWindow));
                return;
            }

            this.StopTestOperation();

            if (this.isRun)
            {
                // Cleared before End is sent so that a repeated call neither resends End nor
                // raises RunEnd again.
                this.isRun = false;
                try
                {
                    this.RequestTestOperation(SendType.End);
                }
                catch
                {
                }
                if (this.RunEnd != null)
                {
                    this.RunEnd(this, EventArgs.Empty);
                }
            }

            if (!this.IsDisposed && !this.isClosing)
            {
                this.Dispose();
            }
        }

        private void _axis_ConnectStateChanged(object sender, EventArgs e)
        {
            //切断された場合
            if (!this.Axis.IsConnected)
            {
                this.StopTestOperation();
            }
        }

        /// <summary>
        /// Example: switching from Continue to Stop while the worker runs changes only typTimer and
        /// restarts the timer period. No second thread is created.
        /// </summary>
        private void StartTestOperation(SendType typ)
        {
            if (typ == typTimer)
            {
                return;
            }
            typTimer = typ;

            if (timer == null)
            {
                timer = new System.Threading.Timer(TimerTick);
            }
            if (eveWait == null)
            {
                eveWait = new AutoResetEvent(true);
            }
            
            // The first tick comes after 500 ms and later ticks every 500 ms, replacing any
            // previous schedule.
            timer.Change(TIMER_SPAN, TIMER_SPAN);

            if (thTimer == null)
            {
                thTimer = new Thread(TimerThread);
                CommonUtil.SetCulture(thTimer);

                thTimer.Start();
            }
        }

        private void StopTestOperation()
        {
            // Cleared first so that a worker woken later gets null from RequestTestOperation and
            // goes back to waiting.
            typTimer = SendType.None;

            if (thTimer != null)
            {
                // When this runs on the worker itself, after a failed send or a "01" result, the
                // worker is not aborted and leaves by its own return or exception.
                if (thTimer.IsAlive &&
                    thTimer != Thread.CurrentThread)
                {
                    thTimer.Abort();
                }
                thTimer = null;
            }

            if (timer != null)
            {
                // -1 is Timeout.Infinite and stops both the due time and the period. The timer
                // object is kept for reuse.
                timer.Change(-1, -1);
            }
            
            if (eveWait != null)
            {
                // Releases a worker blocked in WaitOne, so it does not stay parked on a stopped
                // timer.
                eveWait.Set();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Because the event is auto-reset, several ticks while the
        /// worker is busy still release only one wait, so requests do not pile up.
        /// </summary>
        private void TimerTick(object o)
        {
            if (eveWait != null)
            {
                eveWait.Set();
            }
        }

        private void TimerThread()
        {
            string[] strRecvs = null;
            SendType type = SendType.None;

            try
            {
                while (true)
                {
                    eveWait.WaitOne();

                    // Snapshot used for the Stop check and handed to TimerAction with the
                    // response.
                    type = typTimer;

                    strRecvs = RequestTestOperation(typTimer);
                    // Null means polling is stopped. Answers to Stop are not examined, so the
                    // worker keeps sending Stop on each tick until something stops it.
                    if (strRecvs == null ||
                        type == SendType.Stop)
                    {
                        continue;
                    }
                    else
                    {
                        switch (strRecvs[(int)TestOperationTuningService
                            .IndexSendType.Received.Result])
                        {
                            // Example: a Continue answer of "05" or "06" switches polling to Stop
                            // and still reaches TimerAction, whose ContinueResultAction shows the
                            // message and tears down. "01" and unknown codes instead reopen the
                            // handshake.
                            case "00":
                                //続行
                                break;
                            case "01":
                                //SERVICE_NOT_FOUND
                                //戻る(このクラスのプロセス終了)
                                //ここではプロセスを終了する。
                                //画面は呼出し元の画面に戻る。
                                StopTestOperation();
                                // LoadWindow runs on the UI thread. The worker returns, and
                                // because thTimer was set to null the handshake's
                                // StartTestOperation starts a new one.
                                this.BeginInvoke(
                                    new LoadWindowEventHandler(LoadWindow),
                                    true);
                                return;
                            case "05":
                            case "06":
                                //SERVICE_LOST
                                //NOT_READY
                                //処理を終了するメッセージ(MSG_W062)表示した後、
                                //本プロセスを強制終了
                                StartTestOperation(SendType.Stop);
                                break;
                            default:
                                //戻る(このクラスのプロセス終了)
                                //ここではプロセスを終了する。
                                //画面は呼出し元の画面に戻る
                                StopTestOperation();
                                this.BeginInvoke(
                                    new LoadWindowEventHandler(LoadWindow),
                                    true);
                                return;
                        }

                        // Asynchronous, so the worker returns to waiting while the UI thread
                        // handles the response.
                        this.BeginInvoke(
                            new TimerActionHandler(TimerAction),
                            type, strRecvs);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            //スレッド終了後のInvokeで例外が発生することがあるため、この位置に追加
            catch (ObjectDisposedException)
            {
            }
            catch
            {
                // Other failures, such as the exception from a failed send, end the window.
                // DisposeWindow moves itself to the UI thread.
                this.DisposeWindow();
            }
        }

        /// <summary>
        /// Only Continue responses are acted on, and other types are dropped.
        /// </summary>
        private void TimerAction(SendType type,
            string[] strRecvs)
        {
            switch (type)
            {
                case SendType.Continue:
                    this.ContinueResultAction(strRecvs);
                    break;
            }
        }

        protected virtual void ContinueResultAction(string[] retData)
        {
            // RotationNumber is hexadecimal. Example: "1F4" gives 500 and "186A0" gives 100000.
            // Non-hex or empty text throws FormatException, and more than eight hex digits
            // overflows uint.
            SetLabelCount(uint.Parse(retData[(int)TestOperationTuningService
                .IndexContinue.Received.RotationNumber],
                NumberStyles.HexNumber));

            switch (retData[(int)
                TestOperationTuningService.IndexSendType.Received.Result])
            {
                //NORMAL、MORE_RECEIVE
                case "00":
                    break;
                //DATA_ERROR
                //ここではエラーにしない
                case "01":
                    break;
                //DATA_LOST
                case "05":
                    // The count is always shown first. Codes "00" and "01" leave polling running,
                    // while "05" and "06" end the run once with different messages.
                    if (!isContinueMessageShowed)
                    {
                        isContinueMessageShowed = true;

                        // Normally this runs on the UI thread through TimerAction. The Invoke
                        // branch covers a call from another thread.
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(this.Hide));
                        }
                        else
                        {
                            this.Hide();
                        }

                        // The form is hidden first so only the message is visible. DisposeWindow
                        // then stops polling, sends End and raises RunEnd.
                        MessageManager.Show("MSG_I062", this.Text, WindowName);
                        this.DisposeWindow();
                    }
                    break;
                //DATA_LOST_STOP
                case "06":
                    if (!isContinueMessageShowed)
                    {
                        isContinueMessageShowed = true;

                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(this.Hide));
                        }
                        else
                        {
                            this.Hide();
                        }

                        MessageManager.Show("MSG_W062", this.Text, WindowName);
                        this.DisposeWindow();
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Synchronous Invoke, so the caller waits until the label is updated. "#,##0" groups
        /// digits with the current culture's separator. Example: 1234567 becomes "1,234,567" where
        /// that separator is a comma.
        /// </summary>
        private void SetLabelCount(uint cnt)
        {
            if (lblCount.InvokeRequired)
            {
                lblCount.Invoke(new SetLabelCountHandler(SetLabelCount), cnt);
            }
            else
            {
                lblCount.Text = cnt.ToString("#,##0");
            }
        }

        /// <summary>
        /// Codes map as follows: End to Code_00, Ready to Code_01, Action to Code_04, Continue to
        /// Code_06 and Stop to Code_07. AxisNo is parsed as a hexadecimal byte, so "0A" becomes
        /// axis 10 and more than two significant hex digits overflows.
        /// </summary>
        private string[] RequestTestOperation(SendType typ)
        {
            if (typ == SendType.None)
            {
                return null;
            }

            TestOperationTuningService.RequestCode code =
                TestOperationTuningService.RequestCode.Code_00;
            switch (typ)
            {
                case SendType.End:
                    code = TestOperationTuningService.RequestCode.Code_00;
                    break;

                case SendType.Ready:
                    code = TestOperationTuningService.RequestCode.Code_01;
                    break;

                case SendType.Action:
                    code = TestOperationTuningService.RequestCode.Code_04;
                    break;

                case SendType.Continue:
                    code = TestOperationTuningService.RequestCode.Code_06;
                    break;

                case SendType.Stop:
                    code = TestOperationTuningService.RequestCode.Code_07;
                    break;

                case SendType.None:
                    return null;
            }

            RequestProcess req = new RequestProcess(
                byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber),
                PriorityLevel.Priority);
            req.SendService.Add(TestOperationTuningService.CreateSendServiceString(
                ServiceCode, code));

            if (this.SendMessage(req))
            {
                if (typ == SendType.Continue)
                {
                    // Only Continue parsing is given ServiceCode, and its result supplies the
                    // RotationNumber field that ContinueResultAction reads.
                    return TestOperationTuningService.ParseRecieveData(req.RecvService[
                        (int)TestOperationTuningService.IndexService.ReceiveData],
                        ServiceCode);
                }
                else
                {
                    return TestOperationTuningService.ParseRecieveData(
                        req.RecvService[(int)TestOperationTuningService.
                        IndexService.ReceiveData]);
                }
            }
            else
            {
                // SendMessage has already stopped polling. LoadWindow, DisposeWindow and the
                // worker each catch this.
                throw new Exception();
            }
        }

        private bool SendMessage(RequestProcess req)
        {
            // Result is read as soon as Send returns, so this relies on Send having completed the
            // exchange.
            this.Send(req);

            if(req.Result == CommunicationResult.Success)
            {
                return true;
            }

            StopTestOperation();

            return false;
        }

        #region RunEnd
        /// <summary>
        /// Raised only from DisposeWindow on the UI thread, and only when Action had succeeded.
        /// </summary>
        public event EventHandler RunEnd;
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBaseSS02050));
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblCountTitle = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.Name = "lblMsg";
            // 
            // lblCountTitle
            // 
            resources.ApplyResources(this.lblCountTitle, "lblCountTitle");
            this.lblCountTitle.Name = "lblCountTitle";
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.Name = "lblCount";
            // 
            // FrmBaseSS02050
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblCountTitle);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmBaseSS02050";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MessageBoxSS04000_FormClosing);
            this.Controls.SetChildIndex(this.lblMsg, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.lblCountTitle, 0);
            this.Controls.SetChildIndex(this.lblCount, 0);
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblCountTitle;
        /// <summary>
        /// lblMsg's designer text holds the {0} placeholder that LoadProcess fills, and lblCount
        /// shows the count from SetLabelCount.
        /// </summary>
        private System.Windows.Forms.Label lblCount;

        #endregion
    }
}
