/*
 * Shows one axis's input and output signals and its function settings on two tabs, polls their
 * values on a worker thread, and lets the user edit output conditions and function settings and
 * switch the axis into or out of forced output mode. OnLoad loads the address information, builds
 * the per-address read commands for the selected tab, reads initial values and starts the polling
 * thread. The thread takes a snapshot of readCommands when it starts, so each change of tab or
 * output mode stops polling, rebuilds the commands and starts a new thread. Read results become an
 * address-to-value map, which is passed to the UI thread and routed by updateDisplayData to the
 * control on the selected tab. isForcedOutputMode, selectedTab and faildCount are shared by the
 * event handlers, the polling loop and the close logic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS03050.Data;
using CalvaVik.SetupSystem.SS03050.MonitorIOSignal;
using CalvaVik.SetupSystem.SS03050.UIParts;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;

namespace CalvaVik.SetupSystem.SS03050
{
    /// <summary>
    /// 入出力監視画面
    /// </summary>
    public class FrmMonitorIO : FrmSS00101
    {
        /// <summary>
        ///  表示を継続させるエラー回数です
        /// </summary>
        private const int MaxFaildCount = 3;

        /// <summary>
        /// モニタ対象のデータリスト 入出力信号が対象
        /// </summary>
        private DataMonitorIO dataMonitorIO;

        /// <summary>
        /// 強制出力モードどうか
        /// </summary>
        private bool isForcedOutputMode = false;

        /// <summary>
        ///  選択されたタップページです
        /// </summary>
        TabPage selectedTab;

        /// <summary>
        /// エラー回数
        /// </summary>
        int faildCount = 0;

        /// <summary>
        /// 監視するスレッド
        /// </summary>
        Thread thMonitor;

        /// <summary>
        /// モニタポーリング周期[ms]
        /// </summary>
        private int pollingPeriod;

        /// <summary>
        /// モニタして読み出すアドレス毎のクエリ文字列
        /// </summary>
        private Dictionary<int, string> readCommands = new Dictionary<int, string>();

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public FrmMonitorIO()
        {
            // Creates and lays out the child controls only; nothing talks to the axis until OnLoad
            // runs.
            InitializeComponent();
        }
        #endregion

        #region メソッドをオーバーライドします(OnXXX)
        /// <summary>
        /// OnLoadイベント
        /// </summary>
        /// <param name="e">パラメータ</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, because the steps below use this.Axis and the designer
            // controls, and setControlEvent subscribes to Axis.ConnectStateChanged.
            base.OnLoad(e);

            // The steps must run in this order: initMonitorSetting builds commands from
            // dataMonitorIO and from the selectedTab set by createDisplayData, and initRead and
            // StartMonitor then use those commands.
            try
            {
                //データ作成
                dataMonitorIO = new DataMonitorIO();
                // Loads the address information for this axis; both display controls and every
                // read command are built from it.
                dataMonitorIO.LoadMonitorIOInfos(this.Axis);
                //表示データ作成
                createDisplayData();
                //イベント作成
                setControlEvent();
                // モニタ読み出しの設定
                initMonitorSetting();

                // 監視の初期値を読み出す
                initRead();

                // 監視開始
                StartMonitor();
            }
            catch (SetupApplicationException ex)
            {
                // A SetupApplicationException is shown to the user and the form closes without
                // rethrowing, so this kind of loading failure ends only this screen.
                MessageManager.Show(this, ex.Message, this.Text, MessageManager.MessageType.Error);
                // 初期処理途中
                Close();
            }
            catch (Exception)
            {
                // Any other exception closes the half-initialised form and is rethrown with a bare
                // throw, so the application-level handler receives the original exception and
                // stack trace.
                Close();

                // 以降で発生した例外は、初期処理中の物だから、アプリ全体で処理するべき
                throw;
            }
        }

        /// <summary>
        /// 画面を閉じるときの処理です
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            #region 強制出力モードだったら通常出力モードに戻す指定をする
            // Leaving forced output mode needs a command to the drive, so the attempt is made only
            // while the axis is connected; when it is disconnected the form closes at once.
            if (Axis.IsConnected)
            {
                // Returns Success at once when the form is not in forced output mode; otherwise it
                // asks the user and sends the switch to normal mode.
                var r = endForcedOutputMode();
                if (r == EndForcedOutputResult.Cancel)
                {
                    // The user declined to leave forced output mode, so the form stays open and
                    // polling goes on.
                    e.Cancel = true;
                    return;
                }
                else if (r != EndForcedOutputResult.Success)
                {
                    // With MaxFaildCount 3, the first three failed attempts raise faildCount to 1,
                    // 2 and 3 and keep the form open. The fourth failure finds faildCount at 3 and
                    // lets the close proceed. A successful switchOutputMode resets the count to 0.
                    if (faildCount < MaxFaildCount)
                    {
                        // 終了失敗だったら、限度まで画面表示を継続させます
                        faildCount++;
                        e.Cancel = true;
                        return;
                    }
                    // 失敗回数が限界を越えたら、画面を閉じます
                }
            }
            #endregion

            // 監視を終了する
            StopMonitor();

            // This removes the handler that setControlEvent added. A new delegate for the same
            // method on the same instance compares equal, so the subscription ends and the axis no
            // longer calls into the closed form.
            if (this.Axis != null)
            {
                this.Axis.ConnectStateChanged -= new EventHandler(axis_ConnectStateChanged);
            }

            // Reached only when the close was not cancelled above.
            base.OnFormClosing(e);
        }
        #endregion

        #region イベントハンドラの実装
        /// <summary>
        /// 画面を閉じます
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントパラメータ</param>
        private void dMenuItem_Close_Click(object sender, EventArgs e)
        {
            // 閉じる
            Close();
        }

        /// <summary>
        /// ＨＥＬＰメニュー操作マニュアル
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントパラメータ</param>
        private void dMenuItem_HelpManual_Click(object sender, EventArgs e)
        {
            // A failure to open the help page is logged and shown as the generic error message, so
            // it does not escape the menu handler.
            try
            {
                // Webページの表示を要求する
                WebManager.Instance.Exce_HelpPage(this, SS00510.Properties.Resources_OperatingManual.Manual_IOMonitor);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text);
            }
        }

        /// <summary>
        /// タブが変わるときのイベントです
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントパラメータ</param>
        private void tabMonitorIO_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // selectedTab is used here because SelectedTab still holds the old page during
            // Selecting. It is set to the new page before the start step and restored if that
            // step fails.
            if (!tabChange_SourceClose(selectedTab))
            {
                // 元のページ終了で問題があったら、選択をキャンセルする
                e.Cancel = true;
                return;
            }

            // The old page is kept so it can be restored if the destination page fails to start.
            TabPage previousTab = this.selectedTab;
            // During tabChange_DestStart, createReadCommand picks input/output or function
            // addresses by selectedTab, and updateDisplayData routes read results by it, so the
            // new page must already be stored here.
            this.selectedTab = e.TabPage;
            if (!tabChange_DestStart(e.TabPage))
            {
                // 選択先の開始で問題があったら、選択をキャンセルする
                this.selectedTab = previousTab;
                // Cancelling keeps the old page shown. tabChange_SourceClose has already stopped
                // polling (and, for the I/O page, left forced output mode and cancelled editing),
                // and polling is not restarted on this path.
                e.Cancel = true;
                return;
            }

            // 正常に切り替わったら、選択中のページを覚える
            this.selectedTab = e.TabPage;
        }

        /// <summary>
        /// 通信のコネクトの状態が変わったときのイベントです
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントパラメータ</param>
        private void axis_ConnectStateChanged(object sender, EventArgs e)
        {
            // Only a lost connection stops polling. A notification that the axis connected does
            // nothing here, so reconnecting does not restart polling.
            if (!this.Axis.IsConnected)
            {
                // 接続されていなかったら、モニタを終了する
                MonitorThreadAbort();
            }
        }

        /// <summary>
        /// 編集操作があったときのイベントです
        /// </summary>
        private void monitorIOSignal_EventOutputConditionEditOperate(object sender, MonitorOutputSignal.EditOperateEventArgs e)
        {
            // Operate values other than Dicide and Cancel pass through the switch with no action.
            switch (e.Operate)
            {
                case MonitorOutputSignal.Operation.Dicide:
                    // 値を書き込んで読み直す
                    try
                    {
                        // Throws IOException at the first parameter the drive rejects; parameters
                        // written before it keep their new values.
                        writeOutputCondition(e.OutputSignalCondition);
                    }
                    catch (System.IO.IOException ex)
                    {
                        // Only IOException is caught here; any other exception from the write
                        // leaves the event handler.
                        LogManager.WriteErrorLog(ex);
                        MessageManager.Show(this, "MSG_E000", this.Text);
                    }
                    // The value is read back after writing, so the display shows what the drive
                    // actually holds, even when a write has failed.
                    readOutputCondition();
                    break;
                // Cancel discards the user's edit by reading the stored conditions back into the
                // display.
                case MonitorOutputSignal.Operation.Cancel:
                    // 読み直す
                    readOutputCondition();
                    break;
            }
        }

        /// <summary>
        /// 強制出力モードボタンが押されたときのイベントです
        /// </summary>
        private void monitorIOSignal_EventOutputModeClick(object sender, EventArgs e)
        {
            // The button toggles the mode: in normal mode it requests forced output, and in forced
            // mode it requests normal output.
            bool toForceOutputMode = !this.isForcedOutputMode;

            // 確認メッセージを表示する
            string message = toForceOutputMode ? Properties.Resources.Msg_ConfirmToForceOutputMode : Properties.Resources.Msg_ConfirmToNormalOutputMode;
            DialogResult rslt = MessageBox.Show(this
                , message
                , this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            // Declining leaves the mode unchanged and polling running, since StopMonitor has not
            // been called yet.
            if (rslt != DialogResult.OK)
            {
                return;
            }

            // 読み出しを終了する
            StopMonitor();
            // Polling is stopped before the switch because the thread's command snapshot depends
            // on the mode. The finally block restarts it on every path, including the early return
            // and the caught exception.
            try
            {
                // 強制出力モードに移行する
                if (!switchOutputMode(toForceOutputMode))
                {
                    // On a status mismatch, switchOutputMode has already shown the drive's reply;
                    // on a communication failure it returns false with no message. In both cases
                    // the display and isForcedOutputMode stay as they were.
                    return;
                }
                // 画面の出力モードに関わる表示を変更する
                changeOutputModeDisplayData(toForceOutputMode);

                // 強制出力モードを覚える
                this.isForcedOutputMode = toForceOutputMode;

                // Slaveで使用されているサイクル入出力信号を明示のためSL-C_O00-06を表示するように変更
                if (toForceOutputMode)
                {
                    // Runs only on entering forced mode. It reads the forced output addresses once
                    // and passes their values to monitorIOSignal.updateForceOutputSelect.
                    readForceOutputSelect();
                }

                // 読み出しコマンドを作り直す
                createReadCommand();
            }
            catch (Exception ex)
            {
                // Any exception, including one from switchOutputMode or createReadCommand, is
                // logged and shown as the generic error; the finally block still restarts polling.
                LogManager.WriteErrorLog(ex);
                MessageManager.Show( "MSG_E000", this.Text);
                return;
            }
            finally
            {
                // 監視を再開する
                StartMonitor();
            }
        }

        /// <summary>
        ///  チェックが変更されたときのイベントです
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントパラメータ</param>
        private void monitorIOSignal_EventChangeForceSelect(object sender, ForcedOutputStatus.ForceOutputSelectEventArgs e)
        {
            // writeForceOutputSelect sends 01 for on and 00 for off; its bool result is not used
            // here.
            bool isOn = e.IsOn;
            AppAddrInfo info = e.InfoForcedOutput;

            // 値を書き込みます
            writeForceOutputSelect(isOn, info);
        }

        /// <summary>
        /// 編集操作があったときのイベントです
        /// </summary>
        private void monitorFunctionSettings_EditOperate(object sender, MonitorFunctionSettings.EditOperateEventArgs e)
        {
            // Same write-then-read-back pattern as the output condition editor, applied to the
            // function settings tab; Cancel reloads without writing.
            switch (e.Operate)
            {
                case MonitorFunctionSettings.Operation.Dicide:
                    // 値を書き込んで読み直す
                    try
                    {
                        // Throws IOException at the first rejected parameter; earlier writes in
                        // the list stay applied.
                        writeFunctionCondition(e.FunctionInputSignal);
                    }
                    catch (System.IO.IOException ex)
                    {
                        LogManager.WriteErrorLog(ex);
                        MessageManager.Show(this, "MSG_E000", this.Text);
                    }
                    // The read-back also runs after a failed write, so the editors are refilled
                    // from the values the drive now holds.
                    readFunctionCondition();
                    break;
                case MonitorFunctionSettings.Operation.Cancel:
                    // 読み直す
                    readFunctionCondition();
                    break;
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 表示データを作成します
        /// </summary>
        private void createDisplayData()
        {
            // The forced output banner starts hidden because the form always opens in normal
            // output mode.
            this.pnlModeMessage.Visible = false;

            // 表示部品の初期化
            this.monitorIOSignal.CreateDisplayData(this.dataMonitorIO);

            // Both controls are built from the same dataMonitorIO, so the two tabs share one set
            // of address information.
            this.monitorFunctionSettings.CreateDisplayData(this.dataMonitorIO);

            // 最初の選択タップページはInOutSignal
            this.selectedTab = this.tabMonitorInOutSignal;
        }

        /// <summary>
        /// 出力モードの変更に伴う表示データを変更するメソッド
        /// </summary>
        private void changeOutputModeDisplayData(bool toForcedOutputMode)
        {
            // The banner follows the mode passed in, not isForcedOutputMode; callers update that
            // flag separately.
            this.pnlModeMessage.Visible = toForcedOutputMode;

            // Lets monitorIOSignal change its output display for the requested mode.
            this.monitorIOSignal.ChangeOutputDisplayData(toForcedOutputMode);
        }

        /// <summary>
        ///イベントを追加します
        /// </summary>
        private void setControlEvent()
        {
            // Handlers are attached once, from OnLoad; calling setControlEvent a second time would
            // attach each handler twice, and each would then run twice per event.
            dMenuItem_Close.Click += new EventHandler(dMenuItem_Close_Click);
            dMenuItem_HelpManual.Click += new EventHandler(dMenuItem_HelpManual_Click);
            tabMonitorIO.Selecting += new TabControlCancelEventHandler(tabMonitorIO_Selecting);
            this.monitorIOSignal.EventOutputConditionEditOperate += new EventHandler<MonitorOutputSignal.EditOperateEventArgs>(monitorIOSignal_EventOutputConditionEditOperate);
            this.monitorIOSignal.EventOutputModeClick += new EventHandler<EventArgs>(monitorIOSignal_EventOutputModeClick);
            this.monitorIOSignal.EventChangeForceSelect += new EventHandler<ForcedOutputStatus.ForceOutputSelectEventArgs>(monitorIOSignal_EventChangeForceSelect);
            this.monitorFunctionSettings.EditOperate += new EventHandler<MonitorFunctionSettings.EditOperateEventArgs>(monitorFunctionSettings_EditOperate);

            // This subscription on the axis object lasts beyond the form unless it is removed,
            // which OnFormClosing does.
            this.Axis.ConnectStateChanged += new EventHandler(axis_ConnectStateChanged);
        }

        /// <summary>
        /// 読みだしたデータを表示に反映します
        /// </summary>
        /// <param name="rcvDatas">受信したデータ 入出力信号のみの格納</param>
        private void updateDisplayData(Dictionary<int, string> rcvDatas)
        {
            // There are only two tabs, so any page other than the I/O tab is treated as the
            // function settings tab.
            if (this.selectedTab == this.tabMonitorInOutSignal)
            {
                this.monitorIOSignal.UpdateDisplayData(rcvDatas);
            }
            else
            {
                // Polling results and readFunctionCondition results reach this branch while the
                // function tab is selected.
                this.monitorFunctionSettings.UpdateDisplayData(rcvDatas);
            }
        }

        /// <summary>
        /// スレーブで使用されているビットを判別して画面に反映する
        /// </summary>
        /// <param name="rcvDatas">受信したデータ</param>
        private void updateForceOutputSelect(Dictionary<int, string> rcvDatas)
        {
            // Unlike updateDisplayData, this always goes to monitorIOSignal, whichever tab is
            // selected.
            this.monitorIOSignal.updateForceOutputSelect(rcvDatas);
        }

        /// <summary>
        /// モニタ読み出し設定
        /// </summary>
        private void initMonitorSetting()
        {
            //  読み出しコマンドを作る
            createReadCommand();

            // ポーリング周期[ms]を読み出す
            var appGenerSettings = ApplicationSettingsManager.Instance;
            // pollingPeriod is the Thread.Sleep time in milliseconds between polling cycles; with
            // 200, each cycle takes the read time plus 200 ms.
            pollingPeriod = appGenerSettings.GeneralInputOutputComInterval;
        }

        /// <summary>
        /// 初期読み出し
        /// </summary>
        private void initRead()
        {
            // 監視初回分
            byte axisNo = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);

            // readCommands.Keysは、順序の保証が無いため、順序あるKeyにしています
            int[] addrs = this.readCommands.Keys.ToArray();
            // Keys and Values of an unmodified Dictionary enumerate in matching order, so addrs[i]
            // belongs to commands[i] and to the i-th reply.
            string[] commands = this.readCommands.Values.ToArray();

            // 監視データ読み出し
            if (!readMonitorIO(axisNo, addrs, commands))
            {
                // If the first read of the polled addresses fails, the form closes.
                Close();
                return;
            }

            // 割付データ読み出し
            if (!readOutputCondition())
            {
                // Reads the output condition addresses separately so the condition editors start
                // out filled; a failure here also closes the form.
                Close();
                return;
            }
        }

        /// <summary>
        /// 監視を開始します
        /// </summary>
        private void StartMonitor()
        {
            // A new Thread is created on every start. Callers stop the previous thread first,
            // because this assignment replaces thMonitor and the old thread could no longer be
            // reached through it.
            thMonitor = new Thread(Monitor);
            CommonUtil.SetCulture(thMonitor);

            thMonitor.Start();
        }

        /// <summary>
        /// 監視を停止します
        /// </summary>
        private void StopMonitor()
        {
            // Stopping and aborting are the same operation here; the disconnect handler calls
            // MonitorThreadAbort directly.
            MonitorThreadAbort();
        }

        private void MonitorThreadAbort()
        {
            // Returning on null makes repeated stops harmless, for example a tab change after a
            // read error has already ended polling.
            if (thMonitor == null)
            {
                return;
            }

            // スレッドのアボートを行います
            thMonitor.Abort();
            // Clearing the field marks polling as stopped for the null check above.
            thMonitor = null;

        }

        /// <summary>
        ///  読み出しコマンドを作成します
        /// </summary>
        private void createReadCommand()
        {
            //入力信号フォルダの全アドレスを読み出します
            //出力信号フォルダの「割付確認」のみ読み出しを行います
            //機能設定フォルダの全アドレスを読み出します

            // 画面上の部品に紐づいている全ての情報の中から、アドレスの重複を無くしたどちらなる情報を作る
            List<AppAddrInfo> allInfoList = new List<AppAddrInfo>();
            {
                DataMonitorIO info = this.dataMonitorIO;

                AppAddrInfo temp;

                // The read set follows the selected tab. The I/O tab polls input status and output
                // addresses; the function tab polls function setting and status addresses.
                if (this.selectedTab == this.tabMonitorInOutSignal)
                {
                    // Input
                    foreach (AppAddrInfo item in info.InputSignalStatusInfos)
                    {
                        if (item != null)
                        {
                            allInfoList.Add(item);
                        }
                    }

                    // Output-->条件変更、強制出力ON切替時の読み出しもこれを読む

                    // 通常モードの「条件変更」枠に入っている情報
                    if (!this.isForcedOutputMode)
                    {
                        // Condition addresses are polled only in normal mode; in forced mode they
                        // are left out of the polled set.
                        foreach (DataMonitorIO.OutputSignalItemInfos item in info.OutputSignalInfos)
                        {
                            if (item.AddrInfoCondition != null)
                            {
                                allInfoList.Add(item.AddrInfoCondition);
                            }
                        }
                    }

                    // Output-->状態
                    foreach (DataMonitorIO.OutputSignalItemInfos item in info.OutputSignalInfos)
                    {
                        // In forced mode the output status comes from the forced status address,
                        // otherwise from the normal status address, so the command set must be
                        // rebuilt whenever the mode changes.
                        temp = this.isForcedOutputMode ? item.AddrInfoForcedStatus : item.AddrInfoStatus;

                        if (temp != null)
                        {
                            allInfoList.Add(temp);
                        }
                    }
                }
                else
                {
                    // Function
                    foreach (DataMonitorIO.FunctionItemInfos item in info.FunctionInfos)
                    {
                        // Null items and null address entries are skipped, so a function item may
                        // contribute only its setting address or only its status address.
                        if (item != null)
                        {
                            if (item.FunctionSettingInfos != null)
                            {
                                allInfoList.Add(item.FunctionSettingInfos);
                            }
                            if (item.FunctionStatusInfos != null)
                            {
                                allInfoList.Add(item.FunctionStatusInfos);
                            }
                        }
                    }
                }
            }

            // アドレス重複を削除した情報を作る
            this.readCommands.Clear();
            {
                // Projecting to an anonymous type makes Distinct compare Address and DataLen by
                // value, so infos that share both give one command. An address listed with two
                // different lengths would reach Add twice and throw ArgumentException, so each
                // address must carry a single length.
                var rslt = from row in allInfoList
                           select new
                           {
                               Address = row.Address,
                               DataLen = row.DataLen
                           };

                var distincted = rslt.Distinct();

                foreach (var row in distincted)
                {
                    // X6 gives six uppercase hex digits with leading zeros; address 4096 becomes
                    // "001000".
                    string hexAddress = row.Address.ToString("X6");
                    string sendCommand = AddressParameterReadService.CreateSendServiceString(hexAddress, row.DataLen, 1);

                    // Keyed by address so each reply can be mapped back to the address it was read
                    // from.
                    this.readCommands.Add(row.Address, sendCommand);
                }
            }
        }

        /// <summary>
        ///  監視を行うスレッドで動作します
        /// </summary>
        private void Monitor()
        {
            // スレッドの引数が「WindowsFormApplication1.frmMain」がスレッドに乗せて呼び出す事が出来ない為、
            // スレッドで使用している変数をスレッドの外で準備しています

            // 監視初回分
            byte axisNo = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);

            // readCommands.Keysは、順序の保証が無いため、順序あるKeyにしています
            int[] addrs = this.readCommands.Keys.ToArray();
            // The address and command arrays are captured once when the thread starts; later
            // changes to readCommands reach polling only after a restart.
            string[] commands = this.readCommands.Values.ToArray();

            // Without a window handle the loop never starts, since Invoke and BeginInvoke need one
            // to reach the UI thread.
            if (!this.IsHandleCreated)
            {
                return;
            }

            // データをスレッド引数に持たせるのをやめて、スレッド開始してからの読み出ししか読み出さない
            while (true)
            {
                // 監視データ読み出し
                if (!readMonitorIO(axisNo, addrs, commands))
                {
                    // 読み出しエラー

                    // 裏で監視が回っているモニタ読み出しは止める
                    if (InvokeRequired)
                    {
                        // Invoke runs the disabling and the stop on the UI thread, which owns the
                        // controls, and waits for it before this thread returns.
                        Invoke(new MethodInvoker(() =>
                        {
                            // 読出しエラー
                            disabledItemsForReadError();
                            StopMonitor();
                        }));
                    }
                    else
                    {
                        // 読み出しエラー
                        disabledItemsForReadError();
                        StopMonitor();
                    }
                    // After a read error polling ends for good. The tab control stays disabled, so
                    // no tab change can restart it.
                    return;
                }

                // 読みだし結果から強制ＯＮが解除されたか確認します
                // 強制出力ONになっていたら、ONかどうか書いて読み出す
                if (isForcedOutputMode)
                {
                    // A failed status request and a status other than forced both count as forced
                    // output having ended.
                    if (!confirmForceOutputMode())
                    {
                        // 強制出力がONでなくなっているので画面上を戻す
                        // 出力信号表示の内容書き換え&Func-Stsは除降する
                        if (InvokeRequired)
                        {
                            // canNotContinueForceOutputMode shows a dialog and starts a new
                            // polling thread, so it runs on the UI thread and this thread then
                            // returns.
                            Invoke(new MethodInvoker(() =>
                            {
                                canNotContinueForceOutputMode();
                            }));
                        }
                        else
                        {
                            canNotContinueForceOutputMode();
                        }

                        return;
                    }
                }

                // The wait comes after the reads, so the first read follows right after the thread
                // starts.
                Thread.Sleep(pollingPeriod);
            }
        }

        /// <summary>
        /// モニタ入出力信号の読み出しを行います
        /// </summary>
        /// <returns></returns>
        private bool readMonitorIO(byte axisNo, int[] addrs, string[] commands)
        {
            // 0件だったら読み出す必要なし
            if (commands.Length == 0)
            {
                // An empty command list counts as success, so a tab with no addresses polls
                // without sending anything.
                return true;
            }

            // 通信要求クラスのパラメータを設定する
            RequestProcess request = new RequestProcess(axisNo, PriorityLevel.NonPriority);
            // 送信サービスを設定する
            request.SendService = commands;

            // 通信要求を通信時分割処理に依頼する
            base.Send(request);

            // 通信要求が成功したら、結果を描画する。
            if (request.Result != CommunicationResult.Success)
            {
                // A failed request returns false without touching the display; each caller decides
                // whether to close the form, disable it or ignore the failure.
                return false;
            }

            // Each call builds a new map, so a queued UI update never shares its dictionary with a
            // later cycle.
            var recvDatas = new Dictionary<int, string>();

            // Replies are matched by position: RecvService[i] answers commands[i] and is stored
            // under addrs[i].
            for (int i = 0, ie = commands.Length; i < ie; i++)
            {
                string receiveData = AddressParameterReadService.GetValueString(request.RecvService[i]);
                recvDatas.Add(addrs[i], receiveData);
            }

            // 表示の反映
            if (InvokeRequired)
            {
                // BeginInvoke queues the display update and lets polling continue without waiting
                // for the UI thread.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    updateDisplayData(recvDatas);
                }));
            }
            else
            {
                // Called directly when already on the UI thread, as during initRead from OnLoad.
                updateDisplayData(recvDatas);
            }

            return true;
        }

        /// <summary>
        /// 出力条件の書き込みを行います
        /// </summary>
        /// <returns></returns>
        private bool writeOutputCondition(List<UIParts.OutputSignalStatus> infos)
        {
            // Items are written in list order, and an IOException at the first failure ends the
            // loop. Editors that are neither number nor table edits are skipped; otherwise the
            // method returns true.
            foreach (var info in infos)
            {
                // 編集部品の値を取得する
                IParameterEditControl editControl = info.EditItemCondition;
                if (editControl is NumberParameterEdit)
                {
                    // 数値
                    NumberParameterEdit item = (NumberParameterEdit)editControl;
                    // Number editors write their numeric value through WriteParameterValue; table
                    // editors below write the selected value as a string through WriteParameter.
                    bool rslt = AxisUtils.WriteParameterValue(base.AxisNo, info.InfoCondition, item.Value);
                    if (!rslt)
                    {
                        // IOException is the type the edit handlers catch and turn into the
                        // generic error message.
                        throw new System.IO.IOException("Parameter write error.");
                    }
                }
                else if (editControl is TableParameterEdit)
                {
                    // 文字列
                    TableParameterEdit item = (TableParameterEdit)editControl;
                    bool rslt = AxisUtils.WriteParameter(base.AxisNo, info.InfoCondition, item.Value as string);
                    if (!rslt)
                    {
                        throw new System.IO.IOException("Parameter write error.");
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 出力条件の読み出しを行います
        /// </summary>
        /// <returns></returns>
        private bool readOutputCondition()
        {
            // 監視初回分
            byte axisNo = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);

            // 読み出しコマンドを作る
            Dictionary<int, string> readCommands = new Dictionary<int, string>();
            {
                // Builds a local command map of condition addresses only, separate from the
                // polling field of the same name.
                foreach (DataMonitorIO.OutputSignalItemInfos item in dataMonitorIO.OutputSignalInfos)
                {
                    // 条件アドレスの存在チェック
                    if (item.AddrInfoCondition != null)
                    {
                        int addr = item.AddrInfoCondition.Address;
                        string hexAddress = addr.ToString("X6");
                        string sendCommand = AddressParameterReadService.CreateSendServiceString(hexAddress, item.AddrInfoCondition.DataLen, 1);

                        // A condition address that appears more than once is read once; the first
                        // item's data length is used.
                        if (!readCommands.ContainsKey(addr))
                        {
                            readCommands.Add(addr, sendCommand);
                        }
                    }
                }
            }

            // readCommands.Keysは、順序の保証が無いため、順序あるKeyにしています
            int[] addrs = readCommands.Keys.ToArray();
            string[] commands = readCommands.Values.ToArray();

            // 0件だったら読み出す必要なし
            if (commands.Length == 0)
            {
                // With no condition addresses nothing is sent, and the result is success.
                return true;
            }

            // 通信要求クラスのパラメータを設定する
            RequestProcess request = new RequestProcess(axisNo, PriorityLevel.NonPriority);
            // 送信サービスを設定する
            request.SendService = (IList<string>)commands;

            // 通信要求を通信時分割処理に依頼する
            base.Send(request);

            // 通信要求が成功したら、結果を描画する。
            if (request.Result != CommunicationResult.Success)
            {
                // On failure the condition editors keep their current contents.
                return false;
            }

            var recvDatas = new Dictionary<int, string>();

            for (int i = 0, ie = commands.Length; i < ie; i++)
            {
                string receiveData = AddressParameterReadService.GetValueString(request.RecvService[i]);
                recvDatas.Add(addrs[i], receiveData);
            }

            // 表示の反映
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // Passed through updateDisplayData, so it reaches monitorIOSignal only while
                    // the I/O tab is selected.
                    updateDisplayData(recvDatas);
                }));
            }
            else
            {
                updateDisplayData(recvDatas);
            }

            return true;
        }

        /// <summary>
        /// 機能設定の書き込みを行います
        /// </summary>
        /// <returns></returns>
        private bool writeFunctionCondition(List<FunctionSettingItem> infos)
        {
            // Same rules as writeOutputCondition, applied to function setting items.
            foreach (var info in infos)
            {
                // 編集部品の値を取得する
                IParameterEditControl editControl = info.EditItemCondition;
                if (editControl is NumberParameterEdit)
                {
                    // 数値
                    NumberParameterEdit item = (NumberParameterEdit)editControl;
                    bool rslt = AxisUtils.WriteParameterValue(base.AxisNo, info.InfoCondition, item.Value);
                    if (!rslt)
                    {
                        throw new System.IO.IOException("Parameter write error.");
                    }
                }
                else if (editControl is TableParameterEdit)
                {
                    // 文字列
                    TableParameterEdit item = (TableParameterEdit)editControl;
                    bool rslt = AxisUtils.WriteParameter(base.AxisNo, info.InfoCondition, item.Value as string);
                    if (!rslt)
                    {
                        throw new System.IO.IOException("Parameter write error.");
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 機能設定条件の読み出しを行います
        /// </summary>
        /// <returns></returns>
        private bool readFunctionCondition()
        {
            // 監視初回分
            byte axisNo = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);

            // 読み出しコマンドを作る
            Dictionary<int, string> readCommands = new Dictionary<int, string>();
            {
                // Reads the function setting addresses, not the status addresses, into a local
                // command map.
                foreach (DataMonitorIO.FunctionItemInfos item in dataMonitorIO.FunctionInfos)
                {
                    // 条件アドレスの存在チェック
                    if (item.FunctionSettingInfos != null)
                    {
                        int addr = item.FunctionSettingInfos.Address;
                        string hexAddress = addr.ToString("X6");
                        string sendCommand = AddressParameterReadService.CreateSendServiceString(hexAddress, item.FunctionSettingInfos.DataLen, 1);

                        // The first occurrence of an address decides its data length.
                        if (!readCommands.ContainsKey(addr))
                        {
                            readCommands.Add(addr, sendCommand);
                        }
                    }
                }
            }

            // readCommands.Keysは、順序の保証が無いため、順序あるKeyにしています
            int[] addrs = readCommands.Keys.ToArray();
            string[] commands = readCommands.Values.ToArray();

            // 0件だったら読み出す必要なし
            if (commands.Length == 0)
            {
                return true;
            }

            // 通信要求クラスのパラメータを設定する
            RequestProcess request = new RequestProcess(axisNo, PriorityLevel.NonPriority);
            // 送信サービスを設定する
            request.SendService = (IList<string>)commands;

            // 通信要求を通信時分割処理に依頼する
            base.Send(request);

            // 通信要求が成功したら、結果を描画する。
            if (request.Result != CommunicationResult.Success)
            {
                // On failure the function editors are left unchanged.
                return false;
            }

            var recvDatas = new Dictionary<int, string>();

            for (int i = 0, ie = commands.Length; i < ie; i++)
            {
                string receiveData = AddressParameterReadService.GetValueString(request.RecvService[i]);
                recvDatas.Add(addrs[i], receiveData);
            }

            // 表示の反映
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // Reaches monitorFunctionSettings only while the function tab is selected.
                    updateDisplayData(recvDatas);
                }));
            }
            else
            {
                updateDisplayData(recvDatas);
            }

            return true;
        }

        /// <summary>
        /// 入出力モード切替を行います
        /// </summary>
        /// <param name="toForcedOutputMode">強制出力に切替える（false=通常モード）</param>
        /// <returns></returns>
        private bool switchOutputMode(bool toForcedOutputMode)
        {
            // A single command asks the drive for either forced output or normal output.
            var RequestCode = (toForcedOutputMode) ? ForceOutputSignalService.RequestCode.ToForceOutput : ForceOutputSignalService.RequestCode.ToNormal;
            string command = ForceOutputSignalService.MakeSendCommand(RequestCode);

            // 通信要求クラスのパラメータを設定する
            RequestProcess request = new RequestProcess(this.Axis.AxisNumber);
            // 送信サービスを設定する
            request.SendService.Add(command);
            // 通信要求を通信時分割処理に依頼する
            Send(request);

            // 通信要求が失敗したら、何もしない.
            if (request.Result != CommunicationResult.Success)
            {
                return false;
            }

            // The single command's reply is RecvService[0], parsed into the drive's reported
            // output mode.
            var statusCode = ForceOutputSignalService.ParseStatus(request.RecvService[0]);
            ForceOutputSignalService.StatusCode statusCodeSuccess = (toForcedOutputMode) ? ForceOutputSignalService.StatusCode.Forced : ForceOutputSignalService.StatusCode.Normal;
            // The switch counts as done only if the drive reports the requested mode: Forced after
            // a forced request, Normal after a normal one.
            if (statusCode != statusCodeSuccess)
            {
                // 失敗したらメッセージを出して終了
                string causeMessage = string.Empty;
                string message = (toForcedOutputMode) ? Properties.Resources.Msg_InfoSwitchForceOutputModeFaild : Properties.Resources.Msg_InfoSwitchNormalOutputModeFaild;
                string faildMessage = string.Empty;

                // Each known status has its own cause text; any other value falls to default and
                // is shown with its numeric code.
                switch (statusCode)
                {
                    case ForceOutputSignalService.StatusCode.Normal:
                        causeMessage = Properties.Resources.Msg_InfoSwitchOutputModeFaildCause00;
                        faildMessage = string.Format(message, causeMessage);
                        break;
                    case ForceOutputSignalService.StatusCode.Forced:
                        causeMessage = Properties.Resources.Msg_InfoSwitchOutputModeFaildCause10;
                        faildMessage = string.Format(message, causeMessage);
                        break;
                    case ForceOutputSignalService.StatusCode.Failed:
                        causeMessage = Properties.Resources.Msg_InfoSwitchOutputModeFaildCauseFF;
                        faildMessage = string.Format(message, causeMessage);
                        break;
                    default:
                        causeMessage = Properties.Resources.Msg_InfoSwitchOutputModeFaildCause;
                        // An unknown status is formatted as two uppercase hex digits into the
                        // cause text, which then goes into the main message; a status value of 32
                        // appears as "20".
                        faildMessage = string.Format(message, string.Format(causeMessage, ((int)statusCode).ToString("X2")));
                        break;
                }

                // The message box is shown from inside switchOutputMode, so callers show nothing
                // more on a mismatch.
                MessageBox.Show(
                          this
                        , faildMessage
                        , this.Text
                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }

            // A successful switch clears the failure count that OnFormClosing uses.
            faildCount = 0;

            return true;
        }

        /// <summary>
        ///  強制出力所期の書込み
        /// </summary>
        /// <param name="sts">書き込む状態（True or Flase)</param>
        /// <param name="info">書き込むアドレス情報</param>
        /// <returns></returns>
        private bool writeForceOutputSelect(bool sts ,AppAddrInfo info)
        {
            // 書き込みコマンドを作る
            var axisNo = byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);

            // The address is sent as six hex digits, as in the read commands; 255 becomes
            // "0000FF".
            int addr = info.Address;
            string hexAddress = addr.ToString("X6");
            string sendData = (sts) ? "01" : "00";
            string sendCommand = AddressParameterWriteService.CreateSendServiceString(hexAddress, info.DataLen, sendData);

            // 通信要求クラスのパラメータを設定する
            RequestProcess request = new RequestProcess(axisNo, PriorityLevel.NonPriority);
            // 送信サービスを設定する
            request.SendService.Add(sendCommand);

            // 通信要求を通信時分割処理に依頼する
            base.Send(request);

            // 通信要求が成功したら、結果を描画する。
            if (request.Result != CommunicationResult.Success)
            {
                // Only the request result is checked; the reply is not parsed.
                return false;
            }

            return true;
        }

        /// <summary>
        /// スレーブで使用されているビットを判別して画面に反映する
        /// </summary>
        /// <returns></returns>
        private bool readForceOutputSelect()
        {
            // 監視初回分
            byte axisNo = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);

            // 出力信号フォルダの全アドレスを読み出します
            DataMonitorIO info = dataMonitorIO;

            // 読み出しコマンドを作る
            Dictionary<int, string> readCommands = new Dictionary<int, string>();
            {
                // Only outputs that have a forced output address are read.
                foreach (DataMonitorIO.OutputSignalItemInfos item in info.OutputSignalInfos)
                {
                    // 強制出力アドレスの存在チェック
                    if (item.AddrInfoForcedOutput != null)
                    {
                        int addr = item.AddrInfoForcedOutput.Address;
                        string hexAddress = addr.ToString("X6");
                        string sendCommand = AddressParameterReadService.CreateSendServiceString(hexAddress, item.AddrInfoForcedOutput.DataLen, 1);

                        if (!readCommands.ContainsKey(addr))
                        {
                            readCommands.Add(addr, sendCommand);
                        }
                    }
                }
            }

            // readCommands.Keysは、順序の保証が無いため、順序あるKeyにしています
            int[] addrs = readCommands.Keys.ToArray();
            string[] commands = readCommands.Values.ToArray();

            // 0件だったら読み出す必要なし
            if (commands.Length == 0)
            {
                // With no forced output addresses nothing is sent.
                return true;
            }

            // 通信要求クラスのパラメータを設定する
            RequestProcess request = new RequestProcess(axisNo, PriorityLevel.NonPriority);
            // 送信サービスを設定する
            request.SendService = (IList<string>)commands;

            // 通信要求を通信時分割処理に依頼する
            base.Send(request);

            // 通信要求が成功したら、結果を描画する。
            if (request.Result != CommunicationResult.Success)
            {
                return false;
            }

            var recvDatas = new Dictionary<int, string>();

            for (int i = 0, ie = commands.Length; i < ie; i++)
            {
                string receiveData = AddressParameterReadService.GetValueString(request.RecvService[i]);
                recvDatas.Add(addrs[i], receiveData);
            }

            // 表示の反映
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // Results go to updateForceOutputSelect, not updateDisplayData, so they reach
                    // monitorIOSignal whichever tab is selected.
                    updateForceOutputSelect(recvDatas);
                }));
            }
            else
            {
                updateForceOutputSelect(recvDatas);
            }

            return true;
        }

        /// <summary>
        /// 強制ＯＮの確認を行います
        /// </summary>
        /// <returns></returns>
        private bool confirmForceOutputMode()
        {
            // 確認コマンドを作る
            var requestCode = ForceOutputSignalService.RequestCode.Status;
            // The Status request asks for the current mode without changing it.
            string command = ForceOutputSignalService.MakeSendCommand(requestCode);

            // 通信要求クラスのパラメータを設定する
            RequestProcess request = new RequestProcess(this.Axis.AxisNumber);
            request.SendService.Add(command);
            Send(request);

            // 通信要求が失敗したら、何もしない.
            if (request.Result != CommunicationResult.Success)
            {
                // A communication failure returns false, the same as a lost forced mode, so one
                // failed status read makes the polling thread end forced output.
                return false;
            }

            var statusCode = ForceOutputSignalService.ParseStatus(request.RecvService[0]);
            // Any status other than Forced, including Normal and Failed, means forced output no
            // longer holds.
            if (statusCode != ForceOutputSignalService.StatusCode.Forced)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  強制出力モードを継続出来ない時の処理
        /// </summary>
        private void canNotContinueForceOutputMode()
        {
            // 監視を止める
            StopMonitor();

            // After the StopMonitor above, the finally block restarts polling even if the dialog
            // or the request throws.
            try
            {
                // デバイス状態の表示と強制出力解除ボタンの状態を戻す.
                MessageBox.Show(
                          this
                        , Properties.Resources.Msg_CanNotContinueForceOutputMode
                        , this.Text
                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // 通常モードに戻す
                string command = ForceOutputSignalService.MakeSendCommand(ForceOutputSignalService.RequestCode.ToNormal);
                // The reply to this ToNormal request is not read; the display and flag are set to
                // normal either way.
                RequestProcess wRequest = new RequestProcess(this.Axis.AxisNumber);
                wRequest.SendService.Add(command);
                Send(wRequest);

                // 画面の出力モードに関わる表示を変更する
                changeOutputModeDisplayData(false);
                // The flag is cleared before createReadCommand so the rebuilt commands use the
                // normal status and condition addresses.
                this.isForcedOutputMode = false;
                // 読み出しコマンドを作り直す
                createReadCommand();
            }
            finally
            {
                // 監視を再開する
                StartMonitor();
            }
        }

        /// <summary>
        /// 強制出力モードを終了します
        /// </summary>
        /// <returns>Success 正常終了 Failed 失敗 Cancel キャンセル</returns>
        private EndForcedOutputResult endForcedOutputMode()
        {
            // Returns Success when not in forced mode, which lets a close or tab change go ahead
            // without a prompt.
            if (!isForcedOutputMode)
            {
                // 強制出力モードでなかったら何もしない
                return EndForcedOutputResult.Success;
            }
            // メッセージを出して強制出力OFF⇒何もしませんにしました
            var rslt = MessageBox.Show(this
                               , Properties.Resources.Msg_ConfirmToNormalOutputMode
                               , this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (rslt != DialogResult.OK)
            {
                // Cancel leaves the drive in forced output mode and isForcedOutputMode true.
                return EndForcedOutputResult.Cancel;
            }
            // 通常出力モードに戻す
            if (!switchOutputMode(false))
            {
                // Failed leaves isForcedOutputMode true, so a later close or tab change asks the
                // user again.
                return EndForcedOutputResult.Failed;
            }

            // 終了したら、強制出力モードを戻す
            this.isForcedOutputMode = false;

            return EndForcedOutputResult.Success;
        }

        /// <summary>
        /// 強制出力モード終了処理の結果です
        /// </summary>
        private enum EndForcedOutputResult
        {
            /// <summary>
            /// 成功
            /// </summary>
            Success = 0,

            /// <summary>
            /// 失敗
            /// </summary>
            Failed,

            /// <summary>
            /// キャンセル
            /// </summary>
            Cancel
        }


        /// <summary>
        /// 今選択されているタブを閉じるときの処理です
        /// </summary>
        /// <param name="page"></param>
        /// <returns>処理が成功したかどうか。Trueだったら成功</returns>
        private bool tabChange_SourceClose(TabPage page)
        {
            // 設定などを選択していたページで行った指定を元に戻させたい
            if (page.Equals(this.tabMonitorInOutSignal))
            {
                // 強制出力モードに抜けたら、通常出力モードに戻す指定をする
                if (endForcedOutputMode() != EndForcedOutputResult.Success)
                {
                    // Returning false makes the Selecting handler cancel the tab change; polling
                    // keeps running, since StopMonitor below is not reached.
                    return false; // Cancel or Failed
                }

                // 編集中状態を抜ける
                monitorIOSignal.parameterEditCancel();

                // 画面の出力モードに関わる表示を変更する
                changeOutputModeDisplayData(false);
            }
            else if (page.Equals(this.tabMonitorFunctionSetting))
            {
                // 編集中状態を抜ける
                monitorFunctionSettings.parameterEditCancel();
            }

            // 監視を止める
            StopMonitor();

            // Polling is stopped on every successful path, so tabChange_DestStart must restart it.
            return true;
        }

        /// <summary>
        /// 今選択されているタブを選択するときの操作でなります
        /// </summary>
        /// <param name="page"></param>
        /// <returns>処理が成功したかどうか。Trueだったら成功</returns>
        private bool tabChange_DestStart(TabPage page)
        {
            // 値の読み出し
            if (page.Equals(this.tabMonitorInOutSignal))
            {
                // 出力信号条件を読み出す
                if (!readOutputCondition())
                {
                    // Returns false before StartMonitor, so polling stays stopped after a failed
                    // condition read.
                    return false;
                }
            }
            else if (page.Equals(this.tabMonitorFunctionSetting))
            {
                // 機能設定を読み出す
                if (!readFunctionCondition())
                {
                    // Returns false before StartMonitor, so polling stays stopped after a failed
                    // function setting read.
                    return false;
                }
            }

            // ここにしかない
            // 読み出しコマンドを作り直す
            createReadCommand();

            // 監視を再開する
            StartMonitor();

            // By this point createReadCommand has used the new selectedTab, which the Selecting
            // handler set before this call, and a new polling thread has started.
            return true;
        }

        /// <summary>
        /// 読みだしエラーが起きたときの項目入力禁止処理です
        /// </summary>
        private void disabledItemsForReadError()
        {
            // Disabling the tab control blocks tab changes, and disabling both controls blocks
            // edits and mode switches while values cannot be read.
            this.tabMonitorIO.Enabled = false;
            this.monitorIOSignal.Enabled = false;
            this.monitorFunctionSettings.Enabled = false;
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Menu strip holding the File and Help entries; the dMenuItem_ items are the ones added to
        /// it and wired in setControlEvent.
        /// </summary>
        private SetupAppMenuStrip mnuMonitorIP;
        private ToolStripMenuItem mnuItem_File;
        private ToolStripMenuItem mnuItem_File_Close;
        private ToolStripMenuItem mnuItem_Help;
        private ToolStripMenuItem mnuItem_HelpManual;
        /// <summary>
        /// Banner panel holding the red lblForcedOutputMode label; it is visible only while forced
        /// output mode is shown.
        /// </summary>
        private Panel pnlModeMessage;
        private Label lblForcedOutputMode;
        private Panel pnlMonitorIO;
        /// <summary>
        /// Its Selecting event drives the stop and restart of polling on each tab change.
        /// </summary>
        private TabControl tabMonitorIO;
        /// <summary>
        /// Hosts monitorIOSignal and is the first page shown, since SelectedIndex is 0 and
        /// createDisplayData stores it as selectedTab.
        /// </summary>
        private TabPage tabMonitorInOutSignal;
        /// <summary>
        /// Hosts monitorFunctionSettings.
        /// </summary>
        private TabPage tabMonitorFunctionSetting;
        private MonitorIOSignal.MonitorIOSignal monitorIOSignal;
        private ToolStripMenuItem dTopMenu_File;
        private ToolStripMenuItem dMenuItem_Close;
        private ToolStripMenuItem dMenuItem_Help;
        private ToolStripMenuItem dMenuItem_HelpManual;
        /// <summary>
        /// Function settings control; it receives read results only while its tab is selected.
        /// </summary>
        private MonitorIOSignal.MonitorFunctionSettings monitorFunctionSettings;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is, from an explicit
            // Dispose call rather than from finalization.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMonitorIO));
            this.mnuMonitorIP = new SetupAppMenuStrip();
            this.dTopMenu_File = new ToolStripMenuItem();
            this.dMenuItem_Close = new ToolStripMenuItem();
            this.dMenuItem_Help = new ToolStripMenuItem();
            this.dMenuItem_HelpManual = new ToolStripMenuItem();
            this.mnuItem_File = new ToolStripMenuItem();
            this.mnuItem_File_Close = new ToolStripMenuItem();
            this.mnuItem_Help = new ToolStripMenuItem();
            this.mnuItem_HelpManual = new ToolStripMenuItem();
            this.pnlModeMessage = new Panel();
            this.lblForcedOutputMode = new Label();
            this.pnlMonitorIO = new Panel();
            this.tabMonitorIO = new TabControl();
            this.tabMonitorInOutSignal = new TabPage();
            this.monitorIOSignal = new MonitorIOSignal.MonitorIOSignal();
            this.tabMonitorFunctionSetting = new TabPage();
            this.monitorFunctionSettings = new MonitorIOSignal.MonitorFunctionSettings();
            this.pnlBase.SuspendLayout();
            this.mnuMonitorIP.SuspendLayout();
            this.pnlModeMessage.SuspendLayout();
            this.pnlMonitorIO.SuspendLayout();
            this.tabMonitorIO.SuspendLayout();
            this.tabMonitorInOutSignal.SuspendLayout();
            this.tabMonitorFunctionSetting.SuspendLayout();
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
            this.pnlBase.Font = null;
            // 
            // mnuMonitorIP
            // 
            this.mnuMonitorIP.AccessibleDescription = null;
            this.mnuMonitorIP.AccessibleName = null;
            resources.ApplyResources(this.mnuMonitorIP, "mnuMonitorIP");
            this.mnuMonitorIP.BackgroundImage = null;
            this.mnuMonitorIP.Font = null;
            this.mnuMonitorIP.Items.AddRange(new ToolStripItem[] {
            this.dTopMenu_File,
            this.dMenuItem_Help});
            this.mnuMonitorIP.Name = "mnuMonitorIP";
            // 
            // dTopMenu_File
            // 
            this.dTopMenu_File.AccessibleDescription = null;
            this.dTopMenu_File.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu_File, "dTopMenu_File");
            this.dTopMenu_File.BackgroundImage = null;
            this.dTopMenu_File.DropDownItems.AddRange(new ToolStripItem[] {
            this.dMenuItem_Close});
            this.dTopMenu_File.Name = "dTopMenu_File";
            this.dTopMenu_File.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_Close
            // 
            this.dMenuItem_Close.AccessibleDescription = null;
            this.dMenuItem_Close.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_Close, "dMenuItem_Close");
            this.dMenuItem_Close.BackgroundImage = null;
            this.dMenuItem_Close.Name = "dMenuItem_Close";
            this.dMenuItem_Close.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_Help
            // 
            this.dMenuItem_Help.AccessibleDescription = null;
            this.dMenuItem_Help.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_Help, "dMenuItem_Help");
            this.dMenuItem_Help.BackgroundImage = null;
            this.dMenuItem_Help.DropDownItems.AddRange(new ToolStripItem[] {
            this.dMenuItem_HelpManual});
            this.dMenuItem_Help.Name = "dMenuItem_Help";
            this.dMenuItem_Help.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_HelpManual
            // 
            this.dMenuItem_HelpManual.AccessibleDescription = null;
            this.dMenuItem_HelpManual.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_HelpManual, "dMenuItem_HelpManual");
            this.dMenuItem_HelpManual.BackgroundImage = null;
            this.dMenuItem_HelpManual.Image = Properties.Resources.ToolIcon_HelpManual;
            this.dMenuItem_HelpManual.Name = "dMenuItem_HelpManual";
            this.dMenuItem_HelpManual.ShortcutKeyDisplayString = null;
            // 
            // mnuItem_File
            // 
            this.mnuItem_File.AccessibleDescription = null;
            this.mnuItem_File.AccessibleName = null;
            resources.ApplyResources(this.mnuItem_File, "mnuItem_File");
            this.mnuItem_File.BackgroundImage = null;
            this.mnuItem_File.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuItem_File_Close});
            this.mnuItem_File.Name = "mnuItem_File";
            this.mnuItem_File.ShortcutKeyDisplayString = null;
            // 
            // mnuItem_File_Close
            // 
            this.mnuItem_File_Close.AccessibleDescription = null;
            this.mnuItem_File_Close.AccessibleName = null;
            resources.ApplyResources(this.mnuItem_File_Close, "mnuItem_File_Close");
            this.mnuItem_File_Close.BackgroundImage = null;
            this.mnuItem_File_Close.Name = "mnuItem_File_Close";
            this.mnuItem_File_Close.ShortcutKeyDisplayString = null;
            // 
            // mnuItem_Help
            // 
            this.mnuItem_Help.AccessibleDescription = null;
            this.mnuItem_Help.AccessibleName = null;
            resources.ApplyResources(this.mnuItem_Help, "mnuItem_Help");
            this.mnuItem_Help.BackgroundImage = null;
            this.mnuItem_Help.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuItem_HelpManual});
            this.mnuItem_Help.Name = "mnuItem_Help";
            this.mnuItem_Help.ShortcutKeyDisplayString = null;
            // 
            // mnuItem_HelpManual
            // 
            this.mnuItem_HelpManual.AccessibleDescription = null;
            this.mnuItem_HelpManual.AccessibleName = null;
            resources.ApplyResources(this.mnuItem_HelpManual, "mnuItem_HelpManual");
            this.mnuItem_HelpManual.BackgroundImage = null;
            this.mnuItem_HelpManual.Name = "mnuItem_HelpManual";
            this.mnuItem_HelpManual.ShortcutKeyDisplayString = null;
            // 
            // pnlModeMessage
            // 
            this.pnlModeMessage.AccessibleDescription = null;
            this.pnlModeMessage.AccessibleName = null;
            resources.ApplyResources(this.pnlModeMessage, "pnlModeMessage");
            this.pnlModeMessage.BackgroundImage = null;
            this.pnlModeMessage.Controls.Add(this.lblForcedOutputMode);
            this.pnlModeMessage.Font = null;
            this.pnlModeMessage.Name = "pnlModeMessage";
            // 
            // lblForcedOutputMode
            // 
            this.lblForcedOutputMode.AccessibleDescription = null;
            this.lblForcedOutputMode.AccessibleName = null;
            resources.ApplyResources(this.lblForcedOutputMode, "lblForcedOutputMode");
            this.lblForcedOutputMode.ForeColor = System.Drawing.Color.Red;
            this.lblForcedOutputMode.Name = "lblForcedOutputMode";
            // 
            // pnlMonitorIO
            // 
            this.pnlMonitorIO.AccessibleDescription = null;
            this.pnlMonitorIO.AccessibleName = null;
            resources.ApplyResources(this.pnlMonitorIO, "pnlMonitorIO");
            this.pnlMonitorIO.BackgroundImage = null;
            this.pnlMonitorIO.Controls.Add(this.tabMonitorIO);
            this.pnlMonitorIO.Font = null;
            this.pnlMonitorIO.Name = "pnlMonitorIO";
            // 
            // tabMonitorIO
            // 
            this.tabMonitorIO.AccessibleDescription = null;
            this.tabMonitorIO.AccessibleName = null;
            resources.ApplyResources(this.tabMonitorIO, "tabMonitorIO");
            this.tabMonitorIO.BackgroundImage = null;
            this.tabMonitorIO.Controls.Add(this.tabMonitorInOutSignal);
            this.tabMonitorIO.Controls.Add(this.tabMonitorFunctionSetting);
            this.tabMonitorIO.Font = null;
            this.tabMonitorIO.Name = "tabMonitorIO";
            this.tabMonitorIO.SelectedIndex = 0;
            // 
            // tabMonitorInOutSignal
            // 
            this.tabMonitorInOutSignal.AccessibleDescription = null;
            this.tabMonitorInOutSignal.AccessibleName = null;
            resources.ApplyResources(this.tabMonitorInOutSignal, "tabMonitorInOutSignal");
            this.tabMonitorInOutSignal.BackgroundImage = null;
            this.tabMonitorInOutSignal.Controls.Add(this.monitorIOSignal);
            this.tabMonitorInOutSignal.Font = null;
            this.tabMonitorInOutSignal.Name = "tabMonitorInOutSignal";
            this.tabMonitorInOutSignal.UseVisualStyleBackColor = true;
            // 
            // monitorIOSignal
            // 
            this.monitorIOSignal.AccessibleDescription = null;
            this.monitorIOSignal.AccessibleName = null;
            resources.ApplyResources(this.monitorIOSignal, "monitorIOSignal");
            this.monitorIOSignal.BackColor = System.Drawing.SystemColors.Window;
            this.monitorIOSignal.BackgroundImage = null;
            this.monitorIOSignal.Font = null;
            this.monitorIOSignal.Name = "monitorIOSignal";
            // 
            // tabMonitorFunctionSetting
            // 
            this.tabMonitorFunctionSetting.AccessibleDescription = null;
            this.tabMonitorFunctionSetting.AccessibleName = null;
            resources.ApplyResources(this.tabMonitorFunctionSetting, "tabMonitorFunctionSetting");
            this.tabMonitorFunctionSetting.BackgroundImage = null;
            this.tabMonitorFunctionSetting.Controls.Add(this.monitorFunctionSettings);
            this.tabMonitorFunctionSetting.Font = null;
            this.tabMonitorFunctionSetting.Name = "tabMonitorFunctionSetting";
            this.tabMonitorFunctionSetting.UseVisualStyleBackColor = true;
            // 
            // monitorFunctionSettings
            // 
            this.monitorFunctionSettings.AccessibleDescription = null;
            this.monitorFunctionSettings.AccessibleName = null;
            resources.ApplyResources(this.monitorFunctionSettings, "monitorFunctionSettings");
            this.monitorFunctionSettings.BackColor = System.Drawing.Color.Transparent;
            this.monitorFunctionSettings.BackgroundImage = null;
            this.monitorFunctionSettings.Font = null;
            this.monitorFunctionSettings.Name = "monitorFunctionSettings";
            // 
            // FrmMonitorIO
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlMonitorIO);
            this.Controls.Add(this.pnlModeMessage);
            this.Controls.Add(this.mnuMonitorIP);
            this.Font = null;
            this.Icon = null;
            this.MainMenuStrip = this.mnuMonitorIP;
            this.MaximizeBox = false;
            this.Name = "FrmMonitorIO";
            this.Controls.SetChildIndex(this.mnuMonitorIP, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.pnlModeMessage, 0);
            this.Controls.SetChildIndex(this.pnlMonitorIO, 0);
            this.pnlBase.ResumeLayout(false);
            this.mnuMonitorIP.ResumeLayout(false);
            this.mnuMonitorIP.PerformLayout();
            this.pnlModeMessage.ResumeLayout(false);
            this.pnlModeMessage.PerformLayout();
            this.pnlMonitorIO.ResumeLayout(false);
            this.tabMonitorIO.ResumeLayout(false);
            this.tabMonitorInOutSignal.ResumeLayout(false);
            this.tabMonitorFunctionSetting.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
