/*
 * Shows the live alarm state of an amplifier axis. On load, warning rows are read from the axis
 * tables, each distinct address is turned into one read command, and each row gets a StatusPanel
 * in a two-column flow, after which the form is sized and a background thread starts polling. The
 * thread wakes on a stop event or a 1500 ms timer, sends every read command in one request, and
 * stores one byte per address in a dictionary guarded by a lock. It then posts updateWarningStatus
 * to the UI thread, which drains that dictionary and lights each panel whose bit mask is fully
 * set, while focusing a panel shows its name, explanation and help text and image. Polling stops
 * on closing or disconnect, and three failed reads in a row close the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00510;
using InfoTableRow = CalvaVik.SetupSystem.SS00080.DSWarningInfo.WarningInfoTableRow;

namespace CalvaVik.SetupSystem.SS03020
{
    /// <summary>
    /// アラーム詳細
    /// SS03020
    /// </summary>
    public partial class FrmWarningInfo : FrmSS00101
    {
        /// <summary>
        /// 通常状態を表すStatusPanelのBackColor
        /// </summary>
        private static readonly Color StatusDefaultBackColor = Color.GhostWhite;

        /// <summary>
        /// 通常状態を表すStatusPanelのBorderStyle
        /// </summary>
        private static readonly BorderStyle StatusDefaultBorderStyle = BorderStyle.None;

        /// <summary>
        /// 選択状態を表すStatusPanelのBackColor
        /// </summary>
        private static readonly Color StatusSelectedBackColor = Color.LightBlue;

        /// <summary>
        /// 選択状態を表すStatusPanelのBorderStyle
        /// </summary>
        private static readonly BorderStyle StatusSelectedBorderStyle = BorderStyle.FixedSingle;

        /// <summary>
        /// ステータスコントロールの列数
        /// </summary>
        private const int StatusControlColumnNum = 2;

        /// <summary>
        /// フォームの最大高さに占める画面の高さの割合
        /// </summary>
        /// <remarks>
        /// 対象のワーク エリアの高さの75%を設定
        /// </remarks>
        private const double FormMaxHeightRatio = 0.75;

        /// <summary>
        /// 警報状態のポーリング間隔[ms]
        /// </summary>
        private const int WarningPollingInterval = 1500;

        /// <summary>
        /// 警報状態ポーリングの通信エラーに対する打ち切りカウント
        /// </summary>
        private const int AbortPollingErrorCount = 3;

        /// <summary>
        /// Holds the warning definition rows loaded in OnLoad; the read commands and the status
        /// controls are both built from its WarningInfoTable.
        /// </summary>
        private DSWarningInfo warningInfo = new DSWarningInfo();

        /// <summary>
        /// 警報読み取り通信用コマンド
        /// </summary>
        /// <remarks>
        /// KeyにアドレスDecimalを、値にアドレスパラメータリードサービス送信文字列を格納します
        /// </remarks>
        private Dictionary<int, string> warningReadCommands = new Dictionary<int, string>();

        /// <summary>
        /// 警報行のコントロール
        /// </summary>
        /// <remarks>
        /// Keyに対応するステータスコントロールを値とします。
        /// コントロールは動的に作成します
        /// </remarks>
        private Dictionary<DSWarningInfo.WarningInfoTableRow, StatusPanel> warningStatusControls = new Dictionary<DSWarningInfo.WarningInfoTableRow, StatusPanel>();

        /// <summary>
        /// 前回選択された警報行のコントロール
        /// </summary>
        private StatusPanel latestSelectStatusCtrl = null;

        /// <summary>
        /// 警報状態読み込みスレッド
        /// </summary>
        private Thread warningPollingThread = null;

        /// <summary>
        /// 警報状態読み込みの中止要求
        /// </summary>
        private ManualResetEvent pollingStopRequest = null;

        /// <summary>
        /// 警報値に対する警報確認
        /// </summary>
        /// <remarks>
        /// Keyに対応するアドレスを、値に警報値を格納します。
        /// </remarks>
        private Dictionary<int, byte> warningValues = new Dictionary<int, byte>();

        /// <summary>
        /// 警報ポーリング処理時にエラーが発生した回数
        /// </summary>
        private int pollingErrorCount = 0;

        /// <summary>
        /// Only the designer layout is built here; everything that depends on the axis data waits
        /// until OnLoad.
        /// </summary>
        public FrmWarningInfo()
        {
            this.InitializeComponent();
        }

        #region Overrides

        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only the AMP open kind is supported; any other kind throws before handlers are
            // attached or polling starts.
            if (this.OpenKBN != OPEN_KBN.AMP)
            {
                // アンプ専用の機能
                throw new SetupApplicationException("アンプとの接続専用機能");
            }

            // Removed again in OnFormClosing, so the handler lives only as long as the form is
            // open.
            this.Axis.ConnectStateChanged += this.axisManager_ConnectStateChanged;

            this.initFormControls();

            // 一覧を構築する
            this.warningInfo.Load(this.Axis.TBL010Amp[0], this.Axis.TBL500SetupApplicationAddress);

            // An empty table throws here, which also keeps the Max call in adjustFormSize from
            // ever running on an empty control list.
            if (this.warningInfo.WarningInfoTable.Count <= 0)
            {
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
            }

            // Order matters: commands and panels come from the loaded table, adjustFormSize
            // measures the created panels, and polling starts last so the thread snapshots a
            // complete command dictionary.
            this.makeWarningReadCommands();
            this.makeWarningStatusControls();

            // フォームの大きさを調整する
            this.adjustFormSize();

            this.startWarningPoll();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // stopWarningPoll returns at once when the thread is already null, so a stop that a
            // disconnect has already done leaves nothing to do here.
            this.Axis.ConnectStateChanged -= this.axisManager_ConnectStateChanged;

            this.stopWarningPoll();
        }

        #endregion

        #region Events

        /// <summary>
        /// 警報読み取り用コマンドを作成します
        /// </summary>
        private void makeWarningReadCommands()
        {
            this.warningReadCommands.Clear();
            // Several rows can share one address with different bit masks, so only distinct
            // address and length pairs get a command; two length-1 rows at 0x1A0 with masks 0x01
            // and 0x04 produce one read.
            var tableAddrAndLens = this.warningInfo.WarningInfoTable
                                                             .Select(row => new { row.Address, row.DataLen })
                                                             .Distinct();

            foreach (var addrAndLen in tableAddrAndLens)
            {
                // The address is formatted as six uppercase hex digits, so 416 becomes "0001A0".
                var addr = addrAndLen.Address.ToString("X6");
                var command = AddressParameterReadService.CreateSendServiceString(addr, addrAndLen.DataLen, 1);
                // pollWarning later takes the Keys and Values arrays separately; a Dictionary
                // enumerates both in the same order, so reply i maps back to address i.
                this.warningReadCommands.Add(addrAndLen.Address, command);
            }
        }

        /// <summary>
        /// フォーム コントロールを初期化します
        /// </summary>
        private void initFormControls()
        {
            // 閉じるボタン
            this.dCloseButton.Click += delegate { this.Close(); };

            this.dTopMenu_HelpManual.Click += this.dTopMenu_HelpManual_Click;
            // ResizeEnd is forwarded to the explanation control so its content can re-layout after
            // the user resizes the form.
            this.ResizeEnd += this.FrmWarningInfo_ResizeEnd;
        }

        /// <summary>
        /// 警報コントロールを作成します
        /// </summary>
        private void makeWarningStatusControls()
        {
            this.dWarningStatusPanel.Controls.Clear();
            this.warningStatusControls.Clear();
            var infoTable = this.warningInfo.WarningInfoTable;
            // Rows are sorted by No and then BitMask, so the panels appear in that order, filling
            // each line left to right.
            var sort = string.Format("{0} ASC, {1} ASC", infoTable.NoColumn.ColumnName
                                                       , infoTable.BitMaskColumn.ColumnName);
            var infoRows = (InfoTableRow[])infoTable.Select(null, sort);

            // Each panel gets half of the client width minus a scroll bar and both panels'
            // margins; for example, 500 - 17 - 2*6 = 471, and integer division by 2 gives 235.
            var statusCtrlWidth = this.dWarningStatusPanel.ClientRectangle.Width;
            statusCtrlWidth -= SystemInformation.VerticalScrollBarWidth;
            // A temporary panel is created only to read its default Margin and is disposed at
            // once.
            using (var ctrl = new StatusPanel())
            {
                statusCtrlWidth -= ctrl.Margin.Horizontal * StatusControlColumnNum;
            }
            statusCtrlWidth /= StatusControlColumnNum;

            int rowCount = 0;
            try
            {
                // Layout is suspended during the bulk add, and the finally block resumes it even
                // if creating a panel throws.
                this.SuspendLayout();
                this.dWarningStatusPanel.SuspendLayout();

                foreach (InfoTableRow infoRow in infoRows)
                {
                    rowCount++;
                    var stausCtrl = new StatusPanel();
                    stausCtrl.Status = false;
                    stausCtrl.StatusName = infoRow.Name;
                    stausCtrl.Width = statusCtrlWidth;
                    stausCtrl.BackColor = StatusDefaultBackColor;
                    stausCtrl.BorderStyle = StatusDefaultBorderStyle;
                    stausCtrl.GotFocus += this.statusCtrl_GotFocus;

                    this.warningStatusControls.Add(infoRow, stausCtrl);

                    this.dWarningStatusPanel.Controls.Add(stausCtrl);
                    // Every second panel gets a flow break, so panels 1 and 2 share the first line
                    // and panels 3 and 4 the next.
                    if ((rowCount % StatusControlColumnNum) == 0)
                    {
                        this.dWarningStatusPanel.SetFlowBreak(stausCtrl, true);
                    }

                    // Focusを受け取って値が変わっては困るので、先に生成だけしておきそれからHandleを作る
                    stausCtrl.CreateControl();
                }
            }
            finally
            {
                this.dWarningStatusPanel.ResumeLayout();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// フォームの大きさを調整します
        /// </summary>
        /// <remarks>
        /// あらかじめdWarningStatusPanelに警報状態表示コントロールを格納しておいてください
        /// </remarks>
        private void adjustFormSize()
        {
            // 高さを調整する
            var statusControlHeightAdjust = this.dWarningStatusPanel.Height - this.dWarningStatusPanel.ClientRectangle.Height;
            // The lowest panel edge plus its bottom margin gives the height the content needs.
            var statusControlMaxBottom = this.dWarningStatusPanel.Controls
                                                  .Cast<Control>()
                                                  .Max(ctrl => ctrl.Bottom + ctrl.Margin.Bottom);
            // The form height is the space outside the status panel, plus the content height, plus
            // the panel border; for example, (600 - 300) + 420 + 2 = 722.
            var heightAdjust = this.Height - this.dWarningStatusPanel.Height;
            var formHeight = heightAdjust + statusControlMaxBottom + statusControlHeightAdjust;

            // フォームは、対象のワーク エリアの75%までしか大きくならない
            var screenRect = Screen.GetWorkingArea(this);
            // On a working area 1040 px high, the cap is floor(1040 * 0.75) = 780, so the 722
            // above fits but 900 would be cut to 780.
            var formMaxHeight = (int)Math.Floor(screenRect.Height * FormMaxHeightRatio);
            var setFormHeight = formHeight;
            if (formMaxHeight < setFormHeight)
            {
                setFormHeight = formMaxHeight;
            }
            // The height is applied before setFormMinMaxSize runs, because that method derives the
            // minimum size from the status panel's resulting height.
            this.Height = setFormHeight;

            // 最大・最小サイズの設定
            this.setFormMinMaxSize();

            // 閉じるボタンを左右中央に移動
            this.dCloseButton.Left = (this.dWarningExplainPanel.Width - this.dCloseButton.Width) / 2;

            // 位置を調整
            var formLoc = screenRect.GetOverlapCenter(this.Width, this.Height).Location;

            // The form is placed over the center of the working area taken from this form's screen
            // above.
            this.Location = formLoc;
        }

        /// <summary>
        /// 警報コントロールにフォーカスがあたった時の処理
        /// </summary>
        /// <param name="sender">StatusPanel</param>
        /// <param name="e">EventArgs</param>
        private void statusCtrl_GotFocus(object sender, EventArgs e)
        {
            var selStatusCtrl = (StatusPanel)sender;
            // Refocusing the already selected panel changes nothing.
            if (this.latestSelectStatusCtrl == selStatusCtrl)
            {
                return;
            }

            // At most one panel is highlighted at a time: the previous one is reset to the default
            // look before the new one is marked.
            if (this.latestSelectStatusCtrl != null)
            {
                // 前に選択されていたコントロールを元に戻す
                this.latestSelectStatusCtrl.BackColor = StatusDefaultBackColor;
                this.latestSelectStatusCtrl.BorderStyle = StatusDefaultBorderStyle;
            }
            this.latestSelectStatusCtrl = selStatusCtrl;

            // このコントロールを選択状態にする
            selStatusCtrl.BackColor = StatusSelectedBackColor;
            selStatusCtrl.BorderStyle = StatusSelectedBorderStyle;

            // 選択されているコントロールに対応する警報行を見つける
            InfoTableRow warnRow = this.warningStatusControls
                .Where(warnEntry => warnEntry.Value == sender)
                .Select(warnEntry => warnEntry.Key)
                .FirstOrDefault();
            // The row is found by a reverse search of the dictionary; a sender that is not one of
            // the created panels leaves the help area unchanged, although it stays highlighted.
            if (warnRow == null)
            {
                return;
            }

            // 見つかったらHelp情報を表示
            this.dWarningExplainCaption.Text = warnRow.Name;
            this.dWarningExplain.Text = warnRow.Explain;
            // The help code drives a database lookup of the text and image shown in the
            // explanation pane.
            this.updateCorrectionExplain(warnRow.HelpCode);
        }

        /// <summary>
        /// アラーム詳細画面のResizeEnd
        /// </summary>
        private void FrmWarningInfo_ResizeEnd(object sender, EventArgs e)
        {
            // The form's own sender and arguments are passed straight to the explanation control's
            // handler.
            this.dCorrectionExplain.dExplainPnl_ResizeEnd(sender, e);
        }

        #endregion

        #region axisManagerイベント

        /// <summary>
        /// 接続状態が変わった時の処理です
        /// </summary>
        /// <param name="sender">axisManager</param>
        /// <param name="e">EventArgs</param>
        private void axisManager_ConnectStateChanged(object sender, EventArgs e)
        {
            // Only a disconnect reacts here; reconnecting does not restart polling, since
            // startWarningPoll is called only from OnLoad.
            if (!this.Axis.IsConnected)
            {
                this.stopWarningPoll();
            }
        }

        /// <summary>
        /// ヘルプメニューのクリックイベントです。
        /// </summary>
        /// <param name="sender">該当メニュー</param>
        /// <param name="e">イベント引数</param>
        private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure to open the manual is logged and reported with MSG_E000 and the form
                // title, not rethrown.
                WebManager.Instance.Exce_HelpPage(this, CalvaVik.SetupSystem.SS00510.Properties.Resources_OperatingManual.Manual_WarningInfo);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text);
            }
        }
        #endregion

        #region 警報ポーリング

        /// <summary>
        /// 警報ポーリングを開始します
        /// </summary>
        private void startWarningPoll()
        {
            // A running poll is never started twice.
            if (this.warningPollingThread != null)
            {
                return;
            }

            this.warningPollingThread = new Thread(this.pollWarning);
            CommonUtil.SetCulture(this.warningPollingThread);
            // The stop event is created before Start because pollWarning places pollingStopRequest
            // in its wait array as soon as it begins.
            this.pollingStopRequest = new ManualResetEvent(false);
            this.warningPollingThread.Start();
        }

        /// <summary>
        /// 警報ポーリングを終了します
        /// </summary>
        private void stopWarningPoll()
        {
            if (this.warningPollingThread == null)
            {
                return;
            }

            // ポーリングスレッドに中止を要求する
            this.pollingStopRequest.Set();
            // The thread gets at most one polling interval (1500 ms) to leave its loop after the
            // stop signal; past that, it is aborted.
            if (!this.warningPollingThread.Join(FrmWarningInfo.WarningPollingInterval))
            {
                // スレッドを打ち切る
                this.warningPollingThread.Abort();
            }
            this.warningPollingThread = null;
            this.pollingStopRequest = null;
        }

        /// <summary>
        /// 警報状態のポーリング処理
        /// </summary>
        private void pollWarning()
        {
            // AxisNo is parsed as hex, so "0A" gives axis 10.
            var axisNo = byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber);
            // Addresses and commands are copied once into parallel arrays that stay fixed for the
            // life of the thread.
            int[] readAddrs = this.warningReadCommands.Keys.ToArray();
            string[] readCommands = this.warningReadCommands.Values.ToArray();

            // 警報確認を行うとき - 最初は真
            var pollWarningEvent = new AutoResetEvent(true);
            // The stop handle sits at index 0, and WaitAny returns the lowest signaled index, so a
            // stop wins when both are set.
            var handles = new WaitHandle[] { this.pollingStopRequest, pollWarningEvent };

            // 確認フラグを上げる処理を入れるタイマ - 第1引数はAutoReset ManualResetをするとTimerとしては動かない
            System.Threading.Timer setEventTimer = new System.Threading.Timer(delegate { pollWarningEvent.Set(); }, null, 0, FrmWarningInfo.WarningPollingInterval);
            // The timer above fires at once and then every 1500 ms, each time setting the
            // auto-reset event, which starts set; extra Sets during a slow read collapse into one
            // pending signal, so reads never queue up. Both objects are disposed when the loop
            // breaks.
            using (pollWarningEvent)
            using (setEventTimer)
            {
                int index;
                while (true)
                {
                    // 終了要求、警報確認のいずれかに反応する
                    index = WaitHandle.WaitAny(handles);
                    if (index == 0)// 終了
                    {
                        break;
                    }

                    // The success flag is ignored here because failures are counted and acted on
                    // inside readWarningState.
                    this.readWarningState(axisNo, readAddrs, readCommands);
                }
            }
        }

        /// <summary>
        /// アンプから警報情報を読み取ります
        /// </summary>
        /// <param name="axisNo">軸番号</param>
        /// <param name="readAddrs">読込みアドレス群</param>
        /// <param name="readCommands">読込みコマンド群</param>
        /// <returns>読込の成否</returns>
        private bool readWarningState(byte axisNo, int[] readAddrs, string[] readCommands)
        {
            // All commands go in one request, and the reply array RecvService is read by the same
            // index as the commands.
            var request = new RequestProcess(axisNo, PriorityLevel.Usually);
            request.SendService = readCommands;
            this.Send(request);

            // 警報状態の確認では、通信エラーは無視するが、数回続く場合には画面を閉じる
            if (request.Result != CommunicationResult.Success)
            {
                // The counter is touched only on this thread and reset on each success, so it
                // takes three failures in a row, such as fail, fail, fail, to close the form;
                // fail, ok, fail never reaches 3.
                this.pollingErrorCount++;
                if (AbortPollingErrorCount <= this.pollingErrorCount)
                {
                    // メソッド呼び出しを行う
                    MethodInvoker closeInvoker = () => { this.Close(); };
                    // Close must run on the UI thread, so it is posted; each further failure
                    // before the form closes posts it again.
                    this.BeginInvoke(closeInvoker);
                }
                return false;
            }
            this.pollingErrorCount = 0;

            var values = new byte[readAddrs.Length];
            for (int i = 0; i < readAddrs.Length; i++)
            {
                var valueStr = AddressParameterReadService.GetValueString(request.RecvService[i]);
                // A value string that cannot be parsed counts as 0, meaning no alarm bits, and the
                // cast keeps only the low byte, so "1F3" becomes 0xF3.
                if (!ulong.TryParse(valueStr, NumberStyles.HexNumber, null, out var value))
                {
                    value = 0;
                }
                values[i] = (byte)value;
            }

            // 警報データの格納と出力する警報の選出
            lock (this.warningValues)
            {
                for (int i = 0; i < readAddrs.Length; i++)
                {
                    int warningAddr = readAddrs[i];
                    byte warningValue = values[i];
                    // If the UI thread has not yet drained the dictionary, a newer read overwrites
                    // the older value, so only the latest byte per address is kept.
                    this.warningValues[warningAddr] = warningValue;
                }
            }

            // メインスレッドに更新要求を発行します
            this.BeginInvoke(new MethodInvoker(() => { this.updateWarningStatus(); }));

            return true;
        }

        /// <summary>
        /// 最新の警報状態を警報状態コントロールに反映します
        /// </summary>
        private void updateWarningStatus()
        {
            KeyValuePair<int, byte>[] warningValues;
            lock (this.warningValues)
            {
                // The values are copied and cleared under the lock; an earlier posted call may
                // already have drained them, leaving an empty snapshot that returns without
                // touching any panel.
                warningValues = this.warningValues.ToArray();
                this.warningValues.Clear();
            }
            if (warningValues.Length <= 0)
            {
                return;
            }

            foreach (var warningCtrl in this.warningStatusControls)
            {
                var warnRow = warningCtrl.Key;
                var stausCtrl = warningCtrl.Value;

                // warnRowから警報アドレスと警報ビットマスクを取り出し、
                // warningValuesの中からアドレスに該当する値を見つけ出し、
                // 警報ビットマスクを作用させた結果が警報ビットマスクと等しければ警報を立てる
                var warningValue = warningValues.Where(entry => entry.Key == warnRow.Address)
                                                .Select(entry => entry.Value)
                                                .FirstOrDefault();
                // All mask bits must be set: value 0x05 with mask 0x04 lights the panel, while
                // mask 0x06 gives 0x04, which does not equal 0x06, so it stays off. An address
                // missing from the snapshot reads as 0.
                stausCtrl.Status = ((warningValue & warnRow.BitMask) == warnRow.BitMask);
            }
        }

        #endregion

        #region FormSize関連メソッド群

        /// <summary>
        /// フォームサイズのMax・Minを設定します
        /// </summary>
        private void setFormMinMaxSize()
        {
            // 一番大きい画面の高さを取得
            var maxHeight = 190;
            // The maximum size is the tallest and the widest screen bounds across all monitors,
            // possibly taken from different screens.
            var maxScreenHeight = Screen.AllScreens.Max(screen => screen.Bounds.Height);
            var maxWidth = Screen.AllScreens.Max(screen => screen.Bounds.Width);
            // The minimum form height is 570 minus the status panel's current height; for example,
            // a 400 px panel gives 170.
            var statusHeight = 570 - this.dWarningStatusPanel.Height;

            //フォームのMaxSize設定
            this.MaximumSize = new Size(maxWidth, maxScreenHeight);

            //フォームのMinSize設定
            this.MinimumSize = new Size(515, statusHeight);

            //警報状態表示欄のMinSize設定
            this.dWarningStatusPanel.MinimumSize = new Size(this.dWarningStatusPanel.MinimumSize.Width, 110);

            // 説明欄の高さを設定
            this.dCorrectionExplain.Size = new Size(this.dCorrectionExplain.MaximumSize.Width, maxHeight);
        }
        #endregion

        #region 補正量指示に関するメソッド

        /// <summary>
        /// 補正量指示を更新します
        /// </summary>
        /// <param name="helpCode">ヘルプコード</param>
        private void updateCorrectionExplain(string helpCode)
        {
            // These defaults mean an empty help code clears both the text and the image in the
            // pane.
            var helpText = string.Empty;
            Image helpImage = null;
            var patternCode = this.Axis.TBL010Amp[0].PatternCode;
            var ampMainID = this.Axis.TBL010Amp[0].AmpMainID;
            if (!string.IsNullOrEmpty(helpCode))
            {
                try
                {
                    // helpcode に対応したヘルプ文字列
                    var ds901 = new DS901DataName();
                    ds901.LoadTBL_901_DataName(2, patternCode, ampMainID, helpCode, ApplicationSettingsManager.Instance.DbLanguageCode);
                    if (0 < ds901.TBL_901_DataName.Count)
                    {
                        // Only the first matching row's NameString is used as the help text.
                        helpText = ds901.TBL_901_DataName[0][ds901.TBL_901_DataName.NameStringColumn].ToString();
                    }

                    // helpcode に対応したヘルプ図
                    var ds902 = new DS902HelpImage();
                    // Convert.ToInt16 throws for a non-numeric help code; the catch below then
                    // keeps the text already loaded, because the text is fetched before the image.
                    ds902.LoadTBL_902_HelpImage(patternCode, ampMainID, Convert.ToInt16(helpCode),
                        (int)ApplicationSettingsManager.Instance.DbLanguageCode);
                    if (0 < ds902.TBL_902_HelpImage.Count)
                    {
                        var imgByte = (byte[])ds902.TBL_902_HelpImage[0][ds902.TBL_902_HelpImage.HelpImageColumn];
                        var imgConv = new ImageConverter();
                        // ImageConverter turns the stored bytes into an Image, and as yields null
                        // if the result is not an Image.
                        helpImage = imgConv.ConvertFrom(imgByte) as Image;
                    }
                }
                catch
                {
                    // ヘルプ文字列・図が取得できない場合は取得できた分だけ表示する
                }
            }

            // 画面の更新中はレイアウトサスペンド
            this.pnlCorrectionExplain.SuspendLayout();
            // Text and image are set together while layout is suspended, so the pane re-lays out
            // once.
            this.dCorrectionExplain.HelpText = helpText;
            this.dCorrectionExplain.HelpImage = helpImage;
            this.pnlCorrectionExplain.ResumeLayout();
        }
        #endregion

    }
}
