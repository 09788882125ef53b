/*
 * Runs the point-move panel for one amplifier axis: the user can start, pause, restart, override
 * and stop a point move, and the panel shows the newest record of the device's status history. A
 * button or check box calls a request method that sends an operation through OperatorMng. Each
 * reply comes back through OnOperationResponse, which dispatches on the operation, updates
 * CurrentState or PauseState, and then has UpdateEnabledOperationControls recompute which controls
 * are enabled. CreateItems must run before OperationStart: it checks the address table and builds
 * the setting group, the monitor group, the history key map and the read commands. OperationStart
 * then launches a thread that polls the history registers, computes the address of the newest
 * record, reads and splits it, and hands the display update to the UI thread. That thread and the
 * UI share the History fields and HistoryData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS10000.Communication;
using PRG000 = CalvaVik.SetupSystem.SS10000.Properties.Resources;

namespace CalvaVik.SetupSystem.SS10000.UIParts
{
    /// <summary>
    /// Members that are not declared here, such as CurrentState, PauseState, OperatorMng, Axis,
    /// PointData, the DBAppDiv keys, IsContinue and the CreateParamter builders, come from
    /// BaseCtrlOperation.
    /// </summary>
    public class CtrlPointMove : BaseCtrlOperation
    {
        #region Fields of Operation

        /// <summary>
        /// Milliseconds that Monitor sleeps after each successful poll, so polls start at most
        /// about once a second plus the time the requests take.
        /// </summary>
        private int histroyMonitorPeriod = 1000;

        #endregion

        #region Fields of Monitor

        /// <summary>
        /// The one polling thread this control holds; it is null when not started or after
        /// MonitorThreadAbort, and StartMonitor aborts any previous thread before creating a new
        /// one.
        /// </summary>
        private Thread thMonitor;
        /// <summary>
        /// Base address of the history record area, copied from the address table row for key "000"
        /// on every poll rather than read from the device.
        /// </summary>
        private int HistoryAddress;
        /// <summary>
        /// Zero-based index of the newest history record, read from the device register for key
        /// "001"; readParameterInfo rejects it unless it is below HistoryTotal.
        /// </summary>
        private int HistoryLastIndex;
        /// <summary>
        /// Number of history record slots, read from the device register for key "002".
        /// </summary>
        private int HistoryTotal;
        /// <summary>
        /// Length in bytes of one history record, recomputed on every poll as the sum of the
        /// registered lengths for keys "003", "004" and "005".
        /// </summary>
        private byte HistorySize;
        /// <summary>
        /// Written on the monitor thread in readStatusHistory and read on the UI thread in
        /// updateHistoryMonitor; until the first read its three strings are null, which the display
        /// code turns into empty text.
        /// </summary>
        private StructHistoryMonitor HistoryData;

        /// <summary>
        /// Status-history keys read on every poll; their order here sets the order of the commands
        /// in ParamCommands and the position of each reply in readParameterInfo.
        /// </summary>
        private readonly List<string> PollingParameters = new List<string>() { "001", "002" };

        /// <summary>
        /// Maps each status-history key "000" to "005" to its address info; filled by
        /// createHistoryMonitor and read through the indexer, which throws KeyNotFoundException for
        /// a key that was never added.
        /// </summary>
        private Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo> HistoryMonitorParamInfos
            = new Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo>();

        /// <summary>
        /// Holds the three fields of one history record as hex text, in the order of keys "003",
        /// "004" and "005", after the Intel byte-order swap.
        /// </summary>
        internal struct StructHistoryMonitor
        {
            /// <summary>
            /// 履歴#表示データ1.
            /// </summary>
            public string DispData1;
            /// <summary>
            /// 履歴#表示データ2.
            /// </summary>
            public string DispData2;
            /// <summary>
            /// 履歴#表示データ3.
            /// </summary>
            public string DispData3;
        }

        /// <summary>
        /// Read commands built once by createReadCmdParameterInfo and passed as the send list of
        /// every parameter poll.
        /// </summary>
        private List<string> ParamCommands = new List<string>();

        /// <summary>
        /// Inclusive range for the value of the second history field; updateHistoryMonitor warns
        /// when that value enters the range and clears the warning colour when it leaves.
        /// </summary>
        private int HistoryErrCode_Start = 22;
        private int HistoryErrCode_End = 30;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlPointMove"/> class.
        /// </summary>
        public CtrlPointMove()
        {
            // Must run first, because the lines below and the event wiring reach controls that
            // InitializeComponent creates.
            InitializeComponent();

            OpeType = TestOperationTuningService.TestOperationTuningType.PointDataPointStart;

            TargetCheckBox.Add(chkPointMoveOverride);

            HasHandshake = true;
        }

        #region Overrides of OperationBase

        /// <summary>
        /// The monitor thread starts before the base start runs, so polling begins even if the base
        /// start returns false.
        /// </summary>
        public override bool OperationStart()
        {
            StartMonitor();

            return base.OperationStart();
        }

        public override bool OperationStop()
        {
            // Option functions and the monitor are stopped only when the base stop succeeds; on
            // failure the monitor keeps running.
            bool result = base.OperationStop();
            if (result)
            {
                // 停止処理の成功時、オプション機能停止処理
                this.cancelOptionFunction();

                // モニタ停止
                this.StopMonitor();
            }
            return result;
        }

        protected override bool IsRegisteredDataBase()
        {
            // Every check lives in isRegisteredDBPointMove; CreateItems calls this before it
            // builds any group.
            return this.isRegisteredDBPointMove();
        }

        protected override void OnOperationResponse(PointDataOperationManager.ResponseData rspData)
        {
            // All replies go through one switch on the requested operation in onOperationResponse.
            this.onOperationResponse(rspData);
        }

        public override bool IsOperation()
        {
            return this.isPointOperation();
        }

        /// <summary>
        /// Throws when the required address rows are missing, so the setting, monitor and history
        /// groups are never built against an incomplete table.
        /// </summary>
        public override void CreateItems(AxisManager axis)
        {
            if (IsRegisteredDataBase() == false)
            {
                MessageManager.Show(this, MessageManager.GetMessage("MSG_E020"), this.Text, MessageManager.MessageType.Error);
                throw new SetupApplicationException("Failed Create Item.");
            }

            // 動作設定グループ生成
            this.createParameterSettingGroup();
            // モニタグループ生成
            this.createParameterMonitorGroup();

            // Fills HistoryMonitorParamInfos and ParamCommands, which the monitor thread indexes
            // directly, so this has to happen before OperationStart starts that thread.
            this.createHistoryMonitor();

            // The base builder runs last, after this control's setting, monitor and history groups
            // exist.
            base.CreateItems(axis);
        }
        #endregion Overrides

        protected override void SetControlEvent()
        {
            base.SetControlEvent();

            // The override box gets down, up and CheckedChanged handlers for both mouse and
            // keyboard; a down handler sets Checked, and that raises CheckedChanged, which sends
            // OverrideStart while a move runs.
            chkPointMoveStart.CheckedChanged += new EventHandler(chkPointMoveStart_CheckedChanged);
            chkPointMovePause.CheckedChanged += new EventHandler(chkPointMovePause_CheckedChanged);
            btnPointMoveReStart.Click += new EventHandler(btnPointMoveReStart_Click);
            chkPointMoveOverride.MouseDown += new MouseEventHandler(chkPointMoveOverride_MouseDown);
            chkPointMoveOverride.KeyDown += new KeyEventHandler(chkPointMoveOverride_KeyDown);
            chkPointMoveOverride.MouseUp += new MouseEventHandler(chkPointMoveOverride_MouseUp);
            chkPointMoveOverride.KeyUp += new KeyEventHandler(chkPointMoveOverride_KeyUp);
            chkPointMoveOverride.CheckedChanged += new EventHandler(chkPointMoveOverride_CheckedChanged);
            btnPointMoveStop.Click += new EventHandler(btnPointMoveStop_Click);
            btnOriginSetting.Click += new EventHandler(btnOriginSetting_Click);
        }

        protected override void DeleteControlEvent()
        {
            base.DeleteControlEvent();

            // Each removal passes a new delegate, which still detaches the handler added above
            // because delegates compare equal when they share the target and the method.
            chkPointMoveStart.CheckedChanged -= new EventHandler(chkPointMoveStart_CheckedChanged);
            chkPointMovePause.CheckedChanged -= new EventHandler(chkPointMovePause_CheckedChanged);
            btnPointMoveReStart.Click -= new EventHandler(btnPointMoveReStart_Click);
            chkPointMoveOverride.MouseDown -= new MouseEventHandler(chkPointMoveOverride_MouseDown);
            chkPointMoveOverride.KeyDown -= new KeyEventHandler(chkPointMoveOverride_KeyDown);
            chkPointMoveOverride.MouseUp -= new MouseEventHandler(chkPointMoveOverride_MouseUp);
            chkPointMoveOverride.KeyUp -= new KeyEventHandler(chkPointMoveOverride_KeyUp);
            chkPointMoveOverride.CheckedChanged -= new EventHandler(chkPointMoveOverride_CheckedChanged);
            btnPointMoveStop.Click -= new EventHandler(btnPointMoveStop_Click);
            btnOriginSetting.Click -= new EventHandler(btnOriginSetting_Click);
        }

        /// <summary>
        /// Recomputes every enabled and read-only state from CurrentState, PauseState, the servo
        /// state and whether the setting group is being edited, so each reply handler calls it
        /// after it changes state.
        /// </summary>
        protected override void UpdateEnabledOperationControls()
        {
            RunningState state = this.CurrentState;
            switch (state)
            {
                // While a servo change, a stop or initialisation is pending, every operation
                // control is disabled and the settings are read-only, so no second request can be
                // sent before the reply.
                case RunningState.Initializing:
                case RunningState.ServoOffWaiting:
                case RunningState.ServoOnWaiting:
                case RunningState.StopWaiting:
                    this.SetEnabledServoOffOnCase(false);
                    this.SetEnabledChkMFIN(false);
                    chkPointMoveStart.Enabled = false;
                    chkPointMovePause.Enabled = false;
                    btnPointMoveReStart.Enabled = false;
                    chkPointMoveOverride.Enabled = false;
                    btnPointMoveStop.Enabled = false;
                    btnOriginSetting.Enabled = false;

                    // 動作設定
                    this.SetReadOnlyGrpParameterSetting(true);

                    break;

                case RunningState.ServoOff:
                case RunningState.ServoOn:
                default:
                    // While GetEditGrpParameterSetting reports an edit in progress, the servo and
                    // MFIN controls are disabled as well as the move buttons.
                    bool isEditParamSetting = this.GetEditGrpParameterSetting();
                    // A null OperatorMng counts as servo off, which leads into the cannot-operate
                    // branch below.
                    bool isServoOn = OperatorMng != null && OperatorMng.ServoState;
                    this.SetEnabledServoOffOnCase(!isEditParamSetting);
                    this.UpdateServoOnOffChecked(isServoOn);
                    this.SetEnabledChkMFIN(!isEditParamSetting);


                    // 動作を起動できない場合は、停止動作状態を更新せずに終了
                    bool isCannotOperate = isEditParamSetting || (isServoOn == false);
                    // With the servo off or the settings being edited, all move buttons are
                    // disabled but the settings stay editable.
                    if (isCannotOperate)
                    {
                        chkPointMoveStart.Enabled = false;
                        chkPointMovePause.Enabled = false;
                        btnPointMoveReStart.Enabled = false;
                        chkPointMoveOverride.Enabled = false;
                        btnPointMoveStop.Enabled = false;
                        btnOriginSetting.Enabled = false;

                        // 動作設定は有効にする
                        this.SetReadOnlyGrpParameterSetting(false);
                        break;
                    }
                    else
                    {
                        // Any value other than Initializing means a pause is active;
                        // onOperationResponse_Pause stores the current state there.
                        bool isPauseState = this.PauseState != RunningState.Initializing;
                        // Example: while moving and not paused, Stop, Pause and Override are
                        // enabled and Restart and Origin are disabled; once paused, Restart turns
                        // on and Override turns off.
                        bool isOperation = this.CurrentState == RunningState.ExecPointMove;

                        chkPointMoveStart.Enabled = true;

                        // Stop and Pause are offered only while CurrentState is ExecPointMove,
                        // which requestStartPointMove sets and a Stop, a finish or an error
                        // clears.
                        btnPointMoveStop.Enabled = isOperation;
                        chkPointMovePause.Enabled = isOperation;
                        btnPointMoveReStart.Enabled = isPauseState;

                        // Override is allowed only while moving and not paused, and origin setting
                        // only while neither moving nor paused.
                        chkPointMoveOverride.Enabled = isOperation && ! isPauseState;
                        btnOriginSetting.Enabled = !isOperation && ! isPauseState;

                        // 動作設定
                        this.SetReadOnlyGrpParameterSetting(isOperation);
                    }
                    break;
            }
        }

        #region Check DataBase Register

        /// <summary>
        /// Polling監視登録状態の確認
        /// </summary>
        /// <returns>result (true=OK / false=NG)</returns>
        private bool isRegisteredDBPointMove()
        {
            // Succeeds only when both common keys "100" and "101" exist, at least one of the eight
            // setting keys exists and all six status-history keys exist.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow row = null;
            int count = 0;
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tblAppAddr = null;

            // Any exception while reading the table is reported as not registered, so CreateItems
            // shows MSG_E020 rather than failing in the middle.
            try
            {
                tblAppAddr = PointData.dsAmpInfo.TBL_500_SetupApplicationAddress;

                // These two keys are looked up under the common division, not under the point-move
                // division that createParameterMonitorGroup uses.
                string[] dbKeyPointMove = new string[] { "100", "101" };
                foreach (string key in dbKeyPointMove)
                {
                    row = tblAppAddr.SelectRow(DBAppDivPointDataCommon, key);
                    if (row != null)
                    {
                        count++;
                    }
                }
                // One missing common row is enough to fail.
                if (dbKeyPointMove.Count() != count)
                {
                    return false;
                }

                string[] dbKeyParam = new string[] { "000", "001", "002", "003", "004", "005", "006", "007" };
                count = 0;
                foreach (string key in dbKeyParam)
                {
                    row = tblAppAddr.SelectRow(DBAppDivPointDataPointMove, key);
                    if (row != null)
                    {
                        count++;
                    }
                }
                // Setting keys may be partly registered; only a fully empty set fails.
                if (0 >= count)
                {
                    return false;
                }

                // All six are required because createReadCmdParameterInfo, readParameterInfo,
                // updateHistoryMonitor and parseHistoryRecord index these keys without checking.
                string[] dbKeyStatusHistory = new string[] { "000", "001", "002", "003", "004", "005" };
                count = 0;
                foreach (string key in dbKeyStatusHistory)
                {
                    row = tblAppAddr.SelectRow(DBAppDivStatusHistory, key);
                    if (row != null)
                    {
                        count++;
                    }
                }
                if (dbKeyStatusHistory.Count() != count)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion Check DataBase Register

        #region Event ( Operation )

        #region Event ( Point Move )

        /// <summary>
        /// After the box is checked it stays locked on; cancelOptionFunction clears it with this
        /// handler detached, so the else branch runs only if other code clears the box while this
        /// handler is attached.
        /// </summary>
        private void chkPointMoveStart_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            // チェック状態が自動で変わらないように通常はon状態にロックしておく
            if (chk.Checked)
            {
                // requestStartPointMove sets ExecPointMove before any reply, so the update below
                // already shows the moving controls.
                this.requestStartPointMove();
                chk.AutoCheck = false;
            }
            else
            {
                chk.AutoCheck = true;
            }
            this.UpdateEnabledOperationControls();
        }

        private void btnPointMoveStop_Click(object sender, EventArgs e)
        {
            // The stop request sets StopWaiting, so the update below disables every operation
            // control until the Stop reply arrives.
            this.requestOperationStop();
            this.UpdateEnabledOperationControls();
        }

        /// <summary>
        /// Controls are not refreshed here; they change when the Pause reply sets PauseState, and
        /// clearPauseState later unlocks the box after Restart or a cancel.
        /// </summary>
        private void chkPointMovePause_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // A pause is requested only when none is active, so a second check does not send a
            // second Pause.
            if (chk.Checked && this.PauseState == RunningState.Initializing)
            {
                this.requestOperationPause();
                chk.AutoCheck = false;  // チェック状態が自動で変わらないように通常はon状態にロックしておく
            }
        }

        private void btnPointMoveReStart_Click(object sender, EventArgs e)
        {
            // Nothing changes locally; the Restart reply clears the pause and sends Continue
            // again.
            this.requestOperationRestart();
        }

        /// <summary>
        /// Override is a hold-to-run button: the left button or Space checks it on press, and
        /// TryReleasePressing handles release once the matching input is up.
        /// </summary>
        private void chkPointMoveOverride_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ((CheckBox)sender).Checked = true;
                // Records which input is holding the button so that releasing the other input does
                // not count as a release.
                this.IsMouseLeftDown = true;
            }
        }

        private void chkPointMoveOverride_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown compares KeyData, which carries modifiers, so Shift+Space does not press the
            // button; KeyUp compares KeyCode, which ignores modifiers, so any Space release clears
            // the flag.
            if (e.KeyData == Keys.Space)
            {
                ((CheckBox)sender).Checked = true;
                this.IsSpaceKeyDown = true;
            }
        }

        private void chkPointMoveOverride_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.IsMouseLeftDown = false;
                TryReleasePressing();
            }
        }

        private void chkPointMoveOverride_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                this.IsSpaceKeyDown = false;
                TryReleasePressing();
            }
        }

        private void chkPointMoveOverride_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            // チェック状態が自動で変わらないように通常はon状態にロックしておく
            // ※ SPACEで動作させるので、強制的にon状態にしておく
            if (chk.Checked)
            {
                // Outside a move the box still locks on or unlocks, but no override request is
                // sent.
                if (IsOperation())
                {
                    requestOverrideStart();
                }
                chk.AutoCheck = false;
            }
            else
            {
                if (IsOperation())
                {
                    requestOverrideStop();
                }
                chk.AutoCheck = true;
            }
            this.UpdateEnabledOperationControls();
        }

        #endregion Event ( Point Move )

        #region Event ( Origin Setting )

        private void btnOriginSetting_Click(object sender, EventArgs e)
        {
            this.execOriginSetting();
        }

        #endregion Event ( Origin Setting )

        #endregion Event ( Operation )

        #region Create Items to Operation

        /// <summary>
        /// Uses the same eight setting keys of which isRegisteredDBPointMove requires at least one.
        /// </summary>
        private void createParameterSettingGroup()
        {
            string[] dbKeyParam = new string[] { "000", "001", "002", "003", "004", "005", "006", "007" };
            this.CreateParamterSetting(DBAppDivPointDataPointMove, dbKeyParam);
        }

        #endregion Create Items to Operation

        #region Create Items to Monitor

        private void createParameterMonitorGroup()
        {
            string[] dbKeyParam = new string[] { "100", "101" };
            this.CreateParamterMonitor(DBAppDivPointDataPointMove, dbKeyParam);
        }

        #endregion Create Items to Monitor

        #region Create Items to HistoryMonitor

        private void createHistoryMonitor()
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tblAppAddr = PointData.dsAmpInfo.TBL_500_SetupApplicationAddress;

            // Each title is set only when its row exists, so a missing row leaves the title the
            // designer gave it, an empty string.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow row = tblAppAddr.SelectRow(DBAppDivStatusHistory, "003");
            if (row != null)
            {
                this.grpHistoryMonitor.DispData1Title = row.ParameterName;
            }
            row = tblAppAddr.SelectRow(DBAppDivStatusHistory, "004");
            if (row != null)
            {
                this.grpHistoryMonitor.DispData2Title = row.ParameterName;
            }
            row = tblAppAddr.SelectRow(DBAppDivStatusHistory, "005");
            if (row != null)
            {
                this.grpHistoryMonitor.DispData3Title = row.ParameterName;
            }

            string[] dbKeyParam = new string[] { "000", "001", "002", "003", "004", "005" };

            // Cleared first so that a second CreateItems call does not throw on a duplicate key in
            // Add.
            this.HistoryMonitorParamInfos.Clear();
            foreach (string key in dbKeyParam)
            {
                row = tblAppAddr.SelectRow(DBAppDivStatusHistory, key);
                if (row != null)
                {
                    ApplicationAddressInfoManager.AppAddrInfo rowInfo = new ApplicationAddressInfoManager.AppAddrInfo(row);
                    HistoryMonitorParamInfos.Add(key, rowInfo);
                }
            }
            this.createReadCmdParameterInfo();

            // Runs with HistoryData still at its default, so all three values are shown as empty
            // until the first poll.
            this.updateHistoryMonitor();
        }

        /// <summary>
        /// Builds one read command per polling parameter, in PollingParameters order;
        /// readParameterInfo relies on the replies keeping that order.
        /// </summary>
        private void createReadCmdParameterInfo()
        {
            ParamCommands.Clear();
            ParamCommands.AddRange(
                this.PollingParameters.Select((code) =>
                {
                    // Throws if the key was not registered; isRegisteredDBPointMove checks all six
                    // status-history keys first, so CreateItems stops before this point when one
                    // is missing.
                    ApplicationAddressInfoManager.AppAddrInfo rowInfo = this.HistoryMonitorParamInfos[code];
                    // Formats the address as six upper-case hex digits, for example 4096 becomes
                    // "001000".
                    string tempAddress = rowInfo.Address.ToString("X6");
                    string tempSendStr = AddressParameterReadService.CreateSendServiceString(tempAddress, rowInfo.DataLen, (byte)1);
                    return tempSendStr;
                }));
        }

        #endregion Create Items to HistoryMonitor

        #region Internal (Point Move)

        /// <summary>
        /// 現在動作状態が点動か判定する
        /// </summary>
        /// <returns>result (true=点動中 / false=停止中)</returns>
        private bool isPointOperation()
        {
            // Only ExecPointMove counts as moving; StopWaiting and the servo states do not.
            if (this.CurrentState == RunningState.ExecPointMove)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resets the pause marker to the Initializing sentinel, then unchecks the pause box, whose
        /// handler does nothing when unchecked, and makes it clickable again.
        /// </summary>
        private void clearPauseState()
        {
            this.PauseState = RunningState.Initializing;
            chkPointMovePause.Checked = false;
            chkPointMovePause.AutoCheck = true;
        }

        private void requestStartPointMove()
        {
            // OperatorMng must be set before this or any of the request methods below runs, since
            // none of them checks for null.
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.Start_PointMove);
            // State is set when the request is sent, and onOperationResponse_Start_PointMove acts
            // only if it still finds ExecPointMove.
            this.CurrentState = RunningState.ExecPointMove;
        }
        private void requestOperationStop()
        {
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.Stop);

            // The Stop reply later moves the state back to ServoOn or ServoOff.
            this.CurrentState = RunningState.StopWaiting;
        }
        private void requestOperationPause()
        {
            // PauseState changes only when the reply is accepted, in onOperationResponse_Pause.
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.Pause);
        }
        private void requestOperationRestart()
        {
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.Restart);
        }
        private void requestOverrideStart()
        {
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.OverrideStart);
        }
        private void requestOverrideStop()
        {
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.OverrideStop);
        }

        /// <summary>
        /// Continue is sent repeatedly until the amplifier answers "05"; the 50 is passed to the
        /// operation manager as shown.
        /// </summary>
        private void requestOperationContinue()
        {
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.Continue, 50, (rspCode) => rspCode != "05");
        }

        /// <summary>
        /// Operations without a case here are ignored; OverrideStart and OverrideStop share one
        /// handler.
        /// </summary>
        private void onOperationResponse(PointDataOperationManager.ResponseData rspData)
        {
            switch (rspData.RequestOperation)
            {
                case PointDataOperationManager.Operation.ServoOn:
                    this.onOperationResponse_ServoOn(rspData);
                    break;

                case PointDataOperationManager.Operation.ServoOff:
                    this.onOperationResponse_ServoOff(rspData);
                    break;

                case PointDataOperationManager.Operation.Start_PointMove:
                    this.onOperationResponse_Start_PointMove(rspData);
                    break;

                case PointDataOperationManager.Operation.Continue:
                    this.onOperationResponse_Continue(rspData);
                    break;

                case PointDataOperationManager.Operation.Stop:
                    this.onOperationResponse_Stop(rspData);
                    break;

                case PointDataOperationManager.Operation.Pause:
                    this.onOperationResponse_Pause(rspData);
                    break;

                case PointDataOperationManager.Operation.Restart:
                    this.onOperationResponse_Restart(rspData);
                    break;

                case PointDataOperationManager.Operation.OverrideStart:
                case PointDataOperationManager.Operation.OverrideStop:
                    this.onOperationResponse_Override(rspData);
                    break;
            }
        }

        private void onOperationResponse_ServoOn(PointDataOperationManager.ResponseData rspData)
        {
            // "00" completes the servo change only while still waiting for it, so a late reply
            // does not overwrite a newer state; other codes go to TryContinueFromResCode.
            switch (rspData.ResultCode)
            {
                case "00":
                    if (CurrentState == RunningState.ServoOnWaiting) { CurrentState = RunningState.ServoOn; }
                    break;
                default:
                    this.TryContinueFromResCode(rspData.ResultCode);
                    break;
            }
            this.UpdateEnabledOperationControls();
        }

        private void onOperationResponse_ServoOff(PointDataOperationManager.ResponseData rspData)
        {
            switch (rspData.ResultCode)
            {
                case "00":
                    // Same rule as the ServoOn reply, for the ServoOffWaiting to ServoOff step.
                    if (CurrentState == RunningState.ServoOffWaiting) { CurrentState = RunningState.ServoOff; }
                    break;
                default:
                    this.TryContinueFromResCode(rspData.ResultCode);
                    break;
            }
            this.UpdateEnabledOperationControls();
        }

        private void onOperationResponse_Start_PointMove(PointDataOperationManager.ResponseData rspData)
        {
            // Start responses are ignored unless the control already treats the move as running,
            // which requestStartPointMove sets before the reply arrives.
            switch (CurrentState)
            {
                case RunningState.ExecPointMove:
                    // An accepted start begins the Continue cycle, refreshes the controls and
                    // reports the move as running; any other code goes to errorPointMove, which
                    // resets state and closes the tab.
                    if (IsContinue(rspData.ResultCode))
                    {
                        this.requestOperationContinue();
                        this.UpdateEnabledOperationControls();
                        RaiseExecStateChanged(true);
                    }
                    else
                    {
                        this.errorPointMove(rspData.ResultCode);
                    }
                    break;
            }
        }

        private void onOperationResponse_Continue(PointDataOperationManager.ResponseData rspData)
        {
            // Continue replies that arrive after a Stop or an error, when the state is no longer
            // ExecPointMove, are dropped.
            bool isPointMove = this.isPointOperation();
            if (isPointMove == false) 
            { 
                return;
            }

            if (IsContinue(rspData.ResultCode))
            {
                // "05" from Continue means the move has finished, so the state returns to the
                // current servo state and the option controls are reset.
                if (rspData.ResultCode.Equals("05"))
                {
                    CurrentState = OperatorMng.ServoState ? RunningState.ServoOn : RunningState.ServoOff;
                    this.cancelOptionFunction();
                    RaiseExecStateChanged(false);
                }
                this.UpdateEnabledOperationControls();
            }
            else
            {
                errorPointMove(rspData.ResultCode);
            }
        }

        private void onOperationResponse_Stop(PointDataOperationManager.ResponseData rspData)
        {
            // An accepted stop returns to the servo state, clears the start, override and pause
            // controls and reports the move as ended.
            if (IsContinue(rspData.ResultCode))
            {
                // 状態更新
                CurrentState = OperatorMng.ServoState ? RunningState.ServoOn : RunningState.ServoOff;
                this.cancelOptionFunction();

                // 操作制御ボタンを更新
                this.UpdateEnabledOperationControls();

                RaiseExecStateChanged(false);
            }
            else
            {
                errorPointMove(rspData.ResultCode);
            }
        }

        private void onOperationResponse_Pause(PointDataOperationManager.ResponseData rspData)
        {
            if (IsContinue(rspData.ResultCode))
            {
                // The state at the moment of the pause is kept so the controls can tell a paused
                // move from a stopped one; Restart clears it.
                this.PauseState = this.CurrentState;
                this.requestOperationContinue();

                // 操作制御ボタンを更新
                this.UpdateEnabledOperationControls();
            }
            else
            {
                errorPointMove(rspData.ResultCode);
            }
        }

        private void onOperationResponse_Restart(PointDataOperationManager.ResponseData rspData)
        {
            // The pause marker is cleared before Continue is sent again, so the override replies
            // that follow are no longer ignored.
            if (IsContinue(rspData.ResultCode))
            {
                this.clearPauseState();
                this.requestOperationContinue();

                // 操作制御ボタンを更新
                this.UpdateEnabledOperationControls();
            }
            else
            {
                errorPointMove(rspData.ResultCode);
            }
        }

        private void onOperationResponse_Override(PointDataOperationManager.ResponseData rspData)
        {
            bool isOperationPointMove = this.IsOperation();
            if (isOperationPointMove == false) { return; }
            // Override replies are ignored while paused, so Continue is not restarted during a
            // pause.
            if (PauseState != RunningState.Initializing) { return; }

            // An accepted override reply sends Continue again so the move keeps being driven.
            if (IsContinue(rspData.ResultCode))
            {
                this.requestOperationContinue();

                // 操作制御ボタンを更新
                this.UpdateEnabledOperationControls();
            }
            else
            {
                errorPointMove(rspData.ResultCode);
            }
        }
        #endregion Internal (Point Move)

        #region Internal (HistoryMonitor)
        /// <summary>
        /// モニタスレッドを開始する
        /// </summary>
        private void StartMonitor()
        {
            // Ends any thread still running from an earlier start, so at most one thread is held
            // in thMonitor.
            this.MonitorThreadAbort();
            thMonitor = new Thread(new ThreadStart(Monitor));
            CommonUtil.SetCulture(thMonitor);
            // The thread is not marked as background, so it keeps running until
            // MonitorThreadAbort, an error stop or Dispose ends it.
            thMonitor.Start();
        }

        /// <summary>
        /// モニタスレッドを停止する
        /// </summary>
        private void StopMonitor()
        {
            MonitorThreadAbort();
        }

        /// <summary>
        /// モニタスレッドを停止する
        /// </summary>
        private void MonitorThreadAbort()
        {
            if (thMonitor == null)
            {
                return;
            }

            // Ends the polling thread with Thread.Abort; this may run from the UI thread while the
            // monitor is inside a request or a sleep.
            thMonitor.Abort();
            thMonitor = null;
        }

        /// <summary>
        /// モニタ処理本体です。
        /// スレッドから処理が行われます。
        /// </summary>
        private void Monitor()
        {
            MethodInvoker methodInvoker = null;
            while (true)
            {
                if (Axis == null)
                {
                    continue;
                }

                // Each loop runs one parameter read and one record read; any failure closes the
                // tab and ends polling instead of retrying.
                if (this.SendReadStatusHistoryMonitorRequest() == false)
                {
                    // エラー発生時、タブを閉じる
                    this.ForceCloseTabHasMessage();

                    // ※監視モニタが回りっぱなしになるため、停止する対応。
                    if (this.InvokeRequired)
                    {
                        if (methodInvoker == null)
                        {
                            methodInvoker = new MethodInvoker(() => this.StopMonitor());
                        }
                        this.asyncUIMethodInvoke(methodInvoker);
                    }
                    else
                    {
                        this.StopMonitor();
                    }
                    // Returning ends the thread even if the queued stop has not run yet.
                    return;
                }

                // 一定時間ずつ監視
                Thread.Sleep(histroyMonitorPeriod);
            }
        }

        #region Parameter Acquisition Command

        /// <summary>
        /// The order matters: readStatusHistory uses HistoryAddress, HistoryLastIndex and
        /// HistorySize, which readParameterInfo sets in the same poll.
        /// </summary>
        private bool SendReadStatusHistoryMonitorRequest()
        {
            // 読取り#パラメータ情報
            bool result = this.readParameterInfo();
            if (result == false)
            {
                return false;
            }

            // モニタ情報取得
            result = readStatusHistory();
            if (result == false)
            {
                return false;
            }

            return true;
        }

        private bool readParameterInfo()
        {
            // Sends all ParamCommands in one request; the replies in RecvService are then taken by
            // position.
            RequestProcess req = new RequestProcess(Axis.AxisNumber, PriorityLevel.Usually);
            req.SendService = this.ParamCommands;
            Send(req);
            if (req.Result != CommunicationResult.Success)
            {
                return false;
            }

            // Looks up the reply by the code's position in PollingParameters, so ParamCommands
            // must have been built from the same list in the same order.
            Func<string, int> parse = (code) =>
                {
                    int idx = this.PollingParameters.IndexOf(code);
                    ApplicationAddressInfoManager.AppAddrInfo rowInfo = this.HistoryMonitorParamInfos[code];

                    // The reply text is converted by the row's data type; Convert.ToInt32 rounds
                    // the decimal to the nearest integer and throws OverflowException outside the
                    // int range.
                    string value = AddressParameterReadService.GetValueString(req.RecvService[idx]);
                    decimal pastValue = AxisUtils.ParseParameterHexValue(value, rowInfo);
                    return Convert.ToInt32(pastValue);
                };

            // ※クラス変数に対して格納するため、この順番で行います。
            this.HistoryAddress = HistoryMonitorParamInfos["000"].Address;
            this.HistoryLastIndex = parse.Invoke("001");
            this.HistoryTotal = parse.Invoke("002");

            byte sizeOfMonitor = 0;
            // The sum uses unchecked byte arithmetic; for example lengths 4, 2 and 4 give a record
            // size of 10.
            sizeOfMonitor += HistoryMonitorParamInfos["003"].DataLen;
            sizeOfMonitor += HistoryMonitorParamInfos["004"].DataLen;
            sizeOfMonitor += HistoryMonitorParamInfos["005"].DataLen;
            this.HistorySize = sizeOfMonitor;

            // The last-index register is zero-based, so it must stay below the total; e.g. total 8
            // allows indexes 0 to 7, and index 8 is rejected and stops the monitor.
            if (this.HistoryTotal - 1 < this.HistoryLastIndex)
            {
                // A bad index shows MSG_E000 and returns false, which makes Monitor close the tab
                // and stop polling.
                MessageManager.Show("MSG_E000", this.Text);
                return false;
            }
            return true;
        }

        private bool readStatusHistory()
        {
            // Reads the whole newest record in one request of HistorySize bytes starting at the
            // address from calcReadAddr.
            RequestProcess req = new RequestProcess(Axis.AxisNumber, PriorityLevel.Usually);

            int tempAddress = calcReadAddr();
            // For example base 4096 plus offset 18 is 4114, sent as "001012".
            string tempSendStr = AddressParameterReadService.CreateSendServiceString(tempAddress.ToString("X6"), 1, this.HistorySize);
            req.SendService.Add(tempSendStr);
            Send(req);
            if (req.Result != CommunicationResult.Success)
            {
                return false;
            }

            StringBuilder strBuilder = new StringBuilder();
            // The reply strings are joined in order to form the record's hex text, which
            // parseHistoryRecord cuts by field length.
            foreach (string str in req.RecvService)
            {
                string value = AddressParameterReadService.GetValueString(str);
                strBuilder.Append(value);
            }

            // 処理履歴情報を取得
            this.HistoryData = this.parseHistoryRecord(strBuilder.ToString());

            // 画面表示へデータ反映
            this.asyncUIMethodInvoke(() =>
            {
                updateHistoryMonitor();
            });

            return true;
        }

        private int calcReadAddr()
        {
            // Records are laid out back to back from the base address, so the newest record starts
            // at size times index; e.g. size 6 and index 3 give base plus 18.
            int offset = this.HistorySize * this.HistoryLastIndex;
            return this.HistoryAddress + offset;
        }

        #endregion

        /// <summary>
        /// Converts the three fields of HistoryData for display and warns when the second field's
        /// value enters the error range.
        /// </summary>
        private void updateHistoryMonitor()
        {
            ApplicationAddressInfoManager.AppAddrInfo rowInfo = null;

            rowInfo = HistoryMonitorParamInfos["003"];
            // A null field, as before the first read, is shown as empty text.
            this.grpHistoryMonitor.DispData1Value = this.convertHexToDispData(this.HistoryData.DispData1, rowInfo);

            rowInfo = HistoryMonitorParamInfos["004"];
            this.grpHistoryMonitor.DispData2Value = this.convertHexToDispData(this.HistoryData.DispData2, rowInfo);

            rowInfo = HistoryMonitorParamInfos["005"];
            // The third field is shown both as a decimal value and as its raw hex text; both stay
            // empty when no record has been read yet.
            string decOfErrCode = string.Empty;
            string hexOfErrCode = string.Empty;
            if (string.IsNullOrEmpty(HistoryData.DispData3) == false)
            {
                // For example "0000001A" is shown as 26 and as "0x0000001A", assuming the row's
                // data type parses it as a plain hex number.
                decOfErrCode = AxisUtils.ParseParameterHexValue(HistoryData.DispData3, rowInfo).ToString();
                hexOfErrCode = "0x" + HistoryData.DispData3;
            }
            this.grpHistoryMonitor.DispData3Value_DEC = decOfErrCode;
            this.grpHistoryMonitor.DispData3Value_HEX = hexOfErrCode;

            // 履歴2のエラーコードが変化したとき、エラーメッセージを表示する
            if (string.IsNullOrEmpty(HistoryData.DispData2) == false)
            {
                // Parsed as hex, so the range 22 to 30 is compared against the decimal value of
                // the hex text; a value that is not valid hex throws here on the UI thread.
                int dispval = int.Parse(HistoryData.DispData2, System.Globalization.NumberStyles.AllowHexSpecifier);
                // エラー範囲内に入ったなら、エラーメッセージを表示
                if (HistoryErrCode_Start <= dispval && dispval <= HistoryErrCode_End)
                {
                    // The background flag also records that the warning was already shown, so the
                    // box appears once each time the value enters the range; for example "0016" is
                    // 22 and warns, and "001F" is 31 and clears the flag.
                    if (grpHistoryMonitor.DispData2BackColor == false)
                    {
                        grpHistoryMonitor.DispData2BackColor = true;

                        string message = PRG000.Msg_ErrorMsg_StateError;
                        // MessageBox.Show is modal, so this call does not return until the user
                        // closes the box.
                        MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // 範囲外に出たなら色を戻す
                else if (HistoryErrCode_Start > dispval || HistoryErrCode_End < dispval)
                {
                    if (grpHistoryMonitor.DispData2BackColor)
                    {
                        grpHistoryMonitor.DispData2BackColor = false;
                    }
                }
            }
        }

        /// <summary>
        /// Splits one raw record into its three fields by their registered byte lengths; the record
        /// must hold at least the sum of those lengths in hex characters or Substring throws.
        /// </summary>
        private StructHistoryMonitor parseHistoryRecord(string record)
        {
            // Intel配置 : True
            bool isOrderIntel = (Axis.TBL010Amp[0].ByteOrder == 1);

            // Collects the three field strings in the order of the lengths below.
            List<string> li = new List<string>();

            List<byte> dataLengthList = new List<byte>();
            dataLengthList.Add(this.HistoryMonitorParamInfos["003"].DataLen);
            dataLengthList.Add(this.HistoryMonitorParamInfos["004"].DataLen);
            dataLengthList.Add(this.HistoryMonitorParamInfos["005"].DataLen);

            int index = 0;
            foreach (byte len in dataLengthList)
            {
                // Each byte is two hex characters; e.g. a 4-byte field takes 8 characters.
                int length = len * 2;
                // A single byte has no byte order, so it is left as it is.
                bool isNoConvert = (len == 1);

                // index advances by each field's length, so for lengths 4, 2 and 4 the fields
                // start at characters 0, 8 and 12.
                string value = record.Substring(index, length);

                if (isNoConvert == false)
                {
                    // Intel配置にて値を反転させる
                    if (isOrderIntel)
                    {
                        // Cuts the text into two-character bytes and reverses their order, for
                        // example "12345678" becomes "78563412".
                        int charOfLength = 2;
                        IEnumerable<string> parsedData =
                            Enumerable.Range(0, value.Length).
                            Where(i => i % charOfLength == 0).
                            Select(i => value.Substring(i, charOfLength));
                        parsedData = parsedData.Reverse();

                        value = string.Join(string.Empty, parsedData.ToArray());
                    }
                }
                li.Add(value);

                index += length;
            }

            // 戻り値を設定
            StructHistoryMonitor sm = new StructHistoryMonitor();

            // The list always holds exactly three entries because exactly three lengths are
            // processed.
            sm.DispData1 = li[0];
            sm.DispData2 = li[1];
            sm.DispData3 = li[2];

            return sm;
        }

        /// <summary>
        /// Turns one field's hex text into display text according to the row's DataType; null or
        /// empty input gives an empty string.
        /// </summary>
        private string convertHexToDispData(string hex, ApplicationAddressInfoManager.AppAddrInfo rowInfo)
        {
            string convertData = string.Empty;
            if (string.IsNullOrEmpty(hex) == false)
            {
                switch (rowInfo.DataType)
                {
                    // Choice and function-select values are shown as the raw hex together with the
                    // matching table name, e.g. "[00000006] name".
                    case "10":  // 選択肢
                    case "20":  // 機能選択
                        {
                            // "[00000006]通常１回動作"
                            string tableText = this.createTableText(hex, rowInfo);
                            convertData = string.Format("[{0}] {1}", hex, tableText);
                            break;
                        }
                    // These types are shown as the hex text exactly as read, after the byte-order
                    // swap.
                    case "03": //Hex
                    case "04": //固定値
                    case "08": //定周期ステータス
                        convertData = hex;
                        break;

                    // Other data types are shown as a decimal value without units.
                    default:
                        {
                            // For example "0000000A" with a plain numeric type is shown as 10.
                            decimal dispDecValue = AxisUtils.ParseParameterHexValue(hex, rowInfo);

                            // 単位は表示しない
                            convertData = dispDecValue.ToString();
                            break;
                        }
                }
            }
            return convertData;
        }

        /// <summary>
        /// Looks up the name for a choice value in the context table selected by the row's
        /// MasterCode.
        /// </summary>
        private string createTableText(string hex, ApplicationAddressInfoManager.AppAddrInfo rowInfo)
        {
            string dispData = string.Empty;

            // Throws when MasterCode is not a number that fits in a short.
            short masterCode = short.Parse(rowInfo.Row.MasterCode);
            // Matching compares the Value strings exactly, so the hex text must match the table's
            // width and letter case to find a name.
            DSTableItemManager.ContextTableItemsDataTable contextTbl = PointData.tblItemMngr.GetContextTableItems(masterCode);

            IEnumerable<string> tableDispData = 
            	contextTbl.Where(i => i.Value == hex).
                Select(i => i.Name);

            // The first matching name is used; when none matches the text is empty.
            if (tableDispData.Count() > 0)
            {
                dispData = tableDispData.ElementAt(0);
            }
            return dispData;
        }

        #endregion Internal (History Monitor)

        #region Internal
        /// <summary>
        /// オプション機能を停止処理です。
        /// </summary>
        private void cancelOptionFunction()
        {
            // The handlers are detached while the boxes are unchecked, so clearing them here does
            // not send new requests or re-enter the control update.
            if (chkPointMoveStart.Checked)
            {
                // Removing the handler before clearing the box keeps
                // chkPointMoveStart_CheckedChanged from running for this change, and AutoCheck is
                // restored so the user can start again.
                this.chkPointMoveStart.CheckedChanged -= new System.EventHandler(this.chkPointMoveStart_CheckedChanged);
                chkPointMoveStart.Checked = false;
                chkPointMoveStart.AutoCheck = true;
                this.chkPointMoveStart.CheckedChanged += new System.EventHandler(this.chkPointMoveStart_CheckedChanged);
            }

            if (chkPointMoveOverride.Checked)
            {
                this.chkPointMoveOverride.CheckedChanged -= new System.EventHandler(this.chkPointMoveOverride_CheckedChanged);
                chkPointMoveOverride.Checked = false;
                chkPointMoveOverride.AutoCheck = true;
                this.chkPointMoveOverride.CheckedChanged += new System.EventHandler(this.chkPointMoveOverride_CheckedChanged);

                // Override stop is still sent even though the handler was detached, so the
                // amplifier does not stay in override.
                this.requestOverrideStop();
            }

            // Pauseの一時停止を解除します。
            clearPauseState();
        }

        /// <summary>
        /// Resets the state and controls before SetErrAndTabClose so that its message is the last
        /// thing shown.
        /// </summary>
        private void errorPointMove(string code)
        {
            // Returns to the servo state in the same way as the Stop and finish paths.
            this.CurrentState = this.OperatorMng.ServoState ? RunningState.ServoOn : RunningState.ServoOff;

            this.cancelOptionFunction();

            this.UpdateEnabledOperationControls();

            // Reports the move as ended to listeners before the error message and tab closing.
            RaiseExecStateChanged(false);

            // 後の処理は、メッセージが一番最後に表示されます。
            SetErrAndTabClose(code);
        }

        #endregion

        #region Dispose of Overrides Members

        /// <summary>
        /// Releases the unmanaged resources that are used by the object
        /// and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// True to release both managed and unmanaged resources;
        /// false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Stops the polling thread first, so it stops polling and queuing UI updates before
            // the control's resources are released.
            if (disposing) { this.StopMonitor(); }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Forms Designer Generated Code

        /// <summary>
        /// このメソッドはデザイナ サポートに必要です。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPointMove));
            this.dOriginSettingGroup = new System.Windows.Forms.GroupBox();
            this.btnOriginSetting = new System.Windows.Forms.Button();
            this.dPointMoveGroup = new System.Windows.Forms.GroupBox();
            this.chkPointMoveOverride = new System.Windows.Forms.CheckBox();
            this.chkPointMovePause = new System.Windows.Forms.CheckBox();
            this.btnPointMoveReStart = new System.Windows.Forms.Button();
            this.btnPointMoveStop = new System.Windows.Forms.Button();
            this.chkPointMoveStart = new System.Windows.Forms.CheckBox();
            this.pnlPointMove = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlHistoryMonitor = new System.Windows.Forms.Panel();
            this.grpHistoryMonitor = new CalvaVik.SetupSystem.SS10000.HistoryMonitor();
            this.pnlOptOperation.SuspendLayout();
            this.pnlOptParameter.SuspendLayout();
            this.dOriginSettingGroup.SuspendLayout();
            this.dPointMoveGroup.SuspendLayout();
            this.pnlPointMove.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlHistoryMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMSTR
            // 
            this.lblMSTR.AccessibleDescription = null;
            this.lblMSTR.AccessibleName = null;
            resources.ApplyResources(this.lblMSTR, "lblMSTR");
            this.lblMSTR.Font = null;
            // 
            // chkMFIN
            // 
            this.chkMFIN.AccessibleDescription = null;
            this.chkMFIN.AccessibleName = null;
            resources.ApplyResources(this.chkMFIN, "chkMFIN");
            this.chkMFIN.BackgroundImage = null;
            this.chkMFIN.Font = null;
            // 
            // stateLampMSTR
            // 
            this.stateLampMSTR.AccessibleDescription = null;
            this.stateLampMSTR.AccessibleName = null;
            resources.ApplyResources(this.stateLampMSTR, "stateLampMSTR");
            this.stateLampMSTR.Font = null;
            // 
            // pnlOptOperation
            // 
            this.pnlOptOperation.AccessibleDescription = null;
            this.pnlOptOperation.AccessibleName = null;
            resources.ApplyResources(this.pnlOptOperation, "pnlOptOperation");
            this.pnlOptOperation.BackgroundImage = null;
            this.pnlOptOperation.Controls.Add(this.panel1);
            this.pnlOptOperation.Controls.Add(this.pnlPointMove);
            this.pnlOptOperation.Font = null;
            // 
            // pnlOptParameter
            // 
            this.pnlOptParameter.AccessibleDescription = null;
            this.pnlOptParameter.AccessibleName = null;
            resources.ApplyResources(this.pnlOptParameter, "pnlOptParameter");
            this.pnlOptParameter.BackgroundImage = null;
            this.pnlOptParameter.Controls.Add(this.pnlHistoryMonitor);
            this.pnlOptParameter.Font = null;
            // 
            // pnlServoOnOffHandshake
            // 
            this.pnlServoOnOffHandshake.AccessibleDescription = null;
            this.pnlServoOnOffHandshake.AccessibleName = null;
            resources.ApplyResources(this.pnlServoOnOffHandshake, "pnlServoOnOffHandshake");
            this.pnlServoOnOffHandshake.BackgroundImage = null;
            this.pnlServoOnOffHandshake.Font = null;
            // 
            // dOriginSettingGroup
            // 
            this.dOriginSettingGroup.AccessibleDescription = null;
            this.dOriginSettingGroup.AccessibleName = null;
            resources.ApplyResources(this.dOriginSettingGroup, "dOriginSettingGroup");
            this.dOriginSettingGroup.BackgroundImage = null;
            this.dOriginSettingGroup.Controls.Add(this.btnOriginSetting);
            this.dOriginSettingGroup.Font = null;
            this.dOriginSettingGroup.Name = "dOriginSettingGroup";
            this.dOriginSettingGroup.TabStop = false;
            // 
            // btnOriginSetting
            // 
            this.btnOriginSetting.AccessibleDescription = null;
            this.btnOriginSetting.AccessibleName = null;
            resources.ApplyResources(this.btnOriginSetting, "btnOriginSetting");
            this.btnOriginSetting.BackgroundImage = null;
            this.btnOriginSetting.Font = null;
            this.btnOriginSetting.Name = "btnOriginSetting";
            this.btnOriginSetting.UseVisualStyleBackColor = true;
            // 
            // dPointMoveGroup
            // 
            this.dPointMoveGroup.AccessibleDescription = null;
            this.dPointMoveGroup.AccessibleName = null;
            resources.ApplyResources(this.dPointMoveGroup, "dPointMoveGroup");
            this.dPointMoveGroup.BackgroundImage = null;
            this.dPointMoveGroup.Controls.Add(this.chkPointMoveOverride);
            this.dPointMoveGroup.Controls.Add(this.chkPointMovePause);
            this.dPointMoveGroup.Controls.Add(this.btnPointMoveReStart);
            this.dPointMoveGroup.Controls.Add(this.btnPointMoveStop);
            this.dPointMoveGroup.Controls.Add(this.chkPointMoveStart);
            this.dPointMoveGroup.Font = null;
            this.dPointMoveGroup.Name = "dPointMoveGroup";
            this.dPointMoveGroup.TabStop = false;
            // 
            // chkPointMoveOverride
            // 
            this.chkPointMoveOverride.AccessibleDescription = null;
            this.chkPointMoveOverride.AccessibleName = null;
            resources.ApplyResources(this.chkPointMoveOverride, "chkPointMoveOverride");
            this.chkPointMoveOverride.BackgroundImage = null;
            this.chkPointMoveOverride.Font = null;
            this.chkPointMoveOverride.Name = "chkPointMoveOverride";
            this.chkPointMoveOverride.UseVisualStyleBackColor = true;
            // 
            // chkPointMovePause
            // 
            this.chkPointMovePause.AccessibleDescription = null;
            this.chkPointMovePause.AccessibleName = null;
            resources.ApplyResources(this.chkPointMovePause, "chkPointMovePause");
            this.chkPointMovePause.BackgroundImage = null;
            this.chkPointMovePause.Font = null;
            this.chkPointMovePause.Name = "chkPointMovePause";
            this.chkPointMovePause.UseVisualStyleBackColor = true;
            // 
            // btnPointMoveReStart
            // 
            this.btnPointMoveReStart.AccessibleDescription = null;
            this.btnPointMoveReStart.AccessibleName = null;
            resources.ApplyResources(this.btnPointMoveReStart, "btnPointMoveReStart");
            this.btnPointMoveReStart.BackgroundImage = null;
            this.btnPointMoveReStart.Font = null;
            this.btnPointMoveReStart.Name = "btnPointMoveReStart";
            this.btnPointMoveReStart.UseVisualStyleBackColor = true;
            // 
            // btnPointMoveStop
            // 
            this.btnPointMoveStop.AccessibleDescription = null;
            this.btnPointMoveStop.AccessibleName = null;
            resources.ApplyResources(this.btnPointMoveStop, "btnPointMoveStop");
            this.btnPointMoveStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPointMoveStop.BackgroundImage = null;
            this.btnPointMoveStop.Font = null;
            this.btnPointMoveStop.ForeColor = System.Drawing.Color.White;
            this.btnPointMoveStop.Name = "btnPointMoveStop";
            this.btnPointMoveStop.UseVisualStyleBackColor = false;
            // 
            // chkPointMoveStart
            // 
            this.chkPointMoveStart.AccessibleDescription = null;
            this.chkPointMoveStart.AccessibleName = null;
            resources.ApplyResources(this.chkPointMoveStart, "chkPointMoveStart");
            this.chkPointMoveStart.BackgroundImage = null;
            this.chkPointMoveStart.Font = null;
            this.chkPointMoveStart.Name = "chkPointMoveStart";
            this.chkPointMoveStart.UseVisualStyleBackColor = true;
            // 
            // pnlPointMove
            // 
            this.pnlPointMove.AccessibleDescription = null;
            this.pnlPointMove.AccessibleName = null;
            resources.ApplyResources(this.pnlPointMove, "pnlPointMove");
            this.pnlPointMove.BackgroundImage = null;
            this.pnlPointMove.Controls.Add(this.dPointMoveGroup);
            this.pnlPointMove.Font = null;
            this.pnlPointMove.Name = "pnlPointMove";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.dOriginSettingGroup);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // pnlHistoryMonitor
            // 
            this.pnlHistoryMonitor.AccessibleDescription = null;
            this.pnlHistoryMonitor.AccessibleName = null;
            resources.ApplyResources(this.pnlHistoryMonitor, "pnlHistoryMonitor");
            this.pnlHistoryMonitor.BackgroundImage = null;
            this.pnlHistoryMonitor.Controls.Add(this.grpHistoryMonitor);
            this.pnlHistoryMonitor.Font = null;
            this.pnlHistoryMonitor.Name = "pnlHistoryMonitor";
            // 
            // grpHistoryMonitor
            // 
            this.grpHistoryMonitor.AccessibleDescription = null;
            this.grpHistoryMonitor.AccessibleName = null;
            resources.ApplyResources(this.grpHistoryMonitor, "grpHistoryMonitor");
            this.grpHistoryMonitor.BackgroundImage = null;
            this.grpHistoryMonitor.DispData1Title = "";
            this.grpHistoryMonitor.DispData1Value = "";
            this.grpHistoryMonitor.DispData2Title = "";
            this.grpHistoryMonitor.DispData2Value = "";
            this.grpHistoryMonitor.DispData3Title = "";
            this.grpHistoryMonitor.DispData3Value_DEC = "";
            this.grpHistoryMonitor.DispData3Value_HEX = "";
            this.grpHistoryMonitor.Font = null;
            this.grpHistoryMonitor.Name = "grpHistoryMonitor";
            this.grpHistoryMonitor.TabStop = false;
            // 
            // CtrlPointMove
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "CtrlPointMove";
            this.pnlOptOperation.ResumeLayout(false);
            this.pnlOptParameter.ResumeLayout(false);
            this.dOriginSettingGroup.ResumeLayout(false);
            this.dPointMoveGroup.ResumeLayout(false);
            this.pnlPointMove.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlHistoryMonitor.ResumeLayout(false);
            this.pnlHistoryMonitor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox dPointMoveGroup;
        /// <summary>
        /// Protected, so derived controls can reach the four move controls; the other controls stay
        /// private.
        /// </summary>
        protected System.Windows.Forms.CheckBox chkPointMoveOverride;
        protected System.Windows.Forms.CheckBox chkPointMovePause;
        protected System.Windows.Forms.Button btnPointMoveStop;
        protected System.Windows.Forms.CheckBox chkPointMoveStart;
        private System.Windows.Forms.GroupBox dOriginSettingGroup;
        private System.Windows.Forms.Button btnOriginSetting;
        private System.Windows.Forms.Button btnPointMoveReStart;
        private System.Windows.Forms.Panel pnlPointMove;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlHistoryMonitor;
        /// <summary>
        /// Designer-created display that holds the titles and values of the three history fields;
        /// DispData2BackColor is a flag that updateHistoryMonitor uses both for the warning colour
        /// and as its already-warned marker.
        /// </summary>
        private HistoryMonitor grpHistoryMonitor;
    }
}
