/*
 * Jog test-operation form built on FrmBaseSS04000. On load it restores three saved move conditions
 * from the axis's TestOperationDatas into movecon1 to movecon3, and writes each accepted value
 * through MoveConWrite. It also starts a 100 ms polling timer. In release stop mode, pressing the
 * left mouse button or Space on the plus or minus jog check box checks that box. Both boxes are
 * unchecked once neither input is still held, and the timer reads the real key state through
 * GetAsyncKeyState so a missed release is still caught. On close, the timer is disposed and the
 * current move condition values are saved back to the axis.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS00510.Properties;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS04200;

namespace CalvaVik.SetupSystem.SS04000
{
    public class FrmSS04010 : FrmBaseSS04000
    {
        #region Constant Value
        /// <summary>
        /// Passed to the base constructor; how the base uses it is decided there.
        /// </summary>
        private const string CODE_ACTIONSETTING_PREFIX = "2";
        /// <summary>
        /// Interval in milliseconds, so the key state is checked about ten times a second.
        /// </summary>
        private const int DefaultPollingInterval = 100;
        #endregion

        #region Property
        /// <summary>
        /// Created in OnLoad and disposed in both OnFormClosed and Dispose; it is set to null after
        /// disposal so the other path skips it.
        /// </summary>
        private Timer pollingTimer;
        /// <summary>
        /// Set by the Space KeyDown on a jog box and cleared by KeyUp or by pollKeyState;
        /// tryReleasePressing acts only when both this flag and isMouseLeftDown are false.
        /// </summary>
        private bool isSpaceKeyDown;
        private bool isMouseLeftDown;
        #endregion

        #region Designer Fields
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.GroupBox grpStopMode;
        private System.Windows.Forms.RadioButton rdoStopModeRelease;
        private System.Windows.Forms.RadioButton rdoStopModeButton;
        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmSS04010()
            : base(CODE_ACTIONSETTING_PREFIX)
        {
            InitializeComponent();

            // Only the rdoStopModeButton CheckedChanged handler changes this afterwards, setting
            // it to the state of the release radio button.
            IsStopButtonDisable = false;
        }
        #endregion

        /// <summary>
        /// プリント情報用の機能名称
        /// </summary>
        protected override string WindowName
        {
            get
            {
                return SystemConstant.GetModuleName(SystemConstant.Module_Type.JOG_OPERATION);
            }
        }

        /// <summary>
        /// 動作確認 動作区分
        /// </summary>
        protected override TestOperationTuningService.TestOperationTuningType TestOperationCode
        {
            get
            {
                return TestOperationTuningService.TestOperationTuningType.JogOperation;
            }
        }

        #region OnLoad
        /// <summary>
        /// フォームがロードされたときの処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // This is a Windows Forms timer, so Tick runs on the UI thread and pollKeyState can
            // touch the check boxes directly.
            pollingTimer = new Timer();

            // Jog押し中の場合は停止するまで、JOG運転を続ける必要があるので
            // タイマーを使って定期的にサーボアンプにJOG運転コマンドを送信する。
            pollingTimer.Tick += (s, a) =>
            {
                pollKeyState();
            };
            pollingTimer.Interval = DefaultPollingInterval;
            pollingTimer.Enabled = true;

            // Runs after base.OnLoad has finished, then restores the saved jog conditions into the
            // controls.
            initialSettingsConditionInfo();
        }
        #endregion

        #region OnFormClosed
        /// <summary>
        /// フォームが閉じられた直後の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // リソースの解法
            if (pollingTimer != null)
            {
                pollingTimer.Dispose();
                // Nulling here lets Dispose skip a second disposal of the timer.
                pollingTimer = null;
            }
            // メモリの値を貯める
            setProjectFileReadData();
            // The values are saved before base.OnFormClosed runs.
            base.OnFormClosed(e);
        }
        #endregion

        #region MoveStartExtraProc
        /// <summary>
        /// 動作確認開始時の追加処理
        /// </summary>
        protected override void MoveStartExtraProc()
        {
            // Adds nothing to the base start behaviour for jog.
            base.MoveStartExtraProc();
        }
        #endregion

        #region ReadMoveConditionInfo
        /// <summary>
        /// アンプから現在の[移動条件]情報を読み込み
        /// </summary>
        /// <returns>判定結果</returns>
        protected override bool ReadMoveConditionInfo()
        {
            // AxisNo is parsed as hexadecimal, so "0A" gives 10. A value that is not hex, or is
            // above FF, makes byte.Parse throw.
            RequestProcess req = new RequestProcess(byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));

            //移動条件情報
            foreach (CtrlMoveCondition cmc in listMoveControl)
            {
                // Conditions with no data row or an already-known value are skipped. The same
                // filter is repeated in the receive loop so that idx pairs each reply with the
                // request sent in the same order.
                if (cmc.DataRow == null || cmc.NoNeedToRead)
                    continue;

                req.SendService.Add(AddressParameterReadService.CreateSendServiceString(
                cmc.Address, cmc.DataLen));
            }

            //通信失敗の時は読み込まないので、送信データがない。
            if (req.SendService.Count <= 0)
            {
                // When every condition was skipped, or the list is empty, nothing is sent and the
                // call still counts as success.
                return true;
            }

            Send(req);

            if (req.Result == CommunicationResult.Success)
            {
                int idx = 0;
                foreach (CtrlMoveCondition cmc in listMoveControl)
                {
                    if (cmc.DataRow == null || cmc.NoNeedToRead)
                        continue;

                    // Element 1 of the parsed reply is taken as the control's value.
                    cmc.Value = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(cmc.DataRow.DataLen), req.RecvService[idx])[1];
                    // Later calls skip this condition until something clears the flag.
                    cmc.NoNeedToRead = true;
                    cmc.IsAmpError = cmc.IsError;

                    idx++;
                }
                return true;
            }
            // On a failed send, no control value is changed.
            return false;
        }
        #endregion

        #region methods
        /// <summary>
        /// MenuStrip - Help - operating manual
        /// </summary>
        /// <param name="sender">event caller</param>
        /// <param name="e">event data</param>
        protected override void mnuHelpManual_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A failure to open the manual is logged and reported as MSG_E000 with the form's
                // title, rather than thrown.
                WebManager.Instance.Exce_HelpPage(this, Resources_OperatingManual.Manual_TestJog);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text);
            }
        }
        #endregion

        #region Finalizer

        /// <summary>
        /// リソースの解放(Disposeのオーバーライド)
        /// </summary>
        /// <param name="disposing">.NET内部で使用するDispose用(user呼び出しの場合はtrue)</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Also releases the timer when the form is disposed without going through
                // OnFormClosed.
                if (pollingTimer != null)
                {
                    pollingTimer.Dispose();
                    pollingTimer = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region EventProc - Radio
        //--------------------------------------------------
        // EventProc - Radio
        //--------------------------------------------------
        #region Radio Change

        /// <summary>
        /// 停止モードラジオボタンチェンジ
        /// </summary>
        /// <param name="sender">event cauller</param>
        /// <param name="e">event data</param>
        private void rdoStopPush_CheckedChanged(object sender, EventArgs e)
        {
            // Wired only to rdoStopModeButton. Because both radio buttons share one group, this
            // handler runs whichever way the mode switches, and it warns only when switching into
            // button mode.
            if (rdoStopModeButton.Checked)
            {
                MessageManager.Show("MSG_04000_W001", Text);
            }
            IsStopButtonDisable = rdoStopModeRelease.Checked;
        }
        #endregion
        #endregion

        #region EventProc - CheckBox
        //--------------------------------------------------
        // EventProc - CheckBox
        //--------------------------------------------------
        #region MouseDown - CheckBox
        /// <summary>
        /// CheckBox上でマウスボタンを押すと発生
        /// </summary>
        /// <param name="sender">event caller</param>
        /// <param name="e">event data</param>
        private void chkMove_MouseDown(object sender, MouseEventArgs e)
        {
            // Right and middle clicks are ignored.
            if (e.Button != MouseButtons.Left)
                return;

            // Only chkPlusMove and chkMinusMove attach this handler, so sender is one of them.
            CheckBox requester = sender as CheckBox;
            // The box is checked on press in either stop mode; only release mode unchecks it
            // automatically.
            requester.Checked = true;
            isMouseLeftDown = true;
        }
        #endregion

        #region KeyDown - CheckBox
        /// <summary>
        /// CheckBox上でキーを押すと発生
        /// </summary>
        /// <param name="sender">event caller</param>
        /// <param name="e">event data</param>
        private void chkMove_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so Shift+Space does not start a jog. KeyUp compares
            // KeyCode instead, so a modified release still clears the flag.
            if (e.KeyData != Keys.Space)
                return;

            CheckBox requester = sender as CheckBox;
            requester.Checked = true;
            isSpaceKeyDown = true;
        }
        #endregion

        #region MouseUp - CheckBox
        /// <summary>
        /// CheckBox上でマウスボタンを離すと発生
        /// </summary>
        /// <param name="sender">event caller</param>
        /// <param name="e">event data</param>
        private void chkMove_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            isMouseLeftDown = false;
            // Unchecks the boxes only if Space is not still held.
            tryReleasePressing();
        }
        #endregion

        #region KeyUp - CheckBox
        /// <summary>
        /// CheckBox上でキーを離すと発生
        /// </summary>
        /// <param name="sender">event caller</param>
        /// <param name="e">event data</param>
        private void chkMove_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Space)
                return;

            isSpaceKeyDown = false;
            tryReleasePressing();
        }
        #endregion

        #region Release Pressing
        /// <summary>
        /// スペースキー、マウス左ボタンが押されていなかったら
        /// Jogを押すチェックボックスがすべてはじく
        /// </summary>
        private void tryReleasePressing()
        {
            // In button stop mode the boxes stay checked after release.
            if (!rdoStopModeRelease.Checked)
                return;

            if (!isMouseLeftDown
                && !isSpaceKeyDown)
            {
                // Both boxes are cleared, not only the one that was released.
                chkPlusMove.Checked = false;
                chkMinusMove.Checked = false;
            }
        }
        #endregion
        #endregion

        #region WinAPIs
        /// <summary>
        /// キー押下状態を取得する Win32 API 定義
        /// </summary>
        /// <param name="vKey"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern short GetAsyncKeyState(Keys vKey);
        #endregion

        #region etc
        /// <summary>
        /// マウス左ボタン、スペースキーの押下状態を確認し、離されていればJogの押下を解除するメソッド.
        /// </summary>
        /// <returns>void</returns>
        private void pollKeyState()
        {
            //画面のインスタンッシャルクリエイトが終わった状態で実行します。
            if (!IsHandleCreated)
            {
                // Ticks that arrive before the window handle exists do nothing.
                return;
            }

            if (IsDisposed)
            {
                //disposeになるとtimerのstopにアクセスできなくなるので
                //Timerの処理を止めるため前の確認
                if (pollingTimer != null)
                {
                    // The timer can still tick after the form is disposed, so it is stopped here
                    // instead of touching disposed controls.
                    pollingTimer.Stop();
                }
                return;
            }


            //ボタンではなくスッチの場合
            if (!rdoStopModeRelease.Checked)
                return;

            short state;
            bool isPressed;

            // 左ボタン マウスボタン状態を取得
            state = GetAsyncKeyState(Keys.LButton);
            // A held key gives state 0x8000, which is -32768 as a short. Widened to int and masked
            // with 0x8000, this gives 0x8000, which is non-zero, so the key counts as pressed.
            isPressed = (state & 0x8000) != 0;

            if (!isPressed)
            {
                // Polling only clears the flags and never sets them, so holding the button over
                // some other control cannot start a jog.
                isMouseLeftDown = false;
            }

            // スペースキー状態を取得
            state = GetAsyncKeyState(Keys.Space);
            isPressed = (state & 0x8000) != 0;

            if (!isPressed)
            {
                isSpaceKeyDown = false;
            }

            // Catches a release whose up event never reached the check box, within about one
            // interval.
            tryReleasePressing();
        }

        /// <summary>
        /// メモリに保存データーを画面のテキストボックスに供給するメソッド
        /// </summary>
        /// <returns>void</returns>
        private void initialSettingsConditionInfo()
        {
            // Jog_Condition is expected to hold at least three entries, one per move condition
            // control.
            TestOperationData tmpOpr = this.Axis.TestOperationDatas;

            //Jog画面
            if (tmpOpr.Jog_Condition != null)
            {
                // A saved value is applied only when it is non-empty and within the control's
                // range.
                if (string.IsNullOrEmpty(tmpOpr.Jog_Condition[0]) == false && checkEnableValue(movecon1, tmpOpr.Jog_Condition[0]))
                {
                    movecon1.Value =  tmpOpr.Jog_Condition[0];
                    // Marking the value as known stops ReadMoveConditionInfo from overwriting it
                    // with the value read from the amplifier.
                    movecon1.NoNeedToRead = true;
                    this.MoveConWrite(movecon1);
                }
                if (string.IsNullOrEmpty(tmpOpr.Jog_Condition[1]) == false && checkEnableValue(movecon2, tmpOpr.Jog_Condition[1]))
                {
                    movecon2.Value = tmpOpr.Jog_Condition[1];
                    movecon2.NoNeedToRead = true;
                    this.MoveConWrite(movecon2);
                }
                if (string.IsNullOrEmpty(tmpOpr.Jog_Condition[2]) == false && checkEnableValue(movecon3, tmpOpr.Jog_Condition[2]))
                {
                    movecon3.Value = tmpOpr.Jog_Condition[2];
                    movecon3.NoNeedToRead = true;
                    this.MoveConWrite(movecon3);
                }
            }

        }
        /// <summary>
        /// 画面で入力したデーターをメモリー保存するメソッド
        /// </summary>
        /// <returns>void</returns>
        private void setProjectFileReadData()
        {
            TestOperationData tmpOpr = this.Axis.TestOperationDatas;
            //Jog画面
            if (tmpOpr.Jog_Condition == null)
            {
                // A new array starts with three null entries, which are filled just below.
                tmpOpr.Jog_Condition = new string[3];
            }
            // Values are stored even when they are empty or out of range;
            // initialSettingsConditionInfo filters them on the next load.
            tmpOpr.Jog_Condition[0] = movecon1.Value;
            tmpOpr.Jog_Condition[1] = movecon2.Value;
            tmpOpr.Jog_Condition[2] = movecon3.Value;

            // Writes the data back through the Axis property.
            this.Axis.TestOperationDatas = tmpOpr;
        }
        /// <summary>
        /// Jog画面の入力可能ルールのチェックを処理するメソッド
        /// </summary>
        /// <param name="con"></param>
        /// <param name="data"></param>
        /// <returns>入力可能な値の場合はtrue</returns>
        private bool checkEnableValue(CtrlMoveCondition con, string data)
        {
            decimal MinVal;
            decimal MaxVal;
            decimal value = 0;


            // The range is inclusive: with MinValue -100 and MaxValue 100, the value 100 passes
            // and 150 fails.
            MaxVal = con.MaxValue;
            MinVal = con.MinValue;

            try
            {
                // A null DataRow throws here and ends in the catch, giving false.
                bool signedFlg = CommonUtil.IsDataTypeSigned(con.DataRow.DataTypeCode);
                value = ConvertUtil.ToNumber(data, (byte)con.DecimalPlace, signedFlg);

                if (value < MinVal || MaxVal < value)
                {
                    return false;
                }
            }
            catch
            {
                // Any conversion or lookup failure rejects the value instead of throwing.
                return false;
            }
            return true;
        }
        #endregion

        #region Designer

        /// <summary>
        /// デザイナで生成される画面の初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS04010));
            this.grpStopMode = new System.Windows.Forms.GroupBox();
            this.rdoStopModeRelease = new System.Windows.Forms.RadioButton();
            this.rdoStopModeButton = new System.Windows.Forms.RadioButton();
            this.grpActionSelect.SuspendLayout();
            this.grpMoveCon.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.grpStopMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.AccessibleDescription = null;
            this.btnSet.AccessibleName = null;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackgroundImage = null;
            this.btnSet.Font = null;
            // 
            // btnInputCanncel
            // 
            this.btnInputCanncel.AccessibleDescription = null;
            this.btnInputCanncel.AccessibleName = null;
            resources.ApplyResources(this.btnInputCanncel, "btnInputCanncel");
            this.btnInputCanncel.BackgroundImage = null;
            this.btnInputCanncel.Font = null;
            // 
            // btnInputCommit
            // 
            this.btnInputCommit.AccessibleDescription = null;
            this.btnInputCommit.AccessibleName = null;
            resources.ApplyResources(this.btnInputCommit, "btnInputCommit");
            this.btnInputCommit.BackgroundImage = null;
            this.btnInputCommit.Font = null;
            // 
            // btnStop
            // 
            this.btnStop.AccessibleDescription = null;
            this.btnStop.AccessibleName = null;
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.BackgroundImage = null;
            // 
            // rdoServoOff
            // 
            this.rdoServoOff.AccessibleDescription = null;
            this.rdoServoOff.AccessibleName = null;
            resources.ApplyResources(this.rdoServoOff, "rdoServoOff");
            this.rdoServoOff.BackgroundImage = null;
            this.rdoServoOff.Font = null;
            // 
            // rdoServoOn
            // 
            this.rdoServoOn.AccessibleDescription = null;
            this.rdoServoOn.AccessibleName = null;
            resources.ApplyResources(this.rdoServoOn, "rdoServoOn");
            this.rdoServoOn.BackgroundImage = null;
            this.rdoServoOn.Font = null;
            // 
            // chkMinusMove
            // 
            this.chkMinusMove.AccessibleDescription = null;
            this.chkMinusMove.AccessibleName = null;
            resources.ApplyResources(this.chkMinusMove, "chkMinusMove");
            this.chkMinusMove.BackgroundImage = null;
            this.chkMinusMove.Font = null;
            this.chkMinusMove.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkMove_KeyUp);
            this.chkMinusMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkMove_MouseDown);
            this.chkMinusMove.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkMove_MouseUp);
            this.chkMinusMove.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkMove_KeyDown);
            // 
            // chkPlusMove
            // 
            this.chkPlusMove.AccessibleDescription = null;
            this.chkPlusMove.AccessibleName = null;
            resources.ApplyResources(this.chkPlusMove, "chkPlusMove");
            this.chkPlusMove.BackgroundImage = null;
            this.chkPlusMove.Font = null;
            this.chkPlusMove.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkMove_KeyUp);
            this.chkPlusMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkMove_MouseDown);
            this.chkPlusMove.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkMove_MouseUp);
            this.chkPlusMove.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkMove_KeyDown);
            // 
            // grpActionSelect
            // 
            this.grpActionSelect.AccessibleDescription = null;
            this.grpActionSelect.AccessibleName = null;
            resources.ApplyResources(this.grpActionSelect, "grpActionSelect");
            this.grpActionSelect.BackgroundImage = null;
            this.grpActionSelect.Controls.Add(this.grpStopMode);
            this.grpActionSelect.Font = null;
            this.grpActionSelect.Controls.SetChildIndex(this.grpStopMode, 0);
            // 
            // grpMonitor
            // 
            this.grpMonitor.AccessibleDescription = null;
            this.grpMonitor.AccessibleName = null;
            resources.ApplyResources(this.grpMonitor, "grpMonitor");
            this.grpMonitor.BackgroundImage = null;
            this.grpMonitor.Font = null;
            // 
            // grpMoveCon
            // 
            this.grpMoveCon.AccessibleDescription = null;
            this.grpMoveCon.AccessibleName = null;
            resources.ApplyResources(this.grpMoveCon, "grpMoveCon");
            this.grpMoveCon.BackgroundImage = null;
            this.grpMoveCon.Font = null;
            // 
            // movecon3
            // 
            this.movecon3.AccessibleDescription = null;
            this.movecon3.AccessibleName = null;
            resources.ApplyResources(this.movecon3, "movecon3");
            this.movecon3.BackgroundImage = null;
            this.movecon3.Font = null;
            // 
            // movecon2
            // 
            this.movecon2.AccessibleDescription = null;
            this.movecon2.AccessibleName = null;
            resources.ApplyResources(this.movecon2, "movecon2");
            this.movecon2.BackgroundImage = null;
            this.movecon2.Font = null;
            // 
            // movecon1
            // 
            this.movecon1.AccessibleDescription = null;
            this.movecon1.AccessibleName = null;
            resources.ApplyResources(this.movecon1, "movecon1");
            this.movecon1.BackgroundImage = null;
            this.movecon1.Font = null;
            // 
            // ampMotorTypeFlame
            // 
            ((System.Windows.Forms.Control)this.ampMotorTypeFlame).AccessibleDescription = null;
            ((System.Windows.Forms.Control)this.ampMotorTypeFlame).AccessibleName = null;
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            ((System.Windows.Forms.Control)this.ampMotorTypeFlame).BackgroundImage = null;
            ((System.Windows.Forms.Control)this.ampMotorTypeFlame).Font = null;
            // 
            // pnlBase
            // 
            this.pnlBase.AccessibleDescription = null;
            this.pnlBase.AccessibleName = null;
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.BackgroundImage = null;
            this.pnlBase.Font = null;
            // 
            // grpStopMode
            // 
            this.grpStopMode.AccessibleDescription = null;
            this.grpStopMode.AccessibleName = null;
            resources.ApplyResources(this.grpStopMode, "grpStopMode");
            this.grpStopMode.BackgroundImage = null;
            this.grpStopMode.Controls.Add(this.rdoStopModeRelease);
            this.grpStopMode.Controls.Add(this.rdoStopModeButton);
            this.grpStopMode.Font = null;
            this.grpStopMode.Name = "grpStopMode";
            this.grpStopMode.TabStop = false;
            // 
            // rdoStopModeRelease
            // 
            this.rdoStopModeRelease.AccessibleDescription = null;
            this.rdoStopModeRelease.AccessibleName = null;
            resources.ApplyResources(this.rdoStopModeRelease, "rdoStopModeRelease");
            this.rdoStopModeRelease.BackgroundImage = null;
            this.rdoStopModeRelease.Checked = true;
            this.rdoStopModeRelease.Font = null;
            this.rdoStopModeRelease.Name = "rdoStopModeRelease";
            this.rdoStopModeRelease.TabStop = true;
            this.rdoStopModeRelease.UseVisualStyleBackColor = true;
            // 
            // rdoStopModeButton
            // 
            this.rdoStopModeButton.AccessibleDescription = null;
            this.rdoStopModeButton.AccessibleName = null;
            resources.ApplyResources(this.rdoStopModeButton, "rdoStopModeButton");
            this.rdoStopModeButton.BackgroundImage = null;
            this.rdoStopModeButton.Font = null;
            this.rdoStopModeButton.Name = "rdoStopModeButton";
            this.rdoStopModeButton.UseVisualStyleBackColor = true;
            this.rdoStopModeButton.CheckedChanged += new System.EventHandler(this.rdoStopPush_CheckedChanged);
            // 
            // FrmSS04010
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.Icon = null;
            this.Name = "FrmSS04010";
            this.grpActionSelect.ResumeLayout(false);
            this.grpMoveCon.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.grpStopMode.ResumeLayout(false);
            this.grpStopMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
