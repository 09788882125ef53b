/*
 * Runs a measurement on one amplifier axis and returns the collected data as a ClsMeasureInfo, or
 * null if setup fails or the user cancels. StartMeasure reads the address rows it needs and fills
 * the end-alarm choice and the two parameter inputs; LoadWindow then sends a Ready request, reads
 * the current parameter values and shows the form. While the form is open, a background thread
 * polls the amplifier about every 500 ms with the request chosen by typTimer and posts each reply
 * to the UI thread. Those replies enable the controls in order: servo off, then servo on, then the
 * action button. The action button writes the measure count and both parameters, starts the run
 * and switches polling to Continue; when the reported remaining count reaches zero, ReadData reads
 * the sample buffer on its own thread, rotates it to the trigger and adds it to measureinfo.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06300.Running;

namespace CalvaVik.SetupSystem.SS06300
{
    public partial class FrmSS06310 : CalvaVik.SetupSystem.SS00100.FrmSS00101
    {
        /// <summary>
        /// Polling period in milliseconds. It is used both as the timer interval and as the wait
        /// timeout in TimerThread, so a poll happens at least this often even if no tick arrives.
        /// </summary>
        private const int SYSTEMANALYSIS_SPAN = 500;

        /// <summary>
        /// Number of points requested per buffer read in ReadData. Each page of 32 points advances
        /// the address by 32 * iDataLen = 128.
        /// </summary>
        private const int iReadPointCount = 32;
        /// <summary>
        /// Bytes per value. The code takes iDataLen * 2 characters of the read string as one value,
        /// so one value is 8 characters.
        /// </summary>
        private const int iDataLen = 4;

        /// <summary>
        /// Values per sample point (one for MeasureData1, one for MeasureData2). With iDataLen this
        /// gives 4 * 2 * 2 = 16 characters per point.
        /// </summary>
        private const int iPointDataCount = 2;

        /// <summary>
        /// Lets TimerThread and btnAction_Click queue LoadWindow(true) on the UI thread through
        /// BeginInvoke.
        /// </summary>
        private delegate ClsMeasureInfo LoadWindowEventHandler(bool isRetry);
        private delegate void DisposeWindowHandler(DialogResult res);
        private delegate void SetStatusLabelHandler(string receivecode);

        /// <summary>
        /// The next four delegates marshal control updates, progress and poll results from worker
        /// threads back to the UI thread.
        /// </summary>
        private delegate void ButtonHandler(Button rdo, bool value);
        private delegate void RadioButtonHandler(RadioButton rdo, bool value);
        private delegate void SetProgressHandler(int cnt);
        private delegate void TimerActionHandler(SendType type, string[] recvData);
        /// <summary>
        /// Selects which tuning request RequestSystemAnalysis sends and how TimerAction handles the
        /// reply; None means polling is stopped and nothing is sent.
        /// </summary>
        protected enum SendType
        {
            None = 0,
            End = 1,
            Ready = 2,
            ServoOff = 3,
            ServoOn = 4,
            Action = 5,
            Continue = 6,
        }
        /// <summary>
        /// Subscribers of Monitor are called from btnAction_Click before the run starts, and
        /// setting Cancel to true closes this form with Cancel.
        /// </summary>
        private CancelEventHandler monitorHandler;
        public event CancelEventHandler Monitor
        {
            // Synchronized add and remove take a lock on this instance, so subscriptions from
            // other threads do not lose updates to monitorHandler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { monitorHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { monitorHandler -= value; }
        }

        /// <summary>
        /// Start address of the sample buffer read by ReadData. SetNeedAddress fills it from row
        /// ("180","050") and rejects negative results.
        /// </summary>
        private int iAddressBufferStart;

        /// <summary>
        /// Address row whose value is the trigger position in the buffer. It is read after every
        /// buffer dump.
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowAddressTriggerPoint;
        /// <summary>
        /// Address row whose value is the number of points kept before the trigger. It is
        /// subtracted from the trigger position to find where the rotated data starts.
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowAddressBeforeTrigger;

        /// <summary>
        /// Address row the current measure number is written to before each run.
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowAddressMeasureCount;
        
        /// <summary>
        /// Current measure number. It starts at 1 when several runs are allowed and at 0 otherwise,
        /// and ReadData increments it after each stored run.
        /// </summary>
        private int iMeasureCount;

        private System.Threading.Timer timerSystemAnalysis;
        /// <summary>
        /// Mode the polling thread uses on its next request. It is written by the UI and worker
        /// threads and read once per loop in TimerThread.
        /// </summary>
        private SendType typTimer;

        /// <summary>
        /// Progress dialog shown during a run. Worker threads check that it is still live before
        /// touching it and close it with OK or Abort to end RunMessageShow.
        /// </summary>
        private FrmNmlRunMsg frmRun;

        /// <summary>
        /// Result object built by BeforeActionProc and filled by ReadData. LoadWindow returns it
        /// only when the form closes with OK.
        /// </summary>
        private ClsMeasureInfo measureinfo;
        private string strModuleName;

        /// <summary>
        /// When true, EndAlarmInit forces the second end-alarm option, writes it and hides its
        /// group box.
        /// </summary>
        public bool HideEndAlarm { get; set; }
        /// <summary>
        /// If set and present in the frequency table, this value is selected instead of the value
        /// read from the amplifier.
        /// </summary>
        public byte? InitialFreqRange { get; set; }

        /// <summary>
        /// Stays empty until EndAlarmInit succeeds, which is how StartMeasure detects that
        /// EndAlarmInit failed.
        /// </summary>
        private string strAddressEndAlarm = string.Empty;
        private byte bLenEndAlarm = 1;
        /// <summary>
        /// Number of runs for one measurement. BeforeActionProc, RunMessageShow and ReadData only
        /// repeat runs when it is greater than 1.
        /// </summary>
        private int iMeasureMaxTimes = 1;

        private bool isLoad;
        /// <summary>
        /// Set when ReadData is started so that later Continue replies with a zero count do not
        /// start it again, and so they stop driving the progress bar. btnAction_Click clears it
        /// before each run.
        /// </summary>
        private bool isStartReadData;

        /// <summary>
        /// Polling thread and the event that wakes it. Both are created lazily by
        /// StartSystemAnalysis.
        /// </summary>
        private System.Threading.Thread thTimer;
        private System.Threading.AutoResetEvent eveWait;

        public FrmSS06310()
        {
            InitializeComponent();
            // Module name inserted into the confirmation and warning messages shown by LoadWindow.
            strModuleName = ApplicationResourceManager.GetString("SS00000_303");
        }

        /// <summary>
        /// Entry point. Each setup step below shows its own error message and returns false or
        /// leaves strAddressEndAlarm empty on failure; the form is then disposed and null is
        /// returned.
        /// </summary>
        public ClsMeasureInfo StartMeasure()
        {
            base.Init();

            if (!SetNeedAddress())
            {
                base.Dispose();
                return null;
            }
 
            EndAlarmInit();
            // EndAlarmInit returns nothing, so an address still empty at this point is its failure
            // signal.
            if (strAddressEndAlarm.Length <= 0)
            {
                base.Dispose();
                return null;
            }
            
            if (!SetTorqueOrderInfo() || !SetMeasureFrequency())
            {
                base.Dispose();
                return null;
            }

            // Closing on disconnect is handled by _axis_ConnectStateChanged.
            base.Axis.ConnectStateChanged += new EventHandler(_axis_ConnectStateChanged);
            // Forces the window handle to exist before the form is shown, because the polling
            // thread and its helpers call BeginInvoke and Invoke on this form, and those need a
            // handle.
            this.CreateHandle();
            
            return LoadWindow(false);
        }

        /// <summary>
        /// Confirms the start with the user and sends Ready until the reply code is acceptable,
        /// then shows the form and blocks until it closes. It also runs again through BeginInvoke
        /// with isRetry true when a poll or the action returns an unexpected code.
        /// </summary>
        private ClsMeasureInfo LoadWindow(bool isRetry)
        {
            base.Hide();

            while (true)
            {
                this.isLoad = false;

                // The first pass only sets isRetry, so the retry warning MSG_W060 appears from the
                // second pass on, whether that pass comes from the loop or from a later
                // BeginInvoke call.
                if (isRetry)
                {
                    MessageManager.Show("MSG_W060", this.Text, this.strModuleName);
                }
                else
                {
                    isRetry = true;
                }

                // Any answer other than OK ends the measurement with Cancel.
                if (MessageManager.Show("MSG_C060", this.Text, this.strModuleName) != DialogResult.OK)
                {
                    this.DisposeWindow(DialogResult.Cancel);
                    return null;
                }

                try
                {
                    // 設定可能
                    switch (RequestSystemAnalysis(SendType.Ready)[2])
                    {
                        // Index 2 of the parsed reply is the status code. 00 and 07 to 09 let
                        // loading go on; 02 stops with a warning; any other code loops back to the
                        // retry prompt. If the send fails, RequestSystemAnalysis throws, which is
                        // caught below.
                        case "00":
                        case "07":
                        case "08":
                        case "09":
                            break;
                        case "02":
                            // 調整機能設定異常
                            MessageManager.Show("MSG_W061", this.Text, this.strModuleName);
                            this.DisposeWindow(DialogResult.Cancel);
                            return null;
                        
                        default:
                            continue;
                    }

                    // サーボオフ時の設定返し取得
                    this.ReadParameterSettingInfo();
                }
                catch
                {
                    this.DisposeWindow(DialogResult.Cancel);
                    return null;
                }

                break;
            }

            this.isLoad = true;

            // Setting Checked to a value it already has raises no CheckedChanged, so when servo
            // off is already checked its handler is called directly. Either way, polling starts in
            // ServoOff mode and servo on and the action button are disabled.
            if (this.rdoServoOff.Checked)
            {
                this.rdoServoOff_CheckedChanged(this.rdoServoOff, new EventArgs());
            }
            else
            {
                this.rdoServoOff.Checked = true;
            }

            // Blocks until the form closes when it opens as a dialog, so DialogResult below holds
            // the final outcome.
            this.ShowWindow();
            
            if (this.DialogResult == DialogResult.OK)
                return this.measureinfo;

            return null;
        }

        /// <summary>
        /// Fills the two end-alarm radio buttons from the table values of address row ("150","010")
        /// and records its address and data length for WriteEndAlarm. On any failure it shows
        /// MSG_E020 and returns with strAddressEndAlarm still empty.
        /// </summary>
        private void EndAlarmInit()
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressRow addr = base.Axis.TBL500SetupApplicationAddress.SelectRow("150", "010");

            if (addr == null)
            {
                MessageManager.Show("MSG_E020", this.Text);
                return;
            }

            // Only table-valued rows (type code 10) have the item list loaded below.
            if (addr.DataTypeCode != "10")
            {
                MessageManager.Show("MSG_E020", this.Text);
                return;
            }

            DSAmpInfo ds = new DSAmpInfo();
            ds.LoadTBL_121_AmpTableItemValue(base.Axis.TBL010Amp[0].AmpMainID, base.Axis.TBL010Amp[0].AmpSubID, Int16.Parse(addr.MasterCode));
            // At least two table items are needed, because the first two fill the two radio
            // buttons.
            if (ds.EXT_TBL_121_AmpTableItemValue.Count <= 1)
            {
                MessageManager.Show("MSG_E020", this.Text);
                return;
            }

            DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow row = (DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow)ds.EXT_TBL_121_AmpTableItemValue.Rows[(byte)0];
            this.rdoEndAlarm1.Text = row.TableValueNameString;
            // Tag keeps the raw table value that WriteEndAlarm writes to the amplifier.
            this.rdoEndAlarm1.Tag = row.TableValue;
            row = (DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow)ds.EXT_TBL_121_AmpTableItemValue.Rows[(byte)1];
            this.rdoEndAlarm2.Text = row.TableValueNameString;
            this.rdoEndAlarm2.Tag = row.TableValue;
            // The address is kept as uppercase hexadecimal text, e.g. 0x1A2 becomes "1A2", because
            // the write service takes the address as a string.
            this.strAddressEndAlarm = addr.Address.ToString("X");
            this.bLenEndAlarm = byte.Parse(addr.DataLen);

            if (HideEndAlarm)
            {
                // If option 2 is not yet checked, setting it raises CheckedChanged, and
                // rdoEndAlarm_CheckedChanged writes the value. If it is already checked, no event
                // fires, so the value is written here.
                bool isChange = rdoEndAlarm2.Checked;

                rdoEndAlarm2.Checked = true;
                
                if (isChange)
                {
                    // 書込み処理
                    WriteEndAlarm();
                }

                this.groupBox1.Visible = false;
                // Shrinks the form by the hidden group's height so no empty gap is left.
                this.Height -= this.groupBox1.Height;
                return;
            }

            // The option whose Tag equals the row's standard value is checked. The one that
            // becomes checked raises CheckedChanged, which writes that value to the amplifier.
            this.rdoEndAlarm1.Checked = !addr.StandardValue.Equals(this.rdoEndAlarm2.Tag);
            this.rdoEndAlarm2.Checked = addr.StandardValue.Equals(this.rdoEndAlarm2.Tag);

        }

        /// <summary>
        /// Sets up the numeric input from address row ("180","020"): name, unit, range text, data
        /// type, decimal places and limits. It keeps the row in Tag for reading and writing later.
        /// </summary>
        private bool SetTorqueOrderInfo()
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressRow row = base.Axis.TBL500SetupApplicationAddress.SelectRow("180", "020");
            if (row == null)
            {
                MessageManager.Show("MSG_E020", this.Text);
                return false;
            }

            this.lblParamName1.Text = row.ParameterName;
            this.lblParamUnit1.Text = string.Format("[{0}]", row.Unit);

            this.lblParamRange1.Text = "(" + row.LimitLower + "-" + row.LimitUpper + ")";

            // Type codes 02 and 04 pass false as the integer flag; all others pass true. The same
            // rule is used in ConvertRecieveData and WriteMeasureCount.
            bool isIntType = true;
            switch (row.DataTypeCode)
            {
                case "02":
                case "04":
                    isIntType = false;
                    break;
            }
            this.munParamValue1.DataType = DataTypeUtil.GetDataType(int.Parse(row.DataLen), isIntType);

            // Codes 80 and 81 take their decimal places from the axis's variable settings; other
            // codes use the row's fixed PointUnderLen.
            if (row.DataTypeCode.Equals("80"))
            {
                this.munParamValue1.DecimalPlaces = base.Axis.VariableDecimalPlace1;
            }
            else if (row.DataTypeCode.Equals("81"))
            {
                this.munParamValue1.DecimalPlaces = base.Axis.VariableDecimalPlace2;
            }
            else
            {
                this.munParamValue1.DecimalPlaces = int.Parse(row.PointUnderLen);
            }

            // For codes 03 and 04 the limits are converted with ConvertUtil.ToNumber, with the
            // integer flag true only for 03; other codes store the limits as plain decimal text.
            if (row.DataTypeCode.Equals("03") || row.DataTypeCode.Equals("04"))
            {
                this.munParamValue1.MinValue = ConvertUtil.ToNumber(row.LimitLower, 0, row.DataTypeCode.Equals("03"));
                this.munParamValue1.MaxValue = ConvertUtil.ToNumber(row.LimitUpper, 0, row.DataTypeCode.Equals("03"));
            }
            else
            {
                this.munParamValue1.MinValue = decimal.Parse(row.LimitLower);
                this.munParamValue1.MaxValue = decimal.Parse(row.LimitUpper);
            }

            this.munParamValue1.Tag = row;
            return true;
        }

        /// <summary>
        /// Binds the drop-down to the table items of address row ("180","025"), sorted by table
        /// value, showing each item's name and using its raw table value as SelectedValue. It fails
        /// with MSG_E020 when the row is missing, is not table-valued or has no items.
        /// </summary>
        private bool SetMeasureFrequency()
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressRow row = base.Axis.TBL500SetupApplicationAddress.SelectRow("180", "025");
            if (row == null)
            {
                MessageManager.Show("MSG_E020", this.Text);
                return false;
            }

            if (!row.DataTypeCode.Equals("10"))
            {
                MessageManager.Show("MSG_E020", this.Text);
                return false;
            }

            DSAmpInfo ds = new DSAmpInfo();
            ds.LoadTBL_121_AmpTableItemValue(base.Axis.TBL010Amp[0].AmpMainID, base.Axis.TBL010Amp[0].AmpSubID, Int16.Parse(row.MasterCode));
            DataView view = new DataView(ds.EXT_TBL_121_AmpTableItemValue);
            if (view.Count <= 0)
            {
                MessageManager.Show("MSG_E020", this.Text);
                return false;
            }
            view.Sort = ds.EXT_TBL_121_AmpTableItemValue.TableValueColumn.ColumnName;
            this.cmbParamValue2.DataSource = view;
            this.cmbParamValue2.DisplayMember = ds.EXT_TBL_121_AmpTableItemValue.TableValueNameStringColumn.ColumnName;
            this.cmbParamValue2.ValueMember = ds.EXT_TBL_121_AmpTableItemValue.TableValueColumn.ColumnName;

            this.lblParamName2.Text = row.ParameterName;
            this.lblParamUnit2.Text = string.Format("[{0}]", row.Unit);
            this.cmbParamValue2.Tag = row;
            return true;
        }

        /// <summary>
        /// Reads the current values of both parameters in one request and puts them into the
        /// inputs. Replies are matched by position, so count must advance in the same order the
        /// read services were added.
        /// </summary>
        private void ReadParameterSettingInfo()
        {
            // 通信プロセス設定
            RequestProcess proc = new RequestProcess(Byte.Parse(base.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));

            if (munParamValue1.Tag != null)
            {
                DSAmpInfo.TBL_500_SetupApplicationAddressRow row = (DSAmpInfo.TBL_500_SetupApplicationAddressRow)munParamValue1.Tag;
                proc.SendService.Add(AddressParameterReadService.CreateSendServiceString(row.Address.ToString("X"), Byte.Parse(row.DataLen)));
            }
            if (cmbParamValue2.Tag != null)
            {
                DSAmpInfo.TBL_500_SetupApplicationAddressRow row = (DSAmpInfo.TBL_500_SetupApplicationAddressRow)cmbParamValue2.Tag;
                proc.SendService.Add(AddressParameterReadService.CreateSendServiceString(row.Address.ToString("X"), Byte.Parse(row.DataLen)));
            }

            // With neither Tag set there is nothing to read, and sending an empty request is
            // skipped.
            if (proc.SendService.Count <= 0)
            {
                return;
            }

            // パラメータ取得
            base.Send(proc);
            if (proc.Result == CommunicationResult.Success)
            {
                int count = 0;
                if (munParamValue1.Tag != null)
                {
                    DSAmpInfo.TBL_500_SetupApplicationAddressRow row = (DSAmpInfo.TBL_500_SetupApplicationAddressRow)munParamValue1.Tag;

                    // Element 1 of the parsed reply is the value text, which is loaded as the
                    // input's hexadecimal text.
                    this.munParamValue1.TextX = AddressParameterReadService.ParseRecieveData(Byte.Parse(row.DataLen), proc.RecvService[count])[1];
                    count++;
                }
                if (cmbParamValue2.Tag != null)
                {
                    string setval = null;
                    // InitialFreqRange is formatted as two hex digits, e.g. 5 becomes "05", and
                    // used only if the frequency table has a row with that value; otherwise the
                    // value read from the amplifier is selected.
                    if (this.InitialFreqRange != null)
                    {
                        byte val = (byte)this.InitialFreqRange;
                        string tblval = val.ToString("X2");
                        DataView view = (DataView)cmbParamValue2.DataSource;
                        DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable dat = (DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable)view.Table;
                        DataRow[] rows = dat.Select(dat.TableValueColumn + "='" + tblval + "'");
                        if (0 < rows.Length)
                        {
                            setval = tblval;
                        }
                    }
                    if (setval == null)
                    {
                        DSAmpInfo.TBL_500_SetupApplicationAddressRow row = (DSAmpInfo.TBL_500_SetupApplicationAddressRow)cmbParamValue2.Tag;
                        setval = AddressParameterReadService.ParseRecieveData(Byte.Parse(row.DataLen), proc.RecvService[count])[1];
                        count++;
                    }
                    this.cmbParamValue2.SelectedValue = setval;
                }
            }
        }

        /// <summary>
        /// Looks up the buffer start address and the trigger, before-trigger and measure-count rows
        /// that ReadData and WriteMeasureCount need. It stops at the first missing one with
        /// MSG_E020.
        /// </summary>
        private bool SetNeedAddress()
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable dat = base.Axis.TBL500SetupApplicationAddress;

            // SelectAddress signals a missing entry with a negative value rather than null.
            int iTop = dat.SelectAddress("180", "050");
            if (iTop < 0)
            {
                MessageManager.Show("MSG_E020", this.Text);
                return false;
            }
            this.iAddressBufferStart = iTop;

            this.rowAddressTriggerPoint = dat.SelectRow("180", "060");
            if (this.rowAddressTriggerPoint == null)
            {
                MessageManager.Show("MSG_E020", this.Text);
                return false;
            }

            this.rowAddressBeforeTrigger = dat.SelectRow("180", "065");
            if (this.rowAddressBeforeTrigger == null)
            {
                MessageManager.Show("MSG_E020", this.Text);
                return false;
            }

            this.rowAddressMeasureCount = dat.SelectRow("180", "030");
            if (this.rowAddressMeasureCount == null)
            {
                MessageManager.Show("MSG_E020", this.Text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// If the form is already modal it is only shown again; otherwise it opens as a modal
        /// dialog that blocks LoadWindow until the form closes.
        /// </summary>
        private void ShowWindow()
        {
            if (base.Modal)
            {
                base.Show();
            }
            else
            {
                base.ShowDialog();
            }
        }

        /// <summary>
        /// Entering servo off disables servo on and the action button until a ServoOff poll reply
        /// of 00 re-enables servo on in ServoOffResultAction.
        /// </summary>
        private void rdoServoOff_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoServoOff.Checked)
            {
                this.rdoServoOn.Enabled = false;
                this.btnAction.Enabled = false;

                this.rdoServoOff.Focus();

                // StartSystemAnalysis ignores a request for the mode already running, so checking
                // this again does not restart polling.
                this.StartSystemAnalysis(SendType.ServoOff);
            }
        }

        /// <summary>
        /// Polling in ServoOn mode enables the action button when the reply is 00, or falls back to
        /// servo off on 07 to 09.
        /// </summary>
        private void rdoServoOn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoServoOn.Checked)
            {
                this.StartSystemAnalysis(SendType.ServoOn);
            }
        }

        /// <summary>
        /// Starts one measurement. Steps: check the inputs, write the parameters, let Monitor
        /// subscribers cancel, send Action, poll with Continue and wait on the progress dialog.
        /// Finally ask whether to finish, or return to servo on for another try.
        /// </summary>
        private void btnAction_Click(object sender, EventArgs e)
        {
            if (this.munParamValue1.IsError)
            {
                MessageManager.Show("MSG_W311", this.Text, lblParamName1.Text);
                return;
            }
            if (this.cmbParamValue2.IsError)
            {
                MessageManager.Show("MSG_W311", this.Text, lblParamName2.Text);
                return;
            }
            if (!this.BeforeActionProc())
                return;

            CancelEventArgs args = new CancelEventArgs();
            OnMonitor(args);
            if (args.Cancel) // 監視画面でキャンセルされた場合
            {
                this.DisposeWindow(DialogResult.Cancel);
                return;
            }

            // Polling stops before Action is sent, so the polling thread's requests do not
            // interleave with it. isStartReadData is reset so the next zero count starts a new
            // buffer read.
            this.StopSystemAnalysis();
            this.isStartReadData = false;
            try
            {
                // 00 goes on to the run. 07 to 09 return to servo off. Any other code reruns
                // LoadWindow later on the UI thread, and a send failure closes with Cancel.
                switch (this.RequestSystemAnalysis(SendType.Action)[2])
                {
                    case "00":
                        break;
                    case "07":
                    case "08":
                    case "09":
                        this.RadioButtonInvokeChecked(this.rdoServoOff, true);
                        return;
                    default:
                        this.BeginInvoke(new LoadWindowEventHandler(this.LoadWindow), true);
                        return;
                }
            }
            catch
            {
                this.DisposeWindow(DialogResult.Cancel);
                return;
            }

            // Polling mode was reset to None above, so this always restarts polling in Continue
            // mode.
            this.StartSystemAnalysis(SendType.Continue);
            
            // OK comes from ReadData after the last run, and Abort from a worker that has already
            // handled the error, so nothing more is done here. Cancel returns to servo off.
            switch (this.RunMessageShow())
            {
                case DialogResult.OK:
                    break;
                case DialogResult.Cancel:
                    this.rdoServoOff.Checked = true;
                    return;
                case DialogResult.Abort:
                    return;
            }

            if( MessageManager.Show( "MSG_06300_C001", this.Text) == DialogResult.OK ) 
            {
                this.DisposeWindow(DialogResult.OK);
                return;
            }
            // Not finishing returns to servo on. When servo on is already checked, setting Checked
            // raises no event, so the handler is called directly to move polling from Continue
            // back to ServoOn.
            if (this.rdoServoOn.Checked)
            {
                this.rdoServoOn_CheckedChanged(this.rdoServoOn, new EventArgs());
            }
            else
            {
                RadioButtonInvokeChecked(this.rdoServoOn, true);
            }
        }

        /// <summary>
        /// Creates a fresh result object and writes the measure count, the value from
        /// munParamValue1 and the selected frequency. Each failed write has already closed the form
        /// with Cancel through WriteParameter, so callers only need to stop.
        /// </summary>
        private bool BeforeActionProc()
        {
            // 測定情報作成
            this.measureinfo = new ClsMeasureInfo(this.iMeasureMaxTimes);

            // 最大試行回数が1回より大きいとき
            if (this.iMeasureMaxTimes > 1)
            {
                this.iMeasureCount = 1;
            }
            else
            {
                this.iMeasureCount = 0;
            }

            // 現計測数書込み
            if (!this.WriteMeasureCount(this.iMeasureCount))
            {
                return false;
            }

            // 目標トルク書込み
            DSAmpInfo.TBL_500_SetupApplicationAddressRow row = (DSAmpInfo.TBL_500_SetupApplicationAddressRow)munParamValue1.Tag;
            if (!this.WriteParameter(row.Address.ToString("X"), this.munParamValue1.TextX, Byte.Parse(row.DataLen)))
            {
                return false;
            }
            this.measureinfo.Torque = this.munParamValue1.Value;

            // 目標周波数書込み
            row = (DSAmpInfo.TBL_500_SetupApplicationAddressRow)cmbParamValue2.Tag;
            if (!this.WriteParameter(row.Address.ToString("X"), this.cmbParamValue2.SelectedValue.ToString(), Byte.Parse(row.DataLen)))
            {
                return false;
            }
            this.measureinfo.Frequency = this.cmbParamValue2.SelectedValue.ToString();
            return true;
        }

        /// <summary>
        /// Replaces any earlier progress dialog with a new one in Measure mode and blocks until a
        /// worker closes it or the user closes it. Its result decides what btnAction_Click does
        /// next.
        /// </summary>
        private DialogResult RunMessageShow()
        {
            if (this.frmRun != null && !this.frmRun.IsDisposed && this.frmRun.IsHandleCreated)
            {
                this.frmRun.Dispose();
            }
            this.frmRun = new FrmNmlRunMsg();
            this.frmRun.Text = this.Text;
            this.frmRun.Owner = this;
            this.frmRun.StartPosition = FormStartPosition.CenterParent;
            this.frmRun.MODE = FrmNmlRunMsg.MODE_TYPE.Measure;
            this.frmRun.TIMES = iMeasureCount;
            this.frmRun.MaxTimes = iMeasureMaxTimes;
            return this.frmRun.ShowDialog();
        }

        private void mnuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Any loss of connection closes the form with Cancel, whatever step is running.
        /// </summary>
        private void _axis_ConnectStateChanged(object sender, EventArgs e)
        {
            if (!base.Axis.IsConnected)
            {
                this.DisposeWindow(DialogResult.Cancel);
            }
        }

        private void OnMonitor(CancelEventArgs args)
        {
            if (this.monitorHandler != null)
                this.monitorHandler(this, args);
        }

        /// <summary>
        /// Switches polling to typ. Calls for the mode already running are ignored. The timer, the
        /// wait event and the thread are created on first use and reused after that; the thread is
        /// recreated only after StopSystemAnalysis has cleared it.
        /// </summary>
        private void StartSystemAnalysis(SendType typ)
        {
            if (typ == this.typTimer) return;
            this.typTimer = typ;
            if (this.timerSystemAnalysis == null)
            {
                this.timerSystemAnalysis = new System.Threading.Timer(this.TimerTick);
            }
            if (this.eveWait == null)
            {
                // The event is created signaled, so the thread's first wait returns at once and
                // the first request goes out without waiting a full period.
                this.eveWait = new System.Threading.AutoResetEvent(true);
            }

            this.timerSystemAnalysis.Change(
                SYSTEMANALYSIS_SPAN, SYSTEMANALYSIS_SPAN);

            if (this.thTimer == null)
            {
                this.thTimer = new System.Threading.Thread(this.TimerThread);
                CommonUtil.SetCulture(this.thTimer);
                this.thTimer.Start();
            }
        }

        /// <summary>
        /// Sets the mode to None first, so a poll already running sends nothing. The thread is
        /// aborted unless this is called from the polling thread itself, which then leaves its loop
        /// on its own.
        /// </summary>
        private void StopSystemAnalysis()
        {
            this.typTimer = SendType.None;
            if (this.thTimer != null)
            {
                if (this.thTimer.IsAlive && this.thTimer != System.Threading.Thread.CurrentThread)
                {
                    this.thTimer.Abort();
                }
                this.thTimer = null;
            }

            if (this.timerSystemAnalysis != null)
            {
                // Change(-1, -1) stops the timer without disposing it, so StartSystemAnalysis can
                // restart it.
                this.timerSystemAnalysis.Change(-1, -1);
            }

            if (this.eveWait != null)
            {
                // Wakes a thread still waiting so that it sees the None mode without waiting for
                // the timeout.
                this.eveWait.Set();
            }
        }

        /// <summary>
        /// Each timer tick releases one wait in TimerThread.
        /// </summary>
        private void TimerTick(object o)
        {
            if( this.eveWait != null )
            {
                this.eveWait.Set();
            }
        }

        /// <summary>
        /// Polling loop: wait for a tick or the timeout, send the current mode's request and handle
        /// the status code. 00 and 07 to 09 are passed to TimerAction on the UI thread; any other
        /// code stops polling, aborts the progress dialog and restarts LoadWindow.
        /// </summary>
        private void TimerThread()
        {
            string[] ar = null;
            SendType type = SendType.None;
            try
            {
                while (true)
                {
                    this.eveWait.WaitOne(SYSTEMANALYSIS_SPAN, false);
                    // The mode is copied once, so the request and TimerAction use the same mode
                    // even if typTimer changes during the send.
                    type = this.typTimer;

                    ar = this.RequestSystemAnalysis(type);
                    if (ar != null)
                    {
                        this.SetStatusLabel(ar[2]);
                        switch (ar[2])
                        {
                            case "00":
                                break;
                            case "07":
                            case "08":
                            case "09":
                                // Status 07 to 09 moves polling to ServoOff unless it is already
                                // there. TimerAction still gets this reply with its original mode.
                                if (type != SendType.ServoOff) this.StartSystemAnalysis(SendType.ServoOff);
                                break;
                            default:
                                // 調整機能設定異常
                                this.StopSystemAnalysis();
                                if (this.frmRun != null && !this.frmRun.IsDisposed && this.frmRun.IsHandleCreated)
                                {
                                    frmRun.Close(DialogResult.Abort);
                                }
                                this.BeginInvoke(new LoadWindowEventHandler(this.LoadWindow), true);
                                return;
                        }

                        // BeginInvoke does not wait, so a slow UI update does not hold up the next
                        // poll.
                        this.BeginInvoke(new TimerActionHandler(this.TimerAction), type, ar);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // この例外は無視する。
            }
            catch (System.ObjectDisposedException)
            {
                // この例外は無視する。
            }
            catch
            {
                // Any other failure, including a failed send that RequestSystemAnalysis turns into
                // an exception, closes the form with Cancel.
                this.DisposeWindow(DialogResult.Cancel);
            }
        }

        /// <summary>
        /// Passes the reply to the handler for the mode it was requested in. Replies for other
        /// modes are ignored.
        /// </summary>
        private void TimerAction(SendType type, string[] recvData)
        {
            switch (type)
            {
                case SendType.ServoOff:
                    this.ServoOffResultAction(recvData[2]);
                    return;
                case SendType.ServoOn:
                    this.ServoOnResultAction(recvData[2]);
                    return;
                case SendType.Continue:
                    this.ContinueResultAction(recvData);
                    return;
            }
        }

        /// <summary>
        /// Servo-off status: 00 means servo on may now be chosen; 07 to 09 keep servo on and the
        /// action button disabled.
        /// </summary>
        protected virtual void ServoOffResultAction(string code)
        {
            switch (code)
            {
                case "01":
                    return;
                case "07":
                    this.RadioButtonInvokeEnabled(this.rdoServoOn, false);
                    this.ButtonInvokeEnabled(btnAction, false);
                    return;
                case "08":
                    this.RadioButtonInvokeEnabled(this.rdoServoOn, false);
                    this.ButtonInvokeEnabled(btnAction, false);
                    return;
                case "09":
                    this.RadioButtonInvokeEnabled(this.rdoServoOn, false);
                    this.ButtonInvokeEnabled(btnAction, false);
                    return;
                case "00":
                    this.RadioButtonInvokeEnabled(rdoServoOn, true);
                    return;
            }
        }

        /// <summary>
        /// Servo-on status: 00 enables the action button; 07 to 09 check servo off, whose handler
        /// disables the controls again and switches polling to ServoOff.
        /// </summary>
        protected virtual void ServoOnResultAction(string code)
        {
            switch (code)
            {
                case "01":
                    return;
                case "07":
                    this.RadioButtonInvokeChecked(rdoServoOff, true);
                    return;
                case "08":
                    this.RadioButtonInvokeChecked(rdoServoOff, true);
                    return;
                case "09":
                    this.RadioButtonInvokeChecked(rdoServoOff, true);
                    return;
                case "00":
                    this.ButtonInvokeEnabled(btnAction, true);
                    return;
            }
        }

        /// <summary>
        /// Continue status: on 00, element 4 is the remaining count, and progress is shown as 1024
        /// minus it, e.g. a remaining count of 24 shows 1000. When the count is 0, ReadData is
        /// started on its own thread, once per run. On 07 to 09 the dialog is aborted and servo off
        /// is checked.
        /// </summary>
        protected virtual void ContinueResultAction(string[] strs)
        {
            switch (strs[2])
            {
                case "01":
                    return;
                case "00":
                    if (frmRun != null && !frmRun.IsDisposed && frmRun.Visible && !isStartReadData && frmRun.IsHandleCreated)
                    {
                        InvokeSetProgress(1024 - (int)ConvertUtil.ToNumber(strs[4], 0, false));
                    }

                    if (!this.isStartReadData && (int)ConvertUtil.ToNumber(strs[4], 0, false) == 0)
                    {
                        isStartReadData = true;
                        System.Threading.Thread th = new System.Threading.Thread(this.ReadData);
                        CommonUtil.SetCulture(th);
                        th.Start();
                    }
                    return;
                case "07":
                case "08":
                case "09":
                    if (frmRun != null && !frmRun.IsDisposed && frmRun.Visible && frmRun.IsHandleCreated)
                    {
                        frmRun.Close(DialogResult.Abort);
                    }
                    this.RadioButtonInvokeChecked(rdoServoOff, true);
                    return;
            }
        }

        /// <summary>
        /// Sends one tuning request of the system-identification type for the given mode and
        /// returns the parsed reply; element 2 is the status code. Returns null for None and throws
        /// when the send fails, so every caller either catches or ends its thread.
        /// </summary>
        private string[] RequestSystemAnalysis(SendType typ)
        {
            if (typ == SendType.None) return null;

            CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.TestOperationTuningType timOpg = CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.TestOperationTuningType.SystemIdentification;
            CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.RequestCode tunOpeReq;

            switch (typ)
            {
                case SendType.End:
                    tunOpeReq = CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.RequestCode.Code_00;
                    break;
                case SendType.Ready:
                    tunOpeReq = CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.RequestCode.Code_01;
                    break;
                case SendType.ServoOff:
                    tunOpeReq = CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.RequestCode.Code_02;
                    break;
                case SendType.ServoOn:
                    tunOpeReq = CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.RequestCode.Code_03;
                    break;
                case SendType.Action:
                    tunOpeReq = CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.RequestCode.Code_04;
                    break;
                case SendType.Continue:
                    tunOpeReq = CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.RequestCode.Code_06;
                    break;
                case SendType.None:
                    return null;
                default:
                    tunOpeReq = CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.RequestCode.Code_00;
                    break;
            }

            // 通信プロセス設定
            CalvaVik.SetupSystem.SS00050.RequestProcess req = new CalvaVik.SetupSystem.SS00050.RequestProcess(Byte.Parse(base.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber), CalvaVik.SetupSystem.SS00050.PriorityLevel.Usually);

            req.SendService.Add(CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.CreateSendServiceString(timOpg, tunOpeReq));

            if (this.SendMessage(req))
            {
                // Continue replies are parsed with the tuning type, which gives the extra fields
                // ContinueResultAction reads, such as element 4.
                if (typ == SendType.Continue)
                {
                    return CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.ParseRecieveData(req.RecvService[(byte)0], CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.TestOperationTuningType.SystemIdentification);
                }

                return CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService.ParseRecieveData(req.RecvService[(byte)0]);
            }

            throw new Exception();
        }

        /// <summary>
        /// True only when the communication result is Success; any other result is treated as a
        /// failure.
        /// </summary>
        private bool SendMessage(CalvaVik.SetupSystem.SS00050.RequestProcess req)
        {
            base.Send(req);

            if (req.Result == CalvaVik.SetupSystem.SS00050.CommunicationResult.Success)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the whole sample buffer in 64 pages of 32 points, 128 address units per page,
        /// while raising progress by 16 per page to 1024. It then reads the trigger position and
        /// before-trigger count and rotates the data so it starts at the trigger offset. Finally it
        /// splits each 16-character point into two values and either starts the next run or closes
        /// the progress dialog with OK.
        /// </summary>
        private void ReadData()
        {
            this.frmRun.MODE = FrmNmlRunMsg.MODE_TYPE.Read;

            int maxpage = 64;

            int iReadAddress = this.iAddressBufferStart;
            ClsMeasureData measuredata = new ClsMeasureData();
            StringBuilder strFullData = new StringBuilder();
            
            iReadAddress = this.iAddressBufferStart;
            int cntp = 0;
            for (int i = 0; i < maxpage; i++)
            {
                // The user or another thread may have closed the dialog; reading stops without
                // storing anything.
                if (this.frmRun == null || this.frmRun.IsDisposed || !this.frmRun.Visible || !this.frmRun.IsHandleCreated)
                    return;

                CalvaVik.SetupSystem.SS00050.RequestProcess proc = new CalvaVik.SetupSystem.SS00050.RequestProcess(Byte.Parse(base.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
                proc.SendService.Add(AddressParameterReadService.CreateSendServiceString(
                    iReadAddress.ToString("X"), iDataLen, iReadPointCount));
                base.Send(proc);
                if (proc.Result != CommunicationResult.Success)
                {
                    // A failed page read ends the run silently; the progress dialog stays open.
                    return;
                }
                strFullData.Append(AddressParameterReadService.GetValueString(proc.RecvService[0]));

                iReadAddress += (iDataLen * iReadPointCount);
                // 32 points per page divided by 2 values per point adds 16 per page, so 64 pages
                // reach 1024, the same scale used for the progress shown during measuring.
                cntp += iReadPointCount / iPointDataCount;
                this.InvokeSetProgress(cntp);
            }

            // トリガ位置とトリガ前データ取得
            CalvaVik.SetupSystem.SS00050.RequestProcess procTrigger = new CalvaVik.SetupSystem.SS00050.RequestProcess(Byte.Parse(base.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
            procTrigger.SendService.Add(AddressParameterReadService.CreateSendServiceString(
                this.rowAddressTriggerPoint.Address.ToString("X"), Byte.Parse(this.rowAddressTriggerPoint.DataLen)));
            base.Send(procTrigger);
            if (procTrigger.Result != CommunicationResult.Success)
            {
                return;
            }
            // The raw value is converted using the row's type and decimal places, then truncated
            // to an int index.
            int iTrigger = (int)this.ConvertRecieveData(this.rowAddressTriggerPoint, AddressParameterReadService.GetValueString(procTrigger.RecvService[(byte)0]));

            // トリガ前データ取得
            procTrigger = new CalvaVik.SetupSystem.SS00050.RequestProcess(Byte.Parse(base.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
            procTrigger.SendService.Add(AddressParameterReadService.CreateSendServiceString(
                this.rowAddressBeforeTrigger.Address.ToString("X"), Byte.Parse(this.rowAddressBeforeTrigger.DataLen)));
            base.Send(procTrigger);
            if (procTrigger.Result != CommunicationResult.Success)
            {
                return;
            }
            int iBeforeTrig = (int)this.ConvertRecieveData(this.rowAddressBeforeTrigger, AddressParameterReadService.GetValueString(procTrigger.RecvService[(byte)0]));

            // トリガ前データ数からトリガまでのオフセット計算
            int iOffset = iTrigger - iBeforeTrig;
            // The buffer holds 1024 points and wraps around, so a negative difference wraps:
            // trigger 100 with 300 points before it gives -200, which becomes 824.
            if (iOffset < 0)
            {
                iOffset = 1024 + iOffset;
            }

            string strData = null;
            // The string is rotated by iOffset points of 16 characters each. An offset of 824
            // moves the first 13184 characters to the end.
            if (iOffset > 0)
            {
                // ポインタを前に回す
                strData = strFullData.ToString().Substring(iOffset * iDataLen * 2 * iPointDataCount) + strFullData.ToString().Substring(0, iOffset * iDataLen * 2 * iPointDataCount);
            }
            else
            {
                strData = strFullData.ToString();
            }

            int j = 0;

            // データ格納
            for (int i = 0; i < strData.Length; i += iDataLen * 2 * iPointDataCount)
            {
                if (this.frmRun == null || this.frmRun.IsDisposed || !this.frmRun.Visible || !this.frmRun.IsHandleCreated)
                    return;

                measuredata.MeasureData1[j] = strData.Substring(i, iDataLen * 2);
                measuredata.MeasureData2[j] = strData.Substring(i + (iDataLen * 2), iDataLen * 2);
                j++;
            }
            // The stored trigger index is the before-trigger count, because the rotation above
            // places the trigger after that many points.
            measuredata.Trigger = iBeforeTrig;
            this.measureinfo.MeasureData.Add(measuredata);
            this.iMeasureCount++;
            
            if (this.frmRun == null || this.frmRun.IsDisposed || !this.frmRun.Visible || !this.frmRun.IsHandleCreated)
                return;

            // With several runs allowed and more to go, the next measure number is written and the
            // dialog goes back to Measure mode; otherwise OK ends RunMessageShow.
            if (1 < this.iMeasureMaxTimes && this.iMeasureCount <= this.iMeasureMaxTimes)
            {
                // 現計測数書込み
                this.WriteMeasureCount(this.iMeasureCount);
                this.frmRun.MODE = FrmNmlRunMsg.MODE_TYPE.Measure;
                this.frmRun.TIMES = this.iMeasureCount;
                this.StartSystemAnalysis(SendType.Continue);
            }
            else
            {
                this.frmRun.Close(DialogResult.OK);
            }
        }

        /// <summary>
        /// Does nothing once the dialog is gone. From a worker thread it re-calls itself on the UI
        /// thread through the dialog, and ignores the dialog being disposed between the check and
        /// the call.
        /// </summary>
        private void InvokeSetProgress(int cnt)
        {
            if (this.frmRun == null || this.frmRun.IsDisposed || !this.frmRun.Visible || !this.frmRun.IsHandleCreated)
                return;

            if (this.InvokeRequired)
            {
                try
                {
                    this.frmRun.Invoke(new SetProgressHandler(this.InvokeSetProgress), new object[] { cnt });
                }
                catch (ObjectDisposedException)
                {
                }
            }
            else
            {
                this.frmRun.NowBufferPoint = cnt;
            }
        }

        /// <summary>
        /// Converts a read value with the same type rules as SetTorqueOrderInfo, except that a null
        /// PointUnderLen gives 0 decimal places instead of being parsed.
        /// </summary>
        private decimal ConvertRecieveData(DSAmpInfo.TBL_500_SetupApplicationAddressRow row, string value)
        {
            bool isIntType = true;
            switch (row.DataTypeCode)
            {
                case "02":
                    isIntType = false;
                    break;
                case "04":
                    isIntType = false;
                    break;
            }
            byte pointunderlen = 0;
            if (row.DataTypeCode.Equals("80"))
            {
                pointunderlen = base.Axis.VariableDecimalPlace1;
            }
            else if (row.DataTypeCode.Equals("81"))
            {
                pointunderlen = base.Axis.VariableDecimalPlace2;
            }
            else if (!row.IsPointUnderLenNull())
            {
                pointunderlen = byte.Parse(row.PointUnderLen);
            }

            return ConvertUtil.ToNumber(value, pointunderlen, isIntType);
        }

        /// <summary>
        /// Looks up the display name for kanriid in the data-name table for this amplifier and the
        /// current database language. It returns an empty string when no row is found, or when
        /// loading fails, in which case the error is logged and MSG_E021 shown.
        /// </summary>
        private string GetParameterName(string kanriid)
        {
            // データ名称テーブルロード
            DS901DataName DSDataName = new DS901DataName();

            try
            {
                DSDataName.LoadTBL_901_DataName((byte)3, base.Axis.TBL010Amp[0].PatternCode, base.Axis.TBL010Amp[0].AmpMainID, kanriid, ApplicationSettingsManager.Instance.DbLanguageCode);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show("MSG_E021", this.Text);
                return string.Empty;
            }

            if (DSDataName.TBL_901_DataName.Count <= 0)
            {
                return string.Empty;
            }

            return DSDataName.TBL_901_DataName[0].NameString;
        }

        /// <summary>
        /// Writes one value to one address. A failed write closes the form with Cancel before
        /// returning false, so callers only stop their own work.
        /// </summary>
        private bool WriteParameter(string address, string value, byte len)
        {
            RequestProcess req;
            req = new RequestProcess(Byte.Parse(base.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));

            req.SendService.Add(AddressParameterWriteService.CreateSendServiceString(address, len, value));

            base.Send(req);

            if (req.Result != CommunicationResult.Success)
            {
                this.DisposeWindow(DialogResult.Cancel);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Formats the count as hex text using the row's data length, integer flag and decimal
        /// places, with the same 02/04 rule as elsewhere, then writes it to the measure-count
        /// address.
        /// </summary>
        private bool WriteMeasureCount(int value)
        {
            bool isIntType = true;
            switch (this.rowAddressMeasureCount.DataTypeCode)
            {
                case "02":
                    isIntType = false;
                    break;
                case "04":
                    isIntType = false;
                    break;
            }
            byte pointunderlen = 0;
            if (!this.rowAddressMeasureCount.IsPointUnderLenNull())
            {
                pointunderlen = byte.Parse(rowAddressMeasureCount.PointUnderLen);
            }
            return this.WriteParameter(
                rowAddressMeasureCount.Address.ToString("X"), ConvertUtil.ToHex((decimal)value, byte.Parse(rowAddressMeasureCount.DataLen), isIntType, pointunderlen),
                Byte.Parse(rowAddressMeasureCount.DataLen));
        }

        /// <summary>
        /// Called from the polling thread, it posts itself to the UI thread without waiting. The
        /// code is shown as the text of resource "SS00000_1" plus the code, e.g. code 07 uses
        /// "SS00000_107"; a missing resource clears the label.
        /// </summary>
        private void SetStatusLabel(string receivecode)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetStatusLabelHandler(this.SetStatusLabel), receivecode);
                return;
            }
            if (stateLabel.IsDisposed)
                return;

            string str = string.Empty;
            if (receivecode != null && receivecode.Length > 0)
            {
                str = ApplicationResourceManager.GetString("SS00000_1" + receivecode);

                if (str == null)
                {
                    str = string.Empty;
                }
            }

            stateLabel.Text = str;
        }

        /// <summary>
        /// These three helpers run on the control's thread, waiting for it through Invoke when
        /// called from a worker, and skip controls that are being or have been disposed.
        /// </summary>
        private void ButtonInvokeEnabled(Button btn, bool value)
        {
            if (btn.InvokeRequired)
            {
                btn.Invoke(new ButtonHandler(this.ButtonInvokeEnabled), btn, value);
                return;
            }
            if (btn.Disposing || btn.IsDisposed)
                return;
            btn.Enabled= value;
        }
        private void RadioButtonInvokeEnabled(RadioButton rdo, bool value)
        {
            if (rdo.InvokeRequired)
            {
                rdo.Invoke(new RadioButtonHandler(this.RadioButtonInvokeEnabled), rdo, value);
                return;
            }
            if (rdo.Disposing || rdo.IsDisposed)
                return;
            rdo.Enabled = value;
        }
        private void RadioButtonInvokeChecked(RadioButton rdo, bool value)
        {
            if (rdo.InvokeRequired)
            {
                rdo.Invoke(new RadioButtonHandler(this.RadioButtonInvokeChecked), rdo, value);
                return;
            }
            if (rdo.Disposing || rdo.IsDisposed)
                return;
            rdo.Checked = value;
        }

        /// <summary>
        /// Both end-alarm radio buttons share this handler. Only the button that becomes checked
        /// writes, so one change writes once.
        /// </summary>
        private void rdoEndAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                this.WriteEndAlarm();
            }
        }

        /// <summary>
        /// Writes the raw table value of whichever option is checked to the end-alarm address found
        /// by EndAlarmInit.
        /// </summary>
        private void WriteEndAlarm()
        {
            string value = null;
            if (rdoEndAlarm1.Checked)
            {
                value = (string)rdoEndAlarm1.Tag;
            }
            else
            {
                value = (string)rdoEndAlarm2.Tag;
            }

            WriteParameter(strAddressEndAlarm, value, bLenEndAlarm);
        }

        /// <summary>
        /// Every way of closing the form goes through DisposeWindow, here with None as the result.
        /// </summary>
        private void FrmSS06310_FormClosing(object sender, FormClosingEventArgs e)
        {
            DisposeWindow(DialogResult.None);
        }
    }
}
