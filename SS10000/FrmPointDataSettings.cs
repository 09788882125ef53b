/*
 * Implements a point data editing window that works either online, on a connected axis opened with
 * OPEN_KBN.AMP, or offline, on data that an edit-mode wizard loads from a file or creates new. On
 * load it builds a PointDataManager, collects the status rows, and checks that every parameter and
 * point key read later exists. When online it then reads all data from the amplifier. After that
 * it fills the point data control, takes a baseline copy of the parameters and starts a periodic
 * status monitor. The point data control and the three operation tab controls all receive the same
 * PointData, and change detection compares it against ParamBackup and against the Original
 * versions of the displayed DataRows until ConfirmPointData accepts the current state. ToSave
 * drives the save or write questions for closing, disconnection and leaving the point data tab,
 * while file saving, text export and amplifier reads and writes run in helpers that pause the
 * status monitor around their work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00000.Properties;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Utils;
using static CalvaVik.SetupSystem.SS00100.Utils.ParameterMonitor;
using CalvaVik.SetupSystem.SS10000.Communication;
using CalvaVik.SetupSystem.SS10000.Data;
using CalvaVik.SetupSystem.SS10000.PointDataSetting;
using CalvaVik.SetupSystem.SS10000.Properties;
using CalvaVik.SetupSystem.SS10000.UIParts;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS00510.Properties;
using ErrorEventArgs = CalvaVik.SetupSystem.SS00100.Utils.ParameterMonitor.ErrorEventArgs;
using Resources = CalvaVik.SetupSystem.SS10000.Properties.Resources;

namespace CalvaVik.SetupSystem.SS10000
{
    /// ====================================================================
    /// <summary>
    ///     ポイントデータ設定画面クラス</summary>
    /// --------------------------------------------------------------------
    public class FrmPointDataSettings : FrmSS00101
    {
        #region メンバ・プロパティ
        private static readonly string HELP_FILENAME = ResourceSpceificCustomer.SS01000_01;

        private const string DIR_HELP = "Help";
        /// <summary>
        /// Division key paired with an application number in TBL_500 lookups. createAmpStatusInfo
        /// and setAmpStatusInfo both select with it, so the "001" row that setAmpStatusInfo
        /// rewrites is the same row whose entry was built at load.
        /// </summary>
        private const string DBAppDivPointDataCommon = "400";
        /// <summary>
        /// Assigned to the status monitor's Interval in initOnlineMode. Offline forms never start
        /// the monitor, so the value only matters online.
        /// </summary>
        private const int AmpStatusMonitorInterval = 1000;
        /// <summary>
        /// Windows locale identifier for English (United States). outputTextFile loads the language
        /// table with it, so exported table texts use that language whenever the table returns a
        /// row for it.
        /// </summary>
        private const int EnglishLocaleLCID = 1033;
        /// <summary>
        /// Progress steps for each changed point during write and verify write.
        /// writeChangePointDataAndVrify uses the same constant for the bar maximum and for each
        /// write event, so the two always stay in step when the value changes.
        /// </summary>
        private const int WriteAndVrifyWriteCoef = 3;

        /// <summary>ドライバ状態</summary>
        private PointDataManager PointData;

        /// <summary>
        /// Status area entries keyed by application number, at most "000" to "003" and only those
        /// found in the database. createAmpStatusInfo fills it, setAmpStatusInfo replaces entry
        /// "001", initOnlineMode registers the values with the monitor, and
        /// ampStatusMonitor_ReceiveValue matches received addresses against it.
        /// </summary>
        private Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo> AmpStatusInfo;
        /// <summary>
        /// Baseline of the parameter hex strings, keyed like PointData.ParameterSettingValue. The
        /// wizard callback, OnLoad and ConfirmPointData assign it, and IsChangedToSaveObject
        /// compares against it. While it is null, parameter edits are not counted as changes at
        /// all.
        /// </summary>
        private Dictionary<string, string> ParamBackup;

        /// <summary>
        /// Stays false until OnLoad has finished every step. While it is false, OnFormClosing asks
        /// nothing and ParamDsipChanged leaves the window height alone. A form closed during load,
        /// or left open after a read failure, therefore closes without any prompt.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// The tab that was active before the current Selecting event. Selecting reports only the
        /// destination page, so this field tells tabChange_SourceClose which page to stop or check.
        /// initDispItem sets it to the point data tab, and the Selecting handler updates it only
        /// after both checks pass.
        /// </summary>
        private TabPage selectedTab;
        /// <summary>
        /// Set when OnFormClosing begins and cleared again if the close is cancelled.
        /// asyncUIMethodInvoke and the posted monitor callback both test it, so status values are
        /// not written into the controls of a closing form.
        /// </summary>
        private bool isClosed;
        /// <summary>
        /// Table item manager built for the export language in outputTextFile. createTableText
        /// reads it, so table texts can only be produced after outputTextFile has created it.
        /// </summary>
        private DSTableItemManager dsTableMngForOutputText;

        /// =====================================================================
        /// <summary>
        ///     排他管理するフォームを取得する</summary>
        /// <value>排他管理するフォーム</value>
        /// <remarks>
        ///     ポイントデータ設定画面は、"ポイントデータ設定画面","試験運転画面","原点復帰画面","位置決め動作画面"起
        ///     動中に他のフォームを起動できないようにする。</remarks>
        /// ---------------------------------------------------------------------
        public override FORM_TYPE ExclusiveForms
        {
            // A fixed set of FORM_TYPE flags. IsNewFormOpen, running on an already open form,
            // tests only the lowest bit of the opening form's value. 0x18CF has that bit set, so a
            // second instance of this form opened online on the same axis is refused.
            get { return (FORM_TYPE) 0x18CF; }
        }

        #endregion

        #region コントロール

        /// <summary>
        /// The status monitor is constructed with this container, and Dispose releases the
        /// container only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Read-only status display. Its items come from AmpStatusInfo through EditParams, and
        /// ampStatusMonitor_ReceiveValue finds each control through the indexer, keyed by
        /// AppAddrInfo.
        /// </summary>
        private ParameterEditGroup ampStatusGroup;
        /// <summary>
        /// Hosts the point data tab and three operation tabs. Offline, and after a read error, only
        /// the point data tab remains. Every selection change goes through
        /// dpointDataTabHost_Selecting unless disabledItemsForReadError has detached that handler.
        /// </summary>
        private System.Windows.Forms.TabControl dpointDataTabHost;
        private System.Windows.Forms.TabPage tabPage_pointData;
        private System.Windows.Forms.TabPage tabPage_testOperation;
        private System.Windows.Forms.TabPage tabPage_returnOrigin;
        private System.Windows.Forms.TabPage tabPage_pointMove;
        /// <summary>
        /// Point data editor. Its DisplayData rows carry the Original and Current versions that
        /// IsChangedToSaveObject and pickupChangeData compare.
        /// </summary>
        private CtrlPointDataSetting ctrlPointDataSetting;
        private SetupAppMenuStrip dTopMenu;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_File;
        private System.Windows.Forms.ToolStripMenuItem dMenuItem_Amp;
        private System.Windows.Forms.ToolStripMenuItem dMenuItem_Help;
        private System.Windows.Forms.ToolStripMenuItem dMenuItem_NewFile;
        private System.Windows.Forms.ToolStripMenuItem dMenuItem_FileOpen;
        private System.Windows.Forms.ToolStripMenuItem dMenuItem_FileSave;
        private System.Windows.Forms.ToolStripMenuItem dMenuItem_FileSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem dMenuItem_TextOutput;
        private System.Windows.Forms.ToolStripMenuItem dMenuItem_Close;
        private System.Windows.Forms.ToolStripMenuItem dMenuItem_AmpRead;
        private System.Windows.Forms.ToolStripMenuItem dMenuItem_AmpWrite;
        private System.Windows.Forms.ToolStripMenuItem dMenuItem_HelpManual;
        private SetupAppToolStrip dToolbar;
        private System.Windows.Forms.ToolStripButton dTopToolbar_NewFile;
        private System.Windows.Forms.ToolStripButton dTopToolbar_FileOpen;
        private System.Windows.Forms.ToolStripButton dTopToolbar_FileSave;
        private System.Windows.Forms.ToolStripButton dTopToolbar_FileSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton dTopToolbar_Copy;
        private System.Windows.Forms.ToolStripButton dTopToolbar_Paste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton dTopToolbar_AmpRead;
        private System.Windows.Forms.ToolStripButton dTopToolbar_AmpWrite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton dTopToolbar_Help;
        private CtrlTestOperation ctrlTestOperation;
        /// <summary>
        /// Periodic reader of the status addresses in AmpStatusInfo, set up only in initOnlineMode.
        /// It is stopped around reads, writes, saves and the rebuilding of status entries, and
        /// restarted afterwards.
        /// </summary>
        private AppAddrInfoParamMonitor ampStatusMonitor;
        private CtrlReturnToOrigin ctrlReturnToOrigin;
        private CtrlPointMove ctrlPointMove;
        private System.Windows.Forms.Panel pnlPointDataSetting;

        #endregion

        #region 外部関数

        [DllImport("kernel32.dll", EntryPoint = "GetUserDefaultLCID", SetLastError = true)]
        private static extern int GetUserDefaultLCID();

        #endregion

        #region 列挙

        /// ----------------------------------------------------------------
        /// <summary>
        ///     ウィンドウを閉じるときのダイアログの種類列挙体</summary>
        /// ----------------------------------------------------------------
        private enum CLOSEKIND
        {
            /// <summary>
            /// Disconnection and TabChange_Online ask with a Yes/No MessageBox, so they can never
            /// return Cancel. Close_Offline and Close_Online go through MessageManager.Show, whose
            /// result OnFormClosing checks for Cancel. On Yes, Close_Online and TabChange_Online
            /// write to the amplifier, and the other two save to a file.
            /// </summary>
            Disconnection,
            Close_Offline,
            Close_Online,
            TabChange_Online,
        }

        #endregion

        #region フォーム生成

        /// ----------------------------------------------------------------
        /// <summary>
        ///     インスタンスの初期化を行う</summary>
        /// ----------------------------------------------------------------
        public FrmPointDataSettings()
        {
            // initForm attaches handlers to controls that InitializeComponent creates, so the two
            // calls must stay in this order.
            InitializeComponent();

            // 初期化
            initForm();
        }

        /// ================================================================
        /// <summary>
        ///     オブジェクトを解放する</summary>
        /// <param name="disposing">
        ///     マネージリソースを解放するときはtrue、アンマネージリソースのみ解放する
        ///     ときはfalse</param>
        /// ----------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose, with disposing true, releases the container.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// ================================================================
        /// <summary>
        ///     コントロールを生成、配置する</summary>
        /// ----------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPointDataSettings));
            this.ampStatusGroup = new ParameterEditGroup();
            this.dpointDataTabHost = new System.Windows.Forms.TabControl();
            this.tabPage_pointData = new System.Windows.Forms.TabPage();
            this.ctrlPointDataSetting = new CtrlPointDataSetting();
            this.tabPage_testOperation = new System.Windows.Forms.TabPage();
            this.ctrlTestOperation = new CtrlTestOperation();
            this.tabPage_returnOrigin = new System.Windows.Forms.TabPage();
            this.ctrlReturnToOrigin = new CtrlReturnToOrigin();
            this.tabPage_pointMove = new System.Windows.Forms.TabPage();
            this.ctrlPointMove = new CtrlPointMove();
            this.dTopMenu = new SetupAppMenuStrip();
            this.dTopMenu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_NewFile = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_FileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_FileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_FileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.dMenuItem_TextOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_Amp = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_AmpRead = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_AmpWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.dToolbar = new SetupAppToolStrip();
            this.dTopToolbar_NewFile = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_FileOpen = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_FileSave = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_FileSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_Copy = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_Paste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_AmpRead = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AmpWrite = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_Help = new System.Windows.Forms.ToolStripButton();
            this.ampStatusMonitor = new AppAddrInfoParamMonitor(this.components);
            this.pnlPointDataSetting = new System.Windows.Forms.Panel();
            this.pnlBase.SuspendLayout();
            this.dpointDataTabHost.SuspendLayout();
            this.tabPage_pointData.SuspendLayout();
            this.tabPage_testOperation.SuspendLayout();
            this.tabPage_returnOrigin.SuspendLayout();
            this.tabPage_pointMove.SuspendLayout();
            this.dTopMenu.SuspendLayout();
            this.dToolbar.SuspendLayout();
            this.pnlPointDataSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            this.ampMotorTypeFlame.AccessibleDescription = null;
            this.ampMotorTypeFlame.AccessibleName = null;
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            this.ampMotorTypeFlame.BackgroundImage = null;
            this.ampMotorTypeFlame.Font = null;
            // 
            // pnlBase
            // 
            this.pnlBase.AccessibleDescription = null;
            this.pnlBase.AccessibleName = null;
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.BackgroundImage = null;
            this.pnlBase.Controls.Add(this.ampStatusGroup);
            this.pnlBase.Font = null;
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.ampStatusGroup, 0);
            // 
            // ampStatusGroup
            // 
            this.ampStatusGroup.AccessibleDescription = null;
            this.ampStatusGroup.AccessibleName = null;
            resources.ApplyResources(this.ampStatusGroup, "ampStatusGroup");
            this.ampStatusGroup.BackgroundImage = null;
            this.ampStatusGroup.Font = null;
            this.ampStatusGroup.GroupTitle = null;
            this.ampStatusGroup.InfoEnabled = false;
            this.ampStatusGroup.MiniSizeChangeable = false;
            this.ampStatusGroup.Name = "ampStatusGroup";
            // 
            // dpointDataTabHost
            // 
            this.dpointDataTabHost.AccessibleDescription = null;
            this.dpointDataTabHost.AccessibleName = null;
            resources.ApplyResources(this.dpointDataTabHost, "dpointDataTabHost");
            this.dpointDataTabHost.BackgroundImage = null;
            this.dpointDataTabHost.Controls.Add(this.tabPage_pointData);
            this.dpointDataTabHost.Controls.Add(this.tabPage_testOperation);
            this.dpointDataTabHost.Controls.Add(this.tabPage_returnOrigin);
            this.dpointDataTabHost.Controls.Add(this.tabPage_pointMove);
            this.dpointDataTabHost.Font = null;
            this.dpointDataTabHost.Name = "dpointDataTabHost";
            this.dpointDataTabHost.SelectedIndex = 0;
            // 
            // tabPage_pointData
            // 
            this.tabPage_pointData.AccessibleDescription = null;
            this.tabPage_pointData.AccessibleName = null;
            resources.ApplyResources(this.tabPage_pointData, "tabPage_pointData");
            this.tabPage_pointData.BackgroundImage = null;
            this.tabPage_pointData.Controls.Add(this.ctrlPointDataSetting);
            this.tabPage_pointData.Font = null;
            this.tabPage_pointData.Name = "tabPage_pointData";
            this.tabPage_pointData.UseVisualStyleBackColor = true;
            // 
            // ctrlPointDataSetting
            // 
            this.ctrlPointDataSetting.AccessibleDescription = null;
            this.ctrlPointDataSetting.AccessibleName = null;
            resources.ApplyResources(this.ctrlPointDataSetting, "ctrlPointDataSetting");
            this.ctrlPointDataSetting.BackgroundImage = null;
            this.ctrlPointDataSetting.ConnectOnLine = false;
            this.ctrlPointDataSetting.Font = null;
            this.ctrlPointDataSetting.Name = "ctrlPointDataSetting";
            // 
            // tabPage_testOperation
            // 
            this.tabPage_testOperation.AccessibleDescription = null;
            this.tabPage_testOperation.AccessibleName = null;
            resources.ApplyResources(this.tabPage_testOperation, "tabPage_testOperation");
            this.tabPage_testOperation.BackgroundImage = null;
            this.tabPage_testOperation.Controls.Add(this.ctrlTestOperation);
            this.tabPage_testOperation.Font = null;
            this.tabPage_testOperation.Name = "tabPage_testOperation";
            this.tabPage_testOperation.UseVisualStyleBackColor = true;
            // 
            // ctrlTestOperation
            // 
            this.ctrlTestOperation.AccessibleDescription = null;
            this.ctrlTestOperation.AccessibleName = null;
            resources.ApplyResources(this.ctrlTestOperation, "ctrlTestOperation");
            this.ctrlTestOperation.BackgroundImage = null;
            this.ctrlTestOperation.Font = null;
            this.ctrlTestOperation.Name = "ctrlTestOperation";
            // 
            // tabPage_returnOrigin
            // 
            this.tabPage_returnOrigin.AccessibleDescription = null;
            this.tabPage_returnOrigin.AccessibleName = null;
            resources.ApplyResources(this.tabPage_returnOrigin, "tabPage_returnOrigin");
            this.tabPage_returnOrigin.BackgroundImage = null;
            this.tabPage_returnOrigin.Controls.Add(this.ctrlReturnToOrigin);
            this.tabPage_returnOrigin.Font = null;
            this.tabPage_returnOrigin.Name = "tabPage_returnOrigin";
            this.tabPage_returnOrigin.UseVisualStyleBackColor = true;
            // 
            // ctrlReturnToOrigin
            // 
            this.ctrlReturnToOrigin.AccessibleDescription = null;
            this.ctrlReturnToOrigin.AccessibleName = null;
            resources.ApplyResources(this.ctrlReturnToOrigin, "ctrlReturnToOrigin");
            this.ctrlReturnToOrigin.BackgroundImage = null;
            this.ctrlReturnToOrigin.Font = null;
            this.ctrlReturnToOrigin.Name = "ctrlReturnToOrigin";
            // 
            // tabPage_pointMove
            // 
            this.tabPage_pointMove.AccessibleDescription = null;
            this.tabPage_pointMove.AccessibleName = null;
            resources.ApplyResources(this.tabPage_pointMove, "tabPage_pointMove");
            this.tabPage_pointMove.BackgroundImage = null;
            this.tabPage_pointMove.Controls.Add(this.ctrlPointMove);
            this.tabPage_pointMove.Font = null;
            this.tabPage_pointMove.Name = "tabPage_pointMove";
            this.tabPage_pointMove.UseVisualStyleBackColor = true;
            // 
            // ctrlPointMove
            // 
            this.ctrlPointMove.AccessibleDescription = null;
            this.ctrlPointMove.AccessibleName = null;
            resources.ApplyResources(this.ctrlPointMove, "ctrlPointMove");
            this.ctrlPointMove.BackgroundImage = null;
            this.ctrlPointMove.Font = null;
            this.ctrlPointMove.Name = "ctrlPointMove";
            // 
            // dTopMenu
            // 
            this.dTopMenu.AccessibleDescription = null;
            this.dTopMenu.AccessibleName = null;
            this.dTopMenu.AllowMerge = false;
            resources.ApplyResources(this.dTopMenu, "dTopMenu");
            this.dTopMenu.BackgroundImage = null;
            this.dTopMenu.Font = null;
            this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_File,
            this.dMenuItem_Amp,
            this.dMenuItem_Help});
            this.dTopMenu.Name = "dTopMenu";
            // 
            // dTopMenu_File
            // 
            this.dTopMenu_File.AccessibleDescription = null;
            this.dTopMenu_File.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu_File, "dTopMenu_File");
            this.dTopMenu_File.BackgroundImage = null;
            this.dTopMenu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dMenuItem_NewFile,
            this.dMenuItem_FileOpen,
            this.dMenuItem_FileSave,
            this.dMenuItem_FileSaveAs,
            this.toolStripSeparator4,
            this.dMenuItem_TextOutput,
            this.dMenuItem_Close});
            this.dTopMenu_File.Name = "dTopMenu_File";
            this.dTopMenu_File.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_NewFile
            // 
            this.dMenuItem_NewFile.AccessibleDescription = null;
            this.dMenuItem_NewFile.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_NewFile, "dMenuItem_NewFile");
            this.dMenuItem_NewFile.BackgroundImage = null;
            this.dMenuItem_NewFile.Image = Resources.ToolIcon_NewFile;
            this.dMenuItem_NewFile.Name = "dMenuItem_NewFile";
            this.dMenuItem_NewFile.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_FileOpen
            // 
            this.dMenuItem_FileOpen.AccessibleDescription = null;
            this.dMenuItem_FileOpen.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_FileOpen, "dMenuItem_FileOpen");
            this.dMenuItem_FileOpen.BackgroundImage = null;
            this.dMenuItem_FileOpen.Image = Resources.ToolIcon_FileOpen;
            this.dMenuItem_FileOpen.Name = "dMenuItem_FileOpen";
            this.dMenuItem_FileOpen.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_FileSave
            // 
            this.dMenuItem_FileSave.AccessibleDescription = null;
            this.dMenuItem_FileSave.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_FileSave, "dMenuItem_FileSave");
            this.dMenuItem_FileSave.BackgroundImage = null;
            this.dMenuItem_FileSave.Image = Resources.ToolIcon_FileSave;
            this.dMenuItem_FileSave.Name = "dMenuItem_FileSave";
            this.dMenuItem_FileSave.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_FileSaveAs
            // 
            this.dMenuItem_FileSaveAs.AccessibleDescription = null;
            this.dMenuItem_FileSaveAs.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_FileSaveAs, "dMenuItem_FileSaveAs");
            this.dMenuItem_FileSaveAs.BackgroundImage = null;
            this.dMenuItem_FileSaveAs.Image = Resources.ToolIcon_FileSaveAs;
            this.dMenuItem_FileSaveAs.Name = "dMenuItem_FileSaveAs";
            this.dMenuItem_FileSaveAs.ShortcutKeyDisplayString = null;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.AccessibleDescription = null;
            this.toolStripSeparator4.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // dMenuItem_TextOutput
            // 
            this.dMenuItem_TextOutput.AccessibleDescription = null;
            this.dMenuItem_TextOutput.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_TextOutput, "dMenuItem_TextOutput");
            this.dMenuItem_TextOutput.BackgroundImage = null;
            this.dMenuItem_TextOutput.Image = Resources.ToolIcon_TextOutput;
            this.dMenuItem_TextOutput.Name = "dMenuItem_TextOutput";
            this.dMenuItem_TextOutput.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_Close
            // 
            this.dMenuItem_Close.AccessibleDescription = null;
            this.dMenuItem_Close.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_Close, "dMenuItem_Close");
            this.dMenuItem_Close.BackgroundImage = null;
            this.dMenuItem_Close.Name = "dMenuItem_Close";
            this.dMenuItem_Close.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_Amp
            // 
            this.dMenuItem_Amp.AccessibleDescription = null;
            this.dMenuItem_Amp.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_Amp, "dMenuItem_Amp");
            this.dMenuItem_Amp.BackgroundImage = null;
            this.dMenuItem_Amp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dMenuItem_AmpRead,
            this.dMenuItem_AmpWrite});
            this.dMenuItem_Amp.Name = "dMenuItem_Amp";
            this.dMenuItem_Amp.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_AmpRead
            // 
            this.dMenuItem_AmpRead.AccessibleDescription = null;
            this.dMenuItem_AmpRead.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_AmpRead, "dMenuItem_AmpRead");
            this.dMenuItem_AmpRead.BackgroundImage = null;
            this.dMenuItem_AmpRead.Image = Resources.ToolIcon_ParameterRead;
            this.dMenuItem_AmpRead.Name = "dMenuItem_AmpRead";
            this.dMenuItem_AmpRead.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_AmpWrite
            // 
            this.dMenuItem_AmpWrite.AccessibleDescription = null;
            this.dMenuItem_AmpWrite.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_AmpWrite, "dMenuItem_AmpWrite");
            this.dMenuItem_AmpWrite.BackgroundImage = null;
            this.dMenuItem_AmpWrite.Image = Resources.ToolIcon_ParameterWrite;
            this.dMenuItem_AmpWrite.Name = "dMenuItem_AmpWrite";
            this.dMenuItem_AmpWrite.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_Help
            // 
            this.dMenuItem_Help.AccessibleDescription = null;
            this.dMenuItem_Help.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_Help, "dMenuItem_Help");
            this.dMenuItem_Help.BackgroundImage = null;
            this.dMenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dMenuItem_HelpManual});
            this.dMenuItem_Help.Name = "dMenuItem_Help";
            this.dMenuItem_Help.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_HelpManual
            // 
            this.dMenuItem_HelpManual.AccessibleDescription = null;
            this.dMenuItem_HelpManual.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_HelpManual, "dMenuItem_HelpManual");
            this.dMenuItem_HelpManual.BackgroundImage = null;
            this.dMenuItem_HelpManual.Image = Resources.ToolIcon_HelpManual;
            this.dMenuItem_HelpManual.Name = "dMenuItem_HelpManual";
            this.dMenuItem_HelpManual.ShortcutKeyDisplayString = null;
            // 
            // dToolbar
            // 
            this.dToolbar.AccessibleDescription = null;
            this.dToolbar.AccessibleName = null;
            resources.ApplyResources(this.dToolbar, "dToolbar");
            this.dToolbar.BackgroundImage = null;
            this.dToolbar.Font = null;
            this.dToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopToolbar_NewFile,
            this.dTopToolbar_FileOpen,
            this.dTopToolbar_FileSave,
            this.dTopToolbar_FileSaveAs,
            this.toolStripSeparator1,
            this.dTopToolbar_Copy,
            this.dTopToolbar_Paste,
            this.toolStripSeparator2,
            this.dTopToolbar_AmpRead,
            this.dTopToolbar_AmpWrite,
            this.toolStripSeparator3,
            this.dTopToolbar_Help});
            this.dToolbar.Name = "dToolbar";
            // 
            // dTopToolbar_NewFile
            // 
            this.dTopToolbar_NewFile.AccessibleDescription = null;
            this.dTopToolbar_NewFile.AccessibleName = null;
            resources.ApplyResources(this.dTopToolbar_NewFile, "dTopToolbar_NewFile");
            this.dTopToolbar_NewFile.BackgroundImage = null;
            this.dTopToolbar_NewFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_NewFile.Image = Resources.ToolIcon_NewFile;
            this.dTopToolbar_NewFile.Name = "dTopToolbar_NewFile";
            // 
            // dTopToolbar_FileOpen
            // 
            this.dTopToolbar_FileOpen.AccessibleDescription = null;
            this.dTopToolbar_FileOpen.AccessibleName = null;
            resources.ApplyResources(this.dTopToolbar_FileOpen, "dTopToolbar_FileOpen");
            this.dTopToolbar_FileOpen.BackgroundImage = null;
            this.dTopToolbar_FileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_FileOpen.Image = Resources.ToolIcon_FileOpen;
            this.dTopToolbar_FileOpen.Name = "dTopToolbar_FileOpen";
            // 
            // dTopToolbar_FileSave
            // 
            this.dTopToolbar_FileSave.AccessibleDescription = null;
            this.dTopToolbar_FileSave.AccessibleName = null;
            resources.ApplyResources(this.dTopToolbar_FileSave, "dTopToolbar_FileSave");
            this.dTopToolbar_FileSave.BackgroundImage = null;
            this.dTopToolbar_FileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_FileSave.Image = Resources.ToolIcon_FileSave;
            this.dTopToolbar_FileSave.Name = "dTopToolbar_FileSave";
            // 
            // dTopToolbar_FileSaveAs
            // 
            this.dTopToolbar_FileSaveAs.AccessibleDescription = null;
            this.dTopToolbar_FileSaveAs.AccessibleName = null;
            resources.ApplyResources(this.dTopToolbar_FileSaveAs, "dTopToolbar_FileSaveAs");
            this.dTopToolbar_FileSaveAs.BackgroundImage = null;
            this.dTopToolbar_FileSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_FileSaveAs.Image = Resources.ToolIcon_FileSaveAs;
            this.dTopToolbar_FileSaveAs.Name = "dTopToolbar_FileSaveAs";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // dTopToolbar_Copy
            // 
            this.dTopToolbar_Copy.AccessibleDescription = null;
            this.dTopToolbar_Copy.AccessibleName = null;
            resources.ApplyResources(this.dTopToolbar_Copy, "dTopToolbar_Copy");
            this.dTopToolbar_Copy.BackgroundImage = null;
            this.dTopToolbar_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_Copy.Image = Resources.ToolIcon_Copy;
            this.dTopToolbar_Copy.Name = "dTopToolbar_Copy";
            // 
            // dTopToolbar_Paste
            // 
            this.dTopToolbar_Paste.AccessibleDescription = null;
            this.dTopToolbar_Paste.AccessibleName = null;
            resources.ApplyResources(this.dTopToolbar_Paste, "dTopToolbar_Paste");
            this.dTopToolbar_Paste.BackgroundImage = null;
            this.dTopToolbar_Paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_Paste.Image = Resources.ToolIcon_Past;
            this.dTopToolbar_Paste.Name = "dTopToolbar_Paste";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // dTopToolbar_AmpRead
            // 
            this.dTopToolbar_AmpRead.AccessibleDescription = null;
            this.dTopToolbar_AmpRead.AccessibleName = null;
            resources.ApplyResources(this.dTopToolbar_AmpRead, "dTopToolbar_AmpRead");
            this.dTopToolbar_AmpRead.BackgroundImage = null;
            this.dTopToolbar_AmpRead.Image = Resources.ToolIcon_ParameterRead;
            this.dTopToolbar_AmpRead.Name = "dTopToolbar_AmpRead";
            // 
            // dTopToolbar_AmpWrite
            // 
            this.dTopToolbar_AmpWrite.AccessibleDescription = null;
            this.dTopToolbar_AmpWrite.AccessibleName = null;
            resources.ApplyResources(this.dTopToolbar_AmpWrite, "dTopToolbar_AmpWrite");
            this.dTopToolbar_AmpWrite.BackgroundImage = null;
            this.dTopToolbar_AmpWrite.Image = Resources.ToolIcon_ParameterWrite;
            this.dTopToolbar_AmpWrite.Name = "dTopToolbar_AmpWrite";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // dTopToolbar_Help
            // 
            this.dTopToolbar_Help.AccessibleDescription = null;
            this.dTopToolbar_Help.AccessibleName = null;
            resources.ApplyResources(this.dTopToolbar_Help, "dTopToolbar_Help");
            this.dTopToolbar_Help.BackgroundImage = null;
            this.dTopToolbar_Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_Help.Image = Resources.ToolIcon_HelpManual;
            this.dTopToolbar_Help.Name = "dTopToolbar_Help";
            // 
            // pnlPointDataSetting
            // 
            this.pnlPointDataSetting.AccessibleDescription = null;
            this.pnlPointDataSetting.AccessibleName = null;
            resources.ApplyResources(this.pnlPointDataSetting, "pnlPointDataSetting");
            this.pnlPointDataSetting.BackgroundImage = null;
            this.pnlPointDataSetting.Controls.Add(this.dpointDataTabHost);
            this.pnlPointDataSetting.Font = null;
            this.pnlPointDataSetting.Name = "pnlPointDataSetting";
            // 
            // FrmPointDataSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlPointDataSetting);
            this.Controls.Add(this.dToolbar);
            this.Controls.Add(this.dTopMenu);
            this.Font = null;
            this.Icon = null;
            this.Name = "FrmPointDataSettings";
            this.Controls.SetChildIndex(this.dTopMenu, 0);
            this.Controls.SetChildIndex(this.dToolbar, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.pnlPointDataSetting, 0);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.dpointDataTabHost.ResumeLayout(false);
            this.tabPage_pointData.ResumeLayout(false);
            this.tabPage_testOperation.ResumeLayout(false);
            this.tabPage_returnOrigin.ResumeLayout(false);
            this.tabPage_pointMove.ResumeLayout(false);
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.dToolbar.ResumeLayout(false);
            this.dToolbar.PerformLayout();
            this.pnlPointDataSetting.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 画面ロード

        /// ================================================================
        /// <summary>
        ///     Loadイベント</summary>
        /// <param name="e">イベントデータ</param>
        /// ----------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Any exception while loading shows a generic error and closes the form before the
            // window appears.
            try
            {
                // loadPointData returns false only when the wizard is cancelled. Failures, such as
                // an exception from LoadPointDataInfo online, fall through to the catch below
                // instead.
                if (!loadPointData())
                {
                    Close();
                    return;
                }
            }
            catch
            {
                // Any exception while loading reaches here, whichever step threw. The key MSG_E020
                // is resolved with GetMessage before the text is shown, unlike the key-only
                // overload used a few lines below.
                MessageManager.Show(this, MessageManager.GetMessage("MSG_E020"), Text, (MessageManager.MessageType)5);
                Close();
                return;
            }

            //アンプステータス情報を作成する
            createAmpStatusInfo();

            // This runs after createAmpStatusInfo, because the check needs AmpStatusInfo and the
            // parameter and point keys that later code reads without guarding.
            if (!chkNecessaryInfoForPointData())
            {
                // Reached when a status row or a required parameter or point key is missing. The
                // form closes without trying to read from the amplifier.
                MessageManager.Show("MSG_E030", Text);
                Close();
                return;
            }

            // Online work needs both the AMP mode and an Axis. A form opened with OPEN_KBN.AMP but
            // without an Axis went through the wizard in loadPointData, and from here on it
            // behaves as an offline form.
            if (OpenKBN == OPEN_KBN.AMP && Axis != null)
            {
                //オンライン状態の初期化を行う
                initOnlineMode();

                // A read failure leaves the form open in a reduced state. The control setup below
                // and isLoaded are skipped, so closing later asks no save question.
                try
                {
                    // ポイントデータを読み込み
                    readAllPointData();
                }
                catch (SetupApplicationException exc)
                {
                    // A SetupApplicationException carries a message meant for the user and is
                    // shown. Any other exception, in the next catch, is only written to the log.
                    MessageManager.Show(this, exc.Message, Text, (MessageManager.MessageType)4);
                    // 読込に失敗した場合使用できない項目制御
                    disabledItemsForReadError();
                    return;
                }
                catch (Exception exc)
                {
                    LogManager.WriteErrorLog(exc);
                    // 読込に失敗した場合使用できない項目制御
                    disabledItemsForReadError();
                    return;
                }
            }

            //ポイントデータをコントロールに設定、Eventハンドラをセットする
            initCtrlPointDataSetting();

            // 変更判定用にパラメータ初期値を格納する
            if (ParamBackup == null && PointData.ParameterSettingValue != null)
                ParamBackup = new Dictionary<string, string>(PointData.ParameterSettingValue);

            //アンプステータス情報を表示に設定する
            setAmpStatusInfo();

            // initDispItem fails only online, when an operation control throws a
            // SetupApplicationException from CreateItems. The form then stays open with reduced
            // menus, and isLoaded stays false.
            if (!initDispItem())
            {
                // 使用できない項目制御
                disabledItemsForReadError();
                return;
            }

            // isLoaded is set only after every step succeeds. It gates the close prompt and the
            // height changes in ParamDsipChanged.
            isLoaded = true;

            // モニタの開始
            ampStatusMonitorStart();
        }

        #endregion

        #region 排他管理

        /// ================================================================
        /// <summary>
        ///     別フォーム起動可否チェック</summary>
        /// <param name="openingForm">起動しようとしているフォーム</param>
        /// <returns>起動可否結果</returns>
        /// ----------------------------------------------------------------
        public override bool IsNewFormOpen(FrmSS00101 openingForm)
        {
            // オンライン状態のときに、他画面と排他する
            if (openingForm.OpenKBN == OPEN_KBN.AMP && openingForm.OpenKBN == OpenKBN && openingForm.Axis != null && openingForm.Axis.AxisNo == Axis.AxisNo && ((int)openingForm.ExclusiveForms & 1) == 1)
            {
                // The same form type is refused silently, and other forms get a message. In both
                // cases the new form is not opened while this online form holds the axis.
                if (!openingForm.GetType().Equals(GetType()))
                    ShowExclusiveMessage();

                return false;
            }

            // Opening is allowed for a form opened from a file, a form on a different axis, or a
            // form whose ExclusiveForms lacks the lowest bit.
            return true;
        }

        #endregion

        #region ウィンドウを閉じるとき

        /// <summary>
        ///     FormClosingイベント</summary>
        /// <param name="e">イベントデータ</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing is refused while a test run, homing or point move is running, so the
            // amplifier is not left moving with no screen to stop it.
            if (isTestOperation())
            {
                e.Cancel = true;
                return;
            }

            // 閉じる処理が開始したら、クローズフラグを立てる
            isClosed = true;

            // リソースを解放する
            disposeResources();

            // 基底クラスの処理を実行する
            base.OnFormClosing(e);

            // 画面表示前に失敗した場合は、何もしない
            if (!isLoaded)
                return;

            // コントロールなどが終了したかを取得する
            var closeControls = e.CloseReason == CloseReason.MdiFormClosing ||
                                e.CloseReason == CloseReason.FormOwnerClosing ||
                                e.CloseReason == CloseReason.ApplicationExitCall ||
                                e.CloseReason == CloseReason.WindowsShutDown;

            // 例外は表示して、処理終了
            try
            {
                // 切断状態で実機交信エラーの場合、エラーにしない。
                if (OpenKBN == OPEN_KBN.AMP) //Onlineで起動されてない場合はCheckしない。
                {
                    // A lost connection gets a plain Yes/No file-save prompt. Its result is not
                    // checked, so this path can never cancel the close.
                    if ((Axis == null || !Axis.IsConnected) && !closeControls)
                    {
                        // 実機切断ダイアログを表示し、保存処理
                        ToSave(CLOSEKIND.Disconnection);
                        return;
                    }
                }

                // 終了確認ダイアログを表示し、ファイルを保存
                var kind = OpenKBN == OPEN_KBN.AMP ? CLOSEKIND.Close_Online : CLOSEKIND.Close_Offline;
                // With no changes ToSave returns None, so the close goes on. An answer of No also
                // closes the window without saving or writing.
                var dlgRet = ToSave(kind);
                // Only the Close_Offline and Close_Online prompts can return Cancel and keep the
                // window open.
                if (dlgRet == DialogResult.Cancel)
                {
                    // キャンセルの場合、ウィンドウを閉じない
                    e.Cancel = true;
                    // The close is abandoned, so the flag is restored, and so is the connection
                    // handler that disposeResources removed earlier in this method. Monitor
                    // callbacks are shown again from here on.
                    isClosed = false;
                    if (OpenKBN == OPEN_KBN.AMP && Axis != null)
                        Axis.ConnectStateChanged += this.axis_ConnectStateChanged;
                    // The monitor is already running again: ToSave restarts it in its finally.
                    return;
                }
            }
            catch (SetupApplicationException exc)
            {
                // An error while writing or saving is reported, but e.Cancel stays false, so the
                // window still closes.
                MessageManager.Show(this, exc.Message, Text, (MessageManager.MessageType)4);
            }
            catch (Exception exc)
            {
                LogManager.WriteErrorLog(exc);
            }
        }

        #endregion

        #region <初期化処理ヘルパメソッド>

        /// ================================================================
        /// <summary>
        ///     フォームの初期化を行う</summary>
        /// ----------------------------------------------------------------
        private void initForm()
        {
            // メニューと各画面のEventハンドラをセットする
            this.dMenuItem_NewFile.Click += this.dMenuItem_NewFile_Click;
            this.dMenuItem_FileOpen.Click += this.dMenuItem_FileOpen_Click;
            this.dMenuItem_FileSave.Click += this.dMenuItem_FileSave_Click;
            this.dMenuItem_FileSaveAs.Click += this.dMenuItem_FileSaveAs_Click;

            this.dMenuItem_TextOutput.Click += this.dMenuItem_TextOutput_Click;

            this.dMenuItem_Close.Click += this.dMenuItem_Close_Click;

            this.dMenuItem_AmpRead.Click += this.dMenuItem_AmpRead_Click;
            this.dMenuItem_AmpWrite.Click += this.dMenuItem_AmpWrite_Click;

            this.dMenuItem_HelpManual.Click += this.dMenuItem_HelpManual_Click;

            // Toolbar buttons reuse the menu handlers, so both paths behave the same way. Copy and
            // paste exist only on the toolbar.
            this.dTopToolbar_NewFile.Click += this.dMenuItem_NewFile_Click;
            this.dTopToolbar_FileOpen.Click += this.dMenuItem_FileOpen_Click;
            this.dTopToolbar_FileSave.Click += this.dMenuItem_FileSave_Click;
            this.dTopToolbar_FileSaveAs.Click += this.dMenuItem_FileSaveAs_Click;
            this.dTopToolbar_Copy.Click += this.dMenuItem_Copy_Click;
            this.dTopToolbar_Paste.Click += this.dMenuItem_Paste_Click;
            this.dTopToolbar_AmpRead.Click += this.dMenuItem_AmpRead_Click;
            this.dTopToolbar_AmpWrite.Click += this.dMenuItem_AmpWrite_Click;
            this.dTopToolbar_Help.Click += this.dMenuItem_HelpManual_Click;

            // Every tab switch, including one made in code by setting SelectedTab, passes through
            // this handler, which can cancel it.
            this.dpointDataTabHost.Selecting += this.dpointDataTabHost_Selecting;

            // Each operation control raises this event to return to the point data tab. The switch
            // runs the usual Selecting checks, which include stopping that operation.
            this.ctrlTestOperation.CloseTestOperationTab += this.MovePointDataTab;
            // While a test run, homing or point move is executing, the file and amplifier commands
            // are disabled so that data cannot be saved or written during motion.
            this.ctrlTestOperation.ExecStateChanged +=
                (s, a) =>
                {
                    // 項目有効/無効切り替え
                    var itemEnable = true;
                    if (a.Exec)
                        itemEnable = false;
                    this.setOperationExecMenuEnable(itemEnable);
                };

            this.ctrlReturnToOrigin.CloseTestOperationTab += this.MovePointDataTab;
            this.ctrlReturnToOrigin.ExecStateChanged +=
                (s, a) =>
                {
                    // 項目有効/無効切り替え
                    var itemEnable = true;
                    if (a.Exec)
                        itemEnable = false;
                    this.setOperationExecMenuEnable(itemEnable);
                };

            this.ctrlPointMove.CloseTestOperationTab += this.MovePointDataTab;
            this.ctrlPointMove.ExecStateChanged +=
                (s, a) =>
                {
                    // 項目有効/無効切り替え
                    var itemEnable = true;
                    if (a.Exec)
                        itemEnable = false;
                    this.setOperationExecMenuEnable(itemEnable);
                };

            // The point data control reports whether copy and paste are possible. The toolbar
            // follows that report only while the first tab is selected, so an update that arrives
            // while an operation tab is shown keeps both buttons off.
            this.ctrlPointDataSetting.EventCopyPasteEnbaleChanged +=
                (s, a) =>
                {
                    // タブが変更されていない場合のみ処理を実施する
                    if (this.dpointDataTabHost.SelectedIndex == 0)
                    {
                        this.dTopToolbar_Copy.Enabled = a.CopyEnable;
                        this.dTopToolbar_Paste.Enabled = a.PasteEnable;
                    }
                    else
                    {
                        this.dTopToolbar_Copy.Enabled = false;
                        this.dTopToolbar_Paste.Enabled = false;
                    }
                };

            // パラメータ表示内容変更を受信した際の処理
            this.ctrlPointDataSetting.ParamDsipChanged +=
                (s, a) =>
                {
                    // 最大化の際は処理を行わない
                    if (this.WindowState == FormWindowState.Maximized || !this.isLoaded)
                        return;

                    // The control reports the height its parameter area needs. With Height 600 and
                    // screenAddSize 150, showing the area gives 750 and hiding it returns to 600.
                    // A height of 150 or less is left unchanged instead of shrinking to zero or
                    // below. A maximized window is never resized.
                    if (a.paramVisible)
                    {
                        // パラメータ表示に変更される場合はサイズを拡張する
                        this.Height += a.screenAddSize;
                    }
                    else
                    {
                        // パラメータ非表示に変更される場合はサイズを縮小する
                        if (this.Height > a.screenAddSize)
                        {
                            this.Height -= a.screenAddSize;
                        }
                    }

                };

            //アンプステータスエリアの初期化
            //アンプステータス
            ampStatusGroup.GroupTitle = Resources.AmpStatusGroupName;
            // The status area only displays monitored values. Editing, operate buttons and links
            // are switched off.
            ampStatusGroup.ReadOnly = true;
            ampStatusGroup.ShowOperate = false;
            ampStatusGroup.LinkEnabled = false;
            this.ampStatusGroup.InitEditItem +=
            (s, a) =>
            {
                // Runs for each item the status group creates. Ranges are hidden for every kind,
                // and error information is hidden for number and table items.
                a.EditItem.RangeVisible = false;

                var numEdit = a.EditItem as NumberParameterEdit;
                if (numEdit != null)
                {
                    // エラー情報表示内容
                    numEdit.InfoVisible = false;
                    numEdit.InfoEnabled = false;
                }
                else
                {
                    var tableEdit = a.EditItem as TableParameterEdit;
                    if (tableEdit != null)
                    {
                        // エラー情報表示内容
                        tableEdit.InfoVisible = false;
                        tableEdit.InfoEnabled = false;

                        // 表示文字列をセットする
                        var paramCode = short.Parse(a.AddresInfo.Row.MasterCode);
                        // Reads PointData, which loadPointData has set before setAmpStatusInfo
                        // first assigns EditParams. MasterCode is parsed with short.Parse, which
                        // throws if it is not a whole number in range.
                        var tblItems = PointData.tblItemMngr.GetContextTableItems(paramCode);

                        // Items display the name column and are matched through the value column,
                        // so a received value shows as the name of the matching table item.
                        tableEdit.ValueSourceDisplayMember = tblItems.NameColumn.ColumnName;
                        tableEdit.ValueSourceValueMember = tblItems.ValueColumn.ColumnName;
                        tableEdit.ValueSource = tblItems;
                        // The unit column is hidden, so its width is added to the value column to
                        // keep the total width the same.
                        tableEdit.ValueWidth = tableEdit.ValueWidth + tableEdit.UnitWidth;

                        // 単位は無し
                        tableEdit.UnitVisible = false;
                    }
                }
            };
        }

        /// ================================================================
        /// <summary>
        ///     ポイントデータ読込みを行う</summary>
        /// --------------------------------------------------------------------
        private bool loadPointData()
        {
            // Online mode reads its layout from the connected axis. Offline mode requires the
            // wizard, which can cancel and close the form.
            if (OpenKBN == OPEN_KBN.AMP && Axis != null)
            {
                // オンラインで起動
                PointData = new PointDataManager();

                // ドライバ情報読込み
                PointData.LoadPointDataInfo(Axis);
            }
            else
            {
                // オフラインで起動

                // 起動元に応じて適切なプロセスを実行する
                using (var wiz = new FrmEditModeSettingWizard())
                {
                    // パラメータ初期値格納処理を登録する
                    // (コントロールに設定する前の状態を保存しておくため、初期化処理を起動する前に
                    //  初期値の格納処理を起動する必要がある)
                    wiz.ExecInitParameter +=
                    (s, a) =>
                    {
                        // Without parameter values, ParamBackup stays as it is. OnLoad then takes
                        // the baseline from ParameterSettingValue if it is still null at that
                        // point.
                        if (a.ParamValue == null)
                            return;

                        // The wizard raises this before it fills the controls. The copy is the
                        // baseline that IsChangedToSaveObject compares against.
                        ParamBackup = new Dictionary<string, string>(a.ParamValue);
                    };

                    // FilePath is preset by the form that created this one, as in
                    // dMenuItem_FileOpen_Click. A non-empty path opens that file in the wizard,
                    // and an empty one starts a new data set.
                    if (!string.IsNullOrEmpty(FilePath))
                    {
                        // 指定されたファイルを開く
                        wiz.SetEditMode(FrmEditModeSettingWizard.EDIT_MODE.Open);
                        wiz.SelectedFilePath = FilePath;
                    }
                    else
                    {
                        // 新規作成するかを選択する
                        wiz.SetEditMode(FrmEditModeSettingWizard.EDIT_MODE.New);
                        wiz.SelectedFilePath = string.Empty;
                    }

                    // エディットモード設定ウィザード画面を表示する
                    // 終了ボタンが押下された場合は、アプリケーションを終了する
                    var dlgRet = wiz.ShowDialog(this);
                    // A cancelled wizard makes OnLoad close the form without an error message.
                    if (dlgRet == DialogResult.Cancel)
                        return false;

                    // ポイントデータを取得する
                    PointData = wiz.PointData;

                    // 編集モードによって、ファイルパスを設定する
                    if (wiz.PointDataEditMode == FrmEditModeSettingWizard.EDIT_MODE.New)
                        FilePath = string.Empty;
                    else
                        FilePath = wiz.SelectedFilePath;

                    // 表示名を変更する
                    // アンプタイプ、モータータイプを表示する
                    ampMotorTypeFlame.AmpTypeName = PointData.AmpType;
                    // The type names and the title are refreshed only in this offline branch, from
                    // the data the wizard returned.
                    ampMotorTypeFlame.MotorTypeName = PointData.MotType;

                    // フォーム表示名を再取得する
                    Text = GetFormTitle();
                }
            }

            // ポイントデータをセットする
            ctrlPointDataSetting.PointData = PointData;
            // The operation controls receive the point data even offline, although initDispItem
            // later removes their tabs in that case.
            ctrlTestOperation.PointData = PointData;
            ctrlReturnToOrigin.PointData = PointData;
            ctrlPointMove.PointData = PointData;

            return true;
        }

        /// ================================================================
        /// <summary>
        ///     表示項目設定を行う</summary>
        /// --------------------------------------------------------------------
        private bool initDispItem()
        {
            // This is the same online test used in OnLoad, ampStatusMonitorStart and
            // outputTextFile, so all of them agree on which mode the form is in.
            if (OpenKBN == OPEN_KBN.AMP && Axis != null)
            {
                // モニタが有効化されているか情報をセットする
                this.ctrlPointDataSetting.ConnectOnLine = true;

                // 軸情報を格納する
                this.ctrlPointDataSetting.Axis = this.Axis;

                // アンプ操作メニューを有効にする
                this.dMenuItem_Amp.Enabled = true;
                // The Amp menu and its toolbar buttons are enabled online and disabled offline, so
                // the read and write handlers cannot be reached without an axis.
                this.dTopToolbar_AmpRead.Enabled = true;
                this.dTopToolbar_AmpWrite.Enabled = true;

                // 起動時はポイントデータタブを選択状態にする
                this.dpointDataTabHost.SelectedTab = this.tabPage_pointData;

                // CreateItems builds each operation control for the axis. A
                // SetupApplicationException from any of them makes OnLoad disable the
                // read-dependent items. Other exceptions are not caught here and leave OnLoad.
                try
                {
                    // 軸情報を各コントロールにセットする
                    this.ctrlTestOperation.CreateItems(this.Axis);
                    this.ctrlReturnToOrigin.CreateItems(this.Axis);
                    this.ctrlPointMove.CreateItems(this.Axis);
                }
                catch (SetupApplicationException)
                {
                    return false;
                }
            }
            else
            {
                // オフラインのときは他のコントロールを表示しない
                this.dpointDataTabHost.TabPages.Remove(this.tabPage_testOperation);
                this.dpointDataTabHost.TabPages.Remove(this.tabPage_returnOrigin);
                this.dpointDataTabHost.TabPages.Remove(this.tabPage_pointMove);

                // Offline there is no monitor, so the status area is hidden instead of being left
                // empty.
                this.ampStatusGroup.Visible = false;

                // モニタが無効化の情報をセットする
                this.ctrlPointDataSetting.ConnectOnLine = false;

                // アンプ操作メニューを無効にする
                this.dMenuItem_Amp.Enabled = false;
                this.dTopToolbar_AmpRead.Enabled = false;
                this.dTopToolbar_AmpWrite.Enabled = false;
            }

            // Both branches end with the point data tab as the remembered source tab for the first
            // Selecting event.
            this.selectedTab = tabPage_pointData;
            return true;
        }

        /// ================================================================
        /// <summary>
        ///     アンプステータスエリアで表示するパラメータ情報を作成する</summary>
        /// -----------------------------------------------------------
        private void createAmpStatusInfo()
        {
            // Status rows come from the amplifier information dataset that PointData carries, so
            // PointData must already be loaded.
            var tblApp = PointData.dsAmpInfo.TBL_500_SetupApplicationAddress;
            // Only the status rows found in the database are added. A missing row simply reduces
            // the status area, and an empty result fails chkNecessaryInfoForPointData.
            var dispAppNos = new[] {"000", "001", "002", "003"};

            // A new dictionary is made on each call, so a repeated call replaces the status
            // entries instead of adding to them.
            AmpStatusInfo = new Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo>();

            foreach (var appNo in dispAppNos)
            {
                // SelectRow returns null when the database holds no row for this division and
                // number. That number is then simply absent from AmpStatusInfo.
                var row = tblApp.SelectRow(DBAppDivPointDataCommon, appNo);

                if (row != null)
                {
                    // The four numbers are distinct, so Add never meets a duplicate key here.
                    AmpStatusInfo.Add(appNo, new ApplicationAddressInfoManager.AppAddrInfo(row));
                }
            }
        }

        /// ================================================================
        /// <summary>
        ///     オンライン状態の初期化を行う</summary>
        /// -----------------------------------------------------------
        private void initOnlineMode()
        {
            // AxisのVersion更新時のイベントセット
            Axis.ConnectStateChanged += this.axis_ConnectStateChanged;

            // 軸番号
            ampStatusMonitor.AxisNo = AxisNo;

            // アンプ状態モニタ更新時間の設定
            ampStatusMonitor.Interval = AmpStatusMonitorInterval;

            // アンプ状態モニタパラメータの追加
            foreach (var info in AmpStatusInfo.Values)
            {
                ampStatusMonitor.Add(info);
            }

            ampStatusMonitor.Optimize = true;
            // Both handlers post their work through asyncUIMethodInvoke, so controls are updated
            // on the form's own thread.
            ampStatusMonitor.ReceiveValue += this.ampStatusMonitor_ReceiveValue;
            ampStatusMonitor.Error += this.ampStatusMonitor_Error;
        }

        /// <summary>
        ///     ポイントデータ設定コントロールに情報をセットする</summary>
        /// -----------------------------------------------------------
        private void initCtrlPointDataSetting()
        {
            // ポイントデータを表示する
            ctrlPointDataSetting.setDispPointData();
            // A change of unit or decimal point restarts the monitor, so values are not shown with
            // an outdated scale.
            ctrlPointDataSetting.EventAmpStatusChanged +=
            (s, a) =>
            {
                // モニタの中止
                ampStatusMonitorStop();

                // アンプ状態モニタ情報の更新
                setAmpStatusInfo();

                // モニターの再開
                ampStatusMonitorStart();
            };
        }

        /// ================================================================
        /// <summary>
        ///     アンプステータスエリアに表示するパラメータ情報を設定する</summary>
        /// -----------------------------------------------------------
        private void setAmpStatusInfo()
        {
            var tblApp = PointData.dsAmpInfo.TBL_500_SetupApplicationAddress;

            // 単位の表示名を取得する
            var paramCode = short.Parse(PointData.ParameterSettingInfo["002"].Row.MasterCode);
            // Key "002" holds the unit selection. Its parameter's master code names the table of
            // unit names, and its current value picks the entry from that table.
            var tblItems = PointData.tblItemMngr.GetContextTableItems(paramCode);
            // The stored value is converted with Convert.ToByte and used as an index, so a value
            // of 2 selects the name of the third item.
            var unitIndex = Convert.ToByte(PointData.ParameterSettingValue["002"]);
            var unitName = tblItems[unitIndex].Name;

            // 小数点位置を取得する
            var decimalPoint = Convert.ToByte(PointData.ParameterSettingValue["001"]);

            // 小数点位置と単位を反映した表示情報に更新する
            var appNo = "001";
            // The row comes from the same division as in createAmpStatusInfo. If it is missing, no
            // "001" entry exists and nothing is updated.
            var row = tblApp.SelectRow(DBAppDivPointDataCommon, appNo);
            if (row != null)
            {
                // The decimal point count is written as two uppercase hex digits, so 3 becomes
                // "03" and 12 becomes "0C". The row itself is changed in the dataset, so later
                // lookups of it also see the new decimal point and unit.
                row.PointUnderLen = decimalPoint.ToString("X2");
                row.Unit = unitName;
                // The status entry "001" is rebuilt from the changed row, so the monitor shows
                // values with the current decimal point and unit. The monitor has to be stopped
                // while this happens.
                AmpStatusInfo[appNo] = new ApplicationAddressInfoManager.AppAddrInfo(row);
            }

            // アンプステータスエリアに表示する
            ampStatusGroup.EditParams = AmpStatusInfo.Values.ToArray();
        }

        #endregion

        #region イベントハンドラ

        #region ファイルメニュー

        /// ----------------------------------------------------------------
        ///    新規作成メニュー押下時の処理
        /// ----------------------------------------------------------------
        private void dMenuItem_NewFile_Click(object sender, System.EventArgs e)
        {
            // 新規のポイントデータ設定画面を開く
            var frm = new FrmPointDataSettings();
            // An empty FilePath with OPEN_KBN.FILE makes the new form's loadPointData open the
            // wizard in New mode.
            frm.FilePath = string.Empty;
            frm.OpenKBN = OPEN_KBN.FILE;
            // The new form is handed to the base class through OnChildFormOpen instead of being
            // shown here.
            OnChildFormOpen(new ChildFormOpenArgs(frm));
        }

        /// ----------------------------------------------------------------
        ///    ファイルを開く押下時の処理
        /// ----------------------------------------------------------------
        private void dMenuItem_FileOpen_Click(object sender, System.EventArgs e)
        {
            var filePath = string.Empty;
            using (var ofd = new OpenFileDialog())
            {
                ofd.AddExtension = true;
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;
                ofd.Filter = CommonUtil.MakeFileFilter(new[] { SystemConstant.FILE_KBN.PointData, default(SystemConstant.FILE_KBN) });
                ofd.FilterIndex = 0;
                ofd.Multiselect = false;
                ofd.RestoreDirectory = true;
                ofd.ValidateNames = true;

                // Cancelling the dialog opens nothing.
                var dlgRet = ofd.ShowDialog(this);
                if (dlgRet != DialogResult.OK)
                {
                    return;
                }

                // ダイアログで選択されたファイルパスを取得する
                filePath = ofd.FileName;
            }

            // 選択されたファイルでポイントデータ設定画面を開く
            var frm = new FrmPointDataSettings();
            // The chosen path reaches the new form's wizard through FilePath, in Open mode.
            frm.FilePath = filePath;
            frm.OpenKBN = OPEN_KBN.FILE;
            OnChildFormOpen(new ChildFormOpenArgs(frm));
        }

        /// ----------------------------------------------------------------
        ///    上書き保存メニュー押下時の処理
        /// ----------------------------------------------------------------
        private void dMenuItem_FileSave_Click(object sender, System.EventArgs e)
        {
            // ファイルパスが指定されていない場合は名前を付けて保存
            if (string.IsNullOrEmpty(FilePath))
            {
                // saveAs updates the title and the change flags itself, so this method returns
                // before doing so again.
                saveAs();
                // 名前を付けて保存した際も、画面のタイトルバー、変更フラグをクリアするため、
                // ここで返却
                return;
            }

            // ファイルに保存
            var dlgRet = savePointData(FilePath);
            // After a failed save the change flags stay set, so a later close still asks to save.
            if (dlgRet)
            {
                // 画面のタイトルバー、変更フラグをクリア
                ConfirmPointData();
            }
        }

        /// ----------------------------------------------------------------
        /// 名前を付けて保存を選択した場合
        /// ----------------------------------------------------------------
        private void dMenuItem_FileSaveAs_Click(object sender, EventArgs e)
        {
            saveAs();
        }

        /// ----------------------------------------------------------------
        ///    テキスト出力押下時の処理
        /// ----------------------------------------------------------------
        private void dMenuItem_TextOutput_Click(object sender, EventArgs e)
        {
            outputText();
        }

        /// ----------------------------------------------------------------
        ///    閉じる押下時の処理
        /// ----------------------------------------------------------------
        private void dMenuItem_Close_Click(object sender, System.EventArgs e)
        {
            // Close goes through OnFormClosing, so the running-operation check and the save
            // question apply just as for the window's close button.
            Close();
        }

        #endregion

        #region アンプ操作メニュー

        /// ----------------------------------------------------------------
        ///    アンプ値読込み押下時の処理
        /// ----------------------------------------------------------------
        private void dMenuItem_AmpRead_Click(object sender, System.EventArgs e)
        {
            // 確認メッセージ表示
            var msg = Resources.Msg_ReadConfirm;
            // Reading replaces the edited data with the amplifier's values, so the user has to
            // confirm with OK first.
            var dlgRet = MessageBox.Show(msg, Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (dlgRet == DialogResult.OK)
            {
                // モニタの中止
                ampStatusMonitorStop();

                // The monitor is restarted only on success. On failure disabledItemsForReadError
                // leaves it stopped.
                try
                {
                    // アンプより読込む
                    readAllPointData();

                    //表示を更新する。(ドロップダウンリストのリソースからの取得処理に時間がかかるためここで行う)
                    ctrlPointDataSetting.UpdateDisplayData();

                    // 画面のタイトルバー、変更フラグをクリア
                    ConfirmPointData();

                    // モニタの再開
                    ampStatusMonitorStart();
                }
                catch (SetupApplicationException exc)
                {
                    MessageManager.Show(this, exc.Message, Text, (MessageManager.MessageType)4);
                    // 読込に失敗した場合使用できない項目制御
                    disabledItemsForReadError();
                }
                catch (Exception exc)
                {
                    LogManager.WriteErrorLog(exc);
                    // 読込に失敗した場合使用できない項目制御
                    disabledItemsForReadError();
                }
            }
        }

        /// ----------------------------------------------------------------
        ///    アンプ値書込み押下時の処理
        /// ----------------------------------------------------------------
        private void dMenuItem_AmpWrite_Click(object sender, System.EventArgs e)
        {
            // 確認メッセージ表示
            var msg = Resources.Msg_WriteConfirm;
            var dlgRet = MessageBox.Show(msg, Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            // Any answer other than OK returns before the monitor is touched, so nothing is
            // written and status updates continue.
            if (dlgRet != DialogResult.OK)
            {
                return;
            }

            // The finally block restarts the monitor even when the write or verify fails.
            try
            {
                // モニタの中止
                ampStatusMonitorStop();

                // 変更のあるポイントデータを書込む
                writeChangePointDataAndVrify();

                // 書込み完了メッセージ表示
                msg = Resources.Msg_WriteComplete;
                // The completion message appears only after both WriteChangedPointData and the
                // verify read return without throwing.
                MessageBox.Show(msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                //表示を更新する。(ドロップダウンリストのリソースからの取得処理に時間がかかるためここで行う)
                ctrlPointDataSetting.UpdateDisplayData();

                // 画面のタイトルバー、変更フラグをクリア
                ConfirmPointData();
            }
            catch (SetupApplicationException exc)
            {
                // On failure the change flags are kept, so the unwritten edits still count as
                // changes.
                MessageManager.Show(this, exc.Message, Text, (MessageManager.MessageType)4);
            }
            catch (Exception exc)
            {
                LogManager.WriteErrorLog(exc);
            }
            finally
            {
                // モニタの再開
                ampStatusMonitorStart();
            }
        }

        #endregion

        #region ヘルプメニュー

        /// ----------------------------------------------------------------
        ///    取扱説明書押下時の処理
        /// ----------------------------------------------------------------
        private void dMenuItem_HelpManual_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The manual is opened through the shared WebManager instance. Any exception is
                // logged and reported with the generic MSG_E000 message.
                WebManager.Instance.Exce_HelpPage(this, Resources_OperatingManual.Manual_PointData);
            }
            catch (Exception exc)
            {
                LogManager.WriteErrorLog(exc);
                MessageManager.Show(this, "MSG_E000", Text);
            }
        }

        #endregion

        #region < メニュー操作 >

        /// ================================================================
        /// <summary>
        ///     コピー押下時の処理</summary>
        /// -----------------------------------------------------------
        private void dMenuItem_Copy_Click(object sender, EventArgs e)
        {
            // Copying and pasting are handled entirely by the point data control. These buttons
            // are enabled only while the point data tab is selected.
            ctrlPointDataSetting.CopyPointData();
        }

        /// ----------------------------------------------------------------
        ///    貼り付け押下時の処理
        /// ----------------------------------------------------------------
        private void dMenuItem_Paste_Click(object sender, EventArgs e)
        {
            ctrlPointDataSetting.PastePointData();
        }
        #endregion

        #region < モニタ受信イベント >

        /// ================================================================
        /// <summary>
        ///     アンプ状態モニタ受信イベント</summary>
        /// ----------------------------------------------------------------
        private void ampStatusMonitor_ReceiveValue(
            object sender, 
            ParameterValueMonitor<ApplicationAddressInfoManager.AppAddrInfo, decimal>.ReceiveValueEventArgs e)
        {
            // コントロールの操作はメインスレッドから実施する
            asyncUIMethodInvoke(
                () =>
                {
                    // フォームが閉じる場合は、中止する
                    if (!IsHandleCreated || isClosed)
                        return;

                    // 受信データより、アンプステータスを表示する
                    foreach (var rcvData in e.ReceiveData)
                    {
                       // rcvInfo and rcvVal are replaced when the address matches a status entry
                       // of type "40", "01" or "02". The value is then parsed again with the
                       // status entry's decimal and unit settings, and that entry selects the
                       // display control.
                       var rcvInfo = rcvData.Key;
                       var rcvVal = rcvData.Value.Value;

                       // 受信した情報からアンプステータスエリア用の情報に
                       // 変換する
                        foreach(var statInfo in AmpStatusInfo)
                        {
                            // Matching is by address alone, and the first status entry with that
                            // address ends the search.
                            if (statInfo.Value.Address == rcvInfo.Address)
                            {
                                // For other data types the received info and value stay as they
                                // were received, yet the match still ends the search.
                                switch(rcvInfo.DataType)
                                {
                                    case "40":
                                    case "01":
                                    case "02":
                                        // 格納用のデータに変更する
                                        rcvInfo = statInfo.Value;

                                        // 受信データをパースする
                                        rcvVal = AxisUtils.ParseParameterHexValue(rcvData.Value.HexValue, rcvInfo);
                                        break;
                                    default:
                                        break;
                                }

                                // アドレスが一致したため、forを抜ける
                                break;
                            }
                        }

                        //表示する
                        var statCtrl = ampStatusGroup[rcvInfo];
                        // When no address matches, the received info is used as the key. The
                        // status group must then already hold a control for it.
                        PointDataUtil.SetEditControlValue(statCtrl, rcvVal);
                    }
                });
        }

        /// ================================================================
        /// <summary>
        ///     アンプ状態モニタエラーイベント</summary>
        /// ----------------------------------------------------------------
        private void ampStatusMonitor_Error(object sender, ErrorEventArgs e)
        {
            // コントロールの操作はメインスレッドから実施する
            asyncUIMethodInvoke(
                () =>
                {
                    // モニタ動作失敗時は、使用できない項目を制御する
                    disabledItemsForReadError();
                });
        }

        /// ================================================================
        /// <summary>
        ///     軸通信状態更新イベント</summary>
        /// ----------------------------------------------------------------
        private void axis_ConnectStateChanged(object sender, EventArgs e)
        {
            // 通信異常時の場合、モニタを中止する
            if (!Axis.IsConnected)
            {
                // Only a lost connection is acted on. A later reconnection does not restart the
                // monitor here.
                ampStatusMonitorStop();
            }
        }

        #endregion

        #region モニタイベント

        /// ================================================================
        /// <summary>
        ///     タブ変更中イベント</summary>
        /// ----------------------------------------------------------------
        private void dpointDataTabHost_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // クローズ
            if (!tabChange_SourceClose(this.selectedTab))
            {
                // When the previous tab cannot be left, the selection stays where it was and
                // selectedTab is unchanged.
                e.Cancel = true;
                return;
            }

            // スタート
            if (!tabChange_DestStart(e.TabPage))
            {
                // The previous tab has already been stopped or checked at this point, even though
                // the new tab failed to start.
                e.Cancel = true;
                return;
            }

            // タブがポイントデータ設定でない場合はメニューバーの
            // コピー、貼り付けを非活性とする
            if (e.TabPage.Equals(this.tabPage_pointData))
            {
                // Returning to the point data tab restores both buttons from the control's current
                // state.
                this.dTopToolbar_Copy.Enabled = this.ctrlPointDataSetting.getCopyMenuEnabled();
                this.dTopToolbar_Paste.Enabled = this.ctrlPointDataSetting.getPasteMenuEnabled();
            }
            else
            {
                this.dTopToolbar_Copy.Enabled =
                this.dTopToolbar_Paste.Enabled = false;
            }

            // このタブページを更新する
            this.selectedTab = e.TabPage;
        }

        /// ================================================================
        /// <summary>
        ///     試験運転、原点復帰、位置決め画面の終了ボタンを押したときに別タブから
        /// 　　呼び戻す時に用いられるイベントハンドラ</summary>
        /// ----------------------------------------------------------------
        private void MovePointDataTab(object sender, EventArgs e)
        {
            // Setting SelectedTab raises Selecting, so the operation being left is stopped through
            // tabChange_SourceClose before the switch happens.
            dpointDataTabHost.SelectedTab = this.tabPage_pointData;
        }

        #endregion
        #endregion

        #region <イベントハンドラー処理ヘルパーメソッド>

        #region < タブ変更時処理 >

        /// ================================================================
        /// <summary>
        ///     タブ変更時 変更前タブ終了処理</summary>
        /// <param name="page">  変更前タブ</param>
        /// <returns>   終了成否結果</returns>
        /// ----------------------------------------------------------------
        private bool tabChange_SourceClose(TabPage page)
        {
            // Leaving the point data tab offers to write any changes to the amplifier. The answer
            // is ignored, so No lets the switch go ahead with the edits unwritten. Only an
            // exception during the write blocks the switch.
            if (page.Equals(tabPage_pointData))
            {
                // ポイントデータチェックを確認
                try
                {
                    ToSave(CLOSEKIND.TabChange_Online);
                }
                catch (SetupApplicationException exc)
                {
                    MessageManager.Show(this, exc.Message, Text, (MessageManager.MessageType)4);
                    return false;
                }
                catch (Exception exc)
                {
                    LogManager.WriteErrorLog(exc);
                    return false;
                }
            }
            else if (page.Equals(tabPage_testOperation)) 
            {
                // When OperationStop returns false, the user stays on the running operation's tab.
                if (!ctrlTestOperation.OperationStop())
                {
                    return false;
                }
            }
            else if (page.Equals(tabPage_returnOrigin))
            {
                if (!ctrlReturnToOrigin.OperationStop())
                {
                    return false;
                }
            }
            else if (page.Equals(tabPage_pointMove))
            {
                if (!ctrlPointMove.OperationStop())
                {
                    return false;
                }
            }

            return true;
        }

        /// ================================================================
        /// <summary>
        ///     タブ変更時 変更後タブ開始処理</summary>
        /// <param name="page">  変更後タブ</param>
        /// <returns>   開始成否結果</returns>
        /// ----------------------------------------------------------------
        private bool tabChange_DestStart(TabPage page)
        {
            // Returning to the point data tab cannot fail. Only the operation tabs can refuse,
            // through OperationStart.
            if (page.Equals(tabPage_pointData))
            {
                //ポイントデータ画面を更新する
                ctrlPointDataSetting.UpdateDisplayData();

            }
            else if (page.Equals(tabPage_testOperation)) 
            {
                if (!ctrlTestOperation.OperationStart())
                {
                    return false;
                }
            }
            else if (page.Equals(tabPage_returnOrigin))
            {
                if (!ctrlReturnToOrigin.OperationStart())
                {
                    return false;
                }
            }
            else if (page.Equals(tabPage_pointMove))
            {
                if (!ctrlPointMove.OperationStart())
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region < オンライン要求情報束更新処理 >

        /// ================================================================
        /// <summary>
        ///     ポイントデータ設定、オンライン運用に必要な情報が取得できたかチェック</summary>
        /// ---------------------------------------------------------------
        private bool chkNecessaryInfoForPointData()
        {
            // This guards every key the rest of the form reads without checking. Setup, saving and
            // export index these entries directly.
            if (AmpStatusInfo == null || AmpStatusInfo.Values.Count <= 0)
            {
                return false;
            }

            if (PointData == null)
            {
                return false;
            }

            if (PointData.ParameterSettingInfo == null ||
                !PointData.ParameterSettingInfo.ContainsKey("000") ||
                !PointData.ParameterSettingInfo.ContainsKey("001") ||
                !PointData.ParameterSettingInfo.ContainsKey("002") ||
                !PointData.ParameterSettingInfo.ContainsKey("003") ||
                !PointData.ParameterSettingInfo.ContainsKey("004"))
            {
                return false;
            }

            // The point keys "100", "110" and "120" to "128" are mandatory. The option codes "140"
            // to "152" used by the text export are optional and are skipped when absent.
            if (PointData.PointDataInfo == null ||
                !PointData.PointDataInfo.ContainsKey("100") ||
                !PointData.PointDataInfo.ContainsKey("110") ||
                !PointData.PointDataInfo.ContainsKey("120") ||
                !PointData.PointDataInfo.ContainsKey("121") ||
                !PointData.PointDataInfo.ContainsKey("122") ||
                !PointData.PointDataInfo.ContainsKey("123") ||
                !PointData.PointDataInfo.ContainsKey("124") ||
                !PointData.PointDataInfo.ContainsKey("125") ||
                !PointData.PointDataInfo.ContainsKey("126") ||
                !PointData.PointDataInfo.ContainsKey("127") ||
                !PointData.PointDataInfo.ContainsKey("128"))
            {
                return false;
            }

            // At least one point row must exist.
            if (PointData.PointDataValue == null || PointData.PointDataValue.Count <= 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region < 表示制御メソッド >

        /// ================================================================
        /// <summary>
        ///     操作実施時タブ遷移用の機能実行可能か</summary>
        /// <param name="itemEnable">項目の有効/無効化</param>
        /// ----------------------------------------------------------------
        private void setOperationExecMenuEnable(bool itemEnable)
        {
            // The File menu, including its Close item, and the Amp menu are switched as whole
            // units. Copy, paste and help keep their current state.
            this.dTopMenu_File.Enabled = itemEnable;                   // ファイルメニュー
            this.dMenuItem_Amp.Enabled = itemEnable;                   // アンプ操作メニュー
            this.dTopToolbar_NewFile.Enabled = itemEnable;             // 新規作成
            this.dTopToolbar_FileOpen.Enabled = itemEnable;            // ファイルを開く
            this.dTopToolbar_FileSave.Enabled = itemEnable;            // 上書き保存
            this.dTopToolbar_FileSaveAs.Enabled = itemEnable;          // 名前を付けて保存
            this.dTopToolbar_AmpRead.Enabled = itemEnable;             // アンプ値読込み
            this.dTopToolbar_AmpWrite.Enabled = itemEnable;            // アンプ値書込み
        }

        /// ================================================================
        /// <summary>
        ///     ポイントデータ情報読込み失敗時使用できない項目制御</summary>
        /// ---------------------------------------------------------------
        private void disabledItemsForReadError()
        {
            // 読み込みに失敗した場合、モニタを停止する
            ampStatusMonitorStop();

            // 使用できないメニューを無効にする
            this.dMenuItem_FileSave.Enabled = false;
            // Only commands that need valid data are disabled. New file, open and close stay
            // available.
            this.dMenuItem_FileSaveAs.Enabled = false;
            this.dMenuItem_TextOutput.Enabled = false;
            this.dMenuItem_AmpRead.Enabled = false;
            this.dMenuItem_AmpWrite.Enabled = false;
            this.dTopToolbar_FileSave.Enabled = false;
            this.dTopToolbar_FileSaveAs.Enabled = false;
            this.dTopToolbar_Copy.Enabled = false;
            this.dTopToolbar_Paste.Enabled = false;
            this.dTopToolbar_AmpRead.Enabled = false;
            this.dTopToolbar_AmpWrite.Enabled = false;

            // タブの選択を行えないようにする
            this.dpointDataTabHost.Selecting -= this.dpointDataTabHost_Selecting;
            // The handler is detached first, so this switch runs no save question, stop or start.
            // No later tab change is possible, because the handler is not reattached and the other
            // pages are removed.
            this.dpointDataTabHost.SelectedTab = this.tabPage_pointData;

            this.ctrlPointDataSetting.DisabledItemsForReadError();
            // The operation tabs are force-closed before their pages are removed. An operation in
            // progress is then ended, not merely hidden.
            this.ctrlTestOperation.ForceCloseTab();
            this.ctrlReturnToOrigin.ForceCloseTab();
            this.ctrlPointMove.ForceCloseTab();

            // 以下、使用しないコントロールを、非表示にする
            dpointDataTabHost.TabPages.Remove(this.tabPage_testOperation);
            dpointDataTabHost.TabPages.Remove(this.tabPage_returnOrigin);
            dpointDataTabHost.TabPages.Remove(this.tabPage_pointMove);
        }

        #endregion

        /// ================================================================
        /// <summary>
        ///     終了時に実行されるダイアログやファイル保存処理</summary>
        /// <param name="kind">ダイアログの種類</param>
        /// <returns>ダイアログの結果</returns>
        /// ----------------------------------------------------------------
        private DialogResult ToSave(CLOSEKIND kind)
        {
            var msg = string.Empty;
            var dlgRet = DialogResult.None;

            // データが変更されていないかをチェックする
            if (IsChangedToSaveObject())
            {
                // モニタを停止する
                ampStatusMonitorStop();

                try
                {
                    string filePath;
                    // This loop repeats the save prompt until the save succeeds, a Save As dialog
                    // is cancelled (which shows the prompt again), or the user answers anything
                    // other than Yes.
                    while (true)
                    {
                        // The question is asked again on every pass of the loop, so a failed save
                        // or a dismissed Save As leads back to it.
                        switch (kind)
                        {
                            case CLOSEKIND.Disconnection:
                                // 実機が切断状態で画面下部の閉じるを押した場合
                                // 「実機は切断状態です。編集内容を保存しますか?」のダイアログを表示
                                msg = MessageManager.GetMessage("MSG_Q101", Resources.Msg_PointDataWord);
                                // Disconnection offers only Yes or No. Yes leads to the file save
                                // below, because only the two online kinds write to the amplifier.
                                dlgRet = MessageBox.Show(msg, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                break;

                            case CLOSEKIND.Close_Offline:
                                // 閉じるで終了を試みた場合 && OFFLINE
                                // 「編集内容を保存しますか?」のダイアログを表示
                                dlgRet = MessageManager.Show("MSG_Q101", Text, Resources.Msg_PointDataWord);
                                // MessageManager.Show picks the buttons for this key. If it
                                // returns Cancel, OnFormClosing keeps the window open.
                                break;

                            case CLOSEKIND.Close_Online:
                                // 閉じるで終了を試みた場合 && ONLINE
                                // 変更内容を、実機に反映しますか?
                                dlgRet = MessageManager.Show("MSG_02000_Q001", Text, Resources.Msg_PointDataWord);
                                // Yes here writes every point to the amplifier instead of saving a
                                // file.
                                break;

                            case CLOSEKIND.TabChange_Online:
                                // ポイントデータ確認
                                msg = MessageManager.GetMessage("MSG_02000_Q001", Resources.Msg_PointDataWord);
                                dlgRet = MessageBox.Show(msg, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                break;

                            default:
                                // An unknown kind counts as No, so nothing is saved.
                                dlgRet = DialogResult.No;
                                break;
                        }

                        // 実行処理しない場合は処理を終了する
                        if (dlgRet != DialogResult.Yes)
                            return dlgRet;

                        // ONLINE用のボタンが押下された場合
                        if (kind == CLOSEKIND.Close_Online || kind == CLOSEKIND.TabChange_Online)
                        {
                            // アンプへ書込み処理を実行する
                            writeAllPointData();

                            // 画面のタイトルバー、変更フラグをクリア
                            ConfirmPointData();
                            // The online path returns before the file path and the title are
                            // touched. An exception from writeAllPointData passes to the caller
                            // after the finally block restarts the monitor.
                            return dlgRet;
                        }

                        // ファイル保存を実行する
                        filePath = FilePath;
                        // An empty FilePath, as for new data, needs a Save As dialog. A path that
                        // is already set is reused without asking.
                        if (string.IsNullOrEmpty(filePath))
                        {
                            // データが存在しない場合、名前を付けて保存ダイアログを表示し
                            // ユーザにファイルを選択させる
                            var defaultExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.PointData];
                            var filter = CommonUtil.MakeFileFilter(new[] { SystemConstant.FILE_KBN.PointData, default(SystemConstant.FILE_KBN) });
                            // The current path is empty here, so the dialog opens without a preset
                            // folder or file name.
                            filePath = getSaveFileName(defaultExt, filter, filePath);

                            // ファイルが指定されなかった場合は、もう一度ユーザに確認を取る
                            if (filePath == null)
                            {
                                // A null path means the Save As dialog was dismissed. The loop
                                // goes back to the question instead of closing without a save.
                                continue;
                            }
                        }

                        // 保存を実行する
                        var isSuccess = savePointData(filePath);
                        // A failed save has already shown its message, so the loop repeats and
                        // asks again.
                        if (isSuccess)
                        {
                            // ループを抜けて、ファイル保存処理を抜ける
                            break;
                        }
                    }

                    // ファイルパスを保存する
                    FilePath = filePath;

                    // 画面のタイトルバー、変更フラグをクリア
                    this.Text = GetFormTitle();
                    ConfirmPointData();
                }
                finally
                {
                    // モニタの再開
                    ampStatusMonitorStart();
                }
            }

            // When nothing has changed, dlgRet stays None. Callers then close or switch tabs
            // without asking.
            return dlgRet;
        }

        /// ================================================================
        /// <summary>
        ///     名前をつけて保存処理</summary>
        /// ----------------------------------------------------------------
        private void saveAs()
        {
            // 名前を付けて保存ダイアログを表示
            var defaultExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.PointData];
            var filter = CommonUtil.MakeFileFilter(new[] { SystemConstant.FILE_KBN.PointData, default(SystemConstant.FILE_KBN) });
            // The current file, if there is one, presets the folder and the name in the dialog.
            var basePath = FilePath;
            var path = getSaveFileName(defaultExt, filter, basePath);
            // A cancelled dialog returns null and leaves FilePath, the title and the change flags
            // as they were.
            if (!string.IsNullOrEmpty(path))
            {
                // 保存を実行する
                var isSuccess = savePointData(path);
                if (isSuccess)
                {
                    FilePath = path;
                    this.Text = GetFormTitle();
                    ConfirmPointData();
                }
            }
        }

        /// ================================================================
        /// <summary>
        ///     終了前にポイントデータ情報が更新されたかをチェックする</summary>
        /// <returns>チェック結果</returns>
        /// ----------------------------------------------------------------
        private bool IsChangedToSaveObject()
        {
            // ファイルが読み込まれていない場合は、処理しない
            if (PointData == null)
            {
                return false;
            }

            // ドライバーパラメータ情報が更新されたかチェックする
            if (PointData.ParameterSettingValue != null &&
                PointData.ParameterSettingInfo != null &&
                ParamBackup != null)
            {
                // Each parameter is compared as a parsed value, and the first difference decides
                // the result.
                foreach (var paramValue in PointData.ParameterSettingValue)
                {
                    // A value without matching setting info cannot be parsed, so it is ignored.
                    if (!PointData.ParameterSettingInfo.ContainsKey(paramValue.Key))
                        continue;

                    var paramInfo = PointData.ParameterSettingInfo[paramValue.Key];
                    // Both the current and the backed-up hex strings are zero-padded to DataLen
                    // and parsed before comparing. Values that differ only in padding or letter
                    // case then count as equal.
                    var dispVal = PointDataUtil.AddZeroPadding(paramValue.Value.ToString(), paramInfo.DataLen);
                    var curVal = AxisUtils.ParseParameterHexValue(dispVal, paramInfo);
                    // This indexer throws if ParamBackup lacks a key that ParameterSettingValue
                    // has. The backup is expected to be a full copy, as taken in ConfirmPointData
                    // or by the wizard.
                    dispVal = PointDataUtil.AddZeroPadding(ParamBackup[paramValue.Key].ToString(), paramInfo.DataLen);
                    var prevVal = AxisUtils.ParseParameterHexValue(dispVal, paramInfo);
                    if (curVal != prevVal)
                    {
                        return true;
                    }
                }
            }

            // ポイントデータ情報が更新されたかチェックする
            foreach (DataRow row in this.ctrlPointDataSetting.DisplayData)
            {
                // Added and Deleted rows are not examined here. Only edits to existing rows count
                // as changes.
                if (row.RowState == DataRowState.Modified)
                {
                    foreach (DataColumn col in row.Table.Columns)
                    {
                        var curVal = row[col, DataRowVersion.Current];
                        // The Original version exists only for rows that are not Added. This check
                        // is limited to Modified rows, so new rows never reach this line.
                        var prevVal = row[col, DataRowVersion.Original];
                        // Equals on the boxed column values compares them by value, so a cell that
                        // is edited and then set back to its old value is not a change.
                        if (!curVal.Equals(prevVal))
                        {
                            return true;
                        }
                    }
                }
            }

            // ドライバ情報に更新がなかった場合
            return false;
        }

        /// ================================================================
        /// <summary>
        ///     ポイントデータ情報が更新されていないことを確定する</summary>
        /// ----------------------------------------------------------------
        private void ConfirmPointData()
        {
            // ファイルが読み込まれていない場合は、処理しない
            if (PointData == null)
            {
                return;
            }

            // ドライバーパラメータ情報は再取得する
            ParamBackup = null;
            if (PointData.ParameterSettingValue != null)
            {
                // A new dictionary is made so that later edits to ParameterSettingValue do not
                // alter the baseline.
                var backup = new Dictionary<string, string>(PointData.ParameterSettingValue);
                ParamBackup = backup;
            }

            // ポイントデータ情報の変更を確定する
            if (this.ctrlPointDataSetting.DisplayData != null)
            {
                // AcceptChanges makes every Current value the new Original and sets the rows to
                // Unchanged. Both IsChangedToSaveObject and pickupChangeData compare against that
                // state.
                this.ctrlPointDataSetting.DisplayData.AcceptChanges();
            }
        }

        /// ================================================================
        /// <summary>
        ///     ポイントデータ情報を保存する</summary>
        /// <param name="path">  保存先ファイルパス</param>
        /// <returns>保存成否結果</returns>
        /// ----------------------------------------------------------------
        private bool savePointData(string path)
        {
            // This returns false after any failure, once the message has been shown. Callers keep
            // the file path and the change flags unchanged in that case.
            var success = false;
            try
            {
                // カーソルを砂時計にする
                Cursor = Cursors.WaitCursor;

                // ポイントデータをファイルに保存する
                using (var fileMgr = new PointDataFileManager())
                {
                    try
                    {
                        //  ポイントデータファイルを開く
                        fileMgr.OpenPointDataFile(path, false);

                        // 日付を格納する
                        fileMgr.Date = DateTime.Now;

                        // セットアップソフトとデータベースのバージョンを格納する
                        var pubMgr = ApplicationSettingsManager.Instance;
                        fileMgr.SetupVer = pubMgr.ApplicationVersion;
                        fileMgr.DBVer = pubMgr.DatabaseVersion;

                        // 軸番号を格納する
                        fileMgr.AxisNo = PointData.AxisNo;

                        // アンプID、モータIDを格納する
                        fileMgr.AmpID = PointData.AmpID;
                        fileMgr.AmpType = PointData.AmpType;
                        fileMgr.MotType = PointData.MotType;

                        // パラメータ（回転方向、小数点位置、単位、設定・運用情報数）を
                        // 格納する
                        fileMgr.Direction = PointData.ParameterSettingValue["000"];
                        // chkNecessaryInfoForPointData checked these parameter keys at load, so
                        // the indexers find them.
                        fileMgr.DecimalPoint = PointData.ParameterSettingValue["001"];
                        fileMgr.Unit = PointData.ParameterSettingValue["002"];
                        fileMgr.NumOfSystemDiv = PointData.ParameterSettingValue["003"];
                        fileMgr.NumOfUserDiv = PointData.ParameterSettingValue["004"];

                        // ポイントデータを格納する
                        fileMgr.SetPointDataValue(PointData.PointDataValue);

                        // ファイルに保存する
                        fileMgr.SavePointDataFile();
                        // success is set only after SavePointDataFile returns, so an exception at
                        // any earlier step gives false.
                        success = true;
                    }
                    catch (SetupApplicationException exc)
                    {
                        MessageManager.Show(this, exc.Message, Text, (MessageManager.MessageType)4);
                    }
                    catch (Exception exc)
                    {
                        // 例外が発生した場合、ログを表示する
                        LogManager.WriteErrorLog(exc);
                        MessageManager.Show(this, "MSG_W031", Text);
                    }
                    finally
                    {
                        // データベースとのコネクションを解放する
                        fileMgr.Close();
                    }
                }
            }
            finally
            {
                // カーソルを元に戻す
                Cursor = Cursors.Default;
            }

            return success;
        }

        /// ================================================================
        /// <summary>
        ///     ファイル保存ダイアログを表示し、ユーザにファイルを選択させる</summary>
        /// <param name="defaultExt">デフォルトファイル拡張子</param>
        /// <param name="filter">    フィルタ</param>
        /// <param name="basePath">  基準ファイルパス</param>
        /// <returns>ファイルの選択成否結果</returns>
        /// -------------------------------------------------------
        private string getSaveFileName(string defaultExt, string filter, string basePath)
        {
            // A null result, not an empty string, marks a cancelled dialog. ToSave tests for
            // exactly null.
            string filePath = null;

            // ダイアログを表示する
            using (var sfd = new SaveFileDialog())
            {
                sfd.DefaultExt = defaultExt;
                sfd.Filter = filter;
                if (!string.IsNullOrEmpty(basePath))
                {
                    // The preset path is split into its folder and file name, so the dialog opens
                    // in that folder with that name.
                    sfd.InitialDirectory = Path.GetDirectoryName(basePath);
                    sfd.FileName = Path.GetFileName(basePath);
                }

                // ユーザにファイルを指定させる
                var dlgRet = sfd.ShowDialog(this);
                if (dlgRet == DialogResult.OK)
                {
                    filePath = sfd.FileName;
                }
            }

            return filePath;
        }

        /// ================================================================
        /// <summary>
        ///     非同期でメソッドを呼ぶ</summary>
        /// <param name="action">実行する処理のデリゲート</param>
        /// ----------------------------------------------------------------
        private void asyncUIMethodInvoke(MethodInvoker action)
        {
            // ハンドルが生成前もしくは終了イベントが実行された場合は、UIを
            // 呼び出さない
            if (!IsHandleCreated || isClosed)
            {
                // The posted action checks the same flags again, because the form may start
                // closing between posting and running.
                return;
            }

            // BeginInvoke can still fail if the handle is destroyed after the check above. The
            // failure is only logged, and that status update is lost.
            try
            {
                // 非同期でUI上で動作する処理を呼び出す
                BeginInvoke(new MethodInvoker(() => action()));
            }
            catch(Exception exc)
            {
                LogManager.WriteDebugLog(exc);
            }
        }

        /// ================================================================
        /// <summary>
        ///         全てのポイントパターンとポイントデータを読み込む</summary>
        /// ----------------------------------------------------------------
        private void readAllPointData()
        {
            // The progress form is disposed at the end of the using block, also when reading
            // throws.
            using (var bar = new FrmProcessBar())
            {
                bar.Text = ApplicationResourceManager.GetString("SS02000_010");
                // As an owned form, the bar stays above this window while the read runs.
                AddOwnedForm(bar);
                bar.Show();

                // プログレスバーの表示を0にする
                bar.Value = 0;

                // A new read/write manager is made for each operation and given the axis and this
                // form's PointData.
                var rwManager = new PointDataRWManager();

                // アンプとのやり取りに使用するクラスのインスタンスを生成する。
                rwManager.Axis = Axis;

                // ポイントデータを初期化する
                rwManager.PointData = PointData;

                // 読み込む回数が確定したらプログレスバーの最大値をその回数にする。
                rwManager.EventReadNumPointData +=
                (s, a) =>
                {
                    // The maximum is set from the count the manager reports, before the per-point
                    // events advance the value.
                    bar.MaxValue = a.PointDataNum;
                };

                // パラメータ設定情報、及びポイントパターン１～３２の情報を読み込んだら
                // プログレスバーの表示を１つ展開する。
                rwManager.EventReadOnePointData += (s, a) => { bar.Value += 1; };

                // パラメータ設定情報を読み込む。
                rwManager.ReadParameterSettings();

                // アンプから全ポイントデータを読み込む。
                rwManager.ReadAllPointData();
                // The bar is set to full after reading, whatever the number of progress events
                // actually raised.
                bar.Value = bar.MaxValue;
            }
        }

        /// ================================================================
        /// <summary>
        ///         全てのポイントデータを書き込む</summary>
        /// ----------------------------------------------------------------
        private void writeAllPointData()
        {
            using (var bar = new FrmProcessBar())
            {
                bar.Text = ApplicationResourceManager.GetString("SS02000_011");
                AddOwnedForm(bar);
                bar.Show();

                // プログレスバーの表示を0にする
                bar.Value = 0;
                // The maximum is one step per point, which matches the one-step increment for each
                // written point.
                bar.MaxValue = PointData.PointDataValue.Count;

                var rwManager = new PointDataRWManager();

                // アンプとのやり取りに使用するクラスのインスタンスを生成する。
                rwManager.Axis = Axis;

                // ポイントデータを初期化する
                rwManager.PointData = PointData;

                // ポイントパターンの情報を１つ書き込んだらプログレスバーの表示を１つ展開する。
                rwManager.EventWriteOnePointData += (s, a) => { bar.Value += 1; };

                // アンプに全ポイントデータを書き込む。
                rwManager.WriteAllPointData();
                bar.Value = bar.MaxValue;
                bar.Close();
            }
        }

        /// ================================================================
        /// <summary>
        ///         変更のあるポイントデータをアンプに書込む</summary>
        /// ----------------------------------------------------------------
        private void writeChangePointDataAndVrify()
        {
            // The changed points are collected before any communication, by comparing the
            // displayed rows with their Original versions.
            using (var bar = new FrmProcessBar())
            {
                // 変更のあるポイントデータを取得する
                var writeList = pickupChangeData();
                bar.Text = ApplicationResourceManager.GetString("SS02000_011");
                AddOwnedForm(bar);
                bar.Show();

                // プログレスバーの表示を0にする
                bar.Value = 0;

                // プログレスバーの表示数を設定する
                var maxProgressBar = 0;
                // Each changed point moves the bar three steps while writing and verify-writing,
                // and one step when it is read back. For 5 changed points the maximum is 5 × 3 + 5
                // = 20.
                maxProgressBar += writeList.Count * WriteAndVrifyWriteCoef;  //書き込み及びベリファイ書き込みで３つ増やす。
                maxProgressBar += writeList.Count; //ベリファイ読込みで１つ増やす。
                bar.MaxValue = maxProgressBar;

                var rwManager = new PointDataRWManager();

                // アンプとのやり取りに使用するクラスのインスタンスを生成する。
                rwManager.Axis = Axis;

                // ポイントデータを初期化する
                rwManager.PointData = PointData;

                // ポイントパターンの情報を１つ書き込んだらプログレスバーの表示を３つ展開する。
                rwManager.EventWriteOnePointData += (s, a) => { bar.Value += WriteAndVrifyWriteCoef; };

                // ポイントデータを書き込む。
                rwManager.WriteChangedPointData(writeList);

                // ベリファイ読込みをしたらプログレスバーの表示を１つ展開する
                rwManager.EventReadOnePointData += (s, a) => { bar.Value += 1; };

                // アンプから全ポイントデータを読み込む。
                rwManager.ReadAllPointData();

                // The read handler was attached only after WriteChangedPointData returned, so read
                // events raised during the write never reach it.
                bar.Value = bar.MaxValue;
            }
        }

        /// ================================================================
        /// <summary>
        ///         変更のあったポイントデータを取得する</summary>
        /// ----------------------------------------------------------------
        private List<int> pickupChangeData()
        {
            var changePointData = new List<int>();
            // Each row is cast to TBL_PointDataValueRow so that its point number No can be read.
            foreach (DSPointData.TBL_PointDataValueRow row in ctrlPointDataSetting.DisplayData)
            {
                foreach (DataColumn Column in row.Table.Columns)
                {
                    var CurrentRowData = row[Column, DataRowVersion.Current];
                    // Unlike the check in IsChangedToSaveObject, every row is visited here without
                    // a RowState filter. Each row must therefore have an Original version.
                    var OriginalRowData = row[Column, DataRowVersion.Original];
                    if (!CurrentRowData.Equals(OriginalRowData))
                    {
                        // The break stops after the first differing column, so each point number
                        // is listed at most once.
                        changePointData.Add(row.No);
                        break;
                    }
                }
            }

            // An empty list means that no displayed point differs from its accepted state.
            return changePointData;
        }

        /// ================================================================
        /// <summary>
        ///         ステータスのモニターを開始する</summary>
        /// ----------------------------------------------------------------
        private void ampStatusMonitorStart()
        {
            // オンライン起動の場合に、モニタを開始する
            if (OpenKBN == OPEN_KBN.AMP && Axis != null)
            {
                // Offline forms never start the monitor, because initOnlineMode, which registers
                // its entries, runs only online.
                ampStatusMonitor.Start();
            }
        }

        /// ================================================================
        /// <summary>
        ///         ステータスのモニターを中止する</summary>
        /// ----------------------------------------------------------------
        private void ampStatusMonitorStop()
        {
            // Stopping is unconditional, even offline where the monitor was never started.
            ampStatusMonitor.Stop();
        }

        /// ================================================================
        /// <summary>
        ///     メニューのテキスト出力が選択された場合の処理を行う</summary>
        /// ================================================================
        private void outputText()
        {
            // ユーザにファイル名を指定させる。
            var defaultExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.PointDataOutputText];
            var filter = CommonUtil.MakeFileFilter(new[] { SystemConstant.FILE_KBN.PointDataOutputText, default(SystemConstant.FILE_KBN) });
            // No preset path is given, so the dialog does not start from the point data file's
            // folder or name.
            var path = getSaveFileName(defaultExt, filter, null);
            // A cancelled dialog ends the export with nothing written.
            if (string.IsNullOrEmpty(path)) return;

            // テキストファイルを出力する
            outputTextFile(path);
        }

        /// ================================================================
        /// <summary>
        ///     テキストファイル出力処理</summary>
        /// <param name="path">出力先ファイルのパス</param>
        /// <returns>成否</returns>
        /// ----------------------------------------------------------------
        private bool outputTextFile(string path)
        {
            var success = false;
            try
            {
                // カーソルを砂時計にする
                Cursor = Cursors.WaitCursor;

                // DSTableItemManagerクラスのインスタンスを生成する。
                // (言語情報を英語に設定して生成)
                var patternCode = ((( DataRow) PointData.dsAmpInfo.TBL_010_Amp[0])[PointData.dsAmpInfo.TBL_010_Amp.PatternCodeColumn]).ToString();
                // The language code stays 0 when the table has no row for the English locale.
                byte languageCode = 0;
                var dsLang = new DS001Language();
                dsLang.LoadTBL_001Language(EnglishLocaleLCID);
                if (dsLang.TBL_001_Language.Rows.Count > 0)
                {
                    // Only the first language row is used.
                    languageCode = Convert.ToByte (dsLang.TBL_001_Language.Rows[0][dsLang.TBL_001_Language.LanguageCodeColumn]);
                }

                // This manager is stored in a field because createTableText reads it while
                // setSettingForOutputText runs.
                dsTableMngForOutputText = new DSTableItemManager (patternCode, PointData.AmpID, languageCode);

                //  テキストファイルに保存する
                using (var fileMgr = new OuntputTextFileManager())
                {
                    try
                    {
                        // テキストファイルを開く。
                        fileMgr.OpenOutputTextFile(path);

                        //軸番号を格納する
                        fileMgr.AxisNo = PointData.AxisNo;

                        //日付を格納する
                        fileMgr.Date = DateTime.Now;

                        // アンプID、モータIDを格納する
                        fileMgr.AmpID = PointData.AmpID;
                        fileMgr.AmpType = PointData.AmpType;
                        fileMgr.MotType = PointData.MotType;

                        // セットアップソフトとデータベースのバージョンを格納する
                        var pubMgr = ApplicationSettingsManager.Instance;
                        fileMgr.SetupVer = pubMgr.ApplicationVersion;
                        fileMgr.DBVer = pubMgr.DatabaseVersion;

                        // CPUバージョンを格納する
                        fileMgr.CPUVer = OpenKBN == OPEN_KBN.AMP && Axis != null ? Axis.ModuleVersion : string.Empty;

                        // 設定情報セクションの中身を設定
                        setSettingForOutputText(fileMgr);

                        // ポイントデータセクションの中身を設定
                        setPointDataForOutputText(fileMgr);

                        // テキストファイルに保存する
                        fileMgr.OutputTextFile();
                        success = true;
                    }
                    catch (SetupApplicationException exc)
                    {
                        MessageManager.Show(this, exc.Message, Text, (MessageManager.MessageType)4);
                    }
                    catch (Exception exc)
                    {
                        // 例外が発生した場合、ログを表示する
                        LogManager.WriteErrorLog(exc);
                        MessageManager.Show(this, "MSG_W031", Text);
                    }
                    finally
                    {
                        // データベースとのコネクションを解放する
                        fileMgr.Close();
                    }
                }
            }
            finally
            {
                // カーソルを元に戻す
                Cursor = Cursors.Default;
            }

            return success;
        }

        /// ================================================================
        /// <summary>
        ///     テキストファイル出力用の設定情報セクションの情報を設定する</summary>
        /// <param name="fileManager">ファイル操作クラス</param>
        /// ----------------------------------------------------------------
        private void setSettingForOutputText(OuntputTextFileManager fileManager)
        {
            // テキストに出力する設定情報項目
            var settingDictionary = new Dictionary<OuntputTextFileManager.SettingSectionKind, string>
            {
                { OuntputTextFileManager.SettingSectionKind.Direction, "000" },
                { OuntputTextFileManager.SettingSectionKind.DecimalPoint, "001" },
                { OuntputTextFileManager.SettingSectionKind.Unit, "002" },
                { OuntputTextFileManager.SettingSectionKind.NumOfSystemDiv, "003" },
                { OuntputTextFileManager.SettingSectionKind.NumOfUserDiv, "004" }
            };

            // 設定情報セクションのデータをクリアする
            fileManager.ClrSettingSectionItem();

            // 設定情報設定
            foreach (var setting in settingDictionary)
            {
                // The five keys are the ones required at load, so the indexers below find them.
                // getOutputTextParameterName still needs a name row for each key.
                var settingKind = setting.Key;
                // アプリケーションコード
                var appCode = setting.Value;

                // パラメータの出力用表示名取得
                var parameterName = this.getOutputTextParameterName(appCode);

                // 題名行に出力する単位取得
                var unitData = PointData.ParameterSettingInfo[appCode];
                // 16進数の設定データ取得
                var hexData = this.PointData.ParameterSettingValue[appCode];
                // 表示用データに変換
                var tmpData = this.convertHexToDispData(hexData, unitData);

                // 設定情報セクションを設定する
                fileManager.AddSettingSectionItem(settingKind, parameterName, tmpData.ToString());
            }

            // ポイントデータ点数の取得
            int pointDataCount = PointData.PointDataValue.Count;

            // 設定情報セクションを設定する
            fileManager.AddSettingSectionItem(
                OuntputTextFileManager.SettingSectionKind.PointDataCount,
                OuntputTextFileManager.SettingSectionKind.PointDataCount.ToString(),
                pointDataCount.ToString());
        }

        /// ================================================================
        /// <summary>
        ///     テキストファイル出力用のポイントデータセクションの情報を設定する</summary>
        /// <param name="fileManager">ファイル操作クラス</param>
        /// ----------------------------------------------------------------
        private void setPointDataForOutputText(OuntputTextFileManager fileManager)
        {
            // テキストに出力するポイントパターン項目  [ファイル件名]，[アプリケーションコード]
            var pointDictionary = new Dictionary<PointDataFileManagerBase.PointDataKind, string>
            {
                { PointDataFileManagerBase.PointDataKind.Speed, "100" },
                { PointDataFileManagerBase.PointDataKind.Position, "110" },
                { PointDataFileManagerBase.PointDataKind.MoveMode, "120" },
                { PointDataFileManagerBase.PointDataKind.Option0, "140" },
                { PointDataFileManagerBase.PointDataKind.Option1, "141" },
                { PointDataFileManagerBase.PointDataKind.Option2, "142" },
                { PointDataFileManagerBase.PointDataKind.Option3, "143" },
                { PointDataFileManagerBase.PointDataKind.Option4, "144" },
                { PointDataFileManagerBase.PointDataKind.Option5, "145" },
                { PointDataFileManagerBase.PointDataKind.Option6, "146" },
                { PointDataFileManagerBase.PointDataKind.Option7, "147" },
                { PointDataFileManagerBase.PointDataKind.Option8, "148" },
                { PointDataFileManagerBase.PointDataKind.Option9, "149" },
                { PointDataFileManagerBase.PointDataKind.Option10, "150" },
                { PointDataFileManagerBase.PointDataKind.Option11, "151" },
                { PointDataFileManagerBase.PointDataKind.Option12, "152" }
            };

            // ヘッダ情報をクリアする
            fileManager.ClrPointDataTitle();

            // ポイントデータセクションにデータを設定する
            // ヘッダに点番情報を設定
            var name = string.Empty;
            var unit = string.Empty;
            name = PointDataFileManagerBase.PointDataKind.No.ToString();
            unit = string.Empty;
            // The point number column always comes first and has no unit.
            fileManager.AddPointDataTitle(PointDataFileManagerBase.PointDataKind.No, name, unit);
            // Columns whose application code is missing from PointDataInfo are left out of the
            // header. The row loop below skips the same codes so the columns stay aligned.
            foreach (var point in pointDictionary)
            {
                // ポイントデータの設定を参照できない項目は、ヘッダに設定しない
                if (!this.PointData.PointDataInfo.ContainsKey(point.Value))
                    continue;

                // ヘッダにデータを設定する
                name = this.getOutputTextParameterName(point.Value);
                // The unit text in the header comes from the point's database row.
                unit = this.PointData.PointDataInfo[point.Value].Row.Unit;
                fileManager.AddPointDataTitle(point.Key, name, unit);
            }

            // ポイントデータ情報をクリアする
            fileManager.ClrPointDataValue();

            // ポイントデータ点数分、各点データを出力する。
            foreach (DSPointData.TBL_PointDataValueRow point in PointData.PointDataValue)
            {
                // 点データを設定する
                var lineData = new Dictionary<PointDataFileManagerBase.PointDataKind, string>();

                // 点データ(番号)を設定する
                var dispVal = point.No.ToString();
                // Each line starts with the point number, followed by one value for each column
                // kept in the header.
                lineData.Add(PointDataFileManagerBase.PointDataKind.No, dispVal);

                // 点データを設定する
                foreach (var setting in pointDictionary)
                {
                    // Each point row's value is looked up by the kind's enum name as the column
                    // name, so the row table needs columns named Speed, Position, MoveMode and
                    // Option0 to Option12 for every code present.
                    var settingKind = setting.Key;
                    var info = setting.Value;

                    // 点データの設定を参照できない項目は、設定しない
                    if (!this.PointData.PointDataInfo.ContainsKey(info))
                        continue;

                    // ポイントデータより、16進数データを取得する
                    var hexData = point[settingKind.ToString()].ToString();

                    // ポイントデータを各点データに格納する
                    // 点データは小数点等を組込んだ表示用データに変換する
                    if (PointDataFileManagerBase.PointDataKind.MoveMode != settingKind)
                    {
                        // Every column except MoveMode goes through the display conversion with
                        // its own application code.
                        dispVal = this.pointDataValueToDecData(hexData, info);
                    }
                    else
                    {
                        // [モード]設定は動作条件テーブルに16進表記で登録する
                        // 分数表記のとき先頭に'を表示する
                        dispVal = PointDataUtil.HexToHexExpress(hexData);
                    }

                    // 点データを設定する
                    lineData.Add(settingKind, dispVal);
                }

                // ポイントデータを設定する
                fileManager.AddPointDataValue(lineData);
            }
        }

        /// ================================================================
        /// <summary>
        ///     アプリケーションコードより、出力用の設定名を取得する</summary>
        /// <param name="appCode">アプリケーションコード</param>
        /// <returns>出力用の設定名</returns>
        /// ----------------------------------------------------------------
        private string getOutputTextParameterName(string appCode)
        {
            // The code is put into the filter expression without quotes, so it is compared as a
            // number. First throws if no name row exists.
            var rows = PointData.dsPointData.TBL_ParamNameForOutputTextFile.Select("AppCode = " + appCode);
            // When several rows share the code, the first matching row is used.
            var row = rows.First();
            return row["ParameterName"].ToString();
        }

        /// ================================================================
        /// <summary>
        ///     テキストファイルに出力する値を数値に変換する</summary>
        /// <param name="hex">16進表記の値</param>
        /// <param name="rowInfo">配置表情報</param>
        /// <returns>変換後のデータ</returns>
        /// ----------------------------------------------------------------
        private string convertHexToDispData(string hex, ApplicationAddressInfoManager.AppAddrInfo rowInfo)
        {
            var ret = string.Empty;

            // The type code of the address row decides the text form of the value.
            switch (rowInfo.DataType)
            {
                // Table types are written as their item name in double quotes. An unknown value
                // gives an empty quoted string.
                case "10": // テーブル形式
                case "20": // テーブル形式
                    var tableText = this.createTableText(hex, rowInfo);
                    ret = string.Format("\"{0}\"", tableText);
                    break;
                // These types are written as raw hex, without numeric conversion.
                case "03":
                case "04":
                case "08":
                    // 16進数タイプのときは、数値化処理をしない
                    ret = hex;
                    break;
                default:
                    // 数値化データを生成する
                    var dec = AxisUtils.ParseParameterHexValue(hex, rowInfo);
                    // Other types are parsed with the row's settings and written with the default
                    // decimal ToString.
                    ret = dec.ToString();
                    break;
            }

            return ret;
        }

        /// ================================================================
        /// <summary>
        ///     テーブル項目の文字列を作成する。
        ///     選択項目が設定されていない場合は、空文字を返す。</summary>
        /// <param name="hex">テーブルの選択値(16進数)</param>
        /// <param name="rowInfo">配置表情報</param>
        /// <returns>テーブルの文字列</returns>
        /// ----------------------------------------------------------------
        private string createTableText(string hex, ApplicationAddressInfoManager.AppAddrInfo rowInfo)
        {
            var ret = string.Empty;
            var paramCode = short.Parse(rowInfo.Row.MasterCode);
            // This needs dsTableMngForOutputText from outputTextFile, so the names come in the
            // export language and not in the display language.
            var tblItems = dsTableMngForOutputText.GetContextTableItems(paramCode);
            try
            {
                // An exception from First, when no item matches, is swallowed so that an empty
                // string is returned.
                ret = tblItems.Where(i => i.Value == hex).Select(i => i.Name).First();
            }
            catch
            {
            }

            return ret;
        }

        /// ================================================================
        /// <summary>
        ///     ポイントデータの値を変換する</summary>
        /// <param name="hex">16進表記の値</param>
        /// <param name="code">各項目のアプリケーションコード</param>
        /// <returns>変換後のポイントデータ値</returns>
        /// ----------------------------------------------------------------
        private string pointDataValueToDecData(string hex, string code)
        {
            var ret = string.Empty;

            var infos = this.PointData.PointDataInfo;
            // An empty hex value stays empty instead of being converted.
            if (!string.IsNullOrEmpty(hex))
            {
                // code must be a key of PointDataInfo, and setPointDataForOutputText passes only
                // codes it has checked.
                ret = PointDataUtil.PointDataValueToDisplayPointData(hex, infos[code]);
            }

            return ret;
        }

        /// ================================================================
        /// <summary>
        ///     試験運転、原点復帰、位置決め動作のいずれかを実行中かどうかを取得する</summary>
        /// <returns>実行中はtrue、実行中でない場合はfalse</returns>
        /// ----------------------------------------------------------------
        private bool isTestOperation()
        {
            // One of the three controls reporting a running operation is enough.
            if (ctrlTestOperation.IsOperation() || ctrlReturnToOrigin.IsOperation() || ctrlPointMove.IsOperation())
            {
                return true;
            }

            return false;
        }

        /// ================================================================
        /// <summary>
        ///     リソースを解放する処理</summary>
        /// ----------------------------------------------------------------
        private void disposeResources()
        {
            // モニタを中止する
            ampStatusMonitorStop();

            // AxisのVersion更新時のイベントリセット
            if (Axis != null)
                Axis.ConnectStateChanged -= this.axis_ConnectStateChanged;
        }
        #endregion
    }
}
