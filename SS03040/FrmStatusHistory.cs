using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS03040.Properties;
namespace CalvaVik.SetupSystem.SS03040
{
    /// <summary>
    /// The fields HistoryAddress, HistoryLastIndex, HistoryTotal and HistorySize are shared between
    /// the UI thread and the monitor thread, and readParameterInfo rewrites them on every read
    /// cycle.
    /// </summary>
    public class FrmStatusHistory : FrmSS00101
    {
        #region public

        #region constructor
        public FrmStatusHistory() {
            InitializeComponent();
            // Polling period and clear timeout are read from application settings here, before
            // OnLoad, so they are in place when the monitor thread first starts.
            initStatusHistory();
        }
        #endregion
        #endregion

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            try {
                // Handlers are attached here rather than in the designer code; the Axis
                // subscription is the one undone again in OnFormClosing.
                setEvent();
                // ParmManager and TblItemMngr must exist before the grid columns and read commands
                // are built, because both take parameter names, addresses and lengths from
                // ParmManager.
                loadStatusHistoryInfo();
                initStatusHistoryList();
                createReadCmdParameterInfo();
                // The first full read runs synchronously on the UI thread; if the parameters or
                // the history block cannot be read, the form closes instead of opening empty.
                if (SendReadStatusHistoryListRequest() == false) {
                    // 読み取りに失敗
                    Close();
                    return;
                }

                // Polling begins only after the first read succeeded, so HistorySize and the read
                // commands are already set when the thread first calls
                // SendReadStatusHistoryListRequest.
                StartMonitor();
            } catch {
                // Any exception from the steps above closes the form and is then rethrown to the
                // caller of OnLoad.
                Close();
                throw;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e) {
            // The monitor thread is stopped before the form goes away so it no longer writes into
            // the grid, and the Axis handler is detached so the axis does not call back into a
            // closed form.
            StopMonitor();
            Axis.ConnectStateChanged -= Axis_ConnectStateChanged;

            base.OnFormClosing(e);
        }
        #region Event
        private void mnuItem_File_SaveAs_Click(object sender, EventArgs e) {
            // Polling is paused so the monitor thread cannot rewrite the table while it is copied;
            // the copy is what gets saved, so the file holds the result of one read.
            PauseMonitor();
            try {
                DSStatusHistory.TBL_StatusHistoryListDataTable clonedDataTbl =
                    (DSStatusHistory.TBL_StatusHistoryListDataTable)this.dsStatusHistory.TBL_StatusHistoryList.Copy();
                // A cancelled dialog returns null; nothing is written then, but the finally block
                // still resumes monitoring.
                string path = getSaveFileName();
                if (string.IsNullOrEmpty(path) == false) {
                    saveStatusHistory(path, clonedDataTbl);
                }
            }
            finally {
                // ReStartMonitor restarts only when PauseMonitor actually stopped a running
                // monitor, so a monitor the user had stopped stays stopped after saving, after a
                // cancel, and after an exception while saving.
                ReStartMonitor();
            }
        }

        private void mnuItem_File_Close_Click(object sender, EventArgs e) {
            Close();
        }

        private void mnuItem_Amp_HistoryClear_Click(object sender, EventArgs e) {
            execStatusHistoryClear();
        }

        private void mnuItem_Monitor_StartStop_Click(object sender, EventArgs e)
        {
            // A null thMonitor is the not-monitoring state; StartMonitor sets it and
            // MonitorThreadAbort clears it, so this menu item and the button toggle the same
            // state.
            if (this.thMonitor == null) {
                StartMonitor();
            } else {
                StopMonitor();
            }

        }

