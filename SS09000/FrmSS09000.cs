/*
 * Shows a tabbed screen for reading and writing amplifier addresses directly, using one shared
 * address-input control that is moved into whichever of the eight tab pages is selected. Each page
 * keeps its own mode, start address, length and grid table in its Tag; Deselecting saves the
 * control's state there and Selected loads it back. The first four pages are read/write and are
 * read once on first display; the last four are monitor pages that start a background thread which
 * reads, then sleeps for the span set in numMonitorSpan. Reads and writes build a RequestProcess
 * for the axis number, send it and pass the reply back to the control. Leaving a tab or closing
 * the form aborts the monitor thread, and menu and toolbar items open a transfer dialog between
 * amplifier and file.
 */
#region Namespace

using System;
using System.Collections.Generic;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00140;

#endregion

namespace CalvaVik.SetupSystem.SS09000
{
    /// <summary>
    /// 直接モニタ
    /// </summary>
    public partial class FrmSS09000 : FrmSS00101
    {
        #region 定数
        /// <summary>
        /// Initial InputLen given to all eight pages in SetTabLoadInit.
        /// </summary>
        private const byte DEFAULT_INPUT_LEN = 2;       // デフォルトの入力幅(ワード)
        /// <summary>
        /// Default monitor span, used as milliseconds by Thread.Sleep in Monitor; SetLoadInit also
        /// writes it into numMonitorSpan, replacing the designer's initial value.
        /// </summary>
        private const int TIME_MONITOR_SPAN = 100;      // モニター間隔
        #endregion

        #region フィールド

        // 共通コントロール
        private CtrlAddressInput inputContorol;

        // モニターで使用するスレッド
        private Thread thMonitor;

        // モニター間隔
        private int imoniSpan = TIME_MONITOR_SPAN;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// クラス初期化
        /// </summary>
        public FrmSS09000()
        {
            // InitializeComponent はデザイナで呼び出されます。
            InitializeComponent();

            // One control instance serves every tab; tabDirectMonitor_Selected re-parents it, so
            // page-specific data must live in each page's Tag and not in the control.
            inputContorol = new CtrlAddressInput();
            // Read and write requests raised by the control's own buttons, or by
            // menuRead/menuWrite through ReadButtonClick/WriteButtonClick, arrive at these two
            // handlers.
            inputContorol.AddressReadCommit += new EventHandler(inputContorol_AddressReadCommit);
            inputContorol.AddressWriteCommit += new CtrlAddressInput.AddressWriteCommitEventHandler(inputContorol_AddressWriteCommit);
        }

        #endregion

        #region イベント (フォーム/コントロール)

        /// <summary>
        /// フォームが開かれた直後に発生します。
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源 (System.Object型) です。 
        /// </param>
        /// <param name="e">
        /// イベント データ (System.EventArgs型) を格納しているオブジェクトです。 
        /// </param>
        private void FrmSS09000_Load(object sender, EventArgs e)
        {
            // 軸情報により生成
            inputContorol.AxisManager = Axis;

            // 初期表示設定(画面)
            SetLoadInit();

            // 初期表示設定(タブの中身)
            SetTabLoadInit();

            //表示対象のタブを、EEPROMにしておく。
            TabControlEventArgs te = new TabControlEventArgs(
                                              this.tabDirectMonitor.TabPages[0],
                                              0,
                                              TabControlAction.Selected);

            //表示更新
            this.tabDirectMonitor_Selected(this.tabDirectMonitor, te);
            
        }

        /// <summary>
        /// 画面表示を初期化します。
        /// </summary>
        private void SetLoadInit()
        {
            // 仮想サーボアンプの場合
            if (Axis.IsSpecialAmp)
            {
                // Only the amplifier-to-file transfer is blocked here; menuToAmp and tsbToAmp
                // remain enabled for the special amplifier.
                this.menuToFile.Enabled = false;                        // アンプから転送を禁止する
                this.tsbToFile.Enabled  = false;                        // アンプから転送を禁止する
            }

            // inputContorol_MonitorStart copies this value into imoniSpan, so it becomes the first
            // monitor interval.
            this.numMonitorSpan.Value = TIME_MONITOR_SPAN;              // モニター間隔を設定
            // Hidden until a Monitor page is selected; tabDirectMonitor_Selected toggles
            // visibility per page mode.
            this.pnlMonitorSpanVisible.Visible = false;                 // モニター間隔を非表示にしておく

        }

