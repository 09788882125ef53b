/*
 * Runs a test-operation screen for one servo amplifier axis and serves as the base that concrete
 * test-operation forms derive from. PrepareLoad reads the end-time setting row and writes its
 * standard value to the amplifier. LoadProcess then sets the title, wires the two end-setting
 * radio buttons, fills up to eight status lamps and three monitor controls from database rows, and
 * calls InitTestOperation. That step confirms with the user, creates a TestOperationManager,
 * checks its Ready code, and starts a background thread that polls each monitor every cycle.
 * Manager events update the lamps and status label on the UI thread, and errors route through
 * AbortForm. Closing takes two passes: the first cancels and runs TermTestOperation on the thread
 * pool, and the second is let through once colosingFinish[0] is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS04000.Communication;

namespace CalvaVik.SetupSystem.SS04000
{
    /// <summary>
    /// 試運転操作画面の共通基底クラスです。
    /// </summary>
    /// <remarks>
    /// <para>このクラスは基本レイアウトを提供する共通基底クラスです</para>
    /// </remarks>
    public partial class FrmBaseSS04002 : FrmSS00101
    {
        #region 定数

        /// <summary>(MSG_C069) 終了確認メッセージ</summary>
        protected const string MsgID_ConfirmExit = @"MSG_C069";

        /// <summary>(MSG_C060) 起動確認メッセージ</summary>
        protected const string MsgID_ConfirmExecute = @"MSG_C060";

        /// <summary>(MSG_04000_S004) 再起動確認メッセージ</summary>
        protected const string MsgID_ConfirmRetryTestOeration = @"MSG_04000_S004";

        /// <summary>(MSG_W060) レディ状態でないため起動できない旨の警告</summary>
        protected const string MsgID_WarningCantExecNotReady = @"MSG_W060";

        /// <summary>(MSG_W061) サーボアンプが未対応のため起動できない旨の警告</summary>
        protected const string MsgID_WarningCantExecNotSupport = @"MSG_W061";

        /// <summary>(MSG_W064) アラーム発生中のため起動できない旨の警告</summary>
        protected const string MsgID_WarningCantExecAlarm = @"MSG_W064";

        /// <summary>(MSG_W062) 起動できない旨の警告</summary>
        protected const string MsgID_WarningCantExec = @"MSG_W062";

        /// <summary>(MSG_E020) データベースの内容が不正である旨のエラー</summary>
        protected const string MsgID_ErrorIllegalDatabaseContent = @"MSG_E020";

        /// <summary>(MSG_04000_E001) 試運転処理中のエラー</summary>
        protected const string MsgID_ErrorTestOeration = @"MSG_04000_E001";

        #endregion 定数

        #region リソース文字列ID定数

        /// <summary>指定なしステータスランプ名</summary>
        private const string StrID_LampNameReserved = @"SS00000_002";

        /// <summary>試運転動作結果の表示フォーマット</summary>
        private const string StrID_TestResultMessagePrefix = @"SS00000_1";

        #endregion リソース文字列ID定数

        #region メンバ変数

        /// <summary>モニタ周期(ミリ秒)</summary>
        private const int MonitorPeriod = 1000;

        /// <summary>エラーのため終了する場合に表示するメッセージ</summary>
        private string abortedMessage;

        /// <summary>終了処理同期用オブジェクト</summary>
        private object abortSync = new object();

        /// <summary>エラーなどで終了する方向か？</summary>
        private volatile bool isAborting;

        /// <summary>終了方向か？</summary>
        private volatile bool isClosing;

        /// <summary>終了処理が完了したか？(OnFormClosingで使用)</summary>
        private volatile bool[] colosingFinish = new bool[] { false };

        /// <summary>終了時設定アドレス</summary>
        private string alarmSettingAddr = "";

        /// <summary>ステータスランプ画像配列</summary>
        private Label[] lampControls;

        /// <summary>ステータスランプ状態更新用データ配列</summary>
        private StatusLampColor[] lampActiveColors;

        /// <summary>ステータスランプ画像リスト</summary>
        private ImageList lampImageList;

        /// <summary>モニタスレッド</summary>
        private Thread monitorThread;

        /// <summary>モニタ制御リスト</summary>
        private List<CtrlMonitorData> monitorControls = new List<CtrlMonitorData>();

        /// <summary>試運転動作アクセス用情報</summary>
        protected TestOperationManager testOperator;

        #endregion メンバ変数

        #region 構築・消滅

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public FrmBaseSS04002()
        {
            // Only the designer layout is built here; lamps, monitors and the test operator are
            // set up later, in PrepareLoad and LoadProcess.
            this.InitializeComponent();
        }

        #endregion 構築・消滅

        #region アクセス制御

        /// <summary>
        /// 排他するフォームとなる型を返却します。
        /// </summary>
        public override FORM_TYPE ExclusiveForms
        {
            get
            {
                // The result contains the ListParameter flag, which is the flag IsNewFormOpen
                // looks for on other forms, plus the TestOperation flag.
                return FORM_TYPE.ListParameter |
                       FORM_TYPE.TestOperation |
                       FORM_TYPE.TestOperation |
                       FORM_TYPE.TestOperation |
                       FORM_TYPE.TestOperation |
                       FORM_TYPE.TestOperation;
            }
        }

        /// <summary>通常のLoad前処理を行うかどうかを取得します。</summary>
        public override bool IsDefaultLoad
        {
            // Returning false means this form relies on its own PrepareLoad override rather than
            // on the default pre-load step.
            get { return false; }
        }

        /// <summary>
        /// 新しいフォームが開こうとするイベント時に呼び出され開く権限があるかどうかを返却します。
        /// </summary>
        /// <param name="openingForm">開こうとするフォーム</param>
        /// <returns>開く権限があればtrue、なければfalse</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public override bool IsNewFormOpen(FrmSS00101 openingForm)
        {
            // A form is refused only when all three hold: it is opened in AMP mode, it targets the
            // same axis number, and it carries the ListParameter flag. For example, while this
            // form is open for axis "1", a parameter-list form for axis "1" is refused, but the
            // same form for axis "2" opens. this.Axis is assumed to be non-null.
            if ((openingForm.OpenKBN == OPEN_KBN.AMP) &&
                (openingForm.Axis != null) && openingForm.Axis.AxisNo.Equals(this.Axis.AxisNo) &&
                ((openingForm.ExclusiveForms & FORM_TYPE.ListParameter) == FORM_TYPE.ListParameter))
            {
                // 同じ型の場合だけ非表示にする
                if (!openingForm.GetType().Equals(this.GetType()))
                {
                    // フォームを表示させない
                    this.ShowExclusiveMessage();
                }

                // A second instance of this same form type is refused silently, without the
                // exclusive-access message.
                return false;
            }

            // Any form that fails the test above is allowed to open.
            return true;
        }

        /// <summary>
        /// 情報取得前に呼び出されログイン前需要な情報を事前に取得する関数です。
        /// </summary>
        /// <returns>true:読込継続 false:中止</returns>
        public override bool PrepareLoad()
        {
            // 終了時の設定を読み込み
            this.initEndAlarmSetting();

            // 終了時設定アドレスが取得できていなければ終了
            if (alarmSettingAddr.Length <= 0)
            {
                // initEndAlarmSetting leaves alarmSettingAddr empty only when the settings row is
                // missing or has the wrong type. In that case it has already called AbortForm, so
                // loading stops here.
                return false;
            }

            return true;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 試運転機能名のプロパティです。
        /// </summary>
        protected virtual string FunctionName
        {
            get
            {
                // FunctionName is read first by SetWindowTitle in LoadProcess, and again by every
                // confirmation and warning message. A derived form that does not override it fails
                // on load with this exception.
                throw new NotImplementedException("このプロパティは派生クラスでオーバーライドする必要があります");
            }
        }

        /// <summary>
        /// 試運転操作パラメータを取得します。
        /// </summary>
        protected virtual TestOperationParameters TestOperationParams
        {
            get
            {
                // ReadyTestOperation reads this value on each start or retry, so a derived
                // override may return different parameters each time.
                throw new NotImplementedException("このプロパティは派生クラスでオーバーライドする必要があります");
            }
        }

        /// <summary>
        /// 試運転動作アクセス用情報を取得します。
        /// </summary>
        protected TestOperationManager TestOperator
        {
            get
            {
                // This value is null before the first successful ReadyTestOperation and again
                // after DisposeTestOperator. Callers must check it for null.
                return this.testOperator;
            }
        }

        /// <summary>
        /// エラーなどで終了する方向かどうかを取得します。
        /// </summary>
        protected bool IsAborting
        {
            get
            {
                // The flag is set only by AbortForm and is never cleared. It is volatile because
                // AbortForm can run on the manager's or the monitor's worker thread.
                return this.isAborting;
            }
        }

        /// <summary>
        /// 終了方向かどうかを取得します。
        /// </summary>
        protected bool IsClosing
        {
            get
            {
                // The flag is set in OnFormClosing before cleanup is queued. It tells that method
                // to treat later close requests as the second pass.
                return this.isClosing;
            }
        }

        #endregion プロパティ

        #region 継承メソッド

        /// <summary>
        /// フォームの閉じようとするイベントです。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // This is the second pass. A close request that arrives while cleanup is still
            // running, for example a repeated click on the close box, is cancelled. Only the Close
            // posted by the cleanup worker, which arrives after the flag is set, gets through.
            if (this.IsClosing)
            {
                // 終了処理が完了したか?
                bool isColoseBaseForm;
                // The lock is on the array object, which the cleanup lambda below also locks. This
                // guarantees the flag is read after the worker has written it.
                lock (colosingFinish)
                {
                    isColoseBaseForm = colosingFinish[0];
                }

                e.Cancel = !isColoseBaseForm; // 終了が完了してなければ閉じさせない
                return;
            }

            // Confirmation is asked only for a user-initiated close while the amplifier is
            // connected. Closes started by AbortForm, or made while disconnected, skip the
            // question.
            if (!this.IsAborting && this.Axis != null && this.Axis.IsConnected)
            {
                // 終了確認メッセージを表示
                if (MessageManager.Show(this, MsgID_ConfirmExit, this.Text, FunctionName) != DialogResult.OK)
                {
                    // isClosing is still false at this point, so the next close attempt asks
                    // again.
                    e.Cancel = true;
                    return;
                }
            }

            // The flag must be set before the cancel below and before the posted Close re-enters
            // this method; otherwise that re-entry would run the confirmation and cleanup a second
            // time.
            this.isClosing = true; // 終了方向になったのでフラグにセット

            base.OnFormClosing(e);

            #region 終了処理

            // サーボアンプの接続状態が変更した時に発生するイベントを削除
            this.Axis.ConnectStateChanged -= this.axis_ConnectStateChanged;

            // This pass is always cancelled. TermTestOperation talks to the amplifier, so it runs
            // on the thread pool instead of blocking the UI thread, and the real close is posted
            // back when it finishes.
            e.Cancel = true; // いったん終了をキャンセルする
            // Disabling the form blocks input while the background cleanup runs.
            this.Enabled = false; // フォームも操作不可にする

            // 非同期で終了処理を起動
            ThreadPool.QueueUserWorkItem((state) =>
                {
                    // This delegate is posted to the UI thread once the test operation has been
                    // stopped and disposed.
                    MethodInvoker doClose = null;

                    // 試運転動作の停止と終了を行う
                    this.TermTestOperation();

                    // 閉じる用デリゲート作成
                    lock (colosingFinish)
                    {
                        // 非同期でクローズを要求する
                        if (doClose == null)
                        {
                            // Mono では操作不可のフォームへの Close が無視されるので、閉じる直前に戻す
                            doClose = () => { this.Enabled = true; this.Close(); };
                        }

                        // Posting the delegate inside the lock is fine. When the queued Close
                        // reaches OnFormClosing on the UI thread, it waits on the same lock until
                        // the flag below is true, so the close is always allowed.
                        this.BeginInvoke(doClose);

                        // 終了処理が終わったことをマーク
                        colosingFinish[0] = true;
                    }
                });

            #endregion
        }

        /// <summary>
        /// フォームの閉じたイベントです。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // By this point the closing worker has already stopped the monitor and disposed the
            // operator, so the call below finds both cleared.
            base.OnFormClosed(e);

            this.TermTestOperation();

            // エラーで閉じたときはメッセージを表示する
            if (this.abortedMessage != null)
            {
                // abortedMessage is non-null only when AbortForm received a message, such as a
                // database-content error or a failed end-setting write. Aborts from a declined
                // start or from testOperator_Error pass null and close silently.
                MessageBox.Show(this.abortedMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 画面表示処理です。
        /// </summary>
        protected override void LoadProcess()
        {
            // The order matters here. The controls must be initialized before InitTestOperation,
            // because startMonitor iterates monitorControls and SetStatusLamp needs lampControls.
            this.SetWindowTitle(FunctionName); // タイトルの初期設定

            this.InitializeControls(); // コントロールの初期化

            // サーボアンプの接続状態が変更した時に発生するイベント作成
            this.Axis.ConnectStateChanged += this.axis_ConnectStateChanged;

            // Passing false selects the first-start confirmation rather than the retry question.
            this.InitTestOperation(false);
        }

        /// <summary>
        /// 試運転動作のコントロールを初期化します。
        /// </summary>
        protected virtual void InitializeControls()
        {
            // イベント初期化処理
            this.initControlsHandler();

            // ステータスランプ位置初期化処理
            this.initStatusLampControls();

            // モニタ表示位置初期化処理
            this.initParamMonitorControls();
        }

        /// <summary>
        /// 試運転動作処理を行います
        /// </summary>
        /// <param name="reLoad">再試行か</param>
        /// <returns>true:成功 false:失敗</returns>
        protected virtual bool InitTestOperation(bool reLoad)
        {
            // 表示を隠す
            this.Hide();

            // モニタ中止処理
            this.stopMonitor();

            // 試運転起動・実行可否判定
            bool isReady = this.ReadyTestOperation(reLoad);

            // False covers a declined confirmation, a refusing Ready code, and an exception during
            // the Ready check.
            if (!isReady)
            {
                // A null message closes the form without an error box. Any warning has already
                // been shown inside ReadyTestOperation.
                this.AbortForm(null);
                return false;
            }

            // モニタ開始
            this.startMonitor();

            // 表示を戻す
            this.Show();

            // データ更新イベントにハンドラ追加
            testOperator.InternalStatusChanged += new EventHandler<TestOperationManager.InternalStatusChangedEventArgs>(this.testOperator_InternalStatusChanged);
            // These handlers are attached only after Ready succeeds, and always to the manager
            // that ReadyTestOperation just created. A retry therefore subscribes to the new
            // instance, not the disposed one.
            testOperator.OperationResponseReceived += new EventHandler<TestOperationManager.ResponseOperationEventArgs>(this.testOperator_OperationResponseReceived);

            //  アンプの状態を表示するランプの設定
            this.SetStatusLamp(testOperator.InternalStatus);

            // The lamps now show the manager's current internal status. Later changes arrive
            // through testOperator_InternalStatusChanged.
            return true;
        }

        /// <summary>
        /// 試運転動作処理を開始します。
        /// </summary>
        /// <param name="reLoad">再試行か</param>
        /// <returns>true:成功 false:失敗</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected virtual bool ReadyTestOperation(bool reLoad)
        {
            bool bRet;

            if (reLoad)  // 再試行確認
            {
                string msg = MessageManager.GetMessage(MsgID_ConfirmRetryTestOeration, FunctionName);
                DialogResult res = MessageBox.Show(msg, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                // A retry uses a plain Yes/No box built from the retry message. A first start uses
                // the message manager's own OK dialog.
                bRet = res == DialogResult.Yes;
            }
            else // 起動確認
            {
                DialogResult res = MessageManager.Show(MsgID_ConfirmExecute, this.Text, FunctionName);
                bRet = res == DialogResult.OK;
            }

            if (bRet == false)
            {
                // When the user declines, the previous operator, if any, is neither disposed nor
                // replaced.
                return false;
            }

            // オペレータ解放
            this.DisposeTestOperator();

            // オペレータ初期化
            this.testOperator = this.CreateTestOperator();
            // The Error handler is attached before Ready is called, so an error reported during
            // the Ready check already aborts the form.
            this.testOperator.Error += new EventHandler<TestOperationManager.TestOperationErrorEventArgs>(this.testOperator_Error);

            // AxisNo is held as a hex string. For example, "0A" parses to axis byte 10.
            byte axisNo = byte.Parse(Axis.AxisNo, NumberStyles.HexNumber);

            // 起動確認
            TestOperationParameters p = this.TestOperationParams;
            try
            {
                // Ready returns a two-character result code, and the switch below decides on that
                // code alone.
                string ready = this.TestOperator.Ready(axisNo, p.TestType, p.InitialServoState); // 起動可否判定を取得

                switch (ready)
                {
                    case "00":
                    case "07":
                    case "08":
                    case "09":
                        // Only these four codes let the test operation start.
                        break; // 起動可

                    case "01":
                        // Code "01" is split by a separate alarm query. If an alarm is active, the
                        // alarm warning is shown; otherwise the not-ready warning is shown.
                        if (this.isAlarmOccurred())
                        {
                            MessageManager.Show(MsgID_WarningCantExecAlarm, this.Text, FunctionName);
                            return false; // アラーム発生
                        }

                        MessageManager.Show(MsgID_WarningCantExecNotReady, this.Text, FunctionName);
                        return false; // Ready不可

                    case "02":
                        MessageManager.Show(MsgID_WarningCantExecNotSupport, this.Text, FunctionName);
                        return false; // サーボアンプ未対応

                    // Any code not listed above, including an empty one, shows the generic
                    // cannot-start warning.
                    default:
                        MessageManager.Show(MsgID_WarningCantExec, this.Text, FunctionName);
                        return false; // その他
                }
            }
            catch
            {
                // Any exception, whether from Ready, from the alarm query or from showing a
                // message, ends the start silently. The operator created above stays in place
                // until TermTestOperation disposes it.
                return false; // 上位装置エラー
            }

            return true;
        }

        /// <summary>
        /// 試運転動作処理を終了します。
        /// </summary>
        protected virtual void TermTestOperation()
        {
            // Polling stops first, so the monitor thread no longer sends requests while the
            // operator shuts down.
            this.stopMonitor();

            // サーボアンプが接続中で試運転オペレータが残っていれば終了処理を投げておく
            if (this.Axis.IsConnected && this.TestOperator != null)
            {
                // End is sent only while the amplifier is connected. When disconnected, the
                // operator is just disposed.
                this.TestOperator.End();
            }

            // This runs whether or not End was sent, leaving testOperator null.
            this.DisposeTestOperator();
        }

        /// <summary>
        /// 試運転アクセス処理を作成するように要求する関数です。
        /// </summary>
        /// <returns>作られた試運転アクセス処理</returns>
        protected virtual TestOperationManager CreateTestOperator()
        {
            // Derived forms can override this method to supply a specialised manager. The base
            // version builds the manager with the application culture.
            return new TestOperationManager(SystemConstant.ApplicationCulture);
        }

        /// <summary>
        /// 試運転アクセスを終了させるように要求する関数です。
        /// </summary>
        protected virtual void DisposeTestOperator()
        {
            if (this.testOperator != null)
            {
                this.testOperator.Dispose();
                // Clearing the field makes repeated calls harmless. The event handlers attached to
                // the old instance go with it.
                this.testOperator = null;
            }
        }

        /// <summary>
        /// モニタ更新時に実行する処理
        /// </summary>
        /// <remarks>
        /// 派生クラスで実装すること
        /// </remarks>
        protected virtual void OnMonitorUpdate()
        {
        }

        #endregion 継承メソッド

        #region メソッド

        /// <summary>
        /// ステータスランプ制御を更新します
        /// </summary>
        /// <param name="statusHex">ステータスランプ状態をHEX文字列で示したデータ</param>
        protected void SetStatusLamp(string statusHex)
        {
            // The status is a hex string. For example, "05" gives 5, which sets bits 0 and 2, so
            // lamps 1 and 3 take their active colours and the rest turn grey. Input that is not
            // hex throws a FormatException here, before the lamp check.
            uint content = uint.Parse(statusHex, NumberStyles.HexNumber); // モニタからランプの情報数値を取得

            // When initStatusLampControls returned early (no lamp rows for this amplifier), there
            // are no lamps to switch and they keep their designer look.
            if (this.lampControls == null)
            {
                return;
            }

            // 表示コントロールに対して表示切替を行う
            for (int i = 0; i < 8; i++)
            {
                // Bit i drives lampControls[i], which is dStateLamp(i+1), and uses colour
                // lampActiveColors[i].
                uint bit = 1u << i;
                string imageKey;
                if ((content & bit) == bit)
                {
                    // lampActiveColors is filled together with lampControls.
                    imageKey = this.lampActiveColors[i].ToString();
                }
                else
                {
                    // A cleared bit shows the grey image, which is stored under the Reserve key.
                    imageKey = StatusLampColor.Reserve.ToString();
                }

                // The key is looked up in lampImageList, which initStatusLampControls assigned to
                // every lamp label.
                lampControls[i].ImageKey = imageKey;
            }
        }

        /// <summary>
        /// 注意事項の通知メッセージを更新します。
        /// </summary>
        /// <param name="attentionMsg">表示メッセージ</param>
        protected void SetAttentionMessage(string attentionMsg)
        {
            // The text is set directly on the control, so callers must already be on the UI
            // thread.
            this.dAttentionMessage.Text = attentionMsg;
        }

        /// <summary>
        /// 結果の通知メッセージを更新します。
        /// </summary>
        /// <param name="receivecode">表示メッセージのコード</param>
        protected void SetStatusLabel(string receivecode)
        {
            string str = string.Empty;

            if (receivecode != null && receivecode.Length > 0)
            {
                // The result code is appended to the prefix. For example, code "05" looks up
                // resource "SS00000_105".
                str = ApplicationResourceManager.GetString(StrID_TestResultMessagePrefix + receivecode);

                if (str == null)
                {
                    // A code with no matching resource clears the label instead of leaving older
                    // text.
                    str = string.Empty;
                }
            }

            // A null or empty code, as passed on each status change, also clears the label.
            this.dStatusbar_StatusLabel.Text = str;
        }

        /// <summary>
        /// エラーが発生し続行不能となったので処理を中断して終了する 
        /// </summary>
        /// <param name="abortedMessage">エラーのため終了する場合に表示するメッセージ</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.IntPtr")]
        protected void AbortForm(string abortedMessage)
        {
            // The lock serialises aborts that can arrive at the same time from the UI thread, the
            // manager's error event and the end-setting write.
            lock (this.abortSync)
            {
                // After disposal there is nothing to close. The call is ignored, and any message
                // is dropped.
                if (!this.IsDisposed)
                {
                    // This is set before Close so that OnFormClosing skips the exit confirmation.
                    this.isAborting = true; // エラーで終了する方向である
                    // A later abort overwrites an earlier message. Only the last one is shown in
                    // OnFormClosed.
                    this.abortedMessage = abortedMessage; // エラー画面で表示するメッセージ
                    if (this.InvokeRequired)
                    {
                        // Callers on worker threads, such as testOperator_Error, get the close
                        // marshalled to the UI thread without waiting for it.
                        this.BeginInvoke(new MethodInvoker(this.Close));
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// コントロールの初期化処理を行います。
        /// </summary>
        private void initControlsHandler()
        {
            // 重複しないようにするために削除してから足す
            this.dEndAlarmCase2.CheckedChanged -= new EventHandler(this.dEndAlarmCase_CheckedChanged);
            // Removing each handler before adding it keeps exactly one subscription per button,
            // even if InitializeControls runs more than once. Removing a handler that was never
            // added does nothing.
            this.dEndAlarmCase1.CheckedChanged -= new EventHandler(this.dEndAlarmCase_CheckedChanged);
            this.dEndAlarmCase2.CheckedChanged += new EventHandler(this.dEndAlarmCase_CheckedChanged);
            this.dEndAlarmCase1.CheckedChanged += new EventHandler(this.dEndAlarmCase_CheckedChanged);
        }

        /// <summary>
        /// ステータスランプの初期化を行います。
        /// </summary>
        private void initStatusLampControls()
        {
            // Each image's key is the name of a StatusLampColor value. SetStatusLamp builds the
            // same keys with ToString().
            this.lampImageList = new ImageList();
            this.lampImageList.ImageSize = CommonImages.Lamp_Gray.Size;
            this.lampImageList.Images.Add(StatusLampColor.Reserve.ToString(), CommonImages.Lamp_Gray);
            this.lampImageList.Images.Add(StatusLampColor.Green.ToString(), CommonImages.Lamp_Green);
            this.lampImageList.Images.Add(StatusLampColor.Yellow.ToString(), CommonImages.Lamp_Yellow);
            this.lampImageList.Images.Add(StatusLampColor.Red.ToString(), CommonImages.Lamp_Red);
            // The image list is created here rather than by the designer, so it is disposed
            // together with the form.
            this.Disposed += delegate(object s, EventArgs a)
            {
                this.lampImageList.Dispose();
            };

            //// ステータスランプの設定

            // アンプステータスランプ制御
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable setupAppAddressTable = this.Axis.TBL500SetupApplicationAddress;
            // The row is looked up by two fixed codes. Its Value provides the sequence number for
            // the lamp-table query.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow sequenceRow = setupAppAddressTable.SelectRow("150", "050");
            // Without this row or the lamp table below, the lamp arrays stay null and
            // SetStatusLamp leaves the lamps as they are.
            if (sequenceRow == null)
            {
                return;
            }

            // A Value that cannot be converted to a short throws here.
            short sequenceNo = Convert.ToInt16(sequenceRow.Value);

            DSStatusRamp dsStateLamp = new DSStatusRamp();
            // The lamp table is keyed by the first amplifier row's pattern code and main ID, plus
            // the sequence number.
            dsStateLamp.Load_TBL_025_StatusRamp(
                this.Axis.TBL010Amp[0].PatternCode, this.Axis.TBL010Amp[0].AmpMainID, sequenceNo);

            if (dsStateLamp.TBL_025_StatusRamp.Count < 1)
            {
                // With no lamp definition, lampControls stays null and the lamps keep their
                // designer image.
                return;
            }

            // ラベルと表示内容定義
            DSStatusRamp.TBL_025_StatusRampRow lampData = dsStateLamp.TBL_025_StatusRamp[0];
            // Only the first lamp row is used. Its Bit0 to Bit7 columns map, in order, to lamps 1
            // to 8, and a null symbol becomes an empty label.
            var lampTable = new[]
            {
                new { Color = (StatusLampColor)lampData.Bit0Ramp, Label = lampData.IsBit0SymbolNull() ? string.Empty : lampData.Bit0Symbol },
                new { Color = (StatusLampColor)lampData.Bit1Ramp, Label = lampData.IsBit1SymbolNull() ? string.Empty : lampData.Bit1Symbol },
                new { Color = (StatusLampColor)lampData.Bit2Ramp, Label = lampData.IsBit2SymbolNull() ? string.Empty : lampData.Bit2Symbol },
                new { Color = (StatusLampColor)lampData.Bit3Ramp, Label = lampData.IsBit3SymbolNull() ? string.Empty : lampData.Bit3Symbol },
                new { Color = (StatusLampColor)lampData.Bit4Ramp, Label = lampData.IsBit4SymbolNull() ? string.Empty : lampData.Bit4Symbol },
                new { Color = (StatusLampColor)lampData.Bit5Ramp, Label = lampData.IsBit5SymbolNull() ? string.Empty : lampData.Bit5Symbol },
                new { Color = (StatusLampColor)lampData.Bit6Ramp, Label = lampData.IsBit6SymbolNull() ? string.Empty : lampData.Bit6Symbol },
                new { Color = (StatusLampColor)lampData.Bit7Ramp, Label = lampData.IsBit7SymbolNull() ? string.Empty : lampData.Bit7Symbol },
            };

            // コントロールリスト作成
            var statusControls = new[]
            {
                new { Name = this.dStateName1, Image = this.dStateLamp1 },
                new { Name = this.dStateName2, Image = this.dStateLamp2 },
                new { Name = this.dStateName3, Image = this.dStateLamp3 },
                new { Name = this.dStateName4, Image = this.dStateLamp4 },
                new { Name = this.dStateName5, Image = this.dStateLamp5 },
                new { Name = this.dStateName6, Image = this.dStateLamp6 },
                new { Name = this.dStateName7, Image = this.dStateLamp7 },
                new { Name = this.dStateName8, Image = this.dStateLamp8 },
            };

            // ランプ表示内容情報配列作成
            this.lampActiveColors = new StatusLampColor[lampTable.Length];

            // ステータスランプ表示制御配列作成
            this.lampControls = new Label[statusControls.Length];

            // コントロール情報テーブルの内容を元に、表示コントロールの初期化を行う
            string reservedName = ApplicationResourceManager.GetString(StrID_LampNameReserved);
            // Both arrays have eight entries, so index i pairs bit i of the lamp table with the
            // i-th name and lamp label.
            for (int i = 0; i < this.lampActiveColors.Length; i++)
            {
                var lamp = lampTable[i];
                var status = statusControls[i];

                // アクティブカラー
                this.lampActiveColors[i] = lamp.Color;

                // 予備のときは予備の名称を表示する
                if (this.lampActiveColors[i] == StatusLampColor.Reserve)
                {
                    // A lamp whose active colour is Reserve shows the reserved name resource and
                    // stays grey even when its bit is set.
                    status.Name.Text = reservedName;
                }
                else
                {
                    // ビットのシンボルを表示する
                    status.Name.Text = lamp.Label;
                }

                // 定義した画像を表示する
                status.Image.ImageList = this.lampImageList;
                // Every lamp starts grey until the first SetStatusLamp call.
                status.Image.ImageKey = StatusLampColor.Reserve.ToString();

                // 表示コントロールの配列を作成しておく
                this.lampControls[i] = status.Image;
            }
        }

        /// <summary>
        /// モニタコントロールの初期化を行います。
        /// </summary>
        private void initParamMonitorControls()
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable setupAppAddressTable = this.Axis.TBL500SetupApplicationAddress;

            // All three slots use the first amplifier row. Each takes its own address row from a
            // fixed code, and a missing row leaves that slot unused.
            var monitors = new[]
            {
                new { Amp = this.Axis.TBL010Amp[0], Addr = setupAppAddressTable.SelectRow("150", "110") },
                new { Amp = this.Axis.TBL010Amp[0], Addr = setupAppAddressTable.SelectRow("150", "120") },
                new { Amp = this.Axis.TBL010Amp[0], Addr = setupAppAddressTable.SelectRow("150", "130") },
            };

            // 該当情報があれば、モニタ制御配列に画面情報を追加する
            if (monitors[0].Addr != null)
            {
                // The amplifier and address rows are assigned first. The read command below is
                // then built from the control's Address and DataLen.
                this.dParamMonitor1.RowAmp = monitors[0].Amp;
                this.dParamMonitor1.DataRow = monitors[0].Addr;
                this.dParamMonitor1.MonitorCommand =
                    AddressParameterReadService.CreateSendServiceString(
                        this.dParamMonitor1.Address, this.dParamMonitor1.DataLen);
                this.dParamMonitor1.Visible = true;
                // Only controls added to this list are polled by monitorThreadWork. Slots without
                // a row keep the designer's visibility and are never queried.
                this.monitorControls.Add(this.dParamMonitor1);
            }

            if (monitors[1].Addr != null)
            {
                // This follows the same steps as the first slot, using the second address row.
                this.dParamMonitor2.RowAmp = monitors[1].Amp;
                this.dParamMonitor2.DataRow = monitors[1].Addr;
                this.dParamMonitor2.MonitorCommand =
                    AddressParameterReadService.CreateSendServiceString(
                        this.dParamMonitor2.Address, this.dParamMonitor2.DataLen);
                this.dParamMonitor2.Visible = true;
                this.monitorControls.Add(this.dParamMonitor2);
            }

            if (monitors[2].Addr != null)
            {
                // This follows the same steps as the first slot, using the third address row.
                this.dParamMonitor3.RowAmp = monitors[2].Amp;
                this.dParamMonitor3.DataRow = monitors[2].Addr;
                this.dParamMonitor3.MonitorCommand =
                    AddressParameterReadService.CreateSendServiceString(
                        this.dParamMonitor3.Address, this.dParamMonitor3.DataLen);
                this.dParamMonitor3.Visible = true;
                this.monitorControls.Add(this.dParamMonitor3);
            }
        }

        /// <summary>
        /// サーボアンプの接続状態が変更した時に発生するイベントです。
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void axis_ConnectStateChanged(object sender, EventArgs e)
        {
            // 接続が切れた場合はモニタ処理を止める
            if (!this.Axis.IsConnected)
            {
                // Polling stops on disconnect and is not restarted here when the connection
                // returns. Only a new InitTestOperation starts it again.
                this.stopMonitor();
            }
        }

        /// <summary>
        /// ステータスランプ状態通知のイベントです
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void testOperator_InternalStatusChanged(object sender, TestOperationManager.InternalStatusChangedEventArgs e)
        {
            // Invoke waits for the UI thread, because the manager raises this event from its own
            // thread. Each status change also clears the result text in the status bar.
            this.Invoke(new MethodInvoker(() =>
            {
                this.SetStatusLamp(e.InternalStatus);
                this.SetStatusLabel(null);
            }));
        }

        /// <summary>
        /// ステータス結果受信通知のイベントです
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void testOperator_OperationResponseReceived(object sender, TestOperationManager.ResponseOperationEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // Only the last response of the batch is shown. An empty batch leaves the label
                // unchanged.
                TestOperationManager.ResponseData resultData = e.ResponseData.LastOrDefault();
                if (resultData != null)
                {
                    this.SetStatusLabel(resultData.ResultCode);
                }
            }));
        }

        /// <summary>
        /// エラー通知のイベントです
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void testOperator_Error(object sender, TestOperationManager.TestOperationErrorEventArgs e)
        {
            // Only an error that carries an exception closes the form, and it does so without a
            // message. Other error notifications are ignored.
            if (e.Exception != null)
            {
                this.AbortForm(null);
            }
        }

        /// <summary>
        /// 終了時の設定を参照する為の情報を取得する
        /// </summary>
        private void initEndAlarmSetting()
        {
            // The end-time setting row is found by a fixed pair of codes.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow applicationRow =
                this.Axis.TBL500SetupApplicationAddress.SelectRow("150", "010");

            // The row is accepted only when its data type code is "10". Otherwise the form aborts
            // with the database-content error below.
            if (applicationRow != null && applicationRow.DataTypeCode == "10")
            {
                // The address is formatted as uppercase hex. For example, 4096 becomes "1000",
                // which is the form writeEndAlarm sends.
                this.alarmSettingAddr = applicationRow.Address.ToString("X");

                DSAmpInfo dsRefenceInfo = new DSAmpInfo();
                {
                    // The selectable values are loaded using the amplifier's main and sub IDs and
                    // the row's master code parsed as a short. A non-numeric master code throws
                    // here.
                    dsRefenceInfo.LoadTBL_121_AmpTableItemValue(
                        this.Axis.TBL010Amp[0].AmpMainID,
                        this.Axis.TBL010Amp[0].AmpSubID,
                        short.Parse(applicationRow.MasterCode));

                    if (dsRefenceInfo.EXT_TBL_121_AmpTableItemValue.Count > 0)
                    {
                        // The first table item supplies the first button's caption and the value
                        // it writes.
                        this.dEndAlarmCase1.Text = dsRefenceInfo.EXT_TBL_121_AmpTableItemValue[0].TableValueNameString;
                        this.dEndAlarmCase1.Tag = dsRefenceInfo.EXT_TBL_121_AmpTableItemValue[0].TableValue;
                    }
                    else
                    {
                        // 該当情報がない場合は既定値 00
                        this.dEndAlarmCase1.Text = string.Empty;
                        // Without a first item, the button has no caption and writes "00".
                        this.dEndAlarmCase1.Tag = "00";
                    }

                    if (dsRefenceInfo.EXT_TBL_121_AmpTableItemValue.Count > 1)
                    {
                        // The second table item, when present, fills the second button in the same
                        // way.
                        this.dEndAlarmCase2.Text = dsRefenceInfo.EXT_TBL_121_AmpTableItemValue[1].TableValueNameString;
                        this.dEndAlarmCase2.Tag = dsRefenceInfo.EXT_TBL_121_AmpTableItemValue[1].TableValue;
                    }
                    else
                    {
                        // 該当情報がない場合は既定値 01
                        this.dEndAlarmCase2.Text = string.Empty;
                        // Without a second item, the button writes "01".
                        this.dEndAlarmCase2.Tag = "01";
                    }

                    // A button is checked when the standard value equals its Tag. If neither
                    // matches, both stay unchecked. These lines write nothing to the amplifier,
                    // because the CheckedChanged handlers are attached later, in LoadProcess.
                    this.dEndAlarmCase1.Checked = applicationRow.StandardValue.Equals(this.dEndAlarmCase1.Tag);
                    this.dEndAlarmCase2.Checked = applicationRow.StandardValue.Equals(this.dEndAlarmCase2.Tag);
                }

                // 標準値をサーボアンプに書き込む
                this.writeEndAlarm(applicationRow.StandardValue);
            }
            else
            {
                // alarmSettingAddr stays empty, so PrepareLoad returns false after this abort.
                this.AbortForm(MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent));
            }
        }

        /// <summary>
        /// 終了時動作選択部のチェック状態が変更した場合に発行するイベント
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dEndAlarmCase_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = (RadioButton)sender;
            // CheckedChanged fires on both the button being cleared and the one being set. Only
            // the newly checked button writes, so each switch sends one write.
            if (rdo.Checked)
            {
                this.writeEndAlarm((string)rdo.Tag);
            }
        }

        /// <summary>
        /// 設定値を書き込む
        /// </summary>
        /// <param name="endAlarmCase">例外終了時の設定</param>
        private void writeEndAlarm(string endAlarmCase)
        {
            // The axis number is parsed from hex, as in ReadyTestOperation.
            byte axisNoAddress = byte.Parse(Axis.AxisNo, NumberStyles.HexNumber);

            // 設定値をサーボアンプに書き込む
            RequestProcess request = new RequestProcess(axisNoAddress);
            // A one-unit write of the chosen value to the end-setting address.
            request.SendService.Add(AddressParameterWriteService.CreateSendServiceString(this.alarmSettingAddr, 1, endAlarmCase));

            this.Send(request);

            // The result is read right after Send, which assumes Send has finished by the time it
            // returns.
            if (request.Result != CommunicationResult.Success)
            {
                // A failed write closes the form with the generic cannot-start message. This
                // covers both the initial standard-value write and later changes made with the
                // buttons.
                this.AbortForm(MessageManager.GetMessage(MsgID_WarningCantExec, FunctionName));
            }
        }

        /// <summary>
        /// モニタ更新スレッドを開始します。
        /// </summary>
        private void startMonitor()
        {
            // Stopping any previous thread first means at most one polling thread runs at a time.
            this.stopMonitor();
            this.monitorThread = new Thread(this.monitorThreadWork);
            // The worker gets the UI thread's cultures, so parsing and formatting on it match the
            // rest of the form.
            this.monitorThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            this.monitorThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;

            this.monitorThread.Start();
        }

        /// <summary>
        /// モニタ更新スレッドを終了するように促します。
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2004:RemoveCallsToGCKeepAlive")]
        private void stopMonitor()
        {
            // Calling this when no thread exists does nothing, as on the first InitTestOperation.
            if (this.monitorThread == null)
            {
                return;
            }

            // Abort ends the polling thread wherever it is, including in the middle of a Send or
            // during the sleep. The field is then cleared so a later call returns early.
            this.monitorThread.Abort();
            this.monitorThread = null;
        }

        /// <summary>
        /// モニタ処理スレッド処理
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void monitorThreadWork()
        {
            while (true)
            {
                // The check runs once per cycle, so a disposed form ends the loop at the start of
                // the next cycle.
                if (this.IsDisposed)
                {
                    return;
                }

                // The axis number is re-parsed on every cycle from the current Axis.
                byte axisNo = byte.Parse(Axis.AxisNo, NumberStyles.HexNumber);

                // コントロールリストの数だけ問い合わせを繰り返す
                foreach (CtrlMonitorData ctrl in this.monitorControls)
                {
                    // Monitor reads go out at non-priority level and are sent one request per
                    // control, in list order.
                    RequestProcess req = new RequestProcess(axisNo, PriorityLevel.NonPriority);
                    req.SendService.Add(ctrl.MonitorCommand);

                    try
                    {
                        this.Send(req);
                        if (req.Result == CommunicationResult.Success)
                        {
                            //データ受信成功時はモニタの値を更新
                            string strValue = AddressParameterReadService.ParseRecieveData(ctrl.DataLen, req.RecvService[0])[1];
                            if (ctrl.InvokeRequired)
                            {
                                // Invoke blocks this thread until the UI thread has applied the
                                // value.
                                ctrl.Invoke(new MethodInvoker(() =>
                                {
                                    ctrl.Value = strValue;
                                }));
                            }
                            else
                            {
                                ctrl.Value = strValue;
                            }
                        }
                        else
                        {
                            // 通信異常時はコントロールが有効になっている場合(モニタ動作状態になっている時)のみ値を空にする
                            if (ctrl.Enabled)
                            {
                                // The value is blanked on a communication failure only when the
                                // control is enabled. A disabled control keeps its last value.
                                if (ctrl.InvokeRequired)
                                {
                                    ctrl.Invoke(new MethodInvoker(() =>
                                    {
                                        ctrl.SetEmptyValue();
                                    }));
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
                        //例外が出た場合は更新しない
                        continue;
                    }
                }

                // This hook runs on the monitor thread, not the UI thread. Overrides must marshal
                // any control access themselves.
                this.OnMonitorUpdate(); // モニタ更新後処理

                // The sleep starts after all the sends finish, so one cycle takes the total send
                // time plus 1000 ms.
                Thread.Sleep(MonitorPeriod); // 周期待機
            }
        }

        /// <summary>
        /// アラーム発生チェック
        /// </summary>
        /// <returns>アラーム発生ならtrue、そうでないならfalse</returns>
        private bool isAlarmOccurred()
        {
            byte axisNo = byte.Parse(Axis.AxisNo, NumberStyles.HexNumber);
            // The alarm query uses the same application address table as the rest of the form.
            return AxisUtils.IsAlarmOccurred(axisNo, Axis.TBL500SetupApplicationAddress);
        }

        #endregion メソッド

        #region testOperationParametersクラス

        /// <summary>
        /// 試運転動作パラメータ
        /// </summary>
        protected class TestOperationParameters
        {
            /// <summary>
            /// 試運転動作機能種別を取得及び設定します。
            /// </summary>
            public TestOperationTuningService.TestOperationTuningType TestType { get; set; }

            /// <summary>
            /// 初期サーボオンを行うか取得及び設定します。
            /// </summary>
            public bool InitialServoState { get; set; }
        }

        #endregion testOperationParametersクラス

        #region StatusLampColor 列挙型

        /// <summary>
        /// サーボアンプステータスランプで表示する色を表す列挙型
        /// </summary>
        private enum StatusLampColor
        {
            /// <summary>
            /// These numeric values match the lamp colour numbers in the database, which
            /// initStatusLampControls casts directly. Reserve (0) means the lamp is grey and shows
            /// the reserved name.
            /// </summary>
            Reserve = 0, // 予備
            Green,       // グリーン
            Yellow,      // イエロー
            Red,         // レッド
        }

        #endregion StatusLampColor 列挙型
    }
}
