/*
 * Provides the return-to-origin operation panel. Button and checkbox events send requests through
 * OperatorMng, and the driver's replies come back through OnOperationResponse, which routes each
 * one by its request type. A successful start, pause, restart or override reply is followed by a
 * Continue request. A Continue reply carrying "05", an accepted stop reply, or any rejected reply
 * puts CurrentState back to ServoOn or ServoOff and clears the pressed checkboxes. CurrentState
 * and PauseState are the state these paths share, and UpdateEnabledOperationControls rebuilds
 * every control's Enabled flag from them after each change.
 */
using System;
using System.Windows.Forms;

// Framework
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00051.Services;
using static CalvaVik.SetupSystem.SS00080.DSAmpInfo;
using CalvaVik.SetupSystem.SS10000.Communication;
using AxisManager = CalvaVik.SetupSystem.SS00090.AxisManager;

namespace CalvaVik.SetupSystem.SS10000.UIParts
{
    /// <summary>
    /// 原点復帰の操作部品です。
    /// </summary>
    public class CtrlReturnToOrigin : BaseCtrlOperation
    {
        #region Static Field variables
        static PointDataOperationManager.TestOperationResponder dp;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// CtrlReturnToOriginクラスの新しいインスタンスを初期化します。
        /// </summary>
        public CtrlReturnToOrigin()
        {
            InitializeComponent();
            // Tells the base class which tuning operation this panel performs.
            OpeType = TestOperationTuningService.TestOperationTuningType.PointDataReturnToOrigin;

            // オーバーライドの生存チェックボックスを操作対象コントロールとして設定
            // 動作開始時に、この配列に含まれるコントロールのChecked値をリセット（＝false）にする
            TargetCheckBox.Add(chkReturnOriginOverride);
            HasHandshake = false;
        }

        #endregion

        #region BaseCtrlOperationMethod

        /// <summary>
        /// 運転の停止操作を行います。
        /// </summary>
        public override bool OperationStop()
        {
            // The checkboxes are cleared only when the base stop succeeds, so a failed stop leaves
            // the start, override and pause checkboxes as they were.
            bool ret = base.OperationStop();

            // 停止操作を開始したら押されたままだったチェックボックスの状態リセット
            if(ret)
            {
                // If the override was still held, this also sends an OverrideStop request, and it
                // resets the pause state.
                cancelOptionFunction();    
            }
            
            return ret;
        }

        /// <summary>
        /// ポイントデータの登録をチェックし登録済みかを返します。
        /// </summary>
        protected override bool IsRegisteredDataBase()
        {
            // True when at least one of amp groups 000 to 007 has an address row for
            // return-to-origin; see isRegisteredDBReturnToOrigin.
            return isRegisteredDBReturnToOrigin();
        }

        /// <summary>
        /// ポイントデータに対するレスポンス結果の時の処理を記述します。
        /// </summary>
        protected override void OnOperationResponse(PointDataOperationManager.ResponseData rspData)
        {
            // All driver replies pass through the dispatcher below, keyed on the operation that
            // was requested.
            onOperationResponse(rspData);
        }

        /// <summary>
        /// 操作中かをかえします。
        /// </summary>
        public override bool IsOperation()
        {
            // True only in StartReturnOrigin, so during StopWaiting or a servo state the override
            // and continue replies are ignored.
            return isReturnToOriginOperation();
        }

        /// <summary>
        /// 画面に必要な部品のを生成します。
        /// </summary>
        public override void CreateItems(AxisManager axis)
        {
            // 生成時に契約している無しかチェックを行いなければ例外
            if (!IsRegisteredDataBase())
            {
                // With no registered address rows the user sees MSG_E020, and the exception stops
                // creation before any parameter or monitor parts are built.
                MessageManager.Show(this, MessageManager.GetMessage("MSG_E020"),
                    this.Text, MessageManager.MessageType.Error);
                throw new SetupApplicationException("Failed Create Item.");
            }
            // The setting group is built first, then the monitor group, then the base parts.
            createParameterSettingGroup();
            createParameterMonitorGroup();
            base.CreateItems(axis);
        }

