/*
 * Runs the advanced tuning sequence for one axis: frequency response tuning in
 * FrmSS01061_FreqResTuning, then positioning tuning in FrmSS01062, each shown modally while this
 * form is hidden. On load it clears the mcr cache work folder, then either starts frequency tuning
 * at once or returns and leaves the Start/Resume buttons visible. The buttons stay when an
 * interruption file and the frequency settings file both exist and, if PTP-only position tuning is
 * supported, the settings file gives a CP value of 0. startTuning runs one step after another,
 * following the TUNETYPE each step returns, until it gets NONE, and then closes the form. On
 * retry, abort or failure the amplifier is restored by writing the saved pre-tuning parameter file
 * and rebooting through FrmReboot. Child forms ask to open further forms through this form's
 * RequireModalLaunch and RequireModelessLaunch events.
 */
using System;
using System.IO;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS01061;
using CalvaVik.SetupSystem.SS01061.Util;
using CalvaVik.SetupSystem.SS01062;

namespace CalvaVik.SetupSystem.SS01060
{
    /// <summary>
    /// 高機能チューニングを制御するフォームです。
    /// </summary>
    /// <remarks>
    /// 高機能チューニング（周波数特性チューニング→位置決めチューニング）の
    /// シーケンスを司ります。
    /// 処理の途中で、再度ポップアップを使った操作などを行います。
    /// もし、中断されたときは、チューニング前の状態に戻せるように、以下の処理を実施して、画面を閉じます。
    /// <para>
    /// 1. チューニング前に退避したパラメータを Flash へ書込む処理</para>
    /// <para>
    /// 2. リブート処理</para>
    /// </remarks>
    public partial class FrmSS01060_AdvancedTuning : FrmSS00101
    {
        /// <summary>子フォームを modal で表示します。</summary>
        public EventHandler<ChildFormOpenArgs> RequireModalLaunch;
        /// <summary>子フォームを modeless で表示します。</summary>
        public EventHandler<ChildFormOpenArgs> RequireModelessLaunch;
        /// <summary>
        /// チューニング終了判定
        /// </summary>
        private bool isCompleted;

        /// <summary>
        /// チューニングの種類です。
        /// </summary>
        private enum TUNETYPE
        {
            /// <summary>
            /// NONE ends the loop in startTuning, and the other two values choose the next child
            /// form to show.
            /// </summary>
            NONE = 0,
            FREQ_RES = 1,
            POSITION = 2,
        }

        /// <summary>
        /// フォームを初期化します。
        /// </summary>
        public FrmSS01060_AdvancedTuning()
        {
            InitializeComponent();
            // The buttons exist only after InitializeComponent, so the handlers are wired after
            // it.
            this.initControls();
        }

        /// <summary>
        /// フォームをロードします。
        /// </summary>
        public override bool PrepareLoad()
        {
            return base.PrepareLoad();
        }

        /// <summary>
        /// フォームのロード時に呼ばれます。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.SetWindowTitle(SystemConstant.GetModuleName(SystemConstant.Module_Type.ADVANCED_TUNING));
            base.OnLoad(e);
            // Mono は OnLoad の後で親の中央に置く。この OnLoad の中で隠して子画面を開くので、ここで先に置く
            this.CenterToParent();

            // 一時ファイルフォルダを削除する。
            try
            {
                //// mcr キャッシュデータ用の作業用ディレクトリを削除する。
                var cacheWorkFolder = ApplicationSettingsManager.Instance.McrCacheWorkFolderPath;
                // A work path ending in A\B is split into the parent A and the name B, so that
                // only that child directory is deleted.
                var directoryName = Path.GetFileName(cacheWorkFolder);
                var cacheWorkParent = Path.GetDirectoryName(cacheWorkFolder);
                DirectoryEx.DeleteChildDirectory(cacheWorkParent, directoryName);
            }
            catch (Exception ex)
            {
                // A failed cleanup is only logged, and loading goes on.
                LogManager.WriteErrorLog(ex.ToString());
            }

