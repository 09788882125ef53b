/*
 * Declares part of a Windows Forms window class. The parts shown are a kernel32 import that
 * returns the user's default locale ID, and constants naming a help folder and a help file. There
 * is also a 100 ms idle time between the first axis selection after startup and the first command
 * sent. The rest is designer-held toolbar, menu, splitter, context-menu and axis-selector fields,
 * plus per-instance state and the Dispose override. The readonly strings have no initializer, so
 * C# only lets a constructor assign them. The FileStream field that detects a second running
 * instance and the function manager are set elsewhere in the class.
 */
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00040;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Enumeration;
using CalvaVik.SetupSystem.SS00100.EventArgs;
using CalvaVik.SetupSystem.SS00100.Form;
using CalvaVik.SetupSystem.SS00100.Struct;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS00800;
using CalvaVik.SetupSystem.SS01001;
using CalvaVik.SetupSystem.SS01002;
using CalvaVik.SetupSystem.SS01012;
using CalvaVik.SetupSystem.SS01023;
using CalvaVik.SetupSystem.SS01030;
using CalvaVik.SetupSystem.SS01070;
using CalvaVik.SetupSystem.SS01080;
using CalvaVik.SetupSystem.SS01150;
using CalvaVik.SetupSystem.SS01170;
using CalvaVik.SetupSystem.SS04200;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01000
{
    public partial class FrmMain : Form
    {
        #region DllImport API

        /// <summary>
        /// ユーザの既定の地域設定を返します。
        /// </summary>
        /// <returns>地域設定ID</returns>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int GetUserDefaultLCID();

        #endregion

        #region 定数

        /// <summary> ヘルプフォルダ名 </summary>
        private const string DIR_HELP = "Help";

        /// <summary> ヘルプファイル名 </summary>
        private const string HELP_FILENAME = "RENLAVEL-MotorSetup.chm";

        /// <summary> ミリ秒単位：アプリ起動直後初回の起動中軸選択直後からコマンド送信開始までのアイドル時間 </summary>
        private const int AXIS_SELECT_DELAY = 100;

        #endregion

        #region コントロール

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Toolbar buttons, grouped by function area. Many share a suffix with a top-menu item
        /// declared below, such as ParamSetting here and FuncParamSetting there, so when adding,
        /// renaming or enabling a command, check both lists.
        /// </summary>
        private SetupAppToolStrip dTopToolbar;
        private ToolStripButton dTopToolbar_ProjectNew;
        private ToolStripButton dTopToolbar_ProjectOpen;
        private ToolStripButton dTopToolbar_ProjectSave;
        /// <summary>
        /// ToolStripSeparator only draws a divider and raises no command. Each separator named
        /// After... closes the group that its suffix names, such as projects or measurement.
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterProject;
        private ToolStripSeparator dTopToolbar_AfterMeas;
        private ToolStripButton dTopToolbar_CommConnect;
        private ToolStripButton dTopToolbar_CommDisconnect;
        private ToolStripButton dTopToolbar_CommSetting;
        private ToolStripSeparator dTopToolbar_AfterComm;
        private ToolStripButton dTopToolbar_ParamSetting;
        private ToolStripButton dTopToolbar_ParamTransferToFile;
        private ToolStripButton dTopToolbar_ParamTransferToAmp;
        private ToolStripButton dTopToolbar_ParamCompare;
        private ToolStripButton dTopToolbar_ParamBackup;
        private ToolStripButton dTopToolbar_ParamRecover;
        private ToolStripSeparator dTopToolbar_AfterParam;
        private ToolStripButton dTopToolbar_Monitor;
        private ToolStripSeparator dTopToolbar_AfterMonitor;
        private ToolStripButton dTopToolbar_DiagAlarmHistory;
        private ToolStripButton dTopToolbar_DiagAlarmClear;
        private ToolStripSeparator dTopToolbar_AfterAlarm;
        private ToolStripButton dTopToolbar_TrialJogVelocity;
        private ToolStripButton dTopToolbar_TrialJogPositioning;
        private ToolStripButton dTopToolbar_TrialOriginSearch;
        private ToolStripButton dTopToolbar_TrialMagnetic;
        private ToolStripButton dTopToolbar_TrialEncoderClear;
        private ToolStripSeparator dTopToolbar_AfterTrial;
        private ToolStripButton dTopToolbar_TuningAutoNotch;
        private ToolStripButton dTopToolbar_TuningAutoFrequency;
        private ToolStripButton dTopToolbar_TuningSaveResult;
        private ToolStripButton dTopToolbar_AdjustCommonOffsetAuto;
        private ToolStripButton dTopToolbar_AdjustTCompOffsetAuto;
        private ToolStripButton dTopToolbar_AdjustCommonOffsetManual;
        private ToolStripButton dTopToolbar_AdjustTCompOffsetManual;
        private ToolStripSeparator dTopToolbar_AfterAdjust;
        private ToolStripButton dTopToolbar_MeasOperationTrace;
        private ToolStripButton dTopToolbar_MeasOperationScroll;
        private ToolStripButton dTopToolbar_MeasSystemAnalysis;
        private ToolStripButton dTopToolbar_DirectMemory;
        private ToolStripSeparator dTopToolbar_AfterDirectMem;
        private ToolStripButton dTopToolbar_HelpManual;
        /// <summary>
        /// Items of the top menu bar. Top-level items such as Project, Communication, DataFile,
        /// Function, Option and Help act as parents, and their child fields carry the parent's name
        /// as a prefix, for example ProjectNew under Project.
        /// </summary>
        private ToolStripMenuItem dTopMenu_Project;
        private ToolStripMenuItem dTopMenu_ProjectNew;
        private ToolStripMenuItem dTopMenu_ProjectOpen;
        private ToolStripSeparator dTopMenu_ProjectSeparator1;
        private ToolStripMenuItem dTopMenu_ProjectSave;
        private ToolStripMenuItem dTopMenu_ProjectSaveAs;
        private ToolStripSeparator dTopMenu_ProjectSeparator3;
        private ToolStripMenuItem dTopMenu_ProjectExit;
        private ToolStripMenuItem dTopMenu_Communication;
        private ToolStripMenuItem dTopMenu_CommConnect;
        private ToolStripMenuItem dTopMenu_CommDisconnect;
        private ToolStripSeparator dTopMenu_CommSeparator;
        private ToolStripMenuItem dTopMenu_CommSetting;
        private ToolStripMenuItem dTopMenu_DataFile;
        private ToolStripMenuItem dTopMenu_DataFileParameter;
        private ToolStripMenuItem dTopMenu_DataFileAlarm;
        private ToolStripMenuItem dTopMenu_DataFileOperationTrace;
        private ToolStripMenuItem dTopMenu_DataFileOperationScroll;
        private ToolStripMenuItem dTopMenu_DataFileSystemAnalysis;
        private ToolStripMenuItem dTopMenu_Window;
        private ToolStripMenuItem dTopMenu_Help;
        private ToolStripMenuItem dTopMenu_HelpManual;
        private ToolStripMenuItem dTopMenu_HelpVersion;
        /// <summary>
        /// Field order carries no meaning here. The menu hierarchy and the order of toolbar items
        /// come from how items are added to their parent collections, not from where the fields are
        /// declared, so this host can follow its own items.
        /// </summary>
        private SetupAppMenuStrip dTopMenu;
        private ToolStripMenuItem dTopMenu_FuncAdjust;
        private ToolStripMenuItem dTopMenu_FuncAdjustCommonOffsetAuto;
        private ToolStripMenuItem dTopMenu_FuncAdjustTCompOffsetAuto;
        private ToolStripMenuItem dTopMenu_FuncAdjustCommonOffsetManual;
        private ToolStripMenuItem dTopMenu_FuncAdjustTCompOffsetManual;
        /// <summary>
        /// A SplitContainer splits its area into two panels with a movable bar. Which controls sit
        /// in each of these two splitters' panels is decided where the controls are added to the
        /// panels.
        /// </summary>
        private SplitContainer dMenuPanelSplitter;
        private SplitContainer dPanelAxisSplitter;
        private ButtonTreeView dFunctionMenu;
        /// <summary>
        /// Context menu with connect, disconnect and property items divided by a separator. A
        /// ContextMenuStrip appears only when it is assigned to a control's ContextMenuStrip
        /// property or shown explicitly.
        /// </summary>
        private ContextMenuStrip dAxisContextMenu;
        private ToolStripMenuItem dAxisContextMenu_Connect;
        private ToolStripMenuItem dAxisContextMenu_Disconnect;
        private ToolStripMenuItem dAxisContextMenu_Property;
        private ToolStripSeparator dAxisContextMenu_Separator;
        private ToolStripSeparator dTopMenu_ProjectSeparator2;
        private ToolStripMenuItem dTopMenu_ProjectAmpInfo;
        private ToolStripMenuItem dTopMenu_Option;
        private ToolStripMenuItem dTopMenu_OptionSettings;
        private ToolStripMenuItem dTopMenu_Function;
        private ToolStripMenuItem dTopMenu_FuncParameter;
        private ToolStripMenuItem dTopMenu_FuncParamSetting;
        /// <summary>
        /// These two fields are spelled Transer, while the matching toolbar fields are spelled
        /// Transfer, so search for both spellings when tracing the transfer-to-file and
        /// transfer-to-amp commands.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncParamTranserToFile;
        private ToolStripMenuItem dTopMenu_FuncParamTranserToAmp;
        private ToolStripMenuItem dTopMenu_FuncParamCompare;
        private ToolStripSeparator dTopMenu_FuncParamSeparator;
        private ToolStripMenuItem dTopMenu_FuncParamBackup;
        private ToolStripMenuItem dTopMenu_FuncParamRecover;
        /// <summary>
        /// Monitor is a single item rather than a parent, matching the lone Monitor toolbar button
        /// followed by its own separator.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncMonitor;
        private ToolStripMenuItem dTopMenu_FuncDiagnose;
        private ToolStripMenuItem dTopMenu_FuncDiagAlarmHistory;
        private ToolStripMenuItem dTopMenu_FuncDiagAlarmClear;
        private ToolStripMenuItem dTopMenu_FuncTrial;
        private ToolStripMenuItem dTopMenu_FuncTrialJogVelocity;
        private ToolStripMenuItem dTopMenu_FuncTrialJogPositioning;
        private ToolStripMenuItem dTopMenu_FuncTrialOriginSearch;
        private ToolStripMenuItem dTopMenu_FuncTrialMagneticPole;
        private ToolStripMenuItem dTopMenu_FuncTrialEncoderClear;
        private ToolStripMenuItem dTopMenu_FuncTuning;
        private ToolStripMenuItem dTopMenu_FuncTuningAutoNotch;
        private ToolStripMenuItem dTopMenu_FuncTuningAutoFrequency;
        private ToolStripMenuItem dTopMenu_FuncTuningSaveResult;
        private ToolStripMenuItem dTopMenu_FuncMeasurement;
        private ToolStripMenuItem dTopMenu_FuncMeasOperationTrace;
        private ToolStripMenuItem dTopMenu_FuncMeasOperationScroll;
        private ToolStripMenuItem dTopMenu_FuncMeasSystemAnalysis;
        /// <summary>
        /// Direct memory sits directly under Function with no children, like Monitor. It pairs with
        /// the DirectMemory toolbar button, which has its own separator after it.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncDirectMemory;
        private ToolStripMenuItem dTopMenu_DataFileDFT;
        private AxisSelector dAxisSelector;
        /// <summary>
        /// From here on the fields add further commands: drive recorder, extra offset items,
        /// warning, function-parameter setting and tuning-condition items. Each has a field in both
        /// the menu and toolbar lists, and the drive recorder also has a data-file menu entry.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncMeasDriveRecorder;
        private ToolStripButton dTopToolbar_MeasDriveRecorder;
        private ToolStripMenuItem dTopMenu_DataFileDriveRecorder;
        /// <summary>
        /// This separator and the two items that follow belong to the Adjust menu alongside its
        /// four Auto and Manual offset items declared earlier, giving six items in all.
        /// </summary>
        private ToolStripSeparator dTopMenu_FuncAdjustSeparator;
        private ToolStripMenuItem dTopMenu_FuncAdjustCommonOffset;
        private ToolStripMenuItem dTopMenu_FuncAdjustTCompOffset;
        /// <summary>
        /// Separates the tuning buttons from the adjust buttons that follow it.
        /// </summary>
        private ToolStripSeparator dTopToolbar_AfterTuning;
        private ToolStripButton dTopToolbar_AdjustCommonOffset;
        private ToolStripButton dTopToolbar_AdjustTCompOffset;
        /// <summary>
        /// Divides the Diagnose menu so that the warning item stands apart from alarm history and
        /// alarm clear.
        /// </summary>
        private ToolStripSeparator dTopMenu_FuncDiagSeparator;
        private ToolStripMenuItem dTopMenu_FuncDiagWarning;
        private ToolStripButton dTopToolbar_DiagWarning;
        /// <summary>
        /// Function-parameter setting has three fields: a Function menu item, a DataFile menu item
        /// and a toolbar button.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncFuncParamSetting;
        private ToolStripMenuItem dTopMenu_DataFileFuncParam;
        private ToolStripButton dTopToolbar_ParamFuncSetting;
        /// <summary>
        /// Tuning-condition submenu: a parent item with view and internal/external execute items,
        /// split by a separator. The toolbar mirrors it with four buttons and a closing separator.
        /// </summary>
        private ToolStripMenuItem dTopMenu_FuncTuningCondition;
        private ToolStripMenuItem dTopMenu_FuncTuningCondView;
        private ToolStripMenuItem dTopMenu_FuncTuningExecuteInternal;
        private ToolStripMenuItem dTopMenu_FuncTuningExecuteExternal;
        private ToolStripSeparator dTopMenu_FuncTuningSeparator;
        private ToolStripButton dTopToolbar_TuningCondition;
        private ToolStripButton dTopToolbar_TuningCondView;
        private ToolStripButton dTopToolbar_TuningExecInternal;
        private ToolStripButton dTopToolbar_TuningExecExternal;
        private ToolStripSeparator dTopToolbar_AfterTuneAssist;

        #endregion

        #region フィールド

        /// <summary> ツールヒント：軸情報文字列フォーマット </summary>
        private readonly string AXIS_TIP_FORMAT;
        /// <summary> アプリケーション名 </summary>
        private readonly string mApplicationName;
        /// <summary> 新規ファイル名 </summary>
        private readonly string mNewFile;
        /// <summary> ローディング画面フォーム </summary>
        private Form mFrmLoading;

        /// <summary> アプリ多重起動検出アンカー </summary>
        private FileStream dbAnchor;
        /// <summary> 機能管理オブジェクト </summary>
        private FunctionManager mFunctionManager;

        #endregion

        #region Dispose

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is false when the call comes from a finalizer. In that case other
            // managed objects may already have been finalized, so the designer container is
            // released only on an explicit Dispose. The null check covers the case where
            // components was never assigned.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component that was added to it, so none
                // of them needs its own call here.
                components.Dispose();
            }
            // Runs on both paths so that Form can release its window handle and child controls.
            // Leaving it out would leave the native window alive after this form is disposed.
            base.Dispose(disposing);
        }

        #endregion
    }
}
