/*
 * Runs a tuning test operation on the servo amplifier of one axis from a form. After the user
 * confirms, it sends a ready request and a start request, then a background thread polls the
 * amplifier about every 500 ms. Each request goes through RequestTuning, which turns a SendType
 * into a service request code, sends it for the form's axis and returns the parsed reply, whose
 * element 2 is the result code. The UI thread and the worker thread share typTimer, which selects
 * the next request. Codes 05 and 06 switch polling to stop requests and close the window, other
 * non-00 codes restart the confirmation loop, and closing stops polling and sends an end request.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;

namespace CalvaVik.SetupSystem.SS04200
{
    /// <summary>
    /// Subclasses supply WindowName and TuningCode and may override ContinueResultAction; the
    /// request flow itself is shared.
    /// </summary>
    public class FrmBaseSS04200 : FrmSS00101
    {
        /// <summary>
        /// 画面を破棄する。定期要求を止め、アンプへ終了要求を送ってから破棄する（ワーカースレッドからは UI スレッドへ回す）
        /// </summary>
        protected void DisposeWindow()
        {
            // Reached from the worker thread as well as from UI handlers, so it reposts itself to
            // the UI thread; the IsDisposed check then makes a second queued call return early.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.DisposeWindow));
                return;
            }
            if (this.IsDisposed)
            {
                return;
            }
            // Stopping first halts the polling requests before the end request is sent.
            this.StopTuning();
            if (this.Axis != null && this.Axis.IsConnected)
            {
                // A failed end request is ignored so the form is still disposed.
                try
                {
                    this.RequestTuning(SendType.End);
                }
                catch
                {
                }
            }
            this.Dispose();
        }

        #region Constants

        #region Definition

        /// <summary>
        /// Period in milliseconds of the polling timer, and also the longest the worker waits
        /// before sending its next request.
        /// </summary>
        private const Int32 TUNING_SPAN = 500;

        #endregion

        #endregion

        #region Delegate

        /// <summary>
        /// Carries the request kind and result code from the worker thread to TimerAction on the UI
        /// thread.
        /// </summary>
        private delegate void TimerActionHandler(SendType type, String code);

        private delegate void LoadWindowEventHandler(Boolean isRetry);

        #endregion

        #region Enum

        /// <summary>
        /// RequestTuning maps End, Ready, Action, Continue and Stop to request codes 00, 01, 04, 06
        /// and 07; None sends nothing.
        /// </summary>
        protected enum SendType
        {
            None,
            End,
            Ready,
            Action,
            Continue,
            Stop
        }

        #endregion

        #region Fields

        private System.Threading.Timer timerTuning;

        /// <summary>
        /// Request kind the worker sends each cycle; written by both threads, and None makes the
        /// worker send nothing.
        /// </summary>
        private SendType typTimer = SendType.None;

        private System.Threading.Thread thTimer = null;

        /// <summary>
        /// Created signaled, so the worker's first request goes out at once instead of after a
        /// tick.
        /// </summary>
        private System.Threading.AutoResetEvent eveWait = null;

        /// <summary>
        /// Set once the 05 or 06 message has been shown so queued results don't show it again;
        /// cleared when a start request returns 00.
        /// </summary>
        protected Boolean isContinueMessageShowed = false;

        private Boolean isLoad = false;

        #endregion

        #region Controls

        private IContainer components = null;

        private Label lblMsg;

        #endregion

        #region Constroctor

        public FrmBaseSS04200()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        #region Virtual Methods

        protected virtual String WindowName
        {
            get
            {
                return String.Empty;
            }
        }

        protected virtual TestOperationTuningService.TestOperationTuningType TuningCode
        {
            get
            {
                return default(TestOperationTuningService.TestOperationTuningType);
            }
        }

        #endregion

        #region Overrides

        public override Boolean PrepareLoad()
        {
            return Axis.PasswordCheck(this);
        }

        public override Boolean IsNewFormOpen(FrmSS00101 frm)
        {
            // When frm is an amplifier form for the same axis whose exclusive set includes
            // TestOperation, opening is refused; the exclusive message appears only if its type
            // differs from this one.
            if (frm.OpenKBN == OPEN_KBN.AMP &&
                frm.Axis != null &&
                frm.Axis.AxisNo.Equals(Axis.AxisNo) &&
                (frm.ExclusiveForms & FORM_TYPE.TestOperation) == FORM_TYPE.TestOperation)
            {
                if (!frm.GetType().Equals(GetType()))
                {
                    ShowExclusiveMessage();
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        public override FORM_TYPE ExclusiveForms
        {
            get
            {
                return (FORM_TYPE)4303;
            }
        }

        public override Boolean IsDefaultLoad
        {
            get
            {
                return false;
            }
        }

        protected override void LoadProcess()
        {
            SetWindowTitle(WindowName);
            lblMsg.Text = ApplicationResourceManager.GetString("SS00000_010", WindowName);
            // Losing the connection stops polling through _axis_ConnectStateChanged.
            Axis.ConnectStateChanged += _axis_ConnectStateChanged;
            LoadWindow(false);
        }

        #endregion

        #region Event Methods

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            DisposeWindow();
        }

        private void _axis_ConnectStateChanged(object sender, EventArgs e)
        {
            if (!Axis.IsConnected)
            {
                StopTuning();
            }
        }

        #endregion

        #region Process

        #region 表示処理

        /// <summary>
        /// Runs on the UI thread at load and again when the worker posts a restart with isRetry
        /// true; the first pass skips the retry warning, later passes show it.
        /// </summary>
        private void LoadWindow(Boolean isRetry)
        {            
            Hide();
            // Each continue goes back to the confirmation dialog; only the break after a
            // successful start leaves the loop.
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
                if (MessageManager.Show("MSG_C060", this.Text, WindowName) == System.Windows.Forms.DialogResult.OK)
                {                    
                    try
                    {
                        #region サーボ状態確認
                        // Result 00 goes on, 02 warns and closes the window, 01 or any other code
                        // asks again; any exception, including a failed send, closes the window.
                        switch (RequestTuning(SendType.Ready)[2])
                        {
                            case "00":
                                break;
                            case "01":
                                continue;
                            case "02":
                                MessageManager.Show("MSG_W061", this.Text, WindowName);
                                DisposeWindow();
                                return;
                            default:
                                continue;
                        }
                        #endregion

                        isLoad = true;

                        #region ゲイン同定 開始
                        // A start code other than 00 returns to confirmation; 00 clears the
                        // message guard so the next 05 or 06 is reported.
                        switch (RequestTuning(SendType.Action)[2])
                        {
                            case "00":
                                isContinueMessageShowed = false;
                                break;
                            case "01":
                                continue;
                            default:
                                continue;
                        }
                        #endregion
                    }
                    catch
                    {
                        DisposeWindow();
                        return;
                    }
                    break;
                }
                else
                {
                    DisposeWindow();
                    return;
                }
            }
            Show();
            StartTuning(SendType.Continue);
        }

        #endregion

        #region データ取得用タイマー内処理

        /// <summary>
        /// With the kind already set it does nothing; otherwise it changes the kind and restarts
        /// the timer, reusing the timer, event and thread once created.
        /// </summary>
        private void StartTuning(SendType typ)
        {
            if (typ == typTimer)
            {
                return;
            }
            typTimer = typ;
            if (timerTuning == null)
            {
                timerTuning = new System.Threading.Timer(new System.Threading.TimerCallback(TimerTick));
            }
            if (eveWait == null)
            {
                eveWait = new System.Threading.AutoResetEvent(true);
            }
            // First tick after 500 ms, then every 500 ms.
            timerTuning.Change(TUNING_SPAN, TUNING_SPAN);
            if (thTimer == null)
            {
                thTimer = new System.Threading.Thread(new System.Threading.ThreadStart(TimerThread));
                CommonUtil.SetCulture(thTimer);
                thTimer.Start();
            }
        }

        private void StopTuning()
        {
            // Clearing the kind first makes a worker that is still running send nothing on its
            // next cycle.
            typTimer = SendType.None;
            if (thTimer != null)
            {
                // When called from the worker itself, through SendMessage or an unexpected reply,
                // the thread is not aborted; it leaves by its own return or exception path.
                if (thTimer.IsAlive && thTimer != System.Threading.Thread.CurrentThread)
                {
                    thTimer.Abort();
                }
                thTimer = null;
            }
            if (timerTuning != null)
            {
                timerTuning.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            }
            if (eveWait != null)
            {
                // Wakes a waiting worker so it doesn't sit out the timeout.
                eveWait.Set();
            }            
        }

        /// <summary>
        /// Runs on a pool thread and only wakes the worker, so a slow request delays the next one
        /// instead of overlapping it.
        /// </summary>
        private void TimerTick(Object o)
        {
            if (eveWait != null)
            {
                eveWait.Set();
            }
        }

        private void TimerThread()
        {
            String[] res = null;
            SendType typ = SendType.None;
            try
            {
                while (true)
                {
                    // Returns on a tick, a StopTuning signal or after 500 ms, whichever comes
                    // first.
                    eveWait.WaitOne(TUNING_SPAN, false);
                    typ = typTimer;
                    res = RequestTuning(typTimer);
                    if (res != null)
                    {
                        // Stop replies are ignored; stop requests keep going out each cycle until
                        // StopTuning or disposal ends the thread.
                        if (typ == SendType.Stop)
                        {
                            continue;
                        }
                        switch (res[2])
                        {
                            case "00":
                                break;
                            // Later cycles send stop requests, and this Continue result is still
                            // posted so ContinueResultAction can report it.
                            case "05":
                            case "06":
                                StartTuning(SendType.Stop);
                                break;
                            // Polling stops without aborting this thread, and LoadWindow(true) on
                            // the UI thread asks the user to retry.
                            case "01":
                            default:
                                StopTuning();
                                BeginInvoke(new LoadWindowEventHandler(LoadWindow), true);
                                return;
                        }
                        BeginInvoke(new TimerActionHandler(TimerAction), typ, res[2]);
                    }
                }
            }
            catch(System.Threading.ThreadAbortException) { }
            catch(ObjectDisposedException) { }
            catch 
            {
                // Abort and disposal end the thread quietly; any other failure, such as the
                // exception RequestTuning throws on a failed send, closes the window.
                DisposeWindow();
            }
        }

        /// <summary>
        /// Only continue results are passed on; results of other kinds are dropped.
        /// </summary>
        private void TimerAction(SendType type, String code)
        {
            switch (type)
            {
                case SendType.Continue:
                    ContinueResultAction(code);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Codes 00 and 01 do nothing here (01 has already posted a restart in TimerThread); 05 and
        /// 06 hide the form, show an information or warning message and close the window, at most
        /// once per start.
        /// </summary>
        protected virtual void ContinueResultAction(String code)
        {
            switch (code)
            {
                case "00":
                    break;
                case "01":
                    break;
                case "05":
                    if (!isContinueMessageShowed)
                    {
                        isContinueMessageShowed = true;
                        // Normally reached through BeginInvoke on the UI thread, but hides through
                        // Invoke when called from another thread.
                        if (InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(Hide));
                        }
                        else
                        {
                            Hide();
                        }
                        MessageManager.Show("MSG_I062", this.Text, WindowName);
                        DisposeWindow();
                    }
                    break;
                case "06":
                    if (!isContinueMessageShowed)
                    {
                        isContinueMessageShowed = true;
                        if (InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(Hide));
                        }
                        else
                        {
                            Hide();
                        }
                        MessageManager.Show("MSG_W062", this.Text, WindowName);
                        DisposeWindow();
                    }
                    break;
            }
        }
        #endregion

        #region サーバ通信
        private String[] RequestTuning(SendType typ)
        {
            if (typ == SendType.None)
            {
                return null;
            }
            TestOperationTuningService.TestOperationTuningType tci = TuningCode;
            TestOperationTuningService.RequestCode rc = TestOperationTuningService.RequestCode.Code_00;
            switch (typ)
            {
                case SendType.End:
                    rc = TestOperationTuningService.RequestCode.Code_00;
                    break;
                case SendType.Ready:
                    rc = TestOperationTuningService.RequestCode.Code_01;
                    break;
                case SendType.Action:
                    rc = TestOperationTuningService.RequestCode.Code_04;
                    break;
                case SendType.Continue:
                    rc = TestOperationTuningService.RequestCode.Code_06;
                    break;
                case SendType.Stop:
                    rc = TestOperationTuningService.RequestCode.Code_07;
                    break;
                case SendType.None:
                    return null;
            }
            // The axis number is parsed as hexadecimal into a byte, so "1A" becomes 26; text that
            // isn't hex or exceeds FF throws, which callers treat like a failed request.
            RequestProcess req = new RequestProcess(Byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber), PriorityLevel.Priority);
            req.SendService.Add(TestOperationTuningService.CreateSendServiceString(tci, rc));
            // Only the first received service is parsed; on failure SendMessage has already
            // stopped polling and the throw makes the caller close the window.
            if (SendMessage(req))
            {
                return TestOperationTuningService.ParseRecieveData(req.RecvService[0]);
            }
            throw new Exception();
        }
        #endregion

       
        #endregion

        #region 送受信メソッド
        private Boolean SendMessage(RequestProcess req)
        {
            this.Send(req);
            if (req.Result == CommunicationResult.Success)
            {
                return true;
            }
            // Any non-success result stops polling, so a communication error seen on the UI thread
            // also halts the worker.
            StopTuning();
            return false;
        }
        #endregion

        #endregion

        #region IDisposable

        /// <summary>
        /// Releases designer components before the base form disposes; polling is stopped by
        /// DisposeWindow, not here.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Adds lblMsg to the inherited pnlBase; text and layout come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBaseSS04200));
            this.lblMsg = new System.Windows.Forms.Label();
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
            this.pnlBase.Controls.Add(this.lblMsg);
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.Name = "lblMsg";
            // 
            // FrmBaseSS04200
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FrmBaseSS04200";
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
