/*
 * Runs the wizard page that waits for the axis to reboot and, when the user moves on, prepares the
 * tuning session. On entry it replaces its content with a software-reset or hardware-reset waiting
 * panel, chosen by RebootManager.IsSupportSoftwareReset for the axis, then starts the reboot and
 * relays the panel's completion to its own RebootCompleted subscribers. Leaving by Next writes the
 * jog condition settings and the standard values of the valid adjustment parameters to the
 * amplifier, then builds input file 1, input file 2 and output file 1 under a progress bar.
 * Leaving any other way aborts the reboot instead.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01062.Data;
using CalvaVik.SetupSystem.SS01062.WizardPages.Reboot;

namespace CalvaVik.SetupSystem.SS01062.WizardPages
{
    /// <summary>
    /// ウィザードページクラス：再起動ページ
    /// </summary>
    public partial class RebootPage : PageBase
    {
        #region 定数宣言

        /// <summary>プログレスバーの最大カウント数</summary>
        private const int BarMaxCount = 1000;

        /// <summary>プログレスバーの入力ファイル1作成完了時のカウント数</summary>
        private const int BarCompletedCreateInputFile1 = 300;

        /// <summary>プログレスバーの入力ファイル2作成完了時のカウント数</summary>
        private const int BarCompletedCreateInputFile2 = 690;

        #endregion

        #region フィールド

        /// <summary>再起動完了イベント保持</summary>
        private EventHandler rebootCompleted;

        /// <summary>
        /// Panel created in OnPageEntering and started in OnPageEntered, so entering must precede
        /// entered for it to be non-null.
        /// </summary>
        private IResetWaitingPanel waitingPanel;

        /// <summary>条件設定値のDBコード一覧</summary>
        private readonly string[] DBCodes_Condition = new string[] { "000", "001", "002", "003", "004", "005", "006", "007", "008", "009", "010", "011", "012", "013", "014", "015" };

        /// <summary>入力パラメータのDBコード一覧</summary>
        private readonly string[] DBCodes_InputParameter = new string[] { "000", "001", "002", "003", "004", "005", "006", "007", "008", "009", "010", "011", "012", "013", "014", "015" };

        #endregion

        /// <summary>
        /// 再起動完了イベント
        /// </summary>
        public event EventHandler RebootCompleted
        {
            add { rebootCompleted += value; }
            remove { rebootCompleted -= value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RebootPage()
        {
            InitializeComponent();
        }


        #region IUserInterface メンバ

        /// <summary>
        /// 初期化を行います(データテーブルのデータを使った初期化等)
        /// このメソッドはアプリケーション開始時に一度呼ばれます
        /// </summary>
        protected override void OnPrepareLoad()
        {
        }


        /// <summary>
        /// ページ切り替え「前」のイベント
        /// </summary>
        /// <param name="prevPage">前のページ</param>
        /// <param name="reason">画面遷移理由</param>
        /// <returns>処理成功可否</returns>
        protected override bool OnPageEntering(PageBase prevPage, TuningCommonInfo.Navigate reason)
        {
            // ソフトウェアリセット判定結果を取得
            bool isSoftwareReset = RebootManager.IsSupportSoftwareReset(AxisNo);

            // 再起動方法に応じたパネルを差し替え
            Control[] controls = Controls.OfType<Control>().ToArray();
            // Controls are removed before being disposed, so a panel left from an earlier visit is
            // destroyed and each entry starts with a fresh panel.
            Controls.Clear();
            foreach (Control oldControl in controls)
            {
                oldControl.Dispose();
            }
            // A new panel also means the RebootCompleted handler attached in OnPageEntered is
            // never added twice to the same panel.
            waitingPanel = null;
            if (isSoftwareReset)
            {
                waitingPanel = new SoftwareResetPanel(); // ソフトウェアリセット
            }
            else
            {
                waitingPanel = new HardwareResetPanel(); // ハードウェアリセット
            }
            // Docked to fill the page; ResetFontFamilyKnowns is applied before the panel is added
            // to Controls.
            waitingPanel.Control.Dock = DockStyle.Fill;
            waitingPanel.Control.ResetFontFamilyKnowns();
            
            
            Controls.Add(waitingPanel.Control);

            // Always allows entering; panel creation errors are not caught here.
            return true;
        }

        /// <summary>
        /// ページ切り替え「後」のイベント
        /// </summary>
        /// <param name="prevPage">前のページ</param>
        /// <param name="reason">画面遷移理由</param>
        protected override void OnPageEntered(PageBase prevPage, TuningCommonInfo.Navigate reason)
        {
            // The axis must be assigned before BeginReboot so the panel knows which axis to reset.
            waitingPanel.Axis = Axis;
            waitingPanel.RebootCompleted += waitingPanel_RebootCompleted;
            waitingPanel.BeginReboot();
        }

        /// <summary>
        /// ページ切り替え「中」のイベント
        /// </summary>
        /// <param name="nextPage">次のページ</param>
        /// <param name="reason">画面遷移理由</param>
        /// <returns>処理成功可否</returns>
        protected override bool OnPageLeaving(PageBase nextPage, TuningCommonInfo.Navigate reason)
        {
            try
            {
                // Any reason other than Next, such as going back, aborts each child panel
                // implementing IResetWaitingPanel and lets the page change without writing to the
                // amplifier or creating files.
                if (reason != TuningCommonInfo.Navigate.Next)
                {
                    foreach (var ctrl in Controls.OfType<IResetWaitingPanel>())
                    {
                        ctrl.AbortReboot();
                    }
                    return true;
                }

                // 入力条件値設定をEEPROMに残さず、書き込む
                writeConditionParameter();
                // 調整用初期値設定をEEPROMに残さず、書き込む
                writeInitialAdjustParameter();

                // 入力ファイル作成
                createTemporaryFile();
            }
            catch (SetupApplicationException)
            {
                // A SetupApplicationException from a read or write step cancels leaving without
                // logging or showing a dialog here.
                return false;
            }
            catch (Exception ex)
            {
                // Any other exception is logged, then shown in an error dialog titled with the
                // position tuning caption and the axis info from resource SS00000_001, and leaving
                // is cancelled.
                LogManager.WriteErrorLog(ex);
                string strAxisInfo = ApplicationResourceManager.GetString("SS00000_001", new[] { Axis.AxisNo });
                string strTitlePosTuningDialog = Properties.Resources.Title_PositionTuningDialog + "(" + strAxisInfo + ")";
                MessageManager.Show(ex.Message, strTitlePosTuningDialog, MessageManager.MessageType.Error);
                return false;
            }

            // 正常終了
            return true;
        }

        /// <summary>
        /// Returns true unconditionally, whatever the axis state; PageBase decides what the flag
        /// means.
        /// </summary>
        protected override bool OnAxisStateChanged()
        {
            // ページ遷移不可
            return true;
        }

        #endregion


        /// <summary>
        /// 再起動完了イベント受け取り
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void waitingPanel_RebootCompleted(object sender, EventArgs e)
        {
            // Forwards the panel's sender and arguments unchanged to this page's subscribers.
            if (rebootCompleted != null) rebootCompleted(sender, e);
        }

        /// <summary>
        /// アンプの条件設定値を読み込む
        /// </summary>
        /// <returns>アンプの条件設定値</returns>
        private PTuningConditionSettingData readCondition()
        {
            // 制御モード
            const string CtrlMode = "610";
            var dat = new PTuningConditionSettingData();

            // Reads control mode "610" for codes "000" to "015".
            foreach (string dbCode in DBCodes_Condition)
            {
                DSAmpInfo.TBL_500_SetupApplicationAddressRow data;
                try
                {
                    // Any exception from the address lookup means the code has no row for this
                    // mode, so it is skipped rather than treated as an error.
                    data = AppAddrInfo[CtrlMode, dbCode].Row;
                }
                catch
                {
                    continue; // ないものは読み飛ばす
                }
                decimal? val = AxisUtils.ReadParameterValue(AxisNo, data);
                if (val == null)
                {
                    // A row that exists but cannot be read aborts the whole read; the exception
                    // reaches OnPageLeaving, which returns false.
                    throw new SetupApplicationException(Properties.Resources.Msg_ErrAmpRead);
                }

                // Code "000" sets the command direction and "001" the mode selection; codes "002"
                // to "015" are stored by code.
                if (dbCode == "000")
                {
                    dat.SetCommandDirection(val.Value);
                }
                else if (dbCode == "001")
                {
                    dat.SetModeSelect(val.Value);
                }
                else
                {
                    dat.SetParameter(dbCode, val.Value);
                }
            }
            return dat;
        }

        /// <summary>
        /// 入力パラメータの値を読み込む
        /// </summary>
        /// <returns>入力パラメータの値</returns>
        private PTuningInputParameterData readInputParameter()
        {
            // 制御モード
            const string CtrlMode = "612";
            var dat = new PTuningInputParameterData();

            // Same pattern as readCondition but for control mode "612", and every value is stored
            // by its code.
            foreach (string dbCode in DBCodes_InputParameter)
            {
                DSAmpInfo.TBL_500_SetupApplicationAddressRow data;
                try
                {
                    data = AppAddrInfo[CtrlMode, dbCode].Row;
                }
                catch
                {
                    continue; // ないものは読み飛ばす
                }
                decimal? val = AxisUtils.ReadParameterValue(AxisNo, data);
                if (val == null)
                {
                    throw new SetupApplicationException(Properties.Resources.Msg_ErrAmpRead);
                }
                
                dat.SetParameter(dbCode, val.Value);
            }
            return dat;
        }


        /// <summary>
        /// 条件設定値を書き込む
        /// </summary>
        private void writeConditionParameter()
        {
            // The settings are enumerated in reverse before writing. ToDictionary throws
            // ArgumentException on a repeated key, which OnPageLeaving logs and shows.
            var dat = TuningInfo.JogConditionSetting.Reverse().ToDictionary(p => p.Key, p => p.Value);

            foreach (var p in dat)
            {
                WriteAppParameter(p.Key, p.Value);
            }
        }


        /// <summary>
        /// 初期化に必要なパラメータを書き込む
        /// </summary>
        private void writeInitialAdjustParameter()
        {
            // Each valid adjustment row is written with its StandardValue, parsed according to
            // that row's data type.
            foreach (DSAmpInfo.TBL_500_SetupApplicationAddressRow data in TuningInfo.ValidAdjustParam)
            {
                string value = data.StandardValue;
                decimal sendval = AxisUtils.ParseNumericDataTypeValue(value, data);

                bool ret = AxisUtils.WriteParameterValue(AxisNo, data, sendval);
                if (!ret)
                {
                    // The first failed write stops the loop; rows already written stay written.
                    throw new SetupApplicationException(Properties.Resources.Msg_ErrAmpWrite);
                }
            }
        }


        /// <summary>
        /// 一時ファイル作成
        /// </summary>
        private void createTemporaryFile()
        {
            using (var bar = new FrmProcessBar())
            {
                bar.Text = Properties.Resources.Title_CreateBackup;
                // Height grows by the caption height.
                bar.Height += SystemInformation.CaptionHeight;
                // Centers the bar over the wizard host. StartPosition is set to Manual next so
                // this Location is kept when shown.
                bar.Location = new Point(
                    WizardHost.Location.X + (WizardHost.Width - bar.Width) / 2,
                    WizardHost.Location.Y + (WizardHost.Height - bar.Height) / 2);
                bar.StartPosition = FormStartPosition.Manual;
                bar.MaxValue = BarMaxCount;
                bar.Value = 0;

                // Shown non-modally and owned by the wizard host; leaving the using block disposes
                // and closes it.
                bar.Show(WizardHost);

                // Progress checkpoints split 0 to 1000 as 0 to 300, 300 to 690, and 690 to 1000,
                // one span per file.
                createTemporaryFileInputFile1(bar, BarCompletedCreateInputFile1);
                createTemporaryFileInputFile2(bar, BarCompletedCreateInputFile2);
                createTemporaryFileOutputFile1(bar, bar.MaxValue);
            }
        }

        /// <summary>
        /// 入力ファイル1作成
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="barMaxValue"></param>
        private void createTemporaryFileInputFile1(FrmProcessBar bar, int barMaxValue)
        {
            // With barMaxValue 300, barDelta is (int)(270 / 2) = 135, so the bar goes 0, 135 after
            // the condition read, 270 after the parameter read.
            int barDelta = (int)((barMaxValue * 0.9) / 2);
            try
            {
                var condition = readCondition(); bar.Value += barDelta;
                var parameter = readInputParameter(); bar.Value += barDelta;
                File.FileManagerPTuning.CreateInputFile1(condition, parameter);
            }
            finally
            {
                // In finally, so the bar reaches its checkpoint (300) even when a read or the file
                // creation throws.
                bar.Value = barMaxValue;
            }
        }


        /// <summary>
        /// 入力ファイル2作成
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="barMaxValue"></param>
        private void createTemporaryFileInputFile2(FrmProcessBar bar, int barMaxValue)
        {
            // With barMaxValue 690, barDelta is (int)(655.5) = 655, which ReloadAmpParameter
            // receives together with the bar.
            int barDelta = (int)(barMaxValue * 0.95);
            try
            {
                var dat = new PTuningAmpParameter(Axis);
                // DataSet.Copy copies the axis's parameter table with its data, so changes made
                // while reloading go to the copy and not to Axis.ParameterTable; Copy returns
                // DataSet, hence the cast.
                var DSParameter = (DSParameter) Axis.ParameterTable.DSParameter.Copy();
                dat.SetDSParameter(DSParameter);
                dat.ReloadAmpParameter(bar, barDelta);

                File.FileManagerPTuning.CreateInputFile2(dat);
                bar.Value = barMaxValue;
            }
            finally
            {
                // Sets the bar to 690 even when reloading or file creation throws.
                bar.Value = barMaxValue;
            }
        }


        /// <summary>
        /// 出力ファイル作成
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="barMaxValue"></param>
        private void createTemporaryFileOutputFile1(FrmProcessBar bar, int barMaxValue)
        {
            try
            {
                File.FileManagerPTuning.CreateOutputFile1();
            }
            finally
            {
                // Completes the bar at its maximum, 1000, whether or not CreateOutputFile1
                // succeeds.
                bar.Value = barMaxValue;
            }

        }

    }
}