        /// <summary>
        /// コントロールに対するイベントを登録します。
        /// </summary>
        protected override void SetControlEvent()
        {
            base.SetControlEvent();

            // The override checkbox gets press and release events as well as CheckedChanged, so it
            // acts as a hold-to-run control that is checked while the left mouse button or the
            // Space key is down.
            chkReturnOriginStart.CheckedChanged += new EventHandler(chkReturnOriginStart_CheckedChanged);
            chkReturnOriginPause.CheckedChanged += new EventHandler(chkReturnOriginPause_CheckedChanged);
            btnReturnOriginReStart.Click += new EventHandler(btnReturnOriginReStart_Click);
            btnReturnOriginStop.Click += new EventHandler(btnReturnOriginStop_Click);
            chkReturnOriginOverride.MouseDown += new MouseEventHandler(chkReturnOriginOverride_MouseDown);
            chkReturnOriginOverride.KeyDown += new KeyEventHandler(chkReturnOriginOverride_KeyDown);
            chkReturnOriginOverride.MouseUp += new MouseEventHandler(chkReturnOriginOverride_MouseUp);
            chkReturnOriginOverride.KeyUp += new KeyEventHandler(chkReturnOriginOverride_KeyUp);
            chkReturnOriginOverride.CheckedChanged += new EventHandler(chkReturnOriginOverride_CheckedChanged);
        }

        /// <summary>
        /// 各コントロールのイベントを削除を行います。
        /// </summary>
        protected override void DeleteControlEvent()
        {
            base.DeleteControlEvent();

            // Removing a new delegate for the same instance and method detaches the handler added
            // in SetControlEvent, because delegates compare equal by target and method.
            chkReturnOriginStart.CheckedChanged -= new EventHandler(chkReturnOriginStart_CheckedChanged);
            chkReturnOriginPause.CheckedChanged -= new EventHandler(chkReturnOriginPause_CheckedChanged);
            btnReturnOriginReStart.Click -= new EventHandler(btnReturnOriginReStart_Click);
            btnReturnOriginStop.Click -= new EventHandler(btnReturnOriginStop_Click);
            chkReturnOriginOverride.MouseDown -= new MouseEventHandler(chkReturnOriginOverride_MouseDown);
            chkReturnOriginOverride.KeyDown -= new KeyEventHandler(chkReturnOriginOverride_KeyDown);
            chkReturnOriginOverride.MouseUp -= new MouseEventHandler(chkReturnOriginOverride_MouseUp);
            chkReturnOriginOverride.KeyUp -= new KeyEventHandler(chkReturnOriginOverride_KeyUp);
            chkReturnOriginOverride.CheckedChanged -= new EventHandler(chkReturnOriginOverride_CheckedChanged);
        }

        /// <summary>
        /// 有効無効のコントロールを更新します。
        /// </summary>
        protected override void UpdateEnabledOperationControls()
        {
            // Decides every operation control's Enabled flag and whether the parameter group is
            // read-only, based on CurrentState, PauseState, parameter editing and servo state.
            switch (CurrentState)
            {
                // 初期化中
                case RunningState.Initializing:
                // サーボオフレスポンス待ち
                case RunningState.ServoOffWaiting:
                // サーボオンレスポンス待ち
                case RunningState.ServoOnWaiting:  
                // 停止中
                case RunningState.StopWaiting:
                    // While a request is pending, every control is disabled and parameters are
                    // read-only, so no second request can be sent before the reply arrives.
                    SetEnabledServoOffOnCase(false);
                    chkReturnOriginStart.Enabled = false;
                    chkReturnOriginPause.Enabled = false;
                    btnReturnOriginReStart.Enabled = false;
                    btnReturnOriginStop.Enabled = false;
                    chkReturnOriginOverride.Enabled = false;
                    SetReadOnlyGrpParameterSetting(true);
                    break;

                // サーボオフ完了
                case RunningState.ServoOff:
                // サーボオンが完了
                case RunningState.ServoOn:
                // 通常モード               
                default:
                    // If a parameter edit is in progress or the servo is off, all run controls are
                    // disabled and the parameter group stays editable.
                    bool isParamState = GetEditGrpParameterSetting();
                    // A null OperatorMng counts as servo off.
                    bool isServoonState = OperatorMng == null ? false : OperatorMng.ServoState;
                    SetEnabledServoOffOnCase(!isParamState);
                    UpdateServoOnOffChecked(isServoonState);

                    if (isParamState || !isServoonState)
                    {
                        chkReturnOriginStart.Enabled = false;
                        btnReturnOriginStop.Enabled = false;
                        chkReturnOriginPause.Enabled = false;
                        btnReturnOriginReStart.Enabled = false;
                        chkReturnOriginOverride.Enabled = false;
                        SetReadOnlyGrpParameterSetting(false);
                        break;
                    }

                    // PauseState keeps Initializing as its "not paused" value, and
                    // onOperationResponse_Pause stores CurrentState in it. Example while running
                    // unpaused: Stop, Pause and Override are enabled and ReStart is disabled;
                    // after a pause, ReStart is enabled and Override is disabled.
                    bool pauseState = PauseState != RunningState.Initializing;
                    bool isStopProcess = CurrentState == RunningState.StartReturnOrigin;

                    // Start stays enabled while running, but its AutoCheck is false once checked,
                    // so clicking it cannot uncheck it.
                    chkReturnOriginStart.Enabled = true;
                    btnReturnOriginStop.Enabled = isStopProcess;
                    chkReturnOriginPause.Enabled = isStopProcess;
                    btnReturnOriginReStart.Enabled = pauseState;
                    chkReturnOriginOverride.Enabled = isStopProcess && !pauseState;
                    // Parameters are read-only only while a return-to-origin run is in progress.
                    SetReadOnlyGrpParameterSetting(isStopProcess);
                    break;
            }
        }
        #endregion