        /// <summary>
        /// タブの中身を初期化します。
        /// </summary>
        private void SetTabLoadInit()
        {
            // Fallback start addresses of six zeros, kept when the amplifier is special or the
            // amplifier table is null or empty.
            string strEepStart = String.Empty.PadLeft(6, '0');
            string strParaStart = String.Empty.PadLeft(6, '0');

            // 軸情報から読込開始アドレスを取得する
            if (!Axis.IsSpecialAmp)
            {
                // Only row 0 of the amplifier table is consulted; any further rows are ignored.
                SetupSystem.SS00080.DSAmpInfo.TBL_010_AmpDataTable tableAmp = Axis.TBL010Amp;
                if (tableAmp != null && tableAmp.Rows.Count > 0)
                {
                    SetupSystem.SS00080.DSAmpInfo.TBL_010_AmpRow r = tableAmp[0];

                    // Left-pads to six characters, e.g. "1A0" becomes "0001A0"; values already six
                    // or more characters long are left unchanged.
                    strEepStart = r.EEPROMFrom.PadLeft(6, '0');
                    strParaStart = r.RAMFrom.PadLeft(6, '0');
                }
            }


            // Eight iterations match the eight pages. TabPages order follows the designer's Add
            // order (tabPage1, 6, 7, 8, 2, 3, 4, 5), so indexes 0 to 3 are tabPage1, 6, 7 and 8.
            for (int iPageLp = 0; iPageLp < 8; iPageLp++)
            {
                ClsPageInputInfo info = new ClsPageInputInfo();

                // Indexes 0 to 3 become read/write pages starting at the EEPROM address; indexes 4
                // to 7 become monitor pages starting at the RAM address.
                if (iPageLp < 4)
                {
                    info.InputMode = ClsPageInputInfo.PageInputType.ReadWrite;    // 入力モードを入出力に設定
                    info.InputAddress = strEepStart;                              // 読込開始アドレスはEEPROM i.aの値を利用
                }
                else
                {
                    info.InputMode = ClsPageInputInfo.PageInputType.Monitor;      // 入力モードをモニタに設定
                    info.InputAddress = strParaStart;                             // 読込開始アドレスはパラメータのアドレスを利用
                }

                info.InputLen = DEFAULT_INPUT_LEN;                              // 入力幅
                // Each page receives its own table from GetCloneTable. An empty table is what
                // tabDirectMonitor_Selected uses to decide that a read/write page still needs its
                // first read.
                info.GridTable = inputContorol.GetCloneTable();                 // 個別ページに格納するデータテーブル
                
                // Selected and Deselecting cast Tag to ClsPageInputInfo without checks, so every
                // page must be given one here before the first selection.
                this.tabDirectMonitor.TabPages[iPageLp].Tag = info;             // タブに初期情報を設定する
            }
        }

        /// <summary>
        /// フォームが閉じられたときに発生するイベントです。
        /// </summary>
        ///<param name="e">
        /// イベント データを格納している FormClosedEventArgs (FormClosedEventArgs クラスの) オブジェクト。 
        /// </param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // モニターを停止する
            StopMonitor();

            // フォーム閉じる
            base.OnFormClosed(e);
        }

        #endregion

        #region イベント (共通コントロール)

        #region タブコントロール
        
