/*
 * Holds the field half of the main window class. It declares string constants that name each
 * function panel and each data-file panel, a delay value of 100 for the steps run before and after
 * an axis selection, and readonly strings for the axis tooltip format, the application name and
 * the new-file name. The rest of the fields are the window's controls: top menu, top toolbar, two
 * split containers, a function tree, and an axis selector with its context menu. Most commands
 * have both a menu item and a toolbar button, so changing a command usually means touching both
 * fields. A P/Invoke declaration exposes the Win32 GetUserDefaultLCID call, which returns the
 * current user's default locale identifier as an int.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00004;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS01001;
using CalvaVik.SetupSystem.SS01002;
using CalvaVik.SetupSystem.SS01012;
using CalvaVik.SetupSystem.SS01023;
using CalvaVik.SetupSystem.SS01040;
using CalvaVik.SetupSystem.SS04200;
using CalvaVik.SetupSystem.SS09000;

namespace CalvaVik.SetupSystem.SS01000
{
    /// <summary>メインフォーム</summary>
    public partial class FrmMain : Form
    {
        /// <summary>ヘルプディレクトリ</summary>
        private const string DIR_HELP = "Help";

        /// <summary>前、後に実行する処理の間隔</summary>
        private const int AXIS_SELECT_DELAY = 100;

        // ファンクション名
        #region ファンクション名

        /// <summary>プロジェクト</summary>
        private const string PANELNAME_Project = "Project";

        /// <summary>通信</summary>
        private const string PANELNAME_Communication = "Communication";

        /// <summary>パラメータ</summary>
        private const string PANELNAME_Parameter = "Parameter";

        /// <summary>モニタ</summary>
        private const string PANELNAME_Monitor = "Monitor";

        /// <summary>診断</summary>
        private const string PANELNAME_Diagnose = "Diagnose";

        /// <summary>試運転</summary>
        private const string PANELNAME_TestOperation = "TestOperation";

        /// <summary>調整</summary>
        private const string PANELNAME_Adjustment = "Adjustment";

        /// <summary>チューニング</summary>
        private const string PANELNAME_AutoTuning = "AutoTuning";

        /// <summary>計測</summary>
        private const string PANELNAME_Measurement = "Measurement";

        /// <summary>直接メモリアクセス</summary>
        private const string PANELNAME_DirectMemory = "DirectMemory";

        /// <summary>点位置データ</summary>
        private const string PANELNAME_PointData = "PointData";

        /// <summary>ツール</summary>
        private const string PANELNAME_Tools = "Tools";

        #endregion

        /// <summary>データファイル</summary>
        private const string PANELNAME_DataFile = "DataFile";

        /// <summary>データファイル_パラメータ</summary>
        private const string PANELNAME_DataFile_Parameter = "DataFile_Parameter";

        /// <summary>データファイル_ファンクションパラメータ</summary>
        private const string PANELNAME_DataFile_FunctinoParameter = "DataFile_FunctinoParameter";

        /// <summary>データファイル_診断</summary>
        private const string PANELNAME_DataFile_Diagnose = "DataFile_Diagnose";

        /// <summary>データファイル_操作トレース</summary>
        private const string PANELNAME_DataFile_MeasureTrace = "DataFile_MeasureTrace";

        /// <summary>データファイル_操作スクロール</summary>
        private const string PANELNAME_DataFile_MeasureScroll = "DataFile_MeasureScroll";

        /// <summary>データファイル_システム解析</summary>
        private const string PANELNAME_DataFile_MeasureAnalysis = "DataFile_MeasureAnalysis";

        /// <summary>データファイル_ドライブレコーダ</summary>
        private const string PANELNAME_DataFile_DriveRecorder = "DataFile_DriveRecorder";

        /// <summary>データファイル_DFT</summary>
        private const string PANELNAME_DataFile_DFT = "DataFile_DFT";

        /// <summary>データファイル_パラメータ比較結果</summary>
        private const string PANELNAME_DataFile_ParamCompResult = "DataFile_ParamCompResult";

        /// <summary>データファイル_スナップショット</summary>
        private const string PANELNAME_DataFile_MonitorSnapShot = "DataFile_MonitorSnapShot";

        /// <summary>データファイル_点位置データ</summary>
        private const string PANELNAME_DataFile_PointData = "DataFile_PointData";

        /// <summary>軸ツールチップの書式</summary>
        private readonly string AXIS_TIP_FORMAT;

        /// <summary>アプリケーション名</summary>
        private readonly string mApplicationName;

        /// <summary>新規ファイル名</summary>
        private readonly string mNewFile;

        /// <summary>ロード中のフォーム</summary>
        private Form mFrmLoading;

        /// <summary>アプリケーション二重起動防止用ファイルストリーム</summary>
        private FileStream dbAnchor;

        /// <summary>機能テストの実行操作を管理するオブジェクト</summary>
        private FunctionManager mFunctionManager;

        /// <summary>コンポーネント デザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Toolbar container typed as SetupAppToolStrip rather than the stock ToolStrip. The button
        /// and separator fields that follow are only references. Declaring them does not put them
        /// on this strip; an item shows only after it is added to the strip's Items collection, and
        /// the order of that collection sets its position.
        /// </summary>
        private SetupAppToolStrip dTopToolbar;
        /// <summary>[H0034] [SV1]新規プロジェクト作成</summary>
        private ToolStripButton dTopToolbar_ProjectNew;
        /// <summary>[H0002] プロジェクトを開く</summary>
        private ToolStripButton dTopToolbar_ProjectOpen;
        /// <summary>[H0002] プロジェクトを保存する</summary>
        private ToolStripButton dTopToolbar_ProjectSave;
        /// <summary>
        /// Separator for the end of the project buttons (new, open, save). It has no command of its
        /// own and only marks a group boundary.
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterProject;
        /// <summary>
        /// Its name places it after the measurement group, though it is declared beside the project
        /// items. Field order in this class has no effect on where an item sits on the strip, so
        /// rely on the name and the Items order, not on this position.
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterMeas;
        /// <summary>[H0002] 通信を開始する</summary>
        private ToolStripButton dTopToolbar_CommConnect;
        /// <summary>[H0002] 通信を切断する</summary>
        private ToolStripButton dTopToolbar_CommDisconnect;
        /// <summary>[H0002] 通信設定</summary>
        private ToolStripButton dTopToolbar_CommSetting;
        /// <summary>
        /// Separator for the end of the communication group (connect, disconnect, settings).
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterComm;
        /// <summary>[H0002] パラメータの設定</summary>
        private ToolStripButton dTopToolbar_ParamSetting;
        /// <summary>[H0034] パラメータのファイル転送</summary>
        private ToolStripButton dTopToolbar_ParamTransferToFile;
        /// <summary>[H0002] パラメータの書き込み</summary>
        private ToolStripButton dTopToolbar_ParamTransferToAmp;
        /// <summary>パラメータの比較</summary>
        private ToolStripButton dTopToolbar_ParamCompare;
        /// <summary>パラメータのセーブ</summary>
        private ToolStripButton dTopToolbar_ParamBackup;
        /// <summary>パラメータのロード</summary>
        private ToolStripButton dTopToolbar_ParamRecover;
        /// <summary>
        /// Separator for the end of the parameter group: setting, file transfer, write to
        /// amplifier, compare, backup and restore.
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterParam;
        /// <summary>[H0002] モニタの実行/停止</summary>
        private ToolStripButton dTopToolbar_Monitor;
        /// <summary>
        /// Separator for the end of the monitor group. That group has one toggle button, which both
        /// runs and stops the monitor.
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterMonitor;
        /// <summary>[H0002] アラーム履歴</summary>
        private ToolStripButton dTopToolbar_DiagAlarmHistory;
        /// <summary>[H0002] アラームクリア</summary>
        private ToolStripButton dTopToolbar_DiagAlarmClear;
        /// <summary>
        /// Separator for the end of the alarm group (alarm history and alarm clear).
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterAlarm;
        /// <summary>[H0002] 試運転速度指令</summary>
        private ToolStripButton dTopToolbar_TrialJogVelocity;
        /// <summary>[H0002] 試運転位置決め指令</summary>
        private ToolStripButton dTopToolbar_TrialJogPositioning;
        /// <summary>[H0002] 原点復帰</summary>
        private ToolStripButton dTopToolbar_TrialOriginSearch;
        /// <summary>[H0002] 磁極検出</summary>
        private ToolStripButton dTopToolbar_TrialMagnetic;
        /// <summary>[H0002] エンコーダクリア</summary>
        private ToolStripButton dTopToolbar_TrialEncoderClear;
        /// <summary>
        /// Separator for the end of the trial-run group: velocity jog, positioning jog, origin
        /// search, magnetic pole detection and encoder clear.
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterTrial;
        /// <summary>自動ノッチフィルタ</summary>
        private ToolStripButton dTopToolbar_TuningAutoNotch;
        /// <summary>自動周波数特性</summary>
        private ToolStripButton dTopToolbar_TuningAutoFrequency;
        /// <summary>調整結果を保存する</summary>
        private ToolStripButton dTopToolbar_TuningSaveResult;
        /// <summary>同相（共通）オフセット入力自動調整</summary>
        private ToolStripButton dTopToolbar_AdjustCommonOffsetAuto;
        /// <summary>Ｔ軸オフセット自動調整</summary>
        private ToolStripButton dTopToolbar_AdjustTCompOffsetAuto;
        /// <summary>同相（共通）オフセット入力手動調整</summary>
        private ToolStripButton dTopToolbar_AdjustCommonOffsetManual;
        /// <summary>Ｔ軸オフセット手動調整</summary>
        private ToolStripButton dTopToolbar_AdjustTCompOffsetManual;
        /// <summary>
        /// Declared right after the four offset adjustment buttons, although its name refers to
        /// tools. Check the Items order before assuming which group it closes.
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterTools;
        /// <summary>操作トレース実行</summary>
        private ToolStripButton dTopToolbar_MeasOperationTrace;
        /// <summary>操作スクロール実行</summary>
        private ToolStripButton dTopToolbar_MeasOperationScroll;
        /// <summary>システム解析実行</summary>
        private ToolStripButton dTopToolbar_MeasSystemAnalysis;
        /// <summary>[H0002] 直接メモリアクセス</summary>
        private ToolStripButton dTopToolbar_DirectMemory;
        /// <summary>
        /// Separator for the end of the direct memory access button, ahead of the help manual
        /// button.
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterDirectMem;
        /// <summary>[H0002] ヘルプ・マニュアル</summary>
        private ToolStripButton dTopToolbar_HelpManual;
        /// <summary>
        /// Top-level Project menu. As a ToolStripMenuItem it lists its entries in DropDownItems, so
        /// the project items declared below appear under it only once they are added there.
        /// </summary>
        private ToolStripMenuItem dTopMenu_Project;

        /// <summary>[H0034] [SV1]新規プロジェクト作成</summary>
        private ToolStripMenuItem dTopMenu_ProjectNew;
        /// <summary>[H0002] プロジェクトを開く</summary>
        private ToolStripMenuItem dTopMenu_ProjectOpen;
        /// <summary>
        /// First separator in the Project menu. It is declared between the open and save entries.
        /// </summary>
        private ToolStripSeparator dTopMenu_ProjectSeparator1;
        /// <summary>[H0002] プロジェクトを保存する</summary>
        private ToolStripMenuItem dTopMenu_ProjectSave;
        /// <summary>[003]プロジェクトを別名で保存する</summary>
        private ToolStripMenuItem dTopMenu_ProjectSaveAs;
        /// <summary>
        /// Third separator in the Project menu, declared just before the exit entry.
        /// </summary>
        private ToolStripSeparator dTopMenu_ProjectSeparator3;
        /// <summary>終了</summary>
        private ToolStripMenuItem dTopMenu_ProjectExit;
        /// <summary>
        /// Top-level Communication menu. It is the menu counterpart of the connect, disconnect and
        /// settings toolbar buttons.
        /// </summary>
        private ToolStripMenuItem dTopMenu_Communication;
        /// <summary>[H0002] 通信を開始する</summary>
        private ToolStripMenuItem dTopMenu_CommConnect;
        /// <summary>[H0002] 通信を切断する</summary>
        private ToolStripMenuItem dTopMenu_CommDisconnect;
        /// <summary>
        /// Divides connect and disconnect from the communication settings entry.
        /// </summary>
        private ToolStripSeparator dTopMenu_CommSeparator;
        /// <summary>[H0002] 通信設定</summary>
        private ToolStripMenuItem dTopMenu_CommSetting;
        /// <summary>
        /// Top-level data-file menu for the saved-result entries. The PANELNAME_DataFile constants
        /// name the matching panels, so adding an entry here usually needs a new constant too.
        /// </summary>
        private ToolStripMenuItem dTopMenu_DataFile;
        /// <summary>[H0002] パラメータ設定保存</summary>
        private ToolStripMenuItem dTopMenu_DataFileParameter;
        /// <summary>[H0002] アラーム履歴読込</summary>
        private ToolStripMenuItem dTopMenu_DataFileAlarm;
        /// <summary>[H0002] 操作トレース結果読込</summary>
        private ToolStripMenuItem dTopMenu_DataFileOperationTrace;
        /// <summary>[H0002] 操作スクロール結果読込</summary>
        private ToolStripMenuItem dTopMenu_DataFileOperationScroll;
        /// <summary>[H0002] システム解析結果読込</summary>
        private ToolStripMenuItem dTopMenu_DataFileSystemAnalysis;
        /// <summary>
        /// Top-level Window menu. No child items are declared for it in this class.
        /// </summary>
        private ToolStripMenuItem dTopMenu_Window;
        /// <summary>
        /// Top-level Help menu, parent of the manual and version entries.
        /// </summary>
        private ToolStripMenuItem dTopMenu_Help;
        /// <summary>[H0002] ヘルプ・マニュアル</summary>
        private ToolStripMenuItem dTopMenu_HelpManual;
        /// <summary>
        /// Version entry of the Help menu. Unlike its neighbours it has no toolbar counterpart.
        /// </summary>
        private ToolStripMenuItem dTopMenu_HelpVersion;
        /// <summary>
        /// Menu bar container typed as SetupAppMenuStrip. The top-level menu items above appear on
        /// the bar only after they are added to its Items collection.
        /// </summary>
        private SetupAppMenuStrip dTopMenu;

        /// <summary>調整</summary>
        private ToolStripMenuItem dTopMenu_FuncAdjust;
        /// <summary>[H0002] 同相（共通）オフセット入力自動調整</summary>
        private ToolStripMenuItem dTopMenu_FuncAdjustCommonOffsetAuto;
        /// <summary>[H0002] Ｔ軸オフセット自動調整</summary>
        private ToolStripMenuItem dTopMenu_FuncAdjustTCompOffsetAuto;
        /// <summary>[H0002] 同相（共通）オフセット入力手動調整</summary>
        private ToolStripMenuItem dTopMenu_FuncAdjustCommonOffsetManual;
        /// <summary>[H0002] Ｔ軸オフセット手動調整</summary>
        private ToolStripMenuItem dTopMenu_FuncAdjustTCompOffsetManual;
        /// <summary>
        /// SplitContainer field. A SplitContainer always has exactly two panels, Panel1 and Panel2,
        /// divided by a splitter the user can drag.
        /// </summary>
        private SplitContainer dMenuPanelSplitter;
        /// <summary>
        /// Second SplitContainer, with its own pair of panels and splitter. The two splitters are
        /// sized independently.
        /// </summary>
        private SplitContainer dPanelAxisSplitter;
        /// <summary>
        /// Function tree typed as ButtonTreeView. The PANELNAME constants for project,
        /// communication, parameter and the other functions give the names its entries can be
        /// matched against.
        /// </summary>
        private ButtonTreeView dFunctionMenu;
        /// <summary>
        /// Right-click menu for axes. A ContextMenuStrip opens only for a control whose
        /// ContextMenuStrip property refers to it.
        /// </summary>
        private ContextMenuStrip dAxisContextMenu;
        /// <summary>
        /// Axis context menu entry for connect. It is the per-axis counterpart of the Communication
        /// menu's connect entry.
        /// </summary>
        private ToolStripMenuItem dAxisContextMenu_Connect;
        /// <summary>
        /// Axis context menu entry for disconnect. It is the per-axis counterpart of the
        /// communication disconnect commands.
        /// </summary>
        private ToolStripMenuItem dAxisContextMenu_Disconnect;
        /// <summary>
        /// Axis context menu entry for properties.
        /// </summary>
        private ToolStripMenuItem dAxisContextMenu_Property;
        /// <summary>
        /// Separator inside the axis context menu.
        /// </summary>
        private ToolStripSeparator dAxisContextMenu_Separator;
        /// <summary>
        /// Second separator of the Project menu, declared apart from the other two. Its place in
        /// the drop-down comes from DropDownItems, not from this position.
        /// </summary>
        private ToolStripSeparator dTopMenu_ProjectSeparator2;

        /// <summary>[H0002] サーボアンプ情報</summary>
        private ToolStripMenuItem dTopMenu_ProjectAmpInfo;
        /// <summary>
        /// Top-level Option menu, parent of the option settings entry.
        /// </summary>
        private ToolStripMenuItem dTopMenu_Option;
        /// <summary>[001]Setup Option設定</summary>
        private ToolStripMenuItem dTopMenu_OptionSettings;
        /// <summary>
        /// Top-level Function menu. It is the parent of the parameter, monitor, diagnose, trial,
        /// tuning, measurement, adjust, point data and direct memory submenus.
        /// </summary>
        private ToolStripMenuItem dTopMenu_Function;
        /// <summary>
        /// Parameter submenu of the Function menu. It holds setting, file transfer, write, compare,
        /// backup, restore, conversion, edit permission and initialization.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncParameter;
        /// <summary>[H0002] パラメータの設定</summary>
        private ToolStripMenuItem dTopMenu_FuncParamSetting;
        /// <summary>[H0002] パラメータのファイル転送</summary>
        private ToolStripMenuItem dTopMenu_FuncParamTranserToFile;
        /// <summary>[H0002] パラメータの書き込み</summary>
        private ToolStripMenuItem dTopMenu_FuncParamTranserToAmp;
        /// <summary>[H0002] パラメータの比較</summary>
        private ToolStripMenuItem dTopMenu_FuncParamCompare;
        /// <summary>
        /// Second parameter submenu separator. It is declared just before the backup and restore
        /// entries.
        /// </summary>
        private ToolStripSeparator dTopMenu_FuncParamSeparator2;
        /// <summary>パラメータのセーブ</summary>
        private ToolStripMenuItem dTopMenu_FuncParamBackup;
        /// <summary>パラメータのロード</summary>
        private ToolStripMenuItem dTopMenu_FuncParamRecover;
        /// <summary>
        /// Monitor submenu of the Function menu.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncMonitorGroup;
        /// <summary>
        /// Diagnose submenu. It groups alarm history, alarm clear, warning history and lifespan
        /// entries.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncDiagnose;
        /// <summary>[H0002] アラーム履歴</summary>
        private ToolStripMenuItem dTopMenu_FuncDiagAlarmHistory;
        /// <summary>[H0002] アラームクリア</summary>
        private ToolStripMenuItem dTopMenu_FuncDiagAlarmClear;
        /// <summary>
        /// Trial-run submenu. It groups velocity jog, positioning jog, origin search, magnetic
        /// pole, encoder clear, brake control and encoder baud rate entries.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncTrial;
        /// <summary>[H0002] 試運転速度指令</summary>
        private ToolStripMenuItem dTopMenu_FuncTrialJogVelocity;
        /// <summary>[H0002] 試運転位置決め指令</summary>
        private ToolStripMenuItem dTopMenu_FuncTrialJogPositioning;
        /// <summary>[H0002] 原点復帰</summary>
        private ToolStripMenuItem dTopMenu_FuncTrialOriginSearch;
        /// <summary>[H0002] 磁極検出</summary>
        private ToolStripMenuItem dTopMenu_FuncTrialMagneticPole;
        /// <summary>[H0002] エンコーダクリア</summary>
        private ToolStripMenuItem dTopMenu_FuncTrialEncoderClear;
        /// <summary>
        /// Tuning submenu. It groups notch and frequency functions, result saving and the condition
        /// and auto-tuning entries.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncTuning;
        /// <summary>[H0034] 自動ノッチフィルタ</summary>
        private ToolStripMenuItem dTopMenu_FuncTuningAutoNotch;
        /// <summary>自動周波数特性</summary>
        private ToolStripMenuItem dTopMenu_FuncTuningAutoFrequency;
        /// <summary>調整結果を保存する</summary>
        private ToolStripMenuItem dTopMenu_FuncTuningSaveResult;
        /// <summary>
        /// Measurement submenu. It groups operation trace, operation scroll, system analysis and
        /// drive recorder.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncMeasurement;
        /// <summary>操作トレース実行</summary>
        private ToolStripMenuItem dTopMenu_FuncMeasOperationTrace;
        /// <summary>操作スクロール実行</summary>
        private ToolStripMenuItem dTopMenu_FuncMeasOperationScroll;
        /// <summary>システム解析実行</summary>
        private ToolStripMenuItem dTopMenu_FuncMeasSystemAnalysis;
        /// <summary>
        /// Direct memory access entry of the Function menu. It is the menu counterpart of
        /// dTopToolbar_DirectMemory.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncDirectMemory;
        /// <summary>データファイル_DFT</summary>
        private ToolStripMenuItem dTopMenu_DataFileDFT;
        /// <summary>
        /// Axis selector control. AXIS_TIP_FORMAT holds the format for its tooltips, and
        /// AXIS_SELECT_DELAY is the interval between the steps run before and after a selection.
        /// </summary>
        private AxisSelector dAxisSelector;
        /// <summary>
        /// Drive recorder run entry of the Measurement submenu. It pairs with
        /// dTopToolbar_MeasDriveRecorder, and the result-loading side pairs with
        /// dTopMenu_DataFileDriveRecorder.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncMeasDriveRecorder;
        /// <summary>[H0034] [SV1]ドライブレコーダ実行</summary>
        private ToolStripButton dTopToolbar_MeasDriveRecorder;
        /// <summary>[H0034] [SV1]ドライブレコーダ結果読込</summary>
        private ToolStripMenuItem dTopMenu_DataFileDriveRecorder;
        /// <summary>
        /// Separator in the Adjust submenu.
        /// </summary>
        private ToolStripSeparator dTopMenu_FuncAdjustSeparator;
        /// <summary>
        /// Submenu for the common offset adjustment. It groups the automatic and manual variants
        /// declared earlier.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncAdjustCommonOffset;
        /// <summary>
        /// Submenu for the T-axis offset adjustment. It groups the automatic and manual variants.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncAdjustTCompOffset;
        /// <summary>
        /// Toolbar separator for the end of the tuning group.
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterTuning;
        /// <summary>[H0034] 同相（共通）オフセット調整（自動調整・手動調整）</summary>
        private ToolStripButton dTopToolbar_AdjustCommonOffset;
        /// <summary>[H0034] Ｔ軸オフセット調整（自動調整・手動調整）</summary>
        private ToolStripButton dTopToolbar_AdjustTCompOffset;
        /// <summary>区分線1</summary>
        private ToolStripSeparator dTopMenu_FuncDiagSeparator;
        /// <summary>警告履歴</summary>
        private ToolStripMenuItem dTopMenu_FuncDiagWarning;
        /// <summary>[H0034] [SV1]警告履歴</summary>
        private ToolStripButton dTopToolbar_DiagWarning;
        /// <summary>[H0002] 機能固有パラメータの設定</summary>
        private ToolStripMenuItem dTopMenu_FuncFuncParamSetting;
        /// <summary>[H0002] 機能固有パラメータ保存</summary>
        private ToolStripMenuItem dTopMenu_DataFileFuncParam;
        /// <summary>[H0002] 機能固有パラメータの設定</summary>
        private ToolStripButton dTopToolbar_ParamFuncSetting;

        /// <summary>[003]調整条件設定</summary>
        private ToolStripMenuItem dTopMenu_FuncTuningCondition;
        /// <summary>[003]調整条件参照</summary>
        private ToolStripMenuItem dTopMenu_FuncTuningCondView;
        /// <summary>[003]内部指令オートチューニング</summary>
        private ToolStripMenuItem dTopMenu_FuncTuningExecuteInternal;
        /// <summary>[003]外部指令オートチューニング</summary>
        private ToolStripMenuItem dTopMenu_FuncTuningExecuteExternal;
        /// <summary>
        /// First separator in the Tuning submenu. It is declared beside the condition and
        /// auto-tuning entries.
        /// </summary>
        private ToolStripSeparator dTopMenu_FuncTuningSeparator1;
        /// <summary>[H0002] オートチューニング条件設定</summary>
        private ToolStripButton dTopToolbar_TuningCondition;
        /// <summary>[H0002] オートチューニング条件参照</summary>
        private ToolStripButton dTopToolbar_TuningCondView;
        /// <summary>[H0002] 内部指令オートチューニング</summary>
        private ToolStripButton dTopToolbar_TuningExecInternal;
        /// <summary>[H0002] 外部指令オートチューニング</summary>
        private ToolStripButton dTopToolbar_TuningExecExternal;
        /// <summary>
        /// Toolbar separator for the end of the tuning-assist buttons: condition setting, condition
        /// view, and internal and external command auto-tuning.
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterTuneAssist;

        /// <summary>設置　チューニング用ノッチフィルタ保存</summary>
        private ToolStripMenuItem dTopMenu_FuncTuningSaveAdaptNotch;
        /// <summary>[H0002] チューニング用ノッチフィルタ保存</summary>
        private ToolStripButton dTopToolbar_TuningSaveAdaptNotch;

        /// <summary>[H0034] パラメータの種別変換</summary>
        private ToolStripMenuItem dTopMenu_FuncParamConversion;
        /// <summary>[H0034] パラメータの種別変換</summary>
        private ToolStripButton dTopToolbar_ParamConversion;

        /// <summary>[H0034]パラメータの編集許可／禁止設定</summary>
        private ToolStripMenuItem dTopMenu_FuncParamEditPermission;
        /// <summary>
        /// First separator in the parameter submenu.
        /// </summary>
        private ToolStripSeparator dTopMenu_FuncParamSeparator1;
        /// <summary>
        /// Third separator in the parameter submenu. It is declared beside the edit permission and
        /// initialization entries.
        /// </summary>
        private ToolStripSeparator dTopMenu_FuncParamSeparator3;
        /// <summary>[H0034]パラメータの初期化</summary>
        private ToolStripMenuItem dTopMenu_FuncParamInit;
        /// <summary>[H0034]パラメータの編集許可／禁止設定</summary>
        private ToolStripButton dTopToolbar_ParamEditPermission;
        /// <summary>[H0034]パラメータの初期化</summary>
        private ToolStripButton dTopToolbar_ParamInit;
        /// <summary>[H0034] ブレーキ制御（サーボオン・サーボオフ）</summary>
        private ToolStripButton dTopToolbar_TrialBrakeControl;
        /// <summary>[H0034]</summary>
        private ToolStripMenuItem dTopMenu_FuncTrialBrakeControl;

        /// <summary>[H0034]寿命・経過情報参照</summary>
        private ToolStripMenuItem dTopMenu_FuncDiagLifespan;
        /// <summary>[H0034]寿命・経過情報参照</summary>
        private ToolStripButton dTopToolbar_DiagLifespan;

        /// <summary>パラメータ比較結果読込</summary>
        private ToolStripMenuItem dTopMenu_DataFileParamCompResult;
        /// <summary>モニタスナップショット</summary>
        private ToolStripMenuItem dTopMenu_DataFileMonitor;

        /// <summary>[H0034]点位置データ設定</summary>
        private ToolStripButton dTopToolbar_PointDataSet;
        /// <summary>
        /// Toolbar separator for the end of the point data group: setting, file transfer and write.
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterPointData;
        /// <summary>[H0034] 点位置データ</summary>
        private ToolStripMenuItem dTopMenu_FuncPointData;
        /// <summary>[H0034] 点位置データ設定</summary>
        private ToolStripMenuItem dTopMenu_FuncPointDataSet;
        /// <summary>
        /// Separator inside the point data submenu. It is declared between the setting entry and
        /// the transfer entries.
        /// </summary>
        private ToolStripSeparator dTopMenu_FuncPointDataSeparator;
        /// <summary>[H0034] 点位置データのファイル転送</summary>
        private ToolStripMenuItem dTopMenu_FuncPointDataTransferToFile;
        /// <summary>[H0034] 点位置データの書き込み</summary>
        private ToolStripMenuItem dTopMenu_FuncPointDataTransferToAmp;

        /// <summary>[H0034] 点位置データのファイル転送</summary>
        private ToolStripButton dTopToolbar_PointDataTransferToFile;
        /// <summary>[H0034] 点位置データの書き込み</summary>
        private ToolStripButton dTopToolbar_PointDataTransferToAmp;
        /// <summary>[H0034] 点位置データファイル転送参照</summary>
        private ToolStripMenuItem dTopMenu_DataPointData;

        /// <summary>[H0034] モニタ</summary>
        private ToolStripMenuItem dTopMenu_FuncMonitor;
        /// <summary>[H0034] 履歴モニタ画面</summary>
        private ToolStripMenuItem dTopMenu_FuncStatusHistory;
        /// <summary>[H0034] 履歴モニタ画面</summary>
        private ToolStripButton dTopToolbar_StatusHistory;
        /// <summary>[H0034]I/Oモニタ</summary>
        private ToolStripButton dTopToolbar_MonitorIO;
        /// <summary>[H0034]I/Oモニタ 画面</summary>
        private ToolStripMenuItem dTopMenu_FuncMonitorIO;

        /// <summary>[H0034]区分線2</summary>
        private ToolStripSeparator dTopMenu_FuncTuningSeparator2;
        /// <summary>[H0034]手動チューニング</summary>
        private ToolStripMenuItem dTopMenu_AdvancedTuning;
        /// <summary>[H0034]手動チューニング</summary>
        private ToolStripButton dTopToolbar_AdvancedTuning;
        /// <summary>[H0034] エンコーダ通信設定</summary>
        private ToolStripButton dTopToolbar_TrialEncoderBaudrateSetting;
        /// <summary>[H0034] エンコーダ通信設定</summary>
        private ToolStripMenuItem dTopMenu_FuncTrialEncoderBaudrateSetting;

        /// <summary>[S0008]ツール</summary>
        private ToolStripMenuItem dTopMenu_Tool;
        /// <summary>[S0008]データアップローダー</summary>
        private ToolStripMenuItem dTopMenu_ToolDataUploader;
        /// <summary>
        /// Toolbar separator named for the end of the adjust group. It is declared together with
        /// the data uploader tool button.
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterAdjust;
        /// <summary>[S0008]データアップローダー</summary>
        private ToolStripButton dTopToolbar_ToolDataUploader;

        /// <summary>ユーザーの既定ロケールIDを取得する</summary>
        /// <returns>ロケールID</returns>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int GetUserDefaultLCID();
    }
}
