/*
 * Provides the motor combination pane, which shows the current and requested motor and offers two
 * actions. One action picks a motor file through a dialog. The other runs the motor auto-setting
 * exchange with the servo amplifier. A click runs an exclusivity check, a confirmation, and the
 * Ready and Run requests on the UI thread, then starts a worker thread that polls every
 * AUTOSETTING_SPAN with the command held in mNextSendCmd. The worker posts each status back with
 * BeginInvoke, and onResponseActionContinue picks the success, failure or parameter-selection
 * path. Meanwhile the click handler blocks in the modal running form until runMessageClose closes
 * it. mNextSendCmd, mAutoSettingThread, mRunningForm and mIsContinueProcRunning are shared between
 * the UI thread and the worker.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00051.Services;
using System.Threading;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00095;

namespace CalvaVik.SetupSystem.SS02000.ParameterEditControls
{
    /// <summary>
    /// モータ組合せペインを提供します。
    /// </summary>
    internal partial class MotorParameterEditor : ParameterEditorBase
    {
        #region 定数

        /// <summary>
        /// Wait in milliseconds between two requests of the worker loop; it is also the wait after
        /// a null or Stop response.
        /// </summary>
        private const int AUTOSETTING_SPAN = 500;   //500ms

        #endregion

        #region プライベートメンバ

        /// <summary>組合せエディタが自動設定の呼び出しを継続中であるかを示します。</summary>
        private bool mIsContinueProcRunning;
        /// <summary>実行中フォーム。</summary>
        private FrmRunMessage mRunningForm;
        /// <summary>自動設定シーケンスを実行するスレッド。</summary>
        private Thread mAutoSettingThread;
        /// <summary>次に送信するコマンド。</summary>
        private SendType mNextSendCmd;

        #endregion

        /// <summary>
        /// 自動設定のアクションを表します。
        /// </summary>
        private enum SendType
        {
            /// <summary>送信する値なし。</summary>
            None = 0,
            /// <summary>送信する動作コードは 0x00　(終了)。</summary>
            End,
            /// <summary>送信する動作コードは 0x01　(実行準備)。</summary>
            Ready,
            /// <summary>送信する動作コードは 0x04　(判定実行)。</summary>
            Run,
            /// <summary>送信する動作コードは 0x06　(継続)。</summary>
            Continue,
            /// <summary>送信する動作コードは 0x07　(中断)。</summary>
            Stop,
            /// <summary>動作コードは 0x10　(設定開始)。</summary>
            SetOK,
            /// <summary>動作コードは 0x11　(キャンセル)。</summary>
            SetNG,
        }

        #region Constructor

        /// <summary>
        /// モータ組合せの初期化を行います。
        /// </summary>
        public MotorParameterEditor()
        {
            // Controls must exist before anything else touches them, so InitializeComponent comes
            // first; the two resource strings are then loaded for this instance.
            InitializeComponent();
            MOTOR_SETTING_FORMAT = ApplicationResourceManager.GetString("SS02000_006");
            MOTOR_AUTO_SETTING_NAME = ApplicationResourceManager.GetString("SS00000_302");
        }
        #endregion

        #region ParameterEditorBase members

        /// <summary>
        /// Returning true matches the RaisePutLog calls made after auto-setting succeeds or fails.
        /// </summary>
        public override bool SupportLog
        {
            get { return true; }
        }

        #endregion

        #region protected virtual members

        /// <summary>
        /// コントロールの初期化を実施します。
        /// </summary>
        protected override void OnInitEditor()
        {
            // Labels and button state are filled from ParameterEditInfo before any handler is
            // attached, so the first display doesn't wait for a change notification.
            base.OnInitEditor();
            //モータ組合せのラベルを設定します。
            setMotorLabel();
            setControlState();
            //モータ組合せが変更された場合のイベントを登録する
            ParameterEditInfo.MotorInfoChanged +=
                new EventHandler<EventArgs>(ParameterEditInfo_MotorInfoChanged);
            // The select button opens the motor file dialog, and the auto-setting button starts
            // the amplifier exchange.
            dMotorSelectButton.Click += new EventHandler(dMotorSelectButton_Click);
            dAutoSettingButton.Click += new EventHandler(dAutoSettingButton_Click);
            // Recolours the requested value whenever its text changes, so later SetMotorInfo or
            // Clear calls refresh the highlight.
            dInputMotorParamValue.TextChanged +=
                new EventHandler(dInputMotorParamValue_TextChanged);

        }

        #endregion

        #region private members

        #region コントロール制御

        /// <summary>
        /// モータ組合せ情報のラベルを設定します。
        /// </summary>
        private void setMotorLabel()
        {
            //現在使用しているモータ組合せの情報を設定します。
            MotorInfo current = ParameterEditInfo.CurrentMotor;
            // With no current motor the label is emptied rather than showing stale codes.
            if (current == null)
            {
                dCurrentMoterParamValue.Clear();
            }
            else
            {
                dCurrentMoterParamValue.SetMotorInfo(
                    current.Type, current.ClassCode, current.Code);
            }
            //現在設定しようとしているモータ組合せの情報を設定します。
            MotorInfo change = ParameterEditInfo.ChangeMotor;
            // A null ChangeMotor, as after the clear done at the start of auto-setting, empties
            // the requested-value label.
            if (change == null)
            {
                dInputMotorParamValue.Clear();
            }
            else
            {
                dInputMotorParamValue.SetMotorInfo(
                    change.Type, change.ClassCode, change.Code);
            }
        }

        /// <summary>
        /// コントロールの可否を設定する
        /// </summary>
        private void setControlState()
        {
            // Starts enabled and is turned off by any missing piece: no current motor, any of its
            // three codes null or empty, or parameters not writable. For example, Code "" disables
            // both buttons.
            bool result = true;
            MotorInfo motorInfo = ParameterEditInfo.CurrentMotor;
            //モータ組合せが一つでも設定されていないものがあったときはFalse
            {
                if (   (motorInfo == null)
                    || (motorInfo.Type == null)
                    || (motorInfo.Type == string.Empty)
                    || (motorInfo.ClassCode == null)
                    || (motorInfo.ClassCode == string.Empty)
                    || (motorInfo.Code == null)
                    || (motorInfo.Code == string.Empty)
                    || (ParameterEditInfo.ParameterWritable == false))
                {
                    result = false;
                }
            }

            // Both buttons share one enabled state.
            dMotorSelectButton.Enabled = result;
            dAutoSettingButton.Enabled = result;

            // Visibility is decided separately from the enabled state, so the auto-setting button
            // can be enabled yet hidden when there is no axis or the axis lacks MotorAutoSetting
            // support.
            bool autoSettingVisible = true;
            if (   ParameterEditInfo.Axis == null
                || !ParameterEditInfo.Axis.SupportFunctionStatus.MotorAutoSetting)
            {
                autoSettingVisible = false;
            }
            dAutoSettingButton.Visible = autoSettingVisible;
        }

        /// <summary>
        /// 現在のモータ組合せと入力したモータ組合せの比較を行います。
        /// </summary>
        private void dInputMotorParamValue_TextChanged(object sender, EventArgs e)
        {
            //比較の結果違うものであれば表示を赤にする
            if (dCurrentMoterParamValue.Text == dInputMotorParamValue.Text)
            {
                // Equal texts in the two labels mean the requested motor matches the current one,
                // so normal text colour is used.
                dInputMotorParamValue.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
            {
                // Any difference, including one label being empty, shows the requested value in
                // red.
                dInputMotorParamValue.ForeColor = System.Drawing.Color.Red;
            }
        }


        /// <summary>
        /// モータ組合せが変更された場合に発生したイベントによって
        /// 現在の選択されているモータ組合せを更新します。
        /// </summary>
        /// <param name="sender">イベントを発生させたハンドラ</param>
        /// <param name="e">EventArgs</param>
        private void ParameterEditInfo_MotorInfoChanged(object sender, EventArgs e)
        {
            // MotorInfoChanged may be raised from any thread, so both refreshes are wrapped to run
            // on the UI thread.
            MethodInvoker mi = delegate
            {
                setMotorLabel();
                setControlState();
            };

            // Invoke is synchronous, so the labels are updated before the code that raised the
            // event continues.
            if (this.InvokeRequired)
            {
                this.Invoke(mi);
            }
            else
            {
                mi.Invoke();
            }
        }

        #endregion

        #region 機能ボタンの実行

        #region モータ組合せボタン

        /// <summary>
        /// モータ組合せ機能ボタンの処理
        /// </summary>
        /// <param name="sender">モータ組合せボタン</param>
        /// <param name="e">モータ組合せボタンの Click EventArgs</param>
        private void dMotorSelectButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after it closes, whichever way it was left.
            using (FrmSS02001 frm = new FrmSS02001())
            {
                //モータ選択のベースディレクトリを変更
                var info = MotorParamUtils.GetAmpMotorFileInfo(ParameterEditInfo.AmpAddressTable);
                // Base directory and file extension come from the amplifier address table, so the
                // dialog lists files for this amplifier.
                frm.BaseDir = info.BaseDir;
                frm.FileExt = info.FileExt;
                // If the pre-check fails, nothing is shown and no state changes.
                if (frm.ShowBeforeCheck() == false)
                {
                    return;
                }
                ParentForm.AddOwnedForm(frm);
                // Preselects the motor file chosen earlier if there is one, otherwise the codes of
                // the current motor shown in the label.
                if (ParameterEditInfo.MotorFile != null)
                {
                    frm.MotorClassCode = ParameterEditInfo.MotorFile.MotorClassCode;
                    frm.MotorCode = ParameterEditInfo.MotorFile.MotorCode;
                }
                else
                {
                    frm.MotorClassCode = dCurrentMoterParamValue.MotorClassCode;
                    frm.MotorCode = dCurrentMoterParamValue.MotorCode;
                }
                DialogResult dr = frm.ShowDialog();

                // Only OK stores the chosen file, builds ChangeMotor from its type and codes, and
                // shows it. Showing it fires TextChanged, which colours the label against the
                // current motor.
                if (dr == DialogResult.OK)
                {
                    ParameterEditInfo.MotorFile = frm.MotorParameter;
                    MotorInfo info2 = new MotorInfo();
                    info2.Type = ParameterEditInfo.MotorFile.MotorType;
                    info2.ClassCode = ParameterEditInfo.MotorFile.MotorClassCode;
                    info2.Code = ParameterEditInfo.MotorFile.MotorCode;
                    ParameterEditInfo.ChangeMotor = info2;
                    dInputMotorParamValue.SetMotorInfo(info2.Type, info2.ClassCode, info2.Code);
                }
            }
        }

        #endregion

        #region 自動設定

        /// <summary>
        /// 自動設定ボタン実行時の処理です。
        /// </summary>
        /// <param name="sender">自動設定ボタン</param>
        /// <param name="e">自動設定ボタンの Click EventArgs</param>
        private void dAutoSettingButton_Click(object sender, EventArgs e)
        {
            // checkExclusive already shows the exclusivity message when it refuses.
            if (checkExclusive() == false)
            {
                return;
            }

            Form parent = this.ParentForm;
            // Loops back to the confirmation only when the amplifier reports auto-setting is
            // unavailable. Every other path ends with return: cancel, function not selected,
            // errors, or after the running form closes.
            while (true)
            {
                if (MessageManager.Show(
                    parent, "MSG_C060",
                    parent.Text, MOTOR_AUTO_SETTING_NAME)
                    != DialogResult.OK)
                {
                    return;
                }
                // Clears any earlier manual choice, so only the auto-setting result can become the
                // new motor.
                dInputMotorParamValue.Clear();
                ParameterEditInfo.MotorFile = null;
                ParameterEditInfo.ChangeMotor = null;

                try
                {
                    // Element 2 of the parsed reply is the status code. After Ready, "00"
                    // proceeds, "02" warns and leaves, and "01" or any other code warns and asks
                    // again.
                    string[] stateData = requestMotorSettings(SendType.Ready);
                    bool sendOK = false;
                    switch (stateData[2])
                    {
                        case "00": sendOK = true; break;    //自動設定可
                        case "01": sendOK = false; break;   //自動設定機能未サポート
                        case "02":                          //ファンクション未選択
                            MessageManager.Show(
                                parent, "MSG_W061",
                                parent.Text, MOTOR_AUTO_SETTING_NAME);
                            return;
                    }
                    if (sendOK == false)
                    {
                        MessageManager.Show(
                            parent, "MSG_W060",
                            parent.Text, MOTOR_AUTO_SETTING_NAME);
                        continue;
                    }

                    // Run is checked the same way, except that there is no "02" case, so every
                    // code other than "00" warns and loops.
                    stateData = requestMotorSettings(SendType.Run);
                    sendOK = false;
                    switch (stateData[2])
                    {
                        case "00": sendOK = true; break;    //自動設定可
                        case "01": sendOK = false; break;   //自動設定機能未サポート
                    }

                    if (sendOK == false)
                    {
                        MessageManager.Show(
                            parent, "MSG_W060",
                            parent.Text, MOTOR_AUTO_SETTING_NAME);
                        continue;
                    }
                    try
                    {
                        //処理継続のフラグを初期化する
                        mIsContinueProcRunning = false;
                        //処理継続中として実行中フォームを表示する
                        mRunningForm = new FrmRunMessage();
                        // The form is owned by the parent, and the worker starts before the form
                        // is shown. The handler then blocks in ShowDialog until runMessageClose
                        // closes it from the success, failure or error path.
                        mRunningForm.Text = parent.Text;
                        mRunningForm.Owner = parent;
                        //実行スレッドの起動
                        startAutoSetting(SendType.Continue);
                        //実行中フォームモードダイアログ表示
                        if (mRunningForm != null)
                        {
                            // If the worker already closed the form, runMessageClose has set the
                            // field to null or disposed it, and ShowDialog is skipped.
                            if (!mRunningForm.IsDisposed)
                            {
                                mRunningForm.ShowDialog();
                            }
                        }
                    }
                    catch
                    {
                        //エラーの時は中止と実行中フォームを閉じる
                        stopAutoSetting();
                        // An exception while starting or showing the form stops the worker and
                        // closes the form without a message.
                        runMessageClose();
                    }
                }
                catch
                {
                    //通信エラー
                    stopAutoSetting();
                    // Communication failures surface here as the Exception thrown by
                    // requestMotorSettings; the worker is stopped and the form closed, but no
                    // message is shown.
                    runMessageClose();
                }
                // One pass per click; a later retry comes from the worker posting PerformClick.
                return;
            }
        }

        /// <summary>
        /// 自動設定を呼び出しているこのコンポーネントが排他を取れるかを確認します。
        /// </summary>
        /// <returns>排他が成功したら true　失敗したら false</returns>
        private bool checkExclusive()
        {
            // The host decides whether auto-setting may run on this axis, and it shows its own
            // exclusivity message when it refuses.
            bool result = EditorHost.IsFunctionExecutable(
                ParameterEditInfo.Axis.AxisNo, FrmSS00101.FORM_TYPE.MotorAutoSetting);
            if (result == false)
            {
                EditorHost.ShowExclusiveMessage();
            }
            return result;
        }

        /// <summary>
        /// 指定したタイプの動作を要求します。
        /// </summary>
        /// <param name="typ"></param>
        /// <returns>結果データ。無効なタイプの場合はnull</returns>
        private string[] requestMotorSettings(SendType typ)
        {
            // None means there is nothing to send; the worker loop treats the null result as "just
            // wait".
            if (typ == SendType.None)
            {
                return null;
            }
            //データ通信
            //16進文字をbyteに変換する定型処理()
            TestOperationTuningService.RequestCode reqCode = TestOperationTuningService.RequestCode.Code_00;
            // Maps each action to the request code named in the enum comments, for example
            // Continue to Code_06.
            switch (typ)
            {
                case SendType.End: reqCode = TestOperationTuningService.RequestCode.Code_00; break;
                case SendType.Ready: reqCode = TestOperationTuningService.RequestCode.Code_01; break;
                case SendType.Run: reqCode = TestOperationTuningService.RequestCode.Code_04; break;
                case SendType.Continue:
                    reqCode = TestOperationTuningService.RequestCode.Code_06;
                    break;
                case SendType.Stop: reqCode = TestOperationTuningService.RequestCode.Code_07; break;
                case SendType.SetOK: reqCode = TestOperationTuningService.RequestCode.Code_10; break;
                case SendType.SetNG: reqCode = TestOperationTuningService.RequestCode.Code_11; break;
                // Covers values outside the enum.
                default: return null;
            }
            // The axis number is parsed as hexadecimal, so "1A" addresses axis byte 26.
            RequestProcess requestProcess = new RequestProcess(
                byte.Parse(ParameterEditInfo.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber),
                PriorityLevel.Usually);
            // One send service string carries the MotorAutoSetting type and the chosen request
            // code.
            requestProcess.SendService.Add(
                TestOperationTuningService.CreateSendServiceString(
                TestOperationTuningService.TestOperationTuningType.MotorAutoSetting, reqCode));

            // On success the first received service is parsed into fields. On failure the worker
            // has already been stopped, and the thrown Exception reaches the caller's catch.
            if (sendAutoSettingCommand(requestProcess))
            {
                return TestOperationTuningService.ParseRecieveData(requestProcess.RecvService[0]);
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// コマンドをサーボアンプに向けて送信し、次の動作に支障があるか判断します。
        /// </summary>
        /// <param name="req">送信するコマンドを含んだ RequestProcess</param>
        /// <returns>送信結果 true:送受信成功 false:送受信失敗</returns>
        private bool sendAutoSettingCommand(RequestProcess req)
        {
            // Result is checked right after SendCommand returns.
            EditorHost.SendCommand(req);

            if (req.Result == CommunicationResult.Success)
            {
                return true;
            }
            else
            {
                //通信に失敗したらスレッドを終了します。
                stopAutoSetting();
                return false;
            }
        }

        /// <summary>
        /// 自動設定を行うスレッドを起動します。
        /// </summary>
        /// <param name="type">最初のsend要求</param>
        private void startAutoSetting(SendType type)
        {
            // Asking for the command already pending does nothing; for example, a second Stop
            // while Stop is pending is ignored. Any other command replaces the pending one, and a
            // running worker picks it up on its next pass.
            if( type == mNextSendCmd )
            {
                return;
            }
            mNextSendCmd = type;
            // A new worker is created only when none is recorded; stopAutoSetting clears the field
            // so the next start creates a fresh thread.
            if (mAutoSettingThread == null )
            {
                mAutoSettingThread = new Thread(autoSettingThread);
                // Gives the worker the application's culture before it starts, so the messages it
                // shows use the same language.
                CommonUtil.SetCulture(mAutoSettingThread);  //culture情報を渡す
                mAutoSettingThread.Start();
            }
        }

        /// <summary>
        /// 自動設定を行うスレッドを停止します。
        /// </summary>
        private void stopAutoSetting()
        {
            // 実行中を明示的にクリアする
            mNextSendCmd = SendType.None;
            // mNextSendCmd is cleared first, so a worker that is not aborted, such as the caller
            // itself, finds None and sends nothing more.
            if (mAutoSettingThread != null)
            {
                // 自スレッドからは Abort しない
                if ((mAutoSettingThread.IsAlive == true)
                    && (mAutoSettingThread != Thread.CurrentThread))
                {
                    // Abort raises ThreadAbortException inside the worker, which its catch handles
                    // silently.
                    mAutoSettingThread.Abort();
                }
                // The field is cleared even when the worker was not aborted, so it is no longer
                // treated as running.
                mAutoSettingThread = null;
            }
        }

        /// <summary>
        /// メッセージを閉じます。
        /// </summary>
        private void runMessageClose()
        {
            //実行中フォームを閉じる
            if (mRunningForm != null)
            {
                // Can be called from the worker; it re-runs itself synchronously on the form's
                // thread, where the field is checked again.
                if (mRunningForm.InvokeRequired)
                {
                    mRunningForm.Invoke(
                        (MethodInvoker)runMessageClose);
                }
                else
                {
                    // Close ends the ShowDialog in the click handler, and the null field tells
                    // later calls there is no form.
                    mRunningForm.Close();
                    mRunningForm.Dispose();
                    mRunningForm = null;
                }
            }
        }
        #endregion


        #region スレッド
        /// <summary>
        /// 一定周期でサーボアンプに接続し状態の確認を行います。
        /// </summary>
        private void autoSettingThread()
        {
            // Runs until aborted or until an unexpected status breaks the loop; each pass sends
            // mNextSendCmd, reacts to status element 2 and sleeps.
            string[] stateData = null;
            SendType type = SendType.None;

            //自分がAbortするまで実行
            try
            {
                while (true)
                {
                    //送信状態を取得する
                    type = mNextSendCmd;

                    //通信を行う
                    stateData = requestMotorSettings(type);
                    //通信したら指定時間待ち、同一データが連続で戻ってくるが無視してる
                    if (stateData == null || type == SendType.Stop)
                    {
                        Thread.Sleep(AUTOSETTING_SPAN);
                        continue;
                    }
                    //通信の結果、実行できなかった場合は UIスレッドに投げて終わり
                    if( stateData[2] == "00"	//自動設定可(Normal State)
                     || stateData[2] == "10" )	//パラメータ値チェック中(Motor parameter suggestion complete)
                    {
                        //正常な状態が帰ってきた場合は一定時間後に次の処理を行う
                    }
                    else
                    if (   stateData[2] == "05"	//自動設定成功
                        || stateData[2] == "06" )	//自動設定失敗
                    {
                        //中断の状態を送信する
                        startAutoSetting(SendType.Stop);
                    }
                    else
                    {
                        stopAutoSetting();
                        runMessageClose();
                        MessageManager.Show(ParentForm, "MSG_W060", ParentForm.Text, MOTOR_AUTO_SETTING_NAME);
                        // The posted PerformClick runs the click handler again on the UI thread,
                        // and break ends this thread.
                        this.BeginInvoke(
                            (MethodInvoker)dAutoSettingButton.PerformClick);
                        break;
                    }
                    //画面に反映する
                    this.BeginInvoke(
                       new Action<SendType, string>(responseAction),
                       new object[] { type, stateData[2] });

                    Thread.Sleep(AUTOSETTING_SPAN);
                }
            }
            //キャンセルされた
            catch (ThreadAbortException)
            {
            }
            //自動設定が終わるときに ObjectDisposedExceptionが出るから
            catch (ObjectDisposedException)
            {
            }
            catch
            {
                //それ以外のエラー
                stopAutoSetting();
                // Any other exception, such as the Exception thrown after a failed send, stops the
                // sequence and closes the running form.
                runMessageClose();
            }
        }

        /// <summary>
        /// 指定したコードによって対応するメソッドを呼び出します。
        /// </summary>
        private void responseAction(SendType type, string code)
        {
            // Replies to commands other than Continue are ignored.
            switch (type)
            {
                //継続ボタンを押された場合の応答
                case SendType.Continue:
                    onResponseActionContinue(code);
                    break;
            }
        }

        /// <summary>
        /// 継続で呼び出された自動設定の応答を受けた時の処理です。
        /// </summary>
        /// <param name="code">自動設定の状態</param>
        protected virtual void onResponseActionContinue(string code)
        {
            // Because the worker keeps posting while a handler is still busy with dialogs,
            // mIsContinueProcRunning lets only the first "05", "06" or "10" of a run act; the
            // click handler resets it. "00" and "01" need no action.
            switch (code)
            {
                case "00":	//(Normal State)
                    break;
                case "01":	//Unsupported
                    //何も送らなくて良い
                    break;
                case "05":	//自動設定成功
                    //処理継続中ならスキップ
                    if (mIsContinueProcRunning)
                    {
                        break;
                    }
                    //処理継続中であると宣言する
                    mIsContinueProcRunning = true;
                    // No motor file was written here, so null is passed and the reload has no file
                    // to use.
                    autoSettingSuccess( null );
                    break;
                case "06":	//自動設定失敗
                    //処理継続中ならスキップ
                    if (mIsContinueProcRunning)
                    {
                        break;
                    }
                    //処理継続中であると宣言する
                    mIsContinueProcRunning = true;
                    autoSettingFail();
                    break;
                case "10":	//自動設定値異常
                    //処理継続中ならスキップ
                    if (mIsContinueProcRunning)
                    {
                        break;
                    }
                    //処理継続中であると宣言する
                    mIsContinueProcRunning = true;
                    // "10" means the amplifier wants the motor parameters chosen, so this side
                    // reads values and selects a file.
                    motorParamAutoSelect();
                    break;
            }
        }

        /// <summary>
        /// 自動設定が成功した時に呼び出されます。
        /// </summary>
        private void autoSettingSuccess(MotorFileManager mfm)
        {
            //実行中フォームを終了させる
            runMessageClose();
            //自動設定が成功しましたメッセージ
            MessageManager.Show(ParentForm, "MSG_I061", ParentForm.Text, MOTOR_AUTO_SETTING_NAME,
                               MessageManager.GetMessage("MSG_02000_S001"));
            //自動設定を終了させる
            stopAutoSetting();
            //応答を受けて終了動作
            try
            {
                // A failed End is ignored so the reload and the log entry still happen.
                requestMotorSettings(SendType.End);
            }
            catch
            {
            }
            // mfm is the written file when coming from motorParamAutoSelect, and null for a plain
            // "05".
            EditorHost.ReloadMotorParameter(mfm);
            // ログ記録
            RaisePutLog(ApplicationResourceManager.GetString("SS02000_020"));
        }

        /// <summary>
        /// 自動設定が失敗した時に呼び出されます。
        /// </summary>
        private void autoSettingFail()
        {
            //実行中フォームを終了させる
            runMessageClose();
            //自動設定が失敗しましたメッセージ
            MessageManager.Show(ParentForm, "MSG_W062", ParentForm.Text, MOTOR_AUTO_SETTING_NAME);
            //自動設定を終了させる
            stopAutoSetting();
            //応答を受けて終了動作
            try
            {
                requestMotorSettings(SendType.End);
            }
            catch
            {
            }
            // The log entry is skipped if the control was disposed while the messages were open.
            if (this.IsDisposed == false)
            {
                RaisePutLog(ApplicationResourceManager.GetString("SS02000_021"));
            }
        }

        /// <summary>
        /// モータパラメータを選定して、適用する処理。
        /// サーボアンプから情報取得に失敗した場合、モータの読み込みに失敗した場合は
        /// 自動設定に失敗した時の動作を実行します。
        /// </summary>
        private void motorParamAutoSelect()
        {
            // Reads two setup values, picks a motor file from them and writes it through the host.
            // Any missing value, missing file, failed write or exception falls through to the
            // failure sequence below.
            try
            {
                // 力率読み込み
                DSAmpInfo.TBL_500_SetupApplicationAddressRow c_163_Row =
                    ParameterEditInfo.AmpAddressTable.SelectRow("110", "300");
                // Returns empty if the row is missing or the read fails.
                string pf = readSetupAddressValue(c_163_Row);
                // 係数読み込み
                DSAmpInfo.TBL_500_SetupApplicationAddressRow c_164_Row =
                    ParameterEditInfo.AmpAddressTable.SelectRow("110", "310");
                string k = readSetupAddressValue(c_164_Row);
                // Both values must be non-empty, otherwise no file is chosen.
                if (pf.Length > 0 && k.Length > 0)
                {
                    // 力率、係数からモータクラスフォルダ名を特定する
                    MotorParamUtils.MotorFileInfo info = MotorParamUtils.GetAmpMotorFileInfo(ParameterEditInfo.AmpAddressTable);
                    var mfm = MotorParamUtils.SelectMotorFile(pf, k, info);
                    if (mfm != null)
                    {
                        // モータファイルからモータパラメータ設定への書き込みを行う
                        bool Inertia_changed = false;
                        // The host writes the file into the motor parameters and reports success;
                        // Inertia_changed is filled by the host and not read here.
                        if (EditorHost.WriteMotorParameter(mfm, ref Inertia_changed))
                        {
                            //自動設定を終了させる
                            stopAutoSetting();
                            // 書き込みに成功したらアンプに設定完了を送信する
                            requestMotorSettings(SendType.SetOK);
                            // 設定完了を送信したら必ず終了の状態を送信する
                            startAutoSetting(SendType.Stop);
                            //自動設定が成功終了
                            autoSettingSuccess(mfm);
                            return;
                        }
                        else
                        {
                            // 失敗したらモータパラメータをリロードする
                            EditorHost.ReloadMotorParameter(mfm);
                        }
                    }
                }
            }
            catch (SetupApplicationException se)
            {
                // Application errors show their own message text as an error.
                MessageManager.Show(ParentForm, se.Message, ParentForm.Text, MessageManager.MessageType.Error);
            }
            catch (Exception e)
            {
                MessageManager.Show(ParentForm, e, ParentForm.Text);
            }
            //自動設定を終了させる
            stopAutoSetting();
            //失敗した場合にアンプに失敗を送信する
            try
            {
                // A failed SetNG is ignored so Stop, End and the failure message still follow.
                requestMotorSettings(SendType.SetNG);
            }
            catch
            {
            }
            // 設定完了を送信したら必ず終了の状態を送信する
            startAutoSetting(SendType.Stop);
            //自動設定が失敗した時の動作
            autoSettingFail();
        }

        /// <summary>
        /// セットアップアドレスの情報を読み込みます。
        /// </summary>
        /// <param name="row">アドレス情報</param>
        /// <returns>読み出した値</returns>
        private string readSetupAddressValue(
            DSAmpInfo.TBL_500_SetupApplicationAddressRow row)
        {
            // With no address row there is nothing to read, and the empty result makes
            // motorParamAutoSelect give up.
            if (row == null)
            {
                return string.Empty;
            }
            // Unlike the auto-setting requests, this RequestProcess is built without a priority
            // argument.
            RequestProcess request = new RequestProcess(
                byte.Parse(ParameterEditInfo.Axis.AxisNo,
                System.Globalization.NumberStyles.HexNumber));
            // The address is sent as uppercase hex, for example 500 becomes "1F4". DataLen is
            // parsed as a decimal byte and gives the number of bytes to read.
            request.SendService.Add(
                CalvaVik.SetupSystem.SS00051.Services.AddressParameterReadService.CreateSendServiceString(
                    row.Address.ToString("X"), byte.Parse(row.DataLen)));

            //サーボアンプを通信して情報を取得する
            EditorHost.SendCommand(request);
            // A communication failure is reported as an empty string, not an exception.
            if (request.Result != CommunicationResult.Success)
            {
                return string.Empty;
            }
            string[] value =
                CalvaVik.SetupSystem.SS00051.Services.AddressParameterReadService.ParseRecieveData(
                byte.Parse(row.DataLen), request.RecvService[0]);

            // Returns field 1 of the parsed reply as the read value.
            return value[1];
        }

        #endregion
        #endregion
        #endregion

        #region フィールド

        /// <summary>
        /// モータ組合せのフォーマットを表します。
        /// </summary>
        private readonly string MOTOR_SETTING_FORMAT;

        //
        // モータ自動設定
        //
        private readonly string MOTOR_AUTO_SETTING_NAME;
        #endregion
    }
}
