/*
 * Runs a single-pass frequency sweep for the extension board as a modal dialog. StartExtMeasure
 * prepares the calculator, the result files and the timer, then blocks in ShowDialog while OnLoad
 * starts the loop. Each pass writes one frequency through ExtParamRWManager, requests the analysis
 * action through SysanaContoroller and waits for a response event. A completion code makes the
 * form read the point and convert it on ExtConvertThread; when conversion completes, it appends
 * the result, redraws the graph and starts the next pass until measureX passes X_MAX. Failures and
 * user aborts end in asyncDisposeWindow with a DialogResult.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06300.Communication;
using CalvaVik.SetupSystem.SS06300.Properties;
using CalvaVik.SetupSystem.SS06300.ScreenMain;
using System.Drawing.Printing;

namespace CalvaVik.SetupSystem.SS06300.Running
{
    /// <summary>
    /// 増設基板接続時の実行
    /// </summary>
    public partial class FrmExtensions : FrmSS00101
    {

        //////////////////////////////////////////////////////
        // フィールド
        //////////////////////////////////////////////////////
        #region フィールド

        private const string MIN_FORMAT = "##0";
        /// <summary>
        /// MIN_FORMAT prints minutes with no leading zeros but at least one digit, and SEC_FORMAT
        /// always prints two digits, so 65 seconds shows as 1 and 05.
        /// </summary>
        private const string SEC_FORMAT = "00";

        #endregion フィールド

        //////////////////////////////////////////////////////
        // プロパティ
        //////////////////////////////////////////////////////
        #region プロパティ

        /// <summary>システム解析通信クラス</summary>
        public SysanaContoroller ComSysAnaContoroller = null;
        /// <summary>システム解析コンテナ </summary>
        private ContainerSystemAnalysis container = null;

        /// <summary>実行中かどうかを取得、設定します。</summary>
        private bool isRunning { get; set; }
 
        /// <summary>
        /// Index of the analysis order being measured. It starts at calcMng.X_MIN, takes the order
        /// that CalcMeasFrequencyFx reports, advances by one on each completion response, and ends
        /// the sweep once it exceeds calcMng.X_MAX.
        /// </summary>
        private int measureX;
        /// <summary>ファイル操作管理クラス</summary>
        private FileManager fileManager;
        /// <summary>測定情報</summary>
        private MeasureInfo measureinfo { get; set; }
        /// <summary>計算クラス</summary>
        private Calculation calcMng;
        /// <summary>増設基板監視管理クラス</summary>
        private ExtParamRWManager extComManager { get; set; }
        /// <summary>変換スレッド</summary>
        private ExtConvertThread thConvert = null;

        /// <summary>経過時間</summary>
        private int elapsedTime { get; set; }
        /// <summary>経過時間タイマ</summary>
        private System.Timers.Timer elapsedTimer;

        #endregion プロパティ


        //////////////////////////////////////////////////////
        // パブリックメソッド
        //////////////////////////////////////////////////////
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmExtensions()
        {
            InitializeComponent();

            // This must run after InitializeComponent because it wires btnAction, which that call
            // creates.
            initControl();
        }
       
        #endregion コンストラクタ

        #region パブリックメソッド

        /// <summary>
        /// オブジェクトに対するコンテナを一括して設定します。
        /// </summary>
        /// <param name="container"></param>
        public void SetContainerAllControls(ContainerSystemAnalysis container)
        {
            // The container is read later by StartExtMeasure and preProcMeasurement for alarm
            // lamps, monitor data and Tbl500, so this must be called before StartExtMeasure.
            this.container = container;
            UserControlWithContainer.SetContainerAllControls(this, container);

            // extComManager exists only after this call, and StartExtMeasure and every measurement
            // pass depend on it.
            extComManager = new ExtParamRWManager(container);

        }

        /// <summary>
        /// 測定情報を取得、設定します。
        /// </summary>
        public MeasureInfo Measureinfo
        {
            get { return measureinfo; }
            set { measureinfo = value; }
        }

        /// <summary>
        /// 実行中かどうかを取得します。
        /// </summary>
        public bool IsRunning
        {
            get { return this.isRunning; }
        }

        #region STEP3 オープン／クローズトルク調整とシステム周波数特性測定

        /// <summary>
        /// 増設基板解析を開始します。
        /// </summary>
        /// <returns></returns>
        public bool StartExtMeasure()
        {
            // Returns false without showing the dialog when Measureinfo is unset or the parameter
            // init fails. Otherwise it blocks in ShowDialog until the form closes and returns
            // true, whatever DialogResult the run ended with. ComSysAnaContoroller must also be
            // set before this call, because OnLoad subscribes to it.
            if (measureinfo == null)
            {
                return false;
            }

            setTitle();

            //モニタ
            ctrlMonitor.InitParamterInfo(null, container.DicAlarmLamp, container.DicMonitorData);

            //グラフ
            ctrlGraph.InitParamterInfo();

            // A failed init shows MSG_E020 before any timer, file or communication work has
            // started.
            if (!extComManager.InitParamterInfo())
            {
                MessageManager.Show("MSG_E020", this.Text);
                return false;
            }

            //経過時間
            updateElapsedTime();

            //測定処理(前)
            preProcMeasurement();

            //画面を表示
            this.ShowDialog();

            // Reached only after the dialog has closed; the outcome is left in DialogResult and
            // Measureinfo.ResultData.
            return true;

        }

        #endregion

        #endregion パブリックメソッド

        //////////////////////////////////////////////////////
        // プロテクトメソッド
        //////////////////////////////////////////////////////
        #region プロテクトメソッド

        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Measurement starts only once the window loads inside ShowDialog, so the BeginInvoke
            // calls used throughout have a created window handle to post to.
            base.OnLoad(e);

            //開始処理
            startProcMeasurement();
        }

        /// <summary>
        /// フォームが閉じる前に発生します。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close started by the user aborts the run; other close reasons skip
            // measureAbort.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // ユーザー操作によりフォームが閉じられようとしている場合は解析を中断させる
                measureAbort();
            }

            base.OnFormClosing(e);
        }

        #endregion プロテクトメソッド
      
        //////////////////////////////////////////////////////
        // イベント
        //////////////////////////////////////////////////////
        #region イベント

        #region Axis Event

        private void Axis_ConnectStateChanged(object sender, EventArgs e)
        {
            // Any change in the axis connection state ends the run with Cancel; measureAbort
            // detaches this handler.
            asyncDisposeWindow(DialogResult.Cancel);
        }

        #endregion Axis Event

        #region DelegateLink

        /// <summary>システム解析通信レスポンス受信</summary>
        private void ComSysAna_ResponseReceived(object sender, SysanaContoroller.RequestResponseEventArgs e)
        {
            // One event can carry several responses, and each is handled in order, so a failure
            // code after a completion code still stops the loop and closes the form.
            foreach (var response in e.ResponseData)
            {
                switch (response.ResultCode)
                {
                    case "00":            //解析実行が終わりました。
                        updateMonValue();
                        break;
                    case "05":  //解析完了です。
                        //解析
                        execProcAnalyzing();
                        // measureX moves to the next order right after the point is handed to
                        // execProcAnalyzing. The next pass itself is started from completeConvert
                        // once conversion finishes.
                        measureX++;
                        break;
                    // Interrupt codes only update the status text and the monitor; the run keeps
                    // waiting for further responses.
                    case "08":        // 他機能実行割込中
                    case "09":     // 解析処理が割込停止中
                        setStatusLabel(response.ResultCode);
                        updateMonValue();
                        break;
                    default:            //失敗時
                        // Any other code stops the request loop before the error text is looked up
                        // and the window is closed with Cancel.
                        ComSysAnaContoroller.StopRequest();

                        string msg = SysanaContoroller.GetResponseErrorString(response.ResultCode);
                        MessageManager.Show("MSG_06300_W201", this.Text, msg);

                        asyncDisposeWindow(DialogResult.Cancel);
                        break;
                }
            }
        }

        /// <summary>システム解析通信エラー受信</summary>
        private void ComSysAna_RequestError(object sender, SysanaContoroller.RequestErrorEventArgs e)
        {
            // A communication error stops the request loop and closes with Cancel, showing no
            // message.
            ComSysAnaContoroller.StopRequest();

            asyncDisposeWindow(DialogResult.Cancel);
        }

        /// <summary>中止ボタン</summary>
        private void btnAction_Click(object sender, EventArgs e)
        {
            // The click arrives on the UI thread, so measureAbort runs synchronously here,
            // including any confirmation it shows. Dispose follows in every case, so the button
            // always ends the dialog.
            measureAbort();

            //残りの処理を行なわないように画面を閉じる
            if (IsDisposed == false)
            {
                Dispose();
            }
        }

        /// <summary>経過時間　タイマーイベント</summary>
        private void elapsedTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises this on a pool thread every 1000 ms. The counter
            // increments there, and updateElapsedTime posts the display work to the UI thread.
            elapsedTime++;

            updateElapsedTime();
        }

        /// <summary>変換エラー</summary>
        private void thConvert_Error(object sender, ErrorEventArgs e)
        {
            // Errors arriving after isRunning has been cleared are dropped without a log entry or
            // a message.
            if (isRunning)
            {
                procError(e.exception);
            }
        }

        /// <summary>変換完了イベント</summary>
        private void thConvert_Complete(object sender, EventArgs e)
        {
            completeConvert();
        }

        #endregion DelegateLink

        #endregion イベント

        //////////////////////////////////////////////////////
        // プライベートメソッド
        //////////////////////////////////////////////////////
        #region プライベートメソッド

        #region 測定処理

        #region 測定準備処理

        /// <summary>
        /// 測定前処理
        /// </summary>
        private void preProcMeasurement()
        {
            // A new FileManager of kind Extension is created per start; ExtConvertThread and
            // completeConvert both use this same instance.
            fileManager = new FileManager(FileManager.MeasKind.Extension);
            elapsedTime = 0;

            // The timer is created here, not in the constructor, so setRunning(true) in OnLoad
            // relies on StartExtMeasure having run this method first.
            elapsedTimer = new System.Timers.Timer();
            elapsedTimer.Interval = 1000;
            elapsedTimer.AutoReset = true;
            elapsedTimer.Elapsed += elapsedTimer_Elapsed;

            ctrlMonitor.Monitor();

            //TBL500からデルタログ値を参照取得する
            DSAmpInfo.TBL_500_SetupApplicationAddressRow deltaRow = container.Tbl500.SelectRow("180", "124");
            // The delta log value comes from the Tbl500 row together with the index chosen in
            // Measureinfo. It feeds Calculation along with the lower and upper frequency limits.
            int deltaLogValue = SysAna.GetDeltaLog(deltaRow, Measureinfo.DeltaLogIndex);

            calcMng = new Calculation(Measureinfo.LimitLowerFrequency, Measureinfo.LimitUpperFrequency, (SysAna.DeltaLogIndex)Measureinfo.DeltaLogIndex, deltaLogValue);
            // The sweep starts at the calculator's lowest order.
            measureX = calcMng.X_MIN;

            //測定ストック情報を破棄する（増設の場合は１回のみの測定）
            measureinfo.MeasExtData.MeasureData.Clear();

            //高精度システム解析のトルク制限の対応有無を判定
            bool isSupportTorqueLimitConfig = ApplicationSettingsManager.Instance.SupportHighAccuracySysAnaTorqueLimit;

            //トルク制限の機能の対応有無を判定⇒システム分析用のトルク制限機能
            DSAmpInfo.TBL_500_SetupApplicationAddressRow replaceTorqueLimitRow = container.Tbl500.SelectRow("180", 
                                                                                                            "161");

            // Torque-limit handling is on only when the application setting allows it and Tbl500
            // has the row. If either is missing, SupportTorqueLimit is false and the torque
            // monitor is never started.
            if (isSupportTorqueLimitConfig && replaceTorqueLimitRow != null)
            {
                measureinfo.SupportTorqueLimit = true;
            }
            else
            {
                measureinfo.SupportTorqueLimit = false;
            }

            //定格トルク
            ctrlGraph.SetVisibleScaleTorqueLimit(measureinfo.SupportTorqueLimit,2);

            // Removes the previous result files before the first pass.
            preProcAnalyzing();
        }

        #endregion 測定準備処理

        #region 測定開始処理

        /// <summary>
        /// 測定開始処理
        /// </summary>
        private void startProcMeasurement()
        {
            //イベントを紐付け
            Axis.ConnectStateChanged += Axis_ConnectStateChanged;
            // Handlers are attached when the form loads; measureAbort detaches them again.
            ComSysAnaContoroller.ResponseReceivedEvent += ComSysAna_ResponseReceived;
            ComSysAnaContoroller.RequestErrorEvent += ComSysAna_RequestError;

            //状態切り替え
            setRunning(true);

            //測定を実行
            procMeasurement();
        }

        /// <summary>測定処理を行います。</summary>
        private void procMeasurement()
        {
            // Called from OnLoad and from completeConvert; the check keeps the frequency write and
            // the action request on the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker action = delegate()
                {
                    this.procMeasurement();
                };
                BeginInvoke(action);
                return;
            }

            #region STEP2.5 周波数設定 4122
            string msg = string.Empty;

            //解析次数と周波数の計算
            int OutX = 0;

            // CalcMeasFrequencyFx maps measureX to a frequency and reports in OutX the order it
            // actually used. measureX takes that value only after the write succeeds, so the next
            // increment starts from it.
            decimal ff = Convert.ToDecimal(calcMng.CalcMeasFrequencyFx(measureX, out OutX));

            //周波数の設定
            try
            {
                extComManager.WriteFrequencyFx(ff);
            }
            catch (IOException exception)
            {
                // A failed frequency write is logged, reported and ends the run with Cancel before
                // any action request is sent; measureX keeps its old value.
                LogManager.WriteErrorLog(exception);
                MessageManager.Show("MSG_06300_W200", this.Text);
                asyncDisposeWindow(DialogResult.Cancel);
                return;
            }

            //最初に戻す
            measureX = OutX;
            #endregion STEP2.5 周波数設定 4122

            #region STEP3.1 周波数設定 要求 4121
            // The reply code chooses the next step. 00 starts the optional torque-limit monitor
            // and asks the controller to continue. 08 and 09 show their text and close with Abort.
            // null closes silently with Cancel. Any other code shows its text and closes with
            // Cancel.
            string receivecode = ComSysAnaContoroller.RequestSysanaAction();
            switch (receivecode)
            {
                //継続要求
                case "00":
                    //トルク制限対応時はトルク制限状態の監視を開始する
                    if (measureinfo.SupportTorqueLimit)
                    {
                        // Started before RequestContinue so that execProcAnalyzing can collect the
                        // value with EndMonitorTorqueLimitStatus when the point completes.
                        ctrlMonitor.StartMonitorTorqueLimitStatus();
                    }
               
                    ComSysAnaContoroller.RequestContinue();
                    break;

                //解析中断
                case "08":
                case "09":
                    msg = SysanaContoroller.GetResponseErrorString(receivecode);
                    MessageManager.Show("MSG_06300_W201", this.Text, msg);
                    asyncDisposeWindow(DialogResult.Abort);
                    break;

                //応答なし
                case null:
                    asyncDisposeWindow(DialogResult.Cancel);
                    break;

                //完了以外
                default:
                    msg = SysanaContoroller.GetResponseErrorString(receivecode);
                    MessageManager.Show("MSG_06300_W201", this.Text, msg);
                    asyncDisposeWindow(DialogResult.Cancel);
                    break;

            }
            #endregion STEP3.1 周波数設定 要求 4121
        }

        #endregion 測定開始処理

        #region 測定解析

        /// <summary>
        /// 解析前処理
        /// </summary>
        private void preProcAnalyzing()
        {
            // Normally reached on the UI thread from StartExtMeasure; from any other thread the
            // deletion is posted there.
            if (InvokeRequired)
            {
                MethodInvoker action = delegate
                {
                    preProcAnalyzing();
                };
                BeginInvoke(action);
                return;
            }

            //前回の測定結果ファイルを削除する
            deleteLastFile();
        }

        /// <summary>解析処理</summary>
        private void execProcAnalyzing()
        {
            // Completion responses arrive from the controller's event, so the work is posted to
            // the UI thread and the handler returns at once.
            if (this.InvokeRequired)
            {
                MethodInvoker action = delegate()
                {
                    this.execProcAnalyzing();
                };
                BeginInvoke(action);
                return;
            }

            //前回の測定結果ファイルを削除する
            deleteLastFile();

            //測定結果の読み込み
            MeasureExtPointData point = extComManager.ReadMeasureData();

            //終了状態に遷移した場合は後段の処理を行わない
            if (point == null)
            {
                // A null point ends this pass with no stored data and no conversion, so neither
                // completeConvert nor the next procMeasurement is triggered.
                return;
            }

            //ストックトルク値を設定
            decimal torqueLimit = 0;
            // Without torque-limit support the point is stored with 0. Otherwise the monitor
            // started in procMeasurement is ended and its value is taken.
            if (measureinfo.SupportTorqueLimit)
            {
                torqueLimit = ctrlMonitor.EndMonitorTorqueLimitStatus();
            }
            point.TorqueLimit = torqueLimit;

            //データを解析用のリストに代入する
            measureinfo.MeasExtData.MeasureData.Add(point);

            //バイナリデータをRetDataクラスに
            thConvert = new ExtConvertThread(fileManager, measureinfo);
            // A new ExtConvertThread is created per point. Its Error and Complite events are
            // routed to procError and completeConvert, and both post their work to the UI thread.
            thConvert.Error += new EventHandler<ErrorEventArgs>(thConvert_Error);
            thConvert.Complite += new EventHandler(thConvert_Complete);
            thConvert.Start();
        }

        /// <summary>前回の測定結果ファイルを削除</summary>
        private void deleteLastFile()
        {

            // The result files live in the freqA subfolder of the configured data folder.
            string folder = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA");

            #region "^_sysan[0-9]*(1|2).csv"
            // The names use MeasureCnt minus one, so with a MeasureCnt of 3 the files _sysan21.csv
            // and _sysan22.csv are removed.
            string file1 = Path.Combine(folder, string.Format("_sysan{0}1.csv", measureinfo.MeasureCnt - 1));
            string file2 = Path.Combine(folder, string.Format("_sysan{0}2.csv", measureinfo.MeasureCnt - 1));

            //前回のcase zデータを削除
            try
            {
                // File.Delete does not throw for a missing file, and other errors are swallowed.
                // If the first delete throws, the second is skipped.
                File.Delete(file1);
                File.Delete(file2);
            }
            catch
            {
            }
            #endregion

            #region "hpsysana_(before|after).csv"
            string filename1 = Path.Combine(folder, "hpsysana_before.csv");
            string filename2 = Path.Combine(folder, "hpsysana_after.csv");

            // The fixed before/after pair is deleted in its own try, so a failure in the pair
            // above does not stop these deletions.
            try
            {
                File.Delete(filename1);
                File.Delete(filename2);
            }
            catch
            { 
            }
            #endregion
        }

        #endregion 測定解析

        #region 測定終了処理

        /// <summary>
        /// 処理が完了した
        /// </summary>
        private void runnningCompete()
        {
            // A disposed stateLabel is taken as a sign that the form is gone, and no UI call is
            // attempted.
            if (stateLabel.IsDisposed)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                MethodInvoker action = delegate()
                {
                    this.runnningCompete();
                };
                BeginInvoke(action);
                return;
            }

            // Stops the timer and shows the completed texts. completeConvert then sees isRunning
            // as false and starts no further pass.
            setRunning(false);
        }

        /// <summary>実行処理中にエラーが発生した場合</summary>
        private void procError(Exception exception)
        {
            // Unlike the other helpers, this uses a blocking Invoke, so the reporting thread waits
            // until the UI thread has stopped conversion and communication.
            if (this.InvokeRequired)
            {
                this.Invoke(new ExceptionMethodInvoker(this.procError), exception);
                return;
            }

            // Conversion and analysis control are ended before the message is shown and the window
            // is closed.
            thConvert.Stop();
            ComSysAnaContoroller.EndSysanaControl();

            //入出力異常終了のログ出力
            if (!(exception is System.Threading.ThreadAbortException))
            {
                LogManager.WriteErrorLog(exception);
                MessageManager.Show("MSG_06300_W200", this.Text);
            }
            // A ThreadAbortException arrives here without a log entry or a message; every error
            // still closes with Cancel.
            asyncDisposeWindow(DialogResult.Cancel);
        }

        /// <summary>変換完了イベント</summary>
        private void completeConvert()
        {
            // Posted to the UI thread because the conversion thread raises the completion.
            if (InvokeRequired)
            {
                MethodInvoker action = delegate
                {
                    completeConvert();
                };
                BeginInvoke(action);
                return;
            }

            MeasureResultData result = null;
            try
            {
                // Any exception while reading the result is treated the same as no result.
                result = fileManager.ReadLastExtResultData(measureinfo);
            }
            catch
            {
                //何もしない
            }

            if (result == null)
            {
                //結果の取得に失敗
                MessageManager.Show("MSG_06300_W200", this.Text);
                asyncDisposeWindow(DialogResult.Cancel);
                return;
            }

            //結果情報の保持
            Measureinfo.ResultData.Add(result);
            //解析継続かチェック
            if (this.IsDisposed)
            {
                // Once the form has been disposed, for example by the abort button, the result is
                // kept but no graph update or next pass follows.
                return;
            }

            //現在の周波数がMAXまで行ったら測定を一旦とめる
            if (measureX > calcMng.X_MAX)
            {
                // measureX already points past the last order here. With X_MAX at 10, completing
                // order 10 leaves measureX at 11, which stops the run and shows the 05 status
                // text.
                runnningCompete();
                setStatusLabel("05");
            }

            //途中経過転送
            updateDispMeasResult();

            // The loop continues only while isRunning is true; an abort or the completion above
            // clears it.
            if (isRunning)
            {
                procMeasurement();
            }
        }

        #endregion 測定終了処理

        #endregion 測定処理
        #region 画面更新

        /// <summary>画面を更新します。</summary>
        private void updateMonValue()
        {
            // Monitor refresh is skipped once the form is disposed.
            if (IsDisposed)
            {
                return;
            }

            //使用する
            ctrlMonitor.Monitor();
        }


        /// <summary>コントロールの初期化を行います。</summary>
        private void initControl()
        {
            //イベントを紐付け
            btnAction.Click += new EventHandler(btnAction_Click);
        }

        #endregion 画面更新
        #region その他

        /// <summary>実行中設定処理</summary>
        /// <param name="run">実行中かどうか</param>
        private void setRunning(bool run)
        {
            this.isRunning = run;

            // Layout is suspended across the text and visibility changes and is always resumed in
            // the finally block.
            this.SuspendLayout();
            try
            {
                if (isRunning)
                {
                    btnAction.Text = Resources.ResExtModeRunning_BtnAbort;

                    picProgress.Visible = true;
                    lblMeasStatus.Text = Resources.ResExtModeRunning_MsgRunning;
                    // Requires the elapsedTimer that preProcMeasurement creates.
                    elapsedTimer.Start();
                }
                else
                {
                    btnAction.Text = Resources.ResExtModeRunning_BtnCompleted;

                    picProgress.Visible = false;
                    lblMeasStatus.Text = Resources.ResExtModeRunning_MsgCompleted;
                    elapsedTimer.Stop();

                    //残り時間ゼロに時間合わせ
                    elapsedTime = measureinfo.EstimatedTime;
                    // Setting elapsedTime equal to EstimatedTime makes updateElapsedTime show 0
                    // remaining, which displays as 0 and 00.
                    updateElapsedTime();
                }
            }
            finally
            {
                this.ResumeLayout();
            }

        }

        /// <summary>画面に表示するタイトルを設定します。</summary>
        private void setTitle()
        {
            //タイトル名の設定
            string positionMeasType = string.Empty;

            switch (measureinfo.MeasType)
            {
                case SysAna.MeasType.ExtOpen:
                    positionMeasType = Resources.TitleExtConditionSetting_Open;
                    break;
                case SysAna.MeasType.ExtClose:
                    positionMeasType = Resources.TitleExtConditionSetting_Close;
                    break;
                case SysAna.MeasType.CurrentLoop:
                    positionMeasType = Resources.TitleExtConditionSetting_CLoop;
                    break;
                // An unknown MeasType leaves the placeholder empty, so the title shows only the
                // fixed text of ResExtModeRunning_Title.
                default:
                    break;
            }

            string title = string.Format(Resources.ResExtModeRunning_Title, positionMeasType);
            this.Text = title;
        }

        #region 動作状態モニタ表示
        /// <summary>モニタエリアを更新します。</summary>
        /// <param name="receivecode">通信コードを設定します。</param>
        private void setStatusLabel(string receivecode)
        {
            //破棄済みの場合は何もしない
            if (stateLabel.IsDisposed)
            {
                return;
            }

            // Called from the response event thread and from completeConvert, so it may need to
            // post itself to the UI thread.
            if (InvokeRequired)
            {
                MethodInvoker invoker = delegate
                {
                    setStatusLabel(receivecode);
                };

                BeginInvoke(invoker);
                return;
            }

            string number = string.Empty;
            if (receivecode != null && receivecode.Length > 0)
            {
                // The resource key is SS00000_1 followed by the code, so code 05 gives
                // SS00000_105. A missing key, or a null or empty code, clears the label.
                number = ApplicationResourceManager.GetString("SS00000_1" + receivecode);
                if (number == null)
                {
                    number = string.Empty;
                }
            }
            //ステータスラベルの設定
            stateLabel.Text = number;
        }

        /// <summary>結果表示エリアを更新します。</summary>
        private void updateDispMeasResult()
        {
            // Passes the whole accumulated ResultData, not just the latest result.
            ctrlGraph.UpdateGraph(Measureinfo.ResultData);
        }

        /// <summary>経過時間の更新と表示を行います。</summary>
        private void updateElapsedTime()
        {
            //破棄済みの場合は何もしない
            if (lblMeasTime.IsDisposed)
            {
                return;
            }

            // The timer thread and the UI thread both call this method.
            if (InvokeRequired)
            {
                MethodInvoker action = delegate
                {
                    updateElapsedTime();
                };
                BeginInvoke(action);

                return;
            }

            // Remaining time is EstimatedTime minus elapsedTime, floored at 0. elapsedTime counts
            // 1000 ms ticks, so the value is split as seconds.
            int remainTimeMilliSec = Measureinfo.EstimatedTime > elapsedTime ?
                Measureinfo.EstimatedTime - elapsedTime :
                0;

            // For example, 125 remaining gives 2 minutes and 05 seconds.
            string min = (remainTimeMilliSec / 60).ToString(MIN_FORMAT);
            string sec = (remainTimeMilliSec % 60).ToString(SEC_FORMAT);

            string text = string.Format(Resources.ResExtModeRunning_RemainTime, min, sec);
            lblMeasTime.Text = text;
        }

        #endregion 動作状態モニタ表示
        #region 測定中止

        /// <summary>測定を中止します。</summary>
        private void measureAbort()
        {
            // Reached from the abort button and from OnFormClosing; from any other thread the call
            // is posted to the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker action = delegate()
                {
                    this.measureAbort();
                };
                BeginInvoke(action);
                return;
            }

            // When no run is active, whether it finished or never started, the abort only closes
            // the form with OK.
            if (this.IsRunning == false)
            {
                asyncDisposeWindow(DialogResult.OK);
                return;
            }

            // isRunning is cleared first so that thConvert_Error ignores errors raised while
            // stopping and completeConvert starts no new pass.
            setRunning(false);

            if (thConvert != null)
            {
                thConvert.Stop();
            }
            if (elapsedTimer.Enabled)
            {
                elapsedTimer.Stop();
            }

            // Handlers are removed before servo off, so replies to that request no longer reach
            // ComSysAna_ResponseReceived or the Cancel close path.
            ComSysAnaContoroller.ResponseReceivedEvent -= ComSysAna_ResponseReceived;
            ComSysAnaContoroller.RequestErrorEvent -= ComSysAna_RequestError;
            Axis.ConnectStateChanged -= Axis_ConnectStateChanged;

            //中止時にサーボOFF処理 5611
            string sentCode = ComSysAnaContoroller.SendServoOff();

            // Code 00 asks the user to confirm. OK ends analysis control and sets DialogResult to
            // OK; anything else sets Abort without ending control. Setting DialogResult on a modal
            // form closes it.
            switch (sentCode)
            {
                case "00":
                    if (MessageManager.Show("MSG_06300_C002", this.Text) == DialogResult.OK)
                    {

                        //通信終了処理
                        ComSysAnaContoroller.EndSysanaControl();

                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        this.DialogResult = DialogResult.Abort;
                    }
                    break;

                default:
                    // Any other code ends control and shows the error text but sets no
                    // DialogResult here.
                    ComSysAnaContoroller.EndSysanaControl();

                    string msg = SysanaContoroller.GetResponseErrorString(sentCode);
                    MessageManager.Show("MSG_06300_W201", this.Text, msg);
                    break;
            }
        }

        /// <summary>別スレッドから画面を閉じます。</summary>
        private void asyncDisposeWindow(DialogResult res)
        {
            // Once the form is disposed, further close requests from late events do nothing.
            if (this.IsDisposed)
            {
                return;
            }

            // From another thread the close is posted to the UI thread; the base form's
            // DisposeWindow receives res either way.
            if (this.InvokeRequired)
            {
                MethodInvoker action = delegate()
                {
                    this.DisposeWindow(res);
                };
                this.asyncUIMethodInvoke(action);
                return;
            }

            DisposeWindow(res);
        }

        /// <summary>このオブジェクトのウィンドウハンドルを所有するスレッド上で処理を実行します。</summary>
        /// <param name="action">実行する内容。</param>
        private void asyncUIMethodInvoke(MethodInvoker action)
        {
            // BeginInvoke throws when the window handle no longer exists. That exception is
            // written only to the debug log, and the close is skipped.
            try
            {
                MethodInvoker lmButton1Action = delegate()
                {
                    action.Invoke();
                };

                //任意のスレッドからUIを操作するため
                this.BeginInvoke(lmButton1Action);
            }
            catch (Exception ex)
            {
                LogManager.WriteDebugLog(ex);
            }
        }

        #endregion 測定中止
        #endregion その他
        #endregion プライベートメソッド

        //////////////////////////////////////////////////////
        // inner class
        //////////////////////////////////////////////////////
        #region inner class

        /// <summary>例外情報代理クラス(スレッドエラー用)</summary>
        /// <param name="ex"></param>
        private delegate void ExceptionMethodInvoker(Exception ex);

        #endregion inner class



    }
}
