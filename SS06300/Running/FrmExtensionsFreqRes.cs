/*
 * Runs an extended frequency-response measurement as a modal dialog that measures one point at a
 * time. StartExtMeasure checks the measure info, reads the parameters, builds the Calculation and
 * then calls ShowDialog. OnLoad subscribes to the servo controller and Axis events and sends the
 * first point. For each point the form writes a frequency and requests the servo action. A finish
 * response reads the point's data and starts an ExtConvertThread, whose completion stores a result
 * and starts the next point. measureX, isRunning and the progress bar are shared by these steps,
 * most handlers re-post themselves to the UI thread first, and every ending path closes through
 * asyncDisposeWindow with its own DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS06300.Properties;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS06300.Communication;
using CalvaVik.SetupSystem.SS06300.ScreenMain;

namespace CalvaVik.SetupSystem.SS06300.Running
{
    /// <summary>
    /// Callers must call SetContainerAllControls and set Measureinfo and ComSysAnaContoroller
    /// before StartExtMeasure, and may call setSystemAnalysisMode. The container supplies the alarm
    /// and monitor dictionaries and the table that the correction angle is read from.
    /// </summary>
    public class FrmExtensionsFreqRes : SS00100.FrmSS00101
    {
        /// <summary>
        /// サーボパラメータ通信コンポーネント
        /// </summary>
        public SysanaContoroller ComSysAnaContoroller = null;

        /// <summary>
        /// コントロールコンテナ
        /// </summary>
        private ContainerSystemAnalysis container;

        /// <summary>
        /// 拡張機能測定モード
        /// </summary>
        private SysAnaMode sysAnaMode;

        /// <summary>
        /// 実行状態
        /// </summary>
        private bool isRunning;

        /// <summary>
        /// 測定点X番号
        /// </summary>
        private int measureX;

        /// <summary>
        /// ファイルマネージャ
        /// </summary>
        private FileManager fileManager;

        /// <summary>
        /// 測定情報
        /// </summary>
        private MeasureInfo measureinfo;

        /// <summary>
        /// 演算マネージャ
        /// </summary>
        private Calculation calcMng;

        /// <summary>
        /// パラメータ通信マネージャ
        /// </summary>
        private ExtParamRWManager extComManager;

        /// <summary>
        /// 変換処理スレッド
        /// </summary>
        private ExtConvertThread thConvert;

        /// <summary>
        /// Designer-created controls. btnAction is the abort button while a run is active and the
        /// completion button afterwards, and setRunning switches its text.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripStatusLabel stateLabel;
        private System.Windows.Forms.Panel pnlMonitor;
        private System.Windows.Forms.Panel pnlOperation;
        private System.Windows.Forms.Button btnAction;
        private System.Windows.Forms.Panel pnlMeasTime;
        private System.Windows.Forms.Label lblMeasStatus;
        private System.Windows.Forms.Panel pnlMeasTimeProgress;
        private System.Windows.Forms.Panel pnlMeasStatus;
        private CtrlExtMonitor ctrlMonitor;
        private System.Windows.Forms.TableLayoutPanel layoutAction;
        private System.Windows.Forms.ProgressBar prgMeasure;

        /// <summary>
        /// エラー発生時のステータス遷移処理デリゲート
        /// </summary>
        /// <param name="ex">送出エラー</param>
        private delegate void ExceptionMethodInvoker(Exception ex);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmExtensionsFreqRes()
        {
            // InitializeComponent must run first, because initControl attaches the click handler
            // to the btnAction created there.
            InitializeComponent();
            initControl();
        }

        /// <summary>
        /// アプリケーションステートコントロールを取得・設定します。
        /// </summary>
        /// <param name="container">アプリケーションステートコントロール</param>
        public void SetContainerAllControls(
            ContainerSystemAnalysis container)
        {
            this.container = container;
            UserControlWithContainer.SetContainerAllControls(this, container);
            // extComManager exists only after this call, and StartExtMeasure uses it without a
            // null check, so this method must be called before StartExtMeasure.
            extComManager = new ExtParamRWManager(container);
        }

        /// <summary>
        /// 拡張機能測定モードを設定します。
        /// </summary>
        /// <param name="mode">測定モード</param>
        public void setSystemAnalysisMode(SysAnaMode mode)
        {
            // The mode is read only by setRunning(false): in Extension1 mode the completion button
            // stays disabled.
            this.sysAnaMode = mode;
        }

        /// <summary>
        /// 測定情報を取得・設定します。
        /// </summary>
        public MeasureInfo Measureinfo
        {
            set { measureinfo = value; }
            get { return measureinfo; }
        }

        /// <summary>
        /// 動作状態
        /// </summary>
        public bool IsRunning
        {
            // This is read-only from outside; only setRunning changes the value.
            get { return isRunning; }
        }

        /// <summary>
        /// 拡張測定を開始します。
        /// </summary>
        /// <returns>開始</returns>
        public bool StartExtMeasure()
        {
            // 測定点番号が無いときは終了
            if (measureinfo == null) { return false; }

            // 画面・動作状態を初期化
            setTitle();

            // The monitor control receives the container's alarm lamp and monitor data before the
            // extension parameters are read.
            ctrlMonitor.InitParamterInfo(null, container.DicAlarmLamp, container.DicMonitorData);

            // A failed parameter read returns false before any window is shown.
            if (!extComManager.InitParamterInfo())
            {
                // 読み出しに失敗した場合はエラー
                MessageManager.Show("MSG_E020", Text);
                return false;
            }

            if (!preProcMeasurement())
            {
                // Cancel is recorded for the caller and the dialog is never shown.
                DialogResult = DialogResult.Cancel;
                return false;
            }

            // ダイアログ表示開始
            ShowDialog();
            // ShowDialog blocks until the window closes, so true only means the dialog ran. The
            // outcome of the measurement is in DialogResult.
            return true;
        }

        /// <summary>
        /// フォームが表示される直前に発生するイベントを処理します。
        /// </summary>
        /// <param name="e">イベントに付随する情報を格納した EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The measurement starts only when the form loads inside ShowDialog, so the event
            // subscriptions and the first request happen while the window has a handle.
            startProcMeasurement();
        }

        /// <summary>
        /// OnFormClosingイベントを発生します。
        /// </summary>
        /// <param name="e">FormClosingEventArgs</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close aborts the measurement here; other close reasons skip it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // 閉じるが押された場合は測定を中断する
                measureAbort();
            }

            base.OnFormClosing(e);
        }

        /// <summary>
        /// 接続状態が変更された場合は終了する。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void Axis_ConnectStateChanged(object sender, EventArgs e)
        {
            // キャンセル
            asyncDisposeWindow(DialogResult.Cancel);
        }

        /// <summary>
        /// サーボ応答受信時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void ComSysAna_ResponseReceived(object sender,
                                    SysanaContoroller.RequestResponseEventArgs e)
        {
            string message;

            // One response can carry several entries, and they are handled in order. A handled
            // code continues to the next entry. An unrecognised code falls out of the switch: it
            // stops the request, shows the mapped error text and closes with Cancel, and the loop
            // still goes on to any remaining entries.
            foreach (var responceData in e.ResponseData)
            {
                switch (responceData.ResultCode)
                {
                    case "00": // 処理中
                        updateMonValue();
                        continue;

                    // execProcAnalyzing may only queue itself to the UI thread, so measureX can be
                    // incremented here before the data read runs. completeConvert later compares
                    // this incremented value with X_MAX.
                    case "05": // 終了
                        execProcAnalyzing();
                        measureX++;
                        continue;

                    // Alarm codes do not stop the run here. The status label shows the text for
                    // the code and the monitor is refreshed.
                    case "08": // 警報検出（処理復帰）
                    case "09": // 警報検出（即時中断）
                        setStatusLabel(responceData.ResultCode);
                        updateMonValue();
                        continue;
                }

                ComSysAnaContoroller.StopRequest();

                // サーボ拡張要求のエラー 
                message = SysanaContoroller.GetResponseErrorString(
                                                    responceData.ResultCode);
                MessageManager.Show("MSG_06300_W201", Text, message);

                // 実行状態を停止状態に変更
                asyncDisposeWindow(DialogResult.Cancel);
            }
        }

        /// <summary>
        /// サーボ応答処理失敗時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void ComSysAna_RequestError(object sender,
                                            SysanaContoroller.RequestErrorEventArgs e)
        {
            // Any request error stops the request and closes with Cancel. The event data is not
            // examined and no message is shown.
            ComSysAnaContoroller.StopRequest();

            // 実行状態を停止状態に変更
            asyncDisposeWindow(DialogResult.Cancel);
        }

        /// <summary>
        /// [中断]ボタンをクリックしたときの処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント データ</param>
        private void btnAction_Click(object sender, EventArgs e)
        {
            // A click arrives on the UI thread, so measureAbort runs in full, including the
            // servo-off request, before the form is disposed.
            measureAbort();
            // 画面を破棄する
            if (!IsDisposed)
            {
                Dispose();
            }
        }

        /// <summary>
        /// ExtConvertThreadのエラー発生通知の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント データ</param>
        private void thConvert_Error(object sender, ErrorEventArgs e)
        {
            // Errors reported after the run has stopped or finished are ignored, so a converter
            // that was stopped on purpose does not cause a second error and close.
            if (isRunning){
                procError(e.exception);
            }
        }

        /// <summary>
        /// ExtConvertThreadの完了通知の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント データ</param>
        void thConvert_Complete(object sender, EventArgs e)
        {
            // Completion is forwarded to completeConvert, which marshals itself to the UI thread.
            completeConvert();
        }

        /// <summary>
        /// 測定開始前処理
        /// </summary>
        private bool preProcMeasurement()
        {
            // A new FileManager for the Extension kind is created for each run, and every
            // conversion thread and result read of that run shares it.
            fileManager = new FileManager(FileManager.MeasKind.Extension);

            // モニタ表示を更新する
            ctrlMonitor.Monitor();

            // A failure while reading the correction row, reading the delta log or building the
            // Calculation logs the error, shows a message and returns false, so the dialog is not
            // shown.
            try
            {
                // 補正位相の取得
                DSAmpInfo.TBL_500_SetupApplicationAddressRow tbl500
                        = container.Tbl500.SelectRow("180", "124");

                // デルタログから補正値を取得
                int correctAngle = SysAna.GetDeltaLog(tbl500, measureinfo.DeltaLogIndex);

                // 計算にﾃﾞﾛｸﾞｲﾝﾃﾞｯｸｽと補正値を渡す
                calcMng = new Calculation(measureinfo.LimitLowerFrequency,
                    measureinfo.LimitUpperFrequency, (SysAna.DeltaLogIndex)measureinfo.DeltaLogIndex, correctAngle);
            }
            catch (Exception exception)
            {
                LogManager.WriteErrorLog(exception);
                MessageManager.Show("MSG_06300_W200", Text);
                return false;
            }

            // The run starts at the first point, and steps counts the points inclusively. For
            // example, X_MIN 1 and X_MAX 40 give 40 progress steps, one per completed conversion.
            // The earlier measurement data is then cleared so this run's list starts empty.
            measureX = calcMng.X_MIN;
            int steps = calcMng.X_MAX - calcMng.X_MIN + 1;

            prgMeasure.Maximum = steps;
            prgMeasure.Value = 0;

            // 測定データを初期化
            measureinfo.MeasExtData.MeasureData.Clear();

            // 解析開始前の準備
            return preProcAnalyzing();
        }

        /// <summary>
        /// 測定情報処理を開始します。
        /// </summary>
        private void startProcMeasurement()
        {
            // Axisイベント登録
            Axis.ConnectStateChanged += new EventHandler(Axis_ConnectStateChanged);

            // These handlers are added when the window loads and removed in measureAbort or when
            // the window is disposed.
            ComSysAnaContoroller.ResponseReceivedEvent += new EventHandler<SysanaContoroller.
                                        RequestResponseEventArgs>(ComSysAna_ResponseReceived);
            ComSysAnaContoroller.RequestErrorEvent += new EventHandler<SysanaContoroller.
                                                RequestErrorEventArgs>(ComSysAna_RequestError);

            // isRunning is set before the first request, so responses and conversion errors that
            // arrive at once are treated as part of a live run.
            setRunning(true);

            // 測定開始
            procMeasurement();
        }

        /// <summary>
        /// サーボ測定処理
        /// </summary>
        private void procMeasurement()
        {
            // When called off the UI thread, the method re-posts itself asynchronously.
            // completeConvert normally calls it on the UI thread already.
            if (InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(() => procMeasurement());
                BeginInvoke(method);
                return;
            }

            string message = string.Empty;

            // 測定点番号から測定周波数を算出
            int measurePoint = 0;
            // CalcMeasFrequencyFx returns the frequency for measureX and passes out the point
            // number it used. If it returned point 7 for measureX 6, the run would continue from
            // 7, and the finish response would advance it to 8.
            decimal freqFx = Convert.ToDecimal(calcMng.CalcMeasFrequencyFx(measureX, out measurePoint));

            // 測定周波数を書き込む
            try
            {
                // Only an IOException from the frequency write is caught here. It closes the
                // window with Cancel before any servo request is sent.
                extComManager.WriteFrequencyFx(freqFx);
            }
            catch (System.IO.IOException exception)
            {
                LogManager.WriteErrorLog(exception);
                MessageManager.Show("MSG_06300_W200", Text);
                asyncDisposeWindow(DialogResult.Cancel);
                return;
            }
            // measureX takes the calculated point only after the frequency was written
            // successfully.
            measureX = measurePoint;

            // サーボ動作要求
            string result = ComSysAnaContoroller.RequestSysanaAction();
            // A null result closes the window with Cancel and shows no message.
            if (result == null)
            {
                asyncDisposeWindow(DialogResult.Cancel);
                return;
            }

            switch (result)
            {
                // The action was accepted. RequestContinue hands over to the ResponseReceived
                // events, which carry the point to its finish code.
                case "00": // 正常
                    ComSysAnaContoroller.RequestContinue();
                    return;

                // An alarm at request time closes the window with Abort. An alarm that arrives
                // later in a response only updates the status label.
                case "08": // 警報検出（処理復帰）
                case "09": // 警報検出（即時中断）
                    message = SysanaContoroller.GetResponseErrorString(result);
                    MessageManager.Show("MSG_06300_W201", Text, message);
                    asyncDisposeWindow(DialogResult.Abort);
                    return;

                default: // エラー時
                    // サーボ拡張要求のエラー 
                    message = SysanaContoroller.GetResponseErrorString(result);
                    MessageManager.Show("MSG_06300_W201", Text, message);
                    asyncDisposeWindow(DialogResult.Cancel);
                    return;
            }
        }

        /// <summary>
        /// 解析前処理
        /// </summary>
        /// <returns>正常フラグ</returns>
        private bool preProcAnalyzing()
        {
            // When called off the UI thread, the method queues itself and returns true at once, so
            // the caller does not see the queued call's result.
            if (InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(() => preProcAnalyzing());
                BeginInvoke(method);
                return true;
            }

            // データフォルダ直下にフォルダがなければ作成
            createAnalyzeDirectory();

            // 余分なファイルを削除
            if (!deleteLastFile())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 変換の実行
        /// </summary>
        private void execProcAnalyzing()
        {
            // Runs on the UI thread for each finish response. It clears the before and after
            // files, reads the point's data and starts its conversion.
            if (InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(() => execProcAnalyzing());
                BeginInvoke(method);
                return;
            }

            // 処理点が終わるごとに解析前と解析後のファイルを削除する
            if (!deleteLastFile()) { return; }

            // 処理点の測定データを、拡張ﾊﾟﾗﾒｰﾀから読み出す
            var measureData = extComManager.ReadMeasureData();
            // The method returns before anything is added, so MeasureData only grows for points
            // whose data was read.
            if (measureData == null) { return; }

            // 測定データを測定情報にセットする
            measureinfo.MeasExtData.MeasureData.Add(measureData);

            // “測定データ（擬似CSV）”の変換を行う
            thConvert = new ExtConvertThread(fileManager, measureinfo);
            // A new ExtConvertThread is created for each point, and thConvert always refers to the
            // latest one, which procError and measureAbort stop. The handlers are attached before
            // Start so that an early completion or error is not missed.
            thConvert.Error += new EventHandler<ErrorEventArgs>(thConvert_Error);
            thConvert.Complite += new EventHandler(thConvert_Complete);
            thConvert.Start();
        }

        /// <summary>
        /// 解析結果ディレクトリ作成
        /// </summary>
        private void createAnalyzeDirectory()
        {
            // freqA is created under DataFolder if it is missing. deleteLastFile depends on this,
            // because File.Delete throws when the folder is missing but not when only the file is
            // absent.
            string path = System.IO.Path.Combine(ApplicationSettingsManager.Instance.DataFolder,"freqA");
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// 余分ファイルを削除する
        /// </summary>
        private bool deleteLastFile()
        {
            string path = System.IO.Path.Combine(ApplicationSettingsManager.Instance.DataFolder,"freqA");
            // Both files have fixed names in freqA. They are deleted once during setup and again
            // before each point's conversion.
            string fileExtBefore = System.IO.Path.Combine(path, string.Format("hpsysana_before.csv", measureinfo.MeasureCnt - 1));
            string fileExtAfter = System.IO.Path.Combine(path, string.Format("hpsysana_after.csv", measureinfo.MeasureCnt - 1));
            // Any delete failure is logged and shown, and false makes the caller stop before the
            // next step.
            try
            {
                System.IO.File.Delete(fileExtBefore);
                System.IO.File.Delete(fileExtAfter);
            }
            catch (Exception exception)
            {
                LogManager.WriteErrorLog(exception);
                MessageManager.Show("MSG_06300_W200", Text);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 測定完了処理
        /// </summary>
        private void runningComplete()
        {
            // This is the normal completion path. It changes the running state and the button and
            // label text, but does not close anything.
            setRunning(false);
        }

        /// <summary>
        /// 測定異常発生時の共通の処理
        /// エラーメッセージ表示時などに使用する。
        /// </summary>
        /// <param name="exception">発生例外</param>
        private void procError(Exception exception)
        {
            // This uses synchronous Invoke, unlike the other handlers, so the converter's thread
            // waits until the stop, the end-of-control call and the message have run.
            if (this.InvokeRequired)
            {
                Invoke(new ExceptionMethodInvoker(procError), new object[] { exception });
                return;
            }

            // 解析処理を中止
            thConvert.Stop();
            // デバック終了処理実行
            ComSysAnaContoroller.EndSysanaControl();

            // A ThreadAbortException is neither logged nor shown, but the window still closes with
            // Cancel.
            if (!(exception is System.Threading.ThreadAbortException))
            {
                LogManager.WriteErrorLog(exception);
                MessageManager.Show("MSG_06300_W200", Text);
            }
            asyncDisposeWindow(DialogResult.Cancel);
        }

        /// <summary>
        /// 変換完了時の処理
        /// </summary>
        private void completeConvert()
        {
            if (InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(() => completeConvert());
                BeginInvoke(method);
                return;
            }

            MeasureResultData resultData = null;

            // Exceptions from reading the result are swallowed and treated the same as a null
            // result: a message is shown and the window closes with Cancel.
            try
            {
                resultData = fileManager.ReadLastExtResultData(measureinfo);
            }
            catch
            {
            }

            if (resultData == null)
            {
                // 結果ファイルが読めなかったらエラー
                MessageManager.Show("MSG_06300_W200", Text);

                // 中断して終了
                asyncDisposeWindow(DialogResult.Cancel);
                return;
            }

            // The result is stored before the disposed check, so a point that finishes after the
            // window closed still ends up in ResultData.
            Measureinfo.ResultData.Add(resultData);

            if (this.IsDisposed)
            {
                return;
            }

            // The bar advances once per completed conversion.
            prgMeasure.Value = prgMeasure.Value + 1;

            // The finish response has already advanced measureX. With X_MAX 40, finishing point 40
            // makes measureX 41 and the run ends. Otherwise the next point runs only if no abort
            // has cleared isRunning.
            if (measureX <= calcMng.X_MAX)
            {
                // 継続
                if (isRunning)
                {
                    // 実行中になっている場合は継続
                    procMeasurement();
                }
                return;
            }

            // This forces a full bar even when fewer conversions than steps were counted.
            prgMeasure.Value = prgMeasure.Maximum;

            // 実行状態を停止状態に変更
            runningComplete();
            // Code "05" reaches setStatusLabel, which looks up resource SS00000_105.
            setStatusLabel("05");
            
            // ボタンを無効にする
            btnAction.Enabled = false;
            // 終了
            asyncDisposeWindow(DialogResult.OK);
        }

        /// <summary>
        /// モニタ表示を更新する
        /// </summary>
        private void updateMonValue()
        {
            // Responses can still arrive after the window is disposed, so the monitor refresh is
            // skipped then.
            if (IsDisposed)
            {
                return;
            }

            // モニタ表示を更新する
            ctrlMonitor.Monitor();
        }

        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        private void initControl()
        {
            // btnAction has this single click handler for both the abort and the completion roles.
            btnAction.Click += new EventHandler(btnAction_Click);
        }

        /// <summary>
        /// 実行状態を設定します。
        /// </summary>
        /// <param name="run">true:実行中、false:完了・中止</param>
        private void setRunning(bool run)
        {
            isRunning = run;
            // Layout is suspended while the button text, the button's enabled state and the status
            // label change, and it is resumed in finally even if a resource lookup fails.
            SuspendLayout();
            try
            {
                if (isRunning)
                {
                    btnAction.Text = Resources.ResExtModeRunning_BtnAbort;
                    btnAction.Enabled = true;
                    lblMeasStatus.Text = Resources.ResExtModeRunning_MsgRunning;
                }
                else
                {
                    btnAction.Text = Resources.ResExtModeRunning_BtnCompleted;
                    // Only Extension1 disables the button. In Normal and Extension2 modes the
                    // button stays enabled, and a click then takes measureAbort's not-running path
                    // and closes with OK.
                    if (sysAnaMode == SysAnaMode.Extension1)
                    {
                        //拡張機能１の場合は"完了"ボタンは押せないように表示。
                        btnAction.Enabled = false;
                    }
                    lblMeasStatus.Text = Resources.ResExtModeRunning_MsgCompleted;
                }
            }
            finally
            {
                ResumeLayout();
            }
        }

        // 画面のタイトルを設定します。
        private void setTitle()
        {
            string type = string.Empty;

            // Types not listed here leave type empty, so the title is formatted with an empty
            // string.
            switch (measureinfo.MeasType)
            {
                case SysAna.MeasType.ExtOpen:
                    type = Resources.TitleExtConditionSetting_Open;
                    break;
                case SysAna.MeasType.ExtClose:
                    type = Resources.TitleExtConditionSetting_Close;
                    break;
                case SysAna.MeasType.CurrentLoop:
                    type = Resources.TitleExtConditionSetting_CLoop;
                    break;
            }

            string title = string.Format(Resources.ResExtModeRunning_Title, type);
            this.Text = title;
        }

        /// <summary>
        /// ステータスラベル表示変更処理
        /// </summary>
        /// <param name="receivecode">応答コード</param>
        private void setStatusLabel(string receivecode)
        {
            // Late responses can arrive after the window closes, so the disposed check runs before
            // marshaling.
            if (stateLabel.IsDisposed)
            {
                return;
            }

            if (InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(() => setStatusLabel(receivecode));
                BeginInvoke(method);
                return;
            }

            // 新しいステータスメッセージを作成
            string statusMsg = string.Empty;

            // For example, code "08" looks up SS00000_108. A null or empty code, or a missing
            // resource, clears the label.
            if (receivecode != null && receivecode.Length > 0)
            {
                // SS00000の"SS00000_1XX"から
                // レスポンスコードに対応する表示メッセージを取得
                statusMsg = ApplicationResourceManager.GetString(
                                                "SS00000_1" + receivecode);
                if (statusMsg == null)
                {
                    statusMsg = string.Empty;
                }
            }

            stateLabel.Text = statusMsg;
        }

        /// <summary>
        /// フォームに対し何らかの終了動作が選択された場合は測定を中断する。
        /// </summary>
        private void measureAbort()
        {
            if (InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(() => measureAbort());
                BeginInvoke(method);
                return;
            }

            // 測定中でなければ抜ける
            if (!IsRunning)
            {
                // If the run is not active, it has already finished or never started, so the
                // window just closes with OK and no servo-off is sent.
                asyncDisposeWindow(DialogResult.OK);
                return;
            }

            // isRunning is cleared first, so errors reported by the converter during shutdown are
            // ignored and completeConvert does not start another point.
            setRunning(false);

            if (thConvert != null)
            {
                thConvert.Stop();
            }

            // サーボ応答イベントの登録を解除
            ComSysAnaContoroller.ResponseReceivedEvent -= new EventHandler
                <SysanaContoroller.RequestResponseEventArgs>(ComSysAna_ResponseReceived);
            // After this, servo responses and request errors no longer reach this form. Dispose
            // removes the same handlers for close paths that do not pass through here.
            ComSysAnaContoroller.RequestErrorEvent -= new EventHandler
                                <SysanaContoroller.RequestErrorEventArgs>(ComSysAna_RequestError);

            Axis.ConnectStateChanged -= new EventHandler(Axis_ConnectStateChanged);

            // サーボOFF送信
            string result = ComSysAnaContoroller.SendServoOff();

            // サーボオフが完了したら、閉じる
            if (result == "00")
            {
                // Setting DialogResult on a modal form closes it. Result "00" means the servo-off
                // succeeded, and no end-of-control call is made on this path.
                DialogResult = DialogResult.Abort;
                return;
            }

            // サーボオフ送信失敗時でもデバック終了処理実行
            ComSysAnaContoroller.EndSysanaControl();

            // サーボオフ送信失敗
            string message = SysanaContoroller.GetResponseErrorString(result);
            // For any other result, the control session is ended anyway, the error text is shown,
            // and the dialog still closes with Abort.
            MessageManager.Show("MSG_06300_W201", Text, message);

            DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// 非同期で画面を閉じます。
        /// </summary>
        /// <param name="res">画面の応答結果</param>
        private void asyncDisposeWindow(DialogResult res)
        {
            // Nothing happens once the form is disposed. Off the UI thread, the close is posted
            // through asyncUIMethodInvoke, so the calling thread does not wait for it.
            if (IsDisposed)
            {
                return;
            }

            if (InvokeRequired)
            {
                MethodInvoker invoker = new MethodInvoker(() => DisposeWindow(res));

                // UIスレッドで実行する
                asyncUIMethodInvoke(invoker);
                return;
            }
            DisposeWindow(res);
        }

        /// <summary>
        /// 非同期でメソッドを処理する。
        /// </summary>
        /// <param name="action">実行するメソッド</param>
        private void asyncUIMethodInvoke(MethodInvoker action)
        {
            try
            {
                // BeginInvoke throws when the window handle is unavailable. Such failures are only
                // written to the debug log, so a late close request is dropped silently.
                MethodInvoker invoker = new MethodInvoker(() => action.Invoke());
                BeginInvoke(invoker);
            }
            catch (Exception ex)
            {
                LogManager.WriteDebugLog(ex);
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the Form and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The handlers are removed here too, because error, completion and disconnection
            // closes do not pass through measureAbort. This stops the controller and Axis from
            // calling into a disposed form.
            if (disposing)
            {
                if (Axis != null)
                {
                    Axis.ConnectStateChanged -= new EventHandler(Axis_ConnectStateChanged);
                }
                if (ComSysAnaContoroller != null)
                {
                    ComSysAnaContoroller.ResponseReceivedEvent -= new EventHandler
                        <SysanaContoroller.RequestResponseEventArgs>(ComSysAna_ResponseReceived);
                    ComSysAnaContoroller.RequestErrorEvent -= new EventHandler
                                        <SysanaContoroller.RequestErrorEventArgs>(ComSysAna_RequestError);
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlBase and ampMotorTypeFlame are not created here. They come from the base form and
        /// only get resources and child controls here. Most sizes and text come from the form's
        /// resources, and ctrlMonitor is limited to 768 by 175.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExtensionsFreqRes));
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.stateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlMonitor = new System.Windows.Forms.Panel();
            this.pnlOperation = new System.Windows.Forms.Panel();
            this.layoutAction = new System.Windows.Forms.TableLayoutPanel();
            this.btnAction = new System.Windows.Forms.Button();
            this.pnlMeasTime = new System.Windows.Forms.Panel();
            this.pnlMeasTimeProgress = new System.Windows.Forms.Panel();
            this.prgMeasure = new System.Windows.Forms.ProgressBar();
            this.pnlMeasStatus = new System.Windows.Forms.Panel();
            this.lblMeasStatus = new System.Windows.Forms.Label();
            this.ctrlMonitor = new CalvaVik.SetupSystem.SS06300.Running.CtrlExtMonitor();
            this.pnlBase.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.pnlMonitor.SuspendLayout();
            this.pnlOperation.SuspendLayout();
            this.layoutAction.SuspendLayout();
            this.pnlMeasTime.SuspendLayout();
            this.pnlMeasTimeProgress.SuspendLayout();
            this.pnlMeasStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.Controls.Add(this.pnlOperation);
            this.pnlBase.Controls.Add(this.pnlMeasTime);
            this.pnlBase.Controls.Add(this.pnlMonitor);
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlMonitor, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlMeasTime, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlOperation, 0);
            // 
            // statusbar
            // 
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stateLabel});
            resources.ApplyResources(this.statusbar, "statusbar");
            this.statusbar.Name = "statusbar";
            this.statusbar.SizingGrip = false;
            // 
            // stateLabel
            // 
            this.stateLabel.Name = "stateLabel";
            resources.ApplyResources(this.stateLabel, "stateLabel");
            // 
            // pnlMonitor
            // 
            resources.ApplyResources(this.pnlMonitor, "pnlMonitor");
            this.pnlMonitor.Controls.Add(this.ctrlMonitor);
            this.pnlMonitor.Name = "pnlMonitor";
            // 
            // pnlOperation
            // 
            this.pnlOperation.Controls.Add(this.layoutAction);
            resources.ApplyResources(this.pnlOperation, "pnlOperation");
            this.pnlOperation.Name = "pnlOperation";
            // 
            // layoutAction
            // 
            resources.ApplyResources(this.layoutAction, "layoutAction");
            this.layoutAction.Controls.Add(this.btnAction, 1, 0);
            this.layoutAction.Name = "layoutAction";
            // 
            // btnAction
            // 
            this.btnAction.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnAction, "btnAction");
            this.btnAction.Name = "btnAction";
            this.btnAction.UseVisualStyleBackColor = true;
            // 
            // pnlMeasTime
            // 
            this.pnlMeasTime.Controls.Add(this.pnlMeasTimeProgress);
            this.pnlMeasTime.Controls.Add(this.pnlMeasStatus);
            resources.ApplyResources(this.pnlMeasTime, "pnlMeasTime");
            this.pnlMeasTime.Name = "pnlMeasTime";
            // 
            // pnlMeasTimeProgress
            // 
            this.pnlMeasTimeProgress.Controls.Add(this.prgMeasure);
            resources.ApplyResources(this.pnlMeasTimeProgress, "pnlMeasTimeProgress");
            this.pnlMeasTimeProgress.Name = "pnlMeasTimeProgress";
            // 
            // prgMeasure
            // 
            resources.ApplyResources(this.prgMeasure, "prgMeasure");
            this.prgMeasure.Name = "prgMeasure";
            // 
            // pnlMeasStatus
            // 
            this.pnlMeasStatus.Controls.Add(this.lblMeasStatus);
            resources.ApplyResources(this.pnlMeasStatus, "pnlMeasStatus");
            this.pnlMeasStatus.Name = "pnlMeasStatus";
            // 
            // lblMeasStatus
            // 
            resources.ApplyResources(this.lblMeasStatus, "lblMeasStatus");
            this.lblMeasStatus.Name = "lblMeasStatus";
            // 
            // ctrlMonitor
            // 
            resources.ApplyResources(this.ctrlMonitor, "ctrlMonitor");
            this.ctrlMonitor.MaximumSize = new System.Drawing.Size(768, 175);
            this.ctrlMonitor.Name = "ctrlMonitor";
            // 
            // FrmExtensionsFreqRes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusbar);
            this.MaximizeBox = false;
            this.Name = "FrmExtensionsFreqRes";
            this.Controls.SetChildIndex(this.statusbar, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.pnlMonitor.ResumeLayout(false);
            this.pnlOperation.ResumeLayout(false);
            this.layoutAction.ResumeLayout(false);
            this.pnlMeasTime.ResumeLayout(false);
            this.pnlMeasTimeProgress.ResumeLayout(false);
            this.pnlMeasStatus.ResumeLayout(false);
            this.pnlMeasStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region 列挙型

        /// <summary>
        /// 拡張機能実行モード
        /// </summary>
        public enum SysAnaMode
        {
            /// <summary>通常時(未指定)</summary>
            Normal,

            /// <summary>拡張機能①</summary>
            Extension1,

            /// <summary>拡張機能②</summary>
            Extension2
        }

        #endregion
    }
}
