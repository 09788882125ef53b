/*
 * Base window for running a test operation (auto-tuning) on one amplifier axis, where subclasses
 * supply the tuning code, the window name and the parameter controls. Loading asks the user to
 * confirm, sends a Ready request, reads the parameters and shows the form with servo off. The
 * servo radio buttons and the execute button set `typTimer`. A `System.Threading.Timer` then
 * signals `eveWait` every 500 ms, and a background thread sends the request for the current type
 * and posts the reply to `TimerAction` on the UI thread. The UI thread writes `typTimer`,
 * `frmRun`, `frmResult` and `isResultMessage`, and the polling thread also reads and changes them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00510;

namespace CalvaVik.SetupSystem.SS04100
{
    /// <summary>
    /// SS04100_□□□□の基底クラスです
    /// </summary>
    public class FrmBaseSS04100 : FrmSS00101
    {
        /// <summary>
        /// 画面を破棄する。定期要求を止め、アンプへ終了要求を送ってから破棄する（ワーカースレッドからは UI スレッドへ回す）
        /// </summary>
        protected void DisposeWindow()
        {
            // Posts the call to the UI thread and returns at once, so a caller on another thread
            // does not wait for the disposal.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.DisposeWindow));
                return;
            }
            // A second call after disposal does nothing, so polling is not stopped twice and the
            // End request is not sent again.
            if (this.IsDisposed)
            {
                return;
            }
            // Polling stops first so the background thread is not sending requests at the same
            // time as the End request below.
            this.StopAutoTuning();
            // The End request is only attempted while connected, and any failure is swallowed so
            // the form is still disposed.
            if (this.Axis != null && this.Axis.IsConnected)
            {
                try
                {
                    this.RequestAutoTuning(SendType.End);
                }
                catch
                {
                }
            }
            this.Dispose();
        }

        /// <summary>
        /// ウィンドウのロード用デリゲート
        /// </summary>
        private delegate void LoadWindowEventHandler(bool isRetry);

        /// <summary>
        /// タイマーの処理受信後の処理用デリゲート
        /// </summary>
        private delegate void TimerActionHandler(SendType type, string code);

        /// <summary>
        /// Kinds of request sent to the amplifier. `RequestAutoTuning` maps End, Ready, ServoOff,
        /// ServoOn, Action, Continue and Stop to request codes 00, 01, 02, 03, 04, 06 and 07. None
        /// means nothing is sent, and in `typTimer` it leaves the polling thread idle.
        /// </summary>
        protected enum SendType
        {
            None,
            End,
            Ready,
            ServoOff,
            ServoOn,
            Action,
            Continue,
            Stop
        }

        /// <summary>
        /// 処理用ディレイ
        /// </summary>
        private const int AUTOTUNING_SPAN = 500;

        /// <summary>
        /// 試運転状態取得用のタイマー
        /// </summary>
        private System.Threading.Timer timerAutoTuning;

        /// <summary>
        /// 送信タイプ
        /// </summary>
        private SendType typTimer;

        /// <summary>
        /// SS04100_100(SS04110) 試運転中ウィンドウ
        /// </summary>
        protected FrmRunMessage frmRun;

        /// <summary>
        /// データ読み込みの成否
        /// </summary>
        private bool isLoad;

        /// <summary>
        /// 試運転状態取得用のスレッド
        /// </summary>
        private System.Threading.Thread thTimer;

        /// <summary>
        /// 試運転状態取得のリセットイベント
        /// </summary>
        private System.Threading.AutoResetEvent eveWait;

        /// <summary>
        /// 完了・結果表示を行うかのフラグ
        /// </summary>
        private bool isResultMessage;

        /// <summary>
        /// 試運転 結果表示ウィンドウ
        /// </summary>
        private FrmResultMessage frmResult;

        /// <summary>
        /// 必要なデザイナ変数です
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SetupAppMenuStrip mnuMain;
        private System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile;
        private System.Windows.Forms.ToolStripMenuItem mnuItemClose;
        private System.Windows.Forms.ToolStripStatusLabel stateLabel;
        private System.Windows.Forms.Panel panel8;
        protected System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnAction;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton rdoServoOff;
        private System.Windows.Forms.RadioButton rdoServoOn;
        protected System.Windows.Forms.GroupBox grpParameterSetting;
        protected CtrlParameterSetting paramset1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoEndAlarm2;
        private System.Windows.Forms.RadioButton rdoEndAlarm1;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;


        /// <summary>
        /// 試運転 中ウィンドウで使用するエンドアラームの現在のアドレス
        /// </summary>
        private string strAddressEndAlarm = "";

        /// <summary>
        /// SS04100_100で扱う試運転パラメータのコントロールリスト
        /// </summary>
        protected List<CtrlParameterSetting> listMoveControl = new List<CtrlParameterSetting>();

        /// <summary>
        /// クラスのインスタンスを初期化します
        /// </summary>
        public FrmBaseSS04100()
            : base()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// ウィンドウ名称を取得します
        /// </summary>
        protected virtual string WindowName
        {
            get
            {
                // Subclasses override this. It becomes the window title and fills the name
                // placeholder in the messages shown here.
                return string.Empty;
            }
        }

        /// <summary>
        /// オートチューニングのコードを取得します
        /// </summary>
        protected virtual CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.TestOperationTuningType AutoTuningCode
        {
            get
            {
                // Sent as the tuning type in every request built by `RequestAutoTuning`.
                return CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.TestOperationTuningType.None;
            }
        }

        /// <summary>
        /// 試運転結果の情報行を取得します
        /// </summary>
        protected virtual DSAmpInfo.TBL_500_SetupApplicationAddressRow TuningResultInfo
        {
            get
            {
                // When this stays null, `ShowSuccessMessage` shows the success dialog without
                // reading a result value.
                return null;
            }
        }

        /// <summary>
        /// 経過時間の表示を行うかを取得します 行う場合はtrueを、行わない場合はfalse
        /// </summary>
        protected virtual bool FormRunVisiblePassTime
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// キャンセルボタンの表示を行うかを取得します
        /// </summary>
        protected virtual bool FormRunVisibleCancelButton
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 新しいウィンドウを開いていいか問い合わせます
        /// </summary>
        /// <param name="frm">イベントを発生させたウィンドウ</param>
        /// <returns>開いていいならtrue</returns>
        public override bool IsNewFormOpen(FrmSS00101 frm)
        {
            // Refuses any other Autotuning-exclusive form that targets the same amplifier axis.
            // The exclusive message is shown only when that form is a different type. A second
            // copy of this same window is refused silently.
            if ((frm.OpenKBN == OPEN_KBN.AMP) && (frm.Axis != null) && (frm.Axis.AxisNo.Equals(base.Axis.AxisNo)) && ((frm.ExclusiveForms & FORM_TYPE.Autotuning) == FORM_TYPE.Autotuning))
            {
                if (!frm.GetType().Equals(this.GetType()))
                {
                    ShowExclusiveMessage();
                }
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// 複数ウィンドウを開けるのを排他制御する時使います
        /// </summary>
        public override FORM_TYPE ExclusiveForms
        {
            get
            {
                return FORM_TYPE.Autotuning;
            }
        }

        /// <summary>
        /// 既定のロード処理を行うかを取得します
        /// </summary>
        public override bool IsDefaultLoad
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// 開く直前、ロック等する時に
        /// </summary>
        /// <returns>問題なければtrue</returns>
        public override bool PrepareLoad()
        {
            //パスワードチェック
            if (Axis.PasswordCheck(this) == false)
            {
                // The window does not open if the password check fails.
                return (false);
            }


            //set up application address(150 010)
            this.EndAlarmInit();
            // `EndAlarmInit` leaves the address empty when its table row is missing or has the
            // wrong data type. It has already shown the error in that case, so opening just stops
            // here.
            if (this.strAddressEndAlarm.Length <= 0)
            {
                return (false);
            }

            return (true);
        }


        /// <summary>
        /// ディメンションしたデータセットを用い、ウィンドウのロード時に必要な初期化処理を行います
        /// </summary>
        protected override void LoadProcess()
        {
            //ウィンドウタイトル
            this.SetWindowTitle(WindowName);

            //set up application table(500 系)
            SetParameterSettingControlInfo();

            // 通信関係のイベント起動
            Axis.ConnectStateChanged += new EventHandler(_axis_ConnectStateChanged);

            // The first load passes false so the retry warning is skipped. Later retries are
            // posted with true from the Action and polling paths.
            LoadWindow(false);
        }

        /// <summary>
        /// ウィンドウのロード
        /// </summary>
        private void LoadWindow(bool isRetry)
        {
            // The form stays hidden during the confirmation and Ready exchange.
            // `rdoServoOff_CheckedChanged` shows it again.
            Hide();
            // The body runs once. Every path either returns or reaches the break below, and a
            // retry comes from another call of `LoadWindow(true)`.
            while (true)
            {
                isLoad = false;

                // A retry first shows the W060 warning. The first pass only marks later passes as
                // retries.
                if (isRetry == true)
                {
                    MessageManager.Show("MSG_W060", this.Text, WindowName);
                }
                else
                {
                    isRetry = true;
                }

                //「試運転モードに移行しますがよろしいですか?」
                if (MessageManager.Show("MSG_C060", this.Text, WindowName) != DialogResult.OK)
                {
                    // Declining the confirmation closes the window without sending anything.
                    DisposeWindow();
                    return;
                }

                try
                {
                    //試運転ロードイベント
                    string[] succCode = this.RequestAutoTuning(SendType.Ready);
                    // Element [2] of the parsed reply is the status code checked throughout this
                    // class. `RequestAutoTuning` throws when the send fails, which lands in the
                    // catch below.
                    switch (succCode[2])
                    {
                        case "00":     //00 初期(実行可能)
                        case "07":     //07 実行処理中(自動調整)
                        case "08":     //08「07 実行処理中(自動調整)」終了検知
                        case "09":     //09 実行中非定常な状態
                            isLoad = true;
                            ReadParameterSettingInfo();
                            break;
                        // "01" leaves the parameters unread but still shows the window.
                        case "01":      //01 待機(ユーザ操作待ち)
                            break;
                        case "05":     //05 実行処理中(それ以外)
                        case "06":     //06 実行終了(正常完了)
                            // "05" and "06" mean the window cannot start now: a warning is shown
                            // and the window is disposed.
                            MessageManager.Show("MSG_W061", this.Text, WindowName);
                            DisposeWindow();
                            return;
                        default:
                            break;
                    }
                }
                catch
                {
                    DisposeWindow();
                    return;
                }

                // After the loop, servo off is forced. If it is already checked, setting `Checked`
                // would raise no event, so the handler is called directly to show the form and
                // start ServoOff polling.
                break;
            }

            //サーボオン、サーボオフラジオボタン設定
            if (rdoServoOff.Checked)
                this.rdoServoOff_CheckedChanged(this.rdoServoOff, new EventArgs());
            else
                this.rdoServoOff.Checked = true;
        }

        /// <summary>
        /// パラメータ設定中のControlの初期化を行います
        /// </summary>
        protected virtual void SetParameterSettingControlInfo()
        {
            // The parameter control is bound and listed only when this address row exists.
            // Otherwise the list stays empty, and the read, check and write steps do nothing.
            // Subclasses can override this to list more controls.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow addRow = Axis.TBL500SetupApplicationAddress.SelectRow("151", "110");
            if (addRow != null)
            {
                paramset1.RowAmp = Axis.TBL010Amp[0];
                paramset1.DataRow = addRow;
                this.listMoveControl.Add(paramset1);
            }
        }

        /// <summary>
        /// パラメータ設定のControlの値を読み込みます
        /// </summary>
        private void ReadParameterSettingInfo()
        {
            //該当の試運転パラメータを読み込む
            //この場合、send-errを直接受け取りたいので自前で送信
            RequestProcess req = new RequestProcess(byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
            // Only enabled controls get a read service, and they are added in list order.
            foreach (CtrlParameterSetting con in this.listMoveControl)
            {
                if (con.Enabled)
                {
                    req.SendService.Add(AddressParameterReadService.CreateSendServiceString(con.Address, con.DataLen));
                }
            }
            // Nothing is sent when no control is enabled.
            if (req.SendService.Count > 0)
            {
                this.Send(req);
                // On failure the controls keep their current values.
                if (req.Result == CommunicationResult.Success)
                {
                    // `j` counts only enabled controls, so it lines up with the services added
                    // above. Both loops must use the same `Enabled` filter and the same order.
                    // Element [1] of each parsed reply becomes the control's value.
                    int j = 0;
                    foreach (CtrlParameterSetting con in this.listMoveControl)
                    {
                        if (con.Enabled)
                        {
                            con.Value = AddressParameterReadService.ParseRecieveData(byte.Parse(con.DataRow.DataLen), req.RecvService[j])[1];
                            j++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// エンドアラーム設定値の初期化を行います
        /// </summary>
        protected void EndAlarmInit()
        {
            // Looks up the end-alarm address row. The window's end-alarm settings are built only
            // from this row.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow endRow = Axis.TBL500SetupApplicationAddress.SelectRow("150", "010");
            if (endRow != null)
            {
                // Only rows with data type code "10" are used. Any other code takes the error
                // branch below.
                if (endRow.DataTypeCode == "10")
                {
                    // For example, an address of 418 becomes "1A2".
                    this.strAddressEndAlarm = endRow.Address.ToString("X");
                    // Loads the amplifier's table values for this row's master code. The first two
                    // entries label the two end-alarm radio buttons.
                    DSAmpInfo ampInfo = new DSAmpInfo();
                    ampInfo.LoadTBL_121_AmpTableItemValue(Axis.TBL010Amp[0].AmpMainID, Axis.TBL010Amp[0].AmpSubID, short.Parse(endRow.MasterCode));
                    if (ampInfo.EXT_TBL_121_AmpTableItemValue.Count > 0)
                    {
                        this.rdoEndAlarm1.Text = ampInfo.EXT_TBL_121_AmpTableItemValue[0].TableValueNameString;
                        this.rdoEndAlarm1.Tag = ampInfo.EXT_TBL_121_AmpTableItemValue[0].TableValue;
                    }
                    else
                    {
                        // With no first entry, the button gets a blank label and "00" as the value
                        // it writes.
                        this.rdoEndAlarm1.Text = string.Empty;
                        this.rdoEndAlarm1.Tag = "00";
                    }
                    if (ampInfo.EXT_TBL_121_AmpTableItemValue.Count > 1)
                    {
                        this.rdoEndAlarm2.Text = ampInfo.EXT_TBL_121_AmpTableItemValue[1].TableValueNameString;
                        this.rdoEndAlarm2.Tag = ampInfo.EXT_TBL_121_AmpTableItemValue[1].TableValue;
                    }
                    else
                    {
                        // With no second entry, the button gets a blank label and "01" as the
                        // value it writes.
                        this.rdoEndAlarm2.Text = string.Empty;
                        this.rdoEndAlarm2.Tag = "01";
                    }

                    // ここでイベント走らない
                    this.rdoEndAlarm1.Checked = endRow.StandardValue.Equals(this.rdoEndAlarm2.Tag) ? false : true;
                    // `rdoEndAlarm2` is checked only when the row's standard value equals its tag.
                    // In every other case `rdoEndAlarm1` is checked.
                    this.rdoEndAlarm2.Checked = endRow.StandardValue.Equals(this.rdoEndAlarm2.Tag) ? true : false;
                }
                else
                {
                    // The address stays empty here, so `PrepareLoad` returns false after this
                    // error.
                    MessageManager.Show("MSG_E020", this.Text);
                    base.Dispose();
                }
            }
            else
            {
                MessageManager.Show("MSG_E020", this.Text);
                base.Dispose();
            }
        }

        /// <summary>
        /// ヘルプマニュアルのイベントハンドラ
        /// </summary>
        protected virtual void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ファイルメニューの、閉じるのハンドラ
        /// </summary>
        private void mnuItemClose_Click(object sender, EventArgs e)
        {
            // Closing goes through `OnClosing`, which may ask for confirmation and cancel.
            this.Close();
        }

        /// <summary>
        /// ウィンドウが閉じられる時に
        /// </summary>
        /// <param name="e">キャンセル時はtrue</param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            //「通信接続中です。接続を解除してもよろしいですか?」
            if (Axis != null && Axis.IsConnected == true)
            {
                // While connected, the user must confirm the disconnect. Any answer other than OK
                // cancels the close.
                if (MessageManager.Show("MSG_C069", this.Text, WindowName) != DialogResult.OK)
                {
                    e.Cancel = true;
                }
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// ウィンドウが閉じられた後
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // After the close completes, polling stops, End is sent if still connected, and the
            // form is disposed.
            DisposeWindow();
        }


        /// <summary>
        /// 切断時
        /// </summary>
        private void _axis_ConnectStateChanged(object sender, EventArgs e)
        {
            // A disconnect only stops polling. The window stays open.
            if (Axis.IsConnected == false)
            {
                //停止
                StopAutoTuning();
            }
        }


        /// <summary>
        /// サーボオンラジオボタンがチェックされた時
        /// </summary>
        private void rdoServoOn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoServoOn.Checked)
            {
                // Starts ServoOn polling. The execute button is enabled later by
                // `ServoOnResultAction` when a reply of "00" arrives.
                this.StartAutoTuning(SendType.ServoOn);
            }
        }

        /// <summary>
        /// サーボオフラジオボタンがチェックされた時
        /// </summary>
        private void rdoServoOff_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoServoOff.Checked)
            {
                // Servo-on and execute are disabled at once. `ServoOffResultAction` re-enables
                // servo-on after a "00" reply, and execute waits for servo on.
                this.rdoServoOn.Enabled = false;
                this.btnAction.Enabled = false;
                this.rdoServoOff.Focus();

                // Shows the form the first time after load and again after a run, because both
                // paths end by checking servo off.
                if (!this.Visible)
                {
                    this.Show();
                }

                this.StartAutoTuning(SendType.ServoOff);
            }
        }


        /// <summary>
        /// 実行ボタンハンドラ
        /// </summary>
        private void btnAction_Click(object sender, EventArgs e)
        {
            //受け入れチェック
            if (this.CheckMoveCondition() == false)
            {
                //MSG_W311	「{0}が範囲外の為、実行できません。」
                MessageManager.Show("MSG_W311", this.Text, grpParameterSetting.Text);
                // A visible parameter control in error blocks the run.
                return;
            }

            //停止
            this.StopAutoTuning();

            // Polling was stopped just above so its requests cannot interleave with the parameter
            // writes and the Action request. A failed write has already shown its message or been
            // refused, so this returns silently.
            if (!this.MoveBefore())
            {
                return;
            }

            string[] succCode = null;
            try
            {
                succCode = this.RequestAutoTuning(SendType.Action);
                // "00" goes on to open the running window. 07, 08 and 09 return to servo off. Any
                // other code posts a retry of `LoadWindow`, which runs after this handler returns.
                switch (succCode[2])
                {
                    case "00":      // 初期(実行可能)
                        break;

                    case "07":      // 実行処理中(自動調整)
                    case "08":      // 終了検知
                    case "09":      // 非定常
                        RadioButtonInvokeChecked(rdoServoOff, true);
                        return;

                    default:
                        this.BeginInvoke(new LoadWindowEventHandler(LoadWindow), new object[] { true });
                        return;
                }
            }
            catch
            {
                DisposeWindow();
                return;
            }
            finally
            {
                // The status label is updated on every path that received a reply, including the
                // early returns.
                if (succCode != null)
                {
                    this.SetStatusLabel(succCode[2]);
                }
            }

            //SS04110を開く
            this.isResultMessage = true;
            // Setting the flag before the run starts lets exactly one of the completion or cancel
            // paths show a result.
            StartedTuning();
        }

        /// <summary>
        /// 試運転開始時の点検
        /// </summary>
        private bool CheckMoveCondition()
        {
            foreach (CtrlParameterSetting con in this.listMoveControl)
            {
                if (con.Visible && con.IsError)
                {
                    return (false);
                }
            }
            return (true);

        }


        /// <summary>
        /// 試運転開始時の処理
        /// </summary>
        private void StartedTuning()
        {
            // The running window takes the MDI parent when there is one, otherwise this form's
            // owner. This form hides while the run is in progress.
            this.frmRun = new FrmRunMessage(this.WindowName);
            this.frmRun.WindowTitle = this.WindowName;
            this.frmRun.VisiblePassTime = this.FormRunVisiblePassTime;
            this.frmRun.VisibleCancelButton = this.FormRunVisibleCancelButton;
            this.frmRun.FormClosed += new FormClosedEventHandler(frmRun_FormClosed);
            this.Hide();

            this.frmRun.Owner = null;
            if (this.MdiParent != null)
            {
                this.frmRun.MdiParent = this.MdiParent;
            }
            else
            {
                this.frmRun.Owner = this.Owner;
            }

            this.frmRun.Text = this.Text;
            this.frmRun.Show();

            // Polling switches to Continue, and `ContinueResultAction` handles each reply.
            this.StartAutoTuning(SendType.Continue);
        }

        /// <summary>
        /// 試運転終了(停止)
        /// </summary>
        private void frmRun_FormClosed(object sender, FormClosedEventArgs e)
        {
            // `FrmRunClose` closes with OK, so only a user cancel is handled here.
            if (frmRun.DialogResult != DialogResult.Cancel)
            {
                return;
            }

            this.frmRun.Dispose();
            this.frmRun = null;

            //停止
            StartAutoTuning(SendType.Stop);
            if (this.isResultMessage)
            {
                this.isResultMessage = false;
                this.ShowFailMessage();
                try
                {
                    this.RequestAutoTuning(SendType.Stop);  //あとしまつ
                }
                catch
                {
                }
                if (!this.IsDisposed)
                {
                    RadioButtonInvokeChecked(rdoServoOff, true);
                }
            }
        }

        /// <summary>
        /// 試運転モード移行
        /// </summary>
        private bool MoveBefore()
        {
            // Writing stops at the first control that fails. The controls after it are not
            // written.
            foreach (CtrlParameterSetting con in this.listMoveControl)
            {
                if (!this.ParameterWrite(con))
                {
                    return (false);
                }
            }
            return (true);

        }


        /// <summary>
        /// パラメータライトアドレス
        /// </summary>
        protected bool ParameterWrite(CtrlParameterSetting con)
        {
            // A visible control that is not write-enabled is refused without a message. Hidden
            // controls are written regardless.
            if (con.Visible && !con.IsWriteEnable)
            {
                return (false);
            }

            RequestProcess req = new RequestProcess(byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
            req.SendService.Add(CalvaVik.SetupSystem.SS00051.Services.AddressParameterWriteService.CreateSendServiceString(con.Address, con.DataLen, con.Value));
            this.Send(req);
            if (req.Result == CommunicationResult.Success)
            {
                return (true);
            }
            // A failed write shows the W062 warning and disposes the window before returning
            // false.
            MessageManager.Show("MSG_W062", this.Text, WindowName);
            DisposeWindow();
            return (false);
        }


        /// <summary>
        /// 試運転状態取得用のタイマを起動
        /// </summary>
        /// <param name="typ"></param>
        private void StartAutoTuning(SendType typ)
        {
            // Asking for the type already being polled does nothing. Repeated calls, such as the
            // polling thread asking for Stop on every cycle, therefore do not restart the timer.
            if (typ == this.typTimer)
            {
                return;
            }

            this.typTimer = typ;
            if (this.timerAutoTuning == null)
            {
                // The timer is created once with no schedule. The `Change` call below starts it
                // and restarts it on each type change.
                this.timerAutoTuning = new System.Threading.Timer(new TimerCallback(TimerTick));
            }
            if (this.eveWait == null)
            {
                // The event starts signaled, so the thread's first wait returns at once and the
                // new type is sent immediately.
                this.eveWait = new AutoResetEvent(true);
            }
            this.timerAutoTuning.Change(AUTOTUNING_SPAN, AUTOTUNING_SPAN);

            // A single polling thread is created and reused across type changes. A new one is made
            // only after `StopAutoTuning` clears the field.
            if (this.thTimer == null)
            {
                this.thTimer = new Thread(TimerThread);
                CommonUtil.SetCulture(this.thTimer);
                this.thTimer.Start();
            }
        }

        /// <summary>
        /// 試運転状態取得用のタイマを停止
        /// </summary>
        private void StopAutoTuning()
        {
            // Setting None first makes a still-running loop send nothing on its next cycle.
            this.typTimer = SendType.None;
            if (this.thTimer != null)
            {
                //自身のスレッドから呼ばれた場合は切断しない
                if (this.thTimer.IsAlive && !this.thTimer.Equals(System.Threading.Thread.CurrentThread))
                {
                    this.thTimer.Abort();
                }
                this.thTimer = null;
            }
            if (this.timerAutoTuning != null)
            {
                // -1 for both values turns the timer off without disposing it.
                this.timerAutoTuning.Change(-1, -1);
            }
            if (this.eveWait != null)
            {
                // Wakes a waiting polling thread so it sees the new type right away.
                this.eveWait.Set();
            }
        }

        /// <summary>
        /// 試運転状態取得用のタイマが生じた時
        /// </summary>
        private void TimerTick(object o)
        {
            if (this.eveWait != null)
            {
                // Runs on a thread-pool thread. It only signals the event, and the polling thread
                // does the sending.
                this.eveWait.Set();
            }
        }

        /// <summary>
        /// 試運転状態取得スレッド
        /// </summary>
        private void TimerThread()
        {
            string[] receiveCode = null;
            SendType reqType = SendType.None;
            try
            {
                while (true)
                {
                    // Returns on the timer's signal, on a signal from `StopAutoTuning`, or after
                    // the 500 ms timeout, whichever comes first.
                    this.eveWait.WaitOne(AUTOTUNING_SPAN, false);

                    // The type is copied before sending because the UI thread can change
                    // `typTimer` during the exchange. The copy decides how the reply is handled.
                    reqType = this.typTimer;
                    receiveCode = RequestAutoTuning(this.typTimer);

                    // A null reply means the type was None, and the loop just waits again.
                    if (receiveCode != null)
                    {
                        // Replies to Stop are neither shown on the label nor dispatched.
                        if (reqType.Equals(SendType.Stop) == false)
                        {
                            this.SetStatusLabel(receiveCode[2]);
                            switch (receiveCode[2])
                            {
                                case "05":     //05 実行処理中(それ以外)
                                    // "05" while polling means the amplifier left the state this
                                    // window drives, so polling stops, running and result windows
                                    // close, and the load sequence runs again on the UI thread as
                                    // a retry. "00" and "01" go on to TimerAction (servo on
                                    // enables the execute button, a run updates the elapsed time,
                                    // "01" after a run shows the result).
                                    StopAutoTuning();
                                    FrmRunClose();
                                    if (frmResult != null)
                                    {
                                        if (frmResult.Visible)
                                        {
                                            if (!frmResult.IsDisposed)
                                            {
                                                frmResult.Dispose();
                                            }
                                        }
                                        frmResult = null;
                                    }
                                    // Runs the load sequence again as a retry on the UI thread.
                                    // The return below ends this polling thread.
                                    this.BeginInvoke(new LoadWindowEventHandler(LoadWindow), true);
                                    return;

                                case "06":     //06 実行終了(正常完了)
                                    // "06" switches polling to Stop. The reply is still dispatched
                                    // below.
                                    this.StartAutoTuning(SendType.Stop);
                                    break;

                                case "07":     //07 実行処理中(自動調整)
                                case "08":     //08 終了検知
                                case "09":     //09 非定常
                                    // Mid-run, a Continue poll switches to Stop. Any other type
                                    // switches to ServoOff. For example, a ServoOn poll answered
                                    // "07" polls ServoOff on the next cycle.
                                    if (reqType == SendType.Continue)
                                    {
                                        StartAutoTuning(SendType.Stop);
                                    }
                                    else
                                    {
                                        this.StartAutoTuning(SendType.ServoOff);
                                    }
                                    break;
                            }

                            // Posts the handling to the UI thread without waiting, using the
                            // copied type and the status code.
                            this.BeginInvoke(new TimerActionHandler(TimerAction), new object[] { reqType, receiveCode[2] });
                        }
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (System.ObjectDisposedException)
            { }
            catch
            {
            }
        }

        /// <summary>
        /// タイマーの処理受信後の処理
        /// </summary>
        private void TimerAction(CalvaVik.SetupSystem.SS04100.FrmBaseSS04100.SendType type, string code)
        {
            // Only ServoOff, ServoOn and Continue replies trigger an action. Other types are
            // ignored.
            switch (type)
            {
                case SendType.ServoOff:
                    //サーボオフ後に動作
                    this.ServoOffResultAction(code);
                    break;

                case SendType.ServoOn:
                    //サーボオン後に動作
                    this.ServoOnResultAction(code);
                    break;

                case SendType.Continue:
                    this.ContinueResultAction(code);
                    break;
            }
        }

        /// <summary>
        /// SS04100_100(SS04110) 試運転実行中画面を閉じる
        /// </summary>
        private void FrmRunClose()
        {
            // Closing with OK keeps `frmRun_FormClosed` from treating this as a cancel. `Invoke`
            // is used when called off the running window's thread.
            if (this.frmRun != null && !this.frmRun.IsDisposed)
            {
                if (this.frmRun.InvokeRequired)
                {
                    this.frmRun.Invoke(new Action<DialogResult>(this.frmRun.Close), DialogResult.OK);
                }
                else
                {
                    this.frmRun.Close(DialogResult.OK);
                }
                this.frmRun = null;
            }
        }

        /// <summary>
        /// タイプによって試運転要求を行います
        /// </summary>
        /// <returns>結果応答信号</returns>
        private string[] RequestAutoTuning(SendType typ)
        {
            //例外
            if (typ == SendType.None)
            {
                // Callers treat null as nothing to do.
                return (null);
            }

            TestOperationTuningService.TestOperationTuningType autoTuningCode = this.AutoTuningCode;
            TestOperationTuningService.RequestCode hex = TestOperationTuningService.RequestCode.Code_00;
            // Maps each type to its request code. End and any unmatched type use Code_00.
            switch (typ)
            {
                case SendType.End:
                    hex = TestOperationTuningService.RequestCode.Code_00;
                    break;

                case SendType.Ready:
                    hex = TestOperationTuningService.RequestCode.Code_01;
                    break;

                case SendType.ServoOff:
                    hex = TestOperationTuningService.RequestCode.Code_02;
                    break;

                case SendType.ServoOn:
                    hex = TestOperationTuningService.RequestCode.Code_03;
                    break;

                case SendType.Action:
                    hex = TestOperationTuningService.RequestCode.Code_04;
                    break;

                case SendType.Continue:
                    hex = TestOperationTuningService.RequestCode.Code_06;
                    break;

                case SendType.Stop:
                    hex = TestOperationTuningService.RequestCode.Code_07;
                    break;

                case SendType.None:
                    return null;
            }

            //試運転
            //この場合、send-errを直接受け取りたいので自前で送信
            RequestProcess req = new RequestProcess(byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber), PriorityLevel.Priority);
            req.SendService.Add(TestOperationTuningService.CreateSendServiceString(autoTuningCode, hex));
            // On success, the first received block is parsed into the array whose element [2]
            // callers read as the status code. On failure, `SendMessage` has already stopped
            // polling, and the plain exception thrown here is caught by every caller.
            if (this.SendMessage(req))
            {
                return TestOperationTuningService.ParseRecieveData(req.RecvService[0]);
            }
            else
            {
                throw new Exception();
            }
        }


        /// <summary>
        /// サーボオフ後に動作
        /// </summary>
        protected virtual void ServoOffResultAction(string code)
        {
            // "00" allows servo on. 07, 08 and 09 block it. Other codes leave the button as it is.
            switch (code)
            {
                case "00":     //00 初期(実行可能)
                    //「サーボオン」のラジオボタンを有効に
                    this.RadioButtonInvokeEnabled(this.rdoServoOn, true);
                    break;

                case "07":     //07 実行処理中(自動調整)
                case "08":     //08「07 実行処理中(自動調整)」終了検知
                case "09":     //09 実行中非定常な状態
                    //「サーボオン」のラジオボタンを無効に
                    this.RadioButtonInvokeEnabled(this.rdoServoOn, false);
                    break;
            }

        }

        /// <summary>
        /// サーボオン後に動作
        /// </summary>
        protected virtual void ServoOnResultAction(string code)
        {
            switch (code)
            {
                case "00":     //00 初期(実行可能)
                    //「サーボオフ」がチェックされていなければ、実行ボタン有効に
                    if (!this.rdoServoOff.Checked)
                    {
                        this.ButtonInvokeEnabled(this.btnAction, true);
                    }
                    break;

                case "07":     //07 実行処理中(自動調整)
                case "08":     //08「07 実行処理中(自動調整)」終了検知
                case "09":     //09 実行中非定常な状態
                    //「サーボオフ」をチェックする
                    this.RadioButtonInvokeChecked(this.rdoServoOff, true);
                    break;
            }
        }

        /// <summary>
        /// 実行ボタンを押した後、試運転中(SS04110)を開いた後に動作
        /// </summary>
        protected virtual void ContinueResultAction(string code)
        {
            switch (code)
            {
                case "00":     //00 初期(実行可能)
                case "07":     //07 実行処理中(自動調整)
                case "08":     //08「07 実行処理中(自動調整)」終了検知
                case "09":     //09 実行中非定常な状態
                    // While running, the elapsed time is refreshed on the running window's thread,
                    // but only if elapsed time is shown and the window is still open and visible.
                    if (this.FormRunVisiblePassTime)
                    {
                        if (this.frmRun != null)
                        {
                            if (!this.frmRun.IsDisposed)
                            {
                                if (this.frmRun.Visible)
                                {
                                    frmRun.Invoke(new MethodInvoker(frmRun.UpdatePassTime));
                                }
                            }
                        }
                    }
                    break;

                case "01":     //01 待機(ユーザ操作待ち)
                    // "01" after a run is the success path. The flag is cleared first so later
                    // replies do not repeat it. The running window closes with OK, the success
                    // dialog is shown modally, Stop is sent with errors ignored, and servo off is
                    // checked.
                    if (this.isResultMessage)
                    {
                        this.isResultMessage = false;
                        this.FrmRunClose();
                        this.ShowSuccessMessage();
                        try
                        {
                            this.RequestAutoTuning(SendType.Stop);  //あとしまつ
                        }
                        catch
                        {
                        }
                        RadioButtonInvokeChecked(rdoServoOff, true);
                    }
                    break;

                default:
                    // Any other code during a run is treated as failure, with the same one-time
                    // cleanup as the success path.
                    if (this.isResultMessage)
                    {
                        //MSG_W063「{0}に失敗しました。」
                        //異常終了
                        this.isResultMessage = false;
                        this.FrmRunClose();

                        this.ShowFailMessage();
                        try
                        {
                            this.RequestAutoTuning(SendType.Stop);  //あとしまつ
                        }
                        catch
                        {
                        }
                        RadioButtonInvokeChecked(rdoServoOff, true);
                    }
                    break;
            }
        }


        /// <summary>
        /// データ送受信
        /// </summary>
        private bool SendMessage(RequestProcess req)
        {
            this.Send(req);
            // On failure, polling is stopped before returning false.
            if (req.Result == CommunicationResult.Success)
            {
                return (true);
            }
            this.StopAutoTuning();
            return (false);
        }


        /// <summary>
        /// 正常終了メッセージ表示
        /// </summary>
        private void ShowSuccessMessage()
        {
            if (this.InvokeRequired)
            {
                // Uses a synchronous `Invoke`, so a caller on the polling thread waits until the
                // modal dialog closes.
                this.Invoke(new MethodInvoker(this.ShowSuccessMessage));
                return;
            }

            try
            {
                // The field points at the dialog while it is shown, so the polling thread's "05"
                // branch can dispose it. `using` disposes it afterwards.
                using (this.frmResult = new FrmResultMessage(true))
                {
                    this.frmResult.Text = this.Text;
                    this.frmResult.Message = MessageManager.GetMessage("MSG_I061", WindowName, MessageManager.GetMessage("MSG_04100_S001"));
                    this.frmResult.RowAmp = this.Axis.TBL010Amp[0];
                    this.frmResult.DataRow = this.TuningResultInfo;
                    // The result value is read only when the subclass supplies a row. On a failed
                    // read, the dialog shows without it.
                    if (this.frmResult.DataRow != null)
                    {
                        RequestProcess req = new RequestProcess(byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
                        req.SendService.Add(AddressParameterReadService.CreateSendServiceString(frmResult.Address, frmResult.DataLen));
                        this.Send(req);
                        if (req.Result == CommunicationResult.Success)
                        {
                            this.frmResult.Value = AddressParameterReadService.ParseRecieveData(frmResult.DataLen, req.RecvService[0])[1];
                        }
                    }
                    this.frmResult.Owner = this.Owner;
                    this.frmResult.ShowDialog();
                }
            }
            finally
            {
                // Cleared even when showing the dialog throws.
                this.frmResult = null;
            }
        }

        /// <summary>
        /// 異常終了メッセージ表示
        /// </summary>
        private void ShowFailMessage()
        {
            if (this.InvokeRequired)
            {
                // Called from the polling thread, this waits until the failure dialog closes.
                this.Invoke(new MethodInvoker(this.ShowFailMessage));
                return;
            }

            try
            {
                //MSG_W063「{0}に失敗しました。」
                using (this.frmResult = new FrmResultMessage(false))
                {
                    this.frmResult.Text = this.Text;
                    this.frmResult.Message = MessageManager.GetMessage("MSG_W063", WindowName, MessageManager.GetMessage("MSG_04100_S001"));
                    this.frmResult.Owner = this.Owner;
                    this.frmResult.ShowDialog();
                }
            }
            finally
            {
                this.frmResult = null;
            }
        }


        /// <summary>
        /// 試運転状態表示ラベルを指定サーボ応答信号に合わせて設定します
        /// </summary>
        /// <param name="receivecode">サーボ応答信号</param>
        private void SetStatusLabel(string receivecode)
        {
            if (this.InvokeRequired)
            {
                // Posted with `BeginInvoke`, so the polling thread does not wait for the label
                // update.
                this.BeginInvoke(new MethodInvoker(delegate { this.SetStatusLabel(receivecode); }));
                return;
            }
            string scode = string.Empty;
            if (receivecode != null)
            {
                // A null or empty code blanks the label. Otherwise the resource key is "SS00000_1"
                // followed by the code, so "06" looks up "SS00000_106".
                if (receivecode.Length > 0)
                {
                    scode = ApplicationResourceManager.GetString("SS00000_1" + receivecode);
                }
            }
            this.stateLabel.Text = scode;
        }


        /// <summary>
        /// ボタンのEnabledを変更
        /// </summary>
        private void ButtonInvokeEnabled(Button btn, bool value)
        {
            // `Invoke` waits until the change is made on the control's thread. On that thread, the
            // property is set directly.
            if (btn.InvokeRequired)
            {
                btn.Invoke(new MethodInvoker(delegate { btn.Enabled = value; }));
            }
            else
            {
                btn.Enabled = value;
            }
        }

        /// <summary>
        /// RadioButtonのEnabledを変更
        /// </summary>
        private void RadioButtonInvokeEnabled(RadioButton rdo, bool value)
        {
            if (rdo.InvokeRequired)
            {
                rdo.Invoke(new MethodInvoker(delegate { rdo.Enabled = value; }));
            }
            else
            {
                rdo.Enabled = value;
            }
        }

        /// <summary>
        /// RadioButtonのCheckedを変更
        /// </summary>
        private void RadioButtonInvokeChecked(RadioButton rdo, bool value)
        {
            if (rdo.InvokeRequired)
            {
                rdo.Invoke(new MethodInvoker(delegate { rdo.Checked = value; }));
            }
            else
            {
                rdo.Checked = value;
            }
        }

        /// <summary>
        /// コントロールの入力を不可にする
        /// </summary>
        private void ControlDisable()
        {
            // Disposes the whole window through `DisposeWindow`.
            this.DisposeWindow();
        }

        /// <summary>
        /// エンドアラーム設定ラジオボタン
        /// </summary>
        private void rdoEndAlarm_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            // Both end-alarm buttons share this handler, and a switch raises it for both buttons.
            // Only the newly checked one writes, so each switch sends one write.
            if (rdo.Checked)
            {
                this.WriteEndAlarm();
            }
        }


        /// <summary>
        /// エンドアラーム設定値を書き込みます
        /// </summary>
        private void WriteEndAlarm()
        {
            //エンドアラームの試運転実施前の状態をもとに戻して任せる仕様だが、現在ライトでもとに戻っていて、かつ、同じ数値を何回書いても良いという仕様に書き換わった為、変更前リードしない。
            //ただし、戻ってくる停止処理で戻すアドレスのアドレスを取っておきたいので、strAddressは使う。
            RequestProcess req = new RequestProcess(byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
            string value = null;
            // The written value is the tag of the checked button, which `EndAlarmInit` filled from
            // the table or set to "00" or "01".
            if (this.rdoEndAlarm1.Checked)
            {
                value = (string)this.rdoEndAlarm1.Tag;
            }
            else
            {
                value = (string)this.rdoEndAlarm2.Tag;
            }
            // Writes one unit of length at the address saved by `EndAlarmInit`.
            req.SendService.Add(CalvaVik.SetupSystem.SS00051.Services.AddressParameterWriteService.CreateSendServiceString(this.strAddressEndAlarm, 1, value));
            this.Send(req);
            if (req.Result != CommunicationResult.Success)
            {
                // A failed write shows the W062 warning and disposes the window.
                MessageManager.Show("MSG_W062", this.Text, WindowName);
                DisposeWindow();
            }
        }



        /// <summary>
        /// リソースを破棄します
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only when `disposing` is true.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The timer and the running window are released whatever the value of `disposing`.
            if (this.timerAutoTuning != null)
            {
                this.timerAutoTuning.Dispose();
                this.timerAutoTuning = null;
            }

            if (this.frmRun != null)
            {
                this.frmRun.Dispose();
                this.frmRun = null;
            }

            base.Dispose(disposing);
        }


		/// <summary>
		/// デザイナ サポートに必要なメソッドです
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBaseSS04100));
            this.mnuMain = new SetupAppMenuStrip();
            this.mnuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.stateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.grpParameterSetting = new System.Windows.Forms.GroupBox();
            this.paramset1 = new CtrlParameterSetting();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoEndAlarm2 = new System.Windows.Forms.RadioButton();
            this.rdoEndAlarm1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rdoServoOff = new System.Windows.Forms.RadioButton();
            this.rdoServoOn = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnAction = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlBase.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.grpParameterSetting.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            this.ampMotorTypeFlame.AccessibleDescription = null;
            this.ampMotorTypeFlame.AccessibleName = null;
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            this.ampMotorTypeFlame.BackgroundImage = null;
            this.ampMotorTypeFlame.Font = null;
            // 
            // pnlBase
            // 
            this.pnlBase.AccessibleDescription = null;
            this.pnlBase.AccessibleName = null;
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.BackgroundImage = null;
            this.pnlBase.Controls.Add(this.panel8);
            this.pnlBase.Controls.Add(this.groupBox3);
            this.pnlBase.Controls.Add(this.groupBox6);
            this.pnlBase.Controls.Add(this.grpParameterSetting);
            this.pnlBase.Controls.Add(this.groupBox1);
            this.pnlBase.Font = null;
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.groupBox1, 0);
            this.pnlBase.Controls.SetChildIndex(this.grpParameterSetting, 0);
            this.pnlBase.Controls.SetChildIndex(this.groupBox6, 0);
            this.pnlBase.Controls.SetChildIndex(this.groupBox3, 0);
            this.pnlBase.Controls.SetChildIndex(this.panel8, 0);
            // 
            // mnuMain
            // 
            this.mnuMain.AccessibleDescription = null;
            this.mnuMain.AccessibleName = null;
            this.mnuMain.AllowMerge = false;
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.BackgroundImage = null;
            this.mnuMain.Font = null;
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemFile,
            this.dTopMenu_Help});
            this.mnuMain.Name = "mnuMain";
            // 
            // mnuItemFile
            // 
            this.mnuItemFile.AccessibleDescription = null;
            this.mnuItemFile.AccessibleName = null;
            resources.ApplyResources(this.mnuItemFile, "mnuItemFile");
            this.mnuItemFile.BackgroundImage = null;
            this.mnuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemClose});
            this.mnuItemFile.Name = "mnuItemFile";
            this.mnuItemFile.ShortcutKeyDisplayString = null;
            // 
            // mnuItemClose
            // 
            this.mnuItemClose.AccessibleDescription = null;
            this.mnuItemClose.AccessibleName = null;
            resources.ApplyResources(this.mnuItemClose, "mnuItemClose");
            this.mnuItemClose.BackgroundImage = null;
            this.mnuItemClose.Name = "mnuItemClose";
            this.mnuItemClose.ShortcutKeyDisplayString = null;
            this.mnuItemClose.Click += new System.EventHandler(this.mnuItemClose_Click);
            // 
            // dTopMenu_Help
            // 
            this.dTopMenu_Help.AccessibleDescription = null;
            this.dTopMenu_Help.AccessibleName = null;
            this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_HelpManual});
            resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
            this.dTopMenu_Help.BackgroundImage = null;
            this.dTopMenu_Help.Name = "dTopMenu_Help";
            this.dTopMenu_Help.ShortcutKeyDisplayString = null;
            // 
            // dTopMenu_HelpManual
            // 
            this.dTopMenu_HelpManual.AccessibleDescription = null;
            this.dTopMenu_HelpManual.AccessibleName = null;
            this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS04100.Properties.Resources.ToolIcon_HelpManual;
            resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
            this.dTopMenu_HelpManual.BackgroundImage = null;
            this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
            this.dTopMenu_HelpManual.ShortcutKeyDisplayString = null;
            this.dTopMenu_HelpManual.Click += new System.EventHandler(this.dTopMenu_HelpManual_Click);
            // 
            // statusbar
            // 
            this.statusbar.AccessibleDescription = null;
            this.statusbar.AccessibleName = null;
            resources.ApplyResources(this.statusbar, "statusbar");
            this.statusbar.BackgroundImage = null;
            this.statusbar.Font = null;
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stateLabel});
            this.statusbar.Name = "statusbar";
            // 
            // stateLabel
            // 
            this.stateLabel.AccessibleDescription = null;
            this.stateLabel.AccessibleName = null;
            resources.ApplyResources(this.stateLabel, "stateLabel");
            this.stateLabel.BackgroundImage = null;
            this.stateLabel.Name = "stateLabel";
            // 
            // grpParameterSetting
            // 
            this.grpParameterSetting.AccessibleDescription = null;
            this.grpParameterSetting.AccessibleName = null;
            resources.ApplyResources(this.grpParameterSetting, "grpParameterSetting");
            this.grpParameterSetting.BackgroundImage = null;
            this.grpParameterSetting.Controls.Add(this.paramset1);
            this.grpParameterSetting.Font = null;
            this.grpParameterSetting.Name = "grpParameterSetting";
            this.grpParameterSetting.TabStop = false;
            // 
            // paramset1
            // 
            this.paramset1.AccessibleDescription = null;
            this.paramset1.AccessibleName = null;
            resources.ApplyResources(this.paramset1, "paramset1");
            this.paramset1.BackgroundImage = null;
            this.paramset1.DataRow = null;
            this.paramset1.Font = null;
            this.paramset1.Name = "paramset1";
            this.paramset1.RowAmp = null;
            this.paramset1.Value = "00";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.rdoEndAlarm2);
            this.groupBox2.Controls.Add(this.rdoEndAlarm1);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdoEndAlarm2
            // 
            this.rdoEndAlarm2.AccessibleDescription = null;
            this.rdoEndAlarm2.AccessibleName = null;
            resources.ApplyResources(this.rdoEndAlarm2, "rdoEndAlarm2");
            this.rdoEndAlarm2.BackgroundImage = null;
            this.rdoEndAlarm2.Font = null;
            this.rdoEndAlarm2.Name = "rdoEndAlarm2";
            this.rdoEndAlarm2.UseVisualStyleBackColor = true;
            this.rdoEndAlarm2.CheckedChanged += new System.EventHandler(this.rdoEndAlarm_CheckedChanged);
            // 
            // rdoEndAlarm1
            // 
            this.rdoEndAlarm1.AccessibleDescription = null;
            this.rdoEndAlarm1.AccessibleName = null;
            resources.ApplyResources(this.rdoEndAlarm1, "rdoEndAlarm1");
            this.rdoEndAlarm1.BackgroundImage = null;
            this.rdoEndAlarm1.Font = null;
            this.rdoEndAlarm1.Name = "rdoEndAlarm1";
            this.rdoEndAlarm1.UseVisualStyleBackColor = true;
            this.rdoEndAlarm1.CheckedChanged += new System.EventHandler(this.rdoEndAlarm_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox6
            // 
            this.groupBox6.AccessibleDescription = null;
            this.groupBox6.AccessibleName = null;
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.BackgroundImage = null;
            this.groupBox6.Controls.Add(this.rdoServoOff);
            this.groupBox6.Controls.Add(this.rdoServoOn);
            this.groupBox6.Font = null;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // rdoServoOff
            // 
            this.rdoServoOff.AccessibleDescription = null;
            this.rdoServoOff.AccessibleName = null;
            resources.ApplyResources(this.rdoServoOff, "rdoServoOff");
            this.rdoServoOff.BackgroundImage = null;
            this.rdoServoOff.Checked = true;
            this.rdoServoOff.Font = null;
            this.rdoServoOff.Name = "rdoServoOff";
            this.rdoServoOff.TabStop = true;
            this.rdoServoOff.UseVisualStyleBackColor = true;
            this.rdoServoOff.CheckedChanged += new System.EventHandler(this.rdoServoOff_CheckedChanged);
            // 
            // rdoServoOn
            // 
            this.rdoServoOn.AccessibleDescription = null;
            this.rdoServoOn.AccessibleName = null;
            resources.ApplyResources(this.rdoServoOn, "rdoServoOn");
            this.rdoServoOn.BackgroundImage = null;
            this.rdoServoOn.Font = null;
            this.rdoServoOn.Name = "rdoServoOn";
            this.rdoServoOn.UseVisualStyleBackColor = true;
            this.rdoServoOn.CheckedChanged += new System.EventHandler(this.rdoServoOn_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.btnAction);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnAction
            // 
            this.btnAction.AccessibleDescription = null;
            this.btnAction.AccessibleName = null;
            resources.ApplyResources(this.btnAction, "btnAction");
            this.btnAction.BackColor = System.Drawing.SystemColors.Control;
            this.btnAction.BackgroundImage = null;
            this.btnAction.Font = null;
            this.btnAction.Name = "btnAction";
            this.btnAction.UseVisualStyleBackColor = true;
            this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
            // 
            // panel8
            // 
            this.panel8.AccessibleDescription = null;
            this.panel8.AccessibleName = null;
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackgroundImage = null;
            this.panel8.Controls.Add(this.txtMessage);
            this.panel8.Controls.Add(this.pictureBox1);
            this.panel8.Font = null;
            this.panel8.Name = "panel8";
            // 
            // txtMessage
            // 
            this.txtMessage.AccessibleDescription = null;
            this.txtMessage.AccessibleName = null;
            resources.ApplyResources(this.txtMessage, "txtMessage");
            this.txtMessage.BackgroundImage = null;
            this.txtMessage.Font = null;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // FrmBaseSS04100
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.statusbar);
            this.Controls.Add(this.mnuMain);
            this.Font = null;
            this.Icon = null;
            this.MainMenuStrip = this.mnuMain;
            this.MaximizeBox = false;
            this.Name = "FrmBaseSS04100";
            this.Controls.SetChildIndex(this.mnuMain, 0);
            this.Controls.SetChildIndex(this.statusbar, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.pnlBase.ResumeLayout(false);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.grpParameterSetting.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}


    }

}
