/*
 * Provides the shared condition-setting window for external system analysis. ExecSysanaMeasure
 * reads the end-alarm and measure-mode rows from the axis setup table, hooks axis and controller
 * events, and calls LoadWindow. LoadWindow starts analysis control, writes the initial end-alarm
 * choice and, for types other than endless and normal, the exec type, then shows the form.
 * MeasInfo and ComSysAnaContoroller must be assigned before ExecSysanaMeasure, because both are
 * dereferenced without null checks. Servo radio changes send requests through the controller, and
 * responses flow back through ComSysAna_ResponseReceived into virtual hooks that update controls
 * with InvokeRequired-guarded helpers. Lost connection, request errors and form closing each end
 * in DisposeWindow.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using System.Globalization;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00002;
using System.Data;
using CalvaVik.SetupSystem.SS06300.Communication;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS06300.Properties;
using CalvaVik.SetupSystem.SS00001;
using System.ComponentModel;
using System.Drawing;

namespace CalvaVik.SetupSystem.SS06300.ConditionSetting
{
    /// <summary>
    /// 外付けシステム解析基本フォーム
    /// </summary>
    public class FrmBase : SS00100.FrmSS00101
    {
        /// <summary>外付けシステム解析</summary>
        protected const string DBAppDivSysAna = "180";

        /// <summary>
        /// 外付けシステム解析 共通クラス
        /// </summary>
        public SysanaContoroller ComSysAnaContoroller;

        /// <summary>
        /// End Alarm用パラメータ
        /// </summary>
        protected DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowEndAlarm;

        /// <summary>
        /// 測定モード
        /// </summary>
        protected DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowMeasMode;
        /// <summary>
        ///  測定情報
        /// </summary>
        protected MeasureInfo measureinfo;

        /// <summary>
        /// 画面読み込み済みフラグ
        /// </summary>
        protected bool isLoad;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Only builds the controls; nothing is read from or sent to the axis until
        /// ExecSysanaMeasure runs.
        /// </summary>
        public FrmBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示された時のイベント
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);      
            // Runs after the form is shown because Control.Visible reports false for every panel
            // while its parent form is still hidden, which would leave each panel out of the
            // height sum.
            ResizeWindowSize();   
        }
        /// <summary>
        /// Carries an error flag to EventMonitor subscribers; it is raised only through
        /// RaiseEventMonitor.
        /// </summary>
        public class MonitorEventArgs : EventArgs
        {
            public bool isError
            {
                get;
                set;
            }
        }
        
        /// <summary>
        /// EndAlmに関するパラメータを非表示にするフラグ
        /// </summary>
        /// <remarks>
        /// true : 非表示
        /// false: 表示
        /// </remarks>
        public bool HideEndAlarm
        {
            get;
            set;
        }


        /// <summary>
        /// 測定情報
        /// </summary>
        public MeasureInfo MeasInfo
        {
            get { return this.measureinfo; }
            set { this.measureinfo = value; }
        }

        /// <summary>
        /// Raised by RaiseEventMonitor; a subclass decides when and with what isError value.
        /// </summary>
        public event EventHandler<MonitorEventArgs> EventMonitor;

        /// <summary>
        /// 条件設定フォーム表示
        /// </summary>
        /// <returns>true 終了</returns>
        public bool ExecSysanaMeasure()
        {
            // Base initialisation must come first, since base.Axis is used by the table reads
            // below.
            base.Init();

            // Interim title; setTitle replaces it later except for the endless type, which keeps
            // this one.
            this.Text = ApplicationResourceManager.GetString("SS00000_303");

            //パラメータ設定情報読込 パルス、公称電圧、公称回転数
            if (ReadDBParameterInfo() == false)
            {
                // These early failures happen before any event is hooked, so the form is disposed
                // directly instead of through DisposeWindow.
                MessageManager.Show("MSG_E020", this.Text);
                this.Dispose();
                return false;
            }

            // パルス数、公称電圧、公称回転数の設定
            if (SetInfoParameterControl() == false)
            {
                MessageManager.Show("MSG_E020", this.Text);
                this.Dispose();
                return false;
            }

            // From here on, a disconnect closes the window through Axis_ConnectStateChanged.
            base.Axis.ConnectStateChanged += new EventHandler(Axis_ConnectStateChanged);  
                     
            // 外付けシステム解析イベント登録
            ComSysAnaContoroller.ResponseReceivedEvent += new EventHandler<SysanaContoroller.RequestResponseEventArgs>(ComSysAna_ResponseReceived);
            // Controller errors stop further requests and close the window; see
            // ComSysAna_RequestError.
            ComSysAnaContoroller.RequestErrorEvent += new EventHandler<SysanaContoroller.RequestErrorEventArgs>(ComSysAna_RequestError);            

            // Forces the window handle into existence before the form is shown, so InvokeRequired
            // and BeginInvoke in the UI helpers work for responses arriving during LoadWindow.
            this.CreateHandle();

            //リソース読み込み
            if (!LoadWindow())
            {
                // Any LoadWindow failure, including a dialog closed with a result other than OK,
                // ends here with Cancel.
                DisposeWindow(DialogResult.Cancel);
                return false;
            }

            // Reached only when LoadWindow returned true, which needs the shown dialog to have
            // closed with OK.
            return true;
        }

        /// <summary>読み込むパラメータ情報</summary>
        protected virtual bool ReadDBParameterInfo()
        {
            // Both lookups use a division code and an item code; a missing row returns null, which
            // is treated as a configuration failure.
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500 = base.Axis.TBL500SetupApplicationAddress;
            // The end-alarm row is required for every measure type; EndAlarmInitialSetting and
            // WriteEndAlarm dereference it.
            mRowEndAlarm = tbl500.SelectRow("150", "010");

            if (mRowEndAlarm == null)
            {
                return false;
            }

            // The measure-mode row may be absent only for the endless type, so mRowMeasMode can be
            // null afterwards.
            mRowMeasMode = tbl500.SelectRow(DBAppDivSysAna, "000");

            //エンドレスサーボの場合は
            if (mRowMeasMode == null && MeasInfo.MeasType != SysAna.MeasType.ExtEndless)
            {
                return false;
            }

            return true;
        }

        /// <summary>パラメータを設定</summary>
        protected virtual bool SetInfoParameterControl()
        {
            return true;
        }

        /// <summary>FrmBaseのサイズ変更</summary>
        protected virtual void ResizeWindowSize()
        {
            // Worked example: caption 23 + frame (Y 8 + height 17) + a visible 60-pixel panel with
            // top padding 5 + status bar 22 gives 135; every hidden panel adds 0.
            int allHeight = 0;

            //白いバー
            allHeight += SystemInformation.CaptionHeight;

            //マージン
            allHeight += ampMotorTypeFlame.Size.Height + ampMotorTypeFlame.Location.Y;

            //エンドアラーム
            allHeight += pnlEndAlarmArea.Visible ? pnlEndAlarmArea.Size.Height + pnlEndAlarmArea.Padding.Top : 0;

            //外付けシステム解析条件設定
            allHeight += pnlSettingsArea.Visible ? pnlSettingsArea.Size.Height + pnlSettingsArea.Padding.Top : 0;

            //測定時間設定
            allHeight += pnlMeasTimeArea.Visible ? pnlMeasTimeArea.Size.Height + pnlMeasTimeArea.Padding.Top : 0;

            //サーボ制御
            allHeight += pnlServoCtrlArea.Visible ? pnlServoCtrlArea.Size.Height + pnlServoCtrlArea.Padding.Top : 0;

            //アクション
            allHeight += pnlActionArea.Visible ? pnlActionArea.Size.Height + pnlActionArea.Padding.Top : 0;

            //メッセージ
            allHeight += pnlMessageArea.Visible ? pnlMessageArea.Size.Height + pnlMessageArea.Padding.Top : 0;
            //ステータスバー部分
            allHeight += statusbar.Size.Height;
            //画面Sizeセット
            this.Height = allHeight;
        }


        /// <summary>画面の初期化</summary>
        protected bool LoadWindow()
        {

            //フォームを隠す
            Hide();

            //サーボオフ チェックボックス
            rdoServoOff.Checked = true;

            //アクションボタン
            btnAction.Enabled = false;


            //外付けシステム解析開始
            String retStr = ComSysAnaContoroller.StartSysanaControl();

            // "00" means control started; null fails silently, and any other code is turned into
            // text by GetResponseErrorString and shown before failing.
            switch (retStr)
            {
                case "00":
                    break;

                case null:
                    return false;

                default:
                    //注意が発生した場合はメッセージを表示して終了
                    {
                        String receivecode = SysanaContoroller.GetResponseErrorString(retStr);
                        MessageManager.Show("MSG_06300_W201", this.Text, receivecode);
                        return false;
                    }
            }

            ///////////////////////////////////////////
            //外付けシステム解析用の初期設定
            if (EndAlarmInitialSetting() == false)
            {
                // EndAlarmInitialSetting returns false whenever the end-alarm row's data type code
                // is not "10".
                MessageManager.Show("MSG_E020", this.Text);
                return false;
            }
            // The endless type skips the exec-type write, which matches ReadDBParameterInfo
            // allowing a missing measure-mode row for it. The standard measurement has no
            // exec-type row either (SysanaContoroller reads it only for the extension types).
            if (MeasInfo.MeasType != SysAna.MeasType.ExtEndless && MeasInfo.MeasType != SysAna.MeasType.Normal)
            {
                //測定モード設定
                if(ComSysAnaContoroller.hasDbExecType() == false)
                {
                    MessageManager.Show("MSG_E020", this.Text);
                    return false;
                }
                // A false result from hasDbExecType or WriteExecType aborts loading before any
                // control handler is attached.
                if (ComSysAnaContoroller.WriteExecType(SysanaContoroller.ExecType.SystemAnalysis) == false)
                {
                    MessageManager.Show("MSG_06300_W201", this.Text, "Can't write Parameter.");
                    return false;
                }
            }

            //外付けシステム解析のフォームコントロールイベント
            rdoServoOn.CheckedChanged += new EventHandler(rdoServoOn_CheckedChanged);
            // The servo and action handlers are attached only now, so setting rdoServoOff.Checked
            // and disabling btnAction above sent no servo request.
            rdoServoOff.CheckedChanged += new EventHandler(rdoServoOff_CheckedChanged);
            btnAction.Click += new EventHandler(btnAction_Click);
            this.FormClosing += new FormClosingEventHandler(FrmCondisionSetting_FormClosing);

            // Set before ReadParameterSettingInfo, so an override already sees the flag true.
            this.isLoad = true;

            try
            {
                // An exception from a subclass override is logged and shown, and it makes
                // LoadWindow fail.
                this.ReadParameterSettingInfo();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show("MSG_06300_W201", this.Text, "Can't read Parameter.");
                return false;
            }

            // The form is shown only while no result has been set during loading.
            if (DialogResult == DialogResult.None)
            {
                setTitle();
                ShowWindow();
            }

            // After ShowWindow returns, only OK counts as success; Cancel, None or any other
            // result fails.
            if (DialogResult != DialogResult.OK)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// ShowWindow
        /// </summary>
        protected void ShowWindow()
        {
            // When the form is not already modal, ShowDialog blocks until the form closes, so
            // LoadWindow reads the final DialogResult afterwards.
            if (this.Modal)
            {
                this.Show();
            }
            else
            {
                this.ShowDialog();
            }
        }

        /// <summary>
        /// タイトル設定
        /// </summary>
        private void setTitle()
        {
            //測定タイプがエンドレスの場合

            if (MeasInfo.MeasType == SysAna.MeasType.ExtEndless)
            {
                // Endless keeps the title set in ExecSysanaMeasure.
                return;
            }
            String strMeasureMode = string.Empty;
            if (MeasInfo.MeasType == SysAna.MeasType.ExtOpen)
            {

                strMeasureMode = CalvaVik.SetupSystem.SS06300.Properties.Resources.TitleExtConditionSetting_Open;
            }
            else if (MeasInfo.MeasType == SysAna.MeasType.ExtClose)
            {
                strMeasureMode = CalvaVik.SetupSystem.SS06300.Properties.Resources.TitleExtConditionSetting_Close;
            }
            else if (MeasInfo.MeasType == SysAna.MeasType.Normal)
            {
                // 通常測定はモード選択画面と同じ名前（電流ループの名前にしない）
                strMeasureMode = CalvaVik.SetupSystem.SS06300.Properties.Resources.ModeNameNormal;
            }
            else
            {
                // Every measure type not matched above falls through to the current-loop name.
                strMeasureMode = CalvaVik.SetupSystem.SS06300.Properties.Resources.TitleExtConditionSetting_CLoop;
            }

            //タイトル
            string measureModeTitle = CalvaVik.SetupSystem.SS06300.Properties.Resources.ExtModeConditionSetting_Title;
            
            // The mode name is inserted into the resource title pattern at placeholder {0}.
            string str = string.Format(measureModeTitle, strMeasureMode);

            this.Text = str;
        }

        /// <summary>パラメータの書き込み</summary>
        /// <param name="address">アドレス</param>
        /// <param name="value">値</param>
        /// <param name="len">箇所数</param>
        /// <returns></returns>
        protected bool WriteParameter(string address, string value, byte len)
        {          
            // The axis number is parsed as hexadecimal, so "0A" gives axis byte 10; a non-hex
            // string throws FormatException.
            RequestProcess write = new RequestProcess(byte.Parse(base.Axis.AxisNo, NumberStyles.HexNumber));
            write.SendService.Add(AddressParameterWriteService.CreateSendServiceString(address, len, value));
            // Send returns before the next line reads Result, so the outcome is checked right
            // after it.
            base.Send(write);

            if (write.Result != CommunicationResult.Success)
            {
                // A failed write closes the whole window with Cancel, not just this one write.
                DisposeWindow(DialogResult.Cancel);
                return false;
            }

            return true;
        }

        /// <summary>接続状態変更時</summary>
        protected void Axis_ConnectStateChanged(object sender, EventArgs e)
        {
            // Fires on any connection change, but only a lost connection closes the window.
            if (!base.Axis.IsConnected)
            {
                DisposeWindow(DialogResult.Cancel);
            }
        }

        /// <summary>
        /// レスポンス受信
        /// </summary>
        /// <param name="sender">オブジェクト名</param>
        /// <param name="e">レスポンス内容</param>
        protected void ComSysAna_ResponseReceived(object sender, SysanaContoroller.RequestResponseEventArgs e)
        {
            // リクエスト終了時
            foreach (var rspData in e.ResponseData)
            {
                // Each response in the batch is handled in order through the virtual hook, so
                // overrides see them one at a time.
                OnOperationResponse(rspData);                
            }            
        }

        /// <summary>レスポンスエラー</summary>
        protected void ComSysAna_RequestError(object sender, SysanaContoroller.RequestErrorEventArgs e)
        {
            // Requests are stopped first so no further responses arrive while the window is
            // closing.
            ComSysAnaContoroller.StopRequest();

            //エラー発生
            DisposeWindow(DialogResult.Cancel);          
        }

        /// <summary>レスポンスオペレーション。</summary>
        protected virtual void OnOperationResponse(SysanaContoroller.ResponseData rspData)
        {            
            // The base behaviour only shows the result code's text; overrides that replace it lose
            // this unless they call base.
            SetStatusLabel(rspData.ResultCode);  
        }


        /// <summary>設定値の反映</summary>
        protected virtual void ReadParameterSettingInfo()
        {

        }


        /// <summary>サーボオフ結果表示</summary>
        protected virtual void ServoOffResultAction(String code)
        {
            // "00" re-enables servo-on; "07", "08" and "09" keep servo-on and the action button
            // disabled; "01" is fatal. Any other code leaves the controls unchanged.
            switch (code)
            {
                case "00":
                    RadioButtonInvokeEnabled(rdoServoOn, true);
                    break;

                case "07":
                case "08":
                case "09":
                    RadioButtonInvokeEnabled(rdoServoOn, false);
                    ButtonInvokeEnabled(btnAction, false);
                    break;

                case "01":
                    // Requests are stopped before the message, so the modal message box does not
                    // run alongside further traffic.
                    ComSysAnaContoroller.StopRequest();

                    String receivecode = SysanaContoroller.GetResponseErrorString(code);
                    MessageManager.Show("MSG_06300_W201", this.Text, receivecode);

                    //エラー発生
                    DisposeWindow(DialogResult.Cancel);                    
                    break;
            }
        }

        /// <summary>サーボオン結果表示</summary>
        protected virtual void ServoOnResultAction(String code)
        {
            // "00" unlocks the action button; "07", "08" and "09" revert to servo off; "01" is
            // fatal; other codes are ignored.
            switch (code)
            {
                case "00":
                    ButtonInvokeEnabled(btnAction, true);
                    break;

                case "07":
                case "08":
                case "09":
                    // Checking the servo-off radio fires rdoServoOff_CheckedChanged, which
                    // disables the controls and sends a servo-off request.
                    ServoStatusInvokeChanged(false);
                    break;

                case "01":
                    ComSysAnaContoroller.StopRequest();
                    String receivecode = SysanaContoroller.GetResponseErrorString(code);
                    MessageManager.Show("MSG_06300_W201", this.Text, receivecode);
                    //エラー発生
                    DisposeWindow(DialogResult.Cancel);                    
                    break;
            }
        }

        

        /// <summary>継続中リクエストレスポンス受信時の処理</summary>
        protected virtual void ContinueResultAction(SysanaContoroller.ResponseData rspData)
        {

        }

        /// <summary>モニタイベント発行</summary>
        protected void RaiseEventMonitor(MonitorEventArgs args)
        {
            // The event is raised only when at least one handler is attached; otherwise the call
            // does nothing.
            if(this.EventMonitor != null)
            {
                this.EventMonitor(this, args);
            }
        }

        /// <summary>実施</summary>
        protected virtual void ExecAction()
        {

        }



        /// <summary>サーボ状態表示</summary>
        protected void ServoStatusInvokeChanged(bool servoon)
        {
            // Only the radio for the requested state is checked; the other one in the same group
            // clears itself.
            RadioButton rdo = (servoon == true) ? rdoServoOn : rdoServoOff;

            if (rdo.InvokeRequired)
            {
               // Invoke waits until the UI thread has re-run this method with the same argument.
               rdo.Invoke(new ServoStatusInvokeChangedHandler(ServoStatusInvokeChanged), servoon);
              return;
            }

            // A response can arrive while the form is closing, so a disposed radio is left alone.
            if (rdo.Disposing || rdo.IsDisposed)
            {
                return;
            }

            // Setting Checked raises CheckedChanged, which sends the matching servo request
            // through the handlers attached in LoadWindow.
            rdo.Checked = true;
        }

        /// <summary>ラジオボタン状態更新</summary>
        private void RadioButtonInvokeEnabled(RadioButton rdo, bool value)
        {
            if (rdo.InvokeRequired)
            {
               // Synchronous marshal to the UI thread, as in ServoStatusInvokeChanged.
               rdo.Invoke(new RadioButtonHandler(RadioButtonInvokeEnabled), rdo, value);
              return;
            }

            if (rdo.Disposing || rdo.IsDisposed)
            {
                return;
            }

            rdo.Enabled = value;
        }

        /// <summary>ボタン状態更新</summary>
        private void ButtonInvokeEnabled(Button btn, bool value)
        {
            if (btn.InvokeRequired)
            {
                // Synchronous marshal to the UI thread, as in ServoStatusInvokeChanged.
                btn.Invoke(new ButtonHandler(ButtonInvokeEnabled), btn, value);
               return;
            }

            if (btn.Disposing || btn.IsDisposed)
            {
                return;
            }

            btn.Enabled = value;
        }

        /// <summary>
        /// End Alarm Radio Control
        /// </summary>
        private void rdoEndAlarm_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios raise CheckedChanged on a switch; only the newly checked one writes, so
            // each switch sends one write.
            if (((RadioButton)sender).Checked == true)
            {
                WriteEndAlarm();
            }
        }

        /// <summary>サーボオン ラジオボタン</summary>
        private void rdoServoOn_CheckedChanged(object sender, EventArgs e)
        {
            // The action button stays disabled until ServoOnResultAction receives "00".
            if (rdoServoOn.Checked == true)
            {
                //サーボオン要求
                ComSysAnaContoroller.RequestServoOn();
            }
        }

        /// <summary>サーボオフ ラジオボタン</summary>
        private void rdoServoOff_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoServoOff.Checked == true)
            {
                // Servo-on is re-enabled only after ServoOffResultAction receives "00", so a new
                // servo-on cannot be sent before servo-off is confirmed.
                rdoServoOn.Enabled = false;

                //Actionのボタンを押せないようにしておく
                btnAction.Enabled = false;

                this.rdoServoOff.Focus();
                //サーボオフ要求
                ComSysAnaContoroller.RequestServoOff();
            }
        }

        /// <summary>キャンセル</summary>
        protected void mnuItemClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which calls DisposeWindow with None.
            this.Close();
        }

        /// <summary>動作</summary>
        private void btnAction_Click(object sender, EventArgs e)
        {
            // Does nothing in this class; subclasses provide the action.
            ExecAction();
        }

        /// <summary>フォームを閉じる際の処理(終了ボタンが押された場合)</summary>
        /// <remarks></remarks>
        private void FrmCondisionSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close path, including the user closing the form, goes through DisposeWindow.
            DisposeWindow(DialogResult.None);
        }


        /// <summary>実行パラメータの初期化</summary>
        private bool EndAlarmInitialSetting()
        {
            // Stays false unless the data type code is "10", which makes LoadWindow fail with
            // MSG_E020.
            bool ret = false;

            if (mRowEndAlarm.DataTypeCode == "10")
            {
                DSAmpInfo ds = new DSAmpInfo();
                // MasterCode is parsed as the table number; a non-numeric code throws here.
                ds.LoadTBL_121_AmpTableItemValue(base.Axis.TBL010Amp[0].AmpMainID, base.Axis.TBL010Amp[0].AmpSubID, Int16.Parse(mRowEndAlarm.MasterCode));

                //モード表示
                if (ds.EXT_TBL_121_AmpTableItemValue.Count > 1)
                {
                    // Row 0 supplies the "on" choice and row 1 the "off" choice; with fewer than
                    // two rows both radios keep their existing Text and Tag.
                    DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow eAmpItemRow = (DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow)ds.EXT_TBL_121_AmpTableItemValue.Rows[0];

                    this.rdoEndAlarmOn.Text = eAmpItemRow.TableValueNameString;
                    this.rdoEndAlarmOn.Tag = eAmpItemRow.TableValue;

                    eAmpItemRow = (DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow)ds.EXT_TBL_121_AmpTableItemValue.Rows[1];

                    this.rdoEndAlarmOff.Text = eAmpItemRow.TableValueNameString;
                    this.rdoEndAlarmOff.Tag = eAmpItemRow.TableValue;
                }

                // When hidden, "off" is forced and written, so the device never keeps the "on"
                // output for this measurement.
                if (this.HideEndAlarm == true)
                {
                    this.rdoEndAlarmOff.Checked = true;
                    this.rdoEndAlarmOn.Checked = false;

                    grpEndAlarmA.Visible = false;
                }
                else
                {
                    // Example: StandardValue "1" and an "on" Tag of "1" give isOn true, so "on" is
                    // checked; any mismatch checks "off".
                    bool isOn = mRowEndAlarm.StandardValue.Equals(rdoEndAlarmOn.Tag);
                    this.rdoEndAlarmOff.Checked = !isOn;
                    this.rdoEndAlarmOn.Checked = isOn;
                }

                // The initial choice is written once here, before the change handlers below exist,
                // so the Checked assignments above caused no extra writes.
                this.WriteEndAlarm();
                ret = true;
            }

            // Attached even when the data type code is not "10".
            this.rdoEndAlarmOn.CheckedChanged += new EventHandler(rdoEndAlarm_CheckedChanged);
            this.rdoEndAlarmOff.CheckedChanged += new EventHandler(rdoEndAlarm_CheckedChanged);

            return ret;
        }

        /// <summary>End Alarmの出力選択を書き込む</summary>
        private void WriteEndAlarm()
        {
            string wValue = string.Empty;

            // The address is written as uppercase hex, so 418 becomes "1A2".
            string wAddress = this.mRowEndAlarm.Address.ToString("X");
            //10進以外使わないと思うけど文字数演算いれとこ
            byte len = byte.Parse(this.mRowEndAlarm.DataLen);

            if (rdoEndAlarmOn.Checked)
            {
                wValue = (String)rdoEndAlarmOn.Tag;
            }
            else
            {
                wValue = (String)rdoEndAlarmOff.Tag;
            }

            // A failed write is handled inside WriteParameter by closing the window.
            this.WriteParameter(wAddress, wValue, len);         
        }

        /// <summary>ステータスラベル設定</summary>
        private void SetStatusLabel(String receivecode)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the update and returns at once, so the response handler is
                // not blocked by the UI thread.
                this.BeginInvoke(new MethodInvoker(
                    () => SetStatusLabel(receivecode)
                    ));
                return;
            }

            // Responses can still be queued after the form is closed, so a disposed label is
            // skipped.
            if (this.stateLabel.IsDisposed)
            {
                return;
            }

            String errorStr = string.Empty;

            // A null or empty code clears the label.
            if (receivecode != null && receivecode.Length > 0)
            {
                // The key is built by appending the code, so "07" looks up "SS00000_107"; an
                // unknown key leaves the label empty.
                errorStr = ApplicationResourceManager.GetString("SS00000_1" + receivecode);

                if (errorStr == null)
                {
                    errorStr = string.Empty;
                }
            }

            stateLabel.Text = errorStr;
        }
        /// <summary>
        /// Disposes the designer components container first, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                {
                if ((components != null))
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }       

        /// <summary>
        /// デザイナーでフォームが作成される
        /// </summary>
        /// <remarks></remarks>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SS06300.ConditionSetting.FrmBase));
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.stateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlMessageArea = new System.Windows.Forms.Panel();
            this.pnlMessagea = new System.Windows.Forms.Panel();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.picMessage = new System.Windows.Forms.PictureBox();
            this.pnlSettingsArea = new System.Windows.Forms.Panel();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.pnlMeasTimeArea = new System.Windows.Forms.Panel();
            this.grpMeasTime = new System.Windows.Forms.GroupBox();
            this.pnlActionArea = new System.Windows.Forms.Panel();
            this.grpAction = new System.Windows.Forms.GroupBox();
            this.btnAction = new System.Windows.Forms.Button();
            this.pnlServoCtrlArea = new System.Windows.Forms.Panel();
            this.grpServoCtrl = new System.Windows.Forms.GroupBox();
            this.rdoServoOff = new System.Windows.Forms.RadioButton();
            this.rdoServoOn = new System.Windows.Forms.RadioButton();
            this.pnlEndAlarmArea = new System.Windows.Forms.Panel();
            this.grpEndAlarmA = new System.Windows.Forms.GroupBox();
            this.grpEndAlarmB = new System.Windows.Forms.GroupBox();
            this.rdoEndAlarmOn = new System.Windows.Forms.RadioButton();
            this.rdoEndAlarmOff = new System.Windows.Forms.RadioButton();
            this.pnlBase.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.pnlMessageArea.SuspendLayout();
            this.pnlMessagea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMessage)).BeginInit();
            this.pnlSettingsArea.SuspendLayout();
            this.pnlMeasTimeArea.SuspendLayout();
            this.pnlActionArea.SuspendLayout();
            this.grpAction.SuspendLayout();
            this.pnlServoCtrlArea.SuspendLayout();
            this.grpServoCtrl.SuspendLayout();
            this.pnlEndAlarmArea.SuspendLayout();
            this.grpEndAlarmA.SuspendLayout();
            this.grpEndAlarmB.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            this.ampMotorTypeFlame.AccessibleDescription = null;
            this.ampMotorTypeFlame.AccessibleName = null;
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            this.ampMotorTypeFlame.BackgroundImage = null;
            this.ampMotorTypeFlame.Font = null;
            this.ampMotorTypeFlame.MaximumSize = new System.Drawing.Size(352, 17);
            this.ampMotorTypeFlame.MinimumSize = new System.Drawing.Size(352, 17);
            // 
            // pnlBase
            // 
            this.pnlBase.AccessibleDescription = null;
            this.pnlBase.AccessibleName = null;
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.BackgroundImage = null;
            this.pnlBase.Controls.Add(this.pnlMessageArea);
            this.pnlBase.Controls.Add(this.pnlActionArea);
            this.pnlBase.Controls.Add(this.pnlServoCtrlArea);
            this.pnlBase.Controls.Add(this.pnlMeasTimeArea);
            this.pnlBase.Controls.Add(this.pnlSettingsArea);
            this.pnlBase.Controls.Add(this.pnlEndAlarmArea);
            this.pnlBase.Font = null;
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlEndAlarmArea, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlSettingsArea, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlMeasTimeArea, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlServoCtrlArea, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlActionArea, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlMessageArea, 0);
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
            this.statusbar.SizingGrip = false;
            // 
            // stateLabel
            // 
            this.stateLabel.AccessibleDescription = null;
            this.stateLabel.AccessibleName = null;
            resources.ApplyResources(this.stateLabel, "stateLabel");
            this.stateLabel.BackgroundImage = null;
            this.stateLabel.Name = "stateLabel";
            // 
            // pnlMessageArea
            // 
            this.pnlMessageArea.AccessibleDescription = null;
            this.pnlMessageArea.AccessibleName = null;
            resources.ApplyResources(this.pnlMessageArea, "pnlMessageArea");
            this.pnlMessageArea.BackgroundImage = null;
            this.pnlMessageArea.Controls.Add(this.pnlMessagea);
            this.pnlMessageArea.Font = null;
            this.pnlMessageArea.Name = "pnlMessageArea";
            // 
            // pnlMessagea
            // 
            this.pnlMessagea.AccessibleDescription = null;
            this.pnlMessagea.AccessibleName = null;
            resources.ApplyResources(this.pnlMessagea, "pnlMessagea");
            this.pnlMessagea.BackgroundImage = null;
            this.pnlMessagea.Controls.Add(this.txtMessage);
            this.pnlMessagea.Controls.Add(this.picMessage);
            this.pnlMessagea.Font = null;
            this.pnlMessagea.Name = "pnlMessagea";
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
            this.txtMessage.TabStop = false;
            // 
            // picMessage
            // 
            this.picMessage.AccessibleDescription = null;
            this.picMessage.AccessibleName = null;
            resources.ApplyResources(this.picMessage, "picMessage");
            this.picMessage.BackgroundImage = null;
            this.picMessage.Font = null;
            this.picMessage.ImageLocation = null;
            this.picMessage.Name = "picMessage";
            this.picMessage.TabStop = false;
            // 
            // pnlSettingsArea
            // 
            this.pnlSettingsArea.AccessibleDescription = null;
            this.pnlSettingsArea.AccessibleName = null;
            resources.ApplyResources(this.pnlSettingsArea, "pnlSettingsArea");
            this.pnlSettingsArea.BackgroundImage = null;
            this.pnlSettingsArea.Controls.Add(this.grpSettings);
            this.pnlSettingsArea.Font = null;
            this.pnlSettingsArea.Name = "pnlSettingsArea";
            // 
            // grpSettings
            // 
            this.grpSettings.AccessibleDescription = null;
            this.grpSettings.AccessibleName = null;
            resources.ApplyResources(this.grpSettings, "grpSettings");
            this.grpSettings.BackgroundImage = null;
            this.grpSettings.Font = null;
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.TabStop = false;
            // 
            // pnlMeasTimeArea
            // 
            this.pnlMeasTimeArea.AccessibleDescription = null;
            this.pnlMeasTimeArea.AccessibleName = null;
            resources.ApplyResources(this.pnlMeasTimeArea, "pnlMeasTimeArea");
            this.pnlMeasTimeArea.BackgroundImage = null;
            this.pnlMeasTimeArea.Controls.Add(this.grpMeasTime);
            this.pnlMeasTimeArea.Font = null;
            this.pnlMeasTimeArea.Name = "pnlMeasTimeArea";
            // 
            // grpMeasTime
            // 
            this.grpMeasTime.AccessibleDescription = null;
            this.grpMeasTime.AccessibleName = null;
            resources.ApplyResources(this.grpMeasTime, "grpMeasTime");
            this.grpMeasTime.BackgroundImage = null;
            this.grpMeasTime.Font = null;
            this.grpMeasTime.Name = "grpMeasTime";
            this.grpMeasTime.TabStop = false;
            // 
            // pnlActionArea
            // 
            this.pnlActionArea.AccessibleDescription = null;
            this.pnlActionArea.AccessibleName = null;
            resources.ApplyResources(this.pnlActionArea, "pnlActionArea");
            this.pnlActionArea.BackgroundImage = null;
            this.pnlActionArea.Controls.Add(this.grpAction);
            this.pnlActionArea.Font = null;
            this.pnlActionArea.Name = "pnlActionArea";
            // 
            // grpAction
            // 
            this.grpAction.AccessibleDescription = null;
            this.grpAction.AccessibleName = null;
            resources.ApplyResources(this.grpAction, "grpAction");
            this.grpAction.BackgroundImage = null;
            this.grpAction.Controls.Add(this.btnAction);
            this.grpAction.Font = null;
            this.grpAction.Name = "grpAction";
            this.grpAction.TabStop = false;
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
            // 
            // pnlServoCtrlArea
            // 
            this.pnlServoCtrlArea.AccessibleDescription = null;
            this.pnlServoCtrlArea.AccessibleName = null;
            resources.ApplyResources(this.pnlServoCtrlArea, "pnlServoCtrlArea");
            this.pnlServoCtrlArea.BackgroundImage = null;
            this.pnlServoCtrlArea.Controls.Add(this.grpServoCtrl);
            this.pnlServoCtrlArea.Font = null;
            this.pnlServoCtrlArea.Name = "pnlServoCtrlArea";
            // 
            // grpServoCtrl
            // 
            this.grpServoCtrl.AccessibleDescription = null;
            this.grpServoCtrl.AccessibleName = null;
            resources.ApplyResources(this.grpServoCtrl, "grpServoCtrl");
            this.grpServoCtrl.BackgroundImage = null;
            this.grpServoCtrl.Controls.Add(this.rdoServoOff);
            this.grpServoCtrl.Controls.Add(this.rdoServoOn);
            this.grpServoCtrl.Font = null;
            this.grpServoCtrl.Name = "grpServoCtrl";
            this.grpServoCtrl.TabStop = false;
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
            // 
            // pnlEndAlarmArea
            // 
            this.pnlEndAlarmArea.AccessibleDescription = null;
            this.pnlEndAlarmArea.AccessibleName = null;
            resources.ApplyResources(this.pnlEndAlarmArea, "pnlEndAlarmArea");
            this.pnlEndAlarmArea.BackgroundImage = null;
            this.pnlEndAlarmArea.Controls.Add(this.grpEndAlarmA);
            this.pnlEndAlarmArea.Font = null;
            this.pnlEndAlarmArea.Name = "pnlEndAlarmArea";
            // 
            // grpEndAlarmA
            // 
            this.grpEndAlarmA.AccessibleDescription = null;
            this.grpEndAlarmA.AccessibleName = null;
            resources.ApplyResources(this.grpEndAlarmA, "grpEndAlarmA");
            this.grpEndAlarmA.BackgroundImage = null;
            this.grpEndAlarmA.Controls.Add(this.grpEndAlarmB);
            this.grpEndAlarmA.Font = null;
            this.grpEndAlarmA.Name = "grpEndAlarmA";
            this.grpEndAlarmA.TabStop = false;
            // 
            // grpEndAlarmB
            // 
            this.grpEndAlarmB.AccessibleDescription = null;
            this.grpEndAlarmB.AccessibleName = null;
            resources.ApplyResources(this.grpEndAlarmB, "grpEndAlarmB");
            this.grpEndAlarmB.BackgroundImage = null;
            this.grpEndAlarmB.Controls.Add(this.rdoEndAlarmOn);
            this.grpEndAlarmB.Controls.Add(this.rdoEndAlarmOff);
            this.grpEndAlarmB.Font = null;
            this.grpEndAlarmB.Name = "grpEndAlarmB";
            this.grpEndAlarmB.TabStop = false;
            // 
            // rdoEndAlarmOn
            // 
            this.rdoEndAlarmOn.AccessibleDescription = null;
            this.rdoEndAlarmOn.AccessibleName = null;
            resources.ApplyResources(this.rdoEndAlarmOn, "rdoEndAlarmOn");
            this.rdoEndAlarmOn.BackgroundImage = null;
            this.rdoEndAlarmOn.Font = null;
            this.rdoEndAlarmOn.Name = "rdoEndAlarmOn";
            this.rdoEndAlarmOn.UseVisualStyleBackColor = true;
            // 
            // rdoEndAlarmOff
            // 
            this.rdoEndAlarmOff.AccessibleDescription = null;
            this.rdoEndAlarmOff.AccessibleName = null;
            resources.ApplyResources(this.rdoEndAlarmOff, "rdoEndAlarmOff");
            this.rdoEndAlarmOff.BackgroundImage = null;
            this.rdoEndAlarmOff.Font = null;
            this.rdoEndAlarmOff.Name = "rdoEndAlarmOff";
            this.rdoEndAlarmOff.UseVisualStyleBackColor = true;
            // 
            // FrmBase
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.statusbar);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBase";
            this.Controls.SetChildIndex(this.statusbar, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.pnlMessageArea.ResumeLayout(false);
            this.pnlMessagea.ResumeLayout(false);
            this.pnlMessagea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMessage)).EndInit();
            this.pnlSettingsArea.ResumeLayout(false);
            this.pnlSettingsArea.PerformLayout();
            this.pnlMeasTimeArea.ResumeLayout(false);
            this.pnlMeasTimeArea.PerformLayout();
            this.pnlActionArea.ResumeLayout(false);
            this.grpAction.ResumeLayout(false);
            this.pnlServoCtrlArea.ResumeLayout(false);
            this.grpServoCtrl.ResumeLayout(false);
            this.pnlEndAlarmArea.ResumeLayout(false);
            this.grpEndAlarmA.ResumeLayout(false);
            this.grpEndAlarmB.ResumeLayout(false);
            this.grpEndAlarmB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>本体UI：ステータスバー</summary>
        private System.Windows.Forms.StatusStrip statusbar;

        /// <summary>メッセージ表示エリア</summary>
        private Panel pnlMessageArea;

        /// <summary>測定時間設定エリア</summary>
        protected Panel pnlMeasTimeArea;

        /// <summary>条件設定エリア</summary>
        protected Panel pnlSettingsArea;

        /// <summary> グループ：エンドアラーム</summary>
        private GroupBox grpEndAlarmA;

        /// <summary> グループ：エンドアラーム種類</summary>
        private GroupBox grpEndAlarmB;

        /// <summary> ラジオボタン：エンドアラーム出力選択（オン）</summary>
        private RadioButton rdoEndAlarmOn;

        /// <summary> ラジオボタン：エンドアラーム出力選択（オフ）</summary>
        private RadioButton rdoEndAlarmOff;

        /// <summary> メッセージ領域</summary>
        private Panel pnlMessagea;

        /// <summary> アラートメッセージ表示コントロール</summary>
        private PictureBox picMessage;

        /// <summary>アクション領域</summary>
        private GroupBox grpAction;

        /// <summary>測定時間設定</summary>
        protected GroupBox grpMeasTime;

        /// <summary>条件設定</summary>
        protected GroupBox grpSettings;

        /// <summary>本体UI：アクション欄</summary>
        private Panel pnlActionArea;

        /// <summary>本体UI：サーボオン／オフ欄</summary>
        private Panel pnlServoCtrlArea;

        /// <summary>本体UI：エンドアラーム欄</summary>
        private Panel pnlEndAlarmArea;

        /// <summary>メッセージ表示テキスト</summary>
        private TextBox txtMessage;

        /// <summary>本体UI：ステータスラベル</summary>
        private ToolStripStatusLabel stateLabel;

        /// <summary> ラジオボタン：サーボオフ</summary>
        protected RadioButton rdoServoOff;

        /// <summary> ラジオボタン：サーボオン</summary>
        protected RadioButton rdoServoOn;

        /// <summary> ボタン：動作</summary>
        protected Button btnAction;

        /// <summary>アクション:サーボオン／オフ（ラジオボタン）</summary>
        private GroupBox grpServoCtrl;

        /// <summary> サーボ状態変更（呼び出し用） </summary>
        private delegate void ServoStatusInvokeChangedHandler(Boolean servoon);

        /// <summary> ラジオボタン項目変更（呼び出し用） </summary>
        private delegate void RadioButtonHandler(RadioButton rdo, Boolean value);

        /// <summary> ボタン項目変更（呼び出し用） </summary>
        private delegate void ButtonHandler(Button btn, Boolean value);

    }
}