        /// <summary>
        /// TabPageオブジェクトがタブコントロールで選択された後で発生します。
        /// </summary>
        ///<param name="e">
        /// TabControlEventArgs型のイベントデータオブジェクトです。
        /// </param>
        private void tabDirectMonitor_Selected(object sender, TabControlEventArgs e)
        {
            // 画面描画を中断
            this.SuspendLayout();

            // The finally block makes sure ResumeLayout runs even when loading the page or
            // starting a read throws.
            try
            {
                // コントロールがすでにフォーム上にいるか？
                if (inputContorol.ParentForm != null)
                {
                    // Skipped on the first call from FrmSS09000_Load, because the control has not
                    // been placed yet; Controls.Add below moves the control onto the new page in
                    // any case.
                    inputContorol.ParentForm.Controls.Remove(inputContorol);          // 前のフォーム上のコントロールを削除する
                }

                // ページをタブを表示されたタブに追加する
                e.TabPage.Controls.Add(inputContorol);

                // タブ全体をさらに覆うように配置する
                inputContorol.Dock = DockStyle.Fill;

                // タブに保存した情報を取り出す
                ClsPageInputInfo info = (ClsPageInputInfo)e.TabPage.Tag;

                // モニター周期表示
                this.pnlMonitorSpanVisible.Visible = (info.InputMode == ClsPageInputInfo.PageInputType.Monitor);

                // 図形入力画面表示
                inputContorol.LoadPage(info);

                // 特殊アンプ以外
                if (!Axis.IsSpecialAmp)
                {
                    // The amplifier read/write menu is enabled only on ReadWrite pages. For the
                    // special amplifier this line is skipped and the menu keeps its current state.
                    menuAmp.Enabled = (info.InputMode == ClsPageInputInfo.PageInputType.ReadWrite); // アンプはReadWriteを使わないため、読み書き無効を行う
                }

                // 入力方式によって読込方式を分岐
                if (info.InputMode == ClsPageInputInfo.PageInputType.Monitor)
                {
                    // Monitor pages start polling immediately; inputContorol_MonitorStart first
                    // stops any thread that is still running.
                    inputContorol_MonitorStart();                       // 読込スレッドを生成
                }
                else
                {
                    // 読みのみのテーブルからデータがとれていない場合は、一度アドレスを読込む
                    if (info.GridTable.Rows.Count < 1)
                    {
                        // A read/write page is read only while its table has no rows, normally on
                        // its first visit; later visits show the rows SavePage kept.
                        inputContorol_AddressReadCommit(this, new EventArgs());
                    }
                }
            }
            finally
            {
                // 画面描画の再開
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// TabPageオブジェクトが閉じられる前に発生します。
        /// </summary>
        ///<param name="e">
        /// TabControlCancelEventArgs型のイベントデータオブジェクトです。 
        /// </param>
        private void tabDirectMonitor_Deselecting(object sender, TabControlCancelEventArgs e)
        {

            // タブに保存した情報を取り出す
            ClsPageInputInfo info = (ClsPageInputInfo)e.TabPage.Tag;

            // 入力したデータを保存する
            inputContorol.SavePage(info);

            // モニターを停止する
            StopMonitor();
        }

        #endregion


        #region 共通コントロール

        /// <summary>
        /// 読み取りボタンが押されたときに発生します。
        /// </summary>
        ///<param name="e">
        /// EventArgs型のイベントデータオブジェクトです。 
        /// </param>
        private void inputContorol_AddressReadCommit(object sender, EventArgs e)
        {
            // スレッドが存在する場合
            if (thMonitor != null)
            {
                // スレッドが停止していればモニターを再開
                if (!thMonitor.IsAlive)
                {
                    // A thread object that is no longer alive is replaced by a new monitor thread.
                    // If the thread is still alive, this handler does nothing. After StopMonitor
                    // has cleared thMonitor, the one-shot read in the else branch is used instead.
                    inputContorol_MonitorStart();

                    return;
                }
            }
            else
            {
                // スレッドが存在しない場合は、通常通り読み込む
                SendAddressRequest();
            }

        }

        /// <summary>
        /// 読み込みボタイベントから、パラメータの読み込みを行います。
        /// </summary>
        ///<returns>
        /// 送受信結果がTRUE:通信成功/FALSE:通信失敗(受信不正含む)
        /// </returns>
        private bool SendAddressRequest()
        {
            // 通信要求クラスを生成
            RequestProcess req = new RequestProcess(Byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));

            // 送信文字列を要求に設定

            // 要求コマンドの取得
            string startAdderss = inputContorol.GridAddress;
            // 一度読み込み動作をしていた場合
            if (inputContorol.CommitAddress.Length > 0)
            {
                // A pending CommitAddress takes precedence over GridAddress and is cleared after
                // this single use, so the next call falls back to GridAddress again.
                startAdderss = inputContorol.CommitAddress;       // 開始アドレス取得
                inputContorol.CommitAddress = string.Empty;     // アドレス情報を初期化
            }

            // リードワードセット
            byte readWordLen = inputContorol.GridByteLength;
            // 一度読み込み動作をしていた場合
            if (inputContorol.CommitLen > 0)
            {
                // Same single-use rule for the length: a non-zero CommitLen overrides
                // GridByteLength once and is reset to 0.
                readWordLen = inputContorol.CommitLen;
                inputContorol.CommitLen = 0;
            }

            // 送信データは１軸のみの対応
            req.SendService.Add(AddressParameterReadService.CreateSendServiceString(startAdderss, readWordLen, 8));
            // After Send, AddressReadRecive inspects req.Result and the first received string.
            Send(req);

            // 受信処理
            AddressReadRecive(req);

            // True only when the communication result is Success.
            return req.Result == CommunicationResult.Success;     // 結果返却(TRUE:正常 FALSE:異常)
        }

        
        /// <summary>
        /// 被読み込みボタイベントから、指定パラメータの読み込みを行います。
        /// </summary>
        ///<param name="address">
        /// 要求アドレス(コンフリクトしないように引数で明示的に指定する)
        /// </param>
        private void SendAddressRequest(string address)
        {
            // 通信要求クラスを生成
            RequestProcess req = new RequestProcess(Byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));

            // 送信文字列を要求に設定
            req.SendService.Add(AddressParameterReadService.CreateSendServiceString(address, inputContorol.GridByteLength, 1));
            // Used after a single-address write to read back the written address with count 1, so
            // AddressReadRecive takes its "01" branch.
            Send(req);

            // 受信処理
            AddressReadRecive(req);
        }