        #region Check Method

        /// <summary>
        /// 原点復帰のポイントデータが登録されているかチェックします。
        /// </summary>
        /// <returns>
        /// true  : 原点復帰の登録されている
        /// false : 原点復帰未登録場合
        /// </returns>
        private bool isRegisteredDBReturnToOrigin()
        {
            // With no point data, nothing counts as registered.
            if (PointData == null)
            {
                return false;
            }
            // 登録チェック
            string[] ampNoList = new string[] 
            { 
                "000",
                "001",
                "002",
                "003",
                "004",
                "005",
                "006",
                "007"
            };

            int successCount = 0;

            // Any exception during table access or lookup is reported as unregistered rather than
            // propagated.
            try
            {
                TBL_500_SetupApplicationAddressDataTable addresTable =
                            PointData.dsAmpInfo.TBL_500_SetupApplicationAddress;

                foreach (string paramGroup in ampNoList)
                {
                    // AppNo AmpNoで検索
                    TBL_500_SetupApplicationAddressRow address =
                        addresTable.SelectRow(DBAppDivPointDataReturnOri, paramGroup);

                    if (address != null)
                    {
                        successCount++;
                    }
                }
            }
            catch
            {
                return false;
            }

            // One matching row among the eight groups is enough; for example, only "003" found
            // gives successCount 1 and returns true.
            if (successCount <= 0)
            {
                return false;
            }
            return true;

        }

        #endregion

        #region Event Method
        /// <summary>
        /// 原点復帰の開始操作のイベントです。
        /// </summary>
        private void chkReturnOriginStart_CheckedChanged(object sender, EventArgs e)
        {
            // Checking sends the start request and sets CurrentState. Turning AutoCheck off keeps
            // the box checked against further clicks, and only cancelOptionFunction unchecks it.
            CheckBox checkbox = (CheckBox)sender;
            if (checkbox.Checked)
            {
                requestReturnOrigin();
                checkbox.AutoCheck = false;
            }
            else
            {
                checkbox.AutoCheck = true;
            }
            UpdateEnabledOperationControls();

        }

        /// <summary>
        /// 各コントロールを非応答中に即可様にするためのイベントです
        /// </summary>
        private void btnReturnOriginStop_Click(object sender, EventArgs e)
        {
            // Moves to StopWaiting, which disables every control until the Stop reply arrives.
            requestOperationStop();
            UpdateEnabledOperationControls();
        }

        /// <summary>
        /// 一時停止実施を行うためのイベントです。
        /// </summary>
        private void chkReturnOriginPause_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;

            // A pause is sent only when not already paused. AutoCheck off keeps the box checked
            // until clearPauseState resets it after a restart or cancel. Unchecking does nothing
            // here.
            if (checkBox.Checked && PauseState == RunningState.Initializing)
            {
                requestOperationPause();
                checkBox.AutoCheck = false;
            }
        }

        /// <summary>
        /// 原点復帰を再開するためのイベントです。
        /// </summary>
        private void btnReturnOriginReStart_Click(object sender, EventArgs e)
        {
            // The pause state is cleared only when the Restart reply is accepted, not when the
            // button is clicked.
            requestOperationRestart();
        }

