/*
 * Implements the operation-waveform trace window for one axis, opened either live from the
 * workspace (AMP mode) or from a saved trace file (FILE mode). OnLoad fills the channel and axis
 * tables and the channel-to-colour map, and then builds the cursor form and the controls. OnShown
 * branches on the open mode to load the axis data and trace conditions, or a data file, and sets
 * the display status. Only after that does it attach the settings and mouse-wheel handlers. A
 * non-null traceThread is treated as a trace in progress: it drives ExclusiveForms and makes
 * closing a two-step cancel-then-close sequence. Closing an offline AMP form converts it to file
 * mode instead of closing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.FileManager;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06100.Properties;

namespace CalvaVik.SetupSystem.SS06100
{
    /// <summary>
    /// 操作波形のトレースフォームです。
    /// </summary>
    public partial class FrmOperationTrace : FrmSS00101

    {
        #region 定数
        /// <summary>
        /// トレースの強制停止完了の監視間隔[msec]
        /// </summary>
        private const int PollingTime_DrvRecSuspend = 500;

        /// <summary>
        /// トレースの強制停止の完了までのタイムアウト時間[msec]
        /// </summary>
        private const int Timeout_DrvRecSuspend = 10 * 1000;

        /// <summary>
        /// 標準的なマウスホイールの移動単位です。
        /// </summary>
        private const int StandardWheelDelta = 120;

        /// <summary>
        /// ウインドウの初期幅
        /// </summary>
        private const int WindowWidth = 900;

        /// <summary>
        /// ウィンドウの初期高さ
        /// </summary>
        private const int WindowHeight = 600;

        /// <summary>
        /// Fft画面を開く際の下限周波数(単位:kHz)
        /// </summary>
        private const double FFTNeedMaxFreq = 2.0;

        private const int propertyLeftWidth = 88;
        #endregion // 定数

        #region 変数
        /// <summary>
        /// モジュール名を保持します。
        /// </summary>
        private string moduleName;

        /// <summary>
        /// トレース対象の軸に関する情報を保持します。
        /// </summary>
        private TargetInfo targetInfo = new TargetInfo();

        /// <summary>
        /// 表示状態を保持します。
        /// </summary>
        private DisplayStatus displayStatus;

        /// <summary>
        /// トレース設定をトレース制御のマネージャへ転送するクラスです。
        /// </summary>
        private ClsTraceInfo traceInfo = new ClsTraceInfo();

        /// <summary>
        /// トレース設定で選択されているCh情報のテーブルです。
        /// </summary>
        private DSTraceInfo.ChannelSelectDataTable channelSelectTable = new DSTraceInfo.ChannelSelectDataTable();

        /// <summary>
        /// Ch情報のテーブルです。
        /// </summary>
        private DSTraceInfo.ChannelInfoDataTable channelInfoTable = new DSTraceInfo.ChannelInfoDataTable();

        /// <summary>
        /// Chと色の対応を維持します。
        /// </summary>
        private Dictionary<Channel, Color> channelColors = new Dictionary<Channel, Color>();

        /// <summary>
        /// アナログ波形グラフの表示に用いるChの情報を保持します。
        /// </summary>
        private ChannelProperty[] analogGraphProperties;

        /// <summary>
        /// デジタル波形グラフの表示に用いるChの情報を保持します。
        /// </summary>
        private ChannelProperty[] digitalGraphProperties;

        /// <summary>
        /// 計測情報のテーブルです。
        /// </summary>
        private DSTraceInfo.MeasureCommentDataTable measureInfoTable = new DSTraceInfo.MeasureCommentDataTable();

        /// <summary>
        /// 軸情報のテーブルです。
        /// </summary>
        private DSTraceInfo.AxisInfoDataTable axisInfoTable = new DSTraceInfo.AxisInfoDataTable();

        /// <summary>
        /// トレース制御のワーカスレッドです。
        /// </summary>
        private BackgroundWorker traceThread;

        /// <summary>
        /// 時間のComboBox用の情報のテーブルです。
        /// </summary>
        private BindingList<TimeRangeItem> timeRangeItems = new BindingList<TimeRangeItem>();

        /// <summary>
        /// 目盛りのComboBox用の情報のテーブルです。
        /// </summary>
        private BindingList<ScaleChItem> scaleChItems = new BindingList<ScaleChItem>();

        /// <summary>
        /// 前面表示のComboBox用の情報のテーブルです。
        /// </summary>
        private BindingList<MeasureHistItem> measureHistItems = new BindingList<MeasureHistItem>();

        /// <summary>
        /// トレース制御の強制停止要求
        /// </summary>
        private bool traceStopRequired;

        /// <summary>
        /// フォームが閉じることに起因する強制停止要求かどうかを保持します。
        /// </summary>
        private bool traceStopOnClosing;

        /// <summary>
        /// トレースファイルを管理するクラスです。
        /// </summary>
        private TraceFileManager traceFileManager = new TraceFileManager();

        /// <summary>
        /// アナログGraphで利用するCh情報のテーブルです。
        /// </summary>
        private Hashtable analogMeasurePoints;

        /// <summary>
        /// デジタルGraphで利用するCh情報のテーブルです。
        /// </summary>
        private Hashtable digitalMeasurePoints;

        /// <summary>
        /// MeasureInfo上でのコンテキストメニューの表示状態の確認用フラグ
        /// TextBoxでのメニューのキャンセル時に背後でTabインデックス変更に伴って発生する診断スタート・ストップの防止用。
        /// </summary>
        private bool measInfoMenuCanceled;

        /// <summary>
        /// カーソルフォーム
        /// </summary>
        private MeasureCursorForm cursorForm;

        #endregion // 変数

        #region コンポーネント
        #region デザイナ生成のコード

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 情報表示領域のタブホストです。
        /// </summary>
        private TabControl dInformationTabHost;

        /// <summary>
        /// トレース設定のタブです。
        /// </summary>
        private TabPage dSettingChInfoTab;

        /// <summary>
        /// トップメニューです。
        /// </summary>
        private SetupAppMenuStrip dTopMenu;

        /// <summary>
        /// ツールバーです。
        /// </summary>
        private SetupAppToolStrip dToolbar;

        /// <summary>
        /// 情報表示領域と波形表示領域を区切るSplitterです。
        /// </summary>
        private Splitter dInformationAreaSepalator;

        /// <summary>
        /// メニュー:[ファイル]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemFile;

        /// <summary>
        /// メニュー:[トレース]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemTrace;

        /// <summary>
        /// ツールバー:[開く]
        /// </summary>
        private ToolStripButton dToolbarFile_Open;

        /// <summary>
        /// ツールバー:[保存]
        /// </summary>
        private ToolStripButton dToolbarFile_Save;

        /// <summary>
        /// ツールバー:[データファイルを載せかえる]
        /// </summary>
        private ToolStripButton dToolbarFile_AddProject;

        /// <summary>
        /// グラフとコントロール領域を区切る上部のLine
        /// </summary>
        private Label dGraphControlsSeparatorUpper;

        /// <summary>
        /// ステータスバーです。
        /// </summary>
        private StatusStrip dStatusbar;

        /// <summary>
        /// グラフ表示領域のコントロールです。
        /// </summary>
        private GraphTrace dGraph;

        /// <summary>
        /// ステータスバー:[ステータス]
        /// </summary>
        private ToolStripStatusLabel dStatusText;

        /// <summary>
        /// ステータスバー:[プログレスバー]
        /// </summary>
        private ToolStripProgressBar dStatusProgress;

        /// <summary>
        /// グラフ表示領域:目盛りコンボボックス
        /// </summary>
        private ComboBox dGraphScaleSelector;

        /// <summary>
        /// グラフ表示領域:目盛り 表示ラベル
        /// </summary>
        private Label dGraphScaleLabel;

        /// <summary>
        /// グラフ表示領域:時間範囲コンボボックス
        /// </summary>
        private ExtTextAlignDropDownList dGraphTimeRangeSelector;

        /// <summary>
        /// グラフ表示領域:時間範囲 表示ラベル
        /// </summary>
        private Label dGraphTimeRangeLabel;

        /// <summary>
        /// グラフ表示領域:トリガ位置へジャンプボタン
        /// </summary>
        private Button dGraphJumpToTriggerButton;

        /// <summary>
        /// グラフ表示領域:時間範囲 単位ラベル
        /// </summary>
        private Label dGraphTimeRangeUnitLabel;

        /// <summary>
        /// 情報表示領域:デジタルCh表示グループ
        /// </summary>
        private GroupBox dInfoDigitalChGroup;

        /// <summary>
        /// 情報表示領域:アナログCh表示グループ
        /// </summary>
        private GroupBox dInfoAnalogChGroup;

        /// <summary>
        /// 情報表示領域:計測設定タブ
        /// </summary>
        private TabPage dSettingMeasureInfoTab;

        /// <summary>
        /// 計測情報:グラフ表示領域前面表示チェックボックス
        /// </summary>
        private CheckBox dMeasureGraphOverlap;

        /// <summary>
        /// ツールバー:[印刷プレビュー]
        /// </summary>
        private ToolStripButton dToolbarFile_PrintPreview;

        /// <summary>
        /// ツールバー:[印刷]
        /// </summary>
        private ToolStripButton dToolbarFile_Print;

        /// <summary>
        /// ツールバー:[クリップボードへ転送]
        /// </summary>
        private ToolStripButton dToolbarFile_Copy;

        /// <summary>
        /// 計測情報グリッド
        /// </summary>
        private ExcelLikeDataGridView dMeasureDataList;

        /// <summary>
        /// 情報表示領域:トレース設定タブ
        /// </summary>
        private System.Windows.Forms.TabPage dTraceSettingTab;

        /// <summary>
        /// 情報表示領域:トレース設定入力コントロール
        /// </summary>
        private CalvaVik.SetupSystem.SS06100.SettingCtrl.TraceSettings dTraceSettings;

        #region トップメニュー/ツールバー

        /// <summary>
        /// メニュー:[ファイル]-[ファイルを開く...]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemFile_Open;

        /// <summary>
        /// メニュー:[ファイル]-[上書き保存]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemFile_Save;

        /// <summary>
        /// メニュー:[ファイル]-[名前を付けて保存...]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemFile_SaveAs;

        /// <summary>
        /// メニュー:[ファイル]-[セパレーター1]
        /// </summary>
        private ToolStripSeparator dTopMenuItemFile_StripSeparator1;

        /// <summary>
        /// メニュー:[ファイル]-[データファイルを載せかえる...]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemFile_DataFile;

        /// <summary>
        /// メニュー:[ファイル]-[データファイルを転送する...]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemFile_AddProject;

        /// <summary>
        /// メニュー:[ファイル]-[セパレータ2]
        /// </summary>
        private ToolStripSeparator dTopMenuItemFile_Separator2;

        /// <summary>
        /// メニュー:[ファイル]-[印刷プレビュー...]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemFile_PrintPreview;

        /// <summary>
        /// メニュー:[ファイル]-[印刷...]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemFile_Print;

        /// <summary>
        /// メニュー:[ファイル]-[クリップボードへ転送]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemFile_ToClipboard;

        /// <summary>
        /// メニュー:[ファイル]-[セパレータ3]
        /// </summary>
        private ToolStripSeparator dTopMenuItemFile_Separator3;

        /// <summary>
        /// メニュー:[ファイル]-[閉じる]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemFile_Close;

        /// <summary>
        /// メニュー:[トレース]-[トレース開始]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemTrace_Start;

        /// <summary>
        /// メニュー:[トレース]-[トレース停止]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemTrace_Stop;

        /// <summary>
        /// メニュー:[トレース]-[セパレーター]
        /// </summary>
        private ToolStripSeparator dTopMenuItemTrace_Separator;

        /// <summary>
        /// メニュー:[トレース]-[測定クリア]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemTrace_Clear;

        /// <summary>
        /// メニュー:[ジャンプ]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemJump;

        /// <summary>
        /// メニュー:[トレース]-[トレース設定...]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemTrace_ConditionSetting;

        /// <summary>
        /// メニュー:[ジャンプ]-[トリガ位置へ]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemJump_ToTriggerPos;

        /// <summary>
        /// ツールバー:[セパレーター1]
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator dToolbar_Separator1;

        /// <summary>
        /// ツールバー:[トレース開始]
        /// </summary>
        private System.Windows.Forms.ToolStripButton dToolbarTrace_Start;

        /// <summary>
        /// ツールバー:[トレース停止]
        /// </summary>
        private System.Windows.Forms.ToolStripButton dToolbarTrace_Stop;

        /// <summary>
        /// ツールバー:[測定クリア]
        /// </summary>
        private System.Windows.Forms.ToolStripButton dToolbarTrace_Clear;

        /// <summary>
        /// ツールバー:[セパレーター2]
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator dToolbar_Separator2;

        /// <summary>
        /// グラフ表示領域:コントロール配置用のパネル
        /// </summary>
        private System.Windows.Forms.Panel dGraphControlPanel;

        /// <summary>
        /// ツールバー:[情報表示領域を表示する]
        /// </summary>
        private System.Windows.Forms.ToolStripButton dToolbarTrace_DisplayInfoPane;

        /// <summary>
        /// 計測履歴表示:グラフ表示領域前面コンボボックス
        /// </summary>
        private System.Windows.Forms.ComboBox dMeasureGraphFrontSelector;

        /// <summary>
        /// 計測履歴表示領域:グラフ表示領域前面表示ラベル
        /// </summary>
        private System.Windows.Forms.Label dMeasureGraphFrontLabel;

        /// <summary>
        /// MeasureInfoコンテキストメニュー
        /// </summary>
        private ContextMenuStrip dMeasureInfoContextMenu;

        /// <summary>
        /// MeasureInfoコンテキストメニュー:[データを表示する]
        /// </summary>
        private ToolStripMenuItem dMeasureInfoContextMenu_ShowData;

        /// <summary>
        /// MeasureInfoコンテキストメニュー:[データを隠す]
        /// </summary>
        private ToolStripMenuItem dMeasureInfoContextMenu_HideData;

        /// <summary>
        /// MeasureInfoコンテキストメニュー:[コメントを入力する]
        /// </summary>
        private ToolStripMenuItem dMeasureInfoContextMenu_InputComment;

        /// <summary>
        /// MeasureInfoコンテキストメニュー:[セパレーター]
        /// </summary>
        private ToolStripSeparator dMeasureInfoContextMenu_Separator;

        /// <summary>
        /// MeasureInfoコンテキストメニュー:[データを削除する]
        /// </summary>
        private ToolStripMenuItem dMeasureInfoContextMenu_DeleteData;
        /// <summary>
        /// ControlsHint
        /// </summary>
        private ToolTip dControlsHint;
        /// <summary>
        /// グラフのカーソル操作ボタン
        /// </summary>
        private CheckBox dGraphCursorButton;
        /// <summary>
        /// グラフとコントロール領域を区切る下部のLine
        /// </summary>
        private System.Windows.Forms.Label dGraphControlsSeparatorLower;
        /// <summary>
        /// グラフ表示領域:トレース開始ボタン
        /// </summary>
        private Button dGraphTraceExecuteButton;
        /// <summary>
        /// グラフ表示領域:カーソル設定チェックボタン
        /// </summary>
        private CheckBox dGraphCursor;
        /// <summary>
        /// グラフ表示領域:トリガ位置へジャンプボタン
        /// </summary>
        private Button dGraphJumpToTrigger;
        /// <summary>
        /// グラフ表示領域:トレース開始ボタン
        /// </summary>
        private Button dGraphTraceExecute;
        #region 計測情報リスト

        /// <summary>
        /// 計測情報リスト:表示チェックボックスカラム
        /// </summary>
        private DataGridViewCheckBoxColumn dMeasureDataList_VisibleColumn;

        /// <summary>
        /// 計測情報リスト:番号表示テキストボックスカラム
        /// </summary>
        private DataGridViewTextBoxColumn dMeasureDataList_NoColumn;

        /// <summary>
        /// 計測情報リスト:日時表示テキストボックスカラム
        /// </summary>
        private DataGridViewTextBoxColumn dMeasureDataList_DateColumn;

        /// <summary>
        /// 計測情報リスト:データコメント表示テキストボックスカラム
        /// </summary>
        private DataGridViewTextBoxColumn dMeasureDataList_CommentColumn;

        #endregion

        #endregion // トップメニュー/ツールバー

        /// <summary>
        /// グラフ表示領域:合成表示のチェックボックス
        /// </summary>
        private CheckBox dGraphOverlap;

        /// <summary>
        /// グラフ表示領域:合成表示のボタン
        /// </summary>
        private CheckBox dGraphOverlapButton;

        /// <summary>
        /// 計測情報リスト上の削除ボタン
        /// </summary>
        private Button dMeasureHistoryDelete;
        /// <summary>
        /// トレースステータス表示用パネルです。
        /// </summary>
        private Panel dTraceStatusPanel;
        /// <summary>
        /// 表示状態ラベルです。
        /// </summary>
        private Label dTraceStatusCaption;
        /// <summary>
        /// ステータスプログレスバーです。
        /// </summary>
        private ProgressBar dTraceStatusProgress;
        /// <summary>
        /// ステータステキストラベルです。
        /// </summary>
        private Label dTraceStatusLabel;

        /// <summary>
        /// グラフ表示領域:FFTボタン
        /// </summary>
        private Button dGraphOpenFFT;
        /// <summary>
        /// メニュー[印刷 ページ設定...]
        /// </summary>
        private ToolStripMenuItem dTopMenuItemFile_PageSetup;
        /// <summary>
        /// メニュー: ヘルプ
        /// </summary>
        private ToolStripMenuItem dTopMenuItemHelp;
        /// <summary>
        /// メニュー 取扱説明書
        /// </summary>
        private ToolStripMenuItem dTopMenuItemHelpManual;
        /// <summary>
        /// グラフ表示領域:ゼロ基準補正チェックボックス
        /// </summary>
        private CheckBox dGraphZeroOrder;
        #endregion

        #endregion

        #region overlap

        /// <summary>
        /// 排他対象のフォーム
        /// </summary>
        public override FORM_TYPE ExclusiveForms
        {
            // Reports OperationTrace only while traceThread is set, and None otherwise.
            // IsNewFormOpen below tests this flag on a form being opened, so a form with a running
            // trace blocks another trace form on the same axis.
            get
            {
                // 排他対象
                return traceThread == null ? FORM_TYPE.None : FORM_TYPE.OperationTrace;
            }
        }

        /// <summary>
        /// 他のフォームを開くタイミングで判定を行います。
        /// </summary>
        /// <param name="openingForm"></param>
        /// <returns></returns>
        public override bool IsNewFormOpen(FrmSS00101 openingForm)
        {
            // Only AMP-mode forms are checked against each other. A form opened from a file skips
            // every test and falls through to the final return true.
            if (openingForm.OpenKBN == OPEN_KBN.AMP)
            {
                // The outer test already requires AMP for the opening form, so this passes only
                // when this form is also in AMP mode.
                if (openingForm.OpenKBN == this.OpenKBN)
                {
                    // An opening form with no axis cannot conflict with an axis, so it is allowed.
                    if (openingForm.Axis != null)
                    {
                        // Conflicts exist only on the same axis number. Trace forms for different
                        // axes can be open at the same time.
                        if (openingForm.Axis.AxisNo == this.Axis.AxisNo)
                        {
                            // フォームが存在し、軸として一致する
                            if (openingForm is FrmOperationTrace)
                            {
                                // 同じ軸の操作波形トレースフォームは開かない
                                return false;
                            }

                            // The flag is tested with a bitwise AND, so the check still matches
                            // when ExclusiveForms combines several FORM_TYPE bits. For example,
                            // OperationTrace combined with another bit still equals OperationTrace
                            // after masking.
                            if ((openingForm.ExclusiveForms & FORM_TYPE.OperationTrace) ==
                                FORM_TYPE.OperationTrace)
                            {
                                // 起動時に排他するので、他のフォームが存在したら開かない
                                this.ShowExclusiveMessage();

                                // The exclusivity message is shown from this form, and then
                                // opening is refused.
                                return false;
                            }
                        }
                    }
                }
            }

            // Anything not rejected above, including other modes, other axes and axis-less forms,
            // is allowed to open.
            return true;
        }

        #endregion

        /// <summary>
        /// 操作波形トレースフォームを生成する
        /// </summary>
        public FrmOperationTrace()
        {
            // InitializeComponent must run first, because dGraph is created there and the
            // scrollbar assignments below dereference it.
            this.InitializeComponent();
            // Gives the graph two horizontal and two vertical scrollbars, with fresh instances
            // created for each form.
            this.dGraph.ScrollT1 = new ExtHScrollbar();
            this.dGraph.ScrollT2 = new ExtHScrollbar();
            this.dGraph.ScrollV1 = new ExtVScrollbar();
            this.dGraph.ScrollV2 = new ExtVScrollbar();
        }

        #region Form Events
        /// <summary>
        /// フォーム読込時の処理を行います。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs first so the Load event subscribers run before this form's own
            // setup.
            base.OnLoad(e);
            // The wait cursor set here is not reset in OnLoad. It is restored to Default in the
            // finally block of OnShown, after the data has been loaded.
            this.Cursor = Cursors.WaitCursor;
            this.moduleName = SystemConstant.GetModuleName(SystemConstant.Module_Type.OPERATION_TRACE);
            // initData runs before createCursorForm and initFormControls, so the channel tables
            // and the colour map are already filled when those steps run.
            this.initData();
            this.createCursorForm();
            this.initFormControls();
        }

        /// <summary>
        /// フォーム表示時の処理を行います。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            // Refresh forces an immediate repaint, so the window is drawn before the possibly slow
            // loading below starts.
            base.OnShown(e);
            this.Refresh();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The open mode decides where the data comes from: the connected axis (AMP) or a
                // file path (FILE). Any other value is treated as an error.
                switch (base.OpenKBN)
                {
                    // AMP mode copies the application address table and the trace-parameter
                    // address list from the axis into targetInfo, then loads the AMP-dependent
                    // item table for this AmpId.
                    case OPEN_KBN.AMP:
                        // アプリケーションアドレスを取得します。
                        this.targetInfo.AppAddrTable = base.Axis.TBL500SetupApplicationAddress;

                        // トレース条件のアドレスを取得します。
                        this.targetInfo.ChannelSelectParamTable = base.Axis.TBL400AddressList_TraceAnalogParameter;

                        // AMP依存部の情報を取得する
                        this.targetInfo.AmpDependItemTable = this.loadAmpDependTable(base.Axis.AmpId);

                        // AmpId is left-padded with zeros to 8 characters and split into two
                        // 4-character halves. For example, "12AB" becomes "000012AB", giving main
                        // ID "0000" and sub ID "12AB". A value already 8 or more characters long
                        // is not padded, and only its first 8 characters are used.
                        string ampid = base.Axis.AmpId.PadLeft(8, '0');
                        this.targetInfo.AmpMainID = ampid.Substring(0, 4);
                        this.targetInfo.AmpSubID = ampid.Substring(4, 4);

                        // 軸情報のテーブルへ値を登録します。
                        DSTraceInfo.AxisInfoRow axisInfo = this.axisInfoTable.NewAxisInfoRow();
                        // Builds a single axis-information row from the connected axis, including
                        // both variable decimal places and units. initData cleared this table
                        // during OnLoad.
                        axisInfo.AxisNo = base.Axis.AxisNo;
                        axisInfo.AxisNM = base.Axis.AxisName;
                        axisInfo.AmpID = base.Axis.AmpId;
                        axisInfo.AmpType = base.Axis.AmpModel;
                        axisInfo.MotorType = base.Axis.MotorModel;
                        axisInfo.SoftVer = base.Axis.SoftwareVertion;
                        axisInfo.ModuleVer = base.Axis.ModuleVersion;
                        axisInfo.Var1Figure = base.Axis.VariableDecimalPlace1;
                        axisInfo.Var1Unit = base.Axis.VariableUnit1;
                        axisInfo.Var2Figure = base.Axis.VariableDecimalPlace2;
                        axisInfo.Var2Unit = base.Axis.VariableUnit2;
                        this.axisInfoTable.AddAxisInfoRow(axisInfo);

                        // Any SetupApplicationException raised while loading the workspace trace
                        // conditions or refreshing their display strings is caught here. The form
                        // then goes to Invalid status instead of the exception leaving OnShown.
                        try
                        {
                            // ワークスペースのトレース条件を読み込みます。
                            this.loadTraceConditions();

                            // 表示用文字列の更新を行います。
                            if (!this.updateTraceConditionsDisplayStrings())
                            {
                                // A false return from the display-string update is turned into the
                                // same exception, so it takes the same Invalid path as a load
                                // failure.
                                throw new SetupApplicationException("");
                            }

                            // On success the form shows the axis state.
                            this.updateControls(DisplayStatus.Axis);
                        }
                        catch (SetupApplicationException)
                        {
                            // The Invalid status set here is checked in the finally block below,
                            // which then shows MSG_06000_C002.
                            this.updateControls(DisplayStatus.Invalid);
                        }

                        break;
                    // FILE mode loads the given path, or shows an empty form when no path was
                    // given.
                    case OPEN_KBN.FILE:
                        // 絶対パスに変換し、フォームを起動する
                        if (0 < base.FilePath.Length)
                        {
                            // GetFullPath resolves a relative path against the process's current
                            // directory before the file is loaded.
                            string fullPath = Path.GetFullPath(base.FilePath);
                            this.loadDataFile(fullPath);
                        }
                        else
                        {
                            // With an empty path, nothing is loaded and the form shows the None
                            // state.
                            updateControls(DisplayStatus.None);
                        }
                        break;
                    default:
                        // An unknown open mode sets None and throws. The finally block still runs,
                        // but the exception then leaves OnShown, so the handler registrations at
                        // the end of this method are skipped.
                        this.displayStatus = DisplayStatus.None;
                        throw new SetupApplicationException("Unexpected Open type.");
                }
            }
            finally
            {
                // This runs on every path, including the throw above. It refreshes the UI state
                // and restores the cursor that OnLoad set to wait.
                this.updateUIStatus(false);
                this.Cursor = Cursors.Default;
                // 読み込み中に失敗した場合はメッセージを表示する
                if (base.OpenKBN == OPEN_KBN.AMP && this.displayStatus == DisplayStatus.Invalid)
                {
                    // The message is shown only when an AMP-mode load ended Invalid. If the user
                    // answers OK, the trace settings control is switched into edit mode so the
                    // conditions can be corrected.
                    DialogResult result = MessageManager.Show(
                        this,
                        "MSG_06000_C002",
                        this.Text, 
                        new string[0]);

                    if (result == DialogResult.OK)
                    {
                        this.dTraceSettings.EditMode = true;
                    }
                }
            }

            // ロード終了後にトレース設定更新イベントへハンドラを登録します。
            dTraceSettings.SettingUpdating += this.dTraceSettings_SettingUpdating;
            // The settings update handlers are attached only here, after loading. Any setting
            // changes made while loading the trace conditions above therefore reach neither
            // SettingUpdating nor SettingUpdated.
            dTraceSettings.SettingUpdated += this.dTraceSettings_SettingUpdated;
            // The graph's mouse-wheel handler is also attached only after loading has finished.
            this.dGraph.MouseWheel += this.dGraph_MouseWheel;
        }

        /// <summary>
        /// レイアウト動作実行時の処理を行います。
        /// </summary>
        /// <param name="levent"></param>
        protected override void OnLayout(LayoutEventArgs levent)
        {

            // Base layout runs inside a RedrawSuppressor scope. The using block disposes it when
            // layout returns, or if layout throws.
            using (new RedrawSuppressor(this))
            {
                // The base layout call is the only work done inside the suppressor scope.
                base.OnLayout(levent);
            }
        }

        /// <summary>
        /// フォーム終了検査時の処理を行います。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // base.OnFormClosing raises the FormClosing event first. If a subscriber sets Cancel,
            // the method returns right away and none of the shutdown steps below run.
            base.OnFormClosing(e);

            //ウィンドウのクローズがキャンセルされたら
            if (e.Cancel)
            {
                //なにもしない
                return;
            }

            //トレースが開始されていたら
            if (this.traceThread != null)
            {
                //トレース中であり、通信中なら(トレーススレッドが有効である、という条件では正しくない点に注意)
                if (this.Axis != null && this.Axis.IsConnected)
                {
                    //トレースを停止してフォームを閉じるかどうかを確認するメッセージを表示
                    DialogResult result = MessageManager.Show(
                        this,
                        "MSG_06000_C001",
                        this.Text,
                        new string[0]);

                    //OK以外ならウィンドウはクローズしない
                    if (result != DialogResult.OK)
                    {
                        // The user declined to stop the trace, so the window stays open and the
                        // trace keeps running. This confirmation is asked only when the axis is
                        // connected. With no connection, the code goes straight to cancelling the
                        // worker below.
                        e.Cancel = true;
                        // Returning here leaves traceStopOnClosing and the worker untouched.
                        return;
                    }
                }

                //トレーススレッドが実行中であれば
                if (this.traceThread != null)
                {
                    // Closing is split into two passes. This one requests cancellation and stays
                    // open, and the completion handler attached here calls Close again once the
                    // worker has finished. That second call re-enters OnFormClosing.
                    this.traceThread.RunWorkerCompleted += (s, a) =>
                    {
                        //停止したので、再度ウィンドウクローズを実行。
                        this.traceStopOnClosing = false;
                        // Close re-raises FormClosing after the worker completes and
                        // traceStopOnClosing has been cleared.
                        this.Close();
                    };

                    // Marks this stop as one caused by closing the window. The flag is set before
                    // CancelAsync and cleared again in the completion handler above.
                    this.traceStopOnClosing = true;
                    //トレースの中断を行い、
                    this.traceThread.CancelAsync();
                    //このウィンドウを操作不能とし
                    this.Enabled = false;
                    //このウィンドウのクローズをキャンセルする(トレースの中断動作が走る)
                    e.Cancel = true;

                    // The window is disabled so the user cannot act on it while the cancel is
                    // pending. The close is cancelled, and the real close is left to the
                    // RunWorkerCompleted handler.
                    return;
                }
            }

            // トレース可能状態なので、有効にしておく
            this.Enabled = true;

            //このフォームがワークスペース上から開かれていた場合
            if (this.OpenKBN == OPEN_KBN.AMP)
            {
                //フォームに関連する軸が無いか、Offlineだったら
                if (this.Axis == null || this.Axis.IsConnected == false)
                {
                    // システム終了の場合はそのまま閉じる
                    if (e.CloseReason != CloseReason.WindowsShutDown)
                    {
                        // 軸との関連付けを解除する
                        this.Axis = null;
                        // トレースデータが残っていればUI更新のために情報を維持する
                        if (this.dGraph.DataCount < 1)
                        {
                            // With no trace data on the graph, the axis name and hex number are
                            // cleared. When data remains, they are kept so the UI can still show
                            // which axis the data came from.
                            this.AxisName = string.Empty;
                            // Clears the hex axis number together with the name, so both stay
                            // consistent.
                            this.AxisNoHex = string.Empty;
                        }

                        // データトレースフォームをファイルモードに変更する
                        this.OpenKBN = OPEN_KBN.FILE;
                        // An offline AMP form becomes a file-mode viewer with the DataFile status.
                        // On the next close attempt, OpenKBN is FILE, so this whole branch is
                        // skipped and the save confirmation is reached.
                        this.displayStatus = DisplayStatus.DataFile;

                        // トレース状態の進捗情報を非表示にする
                        this.dTraceStatusPanel.Visible = false;

                        // The UI state and the title are recomputed from the new mode.
                        // GetFormTitle runs after OpenKBN and the axis fields have been changed.
                        this.updateUIStatus(false);
                        // The title is rebuilt after the mode and axis fields change.
                        this.Text = this.GetFormTitle();

                        // システム終了時じゃないなら、今回は閉じずに終了する
                        e.Cancel = true;

                        // Outside a Windows shutdown, the close is cancelled and the form stays
                        // open in file mode. During a shutdown, this branch is skipped and closing
                        // continues.
                        return;
                    }
                }
            }

            // 保存されていない変更の確認
            if (!confirmSaveChanges())
            {
                // When confirmSaveChanges returns false, the close is cancelled and the cursor
                // form is left open.
                e.Cancel = true;
                // Returning here skips closing the cursor form.
                return;
            }

            //カーソルフォームが開かれていたら
            if (this.cursorForm != null)
            {
                //イベント解除
                this.cursorForm.FormClosing -= traceCursorForm_FormClosing;
                //カーソルフォームを閉じる
                this.cursorForm.Close();
                // The form's own FormClosing handler is detached from the cursor form before Close
                // is called, so closing it from here does not run that handler. The field is then
                // cleared.
                this.cursorForm = null;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// データを初期化します。
        /// </summary>
        private void initData()
        {
            // テーブルをクリア
            try
            {
                // BeginLoadData suspends notifications, index maintenance and constraint checks on
                // the two channel tables while they are bulk-filled. The finally block always
                // calls EndLoadData again.
                this.channelInfoTable.BeginLoadData();
                this.channelSelectTable.BeginLoadData();

                // All four tables are emptied. Only the two channel tables are in load mode. The
                // axis and measurement tables are just cleared here and filled later.
                this.channelInfoTable.Clear();
                this.channelSelectTable.Clear();
                this.axisInfoTable.Clear();
                this.measureInfoTable.Clear();

                // One ChannelInfo row and one ChannelSelect row are created per traceable channel.
                // Both use the channel's hex string as the Channel key.
                foreach (Channel channel in ChannelExtensions.TraceableAnyChannels)
                {
                    string hex = channel.ToHex();

                    // Ch情報のデータを作成します。
                    DSTraceInfo.ChannelInfoRow channelInfo = this.channelInfoTable.NewChannelInfoRow();
                    channelInfo.Channel = hex;
                    channelInfo.ChannelVisible = false;
                    // Every channel starts hidden, with range input mode 0, range 1 and offset 0.
                    // The trace condition values are filled later, when the trace settings file is
                    // read.
                    channelInfo.RangeInputMode = 0;
                    channelInfo.Range = 1;
                    channelInfo.Offset = 0;
                    this.channelInfoTable.AddChannelInfoRow(channelInfo);

                    // トレース条件の入力値はトレース設定ファイルを読み込む際に取得する
                    DSTraceInfo.ChannelSelectRow channelSelect = this.channelSelectTable.NewChannelSelectRow();
                    channelSelect.Channel = hex;
                    // The axis number is filled only when an axis is attached. In file mode, the
                    // rows leave AxisNo unset.
                    if (this.Axis != null)
                    {
                        channelSelect.AxisNo = this.Axis.AxisNo;
                    }
                    this.channelSelectTable.AddChannelSelectRow(channelSelect);
                }

                {
                    // 波形上で用いるChと色の関連付けを行います。
                    ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;
                    // Colour arrays are 0-based while channel numbers are 1-based. For example,
                    // the analog channel with GetNo() equal to 1 takes AnalogColors[0]. Digital
                    // channels index DigitalColors the same way.
                    foreach (Channel channel in ChannelExtensions.TraceableAnalogChannels)
                    {
                        this.channelColors[channel] = settings.AnalogColors[channel.GetNo() - 1];
                    }
                    foreach (Channel channel in ChannelExtensions.TraceableDigitalChannels)
                    {
                        this.channelColors[channel] = settings.DigitalColors[channel.GetNo() - 1];
                    }
                }
            }
            finally
            {
                // EndLoadData sits in the finally block, so both tables leave load mode even if
                // filling them throws. At this point DataTable re-enables constraints and rebuilds
                // its indexes.
                this.channelSelectTable.EndLoadData();
                this.channelInfoTable.EndLoadData();
            }

            // The ColumnChanged handler is attached after the tables have been cleared and filled,
            // so later edits to measurement-info rows are reported to it.
            this.measureInfoTable.ColumnChanged += this.measureInfoTable_ColumnChanged;

        }
        #endregion



        #region Win32API

        /// <summary>
        /// Win32 APIのBitBltです。
        /// </summary>
        /// <param name="hdcDest"></param>
        /// <param name="nXDest"></param>
        /// <param name="nYDest"></param>
        /// <param name="nWidth"></param>
        /// <param name="nHeight"></param>
        /// <param name="hdcSrc"></param>
        /// <param name="nXSrc"></param>
        /// <param name="nYSrc"></param>
        /// <param name="dwRop"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "3#")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "5#")]
        private static extern long BitBlt(
          IntPtr hdcDest, // コピー先DCのハンドル
          int nXDest,     // コピー先の矩形の左上隅のx座標 
          int nYDest,     // コピー先の矩形の左上隅のy座標 
          int nWidth,     // コピー元および転送先の矩形の幅
          int nHeight,    // コピー元および転送先の矩形の高さ
          IntPtr hdcSrc,  // コピー元のハンドル
          int nXSrc,      // コピー元の矩形の左上隅のx座標
          int nYSrc,      // コピー元の矩形の左上隅のy座標 
          uint dwRop);     // ラスタオペレーションコード

        #endregion
    }
}
