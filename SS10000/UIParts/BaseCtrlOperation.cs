/*
 * Hosts one axis's test-operation tab: servo on/off radio buttons, an optional handshake area with
 * an MFIN checkbox and an MSTR lamp, and two parameter groups (editable and read-only) fed by a
 * periodic parameter monitor. The owner sets PointData (and a subclass sets HasHandshake), calls
 * CreateParamterSetting and CreateParamterMonitor, then CreateItems(axis), then OperationStart;
 * OperationStart builds a PointDataOperationManager, readies it, and starts the monitor and a 100
 * ms key-polling timer. Monitor values and manager responses arrive off the UI thread and are
 * marshalled back with BeginInvoke or Invoke. Any error, axis disconnect or forced close goes
 * through closeTab, which releases MFIN, stops monitor and timer, ends and disposes the manager,
 * optionally shows a message and raises CloseTestOperationTab. Origin setting runs separately on a
 * BackgroundWorker behind a modal progress dialog, polling the amplifier until its status leaves
 * Execute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS10000.Communication;
using CalvaVik.SetupSystem.SS10000.Properties;
using TestOperationTuningType = CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.TestOperationTuningType;
using Timer = System.Windows.Forms.Timer;

namespace CalvaVik.SetupSystem.SS10000.UIParts
{

    public partial class BaseCtrlOperation : UserControl
    {

        #region 列挙

        /// <summary> 
        /// 実行状態
        /// </summary>
        protected enum RunningState
        {
            /// <summary>
            /// 初期化中
            /// </summary>
            Initializing,
            /// <summary>
            /// サーボOFF中
            /// </summary>
            ServoOff,
            /// <summary>
            /// サーボON中
            /// </summary>
            ServoOn,
            /// <summary>
            /// サーボOFF指令処理待ち
            /// </summary>
            ServoOffWaiting,
            /// <summary>
            /// サーボON指令処理待ち
            /// </summary>
            ServoOnWaiting,
            /// <summary>
            /// MFINが関係する制御を停止要求中
            /// </summary>
            StopWaiting,
            /// <summary>
            /// 高速JOG送り＋方向
            /// </summary>
            Jog_HighSpeedPlus,
            /// <summary>
            /// 高速JOG送り−方向
            /// </summary>
            Jog_HighSpeedMinus,
            /// <summary>
            /// 低速JOG送り＋方向
            /// </summary>
            Jog_SlowSpeedPlus,
            /// <summary>
            /// 低速JOG送り−方向
            /// </summary>
            Jog_SlowSpeedMinus,
            /// <summary>
            /// 高速1ステップ送り＋方向
            /// </summary>
            OneStep_HighSpeedPlus,
            /// <summary>
            /// 高速1ステップ送り−方向
            /// </summary>
            OneStep_HighSpeedMinus,
            /// <summary>
            /// 低速1ステップ送り＋方向
            /// </summary>
            OneStep_SlowSpeedPlus,
            /// <summary>
            /// 低速1ステップ送り−方向
            /// </summary>
            OneStep_SlowSpeedMinus,
            /// <summary>
            /// 位置決め指令実行中
            /// </summary>
            ExecPointMove,
            /// <summary>
            /// 原点復帰開始
            /// </summary>
            StartReturnOrigin,
        }

        #endregion

        #region [class] OriginSettingProgressInfo : 原点設定用のプロセスの状態

        /// <summary>
        /// 原点設定用のプロセスの状態を定義したクラスです。
        /// BackgroundWorker のユーザー状態格納用ジェネリックパラメータとして使用出来ます。
        /// </summary>
        private class OriginSettingProgressInfo
        {
            /// <summary>
            /// プロセスの状態ｗ文字列表現を取得または設定します。
            /// </summary>
            public string StateText
            {
                get;
                set;
            }
        }

        #endregion

        #region [class] ExecStateChangedArgs : 実行状態変更のイベント情報

        /// <summary>
        /// Payload for ExecStateChanged; the flag is whatever the subclass passes to
        /// RaiseExecStateChanged.
        /// </summary>
        public class ExecStateChangedArgs : EventArgs
        {
            /// <summary>
            /// Stores the flag once; the private setter keeps it read-only for handlers.
            /// </summary>
            public ExecStateChangedArgs(bool exec)
            {
                Exec = exec;
            }

            public bool Exec { get; private set; }
        }

        #endregion

        protected const int OperationContinuePeriod = 50;

        /// <summary>
        /// Table division code passed as tblCode to SelectRow; createMstrMonitorInfo and
        /// createMfinSettingInfo look up the MSTR (code "100") and MFIN (code "101") rows under
        /// this division.
        /// </summary>
        protected const string DBAppDivPointDataCommon = "400";
        /// <summary>
        /// The following division codes are exposed to subclasses, which pass them as tblCode to
        /// CreateParamterSetting or CreateParamterMonitor.
        /// </summary>
        protected const string DBAppDivPointDataTestOpe = "402";
        protected const string DBAppDivPointDataReturnOri = "403";
        protected const string DBAppDivPointDataPointMove = "404";
        protected const string DBAppDivStatusHistory = "410";
        /// <summary>
        /// Assigned to monitorParameter.Interval in CreateItems.
        /// </summary>
        protected const int AmpStatusMonitorInterval = 1000;

        /// <summary>
        /// Interval of the key-polling Windows Forms timer, in milliseconds, so pollKeyState runs
        /// about ten times a second.
        /// </summary>
        private const int DefaultPollingInterval = 100;

        /// <summary>
        /// Set by CreateItems; a null Axis makes operationStop and terminationOperation return
        /// early, treating the tab as never started.
        /// </summary>
        public AxisManager Axis;
        /// <summary>
        /// Must be assigned before CreateParamterSetting, CreateParamterMonitor, CreateItems with
        /// handshake, or any table-type edit item is initialised, since all of them read dsAmpInfo
        /// or tblItemMngr from it.
        /// </summary>
        public PointDataManager PointData;
        /// <summary>
        /// Created anew by each operationStart and set back to null by terminationOperation after
        /// End and Dispose.
        /// </summary>
        protected PointDataOperationManager OperatorMng;

        /// <summary>
        /// Passed to OperatorMng.Ready to select which kind of test operation is prepared.
        /// </summary>
        protected TestOperationTuningType OpeType;
        /// <summary>
        /// Subclasses register press-and-hold checkboxes here; TryReleasePressing unchecks all of
        /// them once neither the left mouse button nor Space is held.
        /// </summary>
        protected List<CheckBox> TargetCheckBox = new List<CheckBox>();

        /// <summary>
        /// Raised as the last step of closeTab(), after the operation has been terminated and any
        /// error message shown.
        /// </summary>
        public event EventHandler<EventArgs> CloseTestOperationTab;  

        public event EventHandler<ExecStateChangedArgs> ExecStateChanged;

        /// <summary>
        /// Set by operationStart from the servo state, by the request methods to the matching
        /// waiting state, and back to Initializing by terminationOperation.
        /// </summary>
        private RunningState currentState;
        /// <summary>
        /// Only initialised here; exposed to subclasses through PauseState.
        /// </summary>
        private RunningState pauseState;
        protected RunningState CurrentState { get { return currentState; } set { currentState = value; } }
        protected RunningState PauseState { get { return pauseState; } set { pauseState = value; } }

        /// <summary>排他用オブジェクト</summary>
        private object abortSync = new object();

        /// <summary>
        /// Message staged by closeTab(string) for the UI-thread closeTab(), which shows it and
        /// resets it to empty; null or empty means close without a dialog.
        /// </summary>
        private string closeMessage = string.Empty;

        /// <summary>
        /// Keyed by the database code given to CreateParamterSetting; stays null until that method
        /// runs, and CreateItems iterates it, so that call must come first.
        /// </summary>
        private Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo> paramSettingInfos;
        /// <summary>
        /// Same as the setting dictionary but for the read-only group; CreateParamterMonitor must
        /// also run before CreateItems.
        /// </summary>
        private Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo> paramMonitorInfos;

        /// <summary>
        /// Polls the setting, monitor and MSTR addresses; filled in CreateItems, started by
        /// operationStart and edits, stopped by edits and terminationProcessing.
        /// </summary>
        private AppAddrInfoParamMonitor monitorParameter = new AppAddrInfoParamMonitor();

        /// <summary>複数軸・サーボ別状態送受信の対象か？</summary>
        private bool hasHandshake;

        /// <summary>
        /// Stays null when handshake is off or the MSTR row is absent, in which case the lamp is
        /// never updated.
        /// </summary>
        private ApplicationAddressInfoManager.AppAddrInfo mstrInfo;
        /// <summary>
        /// Stays null when handshake is off or the MFIN row is absent, in which case toggling
        /// chkMFIN writes nothing.
        /// </summary>
        private ApplicationAddressInfoManager.AppAddrInfo mfinInfo;

        /// <summary>
        /// Null when no operation is running; createPollingTimer replaces it and
        /// deletedPollingTimer disposes it.
        /// </summary>
        private Timer pollingTimer;
        /// <summary>
        /// Hold flags for Space and the left mouse button on the press-and-hold checkboxes; set by
        /// the key and mouse handlers, cleared by the up handlers, pollKeyState and closeTab.
        /// </summary>
        private bool isSpaceKeyDown;
        private bool isMouseLeftDown;

        /// <summary>
        /// Values written to the MFIN address when chkMFIN becomes checked or unchecked.
        /// </summary>
        decimal MFIN_ON = 1;
        decimal MFIN_OFF = 0;

        /// <summary>
        /// initForm has to follow InitializeComponent because it configures the designer-created
        /// parameter groups.
        /// </summary>
        public BaseCtrlOperation()
        {
            InitializeComponent();
            initForm();

            // Stopping on Disposed goes through the virtual OperationStop, so an override's stop
            // logic also runs when the control is torn down.
            this.Disposed += delegate(object sender, EventArgs args)
            {
                OperationStop();
            };
        }

        #region hAPIのメソッドなど

        /// <summary>
        /// Windows APIのキー押下状態取得DLLエントリ．
        /// bint 0x0000 の場合、直前の関数呼び出し以降このキーは押されていない
        /// 上位ビットが0の場合，キーは現在押されていない
        /// 上位ビットが１の場合，キーは現在押されている
        /// 下位ビットが１の場合，キーは、直前の関数呼び出し以降、押されている
        /// </summary>
        /// <param name="vKey"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern short GetAsyncKeyState(System.Windows.Forms.Keys vKey);

        #endregion

        #region プロテクトメソッド

        /// <summary>
        /// Exposed so subclasses' own key handlers can feed the same release logic as chkMFIN.
        /// </summary>
        protected bool IsSpaceKeyDown
        {
            get { return isSpaceKeyDown; }
            set { isSpaceKeyDown = value; }
        }

        protected bool IsMouseLeftDown
        {
            get { return isMouseLeftDown; }
            set { isMouseLeftDown = value; }
        }

        /// <summary>
        /// No-op when nothing is subscribed.
        /// </summary>
        protected void RaiseCloseTestOperationTab()
        {
            if (CloseTestOperationTab != null)
            {
                CloseTestOperationTab(this, new EventArgs());
            }
        }

        /// <summary>
        /// No-op when nothing is subscribed; otherwise wraps the flag in a new
        /// ExecStateChangedArgs.
        /// </summary>
        protected void RaiseExecStateChanged(bool exec)
        {
            if (ExecStateChanged != null)
            {
                ExecStateChangedArgs a = new ExecStateChangedArgs(exec);
                ExecStateChanged(this, a);
            }
        }

        /// <summary>
        /// エラー文を表示後にタブを閉じる
        /// </summary>
        /// <param name="res"></param>
        protected void SetErrAndTabClose(string res)
        {
            // Turns a response code into the error text from createErrMsg (for example "07" gives
            // the alarm wording) and closes the tab with it.
            closeTab(createErrMsg(res));
        }

        /// <summary>
        /// エラーなしとしてタブを閉じる
        /// </summary>
        public void ForceCloseTab()
        {
            // A null message makes closeTab() skip the error dialog.
            closeTab(null);
        }

        /// <summary>
        /// エラーとしてタブを閉じる
        /// </summary>
        public void ForceCloseTabHasMessage()
        {
            // Uses the same generic failure message as the manager and monitor error handlers.
            closeTab(MessageManager.GetMessage("MSG_04000_E001", new string[] { Resources.PointDataTestOperationName }));
        }

        /// <summary>
        /// Builds the editable group from the given codes: each code is looked up under tblCode,
        /// codes without a row are skipped, and a code repeated in dbCodes makes Dictionary.Add
        /// throw ArgumentException.
        /// </summary>
        public void CreateParamterSetting(string tblCode, string[] dbCodes)
        {
            var tblInfo = PointData.dsAmpInfo.TBL_500_SetupApplicationAddress;
            paramSettingInfos = new Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo>();
            foreach (string code in dbCodes)
            {
                var row = tblInfo.SelectRow(tblCode, code);
                if (row != null)
                {
                    paramSettingInfos.Add(code, new ApplicationAddressInfoManager.AppAddrInfo(row));
                }
            }
            // Assigned even when no row was found, so the group may end up with no items.
            grpParameterSetting.EditParams = paramSettingInfos.Values.ToArray();
        }

        /// <summary>
        /// Builds the read-only group in the same way as CreateParamterSetting, with the same skip
        /// and duplicate rules.
        /// </summary>
        public void CreateParamterMonitor(string tblCode, string[] dbCodes)
        {
            var tblInfo = PointData.dsAmpInfo.TBL_500_SetupApplicationAddress;
            paramMonitorInfos = new Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo>();
            foreach (string code in dbCodes)
            {
                var row = tblInfo.SelectRow(tblCode, code);
                if (row != null)
                {
                    paramMonitorInfos.Add(code, new ApplicationAddressInfoManager.AppAddrInfo(row));
                }
            }
            // With no matching rows the group and its panel are hidden; the Visible check in
            // monitorParameter_ReceiveValue then keeps values from being routed to it.
            if (paramMonitorInfos.Count == 0)
            {
                grpParameterMonitor.Visible = false;
                pnlParamMonGroup.Visible = false;
            }
            else
            {
                grpParameterMonitor.EditParams = paramMonitorInfos.Values.ToArray();
            }
        }

        /// <summary>
        /// 入力コードに応じてサーボoffを要求する
        /// </summary>
        /// <param name="res"></param>
        protected void TryContinueFromResCode(string res)
        {
            // Codes accepted by checkContinueCode (for example "04") lead to a servo-off request;
            // any other code, such as "07", closes the tab with its error text.
            if (checkContinueCode(res) == true)
            {
                //サーボOFF要求
                requestServoOff();
            }
            else
            {
                SetErrAndTabClose(res);
            }
        }

        /// <summary>
        /// True for the same five codes that checkContinueCode accepts.
        /// </summary>
        protected bool IsContinue(string res)
        {
            return checkContinueCode(res);
        }

        /// <summary>
        /// 具体コマンドのリクエスト送信
        /// </summary>
        /// <param name="req"></param>
        protected void Send(RequestProcess req)
        {
            // Hands the request to the shared communication manager and reads req.Result
            // afterwards, so the call is treated as completing the exchange before it returns.
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);

            // Abortされる異常とスレッド処理が衝突するのでログにやや余分の情報入力
            if (req.Result != CommunicationResult.Success)
            {
                // Builds one log entry: the result name in brackets, then the sent command as hex
                // and as spaced characters, then the error packet the same way.
                StringBuilder errMessage = new StringBuilder();
                errMessage.Append("[");
                errMessage.Append(req.Result.ToString());
                errMessage.Append("]");
                errMessage.AppendLine();
                if (req.LastSendCommand != null)
                {
                    StringBuilder cmdAscii = new StringBuilder();
                    // Each character is cast to byte, keeping its low 8 bits; for a command "AB"
                    // the line reads "41 42 (A B )".
                    foreach (var c in req.LastSendCommand.ToCharArray())
                    {
                        errMessage.Append(((byte)c).ToString("X2"));
                        errMessage.Append(" ");
                        cmdAscii.Append(c);
                        cmdAscii.Append(" ");
                    }
                    errMessage.Append("(");
                    errMessage.Append(cmdAscii.ToString());
                    errMessage.Append(")");
                    errMessage.AppendLine();
                }
                if (req.ErrorPacket != null)
                {
                    StringBuilder ascii = new StringBuilder();
                    // Unlike the command, the packet's characters are appended without separating
                    // spaces, so bytes 0x4F 0x4B log as "4F 4B (OK)".
                    foreach (var b in req.ErrorPacket)
                    {
                        errMessage.Append(b.ToString("X2"));
                        errMessage.Append(" ");
                        ascii.Append((char)b);
                    }
                    errMessage.Append("(");
                    errMessage.Append(ascii.ToString());
                    errMessage.Append(")");
                }
                LogManager.WriteComErrorLog(errMessage.ToString());
            }
        }

        #endregion

        #region サブクラスで実装する用の仮想メソッド

        /// <summary>
        /// Base start logic; overrides can wrap operationStart with their own setup.
        /// </summary>
        public virtual bool OperationStart()
        {
            return operationStart();
        }

        /// <summary>
        /// Returns false without stopping while IsOperation reports a running motion.
        /// </summary>
        public virtual bool OperationStop()
        {
            return operationStop();
        }

        /// <summary>
        /// The base version throws, so any caller depends on a subclass override.
        /// </summary>
        protected virtual bool IsRegisteredDataBase()
        {
            throw new Exception("");
        }

        /// <summary>
        /// Called on the UI thread once per ResponseData item in each OperationResponseReceived
        /// event.
        /// </summary>
        protected virtual void OnOperationResponse(PointDataOperationManager.ResponseData rspData)
        {
        }

        /// <summary>
        /// A true result makes operationStop refuse to stop and makes a servo-off selection send
        /// Stop before ServoOff.
        /// </summary>
        public virtual bool IsOperation()
        {
            return false;
        }

        #endregion

        /// <summary>
        /// Binds the control to an axis and prepares monitoring; HasHandshake and both
        /// CreateParamter* calls must already be done, and monitoring only begins later in
        /// operationStart.
        /// </summary>
        public virtual void CreateItems(AxisManager axis)
        {
            if (axis == null)
            {
                throw new Exception("軸情報");
            }
            this.Axis = axis;
            // Subscribed so a lost connection tears down the operation without waiting for a
            // failed request.
            Axis.ConnectStateChanged += new EventHandler(axis_ConnectStateChanged);

            // The handshake address lookups happen before the monitor is filled, so mstrInfo can
            // be added to it below.
            if (HasHandshake == true)
            {
                createMstrMonitorInfo();
                createMfinSettingInfo();
            }

            SetControlEvent();

            // パラメータ監視情報の作成
            monitorParameter.Clear();
            // Clear followed by re-adding every setting, monitor and MSTR address lets CreateItems
            // rebuild the monitored set from the current dictionaries.
            monitorParameter.AxisNo = this.Axis.AxisNumber;
            monitorParameter.Interval = AmpStatusMonitorInterval;
            foreach (var param in paramSettingInfos)
            {
                monitorParameter.Add(param.Value);
            }
            foreach (var param in paramMonitorInfos)
            {
                monitorParameter.Add(param.Value);
            }
            if (mstrInfo != null)
            {
                monitorParameter.Add(mstrInfo);
            }
            monitorParameter.Optimize = true;

            // Handlers are attached here but values only flow once operationStart calls
            // monitorParameter.Start.
            monitorParameter.ReceiveValue += monitorParameter_ReceiveValue;
            monitorParameter.Error += monitorParameter_Error;
        }

        /// <summary>
        /// コントロールのイベントの生成
        /// </summary>
        protected virtual void SetControlEvent()
        {
            // The MFIN handlers are attached only with handshake on, so HasHandshake must not
            // change between SetControlEvent and DeleteControlEvent.
            rbServoOnCase.CheckedChanged += new EventHandler(rbServoOnCase_CheckedChanged);
            rbServoOffCase.CheckedChanged += new EventHandler(rbServoOffCase_CheckedChanged);

            if (HasHandshake == true)
            {
                chkMFIN.MouseDown += new MouseEventHandler(chkMFIN_MouseDown);
                chkMFIN.MouseUp += new MouseEventHandler(chkMFIN_MouseUp);

                chkMFIN.KeyDown += new KeyEventHandler(chkMFIN_KeyDown);
                chkMFIN.KeyUp += new KeyEventHandler(chkMFIN_KeyUp);
                chkMFIN.CheckedChanged += new EventHandler(chkMFIN_CheckedChanged);
            }
        }

        /// <summary>
        /// コントロールのイベントの削除
        /// </summary>
        protected virtual void DeleteControlEvent()
        {
            // Removing a fresh delegate works because delegates compare equal when target and
            // method match.
            rbServoOnCase.CheckedChanged -= new EventHandler(rbServoOnCase_CheckedChanged);
            rbServoOffCase.CheckedChanged -= new EventHandler(rbServoOffCase_CheckedChanged);

            if (HasHandshake == true)
            {
                chkMFIN.MouseDown -= new MouseEventHandler(chkMFIN_MouseDown);
                chkMFIN.MouseUp -= new MouseEventHandler(chkMFIN_MouseUp);

                chkMFIN.KeyDown -= new KeyEventHandler(chkMFIN_KeyDown);
                chkMFIN.KeyUp -= new KeyEventHandler(chkMFIN_KeyUp);
                chkMFIN.CheckedChanged -= new EventHandler(chkMFIN_CheckedChanged);
            }
        }
      
        /// <summary>
        /// Hook for subclasses to enable or disable their controls after state changes; the base
        /// does nothing.
        /// </summary>
        protected virtual void UpdateEnabledOperationControls()
        {
        }

        #region [event] axis : 軸プロパティ

        /// <summary>
        /// Disconnection stops the monitor and timer and ends the manager, but does not raise
        /// CloseTestOperationTab.
        /// </summary>
        private void axis_ConnectStateChanged(object sender, EventArgs e)
        {
            if (Axis.IsConnected == false)
            {
                terminationProcessing();
            }
        }

        #endregion

        #region [event] rbServoOnCase : サーボON

        /// <summary>
        /// CheckedChanged fires on both radio buttons of a switch, so only the newly checked one
        /// acts.
        /// </summary>
        private void rbServoOnCase_CheckedChanged(object sender, EventArgs e)
        {
            if (rbServoOnCase.Checked == true)
            {
                requestServoOn();
                UpdateEnabledOperationControls();
            }
        }

        #endregion

        #region [event] rbServoOffCase : サーボOFF

        /// <summary>
        /// With a motion running, a Stop is sent first and ServoOff only follows its "00" response;
        /// otherwise ServoOff is sent directly.
        /// </summary>
        private void rbServoOffCase_CheckedChanged(object sender, EventArgs e)
        {
            if (rbServoOffCase.Checked == true)
            {
                if (IsOperation() == true)
                {
                    requestStopAndServoOff();
                }
                else
                {
                    requestServoOff();
                }
                UpdateEnabledOperationControls();
            }
        }
        #endregion

        #region [event] mngOperator_OperationResponseReceived : オペレーションクラス処理終了イベント

        /// <summary>
        /// Called by the manager, possibly from another thread; Invoke blocks that thread until
        /// every response has been handled on the UI thread.
        /// </summary>
        private void mngOperator_OperationResponseReceived(object sender, PointDataOperationManager.ResponseOperationEventArgs e)
        {
            //デッドロック防止のためUIスレッドで実行する
            Invoke((MethodInvoker)delegate()
            {
                foreach (PointDataOperationManager.ResponseData rspData in e.ResponseData)
                {
                    OnOperationResponse(rspData);
                }
            });
        }

        #endregion

        #region [event] mngOperator_Error : オペレーションクラスエラーイベント

        /// <summary>
        /// Any manager error closes the tab with the generic failure message.
        /// </summary>
        private void mngOperator_Error(object sender, PointDataOperationManager.TestOperationErrorEventArgs e)
        {
            closeTab(MessageManager.GetMessage("MSG_04000_E001", new string[] { Resources.PointDataTestOperationName }));
        }

        #endregion

        #region [event] grpParameterSetting : パラメータ編集

        /// <summary>
        /// Monitoring is paused while values are written so polled values do not overwrite the
        /// controls mid-write; the finally restarts it on every exit path.
        /// </summary>
        private void grpParameterSetting_EditOperateMethodEnd(object sender, ParameterEditGroup.EditOperateMethodEndArgs e)
        {
            monitorParameter.Stop();
            try
            {
                UpdateEnabledOperationControls();
                // Only a confirmed edit writes; other operations just refresh the enabled state.
                if (e.Operate == ParameterEditGroup.Operation.Dicide)
                {
                    var addrsInfos = grpParameterSetting.EditParams;
                    foreach (var info in addrsInfos)
                    {
                        var editCtrl = grpParameterSetting[info];
                        var newVal = PointDataUtil.GetEditControlValue(editCtrl);
                        // An empty control ends the loop early, so addresses after it are not
                        // written while those before it stay written.
                        if (newVal.HasValue == false)
                        {
                            return;
                        }
                        // A failed write throws IOException after earlier addresses have been
                        // written; the finally still restarts the monitor.
                        bool ret = AxisUtils.WriteParameterValue(Axis.AxisNumber, info, newVal.Value);
                        if (!ret)
                        {
                            throw new IOException("Parameter write error.");
                        }
                    }
                }
            }
            finally
            {
                monitorParameter.Start();
            }
        }

        #endregion

        #region [event] monitorParameter : パラメータ監視

        /// <summary>
        /// Dispatches each received address to the setting group, the monitor group or the MSTR
        /// lamp, in that order of precedence.
        /// </summary>
        private void monitorParameter_ReceiveValue(object sender, AppAddrInfoParamMonitor.ReceiveValueEventArgs e)
        {
            //先にUIスレッドに渡したいだけなので、待たない
            asyncUIMethodInvoke(delegate()
            {
                foreach (var res in e.ReceiveData)
                {
                    if (grpParameterSetting.EditParams.Contains(res.Key))
                    {
                        // While the user is editing, incoming values are skipped so they do not
                        // replace what is being typed.
                        if (grpParameterSetting.EditState) continue;
                            IParameterEditControl editCtrl = grpParameterSetting[res.Key];
                            PointDataUtil.SetEditControlValue(editCtrl, res.Value.Value);
                    }
                    else if (grpParameterMonitor.Visible && grpParameterMonitor.EditParams.Contains(res.Key))
                    {
                        IParameterEditControl editCtrl = grpParameterMonitor[res.Key];
                        PointDataUtil.SetEditControlValue(editCtrl, res.Value.Value);
                    }
                    else if (HasHandshake == true && mstrInfo == res.Key)
                    {
                        // Convert.ToBoolean turns the received MSTR value into the lamp state:
                        // true shows the active icon, false the inactive one.
                        bool mstrState = Convert.ToBoolean(res.Value.Value);
                        if (mstrState == true)
                        {
                            stateLampMSTR.Image = Resources.Icon_StatusActive;
                        }
                        else
                        {
                            stateLampMSTR.Image = Resources.Icon_StatusInactive;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Any monitor error closes the tab with the generic failure message.
        /// </summary>
        private void monitorParameter_Error(object sender, ParameterMonitor.ErrorEventArgs e)
        {
            closeTab(MessageManager.GetMessage("MSG_04000_E001", new string[] { Resources.PointDataTestOperationName }));
        }

        #endregion

        #region [event] chkMFIN : MFイン

        #region MFIN・LSの操作

        /// <summary>
        /// Pressing checks the box at once, which writes MFIN_ON through CheckedChanged; it stays
        /// checked until both hold flags are clear.
        /// </summary>
        private void chkMFIN_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ((CheckBox)sender).Checked = true;
                IsMouseLeftDown = true;
            }
        }

        /// <summary>
        /// Release only clears the mouse flag; TryReleasePressing unchecks the box only if Space is
        /// not also held.
        /// </summary>
        private void chkMFIN_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsMouseLeftDown = false;
                TryReleasePressing();
            }
        }

        /// <summary>
        /// KeyData must equal Space exactly, so Space with a modifier does not press; KeyUp
        /// compares KeyCode, so any Space release clears the flag.
        /// </summary>
        private void chkMFIN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                ((CheckBox)sender).Checked = true;
                IsSpaceKeyDown = true;
            }
        }

        private void chkMFIN_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                IsSpaceKeyDown = false;
                TryReleasePressing();
            }
        }

        #endregion

        /// <summary>
        /// Checking turns AutoCheck off so the click that ends the press cannot toggle the box
        /// back; only TryReleasePressing unchecks it, which restores AutoCheck. Example: press
        /// gives Checked true, AutoCheck false, write 1; releasing both inputs gives Checked false,
        /// AutoCheck true, write 0.
        /// </summary>
        private void chkMFIN_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            decimal bitVal = MFIN_OFF;
            if (chk.Checked)
            {
                chk.AutoCheck = false;
                bitVal = MFIN_ON;
            }
            else
            {
                chk.AutoCheck = true;
                bitVal = MFIN_OFF;
            }
            if (mfinInfo != null)
            {
                // A failed write throws IOException out of the event handler.
                bool ret = AxisUtils.WriteParameterValue(Axis.AxisNumber, mfinInfo, bitVal);
                if (!ret)
                {
                    throw new IOException("Parameter write error.");
                }
            }
        }

        #endregion

        protected void SetEnabledServoOffOnCase(bool enable)
        {
            rbServoOnCase.Enabled = enable;
            rbServoOffCase.Enabled = enable;
        }

        /// <summary>
        /// Handlers are detached around the change so reflecting a servo state reported by the
        /// manager does not send another servo command.
        /// </summary>
        protected void UpdateServoOnOffChecked(bool isServoOn)
        {
            rbServoOnCase.CheckedChanged -= new EventHandler(rbServoOnCase_CheckedChanged);
            rbServoOffCase.CheckedChanged -= new EventHandler(rbServoOffCase_CheckedChanged);

            if (isServoOn)
            {
                rbServoOnCase.Checked = true;
            }
            else
            {
                rbServoOffCase.Checked = true;
            }

            rbServoOnCase.CheckedChanged += new EventHandler(rbServoOnCase_CheckedChanged);
            rbServoOffCase.CheckedChanged += new EventHandler(rbServoOffCase_CheckedChanged);
        }

        /// <summary>
        /// Thin setters for subclasses to gate the MFIN checkbox and the editable group.
        /// </summary>
        protected void SetEnabledChkMFIN(bool enable)
        {
            chkMFIN.Enabled = enable;
        }

        protected void SetReadOnlyGrpParameterSetting(bool readOnly)
        {
            grpParameterSetting.ReadOnly = readOnly;
        }

        /// <summary>
        /// True while the editable group has an uncommitted edit.
        /// </summary>
        protected bool GetEditGrpParameterSetting()
        {
            return grpParameterSetting.EditState;
        }

        #region [method] initForm : コンポーネントの初期化
        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void initForm()
        {
            // Initializing marks "not started", which operationStop uses to skip termination.
            currentState = RunningState.Initializing;
            pauseState = RunningState.Initializing;
            isSpaceKeyDown = false;
            isMouseLeftDown = false;

            closeMessage = string.Empty;

            // The group init subscribes edit events, so it must run only once per instance, as it
            // does from the constructor.
            initParameterSettingGroup();
            initParameterMonitorGroup();
        }
        #endregion

        #region [method] operationStart : オペレーション開始
        /// <summary>
        /// オペレーション開始
        /// </summary>
        /// <returns></returns>
        protected bool operationStart()
        {
            // A fresh manager is created and readied before anything else starts; if Ready fails,
            // neither the monitor nor the timer is started.
            createOperation();
            if (readyTestOperation() == false)
            {
                return false;
            }

            // Initial state follows the amplifier's reported servo state.
            this.currentState = (OperatorMng.ServoState)
                ? RunningState.ServoOn
                : RunningState.ServoOff;

            UpdateEnabledOperationControls();

            // Monitor and polling timer start only after the manager is ready, and
            // terminationProcessing stops them again.
            monitorParameter.Start();
            createPollingTimer();

            return true;
        }
        #endregion

        #region [method] operationStop : オペレーションストップ
        /// <summary>
        /// オペレーションストップ
        /// </summary>
        /// <returns></returns>
        protected bool operationStop()
        {
            // A null Axis means CreateItems never ran, so there is nothing to stop and the stop
            // counts as done.
            if (Axis == null)
            {
                return true;
            }

            // Refuses to stop while a motion runs; callers see false.
            if (IsOperation() == true)
            {
                return false;
            }

            // Initializing means never started or already terminated, so termination is skipped.
            if (currentState != RunningState.Initializing)
            {
                if (grpParameterSetting.EditState == true)
                {
                    // Cancels a pending edit before termination so it is not left open on a
                    // stopped axis.
                    grpParameterSetting.Edit(ParameterEditGroup.Operation.Cancel);
                }
                terminationProcessing();

            }
            return true;
        }
        #endregion

        #region [method] createOperation : オペレーションクラスの生成
        /// <summary>
        /// オペレーションクラスの生成
        /// </summary>
        private void createOperation()
        {
            // Response and error events are wired here; both may fire on other threads and are
            // marshalled to the UI by their handlers.
            OperatorMng =
                new PointDataOperationManager(CalvaVik.SetupSystem.SS00000.SystemConstant.ApplicationCulture);
            OperatorMng.OperationResponseReceived += new EventHandler<PointDataOperationManager.ResponseOperationEventArgs>(mngOperator_OperationResponseReceived);
            OperatorMng.Error += new EventHandler<PointDataOperationManager.TestOperationErrorEventArgs>(mngOperator_Error);
        }
        #endregion

        #region [method] readyTestOperation : テストオペレーションを開始する準備
        /// <summary>
        /// テストオペレーションを開始する準備
        /// </summary>
        /// <returns></returns>
        private bool readyTestOperation()
        {
            try
            {
                // A continue code accepted by checkContinueCode lets the start proceed; any other
                // code shows its error text.
                string res = OperatorMng.Ready(Axis.AxisNumber, OpeType, false);
                if (checkContinueCode(res) == true)
                {
                    return true;
                }
                else
                {
                    string msg = createErrMsg(res);
                    MessageManager.Show(this, msg, this.Text, MessageManager.MessageType.Error);
                    return false;
                }
            }
            catch
            {
                // An exception from Ready also refuses the start, without a message.
                return false;
            }
        }
        #endregion

        #region [method] requestServoOn : サーボONコマンドを発行
        /// <summary>
        /// サーボON要求
        /// </summary>
        private void requestServoOn()
        {
            // State becomes ServoOnWaiting right after the request; the response handler in a
            // subclass moves it on.
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.ServoOn);
            currentState = RunningState.ServoOnWaiting;
        }
        #endregion

        #region [method] requestServoOff : サーボOFFコマンドを発行
        /// <summary>
        /// サーボOFFコマンドを発行
        /// </summary>
        private void requestServoOff()
        {
            // Mirror of requestServoOn with ServoOffWaiting.
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.ServoOff);
            currentState = RunningState.ServoOffWaiting;
        }
        #endregion

        #region [method] requestStopAndServoOff : ストップ後にサーボOFFコマンドを発行
        /// <summary>
        /// ストップ後にサーボOFFコマンドを発行
        /// </summary>
        private void requestStopAndServoOff()
        {
            // Sends Stop with a response callback whose return value says whether to keep waiting:
            // "00" sends ServoOff and returns false, any other code returns true to keep waiting.
            OperatorMng.RequestOperation
                (PointDataOperationManager.Operation.Stop, 500, 
                    delegate(string rspCode)
                    {
                        bool rspWaiting;
                        if (rspCode == "00")
                        {
                            OperatorMng.RequestOperation(PointDataOperationManager.Operation.ServoOff);
                            rspWaiting = false;
                        }
                        else
                        {
                            rspWaiting = true;
                        }
                        return rspWaiting;
                    });
            // StopWaiting is set once the Stop request has been handed to the manager.
            currentState = RunningState.StopWaiting;
        }
        #endregion

        #region [method] terminationProcessing : テストオペレーションを終了
        /// <summary>
        /// テストオペレーションを終了
        /// </summary>
        private void terminationProcessing()
        {
            // The monitor and the polling timer are stopped before the manager is ended, so no new
            // polls or ticks start during shutdown.
            monitorParameter.Stop();
            deletedPollingTimer();
            terminationOperation();
        }
        #endregion

        #region [method] terminationOperation : テストオペレーションの終了処理
        /// <summary>
        /// テストオペレーションの終了処理
        /// </summary>
        private void terminationOperation()
        {
            // Reset first, so operationStop treats the tab as stopped even if what follows fails.
            currentState = RunningState.Initializing;

            if (Axis == null) return;

            try
            {
                // End is sent only to a connected axis; Dispose runs either way, so the manager is
                // released after a disconnect too.
                if (Axis.IsConnected && OperatorMng != null)
                {
                    OperatorMng.End();
                }
                if (OperatorMng != null)
                {
                    OperatorMng.Dispose();
                    OperatorMng = null;
                }
            }
            catch
            {
                // The failure dialog is suppressed while closing or after disconnection.
                if (false == IsDisposed && Axis.IsConnected)
                {
                    // 閉鎖中ならメッセージ省略
                    var msg = MessageManager.GetMessage(
                        "MSG_04000_E001", new string[] { Resources.PointDataTestOperationName });
                    MessageManager.Show(this, msg, Text, MessageManager.MessageType.Error);
                }
            }
        }
        #endregion

        #region [method] createErrMsg : エラーメッセージの作成
        /// <summary>
        /// エラーメッセージの作成
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        private string createErrMsg(string res)
        {
            // Maps a response code to text: Msg_ErrorCode followed by Msg_ErrorCodeOption filled
            // with the code and its description. For example "08" uses CantServoOn, and an
            // unlisted code such as "0A" uses Other.
            string strRes = string.Empty;
            string detailStr = string.Empty;
            switch (res)
            {
                case "01": // Not ready.
                    detailStr = string.Format(Resources.Msg_ErrorCodeOption, res, Resources.Msg_ErrorCode_NotReady);
                    break;

                case "02": // 未サポートです（Not Support.）
                    detailStr = string.Format(Resources.Msg_ErrorCodeOption, res, Resources.Msg_ErrorCode_NotSupported);
                    break;

                case "03": // 未実行（Not Executed.）
                    detailStr = string.Format(Resources.Msg_ErrorCodeOption, res, Resources.Msg_ErrorCode_NotExecuted);
                    break;

                case "06": // 失敗完了（Failed Complete.）
                    detailStr = string.Format(Resources.Msg_ErrorCodeOption, res, Resources.Msg_ErrorCode_FailedComplete);
                    break;

                case "07": // Alarm
                    detailStr = string.Format(Resources.Msg_ErrorCodeOption, res, Resources.Msg_ErrorCode_Alarm);
                    break;

                case "08": // Can't servo on.
                    detailStr = string.Format(Resources.Msg_ErrorCodeOption, res, Resources.Msg_ErrorCode_CantServoOn);
                    break;

                case "10": // 未サポートです（Motor Not Support.）
                    detailStr = string.Format(Resources.Msg_ErrorCodeOption, res, Resources.Msg_ErrorCode_MotorNotSupported);
                    break;

                default:
                    detailStr = string.Format(Resources.Msg_ErrorCodeOption, res, Resources.Msg_ErrorCode_Other);
                    break;
            }
            return Resources.Msg_ErrorCode + detailStr;
        }
        #endregion

        #region [method] checkContinueCode : 再試行する応答コードの確認
        /// <summary>
        /// 再試行する応答コードの確認
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        private bool checkContinueCode(string res)
        {
            // Exactly these five codes count as continuable; anything else, including null,
            // returns false.
            switch (res)
            {
                case "00":
                case "04":
                case "05":
                case "09":
                case "0C":
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region [method] sendServiceHistoryClear_Execute : 原点設定用に位置保存完了フラグと原点設定完了フラグをクリアするコマンドを送信する
        /// <summary>
        /// 原点設定用に位置保存完了フラグと原点設定完了フラグをクリアするコマンドを送信します。
        /// </summary>
        private void sendServiceHistoryClear_Execute()
        {
            // Sends the Execute request once; a failed exchange or a status other than Execute
            // throws SetupApplicationException with the text shown in the progress dialog.
            string sendCommand = OriginSettingService.MakeSendCommand(OriginSettingService.RequestCode.Execute);
            RequestProcess process = new RequestProcess(Axis.AxisNumber);
            process.SendService.Add(sendCommand);
            AxisUtils.LoggedCommandRequest(process);
            if (process.Result != CommunicationResult.Success)
            {
                throw new SetupApplicationException(Resources.Msg_OriginSettingState_Failed);
            }
            OriginSettingService.StatusCode st = OriginSettingService.ParseStatus(process.RecvService[0]);
            if (st != OriginSettingService.StatusCode.Execute)
            {
                // The status is shown as two hex digits, so status 6 appears as "06".
                string code = ((int)st).ToString("X2");
                string msg = Resources.Msg_OriginSettingState_Failed + "\n" + string.Format(Resources.Msg_OriginSettingFailed_Detail_RcvCode,code);
                throw new SetupApplicationException(msg);
            }
        }
        #endregion

        /// <summary>
        /// Polls the status until Normal; a helper thread that only sleeps for the configured
        /// timeout acts as the deadline, its ending meaning the time is up.
        /// </summary>
        private void waitCompleteOriginSetting(int pollTime)
        {
            int timeoutOriginSetting = ApplicationSettingsManager.Instance.OriginSettingTimeout;
            Thread timer = new Thread(
                ()=>{
                    Thread.Sleep(timeoutOriginSetting);
                }
                );
            timer.Start();
            try
            {
                string sendCommand = OriginSettingService.MakeSendCommand(OriginSettingService.RequestCode.Status);
                RequestProcess process = new RequestProcess(Axis.AxisNumber);
                process.SendService.Add(sendCommand);
                // The same request object is resent on each pass. With a 10000 ms timeout and a
                // 600 ms pollTime, about 17 polls fit before the deadline, ignoring request time.
                while (true)
                {
                    if (timer.IsAlive == false)
                    {
                        string msg = Resources.Msg_OriginSettingState_Failed + "\n" + Resources.Msg_OriginSettingFailed_Detail_Timeout;
                        throw new SetupApplicationException(msg);
                    }
                    AxisUtils.LoggedCommandRequest(process);
                    if (process.Result != CommunicationResult.Success)
                    {
                        throw new SetupApplicationException(Resources.Msg_OriginSettingState_Failed);
                    }
                    OriginSettingService.StatusCode st = OriginSettingService.ParseStatus(process.RecvService[0]);
                    // Execute means still running, so the loop sleeps and polls again; Normal ends
                    // the wait, and any other status throws with its hex code.
                    if (st != OriginSettingService.StatusCode.Execute)
                    {
                        if (st == OriginSettingService.StatusCode.Normal)
                        {
                            break;
                        }
                        else
                        {
                            string code = ((int)st).ToString("X2");
                            string msg = Resources.Msg_OriginSettingState_Failed + "\n" + string.Format(Resources.Msg_OriginSettingFailed_Detail_RcvCode, code);
                            throw new SetupApplicationException(msg);
                        }
                    }
                    Thread.Sleep(pollTime);
                }
            }
            finally
            {
                // On early exit the helper thread is aborted so it does not keep sleeping after
                // the wait has finished.
                if (timer != null && timer.IsAlive)
                {
                    timer.Abort();
                    timer = null;
                }
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread; exceptions propagate to RunWorkerCompleted as the
        /// error.
        /// </summary>
        private void execOriginSettingWork(IProgressAdapter<OriginSettingProgressInfo> progAdapter)
        {
            progAdapter.ReportProgress(new OriginSettingProgressInfo()
            {
                StateText = Resources.Msg_OriginSettingState_Exec
            });

            sendServiceHistoryClear_Execute();

            // Milliseconds between status polls, since waitCompleteOriginSetting passes it to
            // Thread.Sleep.
            int pollTime = 600;
            waitCompleteOriginSetting(pollTime);
        }

        /// <summary>
        /// Null gives null; a SetupApplicationException keeps its own message; any other exception
        /// uses the supplied common message, and if that callback throws, the MSG_E000 text.
        /// </summary>
        private string getExceptionMessage(Exception ex, Func<string> getCommonMsg)
        {
            if (ex == null) return null;
            SetupApplicationException saEx = ex as SetupApplicationException;
            if (saEx != null) return saEx.Message;

            try
            {
                return getCommonMsg();
            }
            catch
            {
                return MessageManager.GetMessage("MSG_E000", new string[0]);
            }
        }

        /// <summary>
        /// Asks for confirmation, then runs the origin-setting work behind a modal progress dialog
        /// that can only be closed after the work finishes.
        /// </summary>
        protected void execOriginSetting()
        {
            var title = this.Text;
            var msg = Resources.Msg_ConfirmOriginSetting;
            var rst = MessageBox.Show(this, msg, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (rst != DialogResult.OK) return;

            // Both the dialog and the worker are disposed once ShowDialog returns.
            using (var progressForm = new FrmProgress())
            using (var bgWorker = new BackgroundWorker())
            {
                // 原点設定処理途中の失敗メッセージを保存します
                string errMessage = null;

                progressForm.Text = title;
                progressForm.ProgressImageVisible = false;
                progressForm.ProgressBarStyle = ProgressBarStyle.Marquee;
                progressForm.QuickDisplayTrick = true;
                progressForm.Load += delegate(object s, EventArgs a)
                {
                    // The worker starts only when the dialog loads, so progress updates have a
                    // visible form.
                    bgWorker.RunWorkerAsync();
                };
                progressForm.CancelRequired += delegate { progressForm.Close(); };
                // While the worker is busy, closing is cancelled and CancelAsync is requested, so
                // the dialog stays open until completion.
                progressForm.FormClosing += delegate(object s, FormClosingEventArgs a)
                {
                    if (bgWorker.IsBusy)
                    {
                        bgWorker.CancelAsync();
                        a.Cancel = true;
                    }
                };
                progressForm.CancelText = Resources.Text_FrmProgessButton;
                // Disabled until RunWorkerCompleted re-enables it, which is when CancelRequired
                // may close the form.
                progressForm.CancelEnabled = false;

                var progressAdapter = new BgWorkerProgressAdapter<OriginSettingProgressInfo>(bgWorker);
                // Each progress report copies its StateText into the dialog.
                progressAdapter.ProgressChanged += (s, a) =>
                {
                    progressForm.ProgressText = a.State.StateText;
                };

                bgWorker.WorkerSupportsCancellation = true;
                bgWorker.WorkerReportsProgress = true;
                bgWorker.DoWork += (s, a) =>
                {
                    // バックグラウンドスレッドのカルチャ設定
                    CommonUtil.SetCulture(Thread.CurrentThread);
                    execOriginSettingWork(progressAdapter);
                };
                // Shows the outcome in the dialog, logs any error, and switches the marquee to a
                // full bar.
                bgWorker.RunWorkerCompleted += (s, a) =>
                {
                    var err = a.Error;
                    if (err != null)
                    {
                        LogManager.WriteErrorLog(err);

                        errMessage = getExceptionMessage(
                            err, () => Resources.Msg_OriginSettingState_Failed);

                        progressForm.ProgressText = errMessage;
                    }
                    else
                    {
                        progressForm.ProgressText = Resources.Msg_OriginSettingState_Success;
                    }
                    progressForm.ProgressBarStyle = ProgressBarStyle.Blocks;
                    progressForm.ProgressPercent = 100;
                    progressForm.CancelEnabled = true;
                };

                progressForm.ShowDialog(this);

            }
        }

        /// <summary>
        /// A new Windows Forms timer per start; its Tick runs on the UI thread, so pollKeyState can
        /// touch controls directly.
        /// </summary>
        private void createPollingTimer()
        {
            pollingTimer = new Timer();
            pollingTimer.Tick += (s, a) =>
            {
                pollKeyState();
            };
            pollingTimer.Interval = DefaultPollingInterval;
            pollingTimer.Enabled = true;
        }

        /// <summary>
        /// Dispose stops the timer; nulling it lets the next operationStart create a fresh one.
        /// </summary>
        private void deletedPollingTimer()
        {
            if(pollingTimer != null)
            {
                pollingTimer.Dispose();
                pollingTimer = null;
            }
        }

        /// <summary>
        /// ポーリングでキー状態を取得する。
        /// 別インスタンスの終了ダイアログ等でKeyUp処理で検知できない
        /// 場合があるので念のためにポーリング処理する。
        /// </summary>
        private void pollKeyState()
        {
            // 閉鎖中・閉鎖済みなら何もしない。
            if (!this.IsHandleCreated)
            {
                // ハンドル未生成（初期化中）
                return;
            }
            // After disposal the timer is stopped so ticks do not keep arriving.
            if (this.IsDisposed)
            {
                // 閉鎖済み
                if (null != pollingTimer)
                    pollingTimer.Stop();
                return;
            }

            // The high bit (0x8000) of GetAsyncKeyState means the key is down now. For 0x8001 the
            // button is held and the flag is left alone; for 0x0001 it is up and the flag is
            // cleared.
            var mouseLeftDown = GetAsyncKeyState(Keys.LButton);
            if (((mouseLeftDown & 0x8000) != 0) == false)
            {
                isMouseLeftDown = false;
            }
            var keySpaceDown = GetAsyncKeyState(Keys.Space);
            if (((keySpaceDown & 0x8000) != 0) == false)
            {
                isSpaceKeyDown = false;
            }
            // Polling only clears flags, never sets them, so a missed mouse-up or key-up still
            // releases held checkboxes within one tick.
            TryReleasePressing();
        }

        /// <summary>
        /// Acts only when neither input is held; unchecking chkMFIN runs its CheckedChanged, which
        /// writes MFIN_OFF.
        /// </summary>
        protected virtual void TryReleasePressing()
        {
            if (isMouseLeftDown == false && isSpaceKeyDown == false)
            {
                foreach (CheckBox chk in TargetCheckBox)
                {
                    chk.Checked = false;
                }

                if (HasHandshake == true)
                {
                    chkMFIN.Checked = false;
                }
            }
        }

        #region [method] initParameterSettingGroup : P制御時間パラメータ設定コントロールの初期化

        /// <summary>
        /// Editable group with operate buttons; every item hides its range and info, and table
        /// items are bound to context table rows chosen by the item's MasterCode.
        /// </summary>
        private void initParameterSettingGroup()
        {
            grpParameterSetting.GroupTitle = Resources.Title_ParameterSettingGroup;
            grpParameterSetting.ShowOperate = true;
            grpParameterSetting.LinkEnabled = false;
            grpParameterSetting.ReadOnly = false;
            grpParameterSetting.EditOperateMethodEnd += grpParameterSetting_EditOperateMethodEnd;
            grpParameterSetting.InitEditItem += delegate(object s, ParameterEditGroup.InitEditItemEventArgs a)
            {
                a.EditItem.RangeVisible = false;
                NumberParameterEdit numEdit = a.EditItem as NumberParameterEdit;
                if (numEdit != null)
                {
                    numEdit.InfoVisible = false;
                    numEdit.InfoEnabled = false;
                }
                TableParameterEdit tableEdit = a.EditItem as TableParameterEdit;
                if (tableEdit != null)
                {
                    tableEdit.InfoVisible = false;
                    tableEdit.InfoEnabled = false;
                    // short.Parse throws FormatException if MasterCode is not numeric.
                    short dbCode = short.Parse(a.AddresInfo.Row.MasterCode);
                    DSTableItemManager.ContextTableItemsDataTable itemTbl = 
                        PointData.tblItemMngr.GetContextTableItems(dbCode);
                    tableEdit.ValueSourceDisplayMember = itemTbl.NameColumn.ColumnName;
                    tableEdit.ValueSourceValueMember = itemTbl.ValueColumn.ColumnName;
                    tableEdit.ValueSource = itemTbl;
                    // The unit column is hidden, so its width is given to the value column.
                    tableEdit.ValueWidth += tableEdit.UnitWidth;
                    tableEdit.UnitVisible = false;
                }
            };
        }

        #endregion

        #region [method] initParameterMonitorGroup : P制御時間パラメータ監視コントロールの初期化

        /// <summary>
        /// Read-only display group without operate buttons; items are configured the same way as in
        /// the setting group.
        /// </summary>
        private void initParameterMonitorGroup()
        {
            grpParameterMonitor.GroupTitle = Resources.Title_ParameterMonitorGroup;
            grpParameterMonitor.ShowOperate = false;
            grpParameterMonitor.LinkEnabled = false;
            grpParameterMonitor.ReadOnly = true;
            grpParameterMonitor.InitEditItem += delegate(object s, ParameterEditGroup.InitEditItemEventArgs a)
            {
                a.EditItem.RangeVisible = false;
                NumberParameterEdit numEdit = a.EditItem as NumberParameterEdit;
                if (numEdit != null)
                {
                    numEdit.InfoVisible = false;
                    numEdit.InfoEnabled = false;
                }
                TableParameterEdit tableEdit = a.EditItem as TableParameterEdit;
                if (tableEdit != null)
                {
                    tableEdit.InfoVisible = false;
                    tableEdit.InfoEnabled = false;
                    short dbCode = short.Parse(a.AddresInfo.Row.MasterCode);
                    DSTableItemManager.ContextTableItemsDataTable itemTbl = 
                        PointData.tblItemMngr.GetContextTableItems(dbCode);
                    tableEdit.ValueSourceDisplayMember = itemTbl.NameColumn.ColumnName;
                    tableEdit.ValueSourceValueMember = itemTbl.ValueColumn.ColumnName;
                    tableEdit.ValueSource = itemTbl;
                    tableEdit.ValueWidth += tableEdit.UnitWidth;
                    tableEdit.UnitVisible = false;
                }
            };
        }

        #endregion

        /// <summary>
        /// Mstrモニターアドレス情報の生成
        /// </summary>
        /// <returns></returns>
        private void createMstrMonitorInfo()
        {
            // Looks up code "100" under the common division; without a row mstrInfo stays null and
            // MSTR is not monitored.
            var tblInfo = PointData.dsAmpInfo.TBL_500_SetupApplicationAddress;
            var mstrRow = tblInfo.SelectRow(DBAppDivPointDataCommon, "100");
            if (mstrRow != null)
            {
                mstrInfo = new ApplicationAddressInfoManager.AppAddrInfo(mstrRow);
            }
        }

        /// <summary>
        /// MFIN設定アドレス情報の生成
        /// </summary>
        /// <returns></returns>
        private void createMfinSettingInfo()
        {
            // Looks up code "101" under the common division; without a row mfinInfo stays null and
            // MFIN writes are skipped.
            var tblInfo = PointData.dsAmpInfo.TBL_500_SetupApplicationAddress;
            var mfinRow = tblInfo.SelectRow(DBAppDivPointDataCommon, "101");
            if (mfinRow != null)
            {
                mfinInfo = new ApplicationAddressInfoManager.AppAddrInfo(mfinRow);
            }
        }

        /// <summary>
        /// Must be set before CreateItems, which reads it together with SetControlEvent and the
        /// release logic; the setter also shows or hides the handshake group.
        /// </summary>
        protected bool HasHandshake
        {
            get
            {
                return hasHandshake;
            }

            set
            {
                hasHandshake = value;
                dHandshakeGroup.Visible = hasHandshake;
            }
        }

        /// <summary>
        /// Queues the action on the UI thread without waiting; an exception from BeginInvoke, such
        /// as when the control has no handle, is only written to the debug log.
        /// </summary>
        protected void asyncUIMethodInvoke(MethodInvoker action)
        {
            try
            {
                BeginInvoke((MethodInvoker) (() => action()));
            }
            catch (Exception ex)
            {
                LogManager.WriteDebugLog(ex);
            }
        }

        #region closeTab

        /// <summary>
        /// タブを閉じる
        /// </summary>
        /// <param name="errMessage">閉じた時に表示するメッセージ。不要ならnull。</param>
        private void closeTab(string errMessage)
        {
            // The lock keeps simultaneous close requests from the monitor, manager and UI threads
            // from interleaving; a disposed control ignores the request.
            lock (abortSync)
            {
                if (IsDisposed)
                {
                    // 閉鎖中
                }
                else
                {
                    // A later request before the queued close runs replaces the message, so only
                    // the last one is shown.
                    closeMessage = errMessage;
                    if (InvokeRequired)
                    {
                        asyncUIMethodInvoke(delegate()
                        {
                            closeTab();
                        });
                    }
                    else
                    {
                        closeTab();
                    }
                }
            }
        }

        /// <summary>
        /// Releases held inputs first so MFIN is written OFF while the manager still exists, then
        /// terminates, shows any staged message, and finally raises CloseTestOperationTab.
        /// </summary>
        private void closeTab()
        {
            IsSpaceKeyDown = false;
            IsMouseLeftDown = false;
            TryReleasePressing();

            terminationProcessing();

            if (!string.IsNullOrEmpty(closeMessage))
            {
                MessageManager.Show(this, closeMessage, Text, MessageManager.MessageType.Error);
                closeMessage = string.Empty;
            }
            RaiseCloseTestOperationTab();
        }

        #endregion
    }
}