        /// <summary>
        /// 入力されたアドレスからデータの読込を行います。
        /// </summary>
        ///<param name="req">
        /// RequestProcess型のコマンドデータオブジェクトです。
        /// </param>
        protected void AddressReadRecive(RequestProcess req)
        {
            // 画面がクローズされていた場合には受信しない
            if (!this.IsHandleCreated)
            {
                // Also guards calls from the monitor thread that arrive after the form's handle no
                // longer exists.
                return;
            }

            // 受信が失敗したものは返却
            if (req.Result != CommunicationResult.Success)
            {
                // On a failed exchange the grid keeps its previous values.
                return;
            }

            // Only the first send string is examined, and only when it starts with "81"; any other
            // request string is ignored.
            if (req.SendService[0].StartsWith("81"))
            {
                string[] args = AddressParameterReadService.ParseSendData(req.SendService[0]);

                // コマンドで分岐
                if (args[3].Equals("01"))
                {
                    // The address is cut to the last MaxLength characters of the parsed address,
                    // e.g. "00001234" with MaxLength 6 becomes "001234". The "01" branch updates
                    // the value at that single address.
                    inputContorol.UpdateAddressValue(args[1].Substring(args[1].Length - inputContorol.atxtAddress.MaxLength), byte.Parse(args[2]), req.RecvService[0]);
                }
                else if(args[3].Equals(8.ToString("00")))
                {
                    // "08" is built as 8.ToString("00"), the same 8 that the parameterless
                    // SendAddressRequest passes. This branch refreshes the whole list from the
                    // received data.
                    inputContorol.RefleshList(args[1].Substring(args[1].Length - inputContorol.atxtAddress.MaxLength), byte.Parse(args[2]), req.RecvService[0]);
                }
            }
            
        }

        /// <summary>
        /// 書込ボタンが押されたときに発生します。
        /// </summary>
        ///<param name="e">
        /// AddressWriteCommitEventArgs型のイベントデータオブジェクトです。 
        /// </param>
        private void inputContorol_AddressWriteCommit(object sender, AddressWriteCommitEventArgs e)
        {
            // 通信要求クラスを生成
            RequestProcess req = new RequestProcess(Byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));

            // 通信データ取得
            for (int iLp = 0; iLp < e.WriteAddresses.Length; iLp++)
            {
                // One write service is created per address; WriteAddresses and WriteValues are
                // paired by index, and the loop length comes from WriteAddresses.
                req.SendService.Add(AddressParameterWriteService.CreateSendServiceString(e.WriteAddresses[iLp], inputContorol.GridByteLength, e.WriteValues[iLp]));
            }

