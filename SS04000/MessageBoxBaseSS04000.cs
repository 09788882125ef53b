/*
 * Runs a test operation on the amplifier axis behind a small dialog with an abort button. On load
 * the form hides and LoadWindow asks the user to confirm, then sends an optional AllEnd request,
 * then Ready and Action, asking again on codes it can retry. Once Action succeeds it shows the
 * dialog and starts periodic Continue requests. A background thread, woken every 500 ms through an
 * AutoResetEvent, sends whatever request typTimer names and posts each result back to the UI
 * thread. typTimer is the shared state: StartTestOperation switches it, StopTestOperation sets it
 * to None, and DisposeWindow stops polling before it sends End and disposes.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00100;

namespace CalvaVik.SetupSystem.SS04000
{
    /// <summary>
    /// MessageBoxBase(SS04000)
    /// </summary>
    public partial class MessageBoxBaseSS04000 : FrmSS00101
    {
        /// <summary>
        /// 画面を破棄する。定期要求を止め、アンプへ終了要求を送ってから破棄する（ワーカースレッドからは UI スレッドへ回す）
        /// </summary>
        protected void DisposeWindow()
        {
            // Off the UI thread (the worker thread, or ContinueResultAction called from
            // elsewhere), the call is queued to the UI thread and this call returns at once, so
            // disposal always happens on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.DisposeWindow));
                return;
            }
            // Several paths (abort button, FormClosing, error handling, queued calls) can reach
            // here for the same form, so later calls stop here.
            if (this.IsDisposed)
            {
                return;
            }
            // Polling stops first so the worker thread does not send Continue while End is being
            // sent.
            this.StopTestOperation();
            if (this.Axis != null && this.Axis.IsConnected)
            {
                // Errors from the End request are swallowed so the form is still disposed when
                // communication fails.
                try
                {
                    this.RequestTestOperation(SendType.End);
                }
                catch
                {
                }
            }
            this.Dispose();
        }

        #region 定数定義

        /// <summary>
        /// Milliseconds: both the timer period and the worker thread's wait timeout, so requests go
        /// out about twice a second.
        /// </summary>
        private const int TESTWORKING_SPAN = 500;

        #endregion

        #region メンバ変数

        /// <summary>
        /// Fires TimerTick, which only signals eveWait; the requests themselves are sent on
        /// thTimer.
        /// </summary>
        private System.Threading.Timer timerTestOperation;

        /// <summary>
        /// Request type the worker thread sends each cycle; None makes RequestTestOperation return
        /// null, so the thread idles. It is written from both the UI and worker threads.
        /// </summary>
        private SendType typTimer = SendType.None;

        /// <summary>
        /// Set before an error message is shown so that results still arriving every cycle do not
        /// open it again; cleared when AllEnd or Action succeeds.
        /// </summary>
        private bool isContinueMessageShowed = false;

        private bool isLoad = false;

        /// <summary>
        /// Created once by StartTestOperation and set back to null by StopTestOperation, so a later
        /// start creates a new thread.
        /// </summary>
        private Thread thTimer;

        /// <summary>
        /// Auto-reset: each Set releases a single WaitOne, so timer ticks and stop requests each
        /// wake the worker for one cycle.
        /// </summary>
        private AutoResetEvent eveWait;

        #endregion

        #region プロパティ定義

        /// <summary>
        /// メッセージに表示するウィンドウ名取得します。
        /// </summary>
        protected virtual string WindowName
        {
            get
            {
                // Derived forms override this; the value goes into the title, the label and every
                // message shown.
                return String.Empty;
            }
        }

        /// <summary>
        /// メッセージに表示する追加メッセージ名を取得します。
        /// </summary>
        protected virtual string AddConfirmMessage
        {
            get{
                return String.Empty;}
        }

        /// <summary>
        /// テスト動作を識別する機能コードを取得・設定します。
        /// </summary>
        protected virtual TestOperationTuningService.TestOperationTuningType TestOperationCode
        {
            get
            {
                // The default None is still sent as the function code for every request except
                // AllEnd.
                return TestOperationTuningService.TestOperationTuningType.None;
            }
        }

        /// <summary>
        /// Ready前に終了要求を発行するか
        /// </summary>
        protected virtual bool EndReqBeforeReady
        {
            get
            {
                // When true, LoadWindow sends an AllEnd request and needs code "00" before it
                // sends Ready.
                return false;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// MessageBoxBase
        /// </summary>
        public MessageBoxBaseSS04000()
        {
            InitializeComponent();
        }

        #endregion

        #region オーバーライド関数

        /// <summary>
        /// 新たなウィンドウを開けるかを判定
        /// </summary>
        /// <param name="frm">新たに開こうとするウィンドウ</param>
        /// <returns>true:開く false:開かない</returns>
        public override bool IsNewFormOpen(FrmSS00101 frm)
        {
            // Only forms opened for an amplifier with an axis are checked; any other form may
            // open.
            if (frm.OpenKBN == OPEN_KBN.AMP && frm.Axis != null)
            {
                // A form on the same axis that declares the TestOperation flag is refused. A form
                // of this same type is refused silently, and any other type gets the exclusive
                // message first.
                if (frm.Axis.AxisNo.Equals(Axis.AxisNo) && (frm.ExclusiveForms & FORM_TYPE.TestOperation) == FORM_TYPE.TestOperation)
                {
                    if (!frm.GetType().Equals(GetType()))
                    {
                        ShowExclusiveMessage();
                    }

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// コンポーネントの排他チェックイベントを取得します。
        /// </summary>
        public override FORM_TYPE ExclusiveForms
        {
            get
            {
                // OR-ing a flag twice has no effect, so the value is TestOperation, Autotuning and
                // Tuning together.
                return FORM_TYPE.TestOperation | FORM_TYPE.Autotuning | FORM_TYPE.Autotuning | FORM_TYPE.Tuning | FORM_TYPE.Tuning | FORM_TYPE.Tuning;
            }
        }

        /// <summary>
        /// パラメータ読み込み有無を取得します。(既定：読み込む=true）デフォルトはfalse。
        /// </summary>
        /// <remarks>
        /// 継承先でtrueを返すようオーバーライドして実装を完結してください。
        /// </remarks>
        public override bool IsDefaultLoad
        {
            get
            {
                // Returns false, so parameters are not loaded unless a derived class overrides
                // this.
                return false;
            }
        }

        /// <summary>
        /// ロード時処理の実装
        /// </summary>
        protected override void LoadProcess()
        {
            SetWindowTitle(WindowName);  
            // The message text comes from resource SS00000_010, with the window name passed as an
            // argument.
            lblMsg.Text = ApplicationResourceManager.GetString("SS00000_010", this.WindowName);
            // On disconnect the handler only stops the periodic requests; the dialog stays open.
            this.Axis.ConnectStateChanged += new EventHandler(_axis_ConnectStateChanged);

            // false means the first pass asks for confirmation without the retry warning.
            LoadWindow(false);
        }

        delegate void LoadWindowEventHandler(bool isRetry);
        private void LoadWindow(bool isRetry)
        {
            // The dialog stays hidden while confirmations and setup requests run; it is shown only
            // after Action succeeds.
            Hide();

            // Each continue goes back here: for example, Ready returning "03" shows MSG_W060, asks
            // for confirmation again and resends the requests.
            for (; ; )
            {
                isLoad = false;
                if (isRetry)
                {
                    // Shown on every pass after the first, except right after an Action error,
                    // which clears isRetry because MSG_W063 was already shown.
                    MessageManager.Show("MSG_W060", Text, WindowName);
                }
                else
                {
                    isRetry = true;
                }

                // Cancelling the confirmation, on the first pass or any retry, disposes the form.
                if (!ShowMsgExecConfirm())
                {
                    DisposeWindow();
                    return;
                }


                try
                {
                    // 要求先所属見直しを行う場合は、終了要求を行ってから確認する
                    if (EndReqBeforeReady)
                    {
                        // Element 2 of the parsed reply is the result code; every code except "00"
                        // loops back to the confirmation.
                        string endCode = RequestTestOperation(SendType.AllEnd)[2];
                        switch (endCode)
                        {
                            // 終了要求 成功
                            case "00":
                                // メッセージ2重防止解除
                                isContinueMessageShowed = false;
                                break;
                            // 終了要求 中
                            default:
                                continue;
                        }

                    }

                    // Code "02" ends the dialog with MSG_W061; "00" goes on to Action; any other
                    // code retries.
                    string readyCode = RequestTestOperation(SendType.Ready)[2];
                    switch (readyCode)
                    {
                        case "00":
                            break;

                        //非設定時
                        case "02":
                            MessageManager.Show("MSG_W061", Text, WindowName);
                            DisposeWindow();
                            return;

                        //リトライ処理（成功ではないが処理を行いたい場合）
                        default:
                            continue;
                    }

                    // 起動
                    string actionCode = RequestTestOperation(SendType.Action)[2];
                    switch (actionCode)
                    {
                        //処理実行中
                        case "00":
                            // メッセージ2重防止解除
                            isContinueMessageShowed = false;
                            break;

                        //リトライ処理（リトライ回数75回エラー）
                        case "01":
                            continue;

                        default:
                            isRetry = false;
                            // The code builds the resource key: code "07" gives "SS00000_107". If
                            // that resource is missing, MSG_04000_S003 is formatted with the raw
                            // code instead.
                            string addMsg = ApplicationResourceManager.GetString("SS00000_1" + actionCode);

                            if (addMsg == null)
                            {
                                addMsg = MessageManager.GetMessage("MSG_04000_S003", actionCode);
                            }

                            MessageManager.Show("MSG_W063", Text, WindowName, addMsg);

                            // After the error message the loop asks for confirmation again,
                            // without the MSG_W060 warning.
                            continue;
                    }

                }
                catch
                {
                    // Any exception, including the one RequestTestOperation throws when sending
                    // fails, closes the dialog.
                    DisposeWindow();
                    return;
                }

                Show();
                isLoad = true;
                // Continue requests start only after Action reports "00"; the worker thread sends
                // the first one at once because eveWait starts signalled.
                StartTestOperation(SendType.Continue);

                return;
            }
        }

        /// <summary>
        /// 検索開始確認メッセージを確認します。
        /// </summary>
        /// <returns></returns>
        protected virtual bool ShowMsgExecConfirm() 
        {
            // Any result other than OK counts as cancel.
            if (MessageManager.Show("MSG_C061", Text, WindowName, AddConfirmMessage) != DialogResult.OK)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region イベント

        /// <summary>
        /// 中断ボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAbort_Click(object sender, EventArgs e)
        {
            // Switching to Stop makes the worker send Stop requests, whose replies it ignores,
            // while the message box is open; DisposeWindow then ends polling and sends End.
            Hide();
            StartTestOperation(SendType.Stop);
            MessageManager.Show("MSG_W062", Text, WindowName);
            DisposeWindow();
        }

        /// <summary>
        /// フォームクローズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageBoxSS04000_FormClosing(object sender, FormClosingEventArgs e)
        {
            DisposeWindow();
        }


        /// <summary>
        /// 接続状態変更イベントのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _axis_ConnectStateChanged(object sender, EventArgs e)
        {
            // Polling stops so the worker does not keep sending requests that would fail;
            // StopTestOperation is called here on the thread that raised the event.
            if (!Axis.IsConnected)
            {
                StopTestOperation();
            }
        }

        #endregion


        #region Timer

        /// <summary>
        /// テストオペレーションスレッド開始
        /// </summary>
        private void StartTestOperation(SendType typ)
        {
            // Asking again for the type already running does nothing, so the timer period is not
            // restarted.
            if (typ == typTimer)
            {
                return;
            }

            typTimer = typ;

            if (this.timerTestOperation == null)
            {
                this.timerTestOperation = new System.Threading.Timer(new TimerCallback(TimerTick));
            }

            if (this.eveWait == null)
            {
                // Created signalled so the first WaitOne returns at once and the first request is
                // not delayed.
                this.eveWait = new AutoResetEvent(true);
            }

            // Restarts the period on every type change; the thread and event are reused.
            this.timerTestOperation.Change(TESTWORKING_SPAN, TESTWORKING_SPAN);

            if (this.thTimer == null)
            {
                this.thTimer = new Thread(new ThreadStart(this.TimerThread));
                CommonUtil.SetCulture(thTimer);
                this.thTimer.Start();
            }
        }

        private void StopTestOperation()
        {
            typTimer = SendType.None;

            if (this.thTimer != null)
            {
                // When the worker thread itself calls this (a failed send, or code "01"), it is
                // not aborted; it returns or throws on its own.
                if (this.thTimer.IsAlive && this.thTimer != Thread.CurrentThread)
                {
                    this.thTimer.Abort();
                }

                this.thTimer = null;
            }

            if (this.timerTestOperation != null)
            {
                // The timer is paused, not disposed, so StartTestOperation can restart it.
                this.timerTestOperation.Change(Timeout.Infinite, Timeout.Infinite);
            }

            if (this.eveWait != null)
            {
                // Wakes a waiting worker so it sees None at once and idles.
                this.eveWait.Set();
            }
        }

        private void TimerTick(object o)
        {
            if (eveWait != null)
            {
                eveWait.Set();
            }
        }


        private void TimerThread()
        {
            string[] aryRes = null;

            SendType typSend = SendType.None;

            try
            {
                for (; ; )
                {
                    // Returns on a timer signal or after 500 ms at most, so the worker cycles even
                    // if ticks are missed.
                    eveWait.WaitOne(TESTWORKING_SPAN,false);

                    // The reply is handled against the type captured here.
                    typSend = typTimer;
                    aryRes = RequestTestOperation(typTimer);

                    if (aryRes == null)
                    {
                        continue;
                    }

                    // 終了時のリクエストでなければ
                    if (typSend != SendType.Stop)
                    {
                        switch (aryRes[2])
                        {
                            case "06"://動作表外コマンドエラー
                            case "05"://返信値エラー
                            default:
                                // 2重償却対策にリクエストを止める
                                StartTestOperation(SendType.Stop);
                                break;

                            case "00":
                                //正常
                                break;

                            case "01":
                                // Code "01" restarts the whole setup on the UI thread with the
                                // retry warning, and this thread ends; the next start creates a
                                // new one.
                                StopTestOperation();
                                this.BeginInvoke(new LoadWindowEventHandler(LoadWindow), true);
                                return;
                        }

                        // Result handling runs on the UI thread through BeginInvoke, so the worker
                        // does not wait for message boxes.
                        this.BeginInvoke(new TimerActionHandler(TimerAction), typSend, aryRes[2]);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (ObjectDisposedException)
            {

            }
            catch
            {
                // Any other error, including the exception from a failed send, closes the form;
                // DisposeWindow passes itself to the UI thread.
                DisposeWindow();
            }
        }

        delegate void TimerActionHandler(SendType type, String code);
        private void TimerAction(SendType type, String code)
        {
            switch (type)
            {
                // Only Continue results are handled; results of other request types are dropped.
                case SendType.Continue:
                    ContinueResultAction(code);
                    break;
                default:

                    break;
            }
        }

        /// <summary>
        /// Derived forms can override this; the default treats "00" and "01" as normal and ends the
        /// dialog on every other code.
        /// </summary>
        protected virtual void ContinueResultAction(string code)
        {
            switch (code)
            {
                case "00":
                case "01":
                    break;
                // Code "05" ends with the information message MSG_I062 rather than an error; the
                // worker has already switched to Stop.
                case "05":
                    if (!this.isContinueMessageShowed)
                    {
                        this.isContinueMessageShowed = true;
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(Hide));
                        }
                        else
                        {
                            Hide();
                        }
                        MessageManager.Show("MSG_I062", Text, WindowName);
                        DisposeWindow();
                        break;
                    }

                    break;
                // 動作コマンドエラー含みその他エラー
                default:
                    if (!this.isContinueMessageShowed)
                    {
                        this.isContinueMessageShowed = true;
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(Hide));
                        }
                        else
                        {
                            Hide();
                        }
                        // The worker usually has already switched to Stop, so this call normally
                        // does nothing.
                        StartTestOperation(SendType.Stop);

                        // Same lookup as in LoadWindow: resource SS00000_1 plus the code,
                        // otherwise MSG_04000_S003 formatted with the code.
                        string addMsg = ApplicationResourceManager.GetString("SS00000_1" + code);

                        if (addMsg == null)
                        {
                            addMsg = MessageManager.GetMessage("MSG_04000_S003", code);
                        }

                        MessageManager.Show("MSG_W063", Text, WindowName, addMsg);
                        DisposeWindow();
                    }
                    break;
            }
        }

        private string[] RequestTestOperation(SendType typ)
        {
            if (typ == SendType.None)
            {
                return null;
            }

            TestOperationTuningService.TestOperationTuningType funcCode = this.TestOperationCode;
            // The request code stays 0 for AllEnd, which also sends function code 0.
            TestOperationTuningService.RequestCode reqCode = 0;

            switch (typ)
            {
                case SendType.AllEnd:
                    funcCode = 0;
                    reqCode = 0;
                    break;

                case SendType.End:
                    reqCode = TestOperationTuningService.RequestCode.Code_00;
                    break;

                case SendType.Ready:
                    reqCode = TestOperationTuningService.RequestCode.Code_01;
                    break;

                case SendType.Action:
                    reqCode = TestOperationTuningService.RequestCode.Code_04;
                    break;

                case SendType.Continue:
                    reqCode = TestOperationTuningService.RequestCode.Code_06;
                    break;

                case SendType.Stop:
                    reqCode = TestOperationTuningService.RequestCode.Code_07;
                    break;

                case SendType.None:
                    return null;
            }

            // The axis number is parsed as hexadecimal, so "1F" gives 31; text that is not hex
            // throws, and values above FF overflow.
            RequestProcess req = new RequestProcess
                (
                Byte.Parse(base.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber)
                , PriorityLevel.Priority
                );

            req.SendService.Add(TestOperationTuningService.CreateSendServiceString(funcCode, reqCode));

            if (SendMessage(req))
            {
                // Only the first received service string is parsed; callers read element 2 as the
                // result code.
                return TestOperationTuningService.ParseRecieveData(req.RecvService[0]);
            }

            // A failed send has already stopped polling in SendMessage; the exception makes
            // LoadWindow or the worker thread close the form.
            throw (new Exception());

        }

        protected enum SendType
        {
            None,
            AllEnd,
            End,
            Ready,
            Action,
            Continue,
            Stop
        }

        #endregion

        /// <summary>
        /// 通信メソッド
        /// </summary>
        /// <param name="req">通信プロセスクラス</param>
        /// <returns></returns>
        private bool SendMessage(RequestProcess req)
        {
            // Send message

            Send(req);

            // Any result other than Success stops the periodic requests before the caller throws.
            if (req.Result != CommunicationResult.Success)
            {
                StopTestOperation();
                return false;
            }

            return true;
        }

    }
}