            // A null or empty path means there is no interruption file.
            var frequencyInterruptFile = ATuningUtility.PathFreqInterruptionFile();

            // Resuming needs both the interruption file and the settings file; if either is
            // missing, the code below starts a fresh frequency tuning.
            if (!string.IsNullOrEmpty(frequencyInterruptFile) && this.isExistsFreqResSettingFile)
            {
                // In PTP-only mode, the run can be resumed only when the CP value stored in the
                // settings file is zero.
                if (this.IsPositionTuningOnlyPTP)
                {
                    // 中断ファイルがあり、AmpSupportPTP入りかつ何を使用するのかの設定ファイルがあるとき Case1
                    // PTP制御CPが 0 のときのみ再開とする。

                    bool result = true;
                    try
                    {
                        // For a first line "X,0" the value "0" converts to 0, so result stays true
                        // and the buttons stay. "X,5", or a line without exactly two fields
                        // (null), gives false and a fresh start.
                        string strPTPCP = this.getPTPCPfromFreqResSettingFile();
                        if ((strPTPCP == null) || (Convert.ToDecimal(strPTPCP) != 0))
                        {
                            result = false;
                        }
                    }
                    catch
                    {
                        // A read error, or a value Convert.ToDecimal cannot parse, skips the
                        // buttons and starts frequency tuning at once.
                        this.startTuning(TUNETYPE.FREQ_RES);
                        return;
                    }

                    if (result)
                    {
                        // Returns without starting, so pnlStart stays on screen for the user to
                        // choose Start or Resume.
                        return;
                    }
                }
                else
                {
                    // 中断ファイルがあり、AmpSupportPTPが入ってないかつ何を使用するのかの設定ファイルがあるとき Case1
                    // 入ってない場合は、再開とする。
                    return;
                }
            }

            // Case2 : 中断ファイルがないとき
            // Case3 : 中断ファイルがあるが、tuneParaSetting.dat(↑が中断ファイルで、こっちが設定ファイルになります)がない場合
            this.startTuning(TUNETYPE.FREQ_RES);
            return;
        }
        /// <summary>
        /// PTPだけで高機能が可能かどうか　
        /// </summary>
        private bool IsPositionTuningOnlyPTP
        {
            get
            {
                return ApplicationSettingsManager.Instance.SupportPositionTuningOnlyPTP;
            }
        }

        /// <summary>
        /// フォームを閉じようとするタイミングで呼ばれます。
        /// </summary>
        /// <param name="e">フォームを閉じるイベントの引数</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Once isCompleted is set, the close needs no confirmation; otherwise answering No
            // cancels the close and base.OnFormClosing is not called.
            if (!this.isCompleted
                && !this.confirmCancel())
            {
                e.Cancel = true;
                return;
            }