        /// <summary>
        /// オーバーライドが押される時のイベントです。
        /// </summary>
        private void chkReturnOriginOverride_MouseDown(object sender, MouseEventArgs e)
        {
            // Setting Checked directly runs the CheckedChanged handler, which sends OverrideStart
            // and turns off AutoCheck so the click that follows does not toggle the box back.
            if (e.Button == MouseButtons.Left)
            {
                ((CheckBox)sender).Checked = true;
                // TryReleasePressing reads this flag together with IsSpaceKeyDown.
                IsMouseLeftDown = true;
            }
        }

        /// <summary>
        /// オーバーライド中にスペースキーを押すなど不正アクセス防止のイベントです。
        /// </summary>
        private void chkReturnOriginOverride_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must be exactly Space with no modifier keys, while the KeyUp handler
            // compares KeyCode, so a release is recognized even with a modifier held.
            if (e.KeyData == Keys.Space)
            {
                ((CheckBox)sender).Checked = true;
                IsSpaceKeyDown = true;
            }
        }

        /// <summary>
        /// オーバーライドの押下を解除するためのイベントです。
        /// </summary>
        private void chkReturnOriginOverride_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the left-button flag is cleared, and release is then attempted, so a Space
                // key still held is also taken into account.
                IsMouseLeftDown = false;
                TryReleasePressing();
            }
        }

        /// <summary>
        /// オーバーライドの押下を解除するためのイベントです。
        /// </summary>
        private void chkReturnOriginOverride_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                IsSpaceKeyDown = false;
                TryReleasePressing();
            }
        }

        /// <summary>
        /// オーバーライドが押下される際の処理を記述したイベントです。
        /// </summary>
        private void chkReturnOriginOverride_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = (CheckBox)sender;
            // OverrideStart and OverrideStop are sent only during a run, but AutoCheck is toggled
            // either way so the pressed look stays consistent.
            if (checkbox.Checked)
            {
                if (IsOperation())
                {
                    requestReturnOriginOverrideStart();
                }
                checkbox.AutoCheck = false;
            }
            else
            {
                if (IsOperation())
                {
                    requestReturnOriginOverrideStop();
                }
                checkbox.AutoCheck = true;
            }
           UpdateEnabledOperationControls();

        }

        #endregion

        #region Method
        /// <summary>
        /// パラメータ設定部品を生成します。
        /// </summary>
        private void createParameterSettingGroup()
        {
            // These are the same eight amp groups checked at registration, so every group that can
            // count as registered gets parameter settings.
            string[] ampNoList = new string[] 
                    { 
                        "000",
                        "001",
                        "002",
                        "003",
                        "004",
                        "005",
                        "006",
                        "007"
                    };
            CreateParamterSetting(DBAppDivPointDataReturnOri, ampNoList);
        }

        /// <summary>
        /// モニタ部品を生成します。
        /// </summary>
        private void createParameterMonitorGroup()
        {

            // The monitor parts use a separate pair of groups, 100 and 101.
            string[] ampNoList = new string[]
                    { 
                         "100",
                         "101"
                    };
            CreateParamterMonitor(DBAppDivPointDataReturnOri, ampNoList);
        }

        /// <summary>
        /// 原点復帰操作中か操作中かかえします。
        /// </summary>
        private bool isReturnToOriginOperation()
        {
            if (CurrentState == RunningState.StartReturnOrigin)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 一時停止を初期化します。
        /// </summary>
        private void clearPauseState()
        {
            // Unchecking pause here fires its CheckedChanged handler, which acts only on Checked
            // true, so no request is sent. AutoCheck is restored so the box can be clicked again.
            PauseState = RunningState.Initializing;
            chkReturnOriginPause.Checked = false;
            chkReturnOriginPause.AutoCheck = true;
        }

        /// <summary>
        /// 原点復帰を開始要求を行います。
        /// </summary>
        private void requestReturnOrigin()
        {
            // Setting StartReturnOrigin makes IsOperation true, which
            // onOperationResponse_ReturnOrigin requires before it accepts the reply.
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.Start_ReturnOrigin);
            CurrentState = RunningState.StartReturnOrigin;
        }

        /// <summary>
        /// 運転を停止要求を行います。
        /// </summary>
        private void requestOperationStop()
        {
            // IsOperation is false in StopWaiting, so late continue or override replies are
            // dropped until the stop reply sets a servo state.
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.Stop);
            CurrentState = RunningState.StopWaiting;
        }

        /// <summary>
        /// 一時停止要求を行います。
        /// </summary>
        private void requestOperationPause()
        {
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.Pause);
        }

        /// <summary>
        /// 運転を再開要求を行います。
        /// </summary>
        private void requestOperationRestart()
        {
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.Restart);
        }

        /// <summary>
        ///  オーバーライドの押下要求を行います。
        /// </summary>
        private void requestReturnOriginOverrideStart()
        {
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.OverrideStart);
        }

        /// <summary>
        ///  オーバーライドの押下解除要求を行います。
        /// </summary>
        private void requestReturnOriginOverrideStop()
        {
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.OverrideStop);
        }

        /// <summary>
        /// 原点復帰の応答の二回目の電文を送信します。
        /// </summary>
        private void requestReturnOriginContinue()
        {
            // The predicate returns false only for "05", the result code that
            // onOperationResponse_Continue treats as normal completion.
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.Continue, 50,
                (string rspCode) =>
                {
                    return rspCode != "05";
                });
        }

        #endregion

        #region OnOperationResponse
        /// <summary>
        /// ドライバーからの応答に対する処理を行います。
        /// </summary>
        private void onOperationResponse(PointDataOperationManager.ResponseData rspData)
        {
            // Operations not listed here, and Start_PointMove, are ignored.
            switch (rspData.RequestOperation)
            {
                case PointDataOperationManager.Operation.ServoOn:
                    onOperationResponse_ServoOn(rspData);
                    break;

                case PointDataOperationManager.Operation.ServoOff:
                    onOperationResponse_ServoOff(rspData);
                    break;

                // 92 [リクエスト]原点復帰開
                case PointDataOperationManager.Operation.Start_ReturnOrigin:
                    onOperationResponse_ReturnOrigin(rspData);
                    break;

                // 92 [リクエスト]運転継続 
                case PointDataOperationManager.Operation.Continue:
                    onOperationResponse_Continue(rspData);
                    break;

                // 92 [リクエスト]停止開
                case PointDataOperationManager.Operation.Stop:
                    onOperationResponse_Stop(rspData);
                    break;

                // 114 [リクエスト]一時停止
                case PointDataOperationManager.Operation.Pause:
                    onOperationResponse_Pause(rspData);
                    break;

                // 115 [リクエスト]再開
                case PointDataOperationManager.Operation.Restart:
                    onOperationResponse_Restart(rspData);
                    break;

                // 123[リクエスト]オーバーライド
                case PointDataOperationManager.Operation.OverrideStart:
                // Press and release share one handler, since both only need a Continue request or
                // error handling.
                case PointDataOperationManager.Operation.OverrideStop:
                    onOperationResponse_Override(rspData);
                    break;

                // 125[リクエスト]始点セット情報開始
                case PointDataOperationManager.Operation.Start_PointMove:
                    break;
            }
        }

        /// <summary>
        /// サーボオン応答に対する処理を行います。
        /// </summary>
        private void onOperationResponse_ServoOn(PointDataOperationManager.ResponseData rspData)
        {
            // "00" moves the state to ServoOn only if a servo-on was being waited for. Any other
            // code is passed to TryContinueFromResCode.
            switch (rspData.ResultCode)
            {
                // 正常時
                case "00":
                    if (CurrentState == RunningState.ServoOnWaiting)
                    {
                        CurrentState = RunningState.ServoOn;
                    }
                    break;
                default:
                    TryContinueFromResCode(rspData.ResultCode);
                    break;
            }

            // Controls are refreshed for every reply, success or not.
            UpdateEnabledOperationControls();
        }

        /// <summary>
        /// サーボオフ応答に対する処理を行います。
        /// </summary>
        private void onOperationResponse_ServoOff(PointDataOperationManager.ResponseData rspData)
        {
            // Same pattern as servo-on: "00" completes only a pending ServoOffWaiting, and other
            // codes go to TryContinueFromResCode.
            switch (rspData.ResultCode)
            {
                // 正常時
                case "00":
                    if (CurrentState == RunningState.ServoOffWaiting)
                    {
                        CurrentState = RunningState.ServoOff;
                    }
                    break;
                default:
                    TryContinueFromResCode(rspData.ResultCode);
                    break;
            }

            UpdateEnabledOperationControls();
        }

        /// <summary>
        /// 原点復帰要求の応答の結果を待つ処理を記述します。
        /// </summary>
        private void onOperationResponse_ReturnOrigin(PointDataOperationManager.ResponseData rspData)
        {
            // A start reply arriving after the run has already ended or been stopped is dropped.
            if (CurrentState != RunningState.StartReturnOrigin)
            {
                return;
            }

            // An accepted start sends the first Continue and reports the run as executing. A
            // rejected code ends the run through errorReturnToOrigin.
            if (IsContinue(rspData.ResultCode))
            {
                requestReturnOriginContinue();
                UpdateEnabledOperationControls();
                RaiseExecStateChanged(true);
            }
            else
            {
                errorReturnToOrigin(rspData.ResultCode);
            }
        }

        /// <summary>
        /// 運転継続要求の応答の結果を待つ処理を記述します。
        /// </summary>
        private void onOperationResponse_Continue(PointDataOperationManager.ResponseData rspData)
        {
            // Continue replies are ignored unless a run is active.
            bool isOpe = IsOperation();
            if (!isOpe)
            {
                return;
            }

            if (IsContinue(rspData.ResultCode))
            {

                // 正常終了時に警告なし完了状態になったらStop状態に戻す処理
                if (rspData.ResultCode.Equals("05"))
                {
                    CurrentState = OperatorMng.ServoState ? RunningState.ServoOn : RunningState.ServoOff;
                    cancelOptionFunction();
                    RaiseExecStateChanged(false);
                }
                UpdateEnabledOperationControls();
            }
            else
            {
                errorReturnToOrigin(rspData.ResultCode);
            }
        }
        /// <summary>
        /// 運転停止要求の応答の結果を待つ処理を記述します。
        /// </summary>
        private void onOperationResponse_Stop(PointDataOperationManager.ResponseData rspData)
        {
            // warningもここに行き着く
            if (IsContinue(rspData.ResultCode))
            {
                // Not gated on IsOperation, because the state is StopWaiting here. An accepted
                // stop returns to the servo state, clears the checkboxes and reports the run as
                // stopped.
                CurrentState = OperatorMng.ServoState ? RunningState.ServoOn : RunningState.ServoOff;
                cancelOptionFunction();
                UpdateEnabledOperationControls();
                RaiseExecStateChanged(false);
            }
            else
            {
                errorReturnToOrigin(rspData.ResultCode);
            }
        }

        /// <summary>
        /// 一時停止要求の応答の結果を待つ処理を記述します。
        /// </summary>
        private void onOperationResponse_Pause(PointDataOperationManager.ResponseData rspData)
        {
            if (IsContinue(rspData.ResultCode))
            {
                // Storing CurrentState, normally StartReturnOrigin, makes PauseState differ from
                // Initializing, which marks the run as paused for UpdateEnabledOperationControls
                // and the override handler.
                PauseState = CurrentState;
                // 運転継続要求送信(2)
                requestReturnOriginContinue();
                UpdateEnabledOperationControls();
            }
            else
            {
                errorReturnToOrigin(rspData.ResultCode);
            }
        }

        /// <summary>
        /// 再開要求の応答の結果を待つ処理を記述します。
        /// </summary>
        private void onOperationResponse_Restart(PointDataOperationManager.ResponseData rspData)
        {
            if (IsContinue(rspData.ResultCode))
            {
                // The pause is cleared before the Continue request, so the refresh that follows
                // enables Override again and disables ReStart.
                clearPauseState();
                // 運転継続要求送信(2)
                requestReturnOriginContinue();
                UpdateEnabledOperationControls();
            }
            else
            {
                errorReturnToOrigin(rspData.ResultCode);
            }
        }

        /// <summary>
        /// オーバーライド要求の応答の結果を待つ処理を記述します。
        /// </summary>
        private void onOperationResponse_Override(PointDataOperationManager.ResponseData rspData)
        {
            bool isOpe = IsOperation();
            // Override replies are ignored while paused as well as when no run is active.
            if (!isOpe || PauseState != RunningState.Initializing)
            {
                return;
            }

            if (IsContinue(rspData.ResultCode))
            {
                // 運転継続要求送信(2)
                requestReturnOriginContinue();
                UpdateEnabledOperationControls();
            }
            else
            {
                errorReturnToOrigin(rspData.ResultCode);
            }
        }

        #endregion

        /// <summary>
        /// オプション機能をキャンセルを行います。
        /// </summary>
        private void cancelOptionFunction()
        {
            // The handler is detached while unchecking so the change does not run
            // chkReturnOriginStart_CheckedChanged. AutoCheck is restored so the next click can
            // start again.
            if (chkReturnOriginStart.Checked)
            {
                chkReturnOriginStart.CheckedChanged -= new EventHandler(chkReturnOriginStart_CheckedChanged);
                chkReturnOriginStart.Checked = false;
                chkReturnOriginStart.AutoCheck = true;
                chkReturnOriginStart.CheckedChanged += new EventHandler(chkReturnOriginStart_CheckedChanged);
            }

            if (chkReturnOriginOverride.Checked)
            {
                // Unchecking with the handler detached avoids a second, IsOperation-gated
                // OverrideStop. Instead the stop is sent explicitly here, whatever the current
                // state.
                chkReturnOriginOverride.CheckedChanged -= new EventHandler(chkReturnOriginOverride_CheckedChanged);
                chkReturnOriginOverride.Checked = false;
                chkReturnOriginOverride.AutoCheck = true;
                chkReturnOriginOverride.CheckedChanged += new EventHandler(chkReturnOriginOverride_CheckedChanged);
                requestReturnOriginOverrideStop();
            }
            // Pause is always reset, even if neither checkbox was checked.
            clearPauseState();
        }

        /// <summary>
        /// エラー終了時の処理設定を行います。
        /// </summary>
        private void errorReturnToOrigin(string code)
        {
            // Order matters: the state is reset and the checkboxes cleared before the refresh so
            // controls reflect the idle state, and SetErrAndTabClose runs last with the failing
            // code.
            CurrentState = OperatorMng.ServoState ? RunningState.ServoOn : RunningState.ServoOff;
            cancelOptionFunction();
            UpdateEnabledOperationControls();
            RaiseExecStateChanged(false);
            SetErrAndTabClose(code);
        }

        #region Designer

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// pnlReturnOrigin holds dReturnOriginGroup, which holds the five run controls;
        /// InitializeComponent adds the panel to pnlOptOperation.
        /// </summary>
        private System.Windows.Forms.GroupBox dReturnOriginGroup;
        protected System.Windows.Forms.CheckBox chkReturnOriginPause;
        protected System.Windows.Forms.Button btnReturnOriginStop;
        protected System.Windows.Forms.CheckBox chkReturnOriginStart;
        private System.Windows.Forms.Button btnReturnOriginReStart;
        protected System.Windows.Forms.CheckBox chkReturnOriginOverride;
        private System.Windows.Forms.Panel pnlReturnOrigin;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base release
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlReturnToOrigin));
            this.dReturnOriginGroup = new System.Windows.Forms.GroupBox();
            this.chkReturnOriginOverride = new System.Windows.Forms.CheckBox();
            this.btnReturnOriginReStart = new System.Windows.Forms.Button();
            this.chkReturnOriginPause = new System.Windows.Forms.CheckBox();
            this.btnReturnOriginStop = new System.Windows.Forms.Button();
            this.chkReturnOriginStart = new System.Windows.Forms.CheckBox();
            this.pnlReturnOrigin = new System.Windows.Forms.Panel();
            this.pnlOptOperation.SuspendLayout();
            this.dReturnOriginGroup.SuspendLayout();
            this.pnlReturnOrigin.SuspendLayout();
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
            this.pnlOptOperation.Controls.Add(this.pnlReturnOrigin);
            this.pnlOptOperation.Font = null;
            // 
            // pnlOptParameter
            // 
            this.pnlOptParameter.AccessibleDescription = null;
            this.pnlOptParameter.AccessibleName = null;
            resources.ApplyResources(this.pnlOptParameter, "pnlOptParameter");
            this.pnlOptParameter.BackgroundImage = null;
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
            // dReturnOriginGroup
            // 
            this.dReturnOriginGroup.AccessibleDescription = null;
            this.dReturnOriginGroup.AccessibleName = null;
            resources.ApplyResources(this.dReturnOriginGroup, "dReturnOriginGroup");
            this.dReturnOriginGroup.BackgroundImage = null;
            this.dReturnOriginGroup.Controls.Add(this.chkReturnOriginOverride);
            this.dReturnOriginGroup.Controls.Add(this.btnReturnOriginReStart);
            this.dReturnOriginGroup.Controls.Add(this.chkReturnOriginPause);
            this.dReturnOriginGroup.Controls.Add(this.btnReturnOriginStop);
            this.dReturnOriginGroup.Controls.Add(this.chkReturnOriginStart);
            this.dReturnOriginGroup.Font = null;
            this.dReturnOriginGroup.Name = "dReturnOriginGroup";
            this.dReturnOriginGroup.TabStop = false;
            // 
            // chkReturnOriginOverride
            // 
            this.chkReturnOriginOverride.AccessibleDescription = null;
            this.chkReturnOriginOverride.AccessibleName = null;
            resources.ApplyResources(this.chkReturnOriginOverride, "chkReturnOriginOverride");
            this.chkReturnOriginOverride.BackgroundImage = null;
            this.chkReturnOriginOverride.Font = null;
            this.chkReturnOriginOverride.Name = "chkReturnOriginOverride";
            this.chkReturnOriginOverride.UseVisualStyleBackColor = true;
            // 
            // btnReturnOriginReStart
            // 
            this.btnReturnOriginReStart.AccessibleDescription = null;
            this.btnReturnOriginReStart.AccessibleName = null;
            resources.ApplyResources(this.btnReturnOriginReStart, "btnReturnOriginReStart");
            this.btnReturnOriginReStart.BackgroundImage = null;
            this.btnReturnOriginReStart.Font = null;
            this.btnReturnOriginReStart.Name = "btnReturnOriginReStart";
            this.btnReturnOriginReStart.UseVisualStyleBackColor = true;
            // 
            // chkReturnOriginPause
            // 
            this.chkReturnOriginPause.AccessibleDescription = null;
            this.chkReturnOriginPause.AccessibleName = null;
            resources.ApplyResources(this.chkReturnOriginPause, "chkReturnOriginPause");
            this.chkReturnOriginPause.BackgroundImage = null;
            this.chkReturnOriginPause.Font = null;
            this.chkReturnOriginPause.Name = "chkReturnOriginPause";
            this.chkReturnOriginPause.UseVisualStyleBackColor = true;
            // 
            // btnReturnOriginStop
            // 
            this.btnReturnOriginStop.AccessibleDescription = null;
            this.btnReturnOriginStop.AccessibleName = null;
            resources.ApplyResources(this.btnReturnOriginStop, "btnReturnOriginStop");
            this.btnReturnOriginStop.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnReturnOriginStop.BackgroundImage = null;
            this.btnReturnOriginStop.Font = null;
            this.btnReturnOriginStop.ForeColor = System.Drawing.Color.White;
            this.btnReturnOriginStop.Name = "btnReturnOriginStop";
            this.btnReturnOriginStop.UseVisualStyleBackColor = false;
            // 
            // chkReturnOriginStart
            // 
            this.chkReturnOriginStart.AccessibleDescription = null;
            this.chkReturnOriginStart.AccessibleName = null;
            resources.ApplyResources(this.chkReturnOriginStart, "chkReturnOriginStart");
            this.chkReturnOriginStart.BackgroundImage = null;
            this.chkReturnOriginStart.Font = null;
            this.chkReturnOriginStart.Name = "chkReturnOriginStart";
            this.chkReturnOriginStart.UseVisualStyleBackColor = true;
            // 
            // pnlReturnOrigin
            // 
            this.pnlReturnOrigin.AccessibleDescription = null;
            this.pnlReturnOrigin.AccessibleName = null;
            resources.ApplyResources(this.pnlReturnOrigin, "pnlReturnOrigin");
            this.pnlReturnOrigin.BackgroundImage = null;
            this.pnlReturnOrigin.Controls.Add(this.dReturnOriginGroup);
            this.pnlReturnOrigin.Font = null;
            this.pnlReturnOrigin.Name = "pnlReturnOrigin";
            // 
            // CtrlReturnToOrigin
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "CtrlReturnToOrigin";
            this.pnlOptOperation.ResumeLayout(false);
            this.dReturnOriginGroup.ResumeLayout(false);
            this.pnlReturnOrigin.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
