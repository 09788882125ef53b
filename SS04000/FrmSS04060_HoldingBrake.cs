/*
 * Lets the operator release and re-engage a holding brake on the connected axis while showing the
 * brake's current state. LoadProcess checks the axis and asks for confirmation, finds the address
 * that holds the brake status, then sets up the controls, starts a ParameterMonitor that polls
 * that address, and readies a HoldingBrakeController; any failure disposes the form and shows a
 * message. Monitor, controller and connection events are passed to the UI thread through
 * safeInvoke, where they update the status icons or call closeOnFailure. The fatalClosing flag is
 * shared by all of these paths, and StopCommunication is the one teardown that closing, disposal
 * and failure all use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00080;
using System.Linq;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS04000.Communication;
using CalvaVik.SetupSystem.SS04000.Properties;

namespace CalvaVik.SetupSystem.SS04000
{
    /// <summary>
    /// 保持ブレーキ制御画面。
    /// </summary>
    public partial class FrmSS04060_HoldingBrake : FrmSS00101
    {
        /// <summary>実行前メッセージID。</summary>
        protected const String MsgID_ConfirmExecute = "MSG_C060";
        /// <summary>終了時内容確認メッセージID。</summary>
        protected const String MsgID_ConfirmExit = "MSG_C069";


        /// <summary>
        /// Assigned to statusMonitor.Interval as the polling period for the brake-status address.
        /// </summary>
        private const Int32 BrakeStatusMonitorInterval = 1000;
        /// <summary>
        /// Assigned to brakeController.ControlIntervalTime when the controller is created.
        /// </summary>
        private const Int32 BrakeStatusControllInterval = 500;
        /// <summary>
        /// Raw status values read from the brake-status address: "01" lights signal 0, "02" lights
        /// signal 1, and any other value leaves both off. They also serve as fallback caption text
        /// and as the keys looked up in the amp table value list.
        /// </summary>
        private const String BrakeStatusLeftValue = "01";
        private const String BrakeStatusRightValue = "02";

        /// <summary>
        /// Loaded once for the type and swapped into the two PictureBoxes by initControls and
        /// updateBrakeStatus.
        /// </summary>
        private static readonly Image BrakeStatusSignalImageOn = Resources.Icon_StatusActive;
        private static readonly Image BrakeStatusSignalImageOff = Resources.Icon_StatusInactive;

        /// <summary>
        /// Window title captured at load and passed as the function name in both confirmation
        /// messages.
        /// </summary>
        String funcName;
        /// <summary>
        /// Created during LoadProcess and set back to null by StopCommunication; the null checks in
        /// the click handler and in StopCommunication depend on that reset.
        /// </summary>
        ParameterMonitor statusMonitor;
        HoldingBrakeController brakeController;
        /// <summary>
        /// Set only by closeOnFailure. Once true, OnFormClosing skips the exit confirmation, and
        /// the Free handler sends no further brake commands.
        /// </summary>
        Boolean fatalClosing;

        /// <summary>画面処理の失敗を表す例外クラスです。</summary>
        class HoldingBrakeException : Exception
        {
            /// <summary>
            /// HoldingBrakeExceptionクラスの新しいインスタンスを例外メッセージを指定して初期化します。
            /// </summary>
            /// <param name="message">エラーの内容を示す例外メッセージ。</param>
            public HoldingBrakeException(String message)
                : this(false, message, null) { }
            /// <summary>
            /// HoldingBrakeExceptionクラスの新しいインスタンスを例外メッセージとこの例外の原因となる内部例外を指定して初期化します。
            /// </summary>
            /// <param name="message">エラーの内容を示す例外メッセージ。</param>
            /// <param name="innerException">現在の例外の原因である例外。innerException パラメーターが Nothing 参照でない場合は、現在の例外は、内部例外を処理する catch ブロック内で発生します。</param>
            public HoldingBrakeException(String message, Exception innerException)
                : this(false, message, innerException) { }
            /// <summary>
            /// HoldingBrakeExceptionクラスの新しいインスタンスを例外メッセージを指定して初期化します。
            /// </summary>
            /// <param name="warning">警告表示かどうか。</param>
            /// <param name="message">エラーの内容を示す例外メッセージ。</param>
            public HoldingBrakeException(bool warning, String message)
                : this(warning, message, null) { }
            /// <summary>
            /// HoldingBrakeExceptionクラスの新しいインスタンスを例外メッセージとこの例外の原因となる内部例外を指定して初期化します。
            /// </summary>
            /// <param name="warning">警告表示かどうか。</param>
            /// <param name="message">エラーの内容を示す例外メッセージ。</param>
            /// <param name="innerException">現在の例外の原因である例外。innerException パラメーターが Nothing 参照でない場合は、現在の例外は、内部例外を処理する catch ブロック内で発生します。</param>
            public HoldingBrakeException(bool warning, String message, Exception innerException)
                : base(message, innerException)
            {
                // LoadProcess reads this to choose a Warning or an Error icon for the message box.
                Warning = warning;
            }

            /// <summary>リソースによる例外生成を行います。</summary>
            /// <param name="msgId">メッセージID。</param>
            /// <param name="args">制御文字に埋め込む文字列設定。</param>
            /// <returns>生成した例外。</returns>
            public static HoldingBrakeException FromResource(String msgId, params String[] args)
            {
                // Every FromResource overload ends in the four-argument one, with warning
                // defaulting to false and innerException to null.
                return FromResource(false, msgId, null, args);
            }
            /// <summary>リソースによる例外生成を行います。</summary>
            /// <param name="msgId">メッセージID。</param>
            /// <param name="innerException">現在の例外の原因である例外。</param>
            /// <param name="args">制御文字に埋め込む文字列設定。</param>
            /// <returns>生成した例外。</returns>
            public static HoldingBrakeException FromResource(String msgId, Exception innerException, params String[] args)
            {
                return FromResource(false, msgId, innerException, args);
            }
            /// <summary>リソースによる例外生成を行います。</summary>
            /// <param name="warning">警告表示かどうか。</param>
            /// <param name="msgId">メッセージID。</param>
            /// <param name="args">制御文字に埋め込む文字列設定。</param>
            /// <returns>生成した例外。</returns>
            public static HoldingBrakeException FromResource(Boolean warning, String msgId, params String[] args)
            {
                return FromResource(warning, msgId, null, args);
            }
            /// <summary>リソースによる例外生成を行います。</summary>
            /// <param name="warning">警告表示かどうか。</param>
            /// <param name="msgId">メッセージID。</param>
            /// <param name="innerException">現在の例外の原因である例外。</param>
            /// <param name="args">制御文字に埋め込む文字列設定。</param>
            /// <returns>生成した例外。</returns>
            public static HoldingBrakeException FromResource(Boolean warning, String msgId, Exception innerException, params String[] args)
            {
                // The text is resolved from the message ID with args substituted, so the exception
                // carries display-ready text.
                String msg = MessageManager.GetMessage(msgId, args);
                return new HoldingBrakeException(warning, msg, innerException);
            }


            /// <summary>警告表示かどうか。</summary>
            public Boolean Warning { get; private set; }
        }


        /// <summary>
        /// FrmSS04060_HoldingBrakeクラスの新しいインスタンスを初期化します。
        /// </summary>
        public FrmSS04060_HoldingBrake()
        {
            InitializeComponent();
        }


        #region 起動制御

        /// <summary>多重起動と排他する画面名のフラグです。</summary>
        public override FORM_TYPE ExclusiveForms
        {
            // Puts this form in the TestOperation group that IsNewFormOpen checks when another
            // form tries to open.
            get { return FORM_TYPE.TestOperation; }
        }
        /// <summary>暗黙的にインスタンス生成する画面かどうか。</summary>
        public override Boolean IsDefaultLoad
        {
            get { return false; }
        }

        /// <summary>画面遷移した時に新規画面を開いてよいかどうかを返します。</summary>
        /// <param name="openingForm">これから起動しようとしている画面。</param>
        /// <returns>起動してもよい場合は真。</returns>
        public override bool IsNewFormOpen(FrmSS00101 openingForm)
        {
            // Refuses an opening form that targets the amp on the same axis number and has the
            // TestOperation flag. For example, another test-operation form on axis 1 while this
            // one shows axis 1 returns false, while any form on axis 2 returns true.
            if ((openingForm.OpenKBN == OPEN_KBN.AMP) && (openingForm.Axis != null) && (openingForm.Axis.AxisNo == this.Axis.AxisNo) &&
                ((openingForm.ExclusiveForms & FORM_TYPE.TestOperation) == FORM_TYPE.TestOperation))
            {//同じ画面を開こうとしている
                // The exclusive message appears only when a different form type is refused;
                // reopening this same form is refused silently.
                if (!openingForm.GetType().Equals(this.GetType()))
                {//別の画面からこの画面を開こうとした
                    ShowExclusiveMessage();
                }
                return false;
            }
            return true;
        }
        #endregion


        #region 画面ロード

        /// <summary>当画面の起動処理本体です。</summary>
        protected override void LoadProcess()
        {
            try
            {
                // Captured before any check can throw, so the title is already set when a failure
                // message is shown.
                this.funcName = this.Text;
                //ウィンドウタイトルバーの表示
                base.SetWindowTitle(this.funcName);

                #region 事前初期化


                //事前条件をチェックしていきます。
                if (Axis == null)
                {
                    // A plain InvalidOperationException skips the HoldingBrakeException catch and
                    // is reported through MessageManager.Show instead.
                    throw new InvalidOperationException();
                }
                if (!Axis.IsConnected)
                {
                    // A disconnected axis is reported with a Warning icon, because the first
                    // constructor argument is true.
                    throw new HoldingBrakeException(true, Resources.HoldingBrake_ErrMsgCantExecute);
                }

                //実行前通知
                DialogResult dr = MessageManager.Show(MsgID_ConfirmExecute, this.Text, funcName);
                // Cancelling disposes the form without a message. Nothing has been started yet, so
                // StopCommunication inside Dispose only removes an event handler that is not
                // attached.
                if (dr != DialogResult.OK)
                {
                    Dispose();
                    return;
                }

                //データ取得
                DSAmpInfo.TBL_500_SetupApplicationAddressDataTable dt = Axis.TBL500SetupApplicationAddress;
                // The row chosen by these two codes supplies the brake-status address and its data
                // type. Without it nothing can be monitored, so load stops. After this, controls
                // are set up first, then monitoring, and the brake controller last; Show runs only
                // when all three succeed.
                DSAmpInfo.TBL_500_SetupApplicationAddressRow brakeStatusMemory = dt.SelectRow("150", "060");
                if (brakeStatusMemory == null)
                {
                    throw new HoldingBrakeException(true, Resources.HoldingBrake_ErrMsgCantExecute);
                }


                //制御初期化
                initControls(brakeStatusMemory);

                //パラメータ監視初期化
                initParamMonitor(brakeStatusMemory);

                //ブレーキ制御初期化
                initBrakeController();

                #endregion


                //ここまで大丈夫だったら開始します
                Show();
            }
            catch (HoldingBrakeException ex)
            {
                // 失敗
                Dispose();

                // Dispose has already run, so the form is gone before this box appears.
                MessageBoxIcon icon = (ex.Warning) ? MessageBoxIcon.Warning : MessageBoxIcon.Error;
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, icon);
            }
            catch (Exception e)
            {
                // 失敗
                Dispose();

                // Any other exception, including a FormatException from parsing MasterCode in
                // initControls, is reported here.
                MessageManager.Show(e, this.Text);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // This runs when Show is called, which happens only after LoadProcess passes every
            // check, so Axis is not null here. StopCommunication removes the handler again.
            base.OnLoad(e);
            Axis.ConnectStateChanged += axis_ConnectStateChanged;
        }
        #endregion


        #region 終了処理

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base runs first so it can set e.Cancel before this override makes its own
            // decision.
            base.OnFormClosing(e);

            // After a fatal failure or a lost connection the form closes without asking,
            // overriding any cancel set by the base. Communication has already been stopped by
            // closeOnFailure, and Dispose stops it again in any case.
            if (fatalClosing || !Axis.IsConnected)
            {
                e.Cancel = false;
                return;
            }
            // A cancel from the base is respected before the user is asked.
            if (e.Cancel)
            {
                return;
            }

            // If the user declines, the form stays open and monitoring and the controller keep
            // running.
            DialogResult dr = MessageManager.Show(this, MsgID_ConfirmExit, this.Text, funcName);
            if (dr != DialogResult.OK)
            {
                e.Cancel = true;
                return;
            }

            // Monitoring and the controller stop here, before the form is disposed.
            StopCommunication();
        }

        protected override void Dispose(Boolean disposing)
        {
            // Managed teardown happens only on the disposing path, which LoadProcess's failure
            // branches also reach.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Calling this again after OnFormClosing or closeOnFailure is harmless, because
                // each resource is nulled once it is released.
                StopCommunication();
            }

            base.Dispose(disposing);
        }

        #endregion


        #region 画面初期化

        /// <summary>画面の制御を初期化します。</summary>
        /// <param name="brakeStatusMemory">ブレーキ状態格納アドレス情報。</param>
        private void initControls(DSAmpInfo.TBL_500_SetupApplicationAddressRow brakeStatusMemory)
        {
            // Default state: pressing mode, only Free enabled, and both signals off until the
            // first status arrives.
            dControlModeSwitch.Checked = false;
            dControlModePressing.Checked = true;
            dBrakeOperateFree.Enabled = true;
            dBrakeOperateLock.Enabled = false;
            dBrakeStatusSignal0.Image = BrakeStatusSignalImageOff;
            dBrakeStatusSignal1.Image = BrakeStatusSignalImageOff;

            String brakeStatusLabel0 = BrakeStatusLeftValue;
            String brakeStatusLabel1 = BrakeStatusRightValue;
            // When the row's data type code is "10", captions come from the amp table value list
            // chosen by the first amp's main and sub IDs and by the row's MasterCode. Int16.Parse
            // throws if MasterCode is not numeric.
            if (brakeStatusMemory.DataTypeCode == "10")
            {
                DSAmpInfo dsAmpInfo = new DSAmpInfo();
                dsAmpInfo.LoadTBL_121_AmpTableItemValue(Axis.TBL010Amp[0].AmpMainID,
                    Axis.TBL010Amp[0].AmpSubID, Int16.Parse(brakeStatusMemory.MasterCode));
                DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblAmpTableItemValue = dsAmpInfo.EXT_TBL_121_AmpTableItemValue;
                // DefaultIfEmpty keeps the raw value when no entry matches. For example, with no
                // row whose TableValue is "02", caption 1 reads "02". If several rows match, the
                // first one is used.
                brakeStatusLabel0 = tblAmpTableItemValue.Where(item => item.TableValue == BrakeStatusLeftValue).Select(item => item.TableValueNameString).DefaultIfEmpty(BrakeStatusLeftValue).First();
                brakeStatusLabel1 = tblAmpTableItemValue.Where(item => item.TableValue == BrakeStatusRightValue).Select(item => item.TableValueNameString).DefaultIfEmpty(BrakeStatusRightValue).First();
            }
            dBrakeStatusCaption0.Text = brakeStatusLabel0;
            dBrakeStatusCaption1.Text = brakeStatusLabel1;

            // Handlers are attached during load rather than in the designer, so each successful
            // load attaches them once.
            dBrakeOperateFree.Click += dBrakeOperateFree_Click;
            dBrakeOperateLock.Click += dBrakeOperateLock_Click;
            dExit.Click += dExit_Click;

            dTopMenu_HelpManual.Click += dTopMenu_HelpManual_Click;
        }

        /// <summary>パラメータ監視を初期化します。</summary>
        /// <param name="brakeStatusMemory">ブレーキ状態格納アドレス情報。</param>
        private void initParamMonitor(DSAmpInfo.TBL_500_SetupApplicationAddressRow brakeStatusMemory)
        {
            statusMonitor = new ParameterMonitor();
            statusMonitor.AxisNo = this.AxisNo;
            // Only one parameter is registered, which lets brakeStatusMonitorReceive take the
            // first value as the status.
            statusMonitor.Parameters.Add(new ParameterMonitor.Param(brakeStatusMemory.Address, 1));
            statusMonitor.Interval = BrakeStatusMonitorInterval;
            // The event args are unwrapped so the handlers receive only the read data or the
            // failed request.
            statusMonitor.Receive += (s, a) => brakeStatusMonitorReceive(a.ReadData);
            statusMonitor.Error += (s, a) => brakeStatusMonitorError(a.Request);

            // One immediate read must succeed before periodic polling starts. If it fails, the
            // monitor is already stored in the field, so the Dispose in LoadProcess's catch
            // releases it.
            Boolean instantResult = statusMonitor.Instant();
            if (!instantResult)
            {
                throw new HoldingBrakeException(true, Resources.HoldingBrake_ErrMsgCantExecute);
            }

            statusMonitor.Start();
        }

        /// <summary>ブレーキ制御を初期化します。</summary>
        private void initBrakeController()
        {
            // Built with the application culture and stored in the field before Ready, so a failed
            // Ready still leaves it for StopCommunication to dispose.
            brakeController = new HoldingBrakeController(SystemConstant.ApplicationCulture);

            brakeController.ControlIntervalTime = BrakeStatusControllInterval;
            // After this, any controller failure closes the form.
            brakeController.Failure += (s, a) => brakeControlFailure(a.Exception, a.Response);

            HoldingBrakeController.ResponseData readyResult = brakeController.Ready(AxisNo);
            // The null checks must come before IsSuccessResult is read. NotReady and NotSupported
            // get their own messages, and any other unsuccessful result gets the generic one.
            if (readyResult == null || readyResult.Result == null)
            {
                throw new HoldingBrakeException(true, Resources.HoldingBrake_ErrMsgCantExecute);
            }
            if (!readyResult.IsSuccessResult)
            {
                if (readyResult.Result == HoldingBrakeController.ResultCode.NotReady)
                {
                    throw new HoldingBrakeException(true, Resources.HoldingBrake_ErrMsgNotReady);
                }
                if (readyResult.Result == HoldingBrakeController.ResultCode.NotSupported)
                {
                    throw new HoldingBrakeException(true, Resources.HoldingBrake_ErrMsgNotSupport);
                }
                throw new HoldingBrakeException(true, Resources.HoldingBrake_ErrMsgCantExecute);
            }
        }

        /// <summary>通信を停止してリソースを解放します。</summary>
        private void StopCommunication()
        {
            // Axis can be null here when Dispose is reached from LoadProcess's null-axis path.
            if (Axis != null)
            {
                Axis.ConnectStateChanged -= axis_ConnectStateChanged;
            }

            // Each resource is nulled after disposal, so repeated calls skip it and later null
            // checks see that communication has stopped.
            if (statusMonitor != null)
            {
                statusMonitor.Dispose();
                statusMonitor = null;
            }

            if (brakeController != null)
            {
                brakeController.Dispose();
                brakeController = null;
            }
        }
        #endregion


        #region 動作

        /// <summary>失敗時に通信を停止して画面を閉じます。</summary>
        /// <param name="errMsg">エラー内容。</param>
        private void closeOnFailure(String errMsg)
        {
            // Several failure sources (monitor error, controller failure, disconnection) can each
            // queue this call; the flag makes sure only the first one stops communication, shows a
            // message and closes.
            if (fatalClosing)
            {
                return;
            }
            fatalClosing = true;

            // Communication stops before the modal message box, so nothing polls or sends commands
            // while the box waits.
            StopCommunication();

            // A null message, as passed for a lost connection, closes the form without a box.
            if (!String.IsNullOrEmpty(errMsg))
            {
                MessageBox.Show(errMsg, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // OnFormClosing sees fatalClosing and closes without confirmation.
            Close();
        }

        /// <summary>ブレーキ状態を更新します。</summary>
        /// <param name="brakeStatus">ブレーキ状態。</param>
        private void updateBrakeStatus(String brakeStatus)
        {
            // Exact string comparison: "01" turns on signal 0 only, "02" turns on signal 1 only,
            // and any other value such as "00" turns both off.
            dBrakeStatusSignal0.Image = (brakeStatus == BrakeStatusLeftValue) ? BrakeStatusSignalImageOn : BrakeStatusSignalImageOff;
            dBrakeStatusSignal1.Image = (brakeStatus == BrakeStatusRightValue) ? BrakeStatusSignalImageOn : BrakeStatusSignalImageOff;
        }
        #endregion


        #region UI

        private void dBrakeOperateFree_Click(object sender, EventArgs e)
        {
            try
            {
                // Pressing mode unless the switch option is checked. The mode group and Free
                // button are disabled so the mode cannot change while the dialog is open.
                Boolean pressingMode = !dControlModeSwitch.Checked;
                dControlModeGroup.Enabled = false;
                dBrakeOperateFree.Enabled = false;

                using (FrmSS04061_HoldingBrakeCtrl frmCtrl = new FrmSS04061_HoldingBrakeCtrl())
                {
                    frmCtrl.PressingMode = pressingMode;
                    if (pressingMode)
                    {
                        // In pressing mode the dialog reports its press state: true frees the
                        // brake and false locks it, so the brake is released only while the press
                        // lasts.
                        frmCtrl.PressingStateChanged += (s, a) =>
                        {
                            if (a.State)
                            {
                                brakeController.Free();
                            }
                            else
                            {
                                brakeController.Lock();
                            }
                        };
                    }

                    Point pos = new Point();
                    // The dialog is centred horizontally on this form, aligned with its top, and
                    // clamped to the working area's left and top edges. For example, Left -200,
                    // Width 300 and a dialog width of 400 give X = -250, which is clamped to the
                    // working area's X.
                    pos.X = Left + (Width - frmCtrl.Width) / 2;
                    pos.Y = Top;

                    Rectangle frmRegion = Screen.FromControl(this).WorkingArea;
                    if (pos.X < frmRegion.X) pos.X = frmRegion.X;
                    if (pos.Y < frmRegion.Y) pos.Y = frmRegion.Y;

                    frmCtrl.StartPosition = FormStartPosition.Manual;
                    frmCtrl.Location = pos;

                    DialogResult dr = frmCtrl.ShowDialog(this);

                    //終了処理中なら解除操作はしない
                    if (fatalClosing || !Axis.IsConnected || brakeController == null)
                    {
                        // The form may have failed or lost its connection while the modal dialog
                        // was open, and StopCommunication may have nulled the controller, so no
                        // command is sent.
                        return;
                    }

                    if (pressingMode)
                    {
                        // In pressing mode the brake is always locked when the dialog closes,
                        // whatever result it returns.
                        brakeController.Lock();
                        dControlModeGroup.Enabled = true;
                        dBrakeOperateFree.Enabled = true;
                    }
                    else
                    {
                        // In switch mode, OK frees the brake and enables only Lock; the mode group
                        // and Free stay disabled until dBrakeOperateLock_Click.
                        if (dr == DialogResult.OK)
                        {
                            brakeController.Free();
                            dBrakeOperateLock.Enabled = true;
                        }
                        else
                        {
                            dControlModeGroup.Enabled = true;
                            dBrakeOperateFree.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //ロック状態に戻しておく
                if (!fatalClosing && Axis.IsConnected && brakeController != null)
                {
                    // The brake is returned to lock only if the controller is still usable, then
                    // the default button state is restored.
                    brakeController.Lock();
                }

                MessageManager.Show(ex, this.Text);

                dControlModeGroup.Enabled = true;
                dBrakeOperateFree.Enabled = true;
                dBrakeOperateLock.Enabled = false;                
            }
        }

        private void dBrakeOperateLock_Click(object sender, EventArgs e)
        {
            // Locking restores the same button state that initControls sets.
            brakeController.Lock();

            dControlModeGroup.Enabled = true;
            dBrakeOperateFree.Enabled = true;
            dBrakeOperateLock.Enabled = false;
        }

        private void dExit_Click(object sender, EventArgs e)
        {
            // Closing goes through OnFormClosing, which asks for confirmation while still
            // connected.
            Close();
        }


        #region メニューイベントハンドラ

        /// <summary>マニュアル押下時</summary>
        private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure to open the help page is logged and reported as MSG_E000 rather than
                // propagated.
                WebManager.Instance.Exce_HelpPage(this, SS00510.Properties.Resources_OperatingManual.Manual_BrakeControl);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text);
            }
        }

        #endregion
        #endregion


        #region 通信イベントハンドラ

        /// <summary>アクシスの接続状況が変化した時の処理。</summary>
        private void axis_ConnectStateChanged(object sender, EventArgs e)
        {
            // Only a loss of connection is acted on. The null message closes the form without an
            // error box.
            if (!Axis.IsConnected)
            {
                safeInvoke(() => closeOnFailure(null));
            }
        }

        /// <summary>ブレーキ状態格納アドレスの監視取得時の処理。</summary>
        /// <param name="dictionary">パラメタキーと取得データ。</param>
        private void brakeStatusMonitorReceive(Dictionary<ParameterMonitor.Param, String> dictionary)
        {
            // The first value is the single registered status parameter. An empty result is
            // ignored, leaving the icons unchanged.
            String brakeStatus = dictionary.Values.FirstOrDefault();
            if (brakeStatus != null)
            {
                // Calls from another thread are queued to the UI thread; calls already on it
                // update the icons directly.
                if (InvokeRequired)
                {
                    safeInvoke(() => updateBrakeStatus(brakeStatus));
                }
                else
                {
                    updateBrakeStatus(brakeStatus);
                }
            }
        }

        /// <summary>ブレーキ状態格納アドレスの監視取得エラー時の処理。</summary>
        /// <param name="requestProcess">パラメータ要求命令。</param>
        private void brakeStatusMonitorError(RequestProcess requestProcess)
        {
            if (InvokeRequired)
            {
                // Marshalled to the UI thread, where the form closes with the cannot-execute
                // message.
                safeInvoke(() => closeOnFailure(Resources.HoldingBrake_ErrMsgCantExecute));
            }
        }

        /// <summary>ブレーキ制御の失敗時の処理。</summary>
        /// <param name="exception">エラー例外。</param>
        /// <param name="responseData">応答データ。</param>
        private void brakeControlFailure(Exception exception, HoldingBrakeController.ResponseData responseData)
        {
            // The exception and response are not used; every controller failure closes the form
            // with the same message.
            safeInvoke(() => closeOnFailure(Resources.HoldingBrake_ErrMsgCantExecute));
        }

        private void safeInvoke(Action work)
        {
            try
            {
                // BeginInvoke queues the work without blocking the caller. The IsDisposed check
                // covers a form disposed between queueing and running, and the empty catch drops
                // failures of BeginInvoke itself, such as when the window handle no longer exists.
                this.BeginInvoke(new Action(() =>
                {
                    if (IsDisposed)
                    {
                        return;
                    }
                    work();
                }));
            }
            catch
            {

            }
        }
        #endregion
    }
}