            base.OnFormClosing(e);
        }
        #region Lauch Form

        /// <summary>
        /// 子フォームを modal で起動します。
        /// </summary>
        /// <param name="funcForm">表示する子フォーム</param>
        private bool launchModalFunction(FrmSS00101 funcForm)
        {
            bool ret = false;

            // With no subscriber the child form is not shown and false is returned.
            if (this.RequireModalLaunch != null)
            {
                ChildFormOpenArgs arg = new ChildFormOpenArgs(funcForm);
                this.RequireModalLaunch(this, arg);
                // Launched is whatever the subscriber set on the argument, so it reports whether
                // the host actually showed the form.
                ret = arg.Launched;
            }

            return ret;
        }

        /// <summary>
        /// 子フォームを modeless で起動します。
        /// </summary>
        /// <param name="funcForm">表示する子フォーム</param>
        private bool launchModelessFunction(FrmSS00101 funcForm)
        {
            bool ret = false;

            if (this.RequireModelessLaunch != null)
            {
                ChildFormOpenArgs arg = new ChildFormOpenArgs(funcForm);
                this.RequireModelessLaunch(this, arg);
                ret = arg.Launched;
            }

            return ret;
        }

        #endregion

        /// <summary>
        /// フォームを初期化します。
        /// </summary>
        private void initControls()
        {
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.btnResume.Click += new EventHandler(this.btnResume_Click);
        }

        #region StartButton event methods.

        /// <summary>
        /// 開始ボタンがクリックされたときに実行されます。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">ボタンイベントの引数</param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Start discards the interrupted run; if its file cannot be deleted, the amplifier is
            // restored and the form closes with isCompleted set, so no cancel question appears.
            if (!this.deleteFreqInterruptionFile())
            {
                // 中断ファイルの削除失敗
                this.restoreAmpBeforeAdvancedTuning();
                this.isCompleted = true;
                base.Close();
                return;
            }

            // タイプ１
            this.startTuning(TUNETYPE.FREQ_RES);
        }

        #endregion

        #region ResumeButton event methods.

        /// <summary>
        /// 再開ボタンがクリックされたときに実行されます。
        /// </summary>
        private void btnResume_Click(object sender, EventArgs e)
        {
            // 現在保持しているファイルがあるかどうか
            if (string.IsNullOrEmpty(this.pathBeforeAdvancedTuningFile()))
            {
                // Without the pre-tuning file the amplifier cannot be restored, so the user is
                // warned, the interruption file is dropped and the form closes without restoring.
                string strFileNameBeforeTuning = SS01061.Properties.Resources.Name_File_BeforeTuning;
                MessageManager.Show("MSG_W039", this.Text, strFileNameBeforeTuning);

                this.deleteFreqInterruptionFile();
                this.isCompleted = true;
                base.Close();
                return;
            }

            // Output ファイルがあるかどうか
            if (!this.isExistsFreqResOutputFile)
            {
                // Resuming at positioning tuning needs the frequency tuning output file; if it is
                // absent, the user is warned and the run ends the same way.
                string strCmdOutFileName = SS01061.Properties.Resources.NameFreqExtOutputFile01;
                MessageManager.Show("MSG_W039", this.Text, strCmdOutFileName);

                this.deleteFreqInterruptionFile();
                this.isCompleted = true;
                base.Close();
                return;
            }

            // OUTファイルを抽出する
            if (!this.restoreAmpFreqResOutputFile())
            {
                // チューニング前のファイルからFlashを復元する
                this.restoreAmpBeforeAdvancedTuning();
                // The output file could not be sent to the amplifier, so the amplifier has just
                // been rolled back to its pre-tuning parameters.
                this.isCompleted = true;
                base.Close();
                return;
            }

            // The interruption file is removed only after a successful transfer, so the next load
            // does not offer to resume again.
            if (!this.deleteFreqInterruptionFile())
            {
                // 中断ファイルの削除失敗
                // チューニング前のファイルからFlashを復元する
                this.restoreAmpBeforeAdvancedTuning();
                this.isCompleted = true;
                base.Close();
                return;
            }

            // タイプ２
            this.startTuning(TUNETYPE.POSITION);
        }
        #endregion
        /// <summary>
        /// いずれかの機能を起動する
        /// </summary>
        /// <param name="tune">起動する機能</param>
        private void startTuning(TUNETYPE tune)
        {
            // Set before hiding, so the Close at the end, and any close while hidden, skips the
            // cancel confirmation.
            this.isCompleted = true;
            base.Hide(); //フォームを一旦隠す

            TUNETYPE tuneType = tune;
            // Each step returns the next one. Frequency OK leads to POSITION; a positioning Retry
            // with a successful restore leads back to FREQ_RES; every other outcome gives NONE and
            // ends the loop.
            while (tuneType != TUNETYPE.NONE)
            {
                switch (tuneType)
                {
                    case TUNETYPE.FREQ_RES:
                        tuneType = this.startFreqResTuning();
                        break;

                    case TUNETYPE.POSITION:
                        tuneType = this.startPositionTuning();
                        break;
                }
            }

            // The form is closed here even though it is hidden, ending the whole sequence.
            base.Close(); //一時的に隠したフォームを終了する
        }

        /// <summary>
        /// 周波数応答特性チューニングを起動する
        /// </summary>
        private TUNETYPE startFreqResTuning()
        {
            // Stays NONE unless the tuning finishes with OK, so every other path ends the
            // sequence.
            TUNETYPE nextTune = TUNETYPE.NONE;

            using (var freqTuning = new FrmSS01061_FreqResTuning())
            {
                freqTuning.Axis = this.Axis;

                // Forms the child asks to open are passed on to this form's own events, so the
                // same host shows them.
                freqTuning.RequireModalLaunch += (s, a) =>
                {
                    a.Launched = this.launchModalFunction(a.Form);
                };
                freqTuning.RequireModelessLaunch += (s, a) =>
                {
                    a.Launched = this.launchModelessFunction(a.Form);
                };

                freqTuning.StartPosition = FormStartPosition.CenterParent;

                // フォーム初期化の前に Axis を設定すること。
                // 設定の画面表示前に Axis が必要なため
                if (freqTuning.PrepareLoad())
                {
                    // The loop shows the same form again after No, and after a Retry whose restore
                    // succeeded.
                    bool isLoopRunning = true;
                    while (isLoopRunning)
                    {
                        DialogResult result = freqTuning.ShowDialog(this);

                        switch (result)
                        {
                            // チューニング成功
                            case DialogResult.OK:
                                // Frequency tuning succeeded, so positioning tuning runs next.
                                nextTune = TUNETYPE.POSITION;
                                isLoopRunning = false;
                                break;

                            // やりなおしはいったん元に戻してから再度開く。
                            case DialogResult.Retry:
                                // After a successful restore, break leaves isLoopRunning true and
                                // the dialog opens again. A failed restore ends the sequence.
                                bool isRestore = this.restoreAmpBeforeAdvancedTuning();
                                if (isRestore)
                                {
                                    break;
                                }

                                isLoopRunning = false;
                                break;

                            // リブートへ
                            case DialogResult.Yes:
                                // Yes only reboots, without writing the saved parameters back, and
                                // the reboot result is ignored.
                                this.rebootAmp();
                                isLoopRunning = false;
                                break;

                            // Cancel ends the sequence without restoring the amplifier.
                            case DialogResult.Cancel:
                                isLoopRunning = false;
                                break;

                            // No leaves the loop running, so the dialog simply opens again.
                            case DialogResult.No:
                                break;

                            // 後はアボートぐらいしかない
                            default:
                                // Any other result, such as Abort, restores the amplifier and ends
                                // the sequence.
                                this.restoreAmpBeforeAdvancedTuning();
                                isLoopRunning = false; // abort only.
                                break;
                        }
                    }
                }
            }

            return nextTune;
        }

        /// <summary>
        /// 位置決めチューニングを起動する
        /// </summary>
        private TUNETYPE startPositionTuning()
        {
            TUNETYPE nextTune = TUNETYPE.NONE;

            using (FrmSS01062 positionTuning = new FrmSS01062())
            {
                positionTuning.Axis = this.Axis;

                positionTuning.StartPosition = FormStartPosition.CenterParent;
                if (positionTuning.PrepareLoad())
                {
                    DialogResult result = positionTuning.ShowDialog(this);

                    switch (result)
                    {
                        // A successful positioning tuning leaves nextTune at NONE, which ends the
                        // whole sequence.
                        case DialogResult.OK:
                            break;

                        case DialogResult.Retry:
                            // もとに戻す
                            bool isRestore = this.restoreAmpBeforeAdvancedTuning();
                            if (isRestore)
                            {
                                // Only a successful restore goes back to frequency tuning; a
                                // failed one ends the sequence.
                                nextTune = TUNETYPE.FREQ_RES;
                            }

                            break;

                        default:
                            // Any other result restores the amplifier and ends the sequence.
                            this.restoreAmpBeforeAdvancedTuning();
                            break;
                    }
                }
                else
                {
                    // A positioning form that could not prepare still restores the amplifier, so
                    // the tuning parameters do not stay in place.
                    this.restoreAmpBeforeAdvancedTuning();
                }
            }

            return nextTune;
        }

        /// <summary>
        /// 元に戻す(チューニング前に退避したパラメータをFlash 上に書込み、リブート処理をする)ために動く
        /// </summary>
        private bool restoreAmpBeforeAdvancedTuning()
        {
            // Writes first and reboots only if the write succeeded. It returns false when the
            // write fails, when the reboot is not confirmed OK, or on any exception.
            try
            {
                // チューニング前に退避したパラメータをFlash 上に書込む
                bool isWrite = this.writeBeforeAdvancedTuningParamter();
                if (!isWrite)
                {
                    return false;
                }

                // リブートをする
                bool isReboot = this.rebootAmp();
                return isReboot;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// アンプのリブートを行います。
        /// </summary>
        private bool rebootAmp()
        {
            // リブートが終わるまで画面を操作されないようにする。
            using (FrmReboot rebootForm = new FrmReboot())
            {
                rebootForm.Axis = this.Axis;
                rebootForm.StartPosition = FormStartPosition.CenterParent;
                // The modal FrmReboot blocks this form until the reboot ends. Its result is OK
                // only after RebootCompleted, and Cancel when the user aborted.
                rebootForm.ShowDialog(this);
                if (rebootForm.DialogResult != DialogResult.OK)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// チューニングキャンセル訊問
        /// </summary>
        private bool confirmCancel()
        {
            string caption = this.Text; //FrmSS01060_AdvancedTuningベース部分の文字列取得
            string strMsg = Properties.Resources.Msg_ATuneCancel;
            DialogResult result = MessageBox.Show(this, strMsg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only Yes allows the close.
            return (result == DialogResult.Yes);
        }

        #region Freq response file methods.

        /// <summary>
        /// 周波数応答特性設定ファイルが存在するかの判定
        /// </summary>
        private bool isExistsFreqResSettingFile
        {
            get
            {
                // The settings file is looked up in the temporary directory under DataFolder, and
                // both the directory and the file must exist.
                string strWorkDir = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, SS01061.Properties.Resources.Name_Directory_Temporary);
                string strFreqSettingFile = Path.Combine(strWorkDir, SS01061.Properties.Resources.NameFreqNmlInputFile02);
                if (Directory.Exists(strWorkDir) && File.Exists(strFreqSettingFile))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 周波数応答特性の設定ファイルから、PTP制御CPゲインを取得する
        /// </summary>
        private string getPTPCPfromFreqResSettingFile()
        {
            string strWorkDir = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, SS01061.Properties.Resources.Name_Directory_Temporary);
            string strFreqSettingFile = Path.Combine(strWorkDir, SS01061.Properties.Resources.NameFreqNmlInputFile02);

            try
            {
                using (StreamReader reader = new StreamReader(strFreqSettingFile, ApplicationSettingsManager.Instance.ApplicationEncoding))
                {
                    // Only the first line is read. On an empty file ReadLine returns null and Trim
                    // throws, which the catch below reports.
                    string readLine = string.Empty;

                    // 1行目
                    readLine = reader.ReadLine().Trim();
                    string[] csvValueArrayNormal = CsvUtils.SplitCsvValue(readLine);

                    // The line must split into exactly two CSV fields, and the second is returned
                    // unparsed. For "A,0" it returns "0".
                    if (csvValueArrayNormal.Length != 2)
                    {
                        return null;
                    }

                    return csvValueArrayNormal[1];
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown, then thrown again, so the caller in OnLoad can
                // fall back to a fresh tuning.
                LogManager.WriteErrorLog(ex);
                MessageManager.Show("MSG_W040", this.Text, SS01061.Properties.Resources.NameFreqNmlInputFile02);
                throw;
            }
        }

        /// <summary>
        /// 周波数応答特性のOutputファイルが存在するかの判定
        /// </summary>
        private bool isExistsFreqResOutputFile
        {
            get
            {
                // Uses the same temporary directory as the settings file, but checks for the
                // frequency tuning output file.
                string strWorkDir = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, SS01061.Properties.Resources.Name_Directory_Temporary);
                string strFreqOutputFile = Path.Combine(strWorkDir, SS01061.Properties.Resources.NameFreqExtOutputFile01);
                if (Directory.Exists(strWorkDir) && File.Exists(strFreqOutputFile))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 周波数応答特性のOutputファイルを、アンプに転送をする
        /// </summary>
        private bool restoreAmpFreqResOutputFile()
        {     
            string strWorkDir = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, SS01061.Properties.Resources.Name_Directory_Temporary);
            string strFreqOutputFile = Path.Combine(strWorkDir, SS01061.Properties.Resources.NameFreqExtOutputFile01);
            // Returns false without contacting the amplifier when the output file is missing.
            if (!File.Exists(strFreqOutputFile))
            {
                return false;
            }

            bool isTransfer = ATuningUtility.TransferAP1ToAmp(strFreqOutputFile, this.Axis, this, true);
            return isTransfer;
        }
        #endregion

        #region BeforeAdvancedTuning file methods.

        /// <summary>
        /// [現在保持している、調整によって変更される前のパラメータ書き込みデータ]のファイルパス　取得処理
        /// </summary>
        private string pathBeforeAdvancedTuningFile()
        {
            string strWorkDir = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, SS01061.Properties.Resources.Name_Directory_Temporary);
            string strFlashBeforeFile = Path.Combine(strWorkDir, SS01061.Properties.Resources.Name_File_BeforeTuning);
            // Returns null when the directory or the file is missing, and callers test this with
            // IsNullOrEmpty.
            if (Directory.Exists(strWorkDir) && File.Exists(strFlashBeforeFile))
            {
                return strFlashBeforeFile;
            }

            return null;
        }

        /// <summary>
        /// [現在保持している、調整によって変更される前のパラメータ書き込みデータ]をFlash上に書込み
        /// </summary>
        private bool writeBeforeAdvancedTuningParamter()
        {
            string strFlashBeforeFile = this.pathBeforeAdvancedTuningFile();
            // Without the pre-tuning file the user is warned and nothing is sent, so
            // restoreAmpBeforeAdvancedTuning also skips its reboot.
            if (string.IsNullOrEmpty(strFlashBeforeFile))
            {
                MessageManager.Show("MSG_W039", this.Text, SS01061.Properties.Resources.Name_File_BeforeTuning);
                return false;
            }

            bool isTransfer = ATuningUtility.TransferAP1ToAmp(strFlashBeforeFile, this.Axis, this);
            return isTransfer;
        }
        #endregion

        #region Frequency Interruption file methods.

        /// <summary>
        /// 中断ファイルを削除する。
        /// </summary>
        /// <remarks>
        /// 中断ファイルが無い場合は、正常終了する。
        /// </remarks>
        /// <returns>正常に削除出来た場合を true そうでない場合を false で返す。</returns>
        private bool deleteFreqInterruptionFile()
        {
            string interruptionFile = ATuningUtility.PathFreqInterruptionFile();
            // No interruption file counts as success. A delete failure is logged, shown to the
            // user and returns false, so callers restore the amplifier and close.
            if (!string.IsNullOrEmpty(interruptionFile))
            {
                try
                {
                    File.Delete(interruptionFile);
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex);
                    MessageManager.Show("MSG_W032", this.Text);     // 不要なファイルの削除に失敗しました。
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}
