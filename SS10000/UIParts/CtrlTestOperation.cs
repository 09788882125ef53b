/*
 * Drives point-data test operation from four hold-to-run JOG toggle buttons, four step buttons and
 * a Stop button, built on BaseCtrlOperation's servo and parameter handling. Pressing a JOG button
 * with the mouse or the space key checks it, and that check starts an operation request through
 * OperatorMng with the period OperationContinuePeriod. Unchecking a JOG button or clicking Stop
 * sends a stop request. Replies arrive in OnOperationResponse, which returns CurrentState to
 * ServoOn or ServoOff on completion or error and then recomputes which controls are enabled.
 * CreateItems refuses to build the controls when no test-operation setting code is registered.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS10000.Communication;
using AxisManager = CalvaVik.SetupSystem.SS00090.AxisManager;

namespace CalvaVik.SetupSystem.SS10000.UIParts
{
    /// <summary>
    /// ポイントデータの試験運転（JOG 送り・1 ステップ送り）の操作部品です。
    /// JOG は押している間だけ動作し、離すと停止要求を出します。
    /// </summary>
    public class CtrlTestOperation : BaseCtrlOperation
    {
        /// <summary>
        /// Codes within the test-operation division; IsRegisteredDataBase needs at least one of the
        /// setting codes to be present.
        /// </summary>
        private static readonly string[] SettingCodes = { "000", "001", "002", "003", "004", "005", "006", "007" };
        private static readonly string[] MonitorCodes = { "100", "101" };

        private readonly GroupBox dTestOperationGroup = new GroupBox();
        private readonly CheckBox chkJogHighPlus = new CheckBox();
        private readonly CheckBox chkJogHighMinus = new CheckBox();
        private readonly CheckBox chkJogSlowPlus = new CheckBox();
        private readonly CheckBox chkJogSlowMinus = new CheckBox();
        private readonly Button btnStepHighPlus = new Button();
        private readonly Button btnStepHighMinus = new Button();
        private readonly Button btnStepSlowPlus = new Button();
        private readonly Button btnStepSlowMinus = new Button();
        private readonly Button btnStop = new Button();

        public CtrlTestOperation()
        {
            OpeType = TestOperationTuningService.TestOperationTuningType.PointDataTestOperation;
            HasHandshake = false;

            dTestOperationGroup.Text = "JOG / Step";
            dTestOperationGroup.SetBounds(3, 3, 330, 110);
            // Buttons are placed left to right, 78 px apart from x 10, in the order high minus,
            // low minus, low plus, high plus; e.g. the fourth button is at x 244.
            int x = 10;
            foreach (var item in new[] {
                Tuple.Create(chkJogHighMinus, "JOG High -"), Tuple.Create(chkJogSlowMinus, "JOG Low -"),
                Tuple.Create(chkJogSlowPlus, "JOG Low +"), Tuple.Create(chkJogHighPlus, "JOG High +") })
            {
                item.Item1.Appearance = Appearance.Button;
                item.Item1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                item.Item1.Text = item.Item2;
                item.Item1.SetBounds(x, 20, 75, 25);
                x += 78;
            }
            x = 10;
            foreach (var item in new[] {
                Tuple.Create(btnStepHighMinus, "Step High -"), Tuple.Create(btnStepSlowMinus, "Step Low -"),
                Tuple.Create(btnStepSlowPlus, "Step Low +"), Tuple.Create(btnStepHighPlus, "Step High +") })
            {
                item.Item1.Text = item.Item2;
                item.Item1.SetBounds(x, 50, 75, 25);
                x += 78;
            }
            btnStop.Text = "Stop";
            btnStop.SetBounds(10, 80, 75, 25);
            dTestOperationGroup.Controls.AddRange(new Control[] {
                chkJogHighMinus, chkJogSlowMinus, chkJogSlowPlus, chkJogHighPlus,
                btnStepHighMinus, btnStepSlowMinus, btnStepSlowPlus, btnStepHighPlus, btnStop });
            pnlOptOperation.Controls.Add(dTestOperationGroup);

            // 離したときに TryReleasePressing が解除する JOG ボタン
            TargetCheckBox.AddRange(new[] { chkJogHighPlus, chkJogHighMinus, chkJogSlowPlus, chkJogSlowMinus });
        }

        #region BaseCtrlOperationMethod

        /// <summary>
        /// Returns true at the first SettingCodes entry found in TBL_500 for the test-operation
        /// division, and false with no PointData or no match.
        /// </summary>
        protected override bool IsRegisteredDataBase()
        {
            if (PointData == null)
            {
                return false;
            }
            var table = PointData.dsAmpInfo.TBL_500_SetupApplicationAddress;
            foreach (string code in SettingCodes)
            {
                if (table.SelectRow(DBAppDivPointDataTestOpe, code) != null)
                {
                    return true;
                }
            }
            return false;
        }

        public override bool IsOperation()
        {
            // Only the four JOG and four step states count as operating; servo, waiting and
            // initializing states do not.
            switch (CurrentState)
            {
                case RunningState.Jog_HighSpeedPlus:
                case RunningState.Jog_HighSpeedMinus:
                case RunningState.Jog_SlowSpeedPlus:
                case RunningState.Jog_SlowSpeedMinus:
                case RunningState.OneStep_HighSpeedPlus:
                case RunningState.OneStep_HighSpeedMinus:
                case RunningState.OneStep_SlowSpeedPlus:
                case RunningState.OneStep_SlowSpeedMinus:
                    return true;
            }
            return false;
        }

        public override void CreateItems(AxisManager axis)
        {
            // Shows an error and throws, so callers must handle SetupApplicationException.
            if (!IsRegisteredDataBase())
            {
                MessageManager.Show(this, MessageManager.GetMessage("MSG_E020"), this.Text, MessageManager.MessageType.Error);
                throw new SetupApplicationException("Failed Create Item.");
            }
            // The setting and monitor items are registered before base.CreateItems runs.
            CreateParamterSetting(DBAppDivPointDataTestOpe, SettingCodes);
            CreateParamterMonitor(DBAppDivPointDataTestOpe, MonitorCodes);
            base.CreateItems(axis);
        }

        protected override void SetControlEvent()
        {
            base.SetControlEvent();
            foreach (var chk in TargetCheckBox)
            {
                chk.MouseDown += jog_MouseDown;
                chk.MouseUp += jog_MouseUp;
                chk.KeyDown += jog_KeyDown;
                chk.KeyUp += jog_KeyUp;
                chk.CheckedChanged += jog_CheckedChanged;
            }
            btnStepHighPlus.Click += step_Click;
            btnStepHighMinus.Click += step_Click;
            btnStepSlowPlus.Click += step_Click;
            btnStepSlowMinus.Click += step_Click;
            btnStop.Click += btnStop_Click;
        }

        /// <summary>
        /// Must unhook exactly what SetControlEvent hooks, so the two lists have to stay in step.
        /// </summary>
        protected override void DeleteControlEvent()
        {
            base.DeleteControlEvent();
            foreach (var chk in TargetCheckBox)
            {
                chk.MouseDown -= jog_MouseDown;
                chk.MouseUp -= jog_MouseUp;
                chk.KeyDown -= jog_KeyDown;
                chk.KeyUp -= jog_KeyUp;
                chk.CheckedChanged -= jog_CheckedChanged;
            }
            btnStepHighPlus.Click -= step_Click;
            btnStepHighMinus.Click -= step_Click;
            btnStepSlowPlus.Click -= step_Click;
            btnStepSlowMinus.Click -= step_Click;
            btnStop.Click -= btnStop_Click;
        }

        protected override void UpdateEnabledOperationControls()
        {
            bool servoOn = OperatorMng != null && OperatorMng.ServoState;
            // While waiting for an initialize, servo or stop reply, servo switching and all motion
            // buttons are disabled and the parameter group is read-only.
            bool waiting = CurrentState == RunningState.Initializing || CurrentState == RunningState.ServoOnWaiting
                || CurrentState == RunningState.ServoOffWaiting || CurrentState == RunningState.StopWaiting;
            // Editing the parameter group blocks servo switching and all motion until editing
            // ends.
            bool editing = !waiting && GetEditGrpParameterSetting();
            SetEnabledServoOffOnCase(!waiting && !editing && !IsOperation());
            if (!waiting)
            {
                UpdateServoOnOffChecked(servoOn);
            }
            bool ready = !waiting && !editing && servoOn;
            foreach (var chk in TargetCheckBox)
            {
                // During an operation only the held JOG button stays enabled, so it can still be
                // released.
                chk.Enabled = ready && (!IsOperation() || chk.Checked);
            }
            foreach (var btn in new[] { btnStepHighPlus, btnStepHighMinus, btnStepSlowPlus, btnStepSlowMinus })
            {
                btn.Enabled = ready && !IsOperation();
            }
            btnStop.Enabled = !waiting && IsOperation();
            SetReadOnlyGrpParameterSetting(waiting || IsOperation());
        }

        protected override void OnOperationResponse(PointDataOperationManager.ResponseData rspData)
        {
            switch (rspData.RequestOperation)
            {
                case PointDataOperationManager.Operation.ServoOn:
                case PointDataOperationManager.Operation.ServoOff:
                    // "00" moves a waiting servo state to its target; any other code is passed to
                    // TryContinueFromResCode.
                    if (rspData.ResultCode == "00")
                    {
                        if (CurrentState == RunningState.ServoOnWaiting) CurrentState = RunningState.ServoOn;
                        else if (CurrentState == RunningState.ServoOffWaiting) CurrentState = RunningState.ServoOff;
                    }
                    else
                    {
                        TryContinueFromResCode(rspData.ResultCode);
                    }
                    break;

                case PointDataOperationManager.Operation.Stop:
                    // A stop reply that IsContinue accepts ends the operation normally; otherwise
                    // it is handled as an error.
                    if (IsContinue(rspData.ResultCode))
                    {
                        endOperation();
                    }
                    else
                    {
                        errorOperation(rspData.ResultCode);
                    }
                    break;

                case PointDataOperationManager.Operation.Jog_HighSpeedPlus:
                case PointDataOperationManager.Operation.Jog_HighSpeedMinus:
                case PointDataOperationManager.Operation.Jog_SlowSpeedPlus:
                case PointDataOperationManager.Operation.Jog_SlowSpeedMinus:
                case PointDataOperationManager.Operation.OneStep_HighSpeedPlus:
                case PointDataOperationManager.Operation.OneStep_HighSpeedMinus:
                case PointDataOperationManager.Operation.OneStep_SlowSpeedPlus:
                case PointDataOperationManager.Operation.OneStep_SlowSpeedMinus:
                    // Late motion replies after the operation has ended are ignored, and because
                    // this returns instead of breaking, the control update below is skipped as
                    // well.
                    if (!IsOperation())
                    {
                        return;
                    }
                    if (!IsContinue(rspData.ResultCode))
                    {
                        errorOperation(rspData.ResultCode);
                    }
                    else if (rspData.ResultCode == PointDataOperationManager.ResultCode.SuccessedComplete)
                    {
                        // 1 ステップ送りの完了
                        endOperation();
                    }
                    break;
            }
            UpdateEnabledOperationControls();
        }

        #endregion

        #region JOG / ステップ操作

        private void jog_MouseDown(object sender, MouseEventArgs e)
        {
            // Checking the box is what starts JOG, through jog_CheckedChanged.
            if (e.Button == MouseButtons.Left)
            {
                IsMouseLeftDown = true;
                ((CheckBox)sender).Checked = true;
            }
        }

        private void jog_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The flag is cleared before TryReleasePressing is called, so the release sees the
                // mouse button as up.
                IsMouseLeftDown = false;
                TryReleasePressing();
            }
        }

        private void jog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown compares KeyData, so Space with a modifier held does not start JOG; KeyUp
            // compares KeyCode, so releasing Space ends JOG even with a modifier held.
            if (e.KeyData == Keys.Space)
            {
                IsSpaceKeyDown = true;
                ((CheckBox)sender).Checked = true;
            }
        }

        private void jog_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                IsSpaceKeyDown = false;
                TryReleasePressing();
            }
        }

        private void jog_CheckedChanged(object sender, EventArgs e)
        {
            var chk = (CheckBox)sender;
            // 押下中はクリックで戻らないようにする
            chk.AutoCheck = !chk.Checked;
            if (chk.Checked)
            {
                // No new JOG starts while another operation runs or without an operation manager.
                if (IsOperation() || OperatorMng == null)
                {
                    return;
                }
                // The RunningState is parsed from the operation's name, so both enums must have
                // members with identical names.
                var op = chk == chkJogHighPlus ? PointDataOperationManager.Operation.Jog_HighSpeedPlus
                    : chk == chkJogHighMinus ? PointDataOperationManager.Operation.Jog_HighSpeedMinus
                    : chk == chkJogSlowPlus ? PointDataOperationManager.Operation.Jog_SlowSpeedPlus
                    : PointDataOperationManager.Operation.Jog_SlowSpeedMinus;
                startOperation(op, (RunningState)Enum.Parse(typeof(RunningState), op.ToString()), OperationContinuePeriod);
            }
            else if (IsOperation())
            {
                // Unchecking during an operation only requests a stop; the state changes when the
                // stop reply arrives.
                requestStop();
            }
        }

        private void step_Click(object sender, EventArgs e)
        {
            // Step buttons are ignored while an operation runs or without an operation manager.
            if (IsOperation() || OperatorMng == null)
            {
                return;
            }
            var op = sender == btnStepHighPlus ? PointDataOperationManager.Operation.OneStep_HighSpeedPlus
                : sender == btnStepHighMinus ? PointDataOperationManager.Operation.OneStep_HighSpeedMinus
                : sender == btnStepSlowPlus ? PointDataOperationManager.Operation.OneStep_SlowSpeedPlus
                : PointDataOperationManager.Operation.OneStep_SlowSpeedMinus;
            // 1 ステップ送りは完了(05)の応答で繰り返しを止める
            startOperation(op, (RunningState)Enum.Parse(typeof(RunningState), op.ToString()), OperationContinuePeriod,
                rsp => rsp != PointDataOperationManager.ResultCode.SuccessedComplete);
        }

        /// <summary>
        /// Stop sends a request only during an operation, and the state changes on the reply.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (IsOperation())
            {
                requestStop();
            }
        }

        private void startOperation(PointDataOperationManager.Operation op, RunningState state, int cycleTime,
            PointDataOperationManager.TestOperationResponder responder = null)
        {
            // The request is sent before CurrentState changes; the controls are then refreshed and
            // execution is reported as started.
            OperatorMng.RequestOperation(op, cycleTime, responder);
            CurrentState = state;
            UpdateEnabledOperationControls();
            RaiseExecStateChanged(true);
        }

        private void requestStop()
        {
            OperatorMng.RequestOperation(PointDataOperationManager.Operation.Stop);
        }

        private void endOperation()
        {
            // CurrentState becomes a servo state before the JOG buttons are unchecked, so the
            // jog_CheckedChanged calls this triggers find no operation and send no second stop.
            CurrentState = OperatorMng != null && OperatorMng.ServoState ? RunningState.ServoOn : RunningState.ServoOff;
            foreach (var chk in TargetCheckBox)
            {
                chk.Checked = false;
            }
            RaiseExecStateChanged(false);
        }

        private void errorOperation(string resultCode)
        {
            // The operation is ended before the result code is handled.
            endOperation();
            TryContinueFromResCode(resultCode);
        }

        #endregion
    }
}