        private void mnuItem_HelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the manual page for this feature; any failure is logged and reported with
                // the generic MSG_E000 message, captioned with the form title.
                WebManager.Instance.Exce_HelpPage(this, SS00510.Properties.Resources_OperatingManual.Manual_StatusHistory);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text);
            }
        }

        private void btnMonitorStartStop_Click(object sender, EventArgs e) {
            // Same toggle as the Monitor menu item, driven by whether thMonitor is null.
            if (this.thMonitor == null) {
                StartMonitor();
            }
            else {
                StopMonitor();
            }
        }
        private void dgvStatusHistoryList_Paint(object sender, PaintEventArgs e) {
            DataGridView dgv = sender as DataGridView;
            // Runs after the grid has painted itself, so the shared top header over the DEC and
            // HEX columns is drawn over the default header painting.
            drawLinKHeaderPainting(dgv, e);
        }

        private void dgvStatusHistoryList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // RowIndex -1 is the column header row; only header cells are redrawn, into their
            // lower half, leaving the upper half free for the shared header.
            if (e.RowIndex < 0) {
                this.drawLinKHeaderCellPainting(e);
            }
        }

        private void dgvStatusHistoryList_Scroll(object sender, ScrollEventArgs e) {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) {
                DataGridView dgv = sender as DataGridView;
                // The shared header is positioned from the current display rectangles, so after a
                // horizontal scroll the whole grid is invalidated to redraw it at the new offset.
                dgv.Invalidate();
            }
        }
        private void Axis_ConnectStateChanged(object sender, EventArgs e) {
            if (Axis.IsConnected == false) { // 切断されたら、スレッドを異常終了させる
                // Unlike StopMonitor, this leaves the button and menu text on their running label
                // while thMonitor becomes null, so the next toggle click starts a new thread.
                this.MonitorThreadAbort();
            }
        }
        #endregion Event

        #region private
        // --------------
        // --- データ ---
        // --------------
        #region データ
        /// <summary>ステータスヒストリ記録直接保存最大個数</summary>
        private const int MaxNumStatusHistory = 64;
        /// <summary>ステータスヒストリ番号フォーマット</summary>
        private const string NoStringFormat = "Last{0:00}";
        /// <summary>
        /// Fixed header texts for the two columns of the third display field; the third field's own
        /// parameter name is drawn above both by drawLinKHeaderPainting.
        /// </summary>
        private const string FixHeaderNameDEC = "DEC";
        private const string FixHeaderNameHEX = "HEX";

        /// <summary>
        /// 通信失敗等によりポーリング処理が中止される連続カウント
        /// ⇒ ステータスヒストリ全体が再取得される
        /// </summary>
        private const int AbortContinuousErrorCount = 3;

        /// <summary>ポーリングで読み取るパラメータ</summary>
        private static readonly List<StatusHistoryParamManager.ParamType> PollingParameters = new List<StatusHistoryParamManager.ParamType> {
            StatusHistoryParamManager.ParamType.LastIndex,
            StatusHistoryParamManager.ParamType.TotalData
        };

        /// <summary>データ管理クラス</summary>
        private DSStatusHistory dsStatusHistory = new DSStatusHistory();
        /// <summary>Parameterデータ管理クラス</summary>
        private StatusHistoryParamManager ParmManager;

        /// <summary>アンプ仕様情報抽象化クラス</summary>
        private DSTableItemManager TblItemMngr;

        /// <summary>ステータスヒストリーParameter通信用定義</summary>
        private List<string> ParamCommands = new List<string>();

        /// <summary>ステータスヒストリー通信用定義</summary>
        private List<string> HistoryCommands = new List<string>();

        /// <summary>通信先先頭アドレス</summary>
        private int HistoryAddress;
        /// <summary>最新ステータスヒストリ記録番号</summary>
        private int HistoryLastIndex;
        /// <summary>総ステータスヒストリ記録可能数</summary>
        private int HistoryTotal;
        /// <summary>ステータスヒストリー記録1個分の容量</summary>
        private byte HistorySize;

        /// <summary>ステータスヒストリ監視スレッド</summary>
        private Thread thMonitor;

        /// <summary>ポーリング周期 (ms)</summary>
        private int pollingPeriod;
        /// <summary>リセットタイムアウト (ms)</summary>
        private int timeoutStatusHistoryClear;
        /// <summary>監視を一時停止中か</summary>
        private bool isPause;
        #endregion

        // --------------
        // --- 定数 ---
        // --------------
        #region 定数
        /// <summary>監視ボタンStart文字列</summary>
        private const string JPK_MONITOR_START = "(&M)";
        // http://en.wikipedia.org/wiki/Language_code
        /// <summary>locale id (lcid) - English - United States</summary>
        private const int EnglishLocaleLCID = 0x0409;
        #endregion //定数


        // ------------
        // --- 機能 ---
        // ------------
        #region 機能

        private void initStatusHistory() {
            ApplicationSettingsManager setting = ApplicationSettingsManager.Instance;

            // Both values are in milliseconds: the clear timeout bounds
            // waitCompleteStatusHistoryClear, and the polling period is the sleep between monitor
            // reads.
            this.timeoutStatusHistoryClear = setting.StatusHistoryClearTimeout;
            this.pollingPeriod = setting.StatusHistoryComInterval;
        }

        /// <summary>
        /// イベント登録
        /// </summary>
        private void setEvent() {
            this.mnuItem_File_SaveAs.Click += mnuItem_File_SaveAs_Click;
            this.mnuItem_File_Close.Click += mnuItem_File_Close_Click;
            this.mnuItem_Amp_HistoryClear.Click += mnuItem_Amp_HistoryClear_Click;
            this.mnuItem_Monitor_StartStop.Click += mnuItem_Monitor_StartStop_Click;
            this.mnuItem_HelpManual.Click += mnuItem_HelpManual_Click;
            this.btnMonitorStartStop.Click += btnMonitorStartStop_Click;
            this.dgvStatusHistoryList.Paint += dgvStatusHistoryList_Paint;
            this.dgvStatusHistoryList.CellPainting += dgvStatusHistoryList_CellPainting;
            this.dgvStatusHistoryList.Scroll += dgvStatusHistoryList_Scroll;
            this.Axis.ConnectStateChanged += Axis_ConnectStateChanged;
        }

        /// <summary>
        /// ステータスヒストリリストの初期化
        /// </summary>
        private void initStatusHistoryList()
        {
            // Columns are created before DataSource is set and AutoGenerateColumns is turned off,
            // so binding uses the columns built here, matched through DataPropertyName, instead of
            // generating its own.
            this.createDgvStatusHistoryList();

            this.dgvStatusHistoryList.AutoGenerateColumns = false;
            this.dgvStatusHistoryList.DataSource = this.dsStatusHistory.TBL_StatusHistoryList;
        }

        /// <summary>
        /// ステータスヒストリリストの単純化
        /// データグリッドビューのカラムヘッダを生成する
        /// ステータスヒストリ表示形式により項目の要素数が変わるので
        /// データグリッドビュー個々のカラム情報は設計時に作れないため、必要に応じて動的にカラム情報を作る
        /// カラム情報のデータソースは DSStatusHistory.TBL_StatusHistoryList で行う
        /// </summary>
        private void createDgvStatusHistoryList() {
            // テーブル情報の取得
            DSStatusHistory.TBL_StatusHistoryListDataTable dt = this.dsStatusHistory.TBL_StatusHistoryList;
            // Header texts are handed out in the order of the table's non-No columns: DispData1
            // name, DispData2 name, then DEC and HEX; the table must have exactly these four
            // columns besides No, in this order, or the index runs past this array.
            string[] headerNames = {
                this.ParmManager[StatusHistoryParamManager.ParamType.DispData1].Row.ParameterName,
                this.ParmManager[StatusHistoryParamManager.ParamType.DispData2].Row.ParameterName,
                FixHeaderNameDEC,
                FixHeaderNameHEX
            };

            // ステータスヒストリリストの単純化
            this.dgvStatusHistoryList.Columns.Clear();
            // hdrNoCnt advances only for non-No columns, so the No column, wherever it sits, does
            // not use up a header name and gets an empty header.
            int hdrNoCnt = 0;
            foreach (DataColumn col in dt.Columns) {
                string colName = col.ColumnName;
                DataGridViewTextBoxColumn dstCol = new DataGridViewTextBoxColumn();
                dstCol.Name = colName;
                dstCol.DataPropertyName = colName;

                if (dt.NoColumn.ColumnName != col.ColumnName) {
                    dstCol.HeaderText = headerNames[hdrNoCnt];
                    hdrNoCnt += 1;
                }
                else {
                    dstCol.HeaderText = String.Empty;
                }
                dstCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; // すべてカラム表示内容を中央に表示する
                dstCol.SortMode = DataGridViewColumnSortMode.NotSortable; // ソートを無効化

                // ヘッダ固定項目のカラム幅は固定値
                if (dt.NoColumn.ColumnName == col.ColumnName) {
                    // The No column gets a fixed 64-pixel width and the DEC and HEX columns below
                    // a fixed 96, none of them resizable by the user; the two other display
                    // columns keep default sizing.
                    dstCol.Resizable = DataGridViewTriState.False;
                    dstCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dstCol.Width = 64;
                }
                else if ((dt.DispData3_DECColumn.ColumnName == col.ColumnName) || (dt.DispData3_HEXColumn.ColumnName == col.ColumnName)) {
                    dstCol.Resizable = DataGridViewTriState.False;
                    dstCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dstCol.Width = 96;
                }
                this.dgvStatusHistoryList.Columns.Add(dstCol);
            }

            // ヘッダ部の直線残りを削除
            this.dgvStatusHistoryList.EnableHeadersVisualStyles = false;

            // カラムヘッダの高さ調整
            this.dgvStatusHistoryList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // Doubling the header height after the columns exist gives two bands, the top for the
            // shared DispData3 name and the bottom for each column's own text; EnableResizing
            // replaces the designer's AutoSize mode, under which the grid would compute the height
            // itself.
            this.dgvStatusHistoryList.ColumnHeadersHeight = this.dgvStatusHistoryList.ColumnHeadersHeight * 2;
            this.dgvStatusHistoryList.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;

            // データグリッドビューのダブルバッファリング設定
            Type dgvType = typeof(DataGridView);
            // DoubleBuffered is a non-public property of the grid, so it is set through reflection
            // to reduce flicker from the extra header drawing on every paint and scroll.
            PropertyInfo dgvPropInfo = dgvType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            dgvPropInfo.SetValue(this.dgvStatusHistoryList, true, null);
        }
        /// <summary>
        /// ステータスヒストリ機能に必要なParameterを取得し、Axisから取得する通信用のコマンド文字列を作成する
        /// </summary>
        private void createReadCmdParameterInfo() {
            // Builds one read command per entry in PollingParameters, in that order;
            // readParameterInfo relies on the response at position i belonging to
            // PollingParameters[i].
            this.ParamCommands.Clear();
            var commands = PollingParameters.Select(paramType => {
                ApplicationAddressInfoManager.AppAddrInfo appAddrInfo = this.ParmManager[paramType];
                // The address is formatted as six upper-case hex digits, e.g. 0x1A2B becomes
                // 001A2B, and the parameter's DataLen is passed as the length to read.
                string addr = appAddrInfo.Address.ToString("X6");
                string rcvStr = AddressParameterReadService.CreateSendServiceString(addr, appAddrInfo.DataLen, 1);
                return rcvStr;
            });
            // Select is deferred; AddRange enumerates it once, so the ParmManager lookups happen
            // here and the list holds finished command strings.
            this.ParamCommands.AddRange(commands);
        }

        /// <summary>
        /// ステータスヒストリの記録を読み取る通信用のコマンド文字列を作成する
        /// </summary>
        private void createReadCmdStatusHistory() {
            this.HistoryCommands.Clear();
            // The read length is always HistorySize times 64 bytes from HistoryAddress, e.g. an
            // 8-byte record gives 512 bytes; the command order matters because
            // updateStatusHistoryList joins their responses end to end.
            int rcvLen = this.HistorySize * MaxNumStatusHistory;
            this.HistoryCommands.AddRange(AxisUtils.MakeMemoryReadCommands(this.HistoryAddress, rcvLen, 1));
        }

        /// <summary>
        /// 記録されているステータスヒストリを取得要求
        /// </summary>
        /// <returns>取得できなければ false</returns>
        private bool SendReadStatusHistoryListRequest() {
            // The parameter read sets HistoryAddress and HistorySize, which
            // createReadCmdStatusHistory needs, so the history commands are rebuilt after it on
            // every call, from load and from each monitor cycle.
            bool result = this.readParameterInfo();
            if (result == false) {
                return false;
            }

            this.createReadCmdStatusHistory();
            result = this.readStatusHistory();
            if (result == false) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 1. スタートアドレス
        /// 2. 最新ステータスヒストリ記録番号
        /// 3. 総ステータスヒストリ記録可能数
        /// 4. 表示形式1:アドレス･機能取込&
        /// 5. 表示形式2:アドレス･機能取込&
        /// 6. 表示形式3:アドレス･機能取込
        /// 以下情報を利用して、ステータスヒストリの通信用のコマンド文字列を作成する
        /// </summary>
        /// <returns>取得できなければ false</returns>
        private bool readParameterInfo() {
            // All commands in ParamCommands go out in one request; the code reads its Result and
            // its RecvService, one response per command, right after Send returns.
            RequestProcess req = new RequestProcess(this.Axis.AxisNumber, PriorityLevel.Usually) {
                SendService = this.ParamCommands
            };
            this.Send(req);

            // 備考：UIスレッドからコールされているので、Failedでも、ここではあえてダイアログメッセージの表示をしない
            if (req.Result != CommunicationResult.Success) {
                return false;
            }
            // getParamVal finds the response by the parameter's position in PollingParameters,
            // extracts its hex value string and converts it using that parameter's address info;
            // Convert.ToInt32 rounds the decimal and throws on values outside the int range.
            Func<StatusHistoryParamManager.ParamType, int> getParamVal = paramType => {
                int i = PollingParameters.IndexOf(paramType);
                string str = AddressParameterReadService.GetValueString(req.RecvService[i]);

                ApplicationAddressInfoManager.AppAddrInfo appAddrInfo = this.ParmManager[paramType];
                decimal value = AxisUtils.ParseParameterHexValue(str, appAddrInfo);
                return Convert.ToInt32(value);
            };

            // The start address is not read from the device; it is the configured Address of the
            // StartAddress entry.
            this.HistoryAddress = this.ParmManager[StatusHistoryParamManager.ParamType.StartAddress].Address;
            this.HistoryLastIndex = getParamVal(StatusHistoryParamManager.ParamType.LastIndex);
            this.HistoryTotal = getParamVal(StatusHistoryParamManager.ParamType.TotalData);

            // A record's size is the sum of the three display fields' DataLen, e.g. 2 + 2 + 4 = 8
            // bytes, or 16 hex characters per record; the sum is held in a byte, so it must stay
            // below 256.
            byte dataSize = 0;
            dataSize += this.ParmManager[StatusHistoryParamManager.ParamType.DispData1].DataLen;
            dataSize += this.ParmManager[StatusHistoryParamManager.ParamType.DispData2].DataLen;
            dataSize += this.ParmManager[StatusHistoryParamManager.ParamType.DispData3].DataLen;
            this.HistorySize = dataSize;

            // LastIndex must lie in 0 to HistoryTotal - 1: with a total of 32, index 31 passes and
            // 32 fails; a failure shows MSG_E000 and returns false, which closes the form on load
            // or stops the monitor.
            if ((this.HistoryTotal - 1) < this.HistoryLastIndex) {
                MessageManager.Show("MSG_E000", this.Text); // 想定外(RAPIDでステータスヒストにヒストリ数より大きなindex値が記録されているケースは無いと仮定)
                return false;
            }
            return true;
        }

        /// <summary>
        /// アンプのステータスヒストリ情報を取得する
        /// </summary>
        /// <returns>取得できなければ false</returns>
        private bool readStatusHistory() {
            // Reads the history block with the commands from createReadCmdStatusHistory; on
            // failure the caller decides what follows, closing the form on load or stopping the
            // monitor on a poll.
            RequestProcess req = new RequestProcess(this.Axis.AxisNumber, PriorityLevel.Usually) {
                SendService = this.HistoryCommands
            };
            this.Send(req);

            // 備考：Failedの場合は、ここでメッセージダイアログの表示をしない(Monitorスレッドに描画処理を任せる)
            if (req.Result != CommunicationResult.Success) {
                return false;
            }

            // 備考：BGThreadから呼ばれるので、UIスレッドに任せる
            if (this.dgvStatusHistoryList.InvokeRequired) {
                this.dgvStatusHistoryList.Invoke((MethodInvoker)delegate () {
                    this.updateStatusHistoryList(req); 
                });
            }
            else {
                this.updateStatusHistoryList(req);
            }

            return true;
        }

        /// <summary>
        /// ステータスヒストリリストを更新
        /// 転送文字列をパースして内部の記録情報にが格納し、
        /// 記録情報をもとにステータスヒストリリストを更新する
        /// </summary>
        /// <param name="req">リクエスト処理</param>
        private void updateStatusHistoryList(RequestProcess req) {
            // 転送結果の値を1つの文字列に結合
            StringBuilder sb = new StringBuilder();
            // Each response contributes only its value part, and they are appended in command
            // order, giving one continuous hex string for the whole memory block.
            foreach (var str in req.RecvService) {
                var cmpStr = AddressParameterReadService.GetValueString(str);
                sb.Append(cmpStr);
            }

            // 1つに結合したステータスヒストリ記録値をパース
            List<StatusHistory> data = this.parseStatusHistory(sb.ToString());
            // A null result means the joined string was shorter than HistoryTotal records; the
            // table is then left as it was and readStatusHistory still reports success.
            if (data == null) {
                return;
            }

            // ステータスヒストリリストの更新
            DSStatusHistory.TBL_StatusHistoryListDataTable dstDataTbl = this.dsStatusHistory.TBL_StatusHistoryList;
            // When the row count differs from HistoryTotal, e.g. on the first read or after the
            // device reports a new total, the table is re-initialised through
            // InitTBL_StatusHistoryList; the loop below indexes exactly HistoryTotal rows.
            if (dstDataTbl.Rows.Count != this.HistoryTotal) {
                this.dsStatusHistory.InitTBL_StatusHistoryList(this.HistoryTotal);
            }

            // BeginLoadData suspends notifications, index maintenance and constraints while all
            // rows are rewritten; the finally ends load mode even if a conversion throws.
            dstDataTbl.BeginLoadData();
            try {
                // Row i receives the i-th entry of the newest-first list, so row 0 always shows
                // the most recent record.
                for (int dstNo = 0; dstNo < this.HistoryTotal; dstNo++) {
                    DSStatusHistory.TBL_StatusHistoryListRow dstRow = dstDataTbl.Rows[dstNo] as DSStatusHistory.TBL_StatusHistoryListRow;
                    StatusHistory srcData = data[dstNo];

                    this.setDispData(dstNo, srcData, dstRow);
                }
            }
            finally {
                dstDataTbl.EndLoadData();
            }
        }

        /// <summary>
        /// 転送文字列をパースして記録情報値に格納する
        /// </summary>
        /// <param name="buffHex">転送文字列</param>
        /// <returns>パースした値</returns>
        private List<StatusHistory> parseStatusHistory(string buffHex) {
            // アンプの記録バッファーは循環バッファ(一定個数以上記録すると古い記録を上書きする仕様)
            // つまり、読み取る値の配列出力が記録順ではない。
            // 記録時間が新しい順に配列に格納するようにパースし直す。

            // 転送データ長チェック
            int recvLen = (this.HistorySize * this.HistoryTotal) * 2; // 1バイトは2文字
            // The required length is HistorySize times HistoryTotal times 2 characters, e.g.
            // 8-byte records and 32 entries need 512 characters; characters beyond that are
            // ignored.
            if (buffHex.Length < recvLen) {
                // 何らかの理由で転送できなかったデータ
                return null;
            }

            List<StatusHistory> historyList = new List<StatusHistory>();
            // Walks backwards from HistoryLastIndex and wraps to the last slot, so the output is
            // newest first; e.g. total 4, LastIndex 1, 6-byte records (12 characters) take slots
            // 1, 0, 3, 2 from offsets 12, 0, 36, 24.
            int ignLast = this.HistoryLastIndex;
            for (int cnt = 0; cnt < this.HistoryTotal; cnt++) {
                int start = ignLast * (this.HistorySize * 2);
                string record = buffHex.Substring(start, (this.HistorySize * 2));
                StatusHistory prslog = this.parseHistoryRecord(record);
                historyList.Add(prslog);

                ignLast--;
                if (ignLast < 0) {
                    ignLast = this.HistoryTotal - 1;
                }
            }
            return historyList;
        }

        /// <summary>
        /// ステータスヒストリ値をパースして返す
        /// </summary>
        /// <param name="record">入力値</param>
        /// <returns>パースした値</returns>
        private StatusHistory parseHistoryRecord(string record) {
            // Byte order comes from the first amplifier info row of the axis and decides below
            // whether multi-byte fields have their bytes reversed.
            bool isBig = (this.Axis.TBL010Amp[0].ByteOrder == (byte)EndianType.BigEndian);

            // 内部配列作る 表示１、表示2、表示3
            List<string> data = new List<string>();

            // パラメータ個々の情報とわける
            var dataLen = new List<byte> {
                this.ParmManager[StatusHistoryParamManager.ParamType.DispData1].DataLen,
                this.ParmManager[StatusHistoryParamManager.ParamType.DispData2].DataLen,
                this.ParmManager[StatusHistoryParamManager.ParamType.DispData3].DataLen
            };

            // 文字列1つ分の文字列長
            int strLen = 0;
            // Fields are cut in the order DispData1, DispData2, DispData3, each DataLen times 2
            // characters, with strLen carrying the running offset; lengths 2, 2, 4 give slices at
            // characters 0 to 3, 4 to 7 and 8 to 15.
            foreach (byte enmLen in dataLen) {

                int readStrLen = enmLen * 2; // バイト長つまり2の倍数になる
                // A one-byte field is treated as a flag and never reordered; reversing a single
                // byte pair would change nothing anyway.
                bool isFlag = (enmLen == 1);

                // 取り込む文字列を分ける
                string value = record.Substring(strLen, readStrLen);

                // フラグ以外の4バイトまでの値はバッファーは小さなバイト順に記録格納されているので
// ReSharper disable once InvertIf
                if ((isFlag == false) && isBig) {
                    // ビッグエンディアンなので、バイト値で格納している文字列の順番を入れ替える
                    int count = 2; // 2文字で1バイトを表現
                    // Splits the string into two-character byte pairs and joins them in reverse,
                    // e.g. 12345678 becomes 78563412; the digits within each byte keep their
                    // order.
                    var reverse = Enumerable.Range(0, value.Length)
                        .Where(i => i % count == 0)
                        .Select(i => value.Substring(i, count));
                    reverse = reverse.Reverse();
                    value = string.Join(String.Empty , reverse.ToArray());
                }

                data.Add(value);
                strLen += readStrLen;
            }

            // The three slices stay hex strings here; their meaning is applied later by
            // setDispData.
            return new StatusHistory {
                DispData1 = data[0],
                DispData2 = data[1],
                DispData3 = data[2]
            };
        }


        /// <summary>
        /// ステータスヒストリリストに内容を格納する
        /// </summary>
        /// <param name="lastNo">最新記録番号</param>
        /// <param name="rcvData">受信パラメータ値</param>
        /// <param name="row">ステータスヒストリリストの行</param>
        private void setDispData(int lastNo, StatusHistory rcvData, DSStatusHistory.TBL_StatusHistoryListRow row) {
            ApplicationAddressInfoManager.AppAddrInfo rowInfo = null;

            // Labels count from 1: row 0 becomes Last01 and row 9 Last10; the two-digit format
            // only widens past 99.
            row.No = String.Format(NoStringFormat, (lastNo + 1));
            rowInfo = this.ParmManager[StatusHistoryParamManager.ParamType.DispData1];
            // DispData1 and DispData2 are converted according to their own DataType through
            // convertHexToDispData.
            row.DispData1 = this.convertHexToDispData(rcvData.DispData1, rowInfo);

            rowInfo = this.ParmManager[StatusHistoryParamManager.ParamType.DispData2];
            row.DispData2 = this.convertHexToDispData(rcvData.DispData2, rowInfo);
            rowInfo = this.ParmManager[StatusHistoryParamManager.ParamType.DispData3];
            // The third field is shown twice: as the decimal value from ParseParameterHexValue in
            // the DEC column, and as its hex string, after any byte reversal, prefixed with 0x in
            // the HEX column.
            decimal dec = AxisUtils.ParseParameterHexValue(rcvData.DispData3, rowInfo);
            row.DispData3_DEC = dec.ToString();
            row.DispData3_HEX = "0x" + rcvData.DispData3;

        }

        /// <summary>
        /// パラメータ値をリスト内部値テーブルに格納する
        /// </summary>
        /// <param name="hex">転送パラメータ値</param>
        /// <param name="rowInfo">パラメータ情報</param>
        /// <returns></returns>
        private string convertHexToDispData(string hex, ApplicationAddressInfoManager.AppAddrInfo rowInfo) {
            // キャッシュ値をパラメータ型によって表示内容を分ける
            string result = string.Empty;

            // 表現値に変化せずに格納する場合がある
            if ((String.IsNullOrEmpty(hex) == false)) {
                // Table-lookup types 10 and 20 show the raw hex in brackets followed by the
                // matching table symbol, types 03, 04 and 08 keep the hex as received, and every
                // other type becomes a decimal number; a null or empty hex yields an empty string
                // without any lookup.
                switch (rowInfo.DataType) {
                    case "10": // テーブル選択種
                    case "20": // テーブル選択種
                        // テーブル値を表現する文字を続けて追加する
                        string tblTxt = this.createTableText(hex, rowInfo);
                        result = string.Format("[{0}] {1}", hex, tblTxt);
                        break;
                    case "03": // 整数型
                    case "04": // 整数型
                    case "08": // 倍長整数
                        // 受信した文字をそのまま格納する
                        result = hex;
                        break;
                    default:
                        decimal dec = AxisUtils.ParseParameterHexValue(hex, rowInfo);
                        result = dec.ToString();
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// テーブル値を表現する文字列を返す
        /// </summary>
        /// <param name="hex">物理値</param>
        /// <param name="rowInfo"></param>
        /// <returns></returns>
        private string createTableText(string hex, ApplicationAddressInfoManager.AppAddrInfo rowInfo) {
            string result = string.Empty;
            // MasterCode must parse as a short, otherwise short.Parse throws; it selects the item
            // list that TblItemMngr returns.
            short masterID = short.Parse(rowInfo.Row.MasterCode);
            DSTableItemManager.ContextTableItemsDataTable masterInfo = TblItemMngr.GetContextTableItems(masterID, null);
            // Matching is exact string equality with the record's hex text, so case and leading
            // zeros must agree with the stored Value; with several matches the first symbol wins,
            // with none the result stays empty.
            IEnumerable<string> name = masterInfo.Where(i => i.Value == hex).Select(i => i.Symbol);
            if (name.Count() > 0) {
                result = name.ElementAt(0);
            }
            return result;
        }
        /// <summary>
        /// エディタ情報を特定する情報格納
        /// </summary>
        private void loadStatusHistoryInfo() {
            // ParmManager is built from this axis's amplifier info and application address table,
            // TblItemMngr from the parameter pattern, amplifier id and database language; later
            // reads, conversions and header texts all go through these two.
            DSAmpInfo.TBL_010_AmpRow ampInfoRow = Axis.TBL010Amp[0];
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable = Axis.TBL500SetupApplicationAddress;
            this.ParmManager = new StatusHistoryParamManager();
            this.ParmManager.LoadParamInfo(ampInfoRow, appAddrTable);
            string patternCode = Axis.ParameterTable.PatternCode;
            string ampId = Axis.AmpId;
            this.TblItemMngr = new DSTableItemManager(patternCode, ampId, ApplicationSettingsManager.Instance.DbLanguageCode);
        }

        #region 二段ヘッダ描画
        /// <summary>
        /// 表示形式3のDEC/HEX列の上段に共通ヘッダを描画する
        /// </summary>
        /// <param name="dgv">描画対象</param>
        /// <param name="e">描画イベント情報</param>
        private void drawLinKHeaderPainting(DataGridView dgv, PaintEventArgs e) {
            string headerText = this.ParmManager[StatusHistoryParamManager.ParamType.DispData3].Row.ParameterName;
            DSStatusHistory.TBL_StatusHistoryListDataTable dt = this.dsStatusHistory.TBL_StatusHistoryList;
            // The DEC column is found by name, and the strip spans it plus the column right after
            // it, which the column order makes the HEX column.
            int colIndex = dgv.Columns[dt.DispData3_DECColumn.ColumnName].Index;
            Rectangle rect = dgv.GetCellDisplayRectangle(colIndex, -1, true);
            Rectangle nextRect = dgv.GetCellDisplayRectangle(colIndex + 1, -1, true);
            rect.Y += 1;
            rect.Width = rect.Width + nextRect.Width - 2;
            // Width is the two columns together less 2, height half the header band less 2,
            // starting 1 pixel down; e.g. a 44-pixel band gives a 20-pixel strip whose bottom line
            // separates it from the per-column texts below.
            rect.Height = rect.Height / 2 - 2;

            // Filling the strip with the header background hides the vertical line between DEC and
            // HEX in the top half, so the two header cells read as one merged cell there.
            using (SolidBrush backBrush = new SolidBrush(dgv.ColumnHeadersDefaultCellStyle.BackColor)) {
                e.Graphics.FillRectangle(backBrush, rect);
            }

            Point lineStart = new Point(rect.X, rect.Y + rect.Height);
            Point lineEnd = new Point(rect.X + rect.Width, rect.Y + rect.Height);
            using (Pen gridPen = new Pen(dgv.GridColor)) {
                e.Graphics.DrawLine(gridPen, lineStart, lineEnd);
            }

            using (StringFormat format = new StringFormat())
            using (SolidBrush foreBrush = new SolidBrush(dgv.ColumnHeadersDefaultCellStyle.ForeColor)) {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                // The name is centred both ways in the strip using the grid's header font and fore
                // colour, so it follows the header style.
                e.Graphics.DrawString(headerText, dgv.ColumnHeadersDefaultCellStyle.Font, foreBrush, rect, format);
            }
        }

        /// <summary>
        /// ヘッダセルの内容を下半分に描画する
        /// </summary>
        /// <param name="e">セル描画イベント情報</param>
        private void drawLinKHeaderCellPainting(DataGridViewCellPaintingEventArgs e) {
            // Paints the background without the selection highlight, then the cell's text into the
            // lower half only; Handled stops the default painting, which would centre the text
            // across the whole doubled band.
            e.PaintBackground(e.CellBounds, false);
            Rectangle rect = e.CellBounds;
            // E.g. a 44-pixel header cell draws its text into the band from 22 to 44 pixels below
            // its top.
            rect.Y = rect.Y + e.CellBounds.Height / 2;
            rect.Height = e.CellBounds.Height / 2;
            e.PaintContent(rect);
            e.Handled = true;
        }
        #endregion 二段ヘッダ描画

        #region ステータスヒストリの記録保存機能
        /// <summary>
        /// 保存先ファイル名を選択する
        /// </summary>
        /// <returns>選択されなければ null</returns>
        private string getSaveFileName() {
            string result = null;
            using (SaveFileDialog dialog = new SaveFileDialog()) {
                // Extension and filter come from the shared file-type tables, offering the
                // status-history type and an all-files entry; a cancelled dialog leaves the result
                // null.
                dialog.DefaultExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.StatusHistory];
                dialog.Filter = CommonUtil.MakeFileFilter(new SystemConstant.FILE_KBN[] {
                    SystemConstant.FILE_KBN.StatusHistory,
                    SystemConstant.FILE_KBN.All
                });
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    result = dialog.FileName;
                }
            }
            return result;
        }

        /// <summary>
        /// ファイル保存ボタン押下時操作
        /// </summary>
        /// <param name="path"></param>
        /// <param name="data"></param>
        /// <returns>実行できなければ false</returns>
        private bool saveStatusHistory(string path, DSStatusHistory.TBL_StatusHistoryListDataTable data) {
            // Column names in the file are always the English parameter names from the database,
            // not the names shown in the grid.
            string[] paramNames = this.loadEnParameterName();

            // The file is opened for writing, filled with axis, amplifier, motor and version
            // details plus the current local time, and written by Save; disposal ends the using
            // block even if a step throws, and exceptions are not caught here, so the method
            // returns true on every path that returns.
            using (var file = new StatusHistoryFileManager()) {

                file.Open(path, StatusHistoryFileManager.AccessMode.Write);
                file.FileInfo.AxisNo = this.AxisNo;
                file.FileInfo.Date = DateTime.Now;
                file.FileInfo.AmpID = this.Axis.AmpId;
                file.FileInfo.AmpModel = this.Axis.AmpModel;
                file.FileInfo.MotorModel = this.Axis.MotorModel;
                file.FileInfo.SetupVer = ApplicationSettingsManager.Instance.ApplicationVersion;
                file.FileInfo.DBVer = ApplicationSettingsManager.Instance.DatabaseVersion;
                file.FileInfo.CPUVer = this.Axis.ModuleVersion;

                file.StatusHistory.HeaderNameDispData1 = paramNames[0];
                file.StatusHistory.HeaderNameDispData2 = paramNames[1];
                // The third field is written as two columns whose names carry _DEC and _HEX
                // suffixes, matching the grid's two DispData3 columns.
                file.StatusHistory.HeaderNameDispData3_DEC = paramNames[2] + "_DEC";
                file.StatusHistory.HeaderNameDispData3_HEX = paramNames[2] + "_HEX";

                file.StatusHistory.Data = this.createStatusHistoryDatas(data);
                file.Save();
            }
            return true;
        }

        /// <returns>英語のパラメータ名</returns>
        private string[] loadEnParameterName() {
            // Single quotes are doubled because these values are placed directly inside SQL string
            // literals below.
            string patternCode = this.Axis.ParameterTable.PatternCode.Replace("'", "''");
            // The amplifier id is split after four characters into main and sub id, e.g. ABCD12
            // gives ABCD and 12; an id shorter than four characters makes Substring throw.
            string ampMainID = this.Axis.AmpId.Substring(0,4).Replace("'", "''");
            string ampSubID = this.Axis.AmpId.Substring(4).Replace("'", "''");
            int langCode = 0;

            DS001Language ds001Language = new DS001Language();
            // English - United States
            ds001Language.LoadTBL_001Language(EnglishLocaleLCID);
            if (ds001Language.TBL_001_Language.Rows.Count > 0) {
                // The language code of LCID 0x0409 must fit in a byte for Convert.ToByte; if no
                // row exists, langCode stays 0 and the name query filters on language 0.
                langCode = Convert.ToByte(ds001Language.TBL_001_Language.Rows[0][ds001Language.TBL_001_Language.LanguageCodeColumn]);
            }

            // getNameQry builds a subquery on TBL_901_DataName for one division, this pattern and
            // language, taking rows whose AmpMainID is blank or this amplifier's main id.
            Func<byte, string> getNameQry = delegate(byte nameDiv) {
                string result = string.Format(@"(SELECT * FROM TBL_901_DataName WHERE PatternCode = '{0}' AND Division = {1} AND LanguageCode = {2} AND AmpMainID IN ('', '{3}'))",
                                              patternCode, nameDiv, langCode, ampMainID);
                return result;
            };

            DataTable tmpTbl = new DataTable("dtTmp");
            DataSet allDs = new DataSet();
            try {
                tmpTbl.BeginLoadData();

                StringBuilder selectSQL = new StringBuilder();
                // Joins application addresses to the memory map by amplifier id and address, then
                // to parameters by parameter code, then to the division-3 names, keeping rows of
                // this amplifier's main and sub id in division 410; the left joins keep an address
                // row even when no name is found, leaving ParameterName null.
                selectSQL.Append(@"SELECT AppAddr.AppCode As AppCode,");
                selectSQL.Append(@"        ParamName.NameString As ParameterName");
                selectSQL.Append(@" FROM ((TBL_500_SetupApplicationAddress as AppAddr");
                selectSQL.Append(@"     LEFT JOIN TBL_100_MemoryMap as MemMap");
                selectSQL.Append(@"         ON AppAddr.AmpMainID = MemMap.AmpMainID");
                selectSQL.Append(@"         AND AppAddr.AmpSubID = MemMap.AmpSubID");
                selectSQL.Append(@"         AND AppAddr.Address = MemMap.Address)");
                selectSQL.Append(@"     LEFT JOIN (SELECT * ");
                selectSQL.Append(@"         FROM TBL_030_Parameter ");
                selectSQL.Append(@"         WHERE PatternCode = '" + patternCode + @"' AND AmpMainID IN ('', '" + ampMainID + @"') ) AS ParamTbl");
                selectSQL.Append(@"         ON MemMap.ParameterCode = ParamTbl.ParameterCode)");
                selectSQL.Append(@"     LEFT JOIN (" + getNameQry(3) + @" AS ParamName) ");
                selectSQL.Append(@"         ON ParamTbl.AmpMainID = ParamName.AmpMainID AND ParamTbl.ParameterCode = ParamName.KanriID");

                selectSQL.Append(@" WHERE AppAddr.AmpMainID = '" + ampMainID + @"' AND AppAddr.AmpSubID = '" + ampSubID + @"'");
                selectSQL.Append(@"  AND AppAddr.AppDivision = 410;"); // ヒストリ

                var dataManager = new DataManager();
                // ExecuteSelectSQL fills allDs with a table named after tmpTbl, which is read back
                // below by the same name.
                dataManager.ExecuteSelectSQL(selectSQL.ToString(), allDs, tmpTbl.TableName);
            }
            finally {
                // EndLoadData runs in finally so the temporary table leaves load mode even when
                // the query throws.
                tmpTbl.EndLoadData();
            }

            DataTable parameterNameTbl = allDs.Tables[tmpTbl.TableName];
            Func<string, string> GetParameterName = delegate(string appCode) {
                string query = String.Format("AppCode = {0}", appCode);
                // First throws when no row has the requested AppCode, so a missing name ends the
                // save with an exception before any file is opened.
                DataRow findRow = parameterNameTbl.Select(query).First();
                return findRow["ParameterName"].ToString();
            };

            // Codes 003, 004 and 005 are the ones LoadParamInfo uses for DispData1, DispData2 and
            // DispData3, so the array is in display-field order.
            string[] names = {GetParameterName("003"), GetParameterName("004"), GetParameterName("005")};
            return names;
        }

        /// <summary>
        /// ログファイル用の記録情報を作成
        /// テーブル情報から、記録履歴部分のみを取得し、変数に格納する
        /// </summary>
        /// <param name="dataTbl">リストテーブル</param>
        /// <returns>変数</returns>
        private List<StatusHistoryFileManager.StatusHistoryData> createStatusHistoryDatas(DSStatusHistory.TBL_StatusHistoryListDataTable dataTbl) {
            List<StatusHistoryFileManager.StatusHistoryData> dataList = new List<StatusHistoryFileManager.StatusHistoryData>();
            // Copies every row of the snapshot in table order, newest first, into plain data
            // objects for the file manager.
            foreach (DSStatusHistory.TBL_StatusHistoryListRow row in dataTbl.Rows) {
                StatusHistoryFileManager.StatusHistoryData data = new StatusHistoryFileManager.StatusHistoryData(){
                    DispNo = row.No,
                    DispData1 = row.DispData1,
                    DispData2 = row.DispData2,
                    DispData3_DEC = row.DispData3_DEC,
                    DispData3_HEX = row.DispData3_HEX
                };
                dataList.Add(data);
            }

            return dataList;
        }
        #endregion ステータスヒストリの記録保存機能

        #region ステータスヒストリの監視機能
        /// <summary>
        /// ステータスヒストリ監視
        /// </summary>
        private void StartMonitor() {
            // A new thread is created on every start, with CommonUtil.SetCulture applied before
            // Start; the button then switches to the SS03000_002 label, which PauseMonitor
            // compares against to tell that monitoring is running.
            this.thMonitor = new Thread(this.Monitor);
            CommonUtil.SetCulture(this.thMonitor);
            this.thMonitor.Start();

            this.btnMonitorStartStop.Text = ApplicationResourceManager.GetString("SS03000_002");
            // The menu item reuses the button text with the (&M) suffix, keeping M as its access
            // key.
            this.mnuItem_Monitor_StartStop.Text = this.btnMonitorStartStop.Text + JPK_MONITOR_START;
            // isPause is reset on every start, so a restart after a pause clears the flag.
            this.isPause = false;
        }

        /// <summary>
        /// 監視を停止する
        /// </summary>
        private void StopMonitor() {
            // Unlike PauseMonitor, this leaves isPause untouched and switches the label back to
            // SS03000_001.
            this.MonitorThreadAbort();
            this.btnMonitorStartStop.Text = ApplicationResourceManager.GetString("SS03000_001");
            this.mnuItem_Monitor_StartStop.Text = this.btnMonitorStartStop.Text + JPK_MONITOR_START;
        }

        /// <summary>
        /// 一時停止していた監視を再開する
        /// </summary>
        private void ReStartMonitor() {
            // Starts again only if the last PauseMonitor found monitoring running; otherwise the
            // stopped state is kept.
            if (this.isPause) {
                this.StartMonitor();
            }
        }


        private void PauseMonitor() {
            // Running state is judged from the button label, which stays on SS03000_002 while
            // paused; pausing twice sets isPause again and MonitorThreadAbort returns at once
            // because thMonitor is already null.
            if (this.btnMonitorStartStop.Text == ApplicationResourceManager.GetString("SS03000_002")) {
                this.isPause = true;
                this.MonitorThreadAbort();
            }
        }

        /// <summary>
        /// 監視スレッドを終了させる
        /// </summary>
        private void MonitorThreadAbort() {
            if (this.thMonitor == null) {
                return;
            }
            // Thread.Abort raises ThreadAbortException in the monitor thread wherever it is,
            // including inside Sleep or a pending request; clearing the field afterwards marks
            // monitoring as not running.
            this.thMonitor.Abort();
            this.thMonitor = null;
        }

        /// <summary>
        /// ステータスヒストリを周期的に読み取る監視スレッド処理
        /// 読み取りに失敗したら監視を停止する
        /// </summary>
        private void Monitor() {
            // Without a window handle, Invoke could not reach the UI thread, so the thread ends
            // without polling.
            if (this.IsHandleCreated == false) {
                return;
            }

            while (true) {

                // Each cycle repeats the full two-step read, parameters then history block, so
                // changes to the last index or the total since the previous cycle are picked up.
                bool sendRslt = this.SendReadStatusHistoryListRequest();
                if (sendRslt == false) {
                    // ポーリングに失敗、中止の処理
                    if (this.InvokeRequired) {
                        this.Invoke((MethodInvoker) delegate {
                            this.StopMonitor();
                        });
                    }
                    else {
                        this.StopMonitor();
                    }
                    return;
                }

                // One cycle lasts the time of the reads plus pollingPeriod milliseconds.
                Thread.Sleep(this.pollingPeriod);
            }
        }
        #endregion ステータスヒストリの監視機能

        #region ステータスヒストリのリセット機能

        #region リセット機能 機能部
        /// <summary>
        /// ステータスヒストリクリアを実行
        /// </summary>
        private void execStatusHistoryClear() {
            string caption = this.Text;
            string clearDisplayMsg = Resources.Msg_ConfirmStatusHistory;
            DialogResult rslt = MessageBox.Show(this, clearDisplayMsg , caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            // Nothing is sent to the amplifier unless the user confirms with OK.
            if (rslt != DialogResult.OK) {
                return;
            }

            // The progress dialog drives the clear: its Load starts the worker, its button stays
            // disabled until the worker finishes, and ShowDialog returns only once the dialog
            // closes, after which the worker and dialog are disposed.
            using (FrmProgress progressForm = new FrmProgress()) {

                using (BackgroundWorker bgWorker = new BackgroundWorker()) {
                    bool? clearResult = null;
                    string errMessage = null;
                    progressForm.Text = caption;
                    progressForm.ProgressImageVisible = false;
                    progressForm.ProgressBarStyle = ProgressBarStyle.Marquee;
                    progressForm.QuickDisplayTrick = true;
                    progressForm.Load += (sender, e) => {
                        bgWorker.RunWorkerAsync();
                    };
                    progressForm.CancelRequired += (sender, e) => {
                        progressForm.Close();
                    };
                    progressForm.FormClosing += (sender, e) => {
                        // Closing while the worker is busy requests cancellation and cancels the
                        // close; once RunWorkerCompleted has run, IsBusy is false and the dialog
                        // can close.
                        if (bgWorker.IsBusy) {
                            bgWorker.CancelAsync();
                            e.Cancel = true;
                        }
                    };
                    progressForm.CancelText = Resources.Text_FrmProgessButton;
                    progressForm.CancelEnabled = false;


                    // The adapter passes progress objects from the worker thread to
                    // ProgressChanged, where the state text is copied to the dialog.
                    var progAdapter = new BgWorkerProgressAdapter<StatusHistoryProgressInfo>(bgWorker);
                    progAdapter.ProgressChanged += (sender, e) => {
                        progressForm.ProgressText = e.State.StateText;
                    };

                    // async child processing
                    bgWorker.WorkerSupportsCancellation = true;
                    bgWorker.WorkerReportsProgress = true;
                    bgWorker.DoWork += (sender, e) => {
                        // The worker thread gets the same culture setup as the monitor thread
                        // before it reads resource strings for progress and error messages.
                        CommonUtil.SetCulture(Thread.CurrentThread);
                        clearResult = this.execStatusHistoryClearWork(progAdapter);
                    };
                    // An exception from DoWork arrives here as e.Error and is logged, with its
                    // text chosen by getExceptionMessage; success shows the success text, and
                    // either way the bar turns into a full block bar and the button is enabled so
                    // the user can close the dialog.
                    bgWorker.RunWorkerCompleted += (sender, e) => {
                        Exception ex = e.Error;
                        if (ex != null) {
                            LogManager.WriteErrorLog(ex);
                            errMessage = this.getExceptionMessage(ex, () => Resources.Msg_ProgressState_ClearFailed);

                            progressForm.ProgressText = errMessage;
                        }
                        else {
                            progressForm.ProgressText = Resources.Msg_ProgressState_ClearSuccess;
                        }

                        progressForm.ProgressBarStyle = ProgressBarStyle.Blocks;
                        progressForm.ProgressPercent = 100;
                        progressForm.CancelEnabled = true;
                    };

                    // flow start
                    progressForm.ShowDialog(this);
                }

            }
        }

        /// <summary>
        /// ステータスヒストリクリア処理を実行する
        /// </summary>
        /// <returns>実行できたか</returns>
        bool execStatusHistoryClearWork(IProgressAdapter<StatusHistoryProgressInfo> progAdapter) {

            // This runs on the worker thread, so PauseMonitor is invoked on the UI thread; it
            // stops polling so monitor reads do not interleave with the clear commands.
            this.Invoke((MethodInvoker)this.PauseMonitor);
            try {

                var sendProgInfo = new StatusHistoryProgressInfo {
                    StateText = Resources.Msg_ProgressState_ExecClear
                };

                progAdapter.ReportProgress(sendProgInfo);

                // ステータスヒストリのクリアを要求する
                this.sendServiceHistoryClear_Execute();

                // 初期化処理終了か受信可能になったかどうかを調べるステータスコード取得
                int ms = 600;
                // Polls the clear status every 600 ms until it reports normal, an unexpected code,
                // or the timeout from settings.
                this.waitCompleteStatusHistoryClear(ms);
                
            } finally {
                // The finally restarts polling on the UI thread whether the clear succeeded or
                // threw; an exception still reaches RunWorkerCompleted.
                this.Invoke((MethodInvoker)this.ReStartMonitor);
            }

            // Reached only when nothing threw, so the outcome is either true or an exception.
            return true;

        }

        private void sendServiceHistoryClear_Execute() {
            // Sends the execute request once through the logged command path; a failed exchange or
            // any answer other than the Execute status throws SetupApplicationException, whose
            // message the progress dialog shows.
            string str = StatusHistoryClearService.MakeSendCommand(StatusHistoryClearService.RequestCode.Execute);
            RequestProcess req = new RequestProcess(this.Axis.AxisNumber);
            req.SendService.Add(str);
            AxisUtils.LoggedCommandRequest(req);

            if (req.Result != CommunicationResult.Success) {
                throw new SetupApplicationException(Resources.Msg_ProgressState_ClearFailed);
            }

            var rcvCode =
                StatusHistoryClearService.ParseStatus(req.RecvService[0]);
            if (rcvCode != StatusHistoryClearService.StatusCode.Execute) {
                // The unexpected code is shown as two upper-case hex digits, e.g. 10 becomes 0A.
                string rcvCodeStr = (((int)rcvCode).ToString("X2"));
                string errMsg = Resources.Msg_ProgressState_ClearFailed + "\n"
                                + string.Format(Resources.Msg_ClearFailed_Detail_RcvCode, rcvCodeStr);
                throw new SetupApplicationException(errMsg);
            }
        }

        /// <summary>
        /// ステータスヒストリの初期化終了または受信可能になったか確認する
        /// </summary>
        /// <param name="pollTime">ポーリング周期</param>
        private void waitCompleteStatusHistoryClear(int pollTime) {

            // The timer is a thread that only sleeps for timeoutStatusHistoryClear ms, and the
            // loop treats its end as the timeout; e.g. a 10000 ms timeout with 600 ms sleeps
            // leaves room for about 17 status requests, fewer when requests take time.
            Thread abortTh = new Thread(() => {
                Thread.Sleep(this.timeoutStatusHistoryClear);
            });
            abortTh.Start();

            try {
                string str = StatusHistoryClearService.MakeSendCommand(StatusHistoryClearService.RequestCode.Status);
                RequestProcess req = new RequestProcess(this.Axis.AxisNumber);
                // The same request object is sent on every pass, and its Result and RecvService
                // are read after each send.
                req.SendService.Add(str);
                while (true) {
                    // The timeout is checked before each request, so it is noticed up to one poll
                    // interval late.
                    if (abortTh.IsAlive == false) {
                        string errMsg = Resources.Msg_ProgressState_ClearFailed + "\n"
                                        + Resources.Msg_ClearFailed_Detail_Timeout;
                        throw new SetupApplicationException(errMsg);
                    }

                    AxisUtils.LoggedCommandRequest(req);
                    if (req.Result != CommunicationResult.Success) {
                        throw new SetupApplicationException(Resources.Msg_ProgressState_ClearFailed);
                    }

                    StatusHistoryClearService.StatusCode rcvCode =
                        StatusHistoryClearService.ParseStatus(req.RecvService[0]);
                    // Execute means the clear is still running, so polling continues; Normal ends
                    // the wait successfully; any other code ends it with an error giving the code
                    // in hex.
                    if (rcvCode != StatusHistoryClearService.StatusCode.Execute) {
                        if (rcvCode == StatusHistoryClearService.StatusCode.Normal) {
                            break;
                        }
                        else {
                            string rcvCodeStr = (((int) rcvCode).ToString("X2"));
                            string errMsg = Resources.Msg_ProgressState_ClearFailed + "\n"
                                            + String.Format(Resources.Msg_ClearFailed_Detail_RcvCode, rcvCodeStr);
                            throw new SetupApplicationException(errMsg);

                        }
                    }

                    Thread.Sleep(pollTime);
                }
            }
            finally {
                // タイマーをキャンセルする
                if (abortTh != null) {
                    // The timer thread is aborted if it is still sleeping, so it does not outlive
                    // the wait, whether it ended by success or by an exception.
                    if (abortTh.IsAlive) {
                        abortTh.Abort();
                        abortTh = null;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for no exception, the prepared message of a SetupApplicationException,
        /// otherwise the caller's common message, falling back to MSG_E000 if producing that
        /// message throws.
        /// </summary>
        private string getExceptionMessage(Exception ex, Func<string> getCommonMsg) {
            if (ex == null) {
                return null;
            }

            SetupApplicationException setupEx = ex as SetupApplicationException;
            if (setupEx != null) {
                // 共通の通信ではないエラー
                // => システムメッセージ
                return setupEx.Message;
            }

            try {
                return getCommonMsg();
            }
            catch {
                return MessageManager.GetMessage("MSG_E000");
            }
        }

        #endregion リセット機能 機能部
        #endregion ステータスヒストリのリセット機能


        #endregion 機能

        #region アプリケーションシリーズのモーターステータスモニター特化
        // ---------------
        // --- 補助定義 ---
        // ---------------
        #region 補助定義
        private class StatusHistoryProgressInfo {
            /// <summary>
            /// Text of the current step, copied into the progress dialog by the ProgressChanged
            /// handler.
            /// </summary>
            public string StateText {
                get;
                set;
            }
        }
        #endregion


        #region アンプのメモリへの問い合わせ及びパネルへの表示関連

        /// <summary>
        /// Maps each of the six ParamType values to the application address entry of division 410
        /// with codes 000 to 005, in enum order; the form reads addresses, data lengths, data types
        /// and names through its indexer.
        /// </summary>
        private class StatusHistoryParamManager {
            private const string AppDivStatusHistory = "410"; // ステータスヒストリ

            /// <summary>
            /// 機能に関するパラメータの種類
            /// </summary>
            public enum ParamType {
                /// <summary>パラメータ1:スタートアドレス</summary>
                StartAddress,
                /// <summary>パラメータ2:最新ステータスヒストリ記録番号</summary>
                LastIndex,
                /// <summary>パラメータ3:総ステータスヒストリ記録可能数</summary>
                TotalData,
                /// <summary>パラメータ4:表示形式1:アドレス･機能取込&アドレス</summary>
                DispData1,
                /// <summary>パラメータ5:表示形式2:アドレス･機能取込&アドレス</summary>
                DispData2,
                /// <summary>パラメータ6:表示形式3:アドレス･機能取込</summary>
                DispData3
            }

            /// <summary>
            /// 機能に関するパラメータ情報
            /// </summary>
            private Dictionary<ParamType, ApplicationAddressInfoManager.AppAddrInfo> paramInfos
                    = new Dictionary<ParamType, ApplicationAddressInfoManager.AppAddrInfo>();

            /// <summary>
            /// 機能に関するパラメータ情報のアクセサ
            /// </summary>
            /// <param name="type">パラメータの種類</param>
            /// <returns>機能に関するパラメータ情報</returns>
            public ApplicationAddressInfoManager.AppAddrInfo this[ParamType type] {
                get {
                    ApplicationAddressInfoManager.AppAddrInfo result;
                    // An unknown or not yet loaded type yields null instead of throwing, so
                    // callers that dereference the result fail with NullReferenceException before
                    // LoadParamInfo has run.
                    paramInfos.TryGetValue(type, out result);
                    return result;
                }
            }

            /// <summary>
            /// 機能に関するパラメータ情報を取得する
            /// </summary>
            /// <param name="ampInfoRow">アンプ情報</param>
            /// <param name="appAddrTable">アプリケーションパラメータアドレス一覧</param>
            public void LoadParamInfo(DSAmpInfo.TBL_010_AmpRow ampInfoRow,
                                        DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable) {
                // Clearing first lets the map be reloaded; without it Dictionary.Add would throw
                // for keys already present.
                paramInfos.Clear();

                Func<string, string, ApplicationAddressInfoManager.AppAddrInfo> getAppAddrInfo = (appDivision, appCode) => {

                    // The row is looked up by division and code, and AppAddrInfo is built from it
                    // for address, length, type and name access.
                    DSAmpInfo.TBL_500_SetupApplicationAddressRow row = appAddrTable.SelectRow(appDivision, appCode);
                    var result = new ApplicationAddressInfoManager.AppAddrInfo(row);
                    return result;
                };

                // アプリケーションアドレス情報
                this.paramInfos.Add(ParamType.StartAddress,
                                    getAppAddrInfo(AppDivStatusHistory, "000"));
                this.paramInfos.Add(ParamType.LastIndex,
                                    getAppAddrInfo(AppDivStatusHistory, "001"));
                this.paramInfos.Add(ParamType.TotalData,
                                    getAppAddrInfo(AppDivStatusHistory, "002"));
                this.paramInfos.Add(ParamType.DispData1,
                                    getAppAddrInfo(AppDivStatusHistory, "003"));
                this.paramInfos.Add(ParamType.DispData2,
                                    getAppAddrInfo(AppDivStatusHistory, "004"));
                this.paramInfos.Add(ParamType.DispData3,
                                    getAppAddrInfo(AppDivStatusHistory, "005"));
            }

        }

        #endregion

        #endregion
        #endregion
        /// <summary>
        /// Holds one record's three fields as hex strings, already byte-reordered by
        /// parseHistoryRecord where needed.
        /// </summary>
        internal struct StatusHistory {
            public string DispData1;
            public string DispData2;
            public string DispData3;
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip mnuStatusHistory;
        private ToolStripMenuItem mnuItem_File;
        private ToolStripMenuItem mnuItem_File_SaveAs;
        private ToolStripMenuItem mnuItem_File_Close;
        private ToolStripMenuItem mnuItem_Amp;
        private ToolStripMenuItem mnuItem_Amp_HistoryClear;
        private ToolStripMenuItem mnuItem_Monitor;
        private ToolStripMenuItem mnuItem_Monitor_StartStop;
        private Panel pnlMonitorTool;
        private Button btnMonitorStartStop;
        private Panel pnlStatusHistory;
        private DataGridView dgvStatusHistoryList;
        private ToolStripMenuItem mnuItem_Help;
        private ToolStripMenuItem mnuItem_HelpManual;

        /// <summary>
        /// Disposes the designer container, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu with File, Amp, Monitor and Help, a panel with the start/stop button and
        /// a panel with the grid, with texts and layout taken from the form's resources; the grid
        /// is read-only, without row headers or user-added and deleted rows, and its AutoSize
        /// header mode is replaced later by createDgvStatusHistoryList.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStatusHistory));
            this.mnuStatusHistory = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.mnuItem_File = new ToolStripMenuItem();
            this.mnuItem_File_SaveAs = new ToolStripMenuItem();
            this.mnuItem_File_Close = new ToolStripMenuItem();
            this.mnuItem_Amp = new ToolStripMenuItem();
            this.mnuItem_Amp_HistoryClear = new ToolStripMenuItem();
            this.mnuItem_Monitor = new ToolStripMenuItem();
            this.mnuItem_Monitor_StartStop = new ToolStripMenuItem();
            this.mnuItem_Help = new ToolStripMenuItem();
            this.mnuItem_HelpManual = new ToolStripMenuItem();
            this.pnlMonitorTool = new Panel();
            this.btnMonitorStartStop = new Button();
            this.pnlStatusHistory = new Panel();
            this.dgvStatusHistoryList = new DataGridView();
            this.pnlBase.SuspendLayout();
            this.mnuStatusHistory.SuspendLayout();
            this.pnlMonitorTool.SuspendLayout();
            this.pnlStatusHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatusHistoryList)).BeginInit();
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
            // mnuStatusHistory
            // 
            this.mnuStatusHistory.AccessibleDescription = null;
            this.mnuStatusHistory.AccessibleName = null;
            resources.ApplyResources(this.mnuStatusHistory, "mnuStatusHistory");
            this.mnuStatusHistory.BackgroundImage = null;
            this.mnuStatusHistory.Font = null;
            this.mnuStatusHistory.Items.AddRange(new ToolStripItem[] {
            this.mnuItem_File,
            this.mnuItem_Amp,
            this.mnuItem_Monitor,
            this.mnuItem_Help});
            this.mnuStatusHistory.Name = "mnuStatusHistory";
            // 
            // mnuItem_File
            // 
            this.mnuItem_File.AccessibleDescription = null;
            this.mnuItem_File.AccessibleName = null;
            resources.ApplyResources(this.mnuItem_File, "mnuItem_File");
            this.mnuItem_File.BackgroundImage = null;
            this.mnuItem_File.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuItem_File_SaveAs,
            this.mnuItem_File_Close});
            this.mnuItem_File.Name = "mnuItem_File";
            this.mnuItem_File.ShortcutKeyDisplayString = null;
            // 
            // mnuItem_File_SaveAs
            // 
            this.mnuItem_File_SaveAs.AccessibleDescription = null;
            this.mnuItem_File_SaveAs.AccessibleName = null;
            resources.ApplyResources(this.mnuItem_File_SaveAs, "mnuItem_File_SaveAs");
            this.mnuItem_File_SaveAs.BackgroundImage = null;
            this.mnuItem_File_SaveAs.Name = "mnuItem_File_SaveAs";
            this.mnuItem_File_SaveAs.ShortcutKeyDisplayString = null;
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
            // mnuItem_Amp
            // 
            this.mnuItem_Amp.AccessibleDescription = null;
            this.mnuItem_Amp.AccessibleName = null;
            resources.ApplyResources(this.mnuItem_Amp, "mnuItem_Amp");
            this.mnuItem_Amp.BackgroundImage = null;
            this.mnuItem_Amp.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuItem_Amp_HistoryClear});
            this.mnuItem_Amp.Name = "mnuItem_Amp";
            this.mnuItem_Amp.ShortcutKeyDisplayString = null;
            // 
            // mnuItem_Amp_HistoryClear
            // 
            this.mnuItem_Amp_HistoryClear.AccessibleDescription = null;
            this.mnuItem_Amp_HistoryClear.AccessibleName = null;
            resources.ApplyResources(this.mnuItem_Amp_HistoryClear, "mnuItem_Amp_HistoryClear");
            this.mnuItem_Amp_HistoryClear.BackgroundImage = null;
            this.mnuItem_Amp_HistoryClear.Name = "mnuItem_Amp_HistoryClear";
            this.mnuItem_Amp_HistoryClear.ShortcutKeyDisplayString = null;
            // 
            // mnuItem_Monitor
            // 
            this.mnuItem_Monitor.AccessibleDescription = null;
            this.mnuItem_Monitor.AccessibleName = null;
            resources.ApplyResources(this.mnuItem_Monitor, "mnuItem_Monitor");
            this.mnuItem_Monitor.BackgroundImage = null;
            this.mnuItem_Monitor.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuItem_Monitor_StartStop});
            this.mnuItem_Monitor.Name = "mnuItem_Monitor";
            this.mnuItem_Monitor.ShortcutKeyDisplayString = null;
            // 
            // mnuItem_Monitor_StartStop
            // 
            this.mnuItem_Monitor_StartStop.AccessibleDescription = null;
            this.mnuItem_Monitor_StartStop.AccessibleName = null;
            resources.ApplyResources(this.mnuItem_Monitor_StartStop, "mnuItem_Monitor_StartStop");
            this.mnuItem_Monitor_StartStop.BackgroundImage = null;
            this.mnuItem_Monitor_StartStop.Name = "mnuItem_Monitor_StartStop";
            this.mnuItem_Monitor_StartStop.ShortcutKeyDisplayString = null;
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
            // pnlMonitorTool
            // 
            this.pnlMonitorTool.AccessibleDescription = null;
            this.pnlMonitorTool.AccessibleName = null;
            resources.ApplyResources(this.pnlMonitorTool, "pnlMonitorTool");
            this.pnlMonitorTool.BackgroundImage = null;
            this.pnlMonitorTool.Controls.Add(this.btnMonitorStartStop);
            this.pnlMonitorTool.Font = null;
            this.pnlMonitorTool.Name = "pnlMonitorTool";
            // 
            // btnMonitorStartStop
            // 
            this.btnMonitorStartStop.AccessibleDescription = null;
            this.btnMonitorStartStop.AccessibleName = null;
            resources.ApplyResources(this.btnMonitorStartStop, "btnMonitorStartStop");
            this.btnMonitorStartStop.BackgroundImage = null;
            this.btnMonitorStartStop.Font = null;
            this.btnMonitorStartStop.Name = "btnMonitorStartStop";
            this.btnMonitorStartStop.UseVisualStyleBackColor = true;
            // 
            // pnlStatusHistory
            // 
            this.pnlStatusHistory.AccessibleDescription = null;
            this.pnlStatusHistory.AccessibleName = null;
            resources.ApplyResources(this.pnlStatusHistory, "pnlStatusHistory");
            this.pnlStatusHistory.BackgroundImage = null;
            this.pnlStatusHistory.Controls.Add(this.dgvStatusHistoryList);
            this.pnlStatusHistory.Font = null;
            this.pnlStatusHistory.Name = "pnlStatusHistory";
            // 
            // dgvStatusHistoryList
            // 
            this.dgvStatusHistoryList.AccessibleDescription = null;
            this.dgvStatusHistoryList.AccessibleName = null;
            this.dgvStatusHistoryList.AllowUserToAddRows = false;
            this.dgvStatusHistoryList.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvStatusHistoryList, "dgvStatusHistoryList");
            this.dgvStatusHistoryList.BackgroundImage = null;
            this.dgvStatusHistoryList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStatusHistoryList.Font = null;
            this.dgvStatusHistoryList.Name = "dgvStatusHistoryList";
            this.dgvStatusHistoryList.ReadOnly = true;
            this.dgvStatusHistoryList.RowHeadersVisible = false;
            this.dgvStatusHistoryList.RowTemplate.Height = 21;
            // 
            // FrmStatusHistory
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlStatusHistory);
            this.Controls.Add(this.pnlMonitorTool);
            this.Controls.Add(this.mnuStatusHistory);
            this.Font = null;
            this.Icon = null;
            this.MainMenuStrip = this.mnuStatusHistory;
            this.Name = "FrmStatusHistory";
            this.Controls.SetChildIndex(this.mnuStatusHistory, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.pnlMonitorTool, 0);
            this.Controls.SetChildIndex(this.pnlStatusHistory, 0);
            this.pnlBase.ResumeLayout(false);
            this.mnuStatusHistory.ResumeLayout(false);
            this.mnuStatusHistory.PerformLayout();
            this.pnlMonitorTool.ResumeLayout(false);
            this.pnlStatusHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatusHistoryList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
