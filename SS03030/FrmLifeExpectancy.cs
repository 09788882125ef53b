/*
 * Reads a set of parameters from the connected axis and shows each one as a row, refreshing the
 * rows while the form is open. PrepareLoad loads the row table for the amplifier's pattern and
 * model and reads the first values synchronously. OnLoad then builds one LifeExpectancyItem per
 * row, sizes the form to the visible rows and starts a worker thread. The worker rereads the axis
 * into the rows, waits MONITOR_SPAN after each pass, and marshals RefreshLifeExpectancyItem onto
 * the UI thread; the row table is the lock shared by both threads. Closing the form or losing the
 * connection stops the worker.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Dialog;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS03030.Parts;
using CalvaVik.SetupSystem.SS00004;

namespace CalvaVik.SetupSystem.SS03030
{
    public partial class FrmLifeExpectancy : FrmSS00101
    {
        /// <summary>
        /// Resource key for the caption; if the lookup returns null, initForm keeps the text
        /// applied by the designer resources.
        /// </summary>
        private const string CaptionTextID = "EXT_SS03030_ID0001";

        // モニタ更新周期 [ms]
        private const int MONITOR_SPAN = 1000;

        /// <summary>
        /// Height of one row, taken in OnLoad from the designer-placed item and multiplied by the
        /// number of visible rows in SetFormHeight.
        /// </summary>
        private int itemHeight;

        /// <summary>
        /// Shared by the UI thread and the worker thread: filled in PrepareLoad, then rewritten in
        /// place on each pass, with its TBL_LifeExpectancyViewItem table used as the lock object on
        /// both sides.
        /// </summary>
        private DSLifeExpectancy dsLifeExpectancy = new DSLifeExpectancy();
        /// <summary>
        /// Holds at most one help window; ShowParamHelp builds a new one only when this is null or
        /// has been disposed.
        /// </summary>
        private ParamHelpForm ParamHelpFormInstance;

        // モニタスレッド
        private Thread thMonitor;
        // モニタ停止要求
        ManualResetEvent pollingStopRequest;
        // モニタ更新要求
        AutoResetEvent eveWait;

        #region 画面起動

        public FrmLifeExpectancy()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the looked-up caption replaces the text the
            // resources applied there.
            initForm();
        }

        /// <summary>
        /// パターンコードとアンプの規格から表示テーブルを読み込み、
        /// 現在値を取得する。
        /// </summary>
        /// <returns>現在値の取得に成功した場合 true</returns>
        public override bool PrepareLoad()
        {
            // Only the first amplifier record of the axis decides which rows the table loads.
            string patternCode = this.Axis.TBL010Amp[0].PatternCode;
            string ampModelId = this.Axis.TBL010Amp[0].AmpMainID;
            string ampVersionId = this.Axis.TBL010Amp[0].AmpSubID;
            this.dsLifeExpectancy.Load(patternCode, ampModelId, ampVersionId
                , ApplicationSettingsManager.Instance.DbLanguageCode);

            // 現在値取得
            // 失敗時はロード終了とする。
            if(!updateMonitorParameter())
            {
                // A failed first read, either of a parent parameter or of a value, reports the
                // load as failed; rows read before the failure keep their new values.
                return false;
            }

            return true;
        }
        #endregion

        #region OnLoad

        /// <summary>
        /// loadイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Subscribed here and removed in OnFormClosing, so disconnects are handled only while
            // the form is open.
            this.Axis.ConnectStateChanged += new EventHandler(axisManager_ConnectStateChanged);

            // Width is fixed to the designed width and height capped at the screen's working area;
            // with MinimumSize set next, the ClientSize chosen in SetFormHeight is clamped between
            // the designed size and that cap.
            this.MaximumSize = new Size(
                this.Width,
                Screen.GetWorkingArea(this).Height);
            this.MinimumSize = this.Size;

            // Read before CreateLifeExpectancyItem adds rows, from the template item placed in the
            // designer.
            itemHeight = dLifeExpectancyItem.Height;

            // Rows must exist and already carry their Visible flags from PrepareLoad before
            // SetFormHeight counts them. The worker starts only afterwards because
            // RefreshLifeExpectancyItem updates existing controls and never adds any.
            CreateLifeExpectancyItem();
            SetFormHeight();

            monitorStart();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Removal with a new delegate works because delegates with the same target and method
            // compare equal.
            this.Axis.ConnectStateChanged -= new EventHandler(axisManager_ConnectStateChanged);
            // Blocks until the worker ends, or aborts it after MONITOR_SPAN milliseconds, before
            // the form goes on closing.
            monitorStop();
        }

        /// <summary>
        /// キャプションを設定する。
        /// </summary>
        private void initForm()
        {
            string Caption = ExternalResourceManager.Instance.GetString(CaptionTextID);
            if (Caption != null)
            {
                this.dCaption.Text = Caption;
            }
        }


        /// <summary>
        /// 取得したパラメータの件数に応じて画面をリサイズする。
        /// </summary>
        private void SetFormHeight()
        {
            int itemCount = 0;
            // Counts every visible control in the flow panel, including the designer-placed item;
            // the foreach cast expects the panel to hold only LifeExpectancyItem controls.
            foreach (LifeExpectancyItem item in this.dItemFlowLayoutPanel.Controls)
            {
                if (item.Visible)
                {
                    itemCount++;
                }
            }

            // サイズ補正
            Size bfSize = this.ClientSize;
            // Example: pnlBase 100, itemHeight 60, padding 3 top and 3 bottom, three visible rows
            // and dSettingPanal 80 give 100 + (60 + 6) * 3 + 80 = 378.
            this.ClientSize = new Size(bfSize.Width,
                                 pnlBase.Height +                                           // 基準ピクチャの高
                                 (itemHeight + dItemFlowLayoutPanel.Padding.Vertical)       // 表示パラメータ1行の高さ＋Padding高さ
                                 * itemCount +                                              // パラメータ件数分
                                 this.dSettingPanal.Height);							// 表示パネルの高さ
        }
        /// <summary>
        /// FlowLayoutPanelに生存時間用アイテムを生成する
        /// </summary>
        private void CreateLifeExpectancyItem()
        {
            // With left-to-right flow, the flow break set on each item puts every item on its own
            // line.
            this.dItemFlowLayoutPanel.FlowDirection = FlowDirection.LeftToRight;
            var records = dsLifeExpectancy.TBL_LifeExpectancyViewItem.AsEnumerable();
            foreach (var record in records)
            {
                LifeExpectancyItem addItem = new LifeExpectancyItem();
                addItem.ParameterSetting(record);
                this.dItemFlowLayoutPanel.SetFlowBreak(addItem, true);
                // The handler reads addItem.HelpItem at click time, so it sees the help item built
                // by the latest ParameterSetting for that row.
                addItem.InfoClicked += (s, a) => { this.ShowParamHelp(addItem.HelpItem); };
                this.dItemFlowLayoutPanel.Controls.Add(addItem);
            }
        }
        /// <summary>
        /// Runs on the UI thread through BeginInvoke and copies each row into the first control
        /// whose address equals its ParameterAddress; a row with no matching control is skipped.
        /// Holding the lock keeps the worker from rewriting rows halfway through the copy.
        /// </summary>
        private void RefreshLifeExpectancyItem()
        {
            lock (this.dsLifeExpectancy.TBL_LifeExpectancyViewItem)
            {
                var records = dsLifeExpectancy.TBL_LifeExpectancyViewItem.AsEnumerable();
                foreach (var record in records)
                {
                    foreach (LifeExpectancyItem add in this.dItemFlowLayoutPanel.Controls)
                    {
                        if (add.address == record.ParameterAddress)
                        {
                            add.ParameterSetting(record);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 表示中となる制御対象のパラメータ情報を表示する
        /// ヘルプフォームインスタンスへ表示パラメータデータを渡し、
        /// 表示状態を更新する
        /// </summary>
        /// <param name="helpInfo"></param>
        protected void ShowParamHelp(ApplicationAddressInfoManager.AppAddrHelpItem helpInfo)
        {
            // A new window gets the axis's pattern, amplifier and motor data, hides the standard
            // value and range, and is shown owned by this form. An existing window just receives
            // the new item, is restored if minimized and brought to the front.
            if (this.ParamHelpFormInstance == null || this.ParamHelpFormInstance.IsDisposed)
            {
                this.ParamHelpFormInstance = new ParamHelpForm();
                this.ParamHelpFormInstance.PatternCode = this.Axis.TBL010Amp[0].PatternCode;
                this.ParamHelpFormInstance.AmpID = this.Axis.AmpId;
                this.ParamHelpFormInstance.AmpModel = this.Axis.AmpModel;
                this.ParamHelpFormInstance.MotorModel = this.Axis.MotorModel;
                this.ParamHelpFormInstance.ParameterHelpInfo = helpInfo;
                this.ParamHelpFormInstance.ShowStandardValue = false;
                this.ParamHelpFormInstance.ShowRange = false;

                this.ParamHelpFormInstance.Show(this);
            }
            else
            {
                this.ParamHelpFormInstance.UpdataHelpForm(helpInfo);
                if (ParamHelpFormInstance.WindowState == FormWindowState.Minimized)
                {
                    ParamHelpFormInstance.WindowState = FormWindowState.Normal;
                }
                this.ParamHelpFormInstance.Activate();
            }
        }
        #endregion

        #region モニタ更新処理

        /// <summary>
        /// 変数を読みにいき、DataSetを更新する
        /// </summary>
        private bool updateMonitorParameter()
        {
            // Each row decides its visibility before its value is read, so hidden rows cost only
            // the parent read. Any failure ends the pass at that row and returns false, leaving
            // the rows after it unchanged; the worker then leaves its polling loop.
            lock (this.dsLifeExpectancy.TBL_LifeExpectancyViewItem)
            {
                var records = dsLifeExpectancy.TBL_LifeExpectancyViewItem.AsEnumerable();
                foreach (var record in records)
                {
                    // キャンセルが発生した時点でフラグを落として終了
                    if (pollingStopRequest != null && pollingStopRequest.WaitOne(0))
                    {
                        // Checked per row so a stop request can cut a pass short. During
                        // PrepareLoad the event has not been created yet, so the check is skipped.
                        return false;
                    }

                    // processNowモニタは表示対象判定を含む
                    bool? visible = this.isEnableParamMonitor(record);
                    if(!visible.HasValue)
                    { //パラメータの読み出しに失敗した場合
                        // A failed parent read hides the row before the pass ends.
                        record.Visible = false;
                        return false;
                    }
                    record.Visible = visible.Value;

                    // 非表示時は読みにいかない
                    if (record.Visible)
                    {
                        if (!this.updateMonitorParameterValue(record))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 親パラメータの設定値によって、表示状態を決定する
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool? isEnableParamMonitor(DSLifeExpectancy.TBL_LifeExpectancyViewItemRow row)
        {
            // AxisNo is parsed as hexadecimal, so "1A" gives receive address 26.
            byte receiceAddr = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);

            if (row.IsParentParameterAddressNull())
            {
                // A row without a parent parameter is always shown.
                return true;
            }
            int paramAddress = row.ParentParameterAddress;

            // パラメータ番号を指定して、スロットから設定値を取得する
            string parentValue = AxisUtils.ReadParameter(receiceAddr, paramAddress, (byte)1);
            if (parentValue == null)
            {
                return null;
            }

            // 親パラメータの値が無効値(2桁ずつ並んだ指定)のいずれかと一致するかを判定する
            string disableValues = row.ParentDisableParameterValue;
            // ParentDisableParameterValue holds two-character codes back to back. For "0003",
            // indices 0 and 1 compare the parent value with "00" and "03", ignoring case; integer
            // division means an odd trailing character is never compared.
            bool existSpecialValues = Enumerable.Range(
                    0,
                    (disableValues.Length / 2) // 2桁指定=1パラメータとして割る。
                )
                .Any(i => parentValue.Equals(disableValues.Substring(i * 2, 2), System.StringComparison.OrdinalIgnoreCase)
            );

            if (existSpecialValues)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 制御対象のモニタ表示値を変更する
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool updateMonitorParameterValue(DSLifeExpectancy.TBL_LifeExpectancyViewItemRow row)
        {
            byte receiceAddr = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
            int paramAddress = row.ParameterAddress;
            string dataType = row.DataTypeCode;
            byte dataLen = row.DataLen;
            bool isSigned = CommonUtil.IsDataTypeSigned(row.DataTypeCode);
            // Zero decimal places are used when PointUnderLen is null.
            byte pointUnder = 0;
            if (!row.IsPointUnderLenNull())
            {
                pointUnder = Convert.ToByte(row.PointUnderLen);
            }

            // ここでスロットから値を引っこ抜いてくる
            Decimal? aryMonitorValue = AxisUtils.ReadParameterValue(receiceAddr, paramAddress, dataLen, isSigned,
                                            pointUnder);

            // A value that was read is formatted by type, length and decimal places; an unreadable
            // value clears the text and fails the pass.
            if (aryMonitorValue.HasValue)
            {
                row.ValueText = AxisUtils.ParameterToDispString(aryMonitorValue.Value, dataType, dataLen, pointUnder);
            }
            else
            {
                row.ValueText = string.Empty;
                return false;
            }
            return true;
        }

        /// <summary>
        /// モニタリングスレッドを立ち上げる
        /// </summary>
        private void monitorStart()
        {
            // A second start is ignored while the thread field is set. Only monitorStop clears it,
            // so after the worker ends on its own the form does not restart polling.
            if (thMonitor != null)
            {
                return;
            }

            thMonitor = new Thread(new ThreadStart(pollingMonitor));
            CommonUtil.SetCulture(thMonitor);

            pollingStopRequest = new ManualResetEvent(false);
            // Created signalled so the worker's first wait returns at once and the first pass runs
            // without waiting for the timer.
            eveWait = new AutoResetEvent(true);

            thMonitor.Start();
        }

        /// <summary>
        /// モニタリングスレッドを停止する
        /// </summary>
        private void monitorStop()
        {
            if (thMonitor == null)
            {
                return;
            }

            // ワーカスレッドとの同期オブジェクトをセットし、停止要求する
            pollingStopRequest.Set();

            // 停止完了を1sec待機する
            if (!thMonitor.Join(MONITOR_SPAN))
            {
                // Reached when the worker is still inside a pass after MONITOR_SPAN milliseconds.
                thMonitor.Abort();
            }

            // Clearing the fields lets monitorStart run again; TimerTick allows eveWait to be
            // null.
            pollingStopRequest = null;
            eveWait = null;
            thMonitor = null;
        }

        /// <summary>
        /// モニタリングスレッドのポーリング処理
        /// </summary>
        private void pollingMonitor()
        {
            // The stop request sits at index 0, and WaitAny reports the lowest signalled index, so
            // a stop wins when both events are set.
            WaitHandle[] waitHan = new WaitHandle[] { pollingStopRequest
                                                            , eveWait};

            System.Threading.Timer oTimer = null;
            try
            {
                // Created without a due time, so it stays idle until the Change call at the end of
                // the first pass.
                oTimer = new System.Threading.Timer(new TimerCallback(this.TimerTick));

                MethodInvoker ivkRefreshView = null;

                while (true)
                {
                    int waitIndex = WaitHandle.WaitAny(waitHan);

                    // stopが出たら途中でも終了
                    if (waitIndex == 0)
                    {
                        break;
                    }

                    // The timer is halted during a pass and restarted after the refresh, so the
                    // MONITOR_SPAN wait counts from the end of each pass.
                    oTimer.Change(-1, -1);

                    // 表示値を更新する
                    if (!this.updateMonitorParameter())
                    {
                        break;
                    }

                    // 画面の表示更新
                    if (!this.IsHandleCreated)
                    {
                        break;
                    }
                    if (ivkRefreshView == null)
                    {
                        // Built once and reused on every pass.
                        ivkRefreshView = new MethodInvoker(() =>
                        {
                            this.RefreshLifeExpectancyItem();
                        });
                    }
                    // The pass waits until the UI thread has copied the rows into the controls, so
                    // the next pass cannot change the rows halfway through a refresh. A stop request
                    // ends the wait, because monitorStop joins this thread on the UI thread.
                    IAsyncResult arRefreshView = this.BeginInvoke(ivkRefreshView);
                    if (WaitHandle.WaitAny(new WaitHandle[] { waitHan[0], arRefreshView.AsyncWaitHandle }) == 0)
                    {
                        break;
                    }

                    oTimer.Change(MONITOR_SPAN, MONITOR_SPAN);
                }
            }
            finally
            {
                if (oTimer != null)
                {
                    // The timer is disposed on every way out of the loop.
                    oTimer.Dispose();
                }
            }
        }

        /// <summary>
        /// モニタリングスレッドのタイマー
        /// </summary>
        /// <param name="o"></param>
        private void TimerTick(object o)
        {
            // The callback can run on a pool thread after monitorStop has cleared eveWait, so null
            // is checked first on a single read of the field.
            AutoResetEvent wait = eveWait;
            if (wait != null)
            {
                wait.Set();
            }
        }
        #endregion

        #region イベント処理

        /// <summary>
        /// 画面を閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 接続状態が切り替わったら更新停止する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axisManager_ConnectStateChanged(object sender, EventArgs e)
        {
            // Only a disconnect acts here; reconnecting does not restart polling.
            if (!this.Axis.IsConnected)
            {
                monitorStop();
            }
        }

        /// <summary>
        /// 生存時間の説明書ページを開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure to open the manual page is logged and reported in a message that
                // carries the form's title, and it does not leave the click handler.
                WebManager.Instance.Exce_HelpPage(this, SS00510.Properties.Resources_OperatingManual.Manual_LifeExpectancy);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text);
            }
        }

        #endregion
    }
}