            Send(req);
            // When the write fails, nothing is re-read and the grid page is not advanced.
            if (req.Result != CommunicationResult.Success)
            {
                return;
            }

            // In All mode the grid moves to its next page. Controls[0] of the selected tab is the
            // shared input control placed there by tabDirectMonitor_Selected.
            if (e.WriteMode == AddressWriteCommitEventArgs.TypeWriteMode.All)
            {
                CtrlAddressInput ctl = (CtrlAddressInput)this.tabDirectMonitor.SelectedTab.Controls[0];
                ctl.NextGridPage();
            }
            else
            {
                // Otherwise only the first written address is read back to refresh its displayed
                // value.
                SendAddressRequest(e.WriteAddresses[0]);
            }

        }

        #endregion

        #region モニタコントロール

        /// <summary>
        /// モニタースレッドを開始します。
        /// </summary>
        private void inputContorol_MonitorStart()
        {
            // Stopping first keeps at most one monitor thread started through this method.
            StopMonitor();

            //イベント(非同期タスクからのUI操作防止)
            this.imoniSpan = Convert.ToInt32(this.numMonitorSpan.Value);

            // The loop in Monitor reads imoniSpan on every pass, so changes made later in
            // numMonitorSpan take effect on the next sleep.
            thMonitor = new Thread(new ThreadStart(Monitor));
            // The culture is applied to the thread before Start.
            CommonUtil.SetCulture(thMonitor);
            thMonitor.Start();
        }

        /// <summary>
        /// 現在、稼動中のモニター用スレッドを止めます。
        /// </summary>
        private void StopMonitor()
        {
            // No thread exists, for example on the first selection or after a previous stop.
            if (thMonitor == null)
            {
                return;
            }

            // Clearing the reference after Abort lets inputContorol_AddressReadCommit and later
            // StopMonitor calls see that no monitor exists.
            thMonitor.Abort();      // スレッド動作中止
            thMonitor = null;       // 動作不能状態
        }

        /// <summary>
        ///モニターのループを管理します。
        /// </summary>
        private void Monitor()
        {
            // 画面がクローズされていた場合にはスレッドを中止
            if (!this.IsHandleCreated)
            {
                // The handle check runs only once, before the loop starts.
                return;
            }

            // Ends only when StopMonitor aborts the thread. Each pass reads and then sleeps, e.g.
            // with 100 ms the thread waits 100 ms plus the communication time between reads.
            while (true)
            {
                // Goes through the parameterless overload, so a pending CommitAddress or CommitLen
                // is used on the first pass and GridAddress and GridByteLength are used
                // afterwards.
                SendAddressRequest();          // 再読込
                Thread.Sleep(imoniSpan);        // 指定間隔の停止(ミリセカンド)
            }
        }

        /// <summary>
        /// 設定した間隔の再読込を行うためのイベントです。
        /// </summary>
        ///<param name="e">
        /// EventArgs型のイベントデータオブジェクトです。 
        /// </param>
        private void numMonitorSpan_ValueChanged(object sender, EventArgs e)
        {
            //イベント(非同期タスクからのUI操作防止)
            this.imoniSpan = Convert.ToInt32(this.numMonitorSpan.Value);
        }

        /// <summary>
        /// 設定した間隔の再読込を行うためのイベントです。(更新チェックも併用)
        /// </summary>
        ///<param name="e">
        /// KeyEventArgs型のイベントデータオブジェクトです。 
        /// </param>
        private void numMonitorSpan_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Return applies the span at once; otherwise the value reaches imoniSpan only
            // when the Validated handler runs.
            if (e.KeyCode == Keys.Return)
            {
                //イベント(非同期タスクからのUI操作防止)
                this.imoniSpan = Convert.ToInt32(this.numMonitorSpan.Value);
            }
        }

        #endregion


        #region メニュー

        /// <summary>
        /// 終了メニュークリック処理
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源 (System.Object型) です。 
        /// </param>
        /// <param name="e">
        /// イベント データ (System.EventArgs型) を格納しているオブジェクトです。 
        /// </param>
        private void menuClose_Click(object sender, EventArgs e)
        {
            // Closing leads to OnFormClosed, which stops the monitor thread.
            this.Close();
        }

        /// <summary>
        /// アンププから転送メニュークリック処理
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源 (System.Object型) です。 
        /// </param>
        /// <param name="e">
        /// イベント データ (System.EventArgs型) を格納しているオブジェクトです。 
        /// </param>
        private void menuRead_Click(object sender, EventArgs e)
        {
            // スイッチ踏んだのと一緒にする
            CtrlAddressInput ctl = (CtrlAddressInput)this.tabDirectMonitor.SelectedTab.Controls[0];
            // Runs the same path as the control's read button, which ends in
            // inputContorol_AddressReadCommit.
            ctl.ReadButtonClick();
        }

        /// <summary>
        /// アンプへ転送メニュークリック処理
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源 (System.Object型) です。 
        /// </param>
        /// <param name="e">
        /// イベント データ (System.EventArgs型) を格納しているオブジェクトです。 
        /// </param>
        private void menuWrite_Click(object sender, EventArgs e)
        {
            // スイッチ踏んだのと一緒にする
            CtrlAddressInput ctl = (CtrlAddressInput)this.tabDirectMonitor.SelectedTab.Controls[0];
            // Runs the same path as the control's write button, which ends in
            // inputContorol_AddressWriteCommit.
            ctl.WriteButtonClick();
        }

        /// <summary>
        /// ファイルへ転送メニュークリック処理
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源 (System.Object型) です。 
        /// </param>
        /// <param name="e">
        /// イベント データ (System.EventArgs型) を格納しているオブジェクトです。 
        /// </param>
        private void menuToFile_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after ShowDialog returns.
            using (FrmSS09010 frm = new FrmSS09010())
            {
                // 引継ぎデータ設定
                frm.Axis = Axis;
                // The dialog receives this form's axis and file path along with the transfer
                // direction.
                frm.FilePath = FilePath;
                frm.TransferMode = FrmSS00140.TypeTransferMode.ToFile;

                // The dialog is added as an owned form before Init and before it is shown.
                this.AddOwnedForm(frm);         // オーナ設定

                // Init is called after all properties have been set.
                frm.Init();

                // 表示設定
                frm.StartPosition = FormStartPosition.CenterParent;
                // Modal: this form waits here until the transfer dialog is closed.
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// アンプから転送ツールバー操作処理
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源 (System.Object型) です。 
        /// </param>
        /// <param name="e">
        /// イベント データ (System.EventArgs型) を格納しているオブジェクトです。 
        /// </param>
        private void tsbToFile_Click(object sender, EventArgs e)
        {
            // The toolbar button simply forwards to the menu item, so both run the same transfer
            // code.
            this.menuToFile.PerformClick();
        }


        /// <summary>
        /// ファイルからアンプへ転送メニュークリック処理
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源 (System.Object型) です。 
        /// </param>
        /// <param name="e">
        /// イベント データ (System.EventArgs型) を格納しているオブジェクトです。 
        /// </param>
        private void menuToAmp_Click(object sender, EventArgs e)
        {
            using (FrmSS09010 frm = new FrmSS09010())
            {
                // 引継ぎデータ設定
                frm.Axis = Axis;
                frm.FilePath = FilePath;
                frm.TransferMode = FrmSS00140.TypeTransferMode.ToAmp;

                this.AddOwnedForm(frm);         // オーナ設定

                // When PrepareLoad returns false, the dialog is never shown and is disposed by the
                // using block.
                if (!frm.PrepareLoad())
                {
                    return;
                }

                // Init runs only after a successful PrepareLoad.
                frm.Init();

                // 表示設定
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// ファイルからアンプへ転送ツールバー操作処理
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源 (System.Object型) です。 
        /// </param>
        /// <param name="e">
        /// イベント データ (System.EventArgs型) を格納しているオブジェクトです。 
        /// </param>
        private void tsbToAmp_Click(object sender, EventArgs e)
        {
            // Forwards to menuToAmp so the toolbar button and the menu item share the same
            // transfer code.
            this.menuToAmp.PerformClick();
        }



        #endregion

        #endregion


    }
}
