/*
 * Runs a servo drive test-run window for one axis. On load it reads the end-alarm address and
 * writes its standard value, asks the user to confirm, and sends a Ready request; only after that
 * does it show the form and start working. Two worker threads run beside the UI thread:
 * MonitorAction reads each monitor control's address about once a second, and TimerThread wakes on
 * each 500 ms tick of a System.Threading.Timer and sends whichever request type typTimer holds.
 * typTimer is the shared state that steers polling: StartTestOperation sets it, StopTestOperation
 * resets it to None, and TimerThread switches it from the reply code. Reply codes reach the screen
 * through BeginInvoke into SetStatusLabel, SetStatusRamp and TimerAction, while the servo radio
 * buttons and direction check boxes turn user actions into requests. Failure paths end in
 * DisposeWindow, which stops both threads, sends the End request while connected, and disposes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS04200;

namespace CalvaVik.SetupSystem.SS04000
{
    /// <summary>
    /// Subclasses choose the test-run code and the window title by overriding TestOperationCode and
    /// WindowName. They add behavior through the virtual result actions, the move extra-process
    /// methods and OnMonitorRun. The base defaults do nothing, or return None or an empty string.
    /// </summary>
    public class FrmBaseSS04000 : FrmSS00101
    {
        /// <summary>
        /// 画面を破棄する。定期要求を止め、アンプへ終了要求を送ってから破棄する（ワーカースレッドからは UI スレッドへ回す）
        /// </summary>
        protected void DisposeWindow()
        {
            // The monitor thread and the polling thread can both reach this method through their
            // catch paths. Such a call is reposted to the UI thread and returns at once, without
            // waiting for the disposal.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.DisposeWindow));
                return;
            }
            // A queued or repeated call that arrives after disposal stops here, so Dispose is not
            // called on a form that is already disposed.
            if (this.IsDisposed)
            {
                return;
            }
            // Both background loops stop before the End request goes out, so no periodic request
            // runs alongside it.
            this.StopMonitor();
            this.StopTestOperation();
            // RequestTestOperation throws when the send fails. The empty catch lets disposal go on
            // even if the End request could not be delivered.
            if (this.Axis != null && this.Axis.IsConnected)
            {
                try
                {
                    this.RequestTestOperation(SendType.End);
                }
                catch
                {
                }
            }
            // Dispose runs last, after the threads are stopped, so neither loop touches controls
            // of a disposed form from this path.
            this.Dispose();
        }

        /// <summary>
        /// Monitor sweep interval in milliseconds.
        /// </summary>
        private const int MONITOR_SPAN = 1000;
        /// <summary>
        /// Test-run polling interval in milliseconds.
        /// </summary>
        private const int TESTWORKING_SPAN = 500;
        /// <summary>
        /// The monitor worker thread. StartMonitor replaces it, and StopMonitor aborts it and sets
        /// it back to null.
        /// </summary>
        private Thread thMonitor = null;
        /// <summary>
        /// Created once, on the first StartTestOperation call, and then kept. Stopping only disarms
        /// it with Change(-1, -1); it is not disposed here.
        /// </summary>
        private System.Threading.Timer timerTestOperation = null;
        /// <summary>
        /// The request type that TimerThread sends on each tick. None makes RequestTestOperation
        /// return null, so a tick sends nothing. Both the UI thread and the polling thread write
        /// it.
        /// </summary>
        private SendType typTimer = SendType.None;

        /// <summary>
        /// エンドアラームアドレス
        /// </summary>
        private string strAddressEndAlarm = "";

        /// <summary>
        /// 継続確認メッセージ表示済みフラグ
        /// </summary>
        protected bool isContinueMessageShowed = false;

        /// <summary>各ステータスの画像番号</summary>
        private byte[] bytImageIndexes = new byte[8];
        /// <summary>
        /// Filled in both constructors, in the order lamp 8 down to lamp 1, to match
        /// bytImageIndexes.
        /// </summary>
        private Label[] lblRamps;
        /// <summary>
        /// When true, btnStop stays disabled when a move starts, and Stop() ends a move by
        /// unchecking the running box directly.
        /// </summary>
        private bool isStopButtonDisable = false;
        /// <summary>
        /// Set to false when LoadWindow starts a normal load, and to true once the Ready reply is
        /// accepted.
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// Prefix for the three move-condition address keys read in SetMoveConditionControlInfo. It
        /// is "0" unless the second constructor supplies another value.
        /// </summary>
        private string strActionKbn = "0";
    
        /// <summary>
        /// RequestTestOperation maps each value except None to a request code in declaration order:
        /// End gives Code_00, Ready Code_01, and so on up to Stop, which gives Code_07. None sends
        /// nothing.
        /// </summary>
        protected enum SendType
        {
            None,
            End,
            Ready,
            ServoOff,
            ServoOn,
            Plus,
            Minus,
            Continue,
            Stop,
        }

        /// <summary>
        /// Tells MoveEndExtraProc how a move ended. None is only the starting value; a move start
        /// sets Cancel, and Stop() can replace it with Success or Failed.
        /// </summary>
        protected enum StopType
        {
            None,
            Cancel,
            Success,
            Failed
        }
        /// <summary>
        /// Written by chkMove_CheckedChanged and Stop(), and read in the finally block that ends a
        /// move.
        /// </summary>
        private StopType stopType = StopType.None;

        /// <summary>監視データ用コントロールリスト</summary>
        private List<CtrlMonitorData> listMonitorControl = new List<CtrlMonitorData>();
        /// <summary>移動条件用コントロールリスト</summary>
        protected List<CtrlMoveCondition> listMoveControl = new List<CtrlMoveCondition>();

        #region コンストラクタ

        /// <summary>
        /// FrmBaseSS04000クラスの新しいインスタンスを初期化します。
        /// </summary>
        public FrmBaseSS04000()
        {
            InitializeComponent();
            // The array runs from lamp 8 down to lamp 1 so that index 0 is the highest state bit.
            // SetStatusRamp reads the bit string from the left, and bytImageIndexes[0] holds
            // Bit7Ramp, so index i always stands for bit 7 - i. Reordering either array breaks the
            // match between lamp and bit.
            lblRamps = new Label[] {
                this.lblStateRamp8,
                this.lblStateRamp7,
                this.lblStateRamp6,
                this.lblStateRamp5,
                this.lblStateRamp4,
                this.lblStateRamp3,
                this.lblStateRamp2,
                this.lblStateRamp1
            };
        }

        /// <summary>
        /// 動作区分を指定してFrmBaseSS04000クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="kbn"></param>
        public FrmBaseSS04000(string kbn)
        {
            // Builds the same lamp array as the parameterless constructor. The two orders must
            // stay identical, or SetStatusRamp lights the wrong lamp under this constructor.
            InitializeComponent();
            lblRamps = new Label[] {
                this.lblStateRamp8,
                this.lblStateRamp7,
                this.lblStateRamp6,
                this.lblStateRamp5,
                this.lblStateRamp4,
                this.lblStateRamp3,
                this.lblStateRamp2,
                this.lblStateRamp1
            };
            // Stored before LoadProcess runs, so SetMoveConditionControlInfo builds its keys from
            // this value. For example, "1" gives the keys "110", "120" and "130".
            strActionKbn = kbn;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// ウィンドウ名称取得
        /// </summary>
        protected virtual string WindowName
        {
            get
            {
                // Used both as the window title and as the argument of every message shown here.
                // By default it is empty.
                return String.Empty;
            }
        }

        /// <summary>
        /// 試運転コードを返す
        /// </summary>
        protected virtual TestOperationTuningService.TestOperationTuningType TestOperationCode
        {
            get
            {
                // Passed as the operation code of every request built in RequestTestOperation. A
                // subclass must override it to select its own test run.
                return TestOperationTuningService.TestOperationTuningType.None;
            }
        }

        /// <summary>
        /// タイマの状態取得
        /// </summary>
        protected SendType TimerStatus
        {
            get
            {
                // Lets a subclass see which request type the polling thread will send on its next
                // tick.
                return typTimer;
            }
        }

        /// <summary>
        /// 停止ボタンを使用しない
        /// </summary>
        protected bool IsStopButtonDisable
        {
            set
            {
                // Only a setter is provided. The value is read when a move starts, so it must be
                // set before the user starts a move.
                this.isStopButtonDisable = value;
            }
        }
        #endregion

        #region protected・public メソッド

        /// <summary>
        /// 指定したフォームを開くか判定する
        /// </summary>
        ///  <param name="frm"></param>
        /// <returns></returns>
        public override bool IsNewFormOpen(FrmSS00101 frm)
        {
            // A form on the same axis that was opened the default way and excludes property tuning
            // blocks this one. The exclusion message is shown here only when the other form is of
            // a different type.
            if (frm.OpenKBN == OPEN_KBN.AMP
                && frm.Axis != null
                && frm.Axis.AxisNo.Equals(this.Axis.AxisNo)
                && (frm.ExclusiveForms & FORM_TYPE.ServoTuning) == FORM_TYPE.ServoTuning)
            {
                //同一フォームの場合は、すでにフォームが開いている旨のメッセージにしたいので、
                //現在開いているフォームを使用する。
                if (!frm.GetType().Equals(this.GetType()))
                {
                    //通常のメッセージを返す。
                    this.ShowExclusiveMessage();
                }
                // Returning false keeps the new form from opening, whether or not a message was
                // shown.
                return false;
            }
            // Forms on other axes, forms opened another way, or forms without the ServoTuning bit
            // do not block this one.
            return true;
        }

        /// <summary>
        /// 排他するフォーム情報を取得する
        /// </summary>
        public override FORM_TYPE ExclusiveForms
        {
            get
            {
                // The flags are combined with a bitwise OR. IsNewFormOpen on another form of this
                // kind tests the ServoTuning bit among them.
                return FORM_TYPE.Tuning | FORM_TYPE.TestOperation
                    | FORM_TYPE.ListParameter | FORM_TYPE.OperationScroll | FORM_TYPE.SystemAnalysis
                    | FORM_TYPE.ServoTuning | FORM_TYPE.TestOperation;
            }
        }

        /// <summary>
        /// 画面を初めて表示する際の読込処理を行うかどうかを取得
        /// </summary>
        public override bool IsDefaultLoad { get { return false; } }

        /// <summary>
        /// 画面表示前に行うべき処理
        /// </summary>
        /// <returns></returns>
        public override bool PrepareLoad()
        {
            // EndAlarmInit talks to the drive before the window is shown. Checking the end-alarm
            // radio button writes the standard value, and a missing or mistyped row shows MSG_E020
            // and closes the window.
            EndAlarmInit();
            // The window is opened only when EndAlarmInit found the end-alarm row with data type
            // "10". Otherwise the address stays empty and the load is refused.
            return this.strAddressEndAlarm.Length > 0 ? true : false;
        }
        #endregion

        #region protected メソッド

        /// <summary>
        /// ロード時の処理
        /// </summary>
        protected override void LoadProcess()
        {
            //ウィンドウ名称を設定する
            base.SetWindowTitle(WindowName);

            //ステータスモニター設定
            this.SetStatusMonitorInit();

            //モニタ系の設定処理
            this.SetMonitorControlInit();

            //移動条件設定
            this.SetMoveConditionControlInfo();

            //通信切断時にエラー画面表示
            base.Axis.ConnectStateChanged += new EventHandler(_axis_ConnectStateChanged);

            //ロード処理
            LoadWindow(false);
        }

        /// <summary>
        /// Lets LoadWindow(true) be queued through BeginInvoke from chkMove_CheckedChanged,
        /// StartDrive and TimerThread, so the close runs on the UI thread after the current handler
        /// returns.
        /// </summary>
        private delegate void LoadWindowEventHandler(bool isRetry);
        /// <summary>
        /// ロード処理
        /// </summary>
        protected virtual void LoadWindow(bool isRetry)
        {
            // The window stays hidden through the confirmation and ready request, and is shown
            // only once the drive is ready.
            base.Hide();

            //モニター停止
            this.StopMonitor();
            // The isRetry path is reached through BeginInvoke after an unexpected state code. It
            // shows a message and closes the window; it does not retry.
            if (isRetry)
            {
                // Shows MSG_W060 with the window name as its argument, and then closes the window
                // without sending Ready.
                MessageManager.Show("MSG_W060", Text, new string[] { WindowName });
                // DisposeWindow also stops polling and sends the End request while the axis is
                // connected.
                this.DisposeWindow();
                return;
            }
            // Cleared before the confirmation, so a cancelled or failed load leaves it false.
            isLoad = false;
            // Anything other than OK closes the window before any Ready request is sent.
            if (MessageManager.Show("MSG_C060", Text, new string[] { WindowName }) != DialogResult.OK)
            {
                this.DisposeWindow();
                return;
            }
            // Stays false for every code except the four accepted ones, and also when
            // RequestTestOperation throws. In those cases the window has already been closed when
            // the check below returns.
            bool isReady = false;
            try
            {
                // 試運転準備リクエスト
                string[] strs = RequestTestOperation(SendType.Ready);

                // Element 2 of the reply is the state code and element 3 is the lamp bit string.
                // "00", "07", "08" and "09" are all taken as ready. The following servo-off step
                // sorts out the actual state.
                switch (strs[2])
                {
                    // A reply of "00" falls into this group with "07", "08" and "09", and all four
                    // let loading continue.
                    case "00":
                    case "07":
                    case "08":
                    case "09":
                        isReady = true;
                        break;
                    // Code "01" checks the axis alarm state through isAlarmOccurred, which sends
                    // its own query to the drive.
                    case "01":
                        // Code "01" gives a different message depending on whether an alarm is
                        // active on the axis.
                        if (isAlarmOccurred())
                        {
                            MessageManager.Show("MSG_W064", Text, new string[] { WindowName });
                        }
                        else
                        {
                            MessageManager.Show("MSG_W060", Text, new string[] { WindowName });
                        }
                        this.DisposeWindow();
                        break;
                    // Code "02" has its own warning message, MSG_W061, before the window closes.
                    case "02":
                        MessageManager.Show("MSG_W061", Text, new string[] { WindowName });
                        this.DisposeWindow();
                        break;
                    // Any other state code, such as "05", shows MSG_W062 and closes the window.
                    default:
                        MessageManager.Show("MSG_W062", Text, new string[] { WindowName });
                        this.DisposeWindow();
                        break;
                }
            }
            catch
            {
                // Reached when the Ready send fails, after SendMessage has already stopped
                // polling, or when the reply lacks element 2.
                this.DisposeWindow();
            }
            // Each failure path above has already called DisposeWindow, so nothing more is done
            // here.
            if (!isReady)
            {
                return;
            }

            // Reached only when the Ready reply gave one of the accepted codes.
            isLoad = true;
            // Unchecking a leftover direction box raises chkMove_CheckedChanged, which sends a
            // Stop request before monitoring starts.
            grpActionSelect.Enabled = true;
            // Each check box is unchecked only if it is checked, because setting the same value
            // raises no event.
            if (chkPlusMove.Checked)
            {
                chkPlusMove.Checked = false;
            }
            if (chkMinusMove.Checked)
            {
                chkMinusMove.Checked = false;
            }
            // StartMonitor stops any earlier monitor thread first, so a reload never runs two
            // sweeps at once.
            this.StartMonitor(); //モニタデータ定期収集スレッド開始
            // The form becomes visible here, after monitoring has started.
            base.Show();

            //処理続行
            OnSettingEnd(null);

            // Setting Checked to a value it already has raises no CheckedChanged. The handler is
            // called directly so that ServoOff is always sent and the controls reset.
            if (rdoServoOff.Checked)
            {
                this.rdoServoOff_CheckedChanged(rdoServoOff, new EventArgs());
            }
            else
            {
                // Changing the value raises rdoServoOff_CheckedChanged. That disables servo on and
                // both direction boxes, and starts ServoOff polling.
                rdoServoOff.Checked = true;
            }
        }

        /// <summary>
        /// 監視部ステータスの初期化
        /// </summary>
        private void SetStatusMonitorInit()
        {
            // All lamps start at image 0 with the default name, so they stay gray when no
            // status-ramp row is found.
            for (int i = 0; i < bytImageIndexes.Length; i++)
            {
                // Every lamp starts at image 0. The loop covers all eight entries because
                // bytImageIndexes has length 8.
                bytImageIndexes[i] = (byte)0;
            }
            // Each of the eight name labels gets the same default text from resource key
            // SS00000_002. A bit whose table image is 0 keeps that text.
            lblStateName8.Text = ApplicationResourceManager.GetString("SS00000_002");
            lblStateName7.Text = ApplicationResourceManager.GetString("SS00000_002");
            lblStateName6.Text = ApplicationResourceManager.GetString("SS00000_002");
            lblStateName5.Text = ApplicationResourceManager.GetString("SS00000_002");
            lblStateName4.Text = ApplicationResourceManager.GetString("SS00000_002");
            lblStateName3.Text = ApplicationResourceManager.GetString("SS00000_002");
            lblStateName2.Text = ApplicationResourceManager.GetString("SS00000_002");
            lblStateName1.Text = ApplicationResourceManager.GetString("SS00000_002");

            // The address table comes from the axis and is read again by each of the other init
            // methods.
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable dtAddress = base.Axis.TBL500SetupApplicationAddress;
            // Without the "150"/"050" row, no status-ramp table is loaded and every lamp keeps the
            // defaults set above.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow drAddress = dtAddress.SelectRow("150", "050");
            if (drAddress != null)
            {
                DSStatusRamp dtsRamp = new DSStatusRamp();
                // The ramp table is chosen by the first amp row's pattern code and main ID, and by
                // this row's Value converted to Int16. A Value that is not numeric throws here.
                dtsRamp.Load_TBL_025_StatusRamp(Axis.TBL010Amp[0].PatternCode, Axis.TBL010Amp[0].AmpMainID, Convert.ToInt16(drAddress.Value));
                if (dtsRamp.TBL_025_StatusRamp.Count > 0)
                {
                    // Only the first row of the loaded table is used.
                    DSStatusRamp.TBL_025_StatusRampRow dr = dtsRamp.TBL_025_StatusRamp[0];
                    // Bit 7 goes to index 0, which is lblStateRamp8 in lblRamps, so the table's
                    // highest bit drives lamp 8.
                    bytImageIndexes[0] = dr.Bit7Ramp;
                    // The symbol replaces the default name only when the bit has a nonzero image.
                    // For example, Bit7Ramp 3 shows Bit7Symbol beside lamp 8, while Bit7Ramp 0
                    // leaves the default name and a lamp that never lights.
                    if (bytImageIndexes[0] > 0)
                    {
                        lblStateName8.Text = dr.Bit7Symbol;
                    }
                    // The same pattern repeats down to bit 0. Index i always takes bit 7 - i,
                    // together with the name label of lamp 8 - i.
                    bytImageIndexes[1] = dr.Bit6Ramp;
                    if (bytImageIndexes[1] > 0)
                    {
                        lblStateName7.Text = dr.Bit6Symbol;
                    }
                    bytImageIndexes[2] = dr.Bit5Ramp;
                    if (bytImageIndexes[2] > 0)
                    {
                        lblStateName6.Text = dr.Bit5Symbol;
                    }
                    bytImageIndexes[3] = dr.Bit4Ramp;
                    if (bytImageIndexes[3] > 0)
                    {
                        lblStateName5.Text = dr.Bit4Symbol;
                    }
                    bytImageIndexes[4] = dr.Bit3Ramp;
                    if (bytImageIndexes[4] > 0)
                    {
                        lblStateName4.Text = dr.Bit3Symbol;
                    }
                    bytImageIndexes[5] = dr.Bit2Ramp;
                    if (bytImageIndexes[5] > 0)
                    {
                        lblStateName3.Text = dr.Bit2Symbol;
                    }
                    bytImageIndexes[6] = dr.Bit1Ramp;
                    if (bytImageIndexes[6] > 0)
                    {
                        lblStateName2.Text = dr.Bit1Symbol;
                    }
                    // Bit 0 fills index 7, which is lblStateRamp1 and lblStateName1.
                    bytImageIndexes[7] = dr.Bit0Ramp;
                    if (bytImageIndexes[7] > 0)
                    {
                        lblStateName1.Text = dr.Bit0Symbol;
                    }
                }
            }
        }

        /// <summary>
        /// 監視関連初期化
        /// </summary>
        private void SetMonitorControlInit()
        {
            //アッドレス情報の取得
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable dtAddress = base.Axis.TBL500SetupApplicationAddress;
            // A missing address row leaves that monitor control hidden and out of the polling
            // list.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow[] drAddresses = new DSAmpInfo.TBL_500_SetupApplicationAddressRow[] {
                dtAddress.SelectRow("150", "110"),
                dtAddress.SelectRow("150", "120"),
                dtAddress.SelectRow("150", "130"),
            };
            // All monitor controls share the first amp row of the axis.
            DSAmpInfo.TBL_010_AmpRow drAmp = base.Axis.TBL010Amp[0];

            //モニタ部
            if (drAddresses[0] != null)
            {
                // The amp row and the address row are both set before MonitorCommand is built from
                // the control's Address and DataLen.
                this.mntData1.RowAmp = drAmp;
                this.mntData1.DataRow = drAddresses[0];
                // The read command is built once here and reused on every monitor sweep. DataRow
                // must be set first, because Address and DataLen come from it.
                this.mntData1.MonitorCommand = AddressParameterReadService.CreateSendServiceString(this.mntData1.Address, this.mntData1.DataLen);
                // Only controls with an address row become visible. The others keep their designer
                // visibility and are never polled.
                this.mntData1.Visible = true;
                // The order of this list is the order in which MonitorAction reads the values on
                // each sweep.
                this.listMonitorControl.Add(this.mntData1);
            }

            // The second monitor follows the same steps with the "150"/"120" row.
            if (drAddresses[1] != null)
            {
                this.mntData2.RowAmp = drAmp;
                this.mntData2.DataRow = drAddresses[1];
                this.mntData2.MonitorCommand = AddressParameterReadService.CreateSendServiceString(this.mntData2.Address, this.mntData2.DataLen);
                this.mntData2.Visible = true;
                this.listMonitorControl.Add(this.mntData2);
            }

            // The third monitor follows the same steps with the "150"/"130" row.
            if (drAddresses[2] != null)
            {
                this.mntData3.RowAmp = drAmp;
                this.mntData3.DataRow = drAddresses[2];
                this.mntData3.MonitorCommand = AddressParameterReadService.CreateSendServiceString(this.mntData3.Address, this.mntData3.DataLen);
                this.mntData3.Visible = true;
                this.listMonitorControl.Add(this.mntData3);
            }
        }

        /// <summary>
        /// 移動条件等コントロール情報の基本設定
        /// </summary>
        protected virtual void SetMoveConditionControlInfo()
        {
            //アッドレス情報の取得
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable dtAddress = base.Axis.TBL500SetupApplicationAddress;
            // The key is the action code followed by a suffix. With the default "0" the keys are
            // "010", "020" and "030".
            DSAmpInfo.TBL_500_SetupApplicationAddressRow[] drAddresses = new DSAmpInfo.TBL_500_SetupApplicationAddressRow[] {
                dtAddress.SelectRow("150", strActionKbn + "10"),
                dtAddress.SelectRow("150", strActionKbn + "20"),
                dtAddress.SelectRow("150", strActionKbn + "30"),
            };
            // The move-condition controls share the first amp row, just like the monitor controls.
            DSAmpInfo.TBL_010_AmpRow drAmp = base.Axis.TBL010Amp[0];

            //移動条件
            if (drAddresses[0] != null)
            {
                // The amp row and the address row give the control what it needs for its Address,
                // DataLen and input checks, which ReadMoveConditionInfo and MoveConWrite use
                // later.
                movecon1.RowAmp = drAmp;
                movecon1.DataRow = drAddresses[0];
                movecon1.Visible = true;
                // Enter in this control's editors will press the commit button.
                attachInputCtrlKeyDown(this.movecon1);
                // The list order is used as the read order, the write order on commit, and the
                // focus target when editing starts.
                this.listMoveControl.Add(this.movecon1);
            }

            // The second condition uses the key ending in "20", and it is skipped when that row is
            // missing.
            if (drAddresses[1] != null)
            {
                movecon2.RowAmp = drAmp;
                movecon2.DataRow = drAddresses[1];
                movecon2.Visible = true;
                attachInputCtrlKeyDown(this.movecon2);
                this.listMoveControl.Add(this.movecon2);
            }

            // The third condition uses the key ending in "30".
            if (drAddresses[2] != null)
            {
                movecon3.RowAmp = drAmp;
                movecon3.DataRow = drAddresses[2];
                movecon3.Visible = true;
                attachInputCtrlKeyDown(this.movecon3);
                this.listMoveControl.Add(this.movecon3);
            }
        }

        /// <summary>
        /// 移動条件を読み込みます。<br />
        /// コントロールの値を更新します。<br />
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReadMoveConditionInfo()
        {
            // AxisNo is parsed as hex. For example, "0A" gives axis byte 10.
            RequestProcess request = new RequestProcess(Convert.ToByte(Axis.AxisNo, 16));

            // Only controls with a DataRow get a read request. A subclass may add controls to the
            // list without one.
            foreach (CtrlMoveCondition data in this.listMoveControl)
            {
                if (data.DataRow != null)
                {
                    request.SendService.Add(AddressParameterReadService.CreateSendServiceString(data.Address, data.DataLen));
                }
            }

            //サービス要求はなし
            if (request.SendService.Count <= 0)
            {
                // With no move-condition rows there is nothing to read, and this still counts as
                // success.
                return true;
            }
            // All reads go out in one request, and the replies come back in RecvService in the
            // same order.
            this.Send(request);
            if (request.Result == CommunicationResult.Success)
            {
                // The reply index counts only controls that have a DataRow, in the same order the
                // requests were added. Both loops must use the same filter, or values go to the
                // wrong control.
                int victim = 0;
                foreach (CtrlMoveCondition data in this.listMoveControl)
                {
                    if (data.DataRow != null)
                    {
                        // For example, if only movecon1 and movecon3 had rows, RecvService[0]
                        // fills movecon1 and RecvService[1] fills movecon3. Element 1 of the
                        // parsed array is the value text.
                        data.Value = AddressParameterReadService.ParseRecieveData(byte.Parse(data.DataRow.DataLen), request.RecvService[victim])[1];
                        // IsAmpError records whether the value just read from the drive fails the
                        // control's own check. CheckMoveCondition and OnSettingEnd later read it
                        // to block or stop a move.
                        data.IsAmpError = data.IsError;
                        victim++;
                    }
                }
                return true;
            }
            // A failed read returns false without touching any control. OnSettingEnd then shows
            // MSG_W062 and closes the window.
            return false;
        }

        /// <summary>
        /// エンドアラーム設定
        /// </summary>
        protected void EndAlarmInit()
        {
            // EndAlarmInit runs from PrepareLoad, before LoadProcess.
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable dtAddress = base.Axis.TBL500SetupApplicationAddress;
            // The end-alarm setting comes from the "150"/"010" row. Without it the window cannot
            // open.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow drAddress = dtAddress.SelectRow("150", "010");
            if (drAddress != null)
            {
                // Any data type other than "10" is refused with the same message as a missing row.
                if (drAddress.DataTypeCode == "10")
                {
                    // The address is kept as uppercase hex with no prefix. For example, address 26
                    // becomes "1A".
                    this.strAddressEndAlarm = drAddress.Address.ToString("X");
                    // The choice names and values come from the amp item-value table, chosen by
                    // the amp's main and sub IDs and the row's MasterCode parsed as Int16.
                    DSAmpInfo dtInfo = new DSAmpInfo();
                    dtInfo.LoadTBL_121_AmpTableItemValue(base.Axis.TBL010Amp[0].AmpMainID, base.Axis.TBL010Amp[0].AmpSubID, Int16.Parse(drAddress.MasterCode));
                    if (dtInfo.EXT_TBL_121_AmpTableItemValue.Count > 0)
                    {
                        // The first table item supplies the text and the value that is written
                        // when rdoEndAlarm1 is chosen.
                        this.rdoEndAlarm1.Text = dtInfo.EXT_TBL_121_AmpTableItemValue[0].TableValueNameString;
                        this.rdoEndAlarm1.Tag = dtInfo.EXT_TBL_121_AmpTableItemValue[0].TableValue;
                    }
                    else
                    {
                        this.rdoEndAlarm1.Text = String.Empty;
                        // If the table has no first item, the button is blank with value "00". The
                        // second button falls back to "01" in the same way.
                        this.rdoEndAlarm1.Tag = "00";
                    }
                    // A second item is needed for rdoEndAlarm2. With one item or none, the button
                    // falls back to a blank text and "01".
                    if (dtInfo.EXT_TBL_121_AmpTableItemValue.Count > 1)
                    {
                        this.rdoEndAlarm2.Text = dtInfo.EXT_TBL_121_AmpTableItemValue[1].TableValueNameString;
                        this.rdoEndAlarm2.Tag = dtInfo.EXT_TBL_121_AmpTableItemValue[1].TableValue;
                    }
                    else
                    {
                        this.rdoEndAlarm2.Text = String.Empty;
                        this.rdoEndAlarm2.Tag = "01";
                    }
                    // Setting Checked raises rdoEndAlarm_CheckedChanged, which writes the selected
                    // value to the drive. Loading the screen therefore also writes the table's
                    // standard value. strAddressEndAlarm must already be set before this, as it is
                    // above.
                    this.rdoEndAlarm1.Checked = !drAddress.StandardValue.Equals(this.rdoEndAlarm2.Tag);
                    // Both buttons start unchecked, so exactly one of these two assignments
                    // changes a button, and only one write goes out. If StandardValue equals
                    // rdoEndAlarm2.Tag, button 2 is written. Any other value, even one that
                    // matches neither button, selects button 1.
                    this.rdoEndAlarm2.Checked = drAddress.StandardValue.Equals(this.rdoEndAlarm2.Tag);
                }
                else
                {
                    // The address stays empty on this path, so PrepareLoad also returns false.
                    MessageManager.Show("MSG_E020", Text);
                    this.DisposeWindow();
                }
            }
            else
            {
                // A missing row shows the same MSG_E020 message and leaves the address empty.
                MessageManager.Show("MSG_E020", Text);
                this.DisposeWindow();
            }
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// 閉じるボタン押下イベント
        /// </summary>
        private void mnuClose_Click(object sender, EventArgs e)
        {
            // Close goes through OnClosing, so the user is asked to confirm while the axis is
            // connected.
            Close();
        }

        /// <summary>
        /// 画面を閉じる際の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is confirmed only while the axis is connected. A disconnected window closes
            // without asking.
            if (Axis != null && Axis.IsConnected)
            {
                // MSG_C069 is shown with the window name.
                if (MessageManager.Show("MSG_C069", Text, new string[] { WindowName }) != DialogResult.OK)
                {
                    // A cancelled close leaves the window, the monitor thread and polling running
                    // as before.
                    e.Cancel = true;
                    return;
                }
            }
            // The base class sees the close only after confirmation, or when the axis is not
            // connected.
            base.OnClosing(e);
        }

        /// <summary>
        /// フォームが閉じられた時の処理
        /// <para>親クラスのOnFormClosed(以下の操作を行う.)呼び出しを先頭において下さい.</para>
        /// <para>コンストラクタをコールされた時に作成されたオブジェクトを廃棄します.</para>
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // base.OnFormClosed must run before DisposeWindow, as the summary above requires.
            base.OnFormClosed(e);
            // DisposeWindow then stops both threads and sends the End request while the axis is
            // still connected.
            this.DisposeWindow();
        }

        /// <summary>
        /// 通信切断時に処理を終了する
        /// </summary>
        private void _axis_ConnectStateChanged(object sender, EventArgs e)
        {
            // Losing the connection stops both the monitor thread and test-run polling. Their
            // requests would otherwise keep failing.
            if (!this.Axis.IsConnected)
            {
                // Neither loop is restarted here when the connection returns. The window has to be
                // reloaded.
                StopMonitor();
                // StopTestOperation also resets typTimer to None, so any later StartTestOperation
                // call is accepted.
                StopTestOperation();
            }
        }

        /// <summary>
        /// ServoOn選択
        /// </summary>
        private void rdoServoOn_CheckedChanged(object sender, EventArgs e)
        {
            // The handler also fires when the button is unchecked because servo off was selected,
            // and that case does nothing.
            if (this.rdoServoOn.Checked)
            {
                // ServoOnResultAction enables the direction boxes once a ServoOn reply gives "00".
                StartTestOperation(SendType.ServoOn);
            }
        }

        /// <summary>
        /// ServoOff選択
        /// </summary>
        private void rdoServoOff_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoServoOff.Checked)
            {
                // Servo on is re-enabled only when ServoOffResultAction sees "00" in a ServoOff
                // reply.
                this.rdoServoOn.Enabled = false;
                this.chkPlusMove.Enabled = false;
                this.chkMinusMove.Enabled = false;
                // Unchecking a running direction box raises the off branch of
                // chkMove_CheckedChanged, which sends a Stop request before the ServoOff polling
                // below starts.
                if (this.chkPlusMove.Checked)
                {
                    this.chkPlusMove.Checked = false;
                }
                if (this.chkMinusMove.Checked)
                {
                    this.chkMinusMove.Checked = false;
                }
                // Focus moves to rdoServoOff because the controls that might have held it were
                // just disabled.
                rdoServoOff.Focus();

                // If ServoOff was already being polled, this call returns at once. Otherwise
                // ServoOff replaces whatever type was polled before.
                StartTestOperation(SendType.ServoOff);
            }
        }

        /// <summary>
        /// 移動条件を確認します。
        /// </summary>
        /// <returns>移動条件にエラーがなければ、True</returns>
        private bool CheckMoveCondition()
        {
            // An empty list gives true, so a window without move conditions can always start a
            // move.
            foreach (CtrlMoveCondition data in listMoveControl)
            {
                // Uses the drive-side check flag set in ReadMoveConditionInfo, not the input check
                // used on commit.
                if (data.IsAmpError)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 測定開始・終了ボタン押下イベント
        /// </summary>
        private void chkMove_CheckedChanged(object sender, EventArgs e)
        {
            // The handler is attached to both chkPlusMove and chkMinusMove, and the sender tells
            // which one changed.
            CheckBox chk = (CheckBox)sender;

            //ON時、移動条件に異常値が設定されているなら、
            //アンカーを行わない
            if (chk.Checked && !CheckMoveCondition())
            {
                // The message names the move-condition group.
                MessageManager.Show("MSG_W311", Text, new string[] { this.grpMoveCon.Text });
                // Unchecking re-enters this handler with Checked false, so the rejected start
                // still sends a Stop request through the branch below.
                chk.Checked = false;
                // Nothing was started, so only the re-entered handler runs the Stop path.
                return;
            }

            // Polling and its timer stop first, so a periodic request does not run alongside the
            // direct start or stop request below.
            StopTestOperation();
            // From here on, polling has been reset to None for both branches.
            if (chk.Checked)
            {
                SendType typ = SendType.None;
                // chkPlusMove sends Plus and the other box sends Minus, which RequestTestOperation
                // maps to Code_04 and Code_05.
                if (chk == chkPlusMove)
                {
                    typ = SendType.Plus;
                }
                else
                {
                    typ = SendType.Minus;
                }
                // On failure StartDrive has already dealt with the checkbox: "09" unchecks both
                // boxes, "07"/"08" select servo off, and other codes close the window.
                if (!StartDrive(typ))
                {
                    // On failure, the box and action controls keep the state StartDrive left them
                    // in, and no extra process runs.
                    return;
                }
    
                // The action group is disabled while the move runs, so the end-alarm buttons
                // cannot be changed in the middle of a move.
                grpActionSelect.Enabled = false;
                
                // Cancel is the default ending. Stop() replaces it with Success or Failed before
                // unchecking, so MoveEndExtraProc gets how the move ended. Ending with the stop
                // button or by unchecking leaves Cancel.
                this.stopType = StopType.Cancel;
                // The opposite direction is disabled, so only one move can run at a time.
                if (chk == chkPlusMove)
                {
                    chkMinusMove.Enabled = false;
                }
                else
                {
                    chkPlusMove.Enabled = false;
                }
                // With AutoCheck off, clicking the checked box cannot end the move. Only btnStop
                // or Stop() can uncheck it. AutoCheck is turned back on in the finally block
                // below.
                chk.AutoCheck = false;
                // When the stop button is not used, Stop() falls through to unchecking the box
                // directly.
                if (!this.isStopButtonDisable)
                {
                    // btnStop is enabled only for a move that was started, and OnSettingEnd checks
                    // it to tell whether a move is running.
                    btnStop.Enabled = true;
                }
                // Runs on the UI thread after Continue polling has started.
                MoveStartExtraProc();
            }
            else
            {
                // Reached when the user, btnStop, Stop() or code in this file unchecks a box.
                string[] strs = null;
                try
                {
                    // 試運転終了リクエスト
                    strs = RequestTestOperation(SendType.Stop);

                    // Element 2 of the reply decides how the stop ends, and element 3 is the lamp
                    // bit string.
                    switch (strs[2])
                    {
                        case "00":
                        case "09":
                            // Codes "00" and "09" update the status text and the lamps, and the
                            // move ends normally.
                            SetStatusLabel(strs[2]);
                            SetStatusRamp(strs[3]);
                            break;
                        //サーボオフ
                        case "07":
                        case "08":
                            // Selecting servo off raises rdoServoOff_CheckedChanged, which
                            // disables the direction boxes and starts ServoOff polling.
                            RadioButtonInvokeChecked(this.rdoServoOff, true);
                            // The finally block below still runs on this return, and on every
                            // other return from the try.
                            return;
                        default:
                            // A code not handled here queues LoadWindow(true), which shows a
                            // message and closes the window. The finally block still resets the
                            // controls first.
                            BeginInvoke(new LoadWindowEventHandler(this.LoadWindow), new object[] { true });
                            // LoadWindow(true) runs later on the UI thread, after the finally
                            // block has reset the controls.
                            return;
                    }
                }
                catch
                {
                    // A failed Stop send closes the window. The finally block still runs after
                    // DisposeWindow returns.
                    this.DisposeWindow();
                    return;
                }
                finally
                {
                    // The direction boxes are enabled again only while servo on is selected.
                    this.chkMinusMove.Enabled = this.rdoServoOn.Checked;
                    this.chkPlusMove.Enabled = this.rdoServoOn.Checked;
                    // The action group is opened again and btnStop is disabled, whichever way the
                    // stop ended.
                    grpActionSelect.Enabled = true;
                    btnStop.Enabled = false;
                    // The extension gets Cancel unless Stop() set Success or Failed before it
                    // unchecked the box.
                    this.MoveEndExtraProc(this.stopType);
                    // AutoCheck is restored only when the box is really unchecked, so a box that
                    // is still checked cannot be clicked off.
                    if (!chk.Checked)
                    {
                        chk.AutoCheck = true;
                    }
                }

                // Polling was reset to None at the top, so this restarts ServoOn polling instead
                // of being skipped as a repeat.
                if (this.rdoServoOn.Checked)
                {
                    // The top of this handler called StopTestOperation on the UI thread, which
                    // aborted the polling thread and set it to null. This call starts a new
                    // polling thread that polls ServoOn.
                    this.rdoServoOn_CheckedChanged(rdoServoOn, new EventArgs());
                }
                // Focus goes back to the box whose move just ended.
                chk.Focus();
            }
        }

        /// <summary>
        /// 移動開始
        /// </summary>
        /// <param name="tp">移動タイプ</param>
        /// <returns></returns>
        protected bool StartDrive(SendType tp)
        {
            // Called from chkMove_CheckedChanged after polling has been stopped, so only this
            // direct request is in flight.
            string[] strs = null;
            try
            {
                // 試運転開始リクエスト(正転/逆転)
                strs = RequestTestOperation(tp);

                // Only "00" counts as success. Every other code returns false after handling the
                // controls.
                switch (strs[2])
                {
                    // Codes "07" and "08" select servo off, which unchecks any checked direction
                    // box through rdoServoOff_CheckedChanged.
                    case "07":
                    case "08":
                        //サーボオフ状態にする
                        RadioButtonInvokeChecked(this.rdoServoOff, true);
                        return false;
                    // Unchecking the box that started the move re-enters chkMove_CheckedChanged
                    // and sends a Stop request.
                    case "09":
                        SetStatusLabel(strs[2]);
                        SetStatusRamp(strs[3]);
                        this.chkPlusMove.Checked = false;
                        this.chkMinusMove.Checked = false;
                        return false;
                    //正常
                    case "00":
                        // The flag is cleared only here, once for each accepted move.
                        this.isContinueMessageShowed = false;
                        SetStatusLabel(strs[2]);
                        SetStatusRamp(strs[3]);
                        break;
                    default:
                        // An unexpected code queues LoadWindow(true), which shows MSG_W060 and
                        // closes the window.
                        BeginInvoke(new LoadWindowEventHandler(this.LoadWindow), new object[] { true });
                        return false;
                }
            }
            catch
            {
                // RequestTestOperation throws when the send fails, and the window is closed.
                this.DisposeWindow();
                return false;
            }
            // Once the drive accepts the move, polling switches to the Continue request to follow
            // its progress.
            this.StartTestOperation(SendType.Continue);
            // A true result lets chkMove_CheckedChanged lock the other controls for the move.
            return true;
        }

        /// <summary>
        /// 停止ボタンで停止した場合は、移動中のCheckBoxがすべてOffになる
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Only the box that is checked actually changes, so only one Stop request is sent.
            // Code can uncheck the box even with AutoCheck off.
            this.chkPlusMove.Checked = false;
            this.chkMinusMove.Checked = false;
        }

        /// <summary>
        /// 移動開始時に行う、拡張処理
        /// </summary>
        protected virtual void MoveStartExtraProc()
        {
            //なにもしない
        }

        /// <summary>
        /// 移動終了時に行う、拡張処理
        /// </summary>
        protected virtual void MoveEndExtraProc(StopType st)
        {
            //なにもしない
        }

        /// <summary>
        /// ヘルプマニュアルメニュー Click
        /// </summary>
        protected virtual void mnuHelpManual_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Private メソッド / モニター

        /// <summary>
        /// モニタデータ定期取得
        /// </summary>
        private void StartMonitor()
        {
            // An old monitor thread is aborted before a new one is created.
            StopMonitor();
            // The new thread runs MonitorAction until it is aborted or the form is disposed.
            thMonitor = new Thread(new ThreadStart(this.MonitorAction));
            // The worker thread gets the UI thread's cultures, so values parsed and formatted
            // there match the screen.
            thMonitor.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            thMonitor.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            // The thread is started as a foreground thread, so the loop ends only through Abort or
            // the IsDisposed check.
            thMonitor.Start();
        }

        /// <summary>
        /// モニタデータ定期取得停止
        /// </summary>
        private void StopMonitor()
        {
            // Calling this when no thread is running does nothing.
            if (thMonitor == null)
            {
                return;
            }
            // The empty catch in MonitorAction does not stop the abort. The runtime raises
            // ThreadAbortException again at the end of that catch, so the loop still ends.
            thMonitor.Abort();
            // Clearing the field lets StartMonitor and later calls see that no monitor is running.
            thMonitor = null;//保険
        }

        /// <summary>
        /// モニタデータ定期取得処理
        /// ※スレッド上で実行されます
        /// </summary>
        private void MonitorAction()
        {
            // The loop runs until the IsDisposed check or an abort ends it.
            while (true)
            {
                // Once the form is disposed, the loop ends at the start of the next sweep.
                if (this.IsDisposed)
                {
                    // The check runs only at the start of each sweep. A sweep already under way
                    // finishes first.
                    return;
                }
                // The list is filled in LoadProcess before the thread starts, and it is not
                // changed while the thread runs.
                foreach (CtrlMonitorData ctrl in listMonitorControl)
                {
                    // Each read is its own request, sent at NonPriority with the axis number
                    // parsed as hex.
                    RequestProcess request = new RequestProcess(Convert.ToByte(Axis.AxisNo, 16), PriorityLevel.NonPriority);
                    request.SendService.Add(ctrl.MonitorCommand);
                    try
                    {
                        // A thrown exception only skips this control. The empty catch keeps the
                        // sweep and the loop going.
                        base.Send(request);
                        if (request.Result == CommunicationResult.Success)
                        {
                            // Element 1 of the parsed reply is the value text, decoded with the
                            // control's DataLen.
                            string strValue = AddressParameterReadService.ParseRecieveData(ctrl.DataLen, request.RecvService[0])[1];
                            // On this worker thread InvokeRequired is true while the control has a
                            // handle.
                            if (ctrl.InvokeRequired)
                            {
                                // Invoke waits until the UI thread has set the value, so the sweep
                                // does not move ahead of the screen.
                                ctrl.Invoke(
                                    new MethodInvoker(
                                        delegate
                                        {
                                            ctrl.Value = strValue;
                                        }
                                    )
                                );
                            }
                            else
                            {
                                // Used when the control has no window handle yet.
                                ctrl.Value = strValue;
                            }
                        }
                        else
                        {
                            // After a failed read, only enabled controls are blanked. Disabled
                            // ones keep their last value.
                            if (ctrl.Enabled)
                            {
                                // The blanking is also passed to the UI thread and waited for.
                                if (ctrl.InvokeRequired)
                                {
                                    ctrl.Invoke(
                                        new MethodInvoker(
                                            delegate
                                            {
                                                ctrl.SetEmptyValue();
                                            }
                                        )
                                    );
                                }
                                else
                                {
                                    ctrl.SetEmptyValue();
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // Runs on the monitor thread once every sweep, so an override must pass any
                // control change to the UI thread itself.
                OnMonitorRun();
                // Each sweep reads every monitor value once and then waits 1000 ms. A value is
                // refreshed about once per second plus the time spent communicating.
                Thread.Sleep(MONITOR_SPAN);
            }
        }

        /// <summary>
        /// モニター動作時の拡張ポイント
        /// </summary>
        protected virtual void OnMonitorRun()
        {
            //継承先で定義する
        }
        #endregion

        #region Private メソッド / 試運転

        /// <summary>
        /// 試運転状態監視開始
        /// </summary>
        protected void StartTestOperation(SendType typ)
        {
            // Asking for the type already being polled does nothing, and the timer is not
            // re-armed. StopTestOperation resets typTimer to None, so any type is accepted again
            // after a stop.
            if (typ == typTimer)
            {
                // This also keeps a ServoOn request from re-arming the timer while ServoOn is
                // already being polled.
                return;
            }
            // TimerThread reads the new type after its next wait.
            typTimer = typ;
            // One timer serves every start and stop for the life of the form.
            if (this.timerTestOperation == null)
            {
                // A timer built with only a callback does not fire until Change gives it a due
                // time.
                this.timerTestOperation = new System.Threading.Timer(this.TimerTick);
            }
            // One event serves every start and stop for the life of the form.
            if (this.eveWait == null)
            {
                // The event starts signaled, so the first WaitOne in TimerThread passes at once.
                // The first request goes out without waiting one TESTWORKING_SPAN.
                this.eveWait = new AutoResetEvent(true);//最初の1つは動く
            }
            // Each accepted call re-arms the timer to fire every 500 ms. Each tick only signals
            // eveWait; TimerThread does the sending.
            this.timerTestOperation.Change(TESTWORKING_SPAN, TESTWORKING_SPAN);
            // A polling thread is created only when none is recorded. A thread that is still
            // running keeps serving the new type.
            if (this.thTimer == null)
            {
                // TimerThread starts with the UI thread's cultures, just like the monitor thread.
                this.thTimer = new System.Threading.Thread(this.TimerThread);
                this.thTimer.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                this.thTimer.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                // The new thread's first WaitOne passes at once, because the event is signaled.
                this.thTimer.Start();
            }
        }

        /// <summary>
        /// 試運転状態監視停止
        /// </summary>
        protected void StopTestOperation()
        {
            // Resetting to None first means a tick that arrives during the stop sends nothing.
            typTimer = SendType.None;
            if (this.thTimer != null)
            {
                // StopTestOperation can run on the polling thread itself, from the default branch
                // in TimerThread or through SendMessage. A thread must not abort itself here, so
                // it just drops the reference and lets TimerThread return on its own.
                if (this.thTimer.IsAlive && this.thTimer != System.Threading.Thread.CurrentThread)
                {
                    // When aborted, TimerThread catches ThreadAbortException and returns quietly.
                    this.thTimer.Abort();
                }
                // Clearing the field makes the next StartTestOperation create a fresh polling
                // thread.
                this.thTimer = null;
            }
            if (this.timerTestOperation != null)
            {
                // Change(-1, -1) disarms the timer, and StartTestOperation arms it again.
                this.timerTestOperation.Change(-1, -1);
            }
            // The event is never reset here, so a thread waiting on it is released at once.
            if (this.eveWait != null)
            {
                // The event is left signaled, so the next StartTestOperation's new thread sends
                // its first request right away.
                this.eveWait.Set();
            }
        }
        #endregion

        #region Private メソッド / 試運転 タイマ

        /// <summary>
        /// 試運転状態監視タイマ
        /// </summary>
        private void TimerTick(object o)
        {
            // Runs on a thread-pool thread. Because the event auto-resets, ticks that arrive while
            // TimerThread is busy merge into one wake-up, so requests do not pile up.
            if (this.eveWait != null)
            {
                this.eveWait.Set();
            }
        }

        /// <summary>
        /// Carries the sent type and the reply code to TimerAction on the UI thread.
        /// </summary>
        private delegate void TimerActionHandler(SendType type, string code);
        /// <summary>
        /// 試運転状態監視スレッド
        /// </summary>
        private System.Threading.AutoResetEvent eveWait = null;
        /// <summary>
        /// The polling thread. StopTestOperation sets it to null, and StartTestOperation creates a
        /// new one when it is null.
        /// </summary>
        private System.Threading.Thread thTimer = null;
        /// <summary>
        /// Each pass waits for a tick, sends one request for the current type, shows the result,
        /// and may switch the type for the next tick.
        /// </summary>
        private void TimerThread()
        {
            // Holds the type that was actually sent, so the checks below judge the reply by the
            // request that produced it.
            SendType type = SendType.None;
            try
            {
                while (true)
                {
                    // The request type is read only after the wait, so a StartTestOperation call
                    // made between ticks takes effect on the next tick.
                    this.eveWait.WaitOne();
                    // A StartTestOperation call from the UI thread during the send below does not
                    // change this local copy.
                    type = this.typTimer;
                    // A None type returns null, and the loop just waits again without touching the
                    // screen.
                    string[] strs = RequestTestOperation(type);
                    // A null reply means the type was None, and the loop waits again.
                    if (strs != null)
                    {
                        //ステータス・ランプ変更--------------------------------------
                        this.BeginInvoke(
                            new System.Windows.Forms.MethodInvoker(
                                delegate
                                {
                                    // The closure uses this reply's array, so the status text and
                                    // lamps match the code handled below.
                                    this.SetStatusLabel(strs[2]);
                                    this.SetStatusRamp(strs[3]);
                                }
                            )
                        );

                        //試運転状態を判断し、終了する。--------------------
                        switch (strs[2])
                        {
                            // Code "00" keeps the current request type.
                            case "00":
                                break;
                            //停止
                            case "05":
                            case "06":
                                // This switches polling to the Stop request, which goes out on the
                                // next tick.
                                StartTestOperation(SendType.Stop);
                                break;
                            // Codes "07" and "08" move polling to ServoOff, unless ServoOff is
                            // already the type being polled.
                            case "07":
                            case "08":
                                if (type != SendType.ServoOff)
                                {
                                    //サーボオフ
                                    StartTestOperation(SendType.ServoOff);
                                }
                                // TimerAction still runs for these codes, so the result actions
                                // also see them.
                                break;
                            case "09":
                                // While a move is being polled, code "09" switches polling back to
                                // ServoOn. It is left alone when servo off or on is already being
                                // polled.
                                if (type == SendType.ServoOff || type == SendType.ServoOn)
                                {
                                    //なにもしない
                                }
                                else
                                {
                                    //サーボオン
                                    this.StartTestOperation(SendType.ServoOn);
                                }
                                break;
                            // Code "0C" always asks for ServoOn. If ServoOn is already being
                            // polled, StartTestOperation returns without a change.
                            case "0C":
                                //サーボオン
                                this.StartTestOperation(SendType.ServoOn);
                                break;
                            default:
                                // On an unexpected code, polling stops and the queued
                                // LoadWindow(true) shows a message and closes the window.
                                StopTestOperation();
                                this.BeginInvoke(
                                    new LoadWindowEventHandler(this.LoadWindow), new Object[] { true }
                                );
                                // StopTestOperation did not abort this thread, because it is the
                                // current thread. This return ends the thread, and TimerAction is
                                // not queued for the code.
                                return;
                        }

                        //試運転状態確認終了後のバックグラウンド処理
                        //※この関数内では通信等は行わないこと
                        this.BeginInvoke(new TimerActionHandler(this.TimerAction), type, strs[2]);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Raised when StopTestOperation aborts this thread from another thread.
                return;
            }
            catch (ObjectDisposedException)
            {
                // Ends the thread quietly when an object it uses has been disposed.
                return;
            }
            catch
            {
                // This also catches the exception that RequestTestOperation throws after a failed
                // send. SendMessage has already stopped polling, and DisposeWindow reposts itself
                // to the UI thread.
                DisposeWindow();
            }
        }
        /// <summary>
        /// 試運転状態確認終了後のバックグラウンド処理です。<br />
        /// 継承画面側で処理を追加したい場合はここへ記載してください。<br />
        /// </summary>
        private void TimerAction(SendType type, string code)
        {
            // Runs on the UI thread through BeginInvoke. Replies to Stop, Plus, Minus and the
            // other types reach no result action.
            switch (type)
            {
                //サーボオフ
                case SendType.ServoOff:
                    // Only replies to a ServoOff request reach ServoOffResultAction.
                    ServoOffResultAction(code);
                    return;

                //サーボオン
                case SendType.ServoOn:
                    // Only replies to a ServoOn request reach ServoOnResultAction.
                    ServoOnResultAction(code);
                    return;

                //移動実行中
                case SendType.Continue:
                    // Continue is polled only after StartDrive accepts a move.
                    ContinueResultAction(code);
                    return;
            }
        }

        /// <summary>
        /// 継承画面側でタイマ処理を追加したい場合はここを継承してください。<br />
        /// </summary>
        protected virtual void TimerStatusCheckEnd(SendType tp, String code)
        {
        }

        /// <summary>
        /// サーボオフ
        /// </summary>
        protected virtual void ServoOffResultAction(string code)
        {
            // Codes other than "00", "07" and "08" leave the servo-on button as it is.
            switch (code)
            {
                //正常
                case "00":
                    // After a ServoOff reply of "00", servo on can be selected.
                    this.RadioButtonInvokeEnabled(this.rdoServoOn, true);
                    break;
                case "07":
                case "08":
                    // Codes "07" and "08" keep servo on disabled, and polling has already moved to
                    // ServoOff.
                    this.RadioButtonInvokeEnabled(this.rdoServoOn, false);
                    break;
            }
        }

        /// <summary>
        /// サーボオン
        /// </summary>
        protected virtual void ServoOnResultAction(string code)
        {
            // Other codes change nothing here.
            switch (code)
            {
                //正常
                case "00":
                    // The direction boxes are enabled only when no move is running and servo off
                    // is not selected. This keeps a ServoOn poll from re-enabling them during a
                    // move.
                    if (!this.rdoServoOff.Checked && !this.chkPlusMove.Checked && !this.chkMinusMove.Checked)
                    {
                        // The helpers use Invoke when needed, although this method already runs on
                        // the UI thread when it is reached from TimerAction.
                        this.CheckBoxInvokeEnabled(this.chkPlusMove, true);
                        this.CheckBoxInvokeEnabled(this.chkMinusMove, true);
                    }
                    break;
                // Codes "07" and "08" select servo off, and its handler disables the direction
                // boxes and starts ServoOff polling.
                case "07":
                case "08":
                    //サーボオフ
                    this.RadioButtonInvokeChecked(this.rdoServoOff, true);
                    break;
            }
        }

        /// <summary>
        /// 継続（正転・逆転）
        /// </summary>
        protected virtual void ContinueResultAction(string code)
        {
            // Code "00" and any other codes not listed keep the move running.
            switch (code)
            {
                //正常終了
                case "05":
                    // Stop unchecks the running box, which sends a Stop request and ends the move
                    // with Success.
                    Stop(StopType.Success);
                    break;
                case "06":
                case "09":
                    // Codes "06" and "09" end the move with Failed.
                    Stop(StopType.Failed);
                    break;
                //サーボオフ
                case "07":
                case "08":
                    // Selecting servo off unchecks the running box through
                    // rdoServoOff_CheckedChanged, so stopType keeps Cancel.
                    this.RadioButtonInvokeChecked(this.rdoServoOff, true);
                    break;
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        /// <param name="typ"></param>
        protected void Stop(StopType typ)
        {
            // This may be called from a thread other than the UI thread, so the call is passed to
            // the UI thread first.
            if (btnStop.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has handled the stop.
                btnStop.Invoke(new StopHandler(Stop), new Object[] { typ });
            }
            else
            {
                // Set before the uncheck, so the finally block in chkMove_CheckedChanged passes it
                // to MoveEndExtraProc.
                stopType = typ;

                //処理終了のとき、MoveEndExtraProcの値をセットする
                if (btnStop.Enabled)
                {
                    // PerformClick runs btnStop_Click, which unchecks both direction boxes.
                    btnStop.PerformClick();
                    return;
                }

                // Holds the checked direction box, or stays null when no move is running.
                CheckBox victim = null;

                if (chkPlusMove.Checked)
                {
                    victim = chkPlusMove;
                }
                else if (chkMinusMove.Checked)
                {
                    victim = chkMinusMove;
                }
                else
                {
                    // With no move running, only stopType changes.
                    return;
                }

                // Unchecking in code works even with AutoCheck off. It raises the off branch of
                // chkMove_CheckedChanged.
                victim.Checked = false;
            }
        }
        /// <summary>
        /// Lets Stop pass itself to the UI thread together with its argument.
        /// </summary>
        private delegate void StopHandler(StopType typ);

        /// <summary>
        /// 試運転状態取得
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        private string[] RequestTestOperation(SendType typ)
        {
            // None is how TimerThread skips a tick, so it must not throw.
            if (typ == SendType.None)
            {
                return null;
            }
            // Read on whichever thread calls, so an override must not touch controls.
            TestOperationTuningService.TestOperationTuningType opcode = TestOperationCode;
            // Code_00 is only a starting value, and the switch below sets the code for each real
            // type.
            TestOperationTuningService.RequestCode dbcode = TestOperationTuningService.RequestCode.Code_00;
            switch (typ)
            {
                case SendType.End:
                    dbcode = TestOperationTuningService.RequestCode.Code_00;
                    break;
                case SendType.Ready:
                    dbcode = TestOperationTuningService.RequestCode.Code_01;
                    break;
                case SendType.ServoOff:
                    dbcode = TestOperationTuningService.RequestCode.Code_02;
                    break;
                case SendType.ServoOn:
                    dbcode = TestOperationTuningService.RequestCode.Code_03;
                    break;
                case SendType.Plus:
                    dbcode = TestOperationTuningService.RequestCode.Code_04;
                    break;
                case SendType.Minus:
                    dbcode = TestOperationTuningService.RequestCode.Code_05;
                    break;
                case SendType.Continue:
                    dbcode = TestOperationTuningService.RequestCode.Code_06;
                    break;
                case SendType.Stop:
                    dbcode = TestOperationTuningService.RequestCode.Code_07;
                    break;
                default:
                    return null;
            }
            // Test-run requests are sent at Highest priority, while the monitor reads in
            // MonitorAction use Idle.
            RequestProcess rp = new RequestProcess(Convert.ToByte(Axis.AxisNo, 16), PriorityLevel.Priority);
            // One request carries one test-run service string, built from the operation code and
            // the request code.
            rp.SendService.Add(TestOperationTuningService.CreateSendServiceString(opcode, dbcode));
            // SendMessage stops polling on failure before this method throws.
            if (SendMessage(rp))
            {
                // Callers read element 2 as the state code and element 3 as the lamp bit string.
                return TestOperationTuningService.ParseRecieveData(rp.RecvService[0]);
            }
            // The callers rely on this throw: each one catches it and closes the window.
            // SendMessage has already stopped polling before it returns false.
            throw new Exception();
        }

        /// <summary>
        /// メッセージ送信
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        protected bool SendMessage(RequestProcess req)
        {
            // The request is sent on the caller's thread, which may be the UI thread or the
            // polling thread.
            base.Send(req);
            // Any result other than Success counts as failure.
            if (req.Result == CommunicationResult.Success)
            {
                return true;
            }
            // A failed send always stops polling, whichever thread sent it.
            StopTestOperation();
            return false;
        }
        #endregion

        #region 移動条件操作イベント

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Subclasses change the behavior by overriding OnSetButtonClick.
            this.OnSetButtonClick();
        }

        /// <summary>
        /// Setボタンをクリックしたときに実行されるイベント
        /// </summary>
        protected virtual void OnSetButtonClick()
        {
            // Every move-condition control becomes editable until OnSettingEnd makes it read-only
            // again.
            foreach (CtrlMoveCondition con in listMoveControl)
            {
                con.ReadOnly = false;
            }
            if (listMoveControl.Count > 0)
            {
                // Focus goes to the first control in list order.
                listMoveControl[0].Focus();
            }
            // Commit and Cancel are enabled only during editing.
            btnInputCommit.Enabled = true;
            btnInputCanncel.Enabled = true;
            // btnSet stays disabled until OnSettingEnd finishes.
            btnSet.Enabled = false;
        }

        /// <summary>
        /// コミット/キャンセルボタンをクリックしたときに実行されるイベント
        /// </summary>
        private void btnInputCommitCancel_Click(object sender, EventArgs e)
        {
            //コミットならチェックする
            if (this.btnInputCommit == sender)
            {
                // One control with an input error stops the whole commit and leaves the edit open.
                foreach (CtrlMoveCondition con in listMoveControl)
                {
                    if (con.IsError)
                    {
                        MessageManager.Show("MSG_W311", Text, new string[] { this.grpMoveCon.Text });
                        return;
                    }
                }
            }

            //処理続行
            OnSettingEnd(sender);
        }

        /// <summary>
        /// 移動条件部分に対する、コミットボタンあるいはキャンセルが押された際に、
        /// 実行されるイベント。<br />
        /// ただし、サブクラスで同一内容を実行する場合については、コントロールが
        /// 無効になる前に実行される。
        /// </summary>
        /// <param name="sender">コミットまたはキャンセルボタン</param>
        protected virtual bool OnSettingEnd(object sender)
        {
            //コミットなら書き込む
            if (this.btnInputCommit == sender)
            {
                // LoadWindow calls this method with a null sender, so that call only reads and
                // does not write.
                foreach (CtrlMoveCondition con in listMoveControl)
                {
                    // Only editable controls with an address row are written. Read-only ones keep
                    // the drive's value.
                    if (!(con.ReadOnly || con.DataRow == null))
                    {
                        // Each editable control with an address row is written with its own
                        // request, in list order.
                        if (!MoveConWrite(con))
                        {
                            // The write stops at the first failure. MoveConWrite has already shown
                            // MSG_W062 and closed the window.
                            return false;
                        }
                    }
                }
            }

            //変数の値は必ず、実値にする
            if (!ReadMoveConditionInfo())
            {
                // The values on screen always come from a read of the drive, both after a commit
                // and after a cancel.
                MessageManager.Show("MSG_W062", Text, new string[] { WindowName });
                this.DisposeWindow();
                return false;
            }

            //コントローラ側の設定
            btnSet.Enabled = true;
            // Focus goes back to btnSet, because the editors become read-only.
            btnSet.Focus();
            foreach (CtrlMoveCondition con in listMoveControl)
            {
                // All controls become read-only, including those without an address row.
                con.ReadOnly = true;
            }
            // Commit and Cancel stay disabled until btnSet is pressed again.
            btnInputCommit.Enabled = false;
            btnInputCanncel.Enabled = false;

            //サーボオン中であれば、
            //移動終了を実行して、エラーメッセージを表示
            if (btnStop.Enabled)
            {
                // An enabled btnStop means a move is running, because chkMove_CheckedChanged
                // enables it only for a started move.
                foreach (CtrlMoveCondition data in listMoveControl)
                {
                    if (data.IsAmpError)
                    {
                        // Clicking Stop unchecks the running box, so the move ends before the
                        // warning is shown.
                        btnStop.PerformClick();
                        MessageManager.Show("MSG_W311", Text, new string[] { this.grpMoveCon.Text });
                        return true;
                    }
                }
            }

            // Also returned on a cancel, because a cancel writes nothing and only rereads.
            return true;
        }

        /// <summary>
        /// 移動条件等を書き込みます。<br />
        /// 成功した場合は、Controlの値を更新します。<br />
        /// </summary>
        /// <returns></returns>
        protected bool MoveConWrite(CtrlMoveCondition con)
        {
            //エラーならば保存しない
            if (con.IsError)
            {
                // A control with an input error is skipped and counted as success. The commit
                // handler has already refused to go on when any control had an error.
                return true;
            }

            //SENDメッセージ作成
            RequestProcess setting = new RequestProcess(Convert.ToByte(Axis.AxisNo, 16));
            // The value is written as the control's current text, using its address and data
            // length.
            setting.SendService.Add(AddressParameterWriteService.CreateSendServiceString(con.Address, con.DataLen, con.Value));

            //メッセージ送信
            base.Send(setting);
            // One failed write closes the whole window.
            if (setting.Result != CommunicationResult.Success)
            {
                // MSG_W062 is the same message used for a failed read.
                MessageManager.Show("MSG_W062", Text, new string[] { WindowName });
                this.DisposeWindow();
                return false;
            }
            return true;
        }
        #endregion

        #region フォーカス移動処理
        private void attachInputCtrlKeyDown(CtrlMoveCondition condCtrl)
        {
            // The lambda hooks KeyDown on each TextBox or NumericUpDown it is handed, and ignores
            // other controls.
            condCtrl.ApplyDescendant(ctrl =>
            {
                if (ctrl is System.Windows.Forms.TextBox || ctrl is System.Windows.Forms.NumericUpDown)
                {
                    ctrl.KeyDown += new KeyEventHandler(conditionEditKeyDown);
                }
            });
        }

        /// <summary>
        /// Shared by every editor inside all three move-condition controls.
        /// </summary>
        private void conditionEditKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Enter in any text or numeric field inside a move-condition control commits the whole
            // edit.
            if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                // Enter goes through the same input check as a mouse click on Commit.
                btnInputCommit.PerformClick();
            }
        }
        #endregion

        #region public メソッド

        /// <summary>
        /// 機能実行の状態を指定に表示します
        /// </summary>
        /// <param name="statebit"></param>
        public virtual void SetStatusRamp(string statebit)
        {
            //状態ビットの文字列を2進数文字列に変換
            string statecode = CalvaVik.SetupSystem.SS00001.ConvertUtil.ToBinary(statebit);
            //上のビットから順番に状態を表示
            for (int i = 0; i < 8; i++)
            {
                //ランプの状態
                int rampIdx = 0;
                // statecode must hold at least 8 characters, highest bit first. For example,
                // "10000001" lights lamps 8 and 1 and leaves the rest at image 0.
                if (statecode[i].Equals('1'))
                {
                    //状態1
                    rampIdx = bytImageIndexes[i];
                }
                else
                {
                    //状態0はつぶす
                    rampIdx = 0;
                }
                // Image 0 of imgsRamp is the gray lamp and 1 to 3 are green, yellow and red. A
                // cleared bit, or a bit whose table value is 0, always shows gray.
                lblRamps[i].ImageIndex = rampIdx;
            }
        }
        #endregion

        #region action ステータスを表示
        /// <summary>
        /// 状態表示欄を更新する
        /// </summary>
        /// <param name="receivecode"></param>
        protected void SetStatusLabel(string receivecode)
        {
            // Stays empty for a null or empty code.
            string strState = String.Empty;//状態メッセージ
            // This method writes stateLabel directly, so it must run on the UI thread. TimerThread
            // reaches it through BeginInvoke.
            if (receivecode != null && receivecode.Length > 0)
            {
                // The state code is appended to a resource key. For example, "00" looks up
                // "SS00000_100", and a missing key shows an empty status.
                strState = ApplicationResourceManager.GetString("SS00000_1" + receivecode);
                // A code without a resource entry gives an empty status text instead of a null.
                if (strState == null)
                {
                    strState = String.Empty;
                }
            }
            // The status bar shows only the latest code. There is no history.
            this.stateLabel.Text = strState;
        }
        #endregion

        #region 画面制御 関連メソッド
        /// <summary>
        /// ラジオボタンのEnabledを切り替える
        /// </summary>
        /// <param name="rdo">ラジオボタン</param>
        /// <param name="value">value</param>
        protected void RadioButtonInvokeEnabled(RadioButton rdo, bool value)
        {
            // Invoke blocks the calling thread until the UI thread has changed the button.
            if (rdo.InvokeRequired)
            {
                rdo.Invoke(
                    new MethodInvoker(
                        delegate
                        {
                            rdo.Enabled = value;
                        }
                    )
                );
            }
            else
            {
                // Used when the caller is already on the UI thread.
                rdo.Enabled = value;
            }
        }

        /// <summary>
        /// ラジオボタンのCheckedを切り替える
        /// </summary>
        /// <param name="rdo">ラジオボタン</param>
        /// <param name="value">value</param>
        protected void RadioButtonInvokeChecked(RadioButton rdo, bool value)
        {
            // Setting Checked to true raises the button's CheckedChanged handler on the UI thread.
            // For rdoServoOff, that starts ServoOff polling.
            if (rdo.InvokeRequired)
            {
                rdo.Invoke(
                    new MethodInvoker(
                        delegate
                        {
                            rdo.Checked = value;
                        }
                    )
                );
            }
            else
            {
                // Setting the value it already has raises no event.
                rdo.Checked = value;
            }
        }

        /// <summary>
        /// チェックボタンのEnabledを切り替える
        /// </summary>
        /// <param name="chk">チェックボタン</param>
        /// <param name="value">value</param>
        protected void CheckBoxInvokeEnabled(CheckBox chk, bool value)
        {
            // This is used from ServoOnResultAction, which can run on either thread.
            if (chk.InvokeRequired)
            {
                chk.Invoke(
                    new MethodInvoker(
                        delegate
                        {
                            chk.Enabled = value;
                        }
                    )
                );
            }
            else
            {
                // Used when the caller is already on the UI thread.
                chk.Enabled = value;
            }
        }

        /// <summary>
        /// 処理中のコントロールを無効化する
        /// </summary>
        protected void ControlDisable()
        {
            // Closes the whole window by the same path as every other failure.
            DisposeWindow();
        }
        #endregion

        /// <summary>
        /// エンドアラームコンボボックスに値をセットし、サーボドライバに書き込む
        /// </summary>
        private void rdoEndAlarm_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler. Changing the choice raises it for both, and
            // only the newly checked button writes.
            if (((RadioButton)sender).Checked)
            {
                this.WriteEndAlarm();
            }
        }

        private void WriteEndAlarm()
        {
            // A new request for every write, addressed to the axis number parsed as hex.
            RequestProcess setting = new RequestProcess(Convert.ToByte(Axis.AxisNo, 16));
            string value = null;
            // The checked button's Tag supplies the value written to the drive.
            if (rdoEndAlarm1.Checked)
            {
                // Tag must hold a string, because the value is cast directly.
                value = (string)rdoEndAlarm1.Tag;
            }
            else
            {
                value = (string)rdoEndAlarm2.Tag;
            }
            // The end alarm is written as one data item to the address chosen in EndAlarmInit.
            setting.SendService.Add(AddressParameterWriteService.CreateSendServiceString(strAddressEndAlarm, 1, value));
            // The write is sent on the UI thread.
            base.Send(setting);
            // A failed write closes the window. During PrepareLoad, that happens before the window
            // is shown.
            if (setting.Result != CommunicationResult.Success)
            {
                // MSG_W062 is shown with the window name.
                MessageManager.Show("MSG_W062", Text, new string[] { WindowName });
                this.DisposeWindow();
            }
        }

        /// <summary>
        /// 現在アラーム発生中かどうかを判断
        /// </summary>
        /// <returns>True:発生中 False:発生していない</returns>
        private bool isAlarmOccurred()
        {
            // The axis number is parsed as hex, as in every request built here.
            byte axisno = Convert.ToByte(Axis.AxisNo, 16);
            // AxisUtils decides the alarm state from the axis number and the address table.
            return AxisUtils.IsAlarmOccurred(axisno,
                base.Axis.TBL500SetupApplicationAddress);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components are disposed here. The threads are stopped through
            // DisposeWindow, not here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form disposes the controls themselves.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds imgsRamp, so it is disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Images 0 to 3 hold the gray, green, yellow and red lamps that SetStatusRamp indexes.
        /// </summary>
        private System.Windows.Forms.ImageList imgsRamp;
        private System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripStatusLabel stateLabel;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuClose;
        private System.Windows.Forms.Panel pnlStatusRamp;
        private System.Windows.Forms.Label lblStateRamp1;
        private System.Windows.Forms.Label lblStateName1;
        private System.Windows.Forms.Label lblStateRamp2;
        private System.Windows.Forms.Label lblStateName2;
        private System.Windows.Forms.Label lblStateRamp3;
        private System.Windows.Forms.Label lblStateName3;
        private System.Windows.Forms.Label lblStateRamp4;
        private System.Windows.Forms.Label lblStateName4;
        private System.Windows.Forms.Label lblStateRamp5;
        private System.Windows.Forms.Label lblStateName5;
        private System.Windows.Forms.Label lblStateRamp6;
        private System.Windows.Forms.Label lblStateName6;
        private System.Windows.Forms.Label lblStateRamp7;
        private System.Windows.Forms.Label lblStateName7;
        private System.Windows.Forms.Label lblStateRamp8;
        private System.Windows.Forms.Label lblStateName8;
        private System.Windows.Forms.GroupBox grpEndAlarm;
        private System.Windows.Forms.RadioButton rdoEndAlarm2;
        private System.Windows.Forms.RadioButton rdoEndAlarm1;
        private System.Windows.Forms.GroupBox grpActionButton;
        private System.Windows.Forms.Panel pnlButtomMessage;
        private System.Windows.Forms.TextBox txtGuidance;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlSetConditionButton;
        /// <summary>
        /// The action and condition buttons are protected, so subclasses can enable them, disable
        /// them or click them in code.
        /// </summary>
        protected System.Windows.Forms.Button btnSet;
        protected System.Windows.Forms.Button btnInputCanncel;
        protected System.Windows.Forms.Button btnInputCommit;
        protected System.Windows.Forms.Button btnStop;
        protected System.Windows.Forms.RadioButton rdoServoOff;
        protected System.Windows.Forms.RadioButton rdoServoOn;
        protected System.Windows.Forms.CheckBox chkMinusMove;
        protected System.Windows.Forms.CheckBox chkPlusMove;
        /// <summary>
        /// The three monitor controls are shown and polled only when their address rows exist.
        /// </summary>
        private CtrlMonitorData mntData1;
        private CtrlMonitorData mntData2;
        private CtrlMonitorData mntData3;
        protected System.Windows.Forms.GroupBox grpActionSelect;
        protected System.Windows.Forms.GroupBox grpMonitor;
        protected System.Windows.Forms.GroupBox grpMoveCon;
        /// <summary>
        /// The three move-condition controls are shown only when their keyed address rows exist.
        /// </summary>
        protected CtrlMoveCondition movecon3;
        protected CtrlMoveCondition movecon2;
        protected CtrlMoveCondition movecon1;
        /// <summary>
        /// Set as MainMenuStrip, and it holds the File and Help menus.
        /// </summary>
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip mnubar;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpManual;

        /// <summary>
        /// Creates every control and wires the handlers: both end-alarm buttons to one handler,
        /// both direction boxes to chkMove_CheckedChanged, and Commit and Cancel to one handler. It
        /// must run before the lamp array is built, because it creates the labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBaseSS04000));
            this.imgsRamp = new System.Windows.Forms.ImageList(this.components);
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.stateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnubar = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.grpActionSelect = new System.Windows.Forms.GroupBox();
            this.grpEndAlarm = new System.Windows.Forms.GroupBox();
            this.rdoEndAlarm2 = new System.Windows.Forms.RadioButton();
            this.rdoEndAlarm1 = new System.Windows.Forms.RadioButton();
            this.grpMonitor = new System.Windows.Forms.GroupBox();
            this.mntData1 = new CalvaVik.SetupSystem.SS04000.CtrlMonitorData();
            this.mntData2 = new CalvaVik.SetupSystem.SS04000.CtrlMonitorData();
            this.mntData3 = new CalvaVik.SetupSystem.SS04000.CtrlMonitorData();
            this.pnlStatusRamp = new System.Windows.Forms.Panel();
            this.lblStateRamp1 = new System.Windows.Forms.Label();
            this.lblStateName1 = new System.Windows.Forms.Label();
            this.lblStateRamp2 = new System.Windows.Forms.Label();
            this.lblStateName2 = new System.Windows.Forms.Label();
            this.lblStateRamp3 = new System.Windows.Forms.Label();
            this.lblStateName3 = new System.Windows.Forms.Label();
            this.lblStateRamp4 = new System.Windows.Forms.Label();
            this.lblStateName4 = new System.Windows.Forms.Label();
            this.lblStateRamp5 = new System.Windows.Forms.Label();
            this.lblStateName5 = new System.Windows.Forms.Label();
            this.lblStateRamp6 = new System.Windows.Forms.Label();
            this.lblStateName6 = new System.Windows.Forms.Label();
            this.lblStateRamp7 = new System.Windows.Forms.Label();
            this.lblStateName7 = new System.Windows.Forms.Label();
            this.lblStateRamp8 = new System.Windows.Forms.Label();
            this.lblStateName8 = new System.Windows.Forms.Label();
            this.grpMoveCon = new System.Windows.Forms.GroupBox();
            this.movecon3 = new CalvaVik.SetupSystem.SS04200.CtrlMoveCondition();
            this.movecon2 = new CalvaVik.SetupSystem.SS04200.CtrlMoveCondition();
            this.movecon1 = new CalvaVik.SetupSystem.SS04200.CtrlMoveCondition();
            this.pnlSetConditionButton = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnInputCanncel = new System.Windows.Forms.Button();
            this.btnInputCommit = new System.Windows.Forms.Button();
            this.grpActionButton = new System.Windows.Forms.GroupBox();
            this.rdoServoOff = new System.Windows.Forms.RadioButton();
            this.rdoServoOn = new System.Windows.Forms.RadioButton();
            this.btnStop = new System.Windows.Forms.Button();
            this.chkMinusMove = new System.Windows.Forms.CheckBox();
            this.chkPlusMove = new System.Windows.Forms.CheckBox();
            this.pnlButtomMessage = new System.Windows.Forms.Panel();
            this.txtGuidance = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlBase.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.mnubar.SuspendLayout();
            this.grpActionSelect.SuspendLayout();
            this.grpEndAlarm.SuspendLayout();
            this.grpMonitor.SuspendLayout();
            this.pnlStatusRamp.SuspendLayout();
            this.grpMoveCon.SuspendLayout();
            this.pnlSetConditionButton.SuspendLayout();
            this.grpActionButton.SuspendLayout();
            this.pnlButtomMessage.SuspendLayout();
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
            this.pnlBase.Controls.Add(this.grpMoveCon);
            this.pnlBase.Controls.Add(this.grpActionButton);
            this.pnlBase.Controls.Add(this.grpMonitor);
            this.pnlBase.Controls.Add(this.grpActionSelect);
            this.pnlBase.Controls.Add(this.pnlButtomMessage);
            this.pnlBase.Font = null;
            this.pnlBase.Controls.SetChildIndex(this.pnlButtomMessage, 0);
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.grpActionSelect, 0);
            this.pnlBase.Controls.SetChildIndex(this.grpMonitor, 0);
            this.pnlBase.Controls.SetChildIndex(this.grpActionButton, 0);
            this.pnlBase.Controls.SetChildIndex(this.grpMoveCon, 0);
            // 
            // imgsRamp
            // 
            this.imgsRamp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgsRamp.ImageStream")));
            this.imgsRamp.TransparentColor = System.Drawing.Color.Transparent;
            this.imgsRamp.Images.SetKeyName(0, "RampGray.ico");
            this.imgsRamp.Images.SetKeyName(1, "RampGreen.ico");
            this.imgsRamp.Images.SetKeyName(2, "RampYellow.ico");
            this.imgsRamp.Images.SetKeyName(3, "RampRed.ico");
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
            // mnubar
            // 
            this.mnubar.AccessibleDescription = null;
            this.mnubar.AccessibleName = null;
            this.mnubar.AllowMerge = false;
            resources.ApplyResources(this.mnubar, "mnubar");
            this.mnubar.BackgroundImage = null;
            this.mnubar.Font = null;
            this.mnubar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
            this.mnubar.Name = "mnubar";
            // 
            // mnuFile
            // 
            this.mnuFile.AccessibleDescription = null;
            this.mnuFile.AccessibleName = null;
            resources.ApplyResources(this.mnuFile, "mnuFile");
            this.mnuFile.BackgroundImage = null;
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClose});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.ShortcutKeyDisplayString = null;
            // 
            // mnuClose
            // 
            this.mnuClose.AccessibleDescription = null;
            this.mnuClose.AccessibleName = null;
            resources.ApplyResources(this.mnuClose, "mnuClose");
            this.mnuClose.BackgroundImage = null;
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.ShortcutKeyDisplayString = null;
            this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.AccessibleDescription = null;
            this.mnuHelp.AccessibleName = null;
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            this.mnuHelp.BackgroundImage = null;
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpManual});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.ShortcutKeyDisplayString = null;
            // 
            // mnuHelpManual
            // 
            this.mnuHelpManual.AccessibleDescription = null;
            this.mnuHelpManual.AccessibleName = null;
            resources.ApplyResources(this.mnuHelpManual, "mnuHelpManual");
            this.mnuHelpManual.BackgroundImage = null;
            this.mnuHelpManual.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.ToolIcon_HelpManual;
            this.mnuHelpManual.Name = "mnuHelpManual";
            this.mnuHelpManual.ShortcutKeyDisplayString = null;
            this.mnuHelpManual.Click += new System.EventHandler(this.mnuHelpManual_Click);
            // 
            // grpActionSelect
            // 
            this.grpActionSelect.AccessibleDescription = null;
            this.grpActionSelect.AccessibleName = null;
            resources.ApplyResources(this.grpActionSelect, "grpActionSelect");
            this.grpActionSelect.BackgroundImage = null;
            this.grpActionSelect.Controls.Add(this.grpEndAlarm);
            this.grpActionSelect.Font = null;
            this.grpActionSelect.Name = "grpActionSelect";
            this.grpActionSelect.TabStop = false;
            // 
            // grpEndAlarm
            // 
            this.grpEndAlarm.AccessibleDescription = null;
            this.grpEndAlarm.AccessibleName = null;
            resources.ApplyResources(this.grpEndAlarm, "grpEndAlarm");
            this.grpEndAlarm.BackgroundImage = null;
            this.grpEndAlarm.Controls.Add(this.rdoEndAlarm2);
            this.grpEndAlarm.Controls.Add(this.rdoEndAlarm1);
            this.grpEndAlarm.Font = null;
            this.grpEndAlarm.Name = "grpEndAlarm";
            this.grpEndAlarm.TabStop = false;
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
            // grpMonitor
            // 
            this.grpMonitor.AccessibleDescription = null;
            this.grpMonitor.AccessibleName = null;
            resources.ApplyResources(this.grpMonitor, "grpMonitor");
            this.grpMonitor.BackgroundImage = null;
            this.grpMonitor.Controls.Add(this.mntData1);
            this.grpMonitor.Controls.Add(this.mntData2);
            this.grpMonitor.Controls.Add(this.mntData3);
            this.grpMonitor.Controls.Add(this.pnlStatusRamp);
            this.grpMonitor.Font = null;
            this.grpMonitor.Name = "grpMonitor";
            this.grpMonitor.TabStop = false;
            // 
            // mntData1
            // 
            this.mntData1.AccessibleDescription = null;
            this.mntData1.AccessibleName = null;
            resources.ApplyResources(this.mntData1, "mntData1");
            this.mntData1.BackgroundImage = null;
            this.mntData1.DataRow = null;
            this.mntData1.DecimalPlace = -1;
            this.mntData1.Font = null;
            this.mntData1.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.mntData1.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.mntData1.MonitorCommand = null;
            this.mntData1.Name = "mntData1";
            this.mntData1.ParameterDataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.mntData1.RowAmp = null;
            this.mntData1.TabStop = false;
            this.mntData1.Unit = "";
            this.mntData1.Value = "";
            // 
            // mntData2
            // 
            this.mntData2.AccessibleDescription = null;
            this.mntData2.AccessibleName = null;
            resources.ApplyResources(this.mntData2, "mntData2");
            this.mntData2.BackgroundImage = null;
            this.mntData2.DataRow = null;
            this.mntData2.DecimalPlace = -1;
            this.mntData2.Font = null;
            this.mntData2.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.mntData2.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.mntData2.MonitorCommand = null;
            this.mntData2.Name = "mntData2";
            this.mntData2.ParameterDataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.mntData2.RowAmp = null;
            this.mntData2.TabStop = false;
            this.mntData2.Unit = "";
            this.mntData2.Value = "";
            // 
            // mntData3
            // 
            this.mntData3.AccessibleDescription = null;
            this.mntData3.AccessibleName = null;
            resources.ApplyResources(this.mntData3, "mntData3");
            this.mntData3.BackgroundImage = null;
            this.mntData3.DataRow = null;
            this.mntData3.DecimalPlace = -1;
            this.mntData3.Font = null;
            this.mntData3.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.mntData3.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.mntData3.MonitorCommand = null;
            this.mntData3.Name = "mntData3";
            this.mntData3.ParameterDataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.mntData3.RowAmp = null;
            this.mntData3.TabStop = false;
            this.mntData3.Unit = "";
            this.mntData3.Value = "";
            // 
            // pnlStatusRamp
            // 
            this.pnlStatusRamp.AccessibleDescription = null;
            this.pnlStatusRamp.AccessibleName = null;
            resources.ApplyResources(this.pnlStatusRamp, "pnlStatusRamp");
            this.pnlStatusRamp.BackgroundImage = null;
            this.pnlStatusRamp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStatusRamp.Controls.Add(this.lblStateRamp1);
            this.pnlStatusRamp.Controls.Add(this.lblStateName1);
            this.pnlStatusRamp.Controls.Add(this.lblStateRamp2);
            this.pnlStatusRamp.Controls.Add(this.lblStateName2);
            this.pnlStatusRamp.Controls.Add(this.lblStateRamp3);
            this.pnlStatusRamp.Controls.Add(this.lblStateName3);
            this.pnlStatusRamp.Controls.Add(this.lblStateRamp4);
            this.pnlStatusRamp.Controls.Add(this.lblStateName4);
            this.pnlStatusRamp.Controls.Add(this.lblStateRamp5);
            this.pnlStatusRamp.Controls.Add(this.lblStateName5);
            this.pnlStatusRamp.Controls.Add(this.lblStateRamp6);
            this.pnlStatusRamp.Controls.Add(this.lblStateName6);
            this.pnlStatusRamp.Controls.Add(this.lblStateRamp7);
            this.pnlStatusRamp.Controls.Add(this.lblStateName7);
            this.pnlStatusRamp.Controls.Add(this.lblStateRamp8);
            this.pnlStatusRamp.Controls.Add(this.lblStateName8);
            this.pnlStatusRamp.Font = null;
            this.pnlStatusRamp.Name = "pnlStatusRamp";
            // 
            // lblStateRamp1
            // 
            this.lblStateRamp1.AccessibleDescription = null;
            this.lblStateRamp1.AccessibleName = null;
            resources.ApplyResources(this.lblStateRamp1, "lblStateRamp1");
            this.lblStateRamp1.Font = null;
            this.lblStateRamp1.ImageList = this.imgsRamp;
            this.lblStateRamp1.Name = "lblStateRamp1";
            // 
            // lblStateName1
            // 
            this.lblStateName1.AccessibleDescription = null;
            this.lblStateName1.AccessibleName = null;
            resources.ApplyResources(this.lblStateName1, "lblStateName1");
            this.lblStateName1.Font = null;
            this.lblStateName1.Name = "lblStateName1";
            // 
            // lblStateRamp2
            // 
            this.lblStateRamp2.AccessibleDescription = null;
            this.lblStateRamp2.AccessibleName = null;
            resources.ApplyResources(this.lblStateRamp2, "lblStateRamp2");
            this.lblStateRamp2.Font = null;
            this.lblStateRamp2.ImageList = this.imgsRamp;
            this.lblStateRamp2.Name = "lblStateRamp2";
            // 
            // lblStateName2
            // 
            this.lblStateName2.AccessibleDescription = null;
            this.lblStateName2.AccessibleName = null;
            resources.ApplyResources(this.lblStateName2, "lblStateName2");
            this.lblStateName2.Font = null;
            this.lblStateName2.Name = "lblStateName2";
            // 
            // lblStateRamp3
            // 
            this.lblStateRamp3.AccessibleDescription = null;
            this.lblStateRamp3.AccessibleName = null;
            resources.ApplyResources(this.lblStateRamp3, "lblStateRamp3");
            this.lblStateRamp3.Font = null;
            this.lblStateRamp3.ImageList = this.imgsRamp;
            this.lblStateRamp3.Name = "lblStateRamp3";
            // 
            // lblStateName3
            // 
            this.lblStateName3.AccessibleDescription = null;
            this.lblStateName3.AccessibleName = null;
            resources.ApplyResources(this.lblStateName3, "lblStateName3");
            this.lblStateName3.Font = null;
            this.lblStateName3.Name = "lblStateName3";
            // 
            // lblStateRamp4
            // 
            this.lblStateRamp4.AccessibleDescription = null;
            this.lblStateRamp4.AccessibleName = null;
            resources.ApplyResources(this.lblStateRamp4, "lblStateRamp4");
            this.lblStateRamp4.Font = null;
            this.lblStateRamp4.ImageList = this.imgsRamp;
            this.lblStateRamp4.Name = "lblStateRamp4";
            // 
            // lblStateName4
            // 
            this.lblStateName4.AccessibleDescription = null;
            this.lblStateName4.AccessibleName = null;
            resources.ApplyResources(this.lblStateName4, "lblStateName4");
            this.lblStateName4.Font = null;
            this.lblStateName4.Name = "lblStateName4";
            // 
            // lblStateRamp5
            // 
            this.lblStateRamp5.AccessibleDescription = null;
            this.lblStateRamp5.AccessibleName = null;
            resources.ApplyResources(this.lblStateRamp5, "lblStateRamp5");
            this.lblStateRamp5.Font = null;
            this.lblStateRamp5.ImageList = this.imgsRamp;
            this.lblStateRamp5.Name = "lblStateRamp5";
            // 
            // lblStateName5
            // 
            this.lblStateName5.AccessibleDescription = null;
            this.lblStateName5.AccessibleName = null;
            resources.ApplyResources(this.lblStateName5, "lblStateName5");
            this.lblStateName5.Font = null;
            this.lblStateName5.Name = "lblStateName5";
            // 
            // lblStateRamp6
            // 
            this.lblStateRamp6.AccessibleDescription = null;
            this.lblStateRamp6.AccessibleName = null;
            resources.ApplyResources(this.lblStateRamp6, "lblStateRamp6");
            this.lblStateRamp6.Font = null;
            this.lblStateRamp6.ImageList = this.imgsRamp;
            this.lblStateRamp6.Name = "lblStateRamp6";
            // 
            // lblStateName6
            // 
            this.lblStateName6.AccessibleDescription = null;
            this.lblStateName6.AccessibleName = null;
            resources.ApplyResources(this.lblStateName6, "lblStateName6");
            this.lblStateName6.Font = null;
            this.lblStateName6.Name = "lblStateName6";
            // 
            // lblStateRamp7
            // 
            this.lblStateRamp7.AccessibleDescription = null;
            this.lblStateRamp7.AccessibleName = null;
            resources.ApplyResources(this.lblStateRamp7, "lblStateRamp7");
            this.lblStateRamp7.Font = null;
            this.lblStateRamp7.ImageList = this.imgsRamp;
            this.lblStateRamp7.Name = "lblStateRamp7";
            // 
            // lblStateName7
            // 
            this.lblStateName7.AccessibleDescription = null;
            this.lblStateName7.AccessibleName = null;
            resources.ApplyResources(this.lblStateName7, "lblStateName7");
            this.lblStateName7.Font = null;
            this.lblStateName7.Name = "lblStateName7";
            // 
            // lblStateRamp8
            // 
            this.lblStateRamp8.AccessibleDescription = null;
            this.lblStateRamp8.AccessibleName = null;
            resources.ApplyResources(this.lblStateRamp8, "lblStateRamp8");
            this.lblStateRamp8.Font = null;
            this.lblStateRamp8.ImageList = this.imgsRamp;
            this.lblStateRamp8.Name = "lblStateRamp8";
            // 
            // lblStateName8
            // 
            this.lblStateName8.AccessibleDescription = null;
            this.lblStateName8.AccessibleName = null;
            resources.ApplyResources(this.lblStateName8, "lblStateName8");
            this.lblStateName8.Font = null;
            this.lblStateName8.Name = "lblStateName8";
            // 
            // grpMoveCon
            // 
            this.grpMoveCon.AccessibleDescription = null;
            this.grpMoveCon.AccessibleName = null;
            resources.ApplyResources(this.grpMoveCon, "grpMoveCon");
            this.grpMoveCon.BackgroundImage = null;
            this.grpMoveCon.Controls.Add(this.movecon3);
            this.grpMoveCon.Controls.Add(this.movecon2);
            this.grpMoveCon.Controls.Add(this.movecon1);
            this.grpMoveCon.Controls.Add(this.pnlSetConditionButton);
            this.grpMoveCon.Font = null;
            this.grpMoveCon.Name = "grpMoveCon";
            this.grpMoveCon.TabStop = false;
            // 
            // movecon3
            // 
            this.movecon3.AccessibleDescription = null;
            this.movecon3.AccessibleName = null;
            resources.ApplyResources(this.movecon3, "movecon3");
            this.movecon3.BackgroundImage = null;
            this.movecon3.DataRow = null;
            this.movecon3.DecimalPlace = 0;
            this.movecon3.Font = null;
            this.movecon3.IsAmpError = false;
            this.movecon3.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.movecon3.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.movecon3.Name = "movecon3";
            this.movecon3.ParameterDataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.movecon3.ParameterName = "";
            this.movecon3.ReadOnly = false;
            this.movecon3.RowAmp = null;
            this.movecon3.Unit = "";
            this.movecon3.Value = "0";
            // 
            // movecon2
            // 
            this.movecon2.AccessibleDescription = null;
            this.movecon2.AccessibleName = null;
            resources.ApplyResources(this.movecon2, "movecon2");
            this.movecon2.BackgroundImage = null;
            this.movecon2.DataRow = null;
            this.movecon2.DecimalPlace = 0;
            this.movecon2.Font = null;
            this.movecon2.IsAmpError = false;
            this.movecon2.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.movecon2.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.movecon2.Name = "movecon2";
            this.movecon2.ParameterDataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.movecon2.ParameterName = "";
            this.movecon2.ReadOnly = false;
            this.movecon2.RowAmp = null;
            this.movecon2.Unit = "";
            this.movecon2.Value = "0";
            // 
            // movecon1
            // 
            this.movecon1.AccessibleDescription = null;
            this.movecon1.AccessibleName = null;
            resources.ApplyResources(this.movecon1, "movecon1");
            this.movecon1.BackgroundImage = null;
            this.movecon1.DataRow = null;
            this.movecon1.DecimalPlace = 0;
            this.movecon1.Font = null;
            this.movecon1.IsAmpError = false;
            this.movecon1.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.movecon1.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.movecon1.Name = "movecon1";
            this.movecon1.ParameterDataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.movecon1.ParameterName = "";
            this.movecon1.ReadOnly = false;
            this.movecon1.RowAmp = null;
            this.movecon1.Unit = "";
            this.movecon1.Value = "0";
            // 
            // pnlSetConditionButton
            // 
            this.pnlSetConditionButton.AccessibleDescription = null;
            this.pnlSetConditionButton.AccessibleName = null;
            resources.ApplyResources(this.pnlSetConditionButton, "pnlSetConditionButton");
            this.pnlSetConditionButton.BackgroundImage = null;
            this.pnlSetConditionButton.Controls.Add(this.btnSet);
            this.pnlSetConditionButton.Controls.Add(this.btnInputCanncel);
            this.pnlSetConditionButton.Controls.Add(this.btnInputCommit);
            this.pnlSetConditionButton.Font = null;
            this.pnlSetConditionButton.Name = "pnlSetConditionButton";
            // 
            // btnSet
            // 
            this.btnSet.AccessibleDescription = null;
            this.btnSet.AccessibleName = null;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackgroundImage = null;
            this.btnSet.Font = null;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnInputCanncel
            // 
            this.btnInputCanncel.AccessibleDescription = null;
            this.btnInputCanncel.AccessibleName = null;
            resources.ApplyResources(this.btnInputCanncel, "btnInputCanncel");
            this.btnInputCanncel.BackgroundImage = null;
            this.btnInputCanncel.Font = null;
            this.btnInputCanncel.Name = "btnInputCanncel";
            this.btnInputCanncel.UseVisualStyleBackColor = true;
            this.btnInputCanncel.Click += new System.EventHandler(this.btnInputCommitCancel_Click);
            // 
            // btnInputCommit
            // 
            this.btnInputCommit.AccessibleDescription = null;
            this.btnInputCommit.AccessibleName = null;
            resources.ApplyResources(this.btnInputCommit, "btnInputCommit");
            this.btnInputCommit.BackgroundImage = null;
            this.btnInputCommit.Font = null;
            this.btnInputCommit.Name = "btnInputCommit";
            this.btnInputCommit.UseVisualStyleBackColor = true;
            this.btnInputCommit.Click += new System.EventHandler(this.btnInputCommitCancel_Click);
            // 
            // grpActionButton
            // 
            this.grpActionButton.AccessibleDescription = null;
            this.grpActionButton.AccessibleName = null;
            resources.ApplyResources(this.grpActionButton, "grpActionButton");
            this.grpActionButton.BackgroundImage = null;
            this.grpActionButton.Controls.Add(this.rdoServoOff);
            this.grpActionButton.Controls.Add(this.rdoServoOn);
            this.grpActionButton.Controls.Add(this.btnStop);
            this.grpActionButton.Controls.Add(this.chkMinusMove);
            this.grpActionButton.Controls.Add(this.chkPlusMove);
            this.grpActionButton.Font = null;
            this.grpActionButton.Name = "grpActionButton";
            this.grpActionButton.TabStop = false;
            // 
            // rdoServoOff
            // 
            this.rdoServoOff.AccessibleDescription = null;
            this.rdoServoOff.AccessibleName = null;
            resources.ApplyResources(this.rdoServoOff, "rdoServoOff");
            this.rdoServoOff.BackgroundImage = null;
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
            this.rdoServoOn.TabStop = true;
            this.rdoServoOn.UseVisualStyleBackColor = true;
            this.rdoServoOn.CheckedChanged += new System.EventHandler(this.rdoServoOn_CheckedChanged);
            // 
            // btnStop
            // 
            this.btnStop.AccessibleDescription = null;
            this.btnStop.AccessibleName = null;
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnStop.BackgroundImage = null;
            this.btnStop.Font = null;
            this.btnStop.ForeColor = System.Drawing.Color.White;
            this.btnStop.Name = "btnStop";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // chkMinusMove
            // 
            this.chkMinusMove.AccessibleDescription = null;
            this.chkMinusMove.AccessibleName = null;
            resources.ApplyResources(this.chkMinusMove, "chkMinusMove");
            this.chkMinusMove.BackgroundImage = null;
            this.chkMinusMove.Font = null;
            this.chkMinusMove.Name = "chkMinusMove";
            this.chkMinusMove.UseVisualStyleBackColor = true;
            this.chkMinusMove.CheckedChanged += new System.EventHandler(this.chkMove_CheckedChanged);
            // 
            // chkPlusMove
            // 
            this.chkPlusMove.AccessibleDescription = null;
            this.chkPlusMove.AccessibleName = null;
            resources.ApplyResources(this.chkPlusMove, "chkPlusMove");
            this.chkPlusMove.BackgroundImage = null;
            this.chkPlusMove.Font = null;
            this.chkPlusMove.Name = "chkPlusMove";
            this.chkPlusMove.UseVisualStyleBackColor = true;
            this.chkPlusMove.CheckedChanged += new System.EventHandler(this.chkMove_CheckedChanged);
            // 
            // pnlButtomMessage
            // 
            this.pnlButtomMessage.AccessibleDescription = null;
            this.pnlButtomMessage.AccessibleName = null;
            resources.ApplyResources(this.pnlButtomMessage, "pnlButtomMessage");
            this.pnlButtomMessage.BackgroundImage = null;
            this.pnlButtomMessage.Controls.Add(this.txtGuidance);
            this.pnlButtomMessage.Controls.Add(this.pictureBox1);
            this.pnlButtomMessage.Font = null;
            this.pnlButtomMessage.Name = "pnlButtomMessage";
            // 
            // txtGuidance
            // 
            this.txtGuidance.AccessibleDescription = null;
            this.txtGuidance.AccessibleName = null;
            resources.ApplyResources(this.txtGuidance, "txtGuidance");
            this.txtGuidance.BackgroundImage = null;
            this.txtGuidance.Font = null;
            this.txtGuidance.Name = "txtGuidance";
            this.txtGuidance.ReadOnly = true;
            this.txtGuidance.TabStop = false;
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
            // FrmBaseSS04000
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.mnubar);
            this.Controls.Add(this.statusbar);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MainMenuStrip = this.mnubar;
            this.MaximizeBox = false;
            this.Name = "FrmBaseSS04000";
            this.Controls.SetChildIndex(this.statusbar, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.mnubar, 0);
            this.pnlBase.ResumeLayout(false);
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.mnubar.ResumeLayout(false);
            this.mnubar.PerformLayout();
            this.grpActionSelect.ResumeLayout(false);
            this.grpEndAlarm.ResumeLayout(false);
            this.grpEndAlarm.PerformLayout();
            this.grpMonitor.ResumeLayout(false);
            this.pnlStatusRamp.ResumeLayout(false);
            this.grpMoveCon.ResumeLayout(false);
            this.pnlSetConditionButton.ResumeLayout(false);
            this.grpActionButton.ResumeLayout(false);
            this.pnlButtomMessage.ResumeLayout(false);
            this.pnlButtomMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
