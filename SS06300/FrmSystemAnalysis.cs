/*
 * Runs system analysis measurements on a connected amplifier axis, or opens saved text and binary
 * result files, and shows the gain and phase data on a graph. Tabs beside the graph hold analysis
 * settings, measurement margins, model control, notch filter and comparison data. A shared
 * ContainerSystemAnalysis links this form, its tab controls and the graph. Its MeasureInfo holds
 * the current measured data, while fileMng holds that data plus the screen state that is saved or
 * printed. A measurement (execAnalyze) or a file load fills both, then ProcDisplayed refreshes
 * every tab and the graph and Set_MenuEnabled sets the menus. Closing, opening another file or
 * clearing goes through ToSave, which asks about unsaved results.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Text;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00082;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS00510.Properties;
using CalvaVik.SetupSystem.SS06300.ConditionSetting;
using CalvaVik.SetupSystem.SS06300.Communication;
using CalvaVik.SetupSystem.SS06300.Graph;
using CalvaVik.SetupSystem.SS06300.PrintManager;
using CalvaVik.SetupSystem.SS06300.Running;
using CalvaVik.SetupSystem.SS06300.ScreenMain;
using CalvaVik.SetupSystem.SS06300.LoopMonitor;
using CalvaVik.SetupSystem.SS06300.UIParts;
using CalvaVik.SetupSystem.SS00030;

namespace CalvaVik.SetupSystem.SS06300
{
    /// <summary>
    /// システム解析メイン画面
    /// </summary>
    public class FrmSystemAnalysis : FrmSS00101
    {
        // ドライブレコーダ一時停止監視時間
        private const int PollingTime_DrvRecSuspend = 500;
        /// <summary>
        /// Interval and timeout passed to AxisUtils.SuspendDriveRecorder when execAnalyze pauses
        /// the drive recorder before measuring. With these values the timeout spans 20 polling
        /// intervals.
        /// </summary>
        private const int Timeout_DrvRecSuspend = 10000;

        // バイナリファイルの数値データサイズ
        private const int iDataLen = 4;
        // バイナリファイルのポイントデータ個数
        private const int iPointDataCount = 2;

        // 計測状態
        private enum MeasureStatus
        {
            /// <summary>
            /// No measurement is in progress, so ExclusiveForms reports no exclusion and
            /// IsNewFormOpen does not block forms for exclusivity.
            /// </summary>
            None,
            /// <summary>
            /// Set only for the duration of execAnalyze and reset in its outermost finally, so a
            /// cancel, an early return or an exception never leaves the form marked as measuring.
            /// </summary>
            Running
        }

        // 画面起動タイプ
        public enum OpenMode
        {
            /// <summary>
            /// Plain start: clicking measure shows the end alarm, because hideEndAlarm is false
            /// only in this mode.
            /// </summary>
            Normal = 0,
            /// <summary>
            /// startupProcess selects the notch filter tab and starts a Normal measurement at once,
            /// but only when that tab is present, which setDisplayAmpSettingTab allows only if the
            /// container has notch filter parameter info.
            /// </summary>
            MeasureMechResonance = 1,
            /// <summary>
            /// startupProcess selects the model control tab and starts a Normal measurement at
            /// once, provided the tab was added.
            /// </summary>
            MeasureModelResonance = 2,
            /// <summary>
            /// No measurement is started. startupProcess displays whatever container.MeasureInfo
            /// holds and loads the paths queued by AddResultFile into the comparison tab.
            /// Set_MenuEnabled limits the menus to saving, printing and copying, and getPrintTitle
            /// uses a fixed title.
            /// </summary>
            FreqReqTuneResonance = 3,
        }

        // 画面起動状態
        public OpenMode Startup
        {
            // Set by the opener before the form is shown. It is read by startupProcess,
            // Set_MenuEnabled, getPrintTitle and the measure click handler, so changing it later
            // alters menus and print titles too.
            get;
            set;
        }

        // コンテナ設定
        public ContainerSystemAnalysis SysAnaContainer
        {
            // Replaces the container made in the constructor. It must notify the container of this
            // form and push it into every child control again, so that the tabs, the graph and
            // this form all work on the same instance.
            set
            {
                container = value;
                container.NotifyReferenceMainScreen(this);
                UserControlWithContainer.SetContainerAllControls(this, container);
            }
        }

        // 起動時の測定レンジ
        public byte? InitialAnalyzeFreq { get; set; }

        // グラフ
        public GraphSystemAnalysis DGraph
        {
            // Returns the designer graph field directly, whereas the rest of this form draws
            // through container.dGraph.
            get
            {
                return dGraph;
            }
        }

        // 排他対象画面
        public override FORM_TYPE ExclusiveForms
        {
            // While execAnalyze is measuring, the form reports a fixed set of form types that it
            // excludes. At any other time it reports none, so no other window is blocked by it.
            get
            {
                if (measureSts != MeasureStatus.Running)
                {
                    return FORM_TYPE.None;
                }
                return (FORM_TYPE)6367;
            }
        }

        // コンテナ
        private ContainerSystemAnalysis container;

        // 計測状態
        private MeasureStatus measureSts;
        /// <summary>
        /// Title captured right after InitializeComponent, before GetFormTitle rewrites Text. It is
        /// used as the window name in the save prompt and in the drive recorder error message.
        /// </summary>
        private string strWindowName;
        /// <summary>
        /// True after a fresh measurement that has not been saved. Saving, adding to the project,
        /// loading a file or InitDisplayed clear it. ToSave prompts when it is true, or when
        /// IsChangedToSaveObject finds a difference.
        /// </summary>
        private bool isNew;
        /// <summary>
        /// Paths queued through AddResultFile before the form is shown. They are read only in the
        /// FreqReqTuneResonance branch of startupProcess.
        /// </summary>
        private List<string> mFreqResResultFiles = new List<string>();

        // ファイル管理
        private FileManager fileMng = new FileManager();

        // サンプリング周期
        private double dSamplingCycle;

        /// <summary>
        /// システム解析画面を初期化します。
        /// </summary>
        public FrmSystemAnalysis()
        {
            // コンテナのメイン画面設定
            container = new ContainerSystemAnalysis();
            // A fresh container is created and bound to this form before the designer controls
            // exist. The SysAnaContainer setter may later replace it.
            container.NotifyReferenceMainScreen(this);

            // InitializeComponent creates the tabs, the graph and the menus.
            // SetContainerAllControls has to follow it because the controls do not exist before.
            // Menu items and toolbar buttons then share click handlers, except print, where the
            // toolbar uses its own handler with a different argument.
            InitializeComponent();

            // コンポーネント内コントロールにコンテナをセット
            UserControlWithContainer.SetContainerAllControls(this, container);

            // 画面のウィンドウ名を保持
            strWindowName = this.Text;

            // --- メニュー/ツールボタンへのイベント設定 ---

            // ファイル-ファイルを開く
            dTopMenu_FileOpen.Click += new EventHandler(dTopMenu_FileOpen_Click);
            // ファイル-データファイルを上書き保存
            dTopMenu_FileSave.Click += new EventHandler(dTopMenu_FileSave_Click);
            // ファイル-データファイルに名前を付けて保存
            dTopMenu_FileSaveAs.Click += new EventHandler(dTopMenu_FileSaveAs_Click);
            // ファイル-プロジェクトファイルへの追加
            dTopMenu_FileProjectAdd.Click += new EventHandler(dTopMenu_FileProjectAdd_Click);
            // ファイル-ページ設定
            dTopMenu_FilePageSetup.Click += new EventHandler(dTopMenu_FilePageSetup_Click);
            // ファイル-印刷プレビュー
            dTopMenu_FilePreview.Click += new EventHandler(dTopMenu_FilePreview_Click);
            // ファイル-印刷
            dTopMenu_FilePrint.Click += new EventHandler(dTopMenu_FilePrint_Click);
            // ファイル-コピーして貼り付け
            dTopMenu_FileCopy.Click += new EventHandler(dTopMenu_FileCopy_Click);
            // ファイル-終了
            dTopMenu_FileExit.Click += new EventHandler(dTopMenu_FileExit_Click);
            // システム解析-測定
            dTopMenu_SysAnaMeasure.Click += new EventHandler(dTopMenu_SysAnaMeasure_Click);
            // システム解析-消去
            dTopMenu_SysAnaClear.Click += new EventHandler(dTopMenu_SysAnaClear_Click);
            // ヘルプ-操作説明書
            dTopMenu_HelpManual.Click += new EventHandler(dTopMenu_HelpManual_Click);

            // ツール-ファイルを開く
            dTopToolbar_FileOpen.Click += new EventHandler(dTopMenu_FileOpen_Click);
            // ツール-データファイルを上書き保存
            dTopToolbar_FileSave.Click += new EventHandler(dTopMenu_FileSave_Click);
            // ツール-プロジェクトファイルへの追加
            dTopToolbar_FileProjectAdd.Click += new EventHandler(dTopMenu_FileProjectAdd_Click);
            // ツール-印刷プレビュー
            dTopToolbar_FilePreview.Click += new EventHandler(dTopMenu_FilePreview_Click);
            // ツール-印刷
            dTopToolbar_FilePrint.Click += new EventHandler(dTopToolbar_FilePrint_Click);
            // ツール-コピーして貼り付け
            dTopToolbar_FileCopy.Click += new EventHandler(dTopMenu_FileCopy_Click);
            // システム解析-測定
            dTopToolbar_SysAnaMeasure.Click += new EventHandler(dTopMenu_SysAnaMeasure_Click);
            // システム解析-消去
            dTopToolbar_SysAnaClear.Click += new EventHandler(dTopMenu_SysAnaClear_Click);

            // メニュー活性変化通知
            dTopMenu_FileOpen.EnabledChanged += new EventHandler(dTopMenu_FileOpen_EnabledChanged);
            // メニュー活性変化通知
            dTopMenu_FileSave.EnabledChanged += new EventHandler(dTopMenu_FileSave_EnabledChanged);
            // メニュー活性変化通知
            dTopMenu_FileProjectAdd.EnabledChanged += new EventHandler(dTopMenu_FileProjectAdd_EnabledChanged);
            // メニュー活性変化通知
            dTopMenu_FilePreview.EnabledChanged += new EventHandler(dTopMenu_FilePreview_EnabledChanged);
            // メニュー活性変化通知
            dTopMenu_FilePrint.EnabledChanged += new EventHandler(dTopMenu_FilePrint_EnabledChanged);
            // メニュー活性変化通知
            dTopMenu_FileCopy.EnabledChanged += new EventHandler(dTopMenu_FileCopy_EnabledChanged);
            // メニュー活性変化通知
            dTopMenu_SysAnaMeasure.EnabledChanged += new EventHandler(dTopMenu_SysAnaMeasure_EnabledChanged);
            // メニュー活性変化通知
            dTopMenu_SysAnaClear.EnabledChanged += new EventHandler(dTopMenu_SysAnaClear_EnabledChanged);

            // ファイルメニュー展開イベント
            dTopMenu_File.DropDownOpening += new EventHandler(dTopMenu_File_DropDownOpening);

            // グラフ状態操作-T_CursorON/OFF
            container.dGrpCursor.CheckedChanged += new EventHandler(dGrpCursor_CheckedChanged);

            // Closeを表示/非表示
            container.chkCloseGraph.CheckedChanged += new EventHandler(chkCloseGraph_CheckedChanged);

            // 制限トルクの表示/非表示
            container.chkDisplayTorqueLimit.CheckedChanged += new EventHandler(chkDisplayTorqueLimit_CheckedChanged);

            // 位相スケール切替
            container.chkSwitchPhaseScale.CheckedChanged += new EventHandler(chkSwitchPhaseScale_CheckedChanged);
            
            // メニュー項目 アイコン設定
            dTopMenu_FileOpen.Image = dTopToolbar_FileOpen.Image;
            // Menu items reuse the toolbar images, so each pair shows the same icon without the
            // images being set twice in the designer.
            dTopMenu_FileSave.Image = dTopToolbar_FileSave.Image;
            dTopMenu_FileProjectAdd.Image = dTopToolbar_FileProjectAdd.Image;
            dTopMenu_FilePreview.Image = dTopToolbar_FilePreview.Image;
            dTopMenu_FilePrint.Image = dTopToolbar_FilePrint.Image;
            dTopMenu_FileCopy.Image = dTopToolbar_FileCopy.Image;
            dTopMenu_SysAnaMeasure.Image = dTopToolbar_SysAnaMeasure.Image;
            dTopMenu_SysAnaClear.Image = dTopToolbar_SysAnaClear.Image;
        }

        /// <summary>
        /// ロード前の準備処理
        /// </summary>
        /// <returns>true:ロード可能</returns>
        public override bool PrepareLoad()
        {
            // File-mode windows have no Axis and may always load. For an online window the
            // password check decides whether parameters may be written, and a disconnected axis
            // stops the load.
            if (Axis != null)
            {
                // パスワード確認によるパラメータ書込み許可
                container.AllowParamWrite = Axis.PasswordCheck(this);
                // A failed password check does not stop the load; it only clears AllowParamWrite.
                // Disconnection is the only reason for false here.
                if (!Axis.IsConnected)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 新しい画面を開けるかを判定します。
        /// </summary>
        /// <param name="openingForm">開こうとしている画面</param>
        /// <returns>true:開ける</returns>
        public override bool IsNewFormOpen(FrmSS00101 openingForm)
        {
            // The checks apply only when both windows were opened from the project for the same
            // axis number. A second system analysis window for that axis is refused. While
            // measuring, any form whose ExclusiveForms includes SystemAnalysis is refused with a
            // message. All other forms are allowed.
            if (openingForm.OpenKBN == OPEN_KBN.AMP
                && openingForm.OpenKBN == OpenKBN
                && openingForm.Axis != null
                && openingForm.Axis.AxisNo == Axis.AxisNo)
            {
                // 同じ軸のシステム解析画面は開かない
                if (openingForm is FrmSystemAnalysis)
                {
                    return false;
                }

                // 計測中は排他対象の画面を開かない
                if (measureSts == MeasureStatus.Running
                    && (openingForm.ExclusiveForms & FORM_TYPE.SystemAnalysis) == FORM_TYPE.SystemAnalysis)
                {
                    ShowExclusiveMessage();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 比較対象とする結果ファイルを追加します。
        /// </summary>
        /// <param name="path">ファイルパス</param>
        public void AddResultFile(string path)
        {
            // No duplicate check is made. Each call adds one entry, and the list is read only when
            // the form starts in FreqReqTuneResonance mode.
            mFreqResResultFiles.Add(path);
        }

        /// <summary>
        /// ロード時の最初の処理
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnLoad(EventArgs e)
        {
            // 親のイベント呼び出し
            base.OnLoad(e);

            // Leftover folders from earlier runs are removed before the screen is prepared.
            ApplicationSettingsManager sysMng = ApplicationSettingsManager.Instance;

            #region ゴミファイル削除
            try
            {
                // The configured cache work folder is split into its parent and its last path
                // segment. DirectoryEx is then asked to delete, under that parent, the child with
                // that name.
                string workFolder = sysMng.McrCacheWorkFolderPath;
                string workDir = Path.GetFileName(workFolder);
                string tempPath = Path.GetDirectoryName(workFolder);

                // Any failure is only logged, so a locked or missing folder never stops the window
                // from loading.
                DirectoryEx.DeleteChildDirectory(tempPath, workDir);
            }
            catch (Exception ex)
            {
                // 例外システムログ
                LogManager.WriteErrorLog(ex.ToString());
            }
            #endregion

            // ----- 情報画面 -----
            dTopToolbar_InfoPane.Checked = true;
            // The info pane starts shown. The toolbar button is CheckOnClick, so by the time Click
            // runs its Checked state has already toggled, and the lambda copies it to the pane's
            // visibility.
            dInfoPaneTabHost.Visible = dTopToolbar_InfoPane.Checked;

            // 情報画面の表示/非表示
            dTopToolbar_InfoPane.Click += (s, a) => dInfoPaneTabHost.Visible = dTopToolbar_InfoPane.Checked;

            // The margin marker legend is drawn once at load. letUpdateMarginMarker redraws it
            // whenever the analysis tab reports a line colour change.
            dInfoTabMeasure.UpdateMarginMarkerLegend();

            // アンプ設定タブ非表示
            setDisplayAmpSettingTab(false);

            // 比較対象データ作成/表示/非表示状態を初期化
            setDisplayAmpCompareFileTab(false);

            // タブ選択変更イベントの登録
            dInfoPaneTabHost.Selected += new TabControlEventHandler(dInfoPaneTabHost_Selected);

            // 描画色を変更した時に
            dInfoTabSysAna.LetUpdateMarginMarker_WhenLineColorChanged += new EventHandler(letUpdateMarginMarker);

            // When the notch filter tab's controls change, letTabVisible makes the tab page
            // visible again.
            dInfoTabNotchFilter.LetTabVisible_WhenTabControlsChanged += new EventHandler(letTabVisible);

            // FFT比較対象データ画面からの前景データ変更通知
            dInfoTabCompareFile.ForegroundSelectedChanged += new EventHandler(dInfoTabCompareFile_ForegroundSelectedChanged);

            // システム解析設定タブ
            dInfoTabSysAna.OnLoadFrame();

            // ノッチフィルター設定ソース参照
            dInfoTabNotchFilter.RefreshNotchFilterSource();
        }

        /// <summary>
        /// システム解析メイン画面を開きます。
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnShown(EventArgs e)
        {
            // 実行基底クラスのイベント
            base.OnShown(e);

            // 画面の描画処理
            base.Update();

            // AMP means opened from a project for a live axis. FILE means opened as a master
            // window, optionally with a file path to show.
            switch (OpenKBN)
            {
                case FrmSS00101.OPEN_KBN.AMP:

                    try
                    {
                        // 待機状態
                        this.Cursor = Cursors.WaitCursor;

                        // TBL500_SetupApplicationAddress参照
                        container.Tbl500 = Axis.TBL500SetupApplicationAddress;
                        // The amplifier ID and the address table come from the connected axis. The
                        // axis number text is parsed as hexadecimal, so "A" becomes 10 and "0F"
                        // becomes 15.
                        container.AmpID = Axis.AmpId;
                        container.AxisNo = byte.Parse(Axis.AxisNo, NumberStyles.HexNumber);

                        // サンプリング周期の読み出し
                        if (!ReadSamplingCycle())
                        {
                            // If the sampling cycle cannot be read, the window demotes itself to
                            // an empty file-mode window: the axis and names are cleared, the title
                            // is rebuilt, and startupProcess is skipped. The finally block still
                            // restores the cursor.
                            OpenKBN = FrmSS00101.OPEN_KBN.FILE;
                            Axis = null;
                            AxisName = string.Empty;
                            AxisNoHex = string.Empty;
                            this.Text = this.GetFormTitle();
                            return;
                        }

                        // ノッチフィルタ設定
                        dInfoTabNotchFilter.InitNotchFilterParamInfo();

                        // アンプ設定タブを表示
                        setDisplayAmpSettingTab(true);
                        // The notch filter settings are refreshed after its tab is added, because
                        // setDisplayAmpSettingTab decides from the container whether that tab
                        // exists at all.
                        dInfoTabNotchFilter.RefreshNotchFilterSetting();

                        // 初期化
                        InitControls();

                        // fileMng is pre-filled with the axis, amplifier, motor, version and
                        // decimal metadata, the window size, and gain and phase on. A measurement
                        // saved later carries this information, and IsChangedToSaveObject starts
                        // from a matching window size.
                        fileMng.AxisNo = Axis.AxisNo;
                        fileMng.AxisName = Axis.AxisName;
                        fileMng.AmpID = Axis.AmpId;
                        fileMng.AmpType = Axis.AmpModel;
                        fileMng.MotorType = Axis.MotorModel;
                        fileMng.SetupVersion = ApplicationSettingsManager.Instance.ApplicationVersion;
                        fileMng.DatabaseVersion = ApplicationSettingsManager.Instance.DatabaseVersion;
                        fileMng.SoftVersion = Axis.SoftwareVertion;
                        fileMng.ModuleVersion = Axis.ModuleVersion;
                        fileMng.VariableDecimal1Point = Axis.VariableDecimalPlace1;
                        fileMng.VariableDecimal1Unit = Axis.VariableUnit1;
                        fileMng.VariableDecimal2Point = Axis.VariableDecimalPlace2;
                        fileMng.VariableDecimal2Unit = Axis.VariableUnit2;
                        fileMng.WindowWidth = this.Width;
                        fileMng.WindowHeight = this.Height;
                        fileMng.GainOn = true;
                        fileMng.PhaseOn = true;
                    }
                    finally
                    {
                        // 待機解除
                        this.Cursor = Cursors.Default;
                    }

                    // 起動状態に沿った処理
                    startupProcess();
                    // Only the AMP path runs startupProcess, so the special open modes have effect
                    // only for windows opened on a live axis.
                    break;

                // マスター起動状態の場合
                case FrmSS00101.OPEN_KBN.FILE:

                    // メニュー項目の状態を設定
                    Set_MenuEnabled();

                    // ファイルパスが指定されている場合はファイル表示処理
                    if (FilePath.Length > 0)
                    {
                        // A FILE window opened with a path, such as one spawned by the open
                        // commands of an online window, loads that file at once. An empty path
                        // leaves an empty window.
                        LoadFileWindowShown(FilePath);
                    }
                    break;
            }

            // 再描画
            this.Invalidate();
        }

        /// <summary>
        /// フォームを閉じる
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // These reasons mean the parent, the owner, the application or Windows is shutting
            // down. In those cases the window is allowed to close normally, and only the save
            // prompt below can stop it.
            bool fCallClose = e.CloseReason == CloseReason.MdiFormClosing
                        || e.CloseReason == CloseReason.FormOwnerClosing
                        || e.CloseReason == CloseReason.ApplicationExitCall
                        || e.CloseReason == CloseReason.WindowsShutDown;

            // An online window whose axis is gone or disconnected, closed by the user, is not
            // closed. It is turned into a file-mode window. Measured data, if any, is kept so it
            // can still be saved. Without data, the window is reset to empty.
            if (OpenKBN == OPEN_KBN.AMP) // プロジェクトから開いた場合
            {
                if (Axis == null || !Axis.IsConnected)
                {
                    if (!fCallClose)
                    {
                        Axis = null;

                        // マスター機能で開き直す
                        OpenKBN = OPEN_KBN.FILE;
                        FilePath = string.Empty;

                        if (!isExecMeasure())
                        {
                            isNew = false;

                            AxisNoHex = string.Empty;
                            AxisName = string.Empty;
                            container.Tbl500 = null;
                            InitControls();
                        }

                        // Menus and tabs are rebuilt for file mode, and the title is recomputed,
                        // before the close is cancelled.
                        Set_MenuEnabled();
                        setDisplayAmpSettingTab(false);

                        this.Text = this.GetFormTitle();

                        e.Cancel = true;
                        return;
                    }
                }
            }

            // システム解析終了処理
            if (ToSave() == DialogResult.Cancel)
            {
                // Answering Cancel to the save prompt keeps the window open. Yes with a successful
                // save, No, or no prompt at all lets the close go on.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void InitControls()
        {
            try
            {
                // Visible変更が操作対象に影響するので更新判定を抑止
                dInfoPaneTabHost.SuspendLayoutDescendant();

                // A null address table means neither an axis nor a loaded file has supplied one.
                // Only the analysis tab is initialised and the amplifier tabs stay hidden.
                // Otherwise the model control, analysis and comparison tabs are initialised as
                // well.
                if (container.Tbl500 == null)
                {
                    dInfoTabSysAna.InitControls();
                    InitDisplayed();
                    Set_MenuEnabled();
                    setDisplayAmpSettingTab(false);
                }
                else
                {
                    dInfoTabModelCtrl.InitControls();
                    dInfoTabModelCtrl.loadResonanceParamName();
                    dInfoTabSysAna.InitControls();
                    dInfoTabCompareFile.InitControls();

                    InitDisplayed();
                    Set_MenuEnabled();
                }
            }
            finally
            {
                // Layout is resumed in finally, so an exception during initialisation cannot leave
                // the tab host suspended.
                dInfoPaneTabHost.ResumeLayoutDescendant();
            }
        }

        /// <summary>
        /// 表示状態初期化
        /// </summary>
        private void InitDisplayed()
        {
            // Resets every display to the empty state used before any data is shown: graph,
            // cursor, option checkboxes, margin tab, detected resonances, markers, notch filter
            // and comparison data.
            dInfoTabSysAna.InitDisplayed();

            container.dGraph.InitControls();
            container.dGraph.Clear();

            container.dGrpCursor.Checked = false;
            // Setting Checked to false raises CheckedChanged only if the value actually changes.
            // Calling the handler directly keeps the graph operation panel, the damping setting
            // and the notch filter display in step either way.
            dGrpCursor_CheckedChanged(container.dGrpCursor, new EventArgs());
            container.dGrpCursor.Enabled = false;

            container.chkCloseGraph.Checked = false;
            container.chkCloseGraph.Enabled = false;
            container.chkCloseGraph.Visible = false;

            container.chkDisplayTorqueLimit.Checked = false;
            container.chkDisplayTorqueLimit.Enabled = false;
            container.chkDisplayTorqueLimit.Visible = false;

            container.chkSwitchPhaseScale.Checked = false;

            dInfoTabMeasure.InitDisplayed();

            // 機械共振検出結果初期化
            container.DetectedResonance.Clear();

            // マーカー情報格納変数の初期化
            container.ModelFilterFreqMarkers = null;
            // Both marker sets and the graph's marker are cleared, so resonance markers from
            // earlier data are not drawn over the cleared graph.
            container.NotchFilterFreqMarkers = null;
            container.dGraph.FrequencyMarker = null;

            dInfoTabModelCtrl.RefreshDumpingSetting();

            dInfoTabNotchFilter.InitDisplayed();

            // 比較対象データ作成/表示/非表示状態を初期化
            setDisplayAmpCompareFileTab(false);
            dInfoTabCompareFile.InitDisplayed();

            // Set_MenuEnabled also runs here because clearing the graph makes its DataCount zero,
            // which hides the cursor and option checkboxes.
            Set_MenuEnabled();

            // A cleared screen does not count as new data. If container.MeasureInfo is null,
            // ToSave will not prompt.
            isNew = false;
        }

        /// <summary>
        /// ファイル読込み
        /// </summary>
        /// <param name="filepath"></param>
        private bool LoadFileWindowShown(string filepath)
        {
            // Returns false when the file is missing or fails to load. Callers then keep their
            // previous FilePath and project link.
            bool result = false;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The path is made absolute, so FilePath and the window title always show a full
                // path.
                filepath = Path.GetFullPath(filepath);
                // Only the binary extension goes to the binary reader. Every other file, including
                // macro files offered in the open dialog, goes to the text reader.
                if (isBinFile(filepath))
                {
                    result = LoadFile_binary(filepath);
                }
                else
                {
                    result = LoadFile_csv(filepath);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            return result;
        }

        /// <summary>
        /// ファイル読込み
        /// </summary>
        /// <param name="filepath"></param>
        private bool LoadFile_csv(string filepath)
        {
            // メニュー操作によるファイルの読み込み
            if (!LoadDataFile_csv(filepath))
            {
                // LoadDataFile_csv has already shown its own message, so nothing more is reported
                // here.
                return false;
            }

            // 読み込んだファイルのフルパスを保持
            FilePath = filepath;
            this.Text = this.GetFormTitle();
            // The frame keeps its current amplifier and motor names when the file does not provide
            // them.
            if (fileMng.AmpType != null)
            {
                ampMotorTypeFlame.AmpTypeName = fileMng.AmpType;
            }
            if (fileMng.MotorType != null)
            {
                ampMotorTypeFlame.MotorTypeName = fileMng.MotorType;
            }

            container.AmpID = fileMng.AmpID;
            // container.MeasureInfo gets a clone, so later changes on screen do not alter the
            // object that fileMng holds and saves.
            container.MeasureInfo = fileMng.MeasInfo.Clone();

            // ユニット用テーブル再構築
            try
            {
                // The address table is rebuilt from the file's amplifier ID and decimal settings.
                // A failure shows MSG_E021 and ends the load.
                setApplicationAddressTbl();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                //「ファイルユニットテーブルが取得できません」が開けません。
                MessageManager.Show("MSG_E021", this.Text);
                return false;
            }

            // Controls are initialised only after the table exists, because InitControls picks
            // which tabs to set up by whether container.Tbl500 is null.
            InitControls();

            ProcDisplayed();

            return true;
        }

        /// <summary>
        /// ファイル読込み
        /// </summary>
        /// <param name="filepath"></param>
        private bool LoadFile_binary(string filepath)
        {
            // バイナリファイル読込み
            if (!LoadDataFile_binary(filepath))
            {
                // LoadDataFile_binary has already reported the failure, including a cancel of the
                // analysis dialog.
                return false;
            }

            // 読み込んだファイルのフルパスを保持
            FilePath = filepath;
            this.Text = this.GetFormTitle();
            if (fileMng.AmpType != null)
            {
                ampMotorTypeFlame.AmpTypeName = fileMng.AmpType;
            }
            if (fileMng.MotorType != null)
            {
                ampMotorTypeFlame.MotorTypeName = fileMng.MotorType;
            }

            // SetBinaryData has already built the table, initialised the controls and filled
            // container.MeasureInfo. This step copies that data into fileMng, stamped with the
            // record date from the binary file.
            SaveFileMngForMeasured(container.MeasureInfo, fileMng.MeasureDate);

            ProcDisplayed();

            return true;
        }

        /// <summary>
        /// アンプ設定情報タブ表示の設定
        /// </summary>
        /// <param name="disp"></param>
        private void setDisplayAmpSettingTab(bool disp)
        {
            // Only one call site passes false with an axis present: OnLoad hides both amplifier
            // tabs until an axis is known. OnFormClosing and InitControls also hide them when the
            // window falls back to file mode.
            if (disp)
            {
                // The Contains check keeps a page from being added twice when this runs again.
                // SetExistTab records which optional pages are present, for other code that reads
                // the container.
                if (!dInfoPaneTabHost.TabPages.Contains(dInfoPaneModelCtrlTab))
                {
                    dInfoPaneTabHost.TabPages.Add(dInfoPaneModelCtrlTab);
                    container.SetExistTab(TabMode.ModelCtrl, true);
                }

                // The notch filter page is shown only when the container has notch filter
                // parameter info for this amplifier; otherwise it is taken out.
                if (container.ExistInfoNotchFilterParam())
                {
                    if (!dInfoPaneTabHost.TabPages.Contains(dInfoPaneNotchFilterTab))
                    {
                        dInfoPaneTabHost.TabPages.Add(dInfoPaneNotchFilterTab);
                        container.SetExistTab(TabMode.NotchFilter, true);
                    }
                }
                else
                {
                    dInfoPaneTabHost.TabPages.Remove(dInfoPaneNotchFilterTab);
                }
            }
            else
            {
                // Hiding removes both amplifier pages and clears both flags in the container.
                dInfoPaneTabHost.TabPages.Remove(dInfoPaneModelCtrlTab);
                container.SetExistTab(TabMode.ModelCtrl, false);

                dInfoPaneTabHost.TabPages.Remove(dInfoPaneNotchFilterTab);
                container.SetExistTab(TabMode.NotchFilter, false);
            }
        }

        /// <summary>
        /// 比較対象情報タブ表示の設定
        /// </summary>
        /// <param name="disp"></param>
        private void setDisplayAmpCompareFileTab(bool disp)
        {
            // The comparison page appears once data is displayed (ProcDisplayed) and disappears
            // again in InitDisplayed and OnLoad.
            if (disp)
            {
                if (!dInfoPaneTabHost.TabPages.Contains(dInfoPaneCompareFileTab))
                {
                    dInfoPaneTabHost.TabPages.Add(dInfoPaneCompareFileTab);
                    container.SetExistTab(TabMode.CompareFile, true);
                }
            }
            else
            {
                dInfoPaneTabHost.TabPages.Remove(dInfoPaneCompareFileTab);
                container.SetExistTab(TabMode.CompareFile, false);
            }
        }

        /// <summary>
        /// 起動モードに応じて、起動時の処理を行います。
        /// </summary>
        private void startupProcess()
        {
            // Normal needs nothing here. The two resonance modes start a measurement at once. The
            // tuning result mode only displays and compares data.
            switch (Startup)
            {
                case OpenMode.MeasureMechResonance:
                    // 機械共振抑制設定を直ちに開く
                    if (dInfoPaneTabHost.TabPages.Contains(dInfoPaneNotchFilterTab))
                    {
                        // The tab is selected and Update paints it before the modal measurement
                        // dialogs open. The measurement runs with the end alarm hidden, measure
                        // type Normal so the mode dialog is skipped, and InitialAnalyzeFreq as the
                        // starting range.
                        dInfoPaneTabHost.SelectedTab = dInfoPaneNotchFilterTab;
                        Update();
                        execAnalyze(true, InitialAnalyzeFreq, SysAna.MeasType.Normal);
                    }
                    break;
                case OpenMode.MeasureModelResonance:
                    // 共振抑制フィルタ設定を直ちに開く
                    if (dInfoPaneTabHost.TabPages.Contains(dInfoPaneModelCtrlTab))
                    {
                        dInfoPaneTabHost.SelectedTab = dInfoPaneModelCtrlTab;
                        Update();
                        execAnalyze(true, InitialAnalyzeFreq, SysAna.MeasType.Normal);
                    }
                    break;
                case OpenMode.FreqReqTuneResonance:

                    // No measurement is made. Whatever container.MeasureInfo holds is copied into
                    // fileMng with the current time, then displayed like a fresh measurement.
                    SaveFileMngForMeasured(container.MeasureInfo, DateTime.Now);

                    ProcDisplayed();

                    // 比較対象保存領域に保存
                    if (mFreqResResultFiles.Count > 0)
                    {
                        // Each queued result file is added to the comparison tab. The overlap
                        // display is then switched on once, after all files are loaded.
                        foreach (string FreqResResultPath in mFreqResResultFiles)
                        {
                            dInfoTabCompareFile.AddFreqReqResultFile(FreqResResultPath);
                        }
                        // Overlap表示を実行する。
                        dInfoTabCompareFile.SetWaveOverlap();
                    }

                    break;
            }
        }

        /// <summary>
        /// メニューの状態を設定
        /// </summary>
        private void Set_MenuEnabled()
        {
            // DataCount decides whether graph controls stay usable. isExecMeasure decides whether
            // save, print, copy and project add are allowed.
            bool BoolDataCount = container.dGraph.DataCount > 0;
            bool isExec = isExecMeasure();

            // 共振周波数調整結果の確認画面として起動した場合
            if (Startup == OpenMode.FreqReqTuneResonance)
            {
                // Results view for frequency tuning: open, data file and every measurement command
                // are off. Saving, printing and copying follow whether data exists.
                dTopMenu_File.Enabled = true;
                dTopMenu_FileOpen.Enabled = false;

                dTopMenu_FileSave.Enabled = isExec;
                dTopMenu_FileSaveAs.Enabled = isExec;

                dTopMenu_FileDataFile.Enabled = false;
                dTopMenu_FileProjectAdd.Enabled = isExec;

                dTopMenu_FilePreview.Enabled = isExec;
                dTopMenu_FilePrint.Enabled = isExec;
                dTopMenu_FileCopy.Enabled = isExec;

                dTopMenu_FileExit.Enabled = true;

                dTopMenu_SystemAnalisys.Enabled = false;
                dTopMenu_SysAnaMeasure.Enabled = false;
                dTopMenu_SysAnaClear.Enabled = false;
            }

            // プロジェクト起動
            else if (OpenKBN == OPEN_KBN.AMP)
            {
                // Online window: open is allowed, and clear follows whether data exists. The data
                // file submenu starts disabled; its opening handler enables it when files exist.
                dTopMenu_File.Enabled = true;

                dTopMenu_FileOpen.Enabled = true;
                dTopMenu_FileSave.Enabled = isExec;
                dTopMenu_FileSaveAs.Enabled = isExec;

                dTopMenu_FileDataFile.Enabled = false;
                dTopMenu_FileProjectAdd.Enabled = isExec;

                dTopMenu_FilePreview.Enabled = isExec;
                dTopMenu_FilePrint.Enabled = isExec;
                dTopMenu_FileCopy.Enabled = isExec;

                dTopMenu_FileExit.Enabled = true;

                dTopMenu_SystemAnalisys.Enabled = true;
                dTopMenu_SysAnaClear.Enabled = isExec;

                // Measure is disabled only in this exact case: the axis reports none of
                // identification, open or close analysis, yet reports current-loop analysis, and
                // the operation level is not maintenance. Every other combination leaves it
                // enabled.
                if ((!Axis.SupportFunctionStatus.SystemIdentification)
                    && (!Axis.SupportFunctionStatus.SystemAnalysisOpen)
                    && (!Axis.SupportFunctionStatus.SystemAnalysisClose)
                    && (Axis.SupportFunctionStatus.SystemAnalysisCLoop)
                    && (!ApplicationSettingsManager.Instance.OperationLevel.Maintenance))
                {
                    dTopMenu_SysAnaMeasure.Enabled = false;
                }
                else
                {
                    dTopMenu_SysAnaMeasure.Enabled = true;
                }
            }
            // それ以外の場合は操作不許可にしておく
            else
            {
                // File-mode window: nothing can be measured or cleared, because there is no axis.
                // File commands follow whether data exists.
                dTopMenu_File.Enabled = true;

                dTopMenu_FileOpen.Enabled = true;
                dTopMenu_FileSave.Enabled = isExec;
                dTopMenu_FileSaveAs.Enabled = isExec;

                dTopMenu_FileDataFile.Enabled = false;
                dTopMenu_FileProjectAdd.Enabled = isExec;

                dTopMenu_FilePreview.Enabled = isExec;
                dTopMenu_FilePrint.Enabled = isExec;
                dTopMenu_FileCopy.Enabled = isExec;

                dTopMenu_FileExit.Enabled = true;

                dTopMenu_SystemAnalisys.Enabled = false;
                dTopMenu_SysAnaMeasure.Enabled = false;
                dTopMenu_SysAnaClear.Enabled = false;
            }

            // Without graph data the cursor, Close and torque-limit checkboxes are forced off, and
            // the latter two are hidden. Unchecking raises their CheckedChanged handlers only if
            // they were checked.
            if (!BoolDataCount)
            {
                container.dGrpCursor.Checked = false;
                container.dGrpCursor.Enabled = false;

                container.chkCloseGraph.Checked = false;
                container.chkCloseGraph.Enabled = false;
                container.chkCloseGraph.Visible = false;

                container.chkDisplayTorqueLimit.Checked = false;
                container.chkDisplayTorqueLimit.Enabled = false;
                container.chkDisplayTorqueLimit.Visible = false;
            }
        }

        // サブアイテム
        private void dTopMenu_File_DropDownOpening(object sender, EventArgs e)
        {
            // データファイル一覧だけ取得
            this.dTopMenu_FileDataFile.DropDownItems.Clear();
            // The list is rebuilt on every opening, so it reflects the project's current system
            // analysis files. Each item's Tag keeps its DataFileInfo for the click handler, and
            // the submenu is disabled when there are none.
            DataFileInfo[] files = ProjectManager.DataFileInfo.GetFiles(SystemConstant.FILE_KBN.SystemAnalysis);
            foreach (DataFileInfo af in files)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(af.FileDisplayAxisName);
                item.Click += new EventHandler(dTopMenu_FileDataFile_Click);
                item.Tag = af;
                dTopMenu_FileDataFile.DropDownItems.Add(item);
            }
            dTopMenu_FileDataFile.Enabled = this.dTopMenu_FileDataFile.DropDownItems.Count > 0;
        }

        // ファイル
        private void dTopMenu_FileOpen_Click(object sender, EventArgs e)
        {
            // A file-mode window replaces its own content, so unsaved results are offered for
            // saving first. An online window opens the file in a new child window and keeps its
            // data, so it does not prompt.
            if (OpenKBN != OPEN_KBN.AMP)
            {
                // ファイルを開く前にシステム解析終了処理を実行する
                if (ToSave() == DialogResult.Cancel)
                {
                    return;
                }
            }

            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.CheckPathExists = true;
                ofd.CheckFileExists = true;

                // 開けるファイルの拡張子  
                string CSV_NAME = SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.SystemAnalysis];
                string CSV_EXT = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.SystemAnalysis];
                string BIN_NAME = SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.SystemAnalysisBinary];
                string BIN_EXT = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.SystemAnalysisBinary];
                string MCR_NAME = SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.ProgramMacro];
                string MCR_EXT = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.ProgramMacro];
                Dictionary<string, string> extDesc = new Dictionary<string, string>();
                // The first filter entry combines the text and binary extensions under the text
                // file's name. Later entries list each type alone, plus macro files.
                extDesc.Add("*." + CSV_EXT + ";*." + BIN_EXT, CSV_NAME);    // CSV + BIN
                extDesc.Add("*." + CSV_EXT, CSV_NAME);                  // CSV
                extDesc.Add("*." + BIN_EXT, BIN_NAME);                  // BIN
                extDesc.Add("*." + MCR_EXT, MCR_NAME);                  // MCR
                ofd.Filter = CommonUtil.MakeFileFilter(extDesc);

                // ダイアログ OK ?
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // プロジェクト起動の場合
                if (OpenKBN == OPEN_KBN.AMP)
                {
                    // システム解析画面を開く
                    FrmSystemAnalysis frmChild = new FrmSystemAnalysis();
                    // The child window is created in file mode with the chosen path. Its OnShown
                    // loads the file, and this online window stays unchanged.
                    frmChild.OpenKBN = OPEN_KBN.FILE;
                    frmChild.FilePath = ofd.FileName;

                    ChildFormOpenArgs args = new ChildFormOpenArgs(frmChild);
                    OnChildFormOpen(args);

                }
                // 既に開いている場合
                else
                {
                    // ファイル情報を取りこみ
                    if (!LoadFileWindowShown(ofd.FileName))
                    {
                        return;
                    }
                    // The loaded file is not new data. The window is no longer linked to a project
                    // entry, so ProjectFileInfo is cleared.
                    isNew = false;

                    ProjectFileInfo = null;
                }
            }
        }

        // ファイル上書き保存
        private void dTopMenu_FileSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        // ファイルに名前を付けて保存
        private void dTopMenu_FileSaveAs_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        // ファイル データファイル
        private void dTopMenu_FileDataFile_Click(object sender, EventArgs e)
        {

            if (OpenKBN != OPEN_KBN.AMP)
            {
                // ファイルを開く前にシステム解析終了処理を実行する
                if (ToSave() == DialogResult.Cancel)
                {
                    return;
                }
            }

            // The path combines the project's temporary folder for the file's axis with its file
            // name. Both come from the DataFileInfo stored in the clicked item's Tag.
            string filepath = Path.Combine(GetTempFilePath(SystemConstant.FILE_KBN.SystemAnalysis, ((DataFileInfo)((ToolStripMenuItem)sender).Tag).Axis), ((DataFileInfo)((ToolStripMenuItem)sender).Tag).FILE_NAME);

            // ファイルのチェック
            if (!File.Exists(filepath))
            {
                //ファイルが見つかりません。、%s"
                MessageManager.Show("MSG_W039", this.Text, filepath);
                return;
            }

            // プロジェクト起動の場合
            if (OpenKBN == OPEN_KBN.AMP)
            {
                // システム解析画面を開く
                FrmSystemAnalysis frmChild = new FrmSystemAnalysis();
                frmChild.OpenKBN = OPEN_KBN.FILE;
                frmChild.FilePath = Path.GetFullPath(filepath);
                // Unlike a file from the open dialog, the child keeps its link to the project
                // entry.
                frmChild.ProjectFileInfo = (DataFileInfo)((ToolStripMenuItem)sender).Tag;

                ChildFormOpenArgs args = new ChildFormOpenArgs(frmChild);
                OnChildFormOpen(args);
            }
            // マスター起動の場合
            else
            {
                // ファイル情報を取りこみ
                if (!LoadFileWindowShown(Path.GetFullPath(filepath)))
                {
                    return;
                }
                // The project link is set only after a successful load, so a failed load leaves
                // the previous link.
                ProjectFileInfo = (DataFileInfo)((ToolStripMenuItem)sender).Tag;
                isNew = false;
            }
        }

        // ファイル プロジェクトに追加
        private void dTopMenu_FileProjectAdd_Click(object sender, EventArgs e)
        {
            Add_ProjectFile();
        }

        // ファイル ページ設定
        private void dTopMenu_FilePageSetup_Click(object sender, EventArgs e)
        {
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                // Only margins can be edited. Printer, paper and orientation controls are hidden.
                dialog.AllowMargins = true;
                dialog.AllowOrientation = false;
                dialog.AllowPrinter = false;
                dialog.AllowPaper = false;
                dialog.EnableMetric = true;

                ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;
                // システム解析印刷設定
                PageSettings value = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.SystemAnalysis];

                // 統合画面印刷設定
                PageSettings integrateSettings = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.Common];

                // 横・縦レイアウト以外はシステム解析印刷設定を入れ込む
                dialog.PageSettings = value;

                // 統合画面印刷設定から横・縦情報を取得。
                dialog.PageSettings.Landscape = integrateSettings.Landscape;

                // The dialog starts from the system analysis page settings, with orientation taken
                // from the common settings.
                dialog.PrinterSettings = dialog.PageSettings.PrinterSettings;
                DialogResult dr = dialog.ShowDialog(this);

                // プリンターはシステム解析印刷設定
                // 横・縦情報は共有値として扱う
                if (dr == DialogResult.OK)
                {
                    // Only orientation is written back, to the common settings shared with other
                    // screens. Any other edits stay in the system analysis PageSettings object the
                    // dialog was given.
                    integrateSettings.Landscape = dialog.PageSettings.Landscape;
                }
            }
        }

        // ファイル 印刷プレビュー
        private void dTopMenu_FilePreview_Click(object sender, EventArgs e)
        {
            try
            {
                ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;
                // システム解析印刷設定
                PageSettings psValue = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.SystemAnalysis];

                // 統合画面印刷設定
                PageSettings psIntegrateValue = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.Common];

                // 横・縦レイアウト以外はシステム解析印刷設定を入れ込む
                psValue.Landscape = psIntegrateValue.Landscape;

                // Orientation is copied from the common settings before each preview, so a change
                // made in page setup takes effect even if those objects were changed elsewhere.
                SysAnPrintManager.ProcPreview(CreatePrintInfo(), psValue, container);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                //”{0}”エラーが発生しました。印刷を中止します。"
                MessageManager.Show("MSG_W051", this.Text, ex.Message);
            }
        }

        // ファイル 印刷
        private void dTopMenu_FilePrint_Click(object sender, EventArgs e)
        {
            try
            {
                ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;
                // システム解析印刷設定
                PageSettings psValue = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.SystemAnalysis];

                // 統合画面印刷設定
                PageSettings psIntegrateValue = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.Common];

                // 横・縦レイアウト以外はシステム解析印刷設定を入れ込む
                psValue.Landscape = psIntegrateValue.Landscape;

                // The menu command passes true as the second argument. The toolbar handler below
                // is the same code but passes false.
                SysAnPrintManager.ProcPrint(CreatePrintInfo(), true, psValue, container);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                //”{0}”エラーが発生しました。印刷を中止します。"
                MessageManager.Show("MSG_W050", this.Text, ex.Message);
            }
        }

        // ツール印刷
        private void dTopToolbar_FilePrint_Click(object sender, EventArgs e)
        {
            try
            {
                ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;
                // システム解析印刷設定
                PageSettings psValue = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.SystemAnalysis];

                // 統合画面印刷設定
                PageSettings psIntegrateValue = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.Common];

                // 横・縦レイアウト以外はシステム解析印刷設定を入れ込む
                psValue.Landscape = psIntegrateValue.Landscape;

                // The only difference from the menu print handler is the false second argument.
                SysAnPrintManager.ProcPrint(CreatePrintInfo(), false, psValue, container);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                //”{0}”エラーが発生しました。印刷を中止します。"
                MessageManager.Show("MSG_W050", this.Text, ex.Message);
            }
        }

        // ファイル コピー
        private void dTopMenu_FileCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Print info is built from the current screen state. Errors are logged and
                // reported, and the copy is abandoned.
                SysAnPrintManager.ProcCopyToClipBord(CreatePrintInfo(), container);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                //”{0}”エラーが発生しました。コピーを中止します。"
                MessageManager.Show("MSG_W052", this.Text, ex.Message);
            }
        }

        // ファイル終了
        private void dTopMenu_FileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// メニュー：ファイルを開くの活性値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenu_FileOpen_EnabledChanged(object sender, EventArgs e)
        {
            // Toolbar buttons have no enable logic of their own. Each follows its menu item
            // through these EnabledChanged handlers, so only changes made to the menu item reach
            // the toolbar.
            this.dTopToolbar_FileOpen.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        /// <summary>
        /// メニュー：上書き保存の活性値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenu_FileSave_EnabledChanged(object sender, EventArgs e)
        {
            this.dTopToolbar_FileSave.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        /// <summary>
        /// メニュー：プロジェクトファイルへの追加の活性値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenu_FileProjectAdd_EnabledChanged(object sender, EventArgs e)
        {
            this.dTopToolbar_FileProjectAdd.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        /// <summary>
        /// メニュー：印刷プレビューの活性値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenu_FilePreview_EnabledChanged(object sender, EventArgs e)
        {
            this.dTopToolbar_FilePreview.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        /// <summary>
        /// メニュー：印刷の活性値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenu_FilePrint_EnabledChanged(object sender, EventArgs e)
        {
            this.dTopToolbar_FilePrint.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        /// <summary>
        /// メニュー：コピーの活性値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenu_FileCopy_EnabledChanged(object sender, EventArgs e)
        {
            this.dTopToolbar_FileCopy.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        // システム解析 測定実行        
        private void dTopMenu_SysAnaMeasure_Click(object sender, EventArgs e)
        {
            // The end alarm is hidden whenever the form was opened in one of the special modes.
            // Measure type None makes execAnalyze ask for the mode in a dialog.
            bool hideEndAlarm = !(Startup == OpenMode.Normal);
            execAnalyze(hideEndAlarm, InitialAnalyzeFreq, SysAna.MeasType.None);
        }

        // システム解析 消去
        private void dTopMenu_SysAnaClear_Click(object sender, EventArgs e)
        {
            // MeasureInfo is cleared first, so that inside InitDisplayed isExecMeasure is false
            // and Set_MenuEnabled disables save, print and clear. fileMng keeps its old content,
            // but ToSave no longer prompts.
            container.MeasureInfo = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                InitDisplayed();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// メニュー：測定の活性値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenu_SysAnaMeasure_EnabledChanged(object sender, EventArgs e)
        {
            dTopToolbar_SysAnaMeasure.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        /// <summary>
        /// メニュー：消去の活性値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenu_SysAnaClear_EnabledChanged(object sender, EventArgs e)
        {
            dTopToolbar_SysAnaClear.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        // 操作説明書
        private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                // Help failures are logged and reported with MSG_E000; they do not affect the
                // window.
                WebManager.Instance.Exce_HelpPage(this, Resources_OperatingManual.Manual_SystemAnalysis);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);

                MessageManager.Show(this, "MSG_E000", this.Text);
            }
        }

        /// <summary>
        /// パラメータ変更監視画面のパラメータ読み込みイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loopParamMonitor(object sender, FrmBase.MonitorEventArgs e)
        {
            // 監視
            if (!dInfoTabSysAna.Monitor())
            {
                // 終了
                e.isError = true;
            }
        }

        #region 各コントロール操作イベント

        /// <summary>
        /// T_Cursorチェックボックスの値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dGrpCursor_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the cursor affects three places: the graph operation panel, the damping
            // setting on the model control tab, and the notch filter display. Each is refreshed in
            // turn.
            dGraphOperate.GrpCursor_CheckedChanged();
            dInfoTabModelCtrl.RefreshDumpingSetting();

            dInfoTabNotchFilter.UpdateDisplayed();
        }

        /// <summary>
        /// Switching the Close curve changes which data the resonance detection reads. Marker
        /// positions are captured before detection and set again afterwards, so the cursors do not
        /// jump.
        /// </summary>
        private void chkCloseGraph_CheckedChanged(object sender, EventArgs e)
        {
            // Close描画/非描画状態に従って動作
            container.dGraph.IsCloseVisible = container.IsViewClose;

            // カーソル位置の取得（変更前）
            SysAna.DataGainPhase3dBInfo gainVal = dInfoTabMeasure.ProcDisplayedGainValue(fileMng);

            // 機械共振検出
            byte? iLogIndex = null;
            // Files from extended measurements pass their log index to detection; normal
            // measurements pass null.
            if (fileMng.FileMeasKind == FileManager.MeasKind.Extension)
            {
                iLogIndex = fileMng.MeasInfo.DeltaLogIndex;
            }
            container.DetectedResonance.Detect(fileMng.MeasInfo.ResultData, container.IsViewClose, iLogIndex);

            // 共振周波数情報の変更を反映し、サムネイル画像を更新する
            dInfoTabMeasure.CheckDisplayMarker(false);

            // カーソル位置の再セット（変更後） 
            try
            {
                // Graph drawing is suspended while markers are placed, and resumed in finally even
                // if placement throws.
                container.dGraph.Suspend();
                container.dGraph.SetMarkerPos(gainVal);
            }
            finally
            {
                container.dGraph.Resume();
            }
        }

        #endregion

        /// <summary>
        /// ノッチフィルタタブのコントロールが変更されたときに発火
        /// </summary>
        private void letTabVisible(object sender, EventArgs e)
        {
            // Notch filter tab controls changing only ever makes the tab visible; nothing here
            // hides it.
            dInfoPaneNotchFilterTab.Visible = true;
        }

        // 描画色が変更された場合はマーカーの凡例も更新する
        private void letUpdateMarginMarker(object sender, EventArgs e)
        {
            dInfoTabMeasure.UpdateMarginMarkerLegend();
        }

        /// <summary>
        /// 情報タブの選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dInfoPaneTabHost_Selected(object sender, TabControlEventArgs e)
        {
            // Only actual selections are handled. The selected tab refreshes itself, then the
            // graph's frequency markers switch to match that tab.
            if (e.Action == TabControlAction.Selected)
            {
                if (e.TabPage == dInfoPaneModelCtrlTab)
                {
                    //マーカーを表示していた場合は更新
                    dInfoTabModelCtrl.OnSelectTab();
                }
                else if (e.TabPage == dInfoPaneNotchFilterTab)
                {
                    dInfoTabNotchFilter.OnSelectTab();
                }

                updateGraphFreqMarker(e.TabPage);
            }
        }

        /// <summary>
        /// 比較対象タブコントロールで前景データが変更されたときに発火
        /// </summary>
        private void dInfoTabCompareFile_ForegroundSelectedChanged(object sender, EventArgs e)
        {
            // The comparison tab's foreground data replaces fileMng entirely, so later saves,
            // prints and checks for changes use it. Null means no foreground data and is ignored.
            FileManager man = dInfoTabCompareFile.GetForeGroundData();
            if (man != null)
            {
                fileMng = man;
                updateDisplayed();
            }
        }

        /// <summary>
        /// 制限トルク値表示/非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDisplayTorqueLimit_CheckedChanged(object sender, EventArgs e)
        {
            bool bVisible = container.chkDisplayTorqueLimit.Checked;

            // The scale follows the checkbox on every change. The second argument is always 1 from
            // this form.
            container.dGraph.SetVisibleScaleTorqueLimit(bVisible, 1);
        }

        /// <summary>
        /// 単位切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSwitchPhaseScale_CheckedChanged(object sender, EventArgs e)
        {
            // Phase scale switching is handled entirely by the graph; this form only passes the
            // checkbox state.
            container.dGraph.SwitchPhaseScale(container.chkSwitchPhaseScale.Checked);
        }

        #region 上書き保存チェックメソッド

        /// <summary>
        /// 上書処理
        /// </summary>
        /// <returns>true:上書き保存あるいは処理が継続できる。false:処理が継続できない。ファイル保存を中止した。</returns>
        private bool Save()
        {
            // New data with no file, and data loaded from a binary file, go through SaveAs. The
            // binary file is never overwritten, and SaveAs offers only the text type.
            if (!File.Exists(FilePath) || isBinFile(FilePath))
            {
                return SaveAs();
            }

            if (!SaveDataFile(FilePath))
            {
                return false;
            }
            // Once written, the data is no longer new. IsChangedToSaveObject compares against the
            // values just stored in fileMng.
            isNew = false;
            return true;
        }

        /// <summary>
        /// ファイル保存処理
        /// </summary>
        /// <returns>true:上書き保存あるいは処理が継続できる。false:処理が継続できない。ファイル保存を中止した。</returns>
        private bool SaveAs()
        {
            // The filter offers one type, shown as "name(*.ext)|*.ext". DefaultExt adds the
            // extension when the user types none.
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.DefaultExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.SystemAnalysis];
                sfd.Filter = SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.SystemAnalysis]
                + "(*." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.SystemAnalysis] + ")|*."
                + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.SystemAnalysis];
                // Cancel returns false, which makes ToSave ask its question again.
                if (sfd.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }

                if (!SaveDataFile(sfd.FileName))
                {
                    return false;
                }
                isNew = false;
                FilePath = sfd.FileName;
            }
            // A file-mode window saved under a new name drops its project link. An online window
            // keeps it.
            if (OpenKBN == OPEN_KBN.FILE)
            {
                ProjectFileInfo = null;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 保存対象のデータが変更されているかを判定
        /// </summary>
        /// <returns></returns>
        private bool IsChangedToSaveObject()
        {
            // Compares the screen state with the values last stored in fileMng (window size, gain
            // and phase visibility, range, offset, cursor state and both cursor points). Any
            // difference counts as a change, so resizing the window by one pixel is enough.
            GraphSystemAnalysis graph = container.dGraph;
            if (fileMng.WindowWidth != this.Width || fileMng.WindowHeight != this.Height)
            {
                return true;
            }

            // Range and Offset are cast to the graph's byte and sbyte types before comparing.
            if (fileMng.GainOn != graph.IsVisibleGain ||
                (byte)fileMng.Range != graph.Range ||
                (sbyte)fileMng.Offset != graph.Offset)
            {
                return true;
            }

            if (fileMng.PhaseOn != graph.IsVisiblePhase)
            {
                return true;
            }

            if (fileMng.T_CursorOn != container.dGrpCursor.Checked)
            {
                return true;
            }

            if (fileMng.T1_Point != container.dGraph.T1Point)
            {
                return true;
            }
            if (fileMng.T2_Point != container.dGraph.T2Point)
            {
                return true;
            }
            return false;
        }

        #region ファイルの保存チェック

        /// <summary>
        /// 未保存の変更がある場合はダイアログで確認する
        /// </summary>
        /// <returns>ダイアログの結果</returns>
        private DialogResult ToSave()
        {
            // The prompt appears only when measured data exists and it is new or changed. While
            // the answer is Yes and Save fails, for example because the user cancels SaveAs, the
            // question is asked again. No and Cancel are returned as given. None means nothing
            // needed saving.
            if (isExecMeasure() && (this.isNew || IsChangedToSaveObject()))
            {
                DialogResult result;

                do
                {
                    // 変更内容を保存するかを確認
                    result = MessageManager.Show("MSG_Q101", this.Text, strWindowName);
                }
                while (result == DialogResult.Yes && !Save());

                return result;
            }
            return DialogResult.None;
        }
        #endregion

        /// <summary>
        /// サンプリング周期取得
        /// </summary>
        /// <returns></returns>
        private bool ReadSamplingCycle()
        {
            // The sampling cycle comes from one address table row, selected by the same key pair
            // that SetBinaryData uses. Without that row the axis cannot be measured, and MSG_E020
            // is shown.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow rec500 = container.Tbl500.SelectRow("180", "010");
            if (rec500 == null)
            {
                //ファイルユニットテーブルが取得できません。
                MessageManager.Show("MSG_E020", this.Text);
                return false;
            }
            string value = ReadParameter(rec500);
            if (value == null)
            {
                return false;
            }
            // The raw hex text from the amplifier is converted according to the row's definition
            // and kept for every later measurement, which execAnalyze copies into each new
            // MeasureInfo.
            decimal parseValue = AxisUtils.ParseParameterHexValue(value, rec500);
            dSamplingCycle = (double)parseValue;
            return true;
        }

        /// <summary>
        /// Reads one parameter from the live axis. One read command is built for the row's address,
        /// sent, and its reply parsed. A failed request, or any exception (which is shown to the
        /// user), yields null, and callers treat null as failure.
        /// </summary>
        public String ReadParameter(DSAmpInfo.TBL_500_SetupApplicationAddressRow rec500)
        {
            try
            {
                RequestProcess reqPrs = new RequestProcess(byte.Parse(Axis.AxisNo, NumberStyles.HexNumber));
                string command = MakeReadServiceCommand(rec500);
                reqPrs.SendService.Add(command);

                Send(reqPrs);

                // リクエスト結果の判定
                if (reqPrs.Result != CommunicationResult.Success)
                {                    
                    return null;
                }

                // 全ての正常判定をパスしたらデータ取得処理を行う
                return ReceiveData(reqPrs.SendService[0], reqPrs.RecvService[0]);
            }
            catch (Exception ex)
            {
                MessageManager.Show(ex, this.Text);
                return null;
            }
        }

        /// <summary>
        /// Builds a single read command. The address is written as six hex digits, so 0x2A10
        /// becomes "002A10". The length comes from the row, and the count is always 1.
        /// </summary>
        private string MakeReadServiceCommand(DSAmpInfo.TBL_500_SetupApplicationAddressRow rec500)
        {
            int address = rec500.Address;
            byte dataLen = Convert.ToByte(rec500.DataLen);
            byte dataCount = 1;

            return AddressParameterReadService.CreateSendServiceString(address.ToString("X6"), dataLen, dataCount);
        }

        /// <summary>
        /// The third field of the sent command holds the data length in hex ("04" gives 4), which
        /// is needed to split the reply. The second field of the parsed reply is the parameter
        /// value returned.
        /// </summary>
        private string ReceiveData(string send_command, string receive_data)
        {
            string[] splitSendData = AddressParameterReadService.ParseSendData(send_command);
            byte dataLength = byte.Parse(splitSendData[2], NumberStyles.HexNumber);

            string[] splitRecvData = AddressParameterReadService.ParseRecieveData(dataLength, receive_data);

            return splitRecvData[1];
        }

        /// <summary>
        /// 測定モード選択ダイアログ表示
        /// </summary>
        /// <returns></returns>
        private SysAna.MeasType selectMeasureMode()
        {
            // Returns None when the dialog is not confirmed. execAnalyze treats None as a cancel
            // and restores the previous data.
            SysAna.MeasType result = SysAna.MeasType.None;

            using (FrmSelectMeasureMode dialog = new FrmSelectMeasureMode())
            {
                dialog.Axis = Axis;
                dialog.Owner = this;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.ShowDialog();

                if (dialog.DialogResult == DialogResult.OK)
                {
                    result = dialog.Get_SelectedMeasureMode();
                }
            }

            return result;
        }

        /// <summary>
        /// 通常測定実行
        /// </summary>
        /// <param name="hideEndAlarm"></param>
        /// <param name="iniFerqRange"></param>
        /// <returns></returns>
        private bool measureNormal(bool hideEndAlarm, byte? iniFerqRange)
        {
            // パラメータ設定の実行
            bool bResult = false;

            // Two dialogs in sequence. The condition dialog first runs the measurement through a
            // Normal-type controller, which is disposed and detached afterwards. The analysis
            // dialog then processes the measured data.
            using (FrmNormal dialog = new FrmNormal())
            {
                dialog.Axis = Axis;
                dialog.Owner = this;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.HideEndAlarm = hideEndAlarm;
                dialog.InitialFreqRange = iniFerqRange;
                dialog.EventMonitor += new EventHandler<FrmBase.MonitorEventArgs>(loopParamMonitor);

                dialog.ComSysAnaContoroller = new SysanaContoroller(Axis, SysanaContoroller.Type.Normal);
                // The dialog fills the new MeasureInfo that execAnalyze placed in the container. A
                // false result skips the analysis dialog.
                dialog.MeasInfo = container.MeasureInfo;
                bResult = dialog.ExecSysanaMeasure();
                dialog.ComSysAnaContoroller.Dispose();
                dialog.ComSysAnaContoroller = null;
            }

            if (!bResult)
            {
                return false;
            }

            // 計測開始
            using (FrmNmlAnalyzing dialog = new FrmNmlAnalyzing(container.MeasureInfo))
            {
                // Analysis runs on container.MeasureInfo. Cancelling it returns false, and
                // execAnalyze then restores the data held before the measurement.
                dialog.Owner = this;

                // ウィンドウ表題
                if (Axis != null)
                {
                    // With an axis the title names the axis; otherwise this window's title is
                    // reused.
                    dialog.Text = this.GetFormTitle(ApplicationResourceManager.GetString("SS00000_303"), Axis);
                }
                else
                {
                    dialog.Text = this.Text;
                }

                dialog.StartPosition = FormStartPosition.CenterParent;

                if (dialog.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 拡張測定実行
        /// </summary>
        /// <param name="hideEndAlarm"></param>
        /// <param name="iniFerqRange"></param>
        /// <returns></returns>
        private bool measureExtension(bool hideEndAlarm, byte? iniFerqRange)
        {
            // パラメータ設定の実行
            bool result = false;

            // Each extended measure type maps to its own controller type. Any other type returns
            // false, which execAnalyze treats as a cancel.
            SysanaContoroller.Type comType = SysanaContoroller.Type.Normal;
            switch (container.MeasureInfo.MeasType)
            {
                case SysAna.MeasType.ExtOpen:
                    comType = SysanaContoroller.Type.SysAnaOpen;
                    break;
                case SysAna.MeasType.ExtClose:
                    comType = SysanaContoroller.Type.SysAnaClose;
                    break;
                case SysAna.MeasType.CurrentLoop:
                    comType = SysanaContoroller.Type.SysAnaCLoop;
                    break;
                default:
                    return false;
            }

            using (ConditionSetting.FrmExtensions dialog = new ConditionSetting.FrmExtensions())
            {
                // The dialog gets the shared container so its controls work on the same
                // MeasureInfo and settings as this form.
                dialog.SetContainerAllControls(container);
                dialog.Axis = Axis;
                dialog.Owner = this;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.HideEndAlarm = hideEndAlarm;
                dialog.EventMonitor += new EventHandler<FrmBase.MonitorEventArgs>(loopParamMonitor);

                dialog.ComSysAnaContoroller = new SysanaContoroller(Axis, comType);
                dialog.MeasInfo = container.MeasureInfo;
                result = dialog.ExecSysanaMeasure();
                dialog.ComSysAnaContoroller.Dispose();
                dialog.ComSysAnaContoroller = null;
            }

            return result;
        }

        /// <summary>
        /// 測定アクション
        /// </summary>
        /// <param name="hideEndAlarm"></param>
        /// <param name="iniFreqRange"></param>
        /// <param name="mType"></param>
        private void execAnalyze(bool hideEndAlarm, byte? iniFreqRange, SysAna.MeasType mType)
        {
            // 排他判定
            if (!CheckAction())
            {
                //他機能が起動中の為、実行できません。
                ShowExclusiveMessage();
                // Another function holds the axis, so nothing is started and measureSts is never
                // set to Running.
                return;
            }

            try
            {
                // Running makes ExclusiveForms and IsNewFormOpen block conflicting forms during
                // the whole measurement, dialogs included.
                measureSts = MeasureStatus.Running;

                // The drive recorder is paused only when the axis supports it. The suspend result
                // starts as Failed, which keeps the finally block from resuming a recorder that
                // was never paused.
                bool suspendedDriveRecorder = Axis.SupportFunctionStatus.DriveRecorder;
                AxisUtils.DriveRecorderSuspendResult susentresult = AxisUtils.DriveRecorderSuspendResult.Failed;

                try
                {
                    // === 全サーボ停止後、計測を開始する ===
                    // ドライブレコーダを一時停止する。エラーが出た場合は終了する
                    if (suspendedDriveRecorder)
                    {
                        // The request filter accepts every control state, so the pause can take
                        // place whatever state the analysis controller is in.
                        susentresult = AxisUtils.SuspendDriveRecorder(
                            container.AxisNo,
                            PollingTime_DrvRecSuspend,
                            Timeout_DrvRecSuspend,
                            (req) => true); // ドライブレコーダ一時停止のために、SV_OFF以外のシステム解析の制御状態も受け入れる

                        switch (susentresult)
                        {
                            // Only a successful pause lets the measurement go ahead.
                            case AxisUtils.DriveRecorderSuspendResult.Success:
                                break;
                            // Conflict ends the measurement before any data is touched. Because
                            // the result is not Failed, the finally block still calls resume.
                            case AxisUtils.DriveRecorderSuspendResult.Conflict:
                                return;
                            // Any other result raises MSG_W060 to the caller. For Failed, the
                            // resume in finally is skipped.
                            default:
                                // ※念のため、入るようにしておく
                                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W060", strWindowName));
                        }
                    }

                    // ここまで来たら確実に戻さなければならないので記録しておく
                    MeasureInfo orgMeasurInfo = container.MeasureInfo != null
                        ? container.MeasureInfo.Clone() : new MeasureInfo();

                    // A fresh MeasureInfo is placed in the container for the dialogs to fill. The
                    // clone taken just before allows every cancel path to put the old data back.
                    container.MeasureInfo = new MeasureInfo();

                    container.MeasureInfo.SamplingCycle = dSamplingCycle;
                    if (mType == SysAna.MeasType.None)
                    {
                        // 測定モード選択ダイアログ表示
                        container.MeasureInfo.MeasType = selectMeasureMode();
                    }
                    else
                    {
                        container.MeasureInfo.MeasType = mType;
                    }

                    bool measure = false;

                    // Normal runs the two-dialog path. The three extended types run the extension
                    // dialog. None, from a cancelled mode dialog, restores the old data and
                    // returns.
                    switch (container.MeasureInfo.MeasType)
                    {
                        case SysAna.MeasType.Normal:    // 通常測定
                            measure = measureNormal(hideEndAlarm, iniFreqRange);
                            break;
                        case SysAna.MeasType.ExtOpen:       // 拡張測定 Open
                        case SysAna.MeasType.ExtClose:      // 拡張測定 Close
                        case SysAna.MeasType.CurrentLoop:   // 拡張測定 CLoop
                            measure = measureExtension(hideEndAlarm, iniFreqRange);
                            break;
                        default:    // キャンセル時
                            container.MeasureInfo = orgMeasurInfo;
                            return;
                    }

                    // measure= false: 以下の画面の「Cancel」で終了
                    // - パラメータ設定
                    // - 計測中 計測終了　
                    if (!measure)
                    {
                        container.MeasureInfo = orgMeasurInfo;
                        return;
                    }

                    // グラフ データ クリア
                    try
                    {
                        // The old curves are cleared only after a successful measurement, so a
                        // cancel leaves the graph untouched.
                        container.dGraph.Suspend();
                        container.dGraph.Clear();
                    }
                    finally
                    {
                        container.dGraph.Resume();
                    }

                    // New data has no file yet, so isNew makes ToSave prompt, and an empty
                    // FilePath makes Save go to SaveAs.
                    isNew = true;
                    FilePath = string.Empty;

                    // 保存対象の情報を格納するオブジェクトへ計測情報セット
                    SaveFileMngForMeasured(container.MeasureInfo, DateTime.Now);

                    // 処理部の更新
                    ProcDisplayed();
                }
                finally
                {
                    // ドライブレコーダを一時停止していたかつ一時停止の操作権を放棄していない場合は再開する
                    if (suspendedDriveRecorder && susentresult != AxisUtils.DriveRecorderSuspendResult.Failed)
                    {
                        // Resume runs for every suspend result except Failed. Communication errors
                        // here are ignored, so they cannot hide the outcome of the measurement.
                        try
                        {
                            AxisUtils.ResumeDriveRecorder(container.AxisNo);
                        }
                        catch
                        {
                            // システム解析で通信に失敗しても何もすることがない
                        }
                    }
                }
            }
            finally
            {
                // Whatever happened above, the window leaves the measuring state and stops
                // blocking other forms.
                measureSts = MeasureStatus.None;
            }
        }

        /// <summary>
        /// 処理部の更新
        /// </summary>
        private void ProcDisplayed()
        {
            ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;

            // Displaying any data makes the comparison tab available.
            setDisplayAmpCompareFileTab(true);

            // この位置で、解析設定、マーカー取得
            dInfoTabSysAna.ProcDisplayedValue(fileMng);

            // Marker positions are read before resonance detection and redrawing, then reapplied
            // to the graph below.
            SysAna.DataGainPhase3dBInfo gainVal = dInfoTabMeasure.ProcDisplayedGainValue(fileMng);

            // 機械共振検出
            byte? iLogIndex = null;
            if (fileMng.FileMeasKind == FileManager.MeasKind.Extension)
            {
                iLogIndex = fileMng.MeasInfo.DeltaLogIndex;
            }
            // Resonances are found from fileMng's result data. Extended files add their log index,
            // and the Close checkbox state decides which curve is searched.
            container.DetectedResonance.Detect(fileMng.MeasInfo.ResultData, container.IsViewClose, iLogIndex);

            // マーカー領域の制御
            dInfoTabMeasure.UpdateDisplayed();

            // マーカー情報格納
            dInfoTabNotchFilter.MakeResonanceFreqMarker();
            // Notch filter markers are rebuilt from the detected resonances. The graph shows the
            // set that matches the selected tab.
            updateGraphFreqMarker(dInfoPaneTabHost.SelectedTab);

            // Cursor-move buttons work only when at least one resonance was detected.
            dInfoTabMeasure.EnabledMoveCursor(container.DetectedResonance.HasData);
            dGraphOperate.EnabledMoveCursor(container.DetectedResonance.HasData);

            // グラフ描画
            try
            {
                container.dGraph.Suspend();
                container.dGraph.SetDisplayFreqRange(
                    fileMng.DisplayFreqMin,
                    fileMng.DisplayFreqMax);

                container.dGraph.SetMarkerPos(gainVal);
                container.dGraph.IsCloseVisible = container.IsViewClose;
                // The range, marker positions and Close visibility come from fileMng and the
                // container, while the curves come from container.MeasureInfo.ResultData. Suspend
                // and Resume wrap the redraw.
                container.dGraph.SetGraphData(container.MeasureInfo.ResultData);
            }
            finally
            {
                container.dGraph.Resume();
            }

            container.dGrpCursor.Enabled = true;

            // The Close checkbox exists only for open-loop extended data, and it always starts
            // unchecked.
            if (container.MeasureInfo.MeasType == SysAna.MeasType.ExtOpen)
            {
                container.chkCloseGraph.Checked = false;           //「Close」表示
                container.chkCloseGraph.Enabled = true;
                container.chkCloseGraph.Visible = true;
            }
            else
            {
                container.chkCloseGraph.Checked = false;           //「Close」表示
                container.chkCloseGraph.Enabled = false;
                container.chkCloseGraph.Visible = false;
            }

            // 制限トルクの表示/非表示
            if (container.MeasureInfo.SupportTorqueLimit)
            {
                // The torque-limit checkbox is offered only when the data supports it, and always
                // starts unchecked.
                container.chkDisplayTorqueLimit.Checked = false;
                container.chkDisplayTorqueLimit.Enabled = true;
                container.chkDisplayTorqueLimit.Visible = true;
            }
            else
            {
                container.chkDisplayTorqueLimit.Checked = false;
                container.chkDisplayTorqueLimit.Enabled = false;
                container.chkDisplayTorqueLimit.Visible = false;
            }

            // The window takes the saved size. For a fresh measurement that is the size recorded
            // moments earlier, so nothing moves.
            this.Size = new Size(fileMng.WindowWidth, fileMng.WindowHeight);

            dInfoTabSysAna.ProcDisplayedGainSettings(fileMng);
            // The cursor state comes from fileMng. The handler is called directly afterwards,
            // because setting Checked raises no event when the value is unchanged.
            container.dGrpCursor.Checked = fileMng.T_CursorOn;

            // スライダー設定
            dGraphOperate.SetSliderValue(fileMng);

            dGrpCursor_CheckedChanged(container.dGrpCursor, null);

            // 式に使用する値を更新
            dInfoTabModelCtrl.UpdateSourceValues();

            // The notch filter and model control tabs are refreshed after the cursor, so they see
            // the final cursor state.
            dInfoTabNotchFilter.Proc_Displayed();
            dInfoTabModelCtrl.RefreshDumpingSetting();
            dInfoTabNotchFilter.RefreshNotchFilterSetting();

            dInfoTabSysAna.Proc_DisplayedCommentSettings(fileMng);

            // 比較対象データのグラフ描画領域へデータ追加
            if (OpenKBN == OPEN_KBN.AMP)
            {
                // Online data is added to the comparison tab as live data. File data is added
                // together with its path.
                dInfoTabCompareFile.SetOnlineData(fileMng);
            }
            else
            {
                dInfoTabCompareFile.SetFileData(fileMng, FilePath);
            }

            // Menus are set last, when graph data and MeasureInfo are final.
            Set_MenuEnabled();
        }

        /// <summary>
        /// 表示中データの更新処理
        /// </summary>
        private void updateDisplayed()
        {
            // A lighter refresh used when the comparison tab changes its foreground data. It
            // redoes values, detection, markers, cursor and settings, but does not redraw curves,
            // resize the window or touch the comparison tab.
            ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;

            // 制限トルクの表示/非表示
            if ((fileMng.MeasInfo).SupportTorqueLimit)
            {
                container.chkDisplayTorqueLimit.Checked = false;
                container.chkDisplayTorqueLimit.Enabled = true;
                container.chkDisplayTorqueLimit.Visible = true;
            }
            else
            {
                container.chkDisplayTorqueLimit.Checked = false;
                container.chkDisplayTorqueLimit.Enabled = false;
                container.chkDisplayTorqueLimit.Visible = false;
            }
            // The torque-limit scale is hidden to match its checkbox, which was just reset to
            // unchecked.
            container.dGraph.SetVisibleScaleTorqueLimit(false, 1);

            // データに応じた値を表示
            dInfoTabSysAna.ProcDisplayedValue(fileMng);
            SysAna.DataGainPhase3dBInfo gainVal = dInfoTabMeasure.ProcDisplayedGainValue(fileMng);

            // 機械共振検出
            byte? iLogIndex = null;
            if (fileMng.FileMeasKind == FileManager.MeasKind.Extension)
            {
                iLogIndex = fileMng.MeasInfo.DeltaLogIndex;
            }
            // Detection uses the newly selected fileMng, so markers and cursor-move buttons follow
            // the foreground data.
            container.DetectedResonance.Detect(fileMng.MeasInfo.ResultData, container.IsViewClose, iLogIndex);

            dInfoTabNotchFilter.MakeResonanceFreqMarker();
            updateGraphFreqMarker(dInfoPaneTabHost.SelectedTab);

            dInfoTabMeasure.EnabledMoveCursor(container.DetectedResonance.HasData);
            dGraphOperate.EnabledMoveCursor(container.DetectedResonance.HasData);

            try
            {
                // Only marker positions are reapplied. The curves already on the graph are left as
                // they are.
                container.dGraph.Suspend();
                //カーソル位置の再セット（変更後） 
                container.dGraph.SetMarkerPos(gainVal);
            }
            finally
            {
                container.dGraph.Resume();
            }

            dInfoTabSysAna.ProcDisplayedGainSettings(fileMng);

            container.dGrpCursor.Checked = fileMng.T_CursorOn;

            // スライダー設定
            dGraphOperate.SetSliderValue(fileMng);

            // As in ProcDisplayed, the handler is called directly so dependent panels follow
            // fileMng's cursor state.
            dGrpCursor_CheckedChanged(container.dGrpCursor, null);

            // 式に使用する値を更新
            dInfoTabModelCtrl.UpdateSourceValues();

            dInfoTabNotchFilter.Proc_Displayed();
            dInfoTabModelCtrl.RefreshDumpingSetting();
            dInfoTabNotchFilter.RefreshNotchFilterSetting();

            dInfoTabSysAna.Proc_DisplayedCommentSettings(fileMng);
        }

        /// <summary>
        /// グラフに表示する周波数マーカー情報の更新処理
        /// </summary>
        /// <param name="selectTab">選択されたタブ</param>
        void updateGraphFreqMarker(TabPage selectTab)
        {
            // Frequency markers are drawn only when resonance detection is enabled in the
            // application settings. When it is off the graph's current markers stay as they are.
            ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;

            if (!settings.SysAnaDetectResonance)
            {
                return;
            }

            if (selectTab == dInfoPaneModelCtrlTab)
            {
                // Model control and notch filter tabs each show their own marker set. Any other
                // tab shows none.
                container.dGraph.FrequencyMarker = container.ModelFilterFreqMarkers;
            }

            else if (selectTab == dInfoPaneNotchFilterTab)
            {
                // マーカー情報を格納
                container.dGraph.FrequencyMarker = container.NotchFilterFreqMarkers;
            }

            else
            {
                container.dGraph.FrequencyMarker = null;
            }
        }

        #region common

        /// <summary>
        /// ウィンドウ排他チェック
        /// </summary>
        /// <returns>true:OK false:NG</returns>
        private bool CheckAction()
        {
            // The check is raised as an event for this function and axis number. A handler that
            // finds a conflict sets IsExclusive, and the action is then refused.
            CheckExclusiveArgs args = new CheckExclusiveArgs(FORM_TYPE.SystemAnalysis, Axis.AxisNo);
            OnCheckExclusive(args);
            return !args.IsExclusive;
        }

        /// <summary>
        /// プロジェクトパネルにファイルを追加
        /// </summary>
        /// <returns></returns>
        private void Add_ProjectFile()
        {
            // The project supplies the next free file name. A failed save stops before the file is
            // registered, so the project never lists a file that was not written.
            string filepath = GetNextFileName(SystemConstant.FILE_KBN.SystemAnalysis);
            if (!SaveDataFile(filepath))
            {
                return;
            }
            base.AddProjectFile(SystemConstant.FILE_KBN.SystemAnalysis, filepath);
            isNew = false;
        }

        /// <summary>
        /// 保存対象のデータをファイル保存
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        private bool SaveDataFile(string filepath)
        {
            // One timestamp is used both for fileMng.Date and for the screen information saved
            // with it.
            DateTime saveDate = DateTime.Now;

            try
            {
                // 待機状態
                this.Cursor = Cursors.WaitCursor;

                // The date is stored as text in the current culture. CreatePrintInfo converts it
                // back with Convert.ToDateTime.
                fileMng.Date = saveDate.ToString();
                fileMng.WindowWidth = this.Width;
                fileMng.WindowHeight = this.Height;
                dInfoTabSysAna.SaveScreenInfomations(fileMng, true, saveDate, null, null);

                // 表示周波数範囲を保存（チェックボックスが立っている場合）
                if (fileMng.IsSaveDisplayFreqRange)
                {
                    dInfoTabSysAna.SaveDisplayFreqRange(fileMng, false);
                }

                fileMng.T_CursorOn = container.dGrpCursor.Checked;
                dGraphOperate.SaveCursorPosition(fileMng);
                fileMng.CreateTemporaryFile(container.MeasureInfo);
                // The file is written from a temporary file built from container.MeasureInfo, with
                // MeasureCnt minus one as the index; a count of 3 passes 2.
                fileMng.Save(filepath, container.MeasureInfo.MeasureCnt - 1);
                FilePath = filepath;
                if (OpenKBN == OPEN_KBN.FILE)
                {
                    // Only file-mode windows change their title to the saved path.
                    this.Text = this.GetFormTitle();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged, MSG_W031 is shown, and false is returned, so Save, SaveAs
                // and ToSave treat the save as not done.
                LogManager.WriteErrorLog(ex);
                //ファイルの保存に失敗しました。
                MessageManager.Show("MSG_W031", this.Text);
                return false;
            }
            finally
            {
                // 待機状態
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// 計測終了時保存ファイル管理項目登録
        /// </summary>
        /// <param name="minfo"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        private bool SaveFileMngForMeasured(MeasureInfo minfo, DateTime date)
        {
            int measureCnt = minfo.MeasureCnt;

            try
            {
                // 待機状態
                this.Cursor = Cursors.WaitCursor;

                // Normal measurements are stored as Normal. Every other type is stored as
                // Extension, which later decides whether a log index is used for detection.
                fileMng.FileMeasKind =
                    (minfo.MeasType == SysAna.MeasType.Normal)
                    ? FileManager.MeasKind.Normal
                    : FileManager.MeasKind.Extension;

                // 計測情報
                fileMng.MeasInfo = minfo.Clone();
                // 計測日
                fileMng.Date = date.ToString();

                fileMng.WindowWidth = this.Width;
                fileMng.WindowHeight = this.Height;
                // Unlike SaveDataFile, this passes false and empty comment strings, and it always
                // stores the display frequency range. It captures the state right after a
                // measurement or load.
                dInfoTabSysAna.SaveScreenInfomations(fileMng, false, date, string.Empty, string.Empty);
                dInfoTabSysAna.SaveDisplayFreqRange(fileMng, true);
                fileMng.T_CursorOn = container.dGrpCursor.Checked;
                dGraphOperate.SaveCursorPosition(fileMng);

                return true;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                //管理情報登録に失敗しました。
                MessageManager.Show("MSG_06300_W201", this.Text);
                return false;
            }
            finally
            {
                // 待機状態
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ファイルから画面データを取得
        /// </summary>
        /// <param name="filepath"></param>
        private bool LoadDataFile_csv(string filepath)
        {
            // ファイルチェックして読み込み対象を作成
            if (!File.Exists(filepath))
            {
                //ファイルが見つかりません。、%s"
                MessageManager.Show("MSG_W039", this.Text, filepath);
                return false;
            }

            try
            {
                // ReadFileInfo fills fileMng. Until LoadFile_csv replaces it with a clone,
                // container.MeasureInfo is the very same object as fileMng.MeasInfo.
                fileMng.ReadFileInfo(filepath);

                container.MeasureInfo = fileMng.MeasInfo;

                // The axis name and number come from the file, so the title shows the axis the
                // data was measured on.
                AxisName = fileMng.AxisName;
                AxisNoHex = fileMng.AxisNo;
            }
            catch (SetupApplicationException ex)
            {
                // Format errors raised as SetupApplicationException show their own message.
                // Anything else is logged and reported as a generic read error.
                MessageManager.Show(ex.Message, Text, MessageManager.MessageType.Error);
                return false;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                //読み込みエラーが発生しました。
                MessageManager.Show("MSG_W030", this.Text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// バイナリデータからデータを設定
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        private bool LoadDataFile_binary(string filepath)
        {
            // ファイルチェックして読み込み対象を作成
            if (!File.Exists(filepath))
            {
                MessageManager.Show("MSG_W039", this.Text, filepath);
                return false;
            }

            // Reading and conversion are split. The file is opened and read inside a progress
            // dialog, then closed in finally before SetBinaryData converts what was read.
            BinaryFileManager binaryMng = new BinaryFileManager();
            try
            {
                // ファイル読込み
                try
                {
                    // The progress dialog is shown without blocking, then closed when the using
                    // block ends.
                    using (FrmProcessBar dialog = new FrmProcessBar())
                    {
                        dialog.Owner = this;
                        dialog.Text = this.Text;
                        dialog.MaxValue = 100;
                        dialog.Show(this);

                        binaryMng.Open(filepath);
                        // Reading is given half the progress range (50 of 100). The bar jumps to
                        // full only after the checks pass.
                        binaryMng.ReadBinaryData(dialog, dialog.MaxValue / 2);
                        // Structural checks run while the dialog is still open. A failure throws
                        // SetupApplicationException and shows its message.
                        chkBinaryDataErr(binaryMng);
                        dialog.Value = dialog.MaxValue;
                    }
                }
                catch (SetupApplicationException ex)
                {
                    MessageManager.Show(ex.Message, Text, MessageManager.MessageType.Error);
                    return false;
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex);
                    //読み込みエラーが発生しました。
                    MessageManager.Show("MSG_W030", this.Text);
                    return false;
                }
            }
            finally
            {
                // The file is closed even when reading or checking fails.
                binaryMng.Close();
            }


            // 書込み用のデータへ変換する
            bool result = false;
            try
            {
                // Conversion can still fail or be cancelled in the analysis dialog. A cancel
                // returns false without a message, and errors are reported here.
                result = SetBinaryData(binaryMng);
            }
            catch (SetupApplicationException ex)
            {
                MessageManager.Show(this, ex.Message, Text, MessageManager.MessageType.Error);
                result = false;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_W030", this.Text);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// バイナリファイルエラーチェック
        /// </summary>
        /// <param name="binaryMng"></param>
        private void chkBinaryDataErr(BinaryFileManager binaryMng)
        {
            // レコードの有無
            if (binaryMng.RecordInfo == null || binaryMng.RecordInfo.Count == 0)
            {
                // A file without records cannot be shown.
                throw new SetupApplicationException(
                    MessageManager.GetMessage("MSG_W705"));
            }

            // データ種別
            if (!binaryMng.DataKind.Equals("sysana"))
            {
                // The data kind must equal "sysana"; other recordings are refused.
                throw new SetupApplicationException(
                    MessageManager.GetMessage("MSG_W701"));
            }

            // 軸No
            if (1 > binaryMng.AxisNo
                || binaryMng.AxisNo > 15)
            {
                // Axis numbers outside 1 to 15 are refused, so 0 or 16 both fail.
                throw new SetupApplicationException(
                    MessageManager.GetMessage("MSG_W714"));
            }
        }

        /// <summary>
        /// バイナリデータを設定
        /// </summary>
        /// <param name="binaryMng"></param>
        private bool SetBinaryData(BinaryFileManager binaryMng)
        {
            // A new Normal-kind FileManager is built from the binary header. It replaces fileMng
            // further down, before the address table is loaded.
            FileManager binFileMng = new FileManager(FileManager.MeasKind.Normal);

            // 名称系
            // 軸名設定
            binFileMng.AxisNo = binaryMng.AxisNo.ToString("X");
            binFileMng.AxisName = string.Empty;
            // The amplifier ID is the main and sub IDs as four hex digits each. Main 0x12 and sub
            // 0x3 give "00120003", which setApplicationAddressTbl splits back at position 4.
            binFileMng.AmpID =
                binaryMng.AmpMainID.ToString("X4") +
                binaryMng.AmpSubID.ToString("X4");

            // Fixed-width text fields are padded with trailing blanks, which are trimmed off.
            binFileMng.AmpType = binaryMng.AmpType.TrimEnd();
            binFileMng.MotorType = binaryMng.MotorType.TrimEnd();
            binFileMng.SoftVersion = binaryMng.SoftVer.TrimEnd();
            binFileMng.SetupVersion = ApplicationSettingsManager.Instance.ApplicationVersion;
            binFileMng.DatabaseVersion = ApplicationSettingsManager.Instance.DatabaseVersion;
            string strModuleVer = string.Empty;
            // Each module version becomes four hex digits, with a hyphen between items after the
            // first; 0x0102 and 0x0A0B give "0102-0A0B".
            foreach (ushort item in binaryMng.ModuleVer)
            {
                if (!item.Equals(string.Empty) && strModuleVer != string.Empty)
                {
                    strModuleVer += "-";
                }
                strModuleVer += item.ToString("X4");
            }
            binFileMng.ModuleVersion = strModuleVer;
            binFileMng.VariableDecimal1Point = binaryMng.PointUnderLen1;
            binFileMng.VariableDecimal1Unit = string.Empty;
            binFileMng.VariableDecimal2Point = binaryMng.PointUnderLen2;
            binFileMng.VariableDecimal2Unit = string.Empty;

            // The record's drive time is multiplied by 10000 into DateTime ticks; at 100 ns per
            // tick that is one millisecond per unit. Results outside DateTime's range fall back to
            // DateTime.MinValue.
            decimal dtm = binaryMng.RecordInfo[0].DrvTime * 10000UL;
            binFileMng.MeasureDate = new DateTime((long)
                (
                    ((dtm < DateTime.MinValue.Ticks) || (dtm > DateTime.MaxValue.Ticks))
                    ? DateTime.MinValue.Ticks
                    : dtm
                ));
            binFileMng.MeasureComment = string.Empty;
            binFileMng.IsSaveDisplayFreqRange = true;
            // Binary files carry no display range, so a fixed 0.1 to 20000 range is stored and
            // marked to be saved.
            binFileMng.DisplayFreqMin = 0.1;
            binFileMng.DisplayFreqMax = 20000;
            fileMng = binFileMng;
            container.AmpID = fileMng.AmpID;


            try
            {
                // The address table for the file's amplifier is needed to decode the sampling
                // cycle. Any failure is rethrown as MSG_E021 for LoadDataFile_binary to show.
                setApplicationAddressTbl();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                //ファイルユニットテーブルが取得できません
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E021"));
            }

            // InitControls runs now that Tbl500 is set, so the amplifier-dependent tabs are
            // initialised before data is placed in them.
            InitControls();

            // SamplingCycle、FrequencyRange以外はデフォルト値。
            DSAmpInfo.TBL_500_SetupApplicationAddressRow rec500 = container.Tbl500.SelectRow("180", "010");
            // The sampling cycle is decoded with the same table row that ReadSamplingCycle uses
            // online. Without it the conversion stops.
            if (rec500 == null)
            {
                //ファイルユニットテーブルが取得できません
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E021"));
            }

            MeasureInfo minfo = new MeasureInfo();

            // The raw cycle is turned into four hex digits and decoded like a value read from the
            // amplifier. The frequency range becomes two hex digits, so 5 gives "05".
            string value = binaryMng.SamplingCycle.ToString("X4");
            decimal parseValue = AxisUtils.ParseParameterHexValue(value, rec500);

            minfo.SamplingCycle = (double)parseValue;
            minfo.Frequency = binaryMng.FrequencyRange.ToString("X2");

            // All SW entries are zeroed; every other condition stays at its default apart from
            // what the analysis tab takes from the file.
            for (int i = 0; i < minfo.SW.Count(); i++)
            {
                minfo.SW[i] = 0;

            }

            dInfoTabSysAna.SetBinaryData(binaryMng, minfo);

            //-------------------計測領域-----------------------------
            int triggerPoint = (int)binaryMng.RecordInfo[0].TriggerPoint;
            // The shift is the number of points between the two trigger positions. For example,
            // TriggerPoint 10 and TriggerPointBefore 4 give 6.
            int triggerPointBefore = (int)binaryMng.RecordInfo[0].TriggerPointBefore;
            int shiftPoint = triggerPoint - triggerPointBefore;
            // A negative shift wraps around the buffer length. With TriggerPoint 2 and
            // TriggerPointBefore 5, the shift is −3 plus the buffering point count.
            if (shiftPoint < 0)
            {
                int bP = SysAna.GetBufferingPoint(container.Tbl500.IsSupportG1());
                shiftPoint = bP + shiftPoint;
            }
            // ※レコードのデータから、計測データ形式の文字列を求める
            string tempData = string.Empty;
            byte[] recordData;

            // byte[] -> 16進形式文字列に変換
            recordData = binaryMng.RecordInfo[0].RecordData;
            // Each 4-byte value becomes an eight-digit hex string, using BitConverter's machine
            // byte order. 100 points of two values give 800 hex characters.
            for (int i = 0; i < recordData.Length; i = i + iDataLen)
            {
                UInt32 data4byte = BitConverter.ToUInt32(recordData, i);
                tempData = tempData + data4byte.ToString("X8");
            }

            string BBB = null;

            if (shiftPoint > 0)
            {
                // Each point takes 4 × 2 × 2 = 16 hex characters. A shift of 6 moves the first 96
                // characters to the end, rotating the buffer so the data starts at the shift
                // point.
                BBB = tempData.ToString().Substring(shiftPoint * iDataLen * iPointDataCount * 2) + tempData.ToString().Substring(0, shiftPoint * iDataLen * iPointDataCount * 2);
            }
            else
            {
                BBB = tempData;
            }

            MeasureNormalData measureNormalItem = new MeasureNormalData();

            // Each 16-character point is split into its first and second eight-character values,
            // which go to MeasureData1 and MeasureData2 respectively.
            for (int i = 0; i < BBB.Length; i += (iDataLen * iPointDataCount * 2))
            {
                measureNormalItem.MeasureData1.Add(BBB.Substring(i, iDataLen * 2));
                measureNormalItem.MeasureData2.Add(BBB.Substring(i + (iDataLen * 2), iDataLen * 2));
            }

            // The trigger is set to the earlier trigger point from the record, and the buffering
            // point count to the number of points just built.
            measureNormalItem.Trigger = (int)binaryMng.RecordInfo[0].TriggerPointBefore;

            minfo.MeasureNormalData.Add(measureNormalItem);
            minfo.NormalBufferingPoint = measureNormalItem.DataCount;

            // The same analysis dialog as a live normal measurement processes the data. Cancel
            // makes the whole binary load return false.
            using (FrmNmlAnalyzing dialog = new FrmNmlAnalyzing(minfo))
            {
                dialog.Owner = this;

                // ウィンドウ表題
                if (Axis != null)
                {
                    dialog.Text = this.GetFormTitle(ApplicationResourceManager.GetString("SS00000_303"), Axis);
                }
                else
                {
                    dialog.Text = this.Text;
                }

                dialog.StartPosition = FormStartPosition.CenterParent;

                if (dialog.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
            }

            // The axis name is empty for binary files. The axis number comes from the header as
            // hex text.
            AxisName = fileMng.AxisName;
            AxisNoHex = fileMng.AxisNo;

            // MeasInfoの<ResultData>に算出結果
            container.MeasureInfo = minfo.Clone();

            return true;
        }

        /// <summary>
        /// ユニットテーブルを再設定
        /// </summary>
        private void setApplicationAddressTbl()
        {
            // The eight-character amplifier ID is split into main and sub parts of four characters
            // each. An ID shorter than eight characters throws, and callers catch that as a table
            // error.
            container.InfoDSAmp.LoadTBL_500_SetupApplicationAddress(fileMng.AmpID.Substring(0, 4),
                                                              fileMng.AmpID.Substring(4, 4),
                                                              fileMng.VariableDecimal1Point,
                                                              fileMng.VariableDecimal1Unit,
                                                              fileMng.VariableDecimal2Point,
                                                              fileMng.VariableDecimal2Unit);

            // The freshly loaded table replaces container.Tbl500, which decides in InitControls
            // which tabs are initialised.
            container.Tbl500 = container.InfoDSAmp.TBL_500_SetupApplicationAddress;
        }

        /// <summary>
        /// Collects everything the print manager needs, for preview, print and clipboard copy. The
        /// current screen state is first written into fileMng, the same way a save does apart from
        /// the date, so the printout matches the screen.
        /// </summary>
        private SS06300ClsPrintInfo CreatePrintInfo()
        {
            SS06300ClsPrintInfo printInfo = new SS06300ClsPrintInfo();

            // プロパティ用"DocumentTitle"作成
            printInfo.DocumentTitle = Properties.Resources.PrintDocumentName;

            fileMng.WindowWidth = this.Width;
            fileMng.WindowHeight = this.Height;
            // A default DateTime is passed, and fileMng.Date keeps its stored value for the print
            // date.
            dInfoTabSysAna.SaveScreenInfomations(fileMng, true, default(DateTime), null, null);
            fileMng.T_CursorOn = container.dGrpCursor.Checked;
            dGraphOperate.SaveCursorPosition(fileMng);

            // 基本情報
            printInfo.MeasureDate = Convert.ToDateTime(fileMng.Date);       // 計測日付
            printInfo.Comment = fileMng.MeasureComment;                     // コメント
            printInfo.CtrlNo = fileMng.MeasureCtrlNo;                       // 管理番号
            // The title depends on the open mode, the measure type and, for open-loop data, the
            // Close checkbox.
            printInfo.Title = getPrintTitle(fileMng.MeasInfo.MeasType);     // タイトル
            printInfo.AmpID = fileMng.AmpType;                              // アンプ形式
            printInfo.MotorID = fileMng.MotorType;                          // モータ形式

            // 測定条件
            printInfo.MeasType = fileMng.MeasInfo.MeasType;                 // 測定タイプ
            // The setting controls for the measure type are cloned in reverse order. Controls
            // already placed on a form cannot be placed on the print layout. Each clone is given a
            // height of 32.
            List<Control> listCtrl =
                dInfoTabSysAna.dSysAnaSetting.GetControls(fileMng.MeasInfo.MeasType);
            Control[] sysAnSettings = new Control[listCtrl.Count];
            for (int i = 0; i < listCtrl.Count; i++)
            {
                sysAnSettings[i] = (Control)((ICloneable)listCtrl[listCtrl.Count - 1 - i]).Clone();
                // 縦幅調整
                sysAnSettings[i].MinimumSize = new Size(sysAnSettings[i].MinimumSize.Width, 32);
                sysAnSettings[i].Height = sysAnSettings[i].MinimumSize.Height;
            }
            printInfo.SysAnSettings = sysAnSettings;

            // 通常測定用パラメータ
            CtrlView compCtrl = dInfoTabSysAna.dMonitorLoop;
            // Normal data prints cloned parameter display controls. Extended data prints the loop
            // parameter info objects instead.
            if (fileMng.MeasInfo.MeasType == SysAna.MeasType.Normal)
            {
                List<CtrlParameterDisp> ctrls = compCtrl.GetControlNml();
                int i = 0;
                Control[] ctrlsClone = new Control[ctrls.Count];
                foreach (CtrlParameterDisp itemCtrl in ctrls)
                {
                    Control ctrlClone = (Control)((ICloneable)itemCtrl).Clone();
                    ctrlsClone[i] = ctrlClone;
                    ++i;
                }

                printInfo.OpeLoopPrmMonitor = ctrlsClone;
            }

            // 拡張測定用パラメータ
            else
            {
                printInfo.InfoLoopParams = compCtrl.GetParamInfos();
            }

            // 測定マージン制御パネル
            listCtrl = dInfoTabMeasure.GetMeasureMarginControls();
            Control[] resultCtrl = new Control[listCtrl.Count];
            for (int i = 0; i < listCtrl.Count; i++)
            {
                // 埋め込みコントロールが一度埋め込まれてしまったらUserControlを別コンテナへ再埋め込み出来ない
                // ため、ICloneableインターフェイスによる複製を再び埋め込む
                resultCtrl[i] = (Control)((ICloneable)listCtrl[listCtrl.Count - 1 - i]).Clone();
            }

            // カーソル位置表示
            printInfo.CtrlMeasureMargin = resultCtrl;

            // カーソル値
            printInfo.AxisTCursor = container.dGrpCursor.Checked;            // カーソル表示・非表示
            // The values of both cursors are copied from the container, so the printout shows what
            // the cursor panel shows.
            printInfo.T1Hz = container.GrpCursor1Freq;                      // カーソル1 Hz        
            printInfo.T1Gain = container.GrpCursor1Gain;                     // カーソル1 Gain
            printInfo.T1Phase = container.GrpCursor1Phase;                    // カーソル1 Phase
            printInfo.T1TorqueLimit = container.GrpCursor1TorqueLmit;               // カーソル1 TorqueLmit
            printInfo.T2Hz = container.GrpCursor2Freq;                        // カーソル2 Hz
            printInfo.T2Gain = container.GrpCursor2Gain;                      // カーソル2 Gain
            printInfo.T2Phase = container.GrpCursor2Phase;                     // カーソル2 Phase
            printInfo.T2TorqueLimit = container.GrpCursor2TorqueLmit;                // カーソル2 TorqueLmit

            // グラフ関係
            printInfo.Graph = container.dGraph;                           // グラフ
            printInfo.ChkCloseGraph = container.chkCloseGraph.Checked; // Closeグラフ

            return printInfo;
        }

        /// <summary>
        /// 印刷タイトル取得
        /// </summary>
        /// <returns></returns>
        string getPrintTitle(SysAna.MeasType measType)
        {
            // The tuning result mode always uses its own title. Otherwise the measure type picks
            // one, and open-loop data also depends on whether the Close curve is shown.
            string rtnStr = string.Empty;

            // 共振周波数調整結果の確認画面として起動した場合
            if (OpenMode.FreqReqTuneResonance == Startup)
            {
                rtnStr = Properties.Resources.TitlePrintFreqResTuning;
                return rtnStr;
            }

            // システム解析画面の場合
            switch (measType)
            {
                case SysAna.MeasType.Normal:  // 通常測定
                    rtnStr = Properties.Resources.TitlePrintNormal;
                    break;
                case SysAna.MeasType.ExtOpen:     // 拡張測定：Open
                    if (container.chkCloseGraph.Checked)
                    {
                        rtnStr =
                            Properties.Resources.TitlePrintOpen_Close;
                    }
                    else
                    {
                        rtnStr =
                            Properties.Resources.TitlePrintOpen_Open;
                    }
                    break;
                case SysAna.MeasType.ExtClose:    // 拡張測定：Close
                    rtnStr = Properties.Resources.TitlePrintClose;
                    break;
                case SysAna.MeasType.CurrentLoop: // 拡張測定：CLoop
                    rtnStr = Properties.Resources.TitlePrintCLoop;
                    break;
                default:  // default
                    rtnStr = Properties.Resources.PrintDocumentName;
                    break;
            }
            return rtnStr;
        }

        /// <summary>
        /// 計測済み情報情報判定処理
        /// </summary>
        /// <returns></returns>
        bool isExecMeasure()
        {
            // Measured data counts as present whenever container.MeasureInfo is not null. This
            // gates saving, printing, copying and the save prompt.
            if (container.MeasureInfo == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// バイナリファイル判定
        /// </summary>
        bool isBinFile(string path)
        {
            // ファイル名未指定の場合
            if (string.IsNullOrEmpty(path))
            {
                // With no path there is no binary file, so Save overwrites in place when such a
                // file exists.
                return false;
            }
            
            // 拡張子取得
            string ext = Path.GetExtension(path).Substring(1);
            
            // 拡張子判定
            if (string.Compare(ext, SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.SystemAnalysisBinary], true) != 0)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region デザイナ変数

        /// <summary>
        /// Holds the tooltip component created in InitializeComponent; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_File;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileOpen;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileSave;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileSaveAs;
        private System.Windows.Forms.ToolStripSeparator dTopMenu_FileSeparator1;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileDataFile;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileProjectAdd;
        private System.Windows.Forms.ToolStripSeparator dTopMenu_FileSeparator2;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FilePageSetup;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FilePreview;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FilePrint;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileCopy;
        private System.Windows.Forms.ToolStripSeparator dTopMenu_FileSeparator3;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileExit;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_SystemAnalisys;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_SysAnaMeasure;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_SysAnaClear;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dTopToolbar;
        private System.Windows.Forms.ToolStripButton dTopToolbar_FileOpen;
        private System.Windows.Forms.ToolStripButton dTopToolbar_FileSave;
        private System.Windows.Forms.ToolStripButton dTopToolbar_FileProjectAdd;
        private System.Windows.Forms.ToolStripButton dTopToolbar_FilePreview;
        private System.Windows.Forms.ToolStripButton dTopToolbar_FilePrint;
        private System.Windows.Forms.ToolStripButton dTopToolbar_FileCopy;
        private System.Windows.Forms.ToolStripSeparator dTopToolbar_Separator1;
        private System.Windows.Forms.ToolStripButton dTopToolbar_SysAnaMeasure;
        private System.Windows.Forms.ToolStripButton dTopToolbar_SysAnaClear;
        private System.Windows.Forms.ToolStripSeparator dTopToolbar_Separator2;
        private System.Windows.Forms.ToolStripButton dTopToolbar_InfoPane;
        private System.Windows.Forms.StatusStrip dStatusBar;
        /// <summary>
        /// The model control, notch filter and comparison pages are removed and re-added at
        /// runtime, so code checks TabPages.Contains before adding them.
        /// </summary>
        private System.Windows.Forms.TabControl dInfoPaneTabHost;
        private System.Windows.Forms.TabPage dInfoPaneAnalysisTab;
        private System.Windows.Forms.TabPage dInfoPaneMeasureTab;
        private System.Windows.Forms.TabPage dInfoPaneModelCtrlTab;
        private System.Windows.Forms.TabPage dInfoPaneNotchFilterTab;
        private System.Windows.Forms.Splitter dAreaSplitter;
        private System.Windows.Forms.Panel dGraphPanel;
        private System.Windows.Forms.TabPage dInfoPaneCompareFileTab;
        private CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlGraphOperate dGraphOperate;
        /// <summary>
        /// The designer's graph control, which DGraph returns.
        /// </summary>
        private CalvaVik.SetupSystem.SS06300.Graph.GraphSystemAnalysis dGraph;
        private System.Windows.Forms.ToolTip dToolTip;
        private CalvaVik.SetupSystem.SS06300.ScreenMain.TabSysAna dInfoTabSysAna;
        private CalvaVik.SetupSystem.SS06300.ScreenMain.TabMeasure dInfoTabMeasure;
        private CalvaVik.SetupSystem.SS06300.ScreenMain.TabModelCtrl dInfoTabModelCtrl;
        private CalvaVik.SetupSystem.SS06300.ScreenMain.TabNotchFilter dInfoTabNotchFilter;
        private CalvaVik.SetupSystem.SS06300.ScreenMain.TabCompareFile dInfoTabCompareFile;

        #endregion

        /// <summary>
        /// 使用中リソースのクリーンアップ
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースが破棄される場合は true。破棄されない場合は false
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, before the base form disposes
            // its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSystemAnalysis));
            this.dToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.dTopMenu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_FileDataFile = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FileProjectAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_FilePageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FilePreview = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FileCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_FileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_SystemAnalisys = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_SysAnaMeasure = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_SysAnaClear = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopToolbar = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dTopToolbar_FileOpen = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_FileSave = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_FileProjectAdd = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_FilePreview = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_FilePrint = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_FileCopy = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_SysAnaMeasure = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_SysAnaClear = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_InfoPane = new System.Windows.Forms.ToolStripButton();
            this.dStatusBar = new System.Windows.Forms.StatusStrip();
            this.dInfoPaneTabHost = new System.Windows.Forms.TabControl();
            this.dInfoPaneAnalysisTab = new System.Windows.Forms.TabPage();
            this.dInfoPaneMeasureTab = new System.Windows.Forms.TabPage();
            this.dInfoPaneModelCtrlTab = new System.Windows.Forms.TabPage();
            this.dInfoPaneNotchFilterTab = new System.Windows.Forms.TabPage();
            this.dInfoPaneCompareFileTab = new System.Windows.Forms.TabPage();
            this.dAreaSplitter = new System.Windows.Forms.Splitter();
            this.dGraphPanel = new System.Windows.Forms.Panel();
            this.dGraph = new CalvaVik.SetupSystem.SS06300.Graph.GraphSystemAnalysis();
            this.dGraphOperate = new CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlGraphOperate();
            this.dInfoTabSysAna = new CalvaVik.SetupSystem.SS06300.ScreenMain.TabSysAna();
            this.dInfoTabMeasure = new CalvaVik.SetupSystem.SS06300.ScreenMain.TabMeasure();
            this.dInfoTabModelCtrl = new CalvaVik.SetupSystem.SS06300.ScreenMain.TabModelCtrl();
            this.dInfoTabNotchFilter = new CalvaVik.SetupSystem.SS06300.ScreenMain.TabNotchFilter();
            this.dInfoTabCompareFile = new CalvaVik.SetupSystem.SS06300.ScreenMain.TabCompareFile();
            this.pnlBase.SuspendLayout();
            this.dTopMenu.SuspendLayout();
            this.dTopToolbar.SuspendLayout();
            this.dInfoPaneTabHost.SuspendLayout();
            this.dInfoPaneAnalysisTab.SuspendLayout();
            this.dInfoPaneMeasureTab.SuspendLayout();
            this.dInfoPaneModelCtrlTab.SuspendLayout();
            this.dInfoPaneNotchFilterTab.SuspendLayout();
            this.dInfoPaneCompareFileTab.SuspendLayout();
            this.dGraphPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // dTopMenu
            // 
            this.dTopMenu.AllowMerge = false;
            this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.dTopMenu_File,
                        this.dTopMenu_SystemAnalisys,
                        this.dTopMenu_Help});
            resources.ApplyResources(this.dTopMenu, "dTopMenu");
            this.dTopMenu.Name = "dTopMenu";
            // 
            // dTopMenu_File
            // 
            this.dTopMenu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.dTopMenu_FileOpen,
                        this.dTopMenu_FileSave,
                        this.dTopMenu_FileSaveAs,
                        this.dTopMenu_FileSeparator1,
                        this.dTopMenu_FileDataFile,
                        this.dTopMenu_FileProjectAdd,
                        this.dTopMenu_FileSeparator2,
                        this.dTopMenu_FilePageSetup,
                        this.dTopMenu_FilePreview,
                        this.dTopMenu_FilePrint,
                        this.dTopMenu_FileCopy,
                        this.dTopMenu_FileSeparator3,
                        this.dTopMenu_FileExit});
            this.dTopMenu_File.Name = "dTopMenu_File";
            resources.ApplyResources(this.dTopMenu_File, "dTopMenu_File");
            // 
            // dTopMenu_FileOpen
            // 
            this.dTopMenu_FileOpen.Name = "dTopMenu_FileOpen";
            resources.ApplyResources(this.dTopMenu_FileOpen, "dTopMenu_FileOpen");
            // 
            // dTopMenu_FileSave
            // 
            this.dTopMenu_FileSave.Name = "dTopMenu_FileSave";
            resources.ApplyResources(this.dTopMenu_FileSave, "dTopMenu_FileSave");
            // 
            // dTopMenu_FileSaveAs
            // 
            this.dTopMenu_FileSaveAs.Name = "dTopMenu_FileSaveAs";
            resources.ApplyResources(this.dTopMenu_FileSaveAs, "dTopMenu_FileSaveAs");
            // 
            // dTopMenu_FileSeparator1
            // 
            this.dTopMenu_FileSeparator1.Name = "dTopMenu_FileSeparator1";
            resources.ApplyResources(this.dTopMenu_FileSeparator1, "dTopMenu_FileSeparator1");
            // 
            // dTopMenu_FileDataFile
            // 
            this.dTopMenu_FileDataFile.Name = "dTopMenu_FileDataFile";
            resources.ApplyResources(this.dTopMenu_FileDataFile, "dTopMenu_FileDataFile");
            // 
            // dTopMenu_FileProjectAdd
            // 
            resources.ApplyResources(this.dTopMenu_FileProjectAdd, "dTopMenu_FileProjectAdd");
            this.dTopMenu_FileProjectAdd.Name = "dTopMenu_FileProjectAdd";
            // 
            // dTopMenu_FileSeparator2
            // 
            this.dTopMenu_FileSeparator2.Name = "dTopMenu_FileSeparator2";
            resources.ApplyResources(this.dTopMenu_FileSeparator2, "dTopMenu_FileSeparator2");
            // 
            // dTopMenu_FilePageSetup
            // 
            this.dTopMenu_FilePageSetup.Name = "dTopMenu_FilePageSetup";
            resources.ApplyResources(this.dTopMenu_FilePageSetup, "dTopMenu_FilePageSetup");
            // 
            // dTopMenu_FilePreview
            // 
            this.dTopMenu_FilePreview.Name = "dTopMenu_FilePreview";
            resources.ApplyResources(this.dTopMenu_FilePreview, "dTopMenu_FilePreview");
            // 
            // dTopMenu_FilePrint
            // 
            this.dTopMenu_FilePrint.Name = "dTopMenu_FilePrint";
            resources.ApplyResources(this.dTopMenu_FilePrint, "dTopMenu_FilePrint");
            // 
            // dTopMenu_FileCopy
            // 
            this.dTopMenu_FileCopy.Name = "dTopMenu_FileCopy";
            resources.ApplyResources(this.dTopMenu_FileCopy, "dTopMenu_FileCopy");
            // 
            // dTopMenu_FileSeparator3
            // 
            this.dTopMenu_FileSeparator3.Name = "dTopMenu_FileSeparator3";
            resources.ApplyResources(this.dTopMenu_FileSeparator3, "dTopMenu_FileSeparator3");
            // 
            // dTopMenu_FileExit
            // 
            this.dTopMenu_FileExit.Name = "dTopMenu_FileExit";
            resources.ApplyResources(this.dTopMenu_FileExit, "dTopMenu_FileExit");
            // 
            // dTopMenu_SystemAnalisys
            // 
            this.dTopMenu_SystemAnalisys.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.dTopMenu_SysAnaMeasure,
                        this.dTopMenu_SysAnaClear});
            this.dTopMenu_SystemAnalisys.Name = "dTopMenu_SystemAnalisys";
            resources.ApplyResources(this.dTopMenu_SystemAnalisys, "dTopMenu_SystemAnalisys");
            // 
            // dTopMenu_SysAnaMeasure
            // 
            this.dTopMenu_SysAnaMeasure.Name = "dTopMenu_SysAnaMeasure";
            resources.ApplyResources(this.dTopMenu_SysAnaMeasure, "dTopMenu_SysAnaMeasure");
            // 
            // dTopMenu_SysAnaClear
            // 
            this.dTopMenu_SysAnaClear.Name = "dTopMenu_SysAnaClear";
            resources.ApplyResources(this.dTopMenu_SysAnaClear, "dTopMenu_SysAnaClear");
            // 
            // dTopMenu_Help
            // 
            this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.dTopMenu_HelpManual});
            this.dTopMenu_Help.Name = "dTopMenu_Help";
            resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
            // 
            // dTopMenu_HelpManual
            // 
            this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ToolIcon_HelpManual;
            this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
            resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
            // 
            // dTopToolbar
            // 
            this.dTopToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.dTopToolbar_FileOpen,
                        this.dTopToolbar_FileSave,
                        this.dTopToolbar_FileProjectAdd,
                        this.dTopToolbar_FilePreview,
                        this.dTopToolbar_FilePrint,
                        this.dTopToolbar_FileCopy,
                        this.dTopToolbar_Separator1,
                        this.dTopToolbar_SysAnaMeasure,
                        this.dTopToolbar_SysAnaClear,
                        this.dTopToolbar_Separator2,
                        this.dTopToolbar_InfoPane});
            resources.ApplyResources(this.dTopToolbar, "dTopToolbar");
            this.dTopToolbar.Name = "dTopToolbar";
            // 
            // dTopToolbar_FileOpen
            // 
            this.dTopToolbar_FileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_FileOpen.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ToolIcon_FileOpen;
            resources.ApplyResources(this.dTopToolbar_FileOpen, "dTopToolbar_FileOpen");
            this.dTopToolbar_FileOpen.Name = "dTopToolbar_FileOpen";
            // 
            // dTopToolbar_FileSave
            // 
            this.dTopToolbar_FileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_FileSave.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ToolIcon_FileSave;
            resources.ApplyResources(this.dTopToolbar_FileSave, "dTopToolbar_FileSave");
            this.dTopToolbar_FileSave.Name = "dTopToolbar_FileSave";
            // 
            // dTopToolbar_FileProjectAdd
            // 
            this.dTopToolbar_FileProjectAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_FileProjectAdd.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ToolIcon_FileProjectAdd;
            resources.ApplyResources(this.dTopToolbar_FileProjectAdd, "dTopToolbar_FileProjectAdd");
            this.dTopToolbar_FileProjectAdd.Name = "dTopToolbar_FileProjectAdd";
            // 
            // dTopToolbar_FilePreview
            // 
            this.dTopToolbar_FilePreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_FilePreview.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ToolIcon_FilePreview;
            resources.ApplyResources(this.dTopToolbar_FilePreview, "dTopToolbar_FilePreview");
            this.dTopToolbar_FilePreview.Name = "dTopToolbar_FilePreview";
            // 
            // dTopToolbar_FilePrint
            // 
            this.dTopToolbar_FilePrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_FilePrint.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ToolIcon_FilePrint;
            resources.ApplyResources(this.dTopToolbar_FilePrint, "dTopToolbar_FilePrint");
            this.dTopToolbar_FilePrint.Name = "dTopToolbar_FilePrint";
            // 
            // dTopToolbar_FileCopy
            // 
            this.dTopToolbar_FileCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_FileCopy.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ToolIcon_FileCopy;
            this.dTopToolbar_FileCopy.Name = "dTopToolbar_FileCopy";
            resources.ApplyResources(this.dTopToolbar_FileCopy, "dTopToolbar_FileCopy");
            // 
            // dTopToolbar_Separator1
            // 
            this.dTopToolbar_Separator1.Name = "dTopToolbar_Separator1";
            resources.ApplyResources(this.dTopToolbar_Separator1, "dTopToolbar_Separator1");
            // 
            // dTopToolbar_SysAnaMeasure
            // 
            this.dTopToolbar_SysAnaMeasure.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ToolIcon_SysAnaAnalyze;
            resources.ApplyResources(this.dTopToolbar_SysAnaMeasure, "dTopToolbar_SysAnaMeasure");
            this.dTopToolbar_SysAnaMeasure.Name = "dTopToolbar_SysAnaMeasure";
            // 
            // dTopToolbar_SysAnaClear
            // 
            this.dTopToolbar_SysAnaClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_SysAnaClear.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ToolIcon_SysAnaClear;
            resources.ApplyResources(this.dTopToolbar_SysAnaClear, "dTopToolbar_SysAnaClear");
            this.dTopToolbar_SysAnaClear.Name = "dTopToolbar_SysAnaClear";
            // 
            // dTopToolbar_Separator2
            // 
            this.dTopToolbar_Separator2.Name = "dTopToolbar_Separator2";
            resources.ApplyResources(this.dTopToolbar_Separator2, "dTopToolbar_Separator2");
            // 
            // dTopToolbar_InfoPane
            // 
            this.dTopToolbar_InfoPane.CheckOnClick = true;
            this.dTopToolbar_InfoPane.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_InfoPane.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ToolIcon_InfoPane;
            resources.ApplyResources(this.dTopToolbar_InfoPane, "dTopToolbar_InfoPane");
            this.dTopToolbar_InfoPane.Name = "dTopToolbar_InfoPane";
            // 
            // dStatusBar
            // 
            resources.ApplyResources(this.dStatusBar, "dStatusBar");
            this.dStatusBar.Name = "dStatusBar";
            // 
            // dInfoPaneTabHost
            // 
            this.dInfoPaneTabHost.Controls.Add(this.dInfoPaneAnalysisTab);
            this.dInfoPaneTabHost.Controls.Add(this.dInfoPaneMeasureTab);
            this.dInfoPaneTabHost.Controls.Add(this.dInfoPaneModelCtrlTab);
            this.dInfoPaneTabHost.Controls.Add(this.dInfoPaneNotchFilterTab);
            this.dInfoPaneTabHost.Controls.Add(this.dInfoPaneCompareFileTab);
            resources.ApplyResources(this.dInfoPaneTabHost, "dInfoPaneTabHost");
            this.dInfoPaneTabHost.MinimumSize = new System.Drawing.Size(490, 0);
            this.dInfoPaneTabHost.Name = "dInfoPaneTabHost";
            this.dInfoPaneTabHost.SelectedIndex = 0;
            // 
            // dInfoPaneAnalysisTab
            // 
            this.dInfoPaneAnalysisTab.Controls.Add(this.dInfoTabSysAna);
            resources.ApplyResources(this.dInfoPaneAnalysisTab, "dInfoPaneAnalysisTab");
            this.dInfoPaneAnalysisTab.Name = "dInfoPaneAnalysisTab";
            this.dInfoPaneAnalysisTab.UseVisualStyleBackColor = true;
            // 
            // dInfoPaneMeasureTab
            // 
            this.dInfoPaneMeasureTab.Controls.Add(this.dInfoTabMeasure);
            resources.ApplyResources(this.dInfoPaneMeasureTab, "dInfoPaneMeasureTab");
            this.dInfoPaneMeasureTab.Name = "dInfoPaneMeasureTab";
            this.dInfoPaneMeasureTab.UseVisualStyleBackColor = true;
            // 
            // dInfoPaneModelCtrlTab
            // 
            this.dInfoPaneModelCtrlTab.Controls.Add(this.dInfoTabModelCtrl);
            resources.ApplyResources(this.dInfoPaneModelCtrlTab, "dInfoPaneModelCtrlTab");
            this.dInfoPaneModelCtrlTab.Name = "dInfoPaneModelCtrlTab";
            this.dInfoPaneModelCtrlTab.UseVisualStyleBackColor = true;
            // 
            // dInfoPaneNotchFilterTab
            // 
            this.dInfoPaneNotchFilterTab.Controls.Add(this.dInfoTabNotchFilter);
            resources.ApplyResources(this.dInfoPaneNotchFilterTab, "dInfoPaneNotchFilterTab");
            this.dInfoPaneNotchFilterTab.Name = "dInfoPaneNotchFilterTab";
            this.dInfoPaneNotchFilterTab.UseVisualStyleBackColor = true;
            // 
            // dInfoPaneCompareFileTab
            // 
            this.dInfoPaneCompareFileTab.Controls.Add(this.dInfoTabCompareFile);
            resources.ApplyResources(this.dInfoPaneCompareFileTab, "dInfoPaneCompareFileTab");
            this.dInfoPaneCompareFileTab.Name = "dInfoPaneCompareFileTab";
            this.dInfoPaneCompareFileTab.UseVisualStyleBackColor = true;
            // 
            // dAreaSplitter
            // 
            resources.ApplyResources(this.dAreaSplitter, "dAreaSplitter");
            this.dAreaSplitter.Name = "dAreaSplitter";
            this.dAreaSplitter.TabStop = false;
            // 
            // dGraphPanel
            // 
            this.dGraphPanel.Controls.Add(this.dGraph);
            this.dGraphPanel.Controls.Add(this.dGraphOperate);
            resources.ApplyResources(this.dGraphPanel, "dGraphPanel");
            this.dGraphPanel.Name = "dGraphPanel";
            // 
            // dGraph
            // 
            resources.ApplyResources(this.dGraph, "dGraph");
            this.dGraph.ForemostGraph = 0;
            this.dGraph.FrequencyMarker = null;
            this.dGraph.GainMarkerSize = 5;
            this.dGraph.IsCloseVisible = false;
            this.dGraph.IsVisibleGain = true;
            this.dGraph.IsVisiblePhase = true;
            this.dGraph.MarkerVisible = false;
            this.dGraph.Name = "dGraph";
            this.dGraph.Offset = 0;
            this.dGraph.PhaseMarkerSize = 5;
            this.dGraph.Range = 10;
            this.dGraph.T1Color = System.Drawing.Color.LightGreen;
            this.dGraph.T1Point = 0;
            this.dGraph.T1Visible = false;
            this.dGraph.T2Color = System.Drawing.Color.LightYellow;
            this.dGraph.T2Point = 0;
            this.dGraph.T2Visible = false;
            // 
            // dGraphOperate
            // 
            this.dGraphOperate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dGraphOperate, "dGraphOperate");
            this.dGraphOperate.Name = "dGraphOperate";
            // 
            // dInfoTabSysAna
            // 
            resources.ApplyResources(this.dInfoTabSysAna, "dInfoTabSysAna");
            this.dInfoTabSysAna.MinimumSize = new System.Drawing.Size(406, 0);
            this.dInfoTabSysAna.Name = "dInfoTabSysAna";
            // 
            // dInfoTabMeasure
            // 
            resources.ApplyResources(this.dInfoTabMeasure, "dInfoTabMeasure");
            this.dInfoTabMeasure.Name = "dInfoTabMeasure";
            // 
            // dInfoTabModelCtrl
            // 
            resources.ApplyResources(this.dInfoTabModelCtrl, "dInfoTabModelCtrl");
            this.dInfoTabModelCtrl.Name = "dInfoTabModelCtrl";
            // 
            // dInfoTabNotchFilter
            // 
            resources.ApplyResources(this.dInfoTabNotchFilter, "dInfoTabNotchFilter");
            this.dInfoTabNotchFilter.Name = "dInfoTabNotchFilter";
            // 
            // dInfoTabCompareFile
            // 
            resources.ApplyResources(this.dInfoTabCompareFile, "dInfoTabCompareFile");
            this.dInfoTabCompareFile.Name = "dInfoTabCompareFile";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dGraphPanel);
            this.Controls.Add(this.dAreaSplitter);
            this.Controls.Add(this.dInfoPaneTabHost);
            this.Controls.Add(this.dStatusBar);
            this.Controls.Add(this.dTopToolbar);
            this.Controls.Add(this.dTopMenu);
            this.MainMenuStrip = this.dTopMenu;
            this.Name = "FrmSystemAnalysis";
            this.Controls.SetChildIndex(this.dTopMenu, 0);
            this.Controls.SetChildIndex(this.dTopToolbar, 0);
            this.Controls.SetChildIndex(this.dStatusBar, 0);
            this.Controls.SetChildIndex(this.dInfoPaneTabHost, 0);
            this.Controls.SetChildIndex(this.dAreaSplitter, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.dGraphPanel, 0);
            this.pnlBase.ResumeLayout(false);
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.dTopToolbar.ResumeLayout(false);
            this.dTopToolbar.PerformLayout();
            this.dInfoPaneTabHost.ResumeLayout(false);
            this.dInfoPaneAnalysisTab.ResumeLayout(false);
            this.dInfoPaneAnalysisTab.PerformLayout();
            this.dInfoPaneMeasureTab.ResumeLayout(false);
            this.dInfoPaneMeasureTab.PerformLayout();
            this.dInfoPaneModelCtrlTab.ResumeLayout(false);
            this.dInfoPaneModelCtrlTab.PerformLayout();
            this.dInfoPaneNotchFilterTab.ResumeLayout(false);
            this.dInfoPaneNotchFilterTab.PerformLayout();
            this.dInfoPaneCompareFileTab.ResumeLayout(false);
            this.dGraphPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
