namespace CalvaVik.SetupSystem.SS01000
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;



    public partial class FrmMain : Form
    {
        #region IDE-generated code.
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.dPanelAxisSplitter = new System.Windows.Forms.SplitContainer();
            this.dAxisSelector = new CalvaVik.SetupSystem.SS00020.AxisSelector();
            this.dMenuPanelSplitter = new System.Windows.Forms.SplitContainer();
            this.dFunctionMenu = new CalvaVik.SetupSystem.SS00020.ButtonTreeView();
            this.dTopToolbar = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dTopToolbar_ProjectNew = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_ProjectOpen = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_ProjectSave = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AfterProject = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_CommConnect = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_CommDisconnect = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_CommSetting = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AfterComm = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_ParamEditPermission = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_ParamSetting = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_ParamFuncSetting = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_ParamCompare = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_ParamConversion = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_ParamTransferToFile = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_ParamTransferToAmp = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_ParamBackup = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_ParamRecover = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_ParamInit = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AfterParam = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_Monitor = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_MonitorIO = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_StatusHistory = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AfterMonitor = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_DiagAlarmHistory = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_DiagAlarmClear = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_DiagWarning = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_DiagLifespan = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AfterAlarm = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_TrialJogVelocity = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_TrialJogPositioning = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_TrialOriginSearch = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_TrialMagnetic = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_TrialEncoderClear = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_TrialBrakeControl = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_TrialEncoderBaudrateSetting = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AfterTrial = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_MeasOperationTrace = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_MeasOperationScroll = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_MeasSystemAnalysis = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_MeasDriveRecorder = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AfterMeas = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_TuningCondition = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_TuningCondView = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_TuningExecInternal = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_TuningExecExternal = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AdvancedTuning = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AfterTuneAssist = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_TuningAutoNotch = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_TuningAutoFrequency = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_TuningSaveResult = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_TuningSaveAdaptNotch = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AfterTuning = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_AdjustCommonOffset = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AdjustTCompOffset = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AdjustCommonOffsetAuto = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AdjustTCompOffsetAuto = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AdjustCommonOffsetManual = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AdjustTCompOffsetManual = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AfterAdjust = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_ToolDataUploader = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AfterTools = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_DirectMemory = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AfterDirectMem = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_PointDataSet = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_PointDataTransferToFile = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_PointDataTransferToAmp = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_AfterPointData = new System.Windows.Forms.ToolStripSeparator();
            this.dTopToolbar_HelpManual = new System.Windows.Forms.ToolStripButton();
            this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.dTopMenu_Project = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_ProjectNew = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_ProjectOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_ProjectSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_ProjectSave = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_ProjectSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_ProjectSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_ProjectAmpInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_ProjectSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_ProjectExit = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_Communication = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_CommConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_CommDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_CommSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_CommSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_Function = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncParamEditPermission = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncParamSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_FuncParamSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncParamTranserToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncParamTranserToAmp = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncParamCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncParamConversion = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncParamSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_FuncParamBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncParamRecover = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncParamSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_FuncParamInit = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncMonitorGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncMonitorIO = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncStatusHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncDiagnose = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncDiagAlarmHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncDiagAlarmClear = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncDiagSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_FuncDiagWarning = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncDiagLifespan = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTrial = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTrialJogVelocity = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTrialJogPositioning = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTrialOriginSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTrialMagneticPole = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTrialEncoderClear = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTrialBrakeControl = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTrialEncoderBaudrateSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTuning = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTuningCondition = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTuningCondView = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTuningExecuteInternal = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTuningExecuteExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTuningSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_AdvancedTuning = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTuningSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_FuncTuningAutoNotch = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTuningAutoFrequency = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTuningSaveResult = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncTuningSaveAdaptNotch = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncAdjust = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncAdjustCommonOffset = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncAdjustTCompOffset = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncAdjustSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_FuncAdjustCommonOffsetAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncAdjustTCompOffsetAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncAdjustCommonOffsetManual = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncAdjustTCompOffsetManual = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncMeasurement = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncMeasOperationTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncMeasOperationScroll = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncMeasSystemAnalysis = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncMeasDriveRecorder = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncDirectMemory = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncPointData = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncPointDataSet = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncPointDataSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_FuncPointDataTransferToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FuncPointDataTransferToAmp = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_DataFile = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_DataFileParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_DataFileFuncParam = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_DataFileAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_DataFileOperationTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_DataFileOperationScroll = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_DataFileSystemAnalysis = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_DataFileDriveRecorder = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_DataFileDFT = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_DataFileParamCompResult = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_DataFileMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_DataPointData = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_Option = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_OptionSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_Window = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_Tool = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_ToolDataUploader = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.dAxisContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dAxisContextMenu_Connect = new System.Windows.Forms.ToolStripMenuItem();
            this.dAxisContextMenu_Disconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.dAxisContextMenu_Separator = new System.Windows.Forms.ToolStripSeparator();
            this.dAxisContextMenu_Property = new System.Windows.Forms.ToolStripMenuItem();
            this.dPanelAxisSplitter.Panel1.SuspendLayout();
            this.dPanelAxisSplitter.SuspendLayout();
            this.dMenuPanelSplitter.Panel1.SuspendLayout();
            this.dMenuPanelSplitter.Panel2.SuspendLayout();
            this.dMenuPanelSplitter.SuspendLayout();
            this.dTopToolbar.SuspendLayout();
            this.dTopMenu.SuspendLayout();
            this.dAxisContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dPanelAxisSplitter
            // 
            resources.ApplyResources(this.dPanelAxisSplitter, "dPanelAxisSplitter");
            this.dPanelAxisSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.dPanelAxisSplitter.Name = "dPanelAxisSplitter";
            // 
            // dPanelAxisSplitter.Panel1
            // 
            this.dPanelAxisSplitter.Panel1.Controls.Add(this.dAxisSelector);
            // 
            // dPanelAxisSplitter.Panel2
            // 
            resources.ApplyResources(this.dPanelAxisSplitter.Panel2, "dPanelAxisSplitter.Panel2");
            // 
            // dAxisSelector
            // 
            this.dAxisSelector.AutoSelectionImage = true;
            this.dAxisSelector.BackColor = System.Drawing.Color.White;
            this.dAxisSelector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.dAxisSelector, "dAxisSelector");
            this.dAxisSelector.Name = "dAxisSelector";
            this.dAxisSelector.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(174)))), ((int)(((byte)(208)))), ((int)(((byte)(252)))));
            // 
            // dMenuPanelSplitter
            // 
            resources.ApplyResources(this.dMenuPanelSplitter, "dMenuPanelSplitter");
            this.dMenuPanelSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.dMenuPanelSplitter.Name = "dMenuPanelSplitter";
            // 
            // dMenuPanelSplitter.Panel1
            // 
            this.dMenuPanelSplitter.Panel1.Controls.Add(this.dFunctionMenu);
            // 
            // dMenuPanelSplitter.Panel2
            // 
            this.dMenuPanelSplitter.Panel2.Controls.Add(this.dPanelAxisSplitter);
            // 
            // dFunctionMenu
            // 
            this.dFunctionMenu.BackColor = System.Drawing.Color.GhostWhite;
            this.dFunctionMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.dFunctionMenu, "dFunctionMenu");
            this.dFunctionMenu.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.dFunctionMenu.FullRowSelect = true;
            this.dFunctionMenu.ItemHeight = 40;
            this.dFunctionMenu.Name = "dFunctionMenu";
            // 
            // dTopToolbar
            // 
            this.dTopToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopToolbar_ProjectNew,
            this.dTopToolbar_ProjectOpen,
            this.dTopToolbar_ProjectSave,
            this.dTopToolbar_AfterProject,
            this.dTopToolbar_CommConnect,
            this.dTopToolbar_CommDisconnect,
            this.dTopToolbar_CommSetting,
            this.dTopToolbar_AfterComm,
            this.dTopToolbar_ParamEditPermission,
            this.dTopToolbar_ParamSetting,
            this.dTopToolbar_ParamFuncSetting,
            this.dTopToolbar_ParamCompare,
            this.dTopToolbar_ParamConversion,
            this.dTopToolbar_ParamTransferToFile,
            this.dTopToolbar_ParamTransferToAmp,
            this.dTopToolbar_ParamBackup,
            this.dTopToolbar_ParamRecover,
            this.dTopToolbar_ParamInit,
            this.dTopToolbar_AfterParam,
            this.dTopToolbar_Monitor,
            this.dTopToolbar_MonitorIO,
            this.dTopToolbar_StatusHistory,
            this.dTopToolbar_AfterMonitor,
            this.dTopToolbar_DiagAlarmHistory,
            this.dTopToolbar_DiagAlarmClear,
            this.dTopToolbar_DiagWarning,
            this.dTopToolbar_DiagLifespan,
            this.dTopToolbar_AfterAlarm,
            this.dTopToolbar_TrialJogVelocity,
            this.dTopToolbar_TrialJogPositioning,
            this.dTopToolbar_TrialOriginSearch,
            this.dTopToolbar_TrialMagnetic,
            this.dTopToolbar_TrialEncoderClear,
            this.dTopToolbar_TrialBrakeControl,
            this.dTopToolbar_TrialEncoderBaudrateSetting,
            this.dTopToolbar_AfterTrial,
            this.dTopToolbar_MeasOperationTrace,
            this.dTopToolbar_MeasOperationScroll,
            this.dTopToolbar_MeasSystemAnalysis,
            this.dTopToolbar_MeasDriveRecorder,
            this.dTopToolbar_AfterMeas,
            this.dTopToolbar_TuningCondition,
            this.dTopToolbar_TuningCondView,
            this.dTopToolbar_TuningExecInternal,
            this.dTopToolbar_TuningExecExternal,
            this.dTopToolbar_AdvancedTuning,
            this.dTopToolbar_AfterTuneAssist,
            this.dTopToolbar_TuningAutoNotch,
            this.dTopToolbar_TuningAutoFrequency,
            this.dTopToolbar_TuningSaveResult,
            this.dTopToolbar_TuningSaveAdaptNotch,
            this.dTopToolbar_AfterTuning,
            this.dTopToolbar_AdjustCommonOffset,
            this.dTopToolbar_AdjustTCompOffset,
            this.dTopToolbar_AdjustCommonOffsetAuto,
            this.dTopToolbar_AdjustTCompOffsetAuto,
            this.dTopToolbar_AdjustCommonOffsetManual,
            this.dTopToolbar_AdjustTCompOffsetManual,
            this.dTopToolbar_AfterAdjust,
            this.dTopToolbar_ToolDataUploader,
            this.dTopToolbar_AfterTools,
            this.dTopToolbar_DirectMemory,
            this.dTopToolbar_AfterDirectMem,
            this.dTopToolbar_PointDataSet,
            this.dTopToolbar_PointDataTransferToFile,
            this.dTopToolbar_PointDataTransferToAmp,
            this.dTopToolbar_AfterPointData,
            this.dTopToolbar_HelpManual});
            this.dTopToolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.dTopToolbar, "dTopToolbar");
            this.dTopToolbar.Name = "dTopToolbar";
            // 
            // dTopToolbar_ProjectNew
            // 
            this.dTopToolbar_ProjectNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ProjectNew.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ProjectNew;
            resources.ApplyResources(this.dTopToolbar_ProjectNew, "dTopToolbar_ProjectNew");
            this.dTopToolbar_ProjectNew.Name = "dTopToolbar_ProjectNew";
            // 
            // dTopToolbar_ProjectOpen
            // 
            this.dTopToolbar_ProjectOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ProjectOpen.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ProjectOpen;
            resources.ApplyResources(this.dTopToolbar_ProjectOpen, "dTopToolbar_ProjectOpen");
            this.dTopToolbar_ProjectOpen.Name = "dTopToolbar_ProjectOpen";
            // 
            // dTopToolbar_ProjectSave
            // 
            this.dTopToolbar_ProjectSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ProjectSave.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ProjectSave;
            resources.ApplyResources(this.dTopToolbar_ProjectSave, "dTopToolbar_ProjectSave");
            this.dTopToolbar_ProjectSave.Name = "dTopToolbar_ProjectSave";
            // 
            // dTopToolbar_AfterProject
            // 
            this.dTopToolbar_AfterProject.Name = "dTopToolbar_AfterProject";
            resources.ApplyResources(this.dTopToolbar_AfterProject, "dTopToolbar_AfterProject");
            // 
            // dTopToolbar_CommConnect
            // 
            this.dTopToolbar_CommConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_CommConnect.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_CommConnect;
            resources.ApplyResources(this.dTopToolbar_CommConnect, "dTopToolbar_CommConnect");
            this.dTopToolbar_CommConnect.Name = "dTopToolbar_CommConnect";
            // 
            // dTopToolbar_CommDisconnect
            // 
            this.dTopToolbar_CommDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_CommDisconnect.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_CommDisconnect;
            resources.ApplyResources(this.dTopToolbar_CommDisconnect, "dTopToolbar_CommDisconnect");
            this.dTopToolbar_CommDisconnect.Name = "dTopToolbar_CommDisconnect";
            // 
            // dTopToolbar_CommSetting
            // 
            this.dTopToolbar_CommSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_CommSetting.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_CommSetting;
            resources.ApplyResources(this.dTopToolbar_CommSetting, "dTopToolbar_CommSetting");
            this.dTopToolbar_CommSetting.Name = "dTopToolbar_CommSetting";
            // 
            // dTopToolbar_AfterComm
            // 
            this.dTopToolbar_AfterComm.Name = "dTopToolbar_AfterComm";
            resources.ApplyResources(this.dTopToolbar_AfterComm, "dTopToolbar_AfterComm");
            // 
            // dTopToolbar_ParamEditPermission
            // 
            this.dTopToolbar_ParamEditPermission.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ParamEditPermission.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ParamEditPermission;
            resources.ApplyResources(this.dTopToolbar_ParamEditPermission, "dTopToolbar_ParamEditPermission");
            this.dTopToolbar_ParamEditPermission.Name = "dTopToolbar_ParamEditPermission";
            // 
            // dTopToolbar_ParamSetting
            // 
            this.dTopToolbar_ParamSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ParamSetting.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ParamSetting;
            resources.ApplyResources(this.dTopToolbar_ParamSetting, "dTopToolbar_ParamSetting");
            this.dTopToolbar_ParamSetting.Name = "dTopToolbar_ParamSetting";
            // 
            // dTopToolbar_ParamFuncSetting
            // 
            this.dTopToolbar_ParamFuncSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ParamFuncSetting.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_FuncParam;
            resources.ApplyResources(this.dTopToolbar_ParamFuncSetting, "dTopToolbar_ParamFuncSetting");
            this.dTopToolbar_ParamFuncSetting.Name = "dTopToolbar_ParamFuncSetting";
            // 
            // dTopToolbar_ParamCompare
            // 
            this.dTopToolbar_ParamCompare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ParamCompare.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ParamCompare;
            resources.ApplyResources(this.dTopToolbar_ParamCompare, "dTopToolbar_ParamCompare");
            this.dTopToolbar_ParamCompare.Name = "dTopToolbar_ParamCompare";
            // 
            // dTopToolbar_ParamConversion
            // 
            this.dTopToolbar_ParamConversion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ParamConversion.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ParamConversion;
            resources.ApplyResources(this.dTopToolbar_ParamConversion, "dTopToolbar_ParamConversion");
            this.dTopToolbar_ParamConversion.Name = "dTopToolbar_ParamConversion";
            // 
            // dTopToolbar_ParamTransferToFile
            // 
            this.dTopToolbar_ParamTransferToFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ParamTransferToFile.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ParamTransferToFile;
            resources.ApplyResources(this.dTopToolbar_ParamTransferToFile, "dTopToolbar_ParamTransferToFile");
            this.dTopToolbar_ParamTransferToFile.Name = "dTopToolbar_ParamTransferToFile";
            // 
            // dTopToolbar_ParamTransferToAmp
            // 
            this.dTopToolbar_ParamTransferToAmp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ParamTransferToAmp.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ParamTransferToAmp;
            resources.ApplyResources(this.dTopToolbar_ParamTransferToAmp, "dTopToolbar_ParamTransferToAmp");
            this.dTopToolbar_ParamTransferToAmp.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.dTopToolbar_ParamTransferToAmp.Name = "dTopToolbar_ParamTransferToAmp";
            // 
            // dTopToolbar_ParamBackup
            // 
            this.dTopToolbar_ParamBackup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ParamBackup.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ParamBackup;
            resources.ApplyResources(this.dTopToolbar_ParamBackup, "dTopToolbar_ParamBackup");
            this.dTopToolbar_ParamBackup.Name = "dTopToolbar_ParamBackup";
            // 
            // dTopToolbar_ParamRecover
            // 
            this.dTopToolbar_ParamRecover.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ParamRecover.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ParamRecover;
            resources.ApplyResources(this.dTopToolbar_ParamRecover, "dTopToolbar_ParamRecover");
            this.dTopToolbar_ParamRecover.Name = "dTopToolbar_ParamRecover";
            // 
            // dTopToolbar_ParamInit
            // 
            this.dTopToolbar_ParamInit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ParamInit.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ParamInit;
            resources.ApplyResources(this.dTopToolbar_ParamInit, "dTopToolbar_ParamInit");
            this.dTopToolbar_ParamInit.Name = "dTopToolbar_ParamInit";
            // 
            // dTopToolbar_AfterParam
            // 
            this.dTopToolbar_AfterParam.Name = "dTopToolbar_AfterParam";
            resources.ApplyResources(this.dTopToolbar_AfterParam, "dTopToolbar_AfterParam");
            // 
            // dTopToolbar_Monitor
            // 
            this.dTopToolbar_Monitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_Monitor.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_Monitor;
            resources.ApplyResources(this.dTopToolbar_Monitor, "dTopToolbar_Monitor");
            this.dTopToolbar_Monitor.Name = "dTopToolbar_Monitor";
            // 
            // dTopToolbar_MonitorIO
            // 
            this.dTopToolbar_MonitorIO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_MonitorIO.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_MonitorIO;
            resources.ApplyResources(this.dTopToolbar_MonitorIO, "dTopToolbar_MonitorIO");
            this.dTopToolbar_MonitorIO.Name = "dTopToolbar_MonitorIO";
            // 
            // dTopToolbar_StatusHistory
            // 
            this.dTopToolbar_StatusHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_StatusHistory.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_StatusHistory;
            resources.ApplyResources(this.dTopToolbar_StatusHistory, "dTopToolbar_StatusHistory");
            this.dTopToolbar_StatusHistory.Name = "dTopToolbar_StatusHistory";
            // 
            // dTopToolbar_AfterMonitor
            // 
            this.dTopToolbar_AfterMonitor.Name = "dTopToolbar_AfterMonitor";
            resources.ApplyResources(this.dTopToolbar_AfterMonitor, "dTopToolbar_AfterMonitor");
            // 
            // dTopToolbar_DiagAlarmHistory
            // 
            this.dTopToolbar_DiagAlarmHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_DiagAlarmHistory.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_DiagAlarmHistory;
            resources.ApplyResources(this.dTopToolbar_DiagAlarmHistory, "dTopToolbar_DiagAlarmHistory");
            this.dTopToolbar_DiagAlarmHistory.Name = "dTopToolbar_DiagAlarmHistory";
            // 
            // dTopToolbar_DiagAlarmClear
            // 
            this.dTopToolbar_DiagAlarmClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_DiagAlarmClear.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_DiagAlarmReset;
            resources.ApplyResources(this.dTopToolbar_DiagAlarmClear, "dTopToolbar_DiagAlarmClear");
            this.dTopToolbar_DiagAlarmClear.Name = "dTopToolbar_DiagAlarmClear";
            // 
            // dTopToolbar_DiagWarning
            // 
            this.dTopToolbar_DiagWarning.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_DiagWarning.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_DiagWarning;
            resources.ApplyResources(this.dTopToolbar_DiagWarning, "dTopToolbar_DiagWarning");
            this.dTopToolbar_DiagWarning.Name = "dTopToolbar_DiagWarning";
            // 
            // dTopToolbar_DiagLifespan
            // 
            this.dTopToolbar_DiagLifespan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_DiagLifespan.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_DiagLifespan;
            resources.ApplyResources(this.dTopToolbar_DiagLifespan, "dTopToolbar_DiagLifespan");
            this.dTopToolbar_DiagLifespan.Name = "dTopToolbar_DiagLifespan";
            // 
            // dTopToolbar_AfterAlarm
            // 
            this.dTopToolbar_AfterAlarm.Name = "dTopToolbar_AfterAlarm";
            resources.ApplyResources(this.dTopToolbar_AfterAlarm, "dTopToolbar_AfterAlarm");
            // 
            // dTopToolbar_TrialJogVelocity
            // 
            this.dTopToolbar_TrialJogVelocity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TrialJogVelocity.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_TrialJogVelocity;
            resources.ApplyResources(this.dTopToolbar_TrialJogVelocity, "dTopToolbar_TrialJogVelocity");
            this.dTopToolbar_TrialJogVelocity.Name = "dTopToolbar_TrialJogVelocity";
            // 
            // dTopToolbar_TrialJogPositioning
            // 
            this.dTopToolbar_TrialJogPositioning.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TrialJogPositioning.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_TrialJogPositioning;
            resources.ApplyResources(this.dTopToolbar_TrialJogPositioning, "dTopToolbar_TrialJogPositioning");
            this.dTopToolbar_TrialJogPositioning.Name = "dTopToolbar_TrialJogPositioning";
            // 
            // dTopToolbar_TrialOriginSearch
            // 
            this.dTopToolbar_TrialOriginSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TrialOriginSearch.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_TrialOriginSrarch;
            resources.ApplyResources(this.dTopToolbar_TrialOriginSearch, "dTopToolbar_TrialOriginSearch");
            this.dTopToolbar_TrialOriginSearch.Name = "dTopToolbar_TrialOriginSearch";
            // 
            // dTopToolbar_TrialMagnetic
            // 
            this.dTopToolbar_TrialMagnetic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TrialMagnetic.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_TrialMagnetic;
            resources.ApplyResources(this.dTopToolbar_TrialMagnetic, "dTopToolbar_TrialMagnetic");
            this.dTopToolbar_TrialMagnetic.Name = "dTopToolbar_TrialMagnetic";
            // 
            // dTopToolbar_TrialEncoderClear
            // 
            this.dTopToolbar_TrialEncoderClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TrialEncoderClear.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_TrialEncoderClear;
            resources.ApplyResources(this.dTopToolbar_TrialEncoderClear, "dTopToolbar_TrialEncoderClear");
            this.dTopToolbar_TrialEncoderClear.Name = "dTopToolbar_TrialEncoderClear";
            // 
            // dTopToolbar_TrialBrakeControl
            // 
            this.dTopToolbar_TrialBrakeControl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TrialBrakeControl.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_TrialBrakeControl;
            resources.ApplyResources(this.dTopToolbar_TrialBrakeControl, "dTopToolbar_TrialBrakeControl");
            this.dTopToolbar_TrialBrakeControl.Name = "dTopToolbar_TrialBrakeControl";
            // 
            // dTopToolbar_TrialEncoderBaudrateSetting
            // 
            this.dTopToolbar_TrialEncoderBaudrateSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TrialEncoderBaudrateSetting.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_TrialEncoderBaudrate;
            resources.ApplyResources(this.dTopToolbar_TrialEncoderBaudrateSetting, "dTopToolbar_TrialEncoderBaudrateSetting");
            this.dTopToolbar_TrialEncoderBaudrateSetting.Name = "dTopToolbar_TrialEncoderBaudrateSetting";
            // 
            // dTopToolbar_AfterTrial
            // 
            this.dTopToolbar_AfterTrial.Name = "dTopToolbar_AfterTrial";
            resources.ApplyResources(this.dTopToolbar_AfterTrial, "dTopToolbar_AfterTrial");
            // 
            // dTopToolbar_MeasOperationTrace
            // 
            this.dTopToolbar_MeasOperationTrace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_MeasOperationTrace.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_MeasOperationTrace;
            resources.ApplyResources(this.dTopToolbar_MeasOperationTrace, "dTopToolbar_MeasOperationTrace");
            this.dTopToolbar_MeasOperationTrace.Name = "dTopToolbar_MeasOperationTrace";
            // 
            // dTopToolbar_MeasOperationScroll
            // 
            this.dTopToolbar_MeasOperationScroll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_MeasOperationScroll.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_MeasOperationScroll;
            resources.ApplyResources(this.dTopToolbar_MeasOperationScroll, "dTopToolbar_MeasOperationScroll");
            this.dTopToolbar_MeasOperationScroll.Name = "dTopToolbar_MeasOperationScroll";
            // 
            // dTopToolbar_MeasSystemAnalysis
            // 
            this.dTopToolbar_MeasSystemAnalysis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_MeasSystemAnalysis.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_MeasSystemAnalysis;
            resources.ApplyResources(this.dTopToolbar_MeasSystemAnalysis, "dTopToolbar_MeasSystemAnalysis");
            this.dTopToolbar_MeasSystemAnalysis.Name = "dTopToolbar_MeasSystemAnalysis";
            // 
            // dTopToolbar_MeasDriveRecorder
            // 
            this.dTopToolbar_MeasDriveRecorder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_MeasDriveRecorder.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_MeasDriveRecorder;
            resources.ApplyResources(this.dTopToolbar_MeasDriveRecorder, "dTopToolbar_MeasDriveRecorder");
            this.dTopToolbar_MeasDriveRecorder.Name = "dTopToolbar_MeasDriveRecorder";
            // 
            // dTopToolbar_AfterMeas
            // 
            this.dTopToolbar_AfterMeas.Name = "dTopToolbar_AfterMeas";
            resources.ApplyResources(this.dTopToolbar_AfterMeas, "dTopToolbar_AfterMeas");
            // 
            // dTopToolbar_TuningCondition
            // 
            this.dTopToolbar_TuningCondition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TuningCondition.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ServoTuneConditionWizard;
            resources.ApplyResources(this.dTopToolbar_TuningCondition, "dTopToolbar_TuningCondition");
            this.dTopToolbar_TuningCondition.Name = "dTopToolbar_TuningCondition";
            // 
            // dTopToolbar_TuningCondView
            // 
            this.dTopToolbar_TuningCondView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TuningCondView.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ServoTuneConditionView;
            resources.ApplyResources(this.dTopToolbar_TuningCondView, "dTopToolbar_TuningCondView");
            this.dTopToolbar_TuningCondView.Name = "dTopToolbar_TuningCondView";
            // 
            // dTopToolbar_TuningExecInternal
            // 
            this.dTopToolbar_TuningExecInternal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TuningExecInternal.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ServoTuneInternal;
            resources.ApplyResources(this.dTopToolbar_TuningExecInternal, "dTopToolbar_TuningExecInternal");
            this.dTopToolbar_TuningExecInternal.Name = "dTopToolbar_TuningExecInternal";
            // 
            // dTopToolbar_TuningExecExternal
            // 
            this.dTopToolbar_TuningExecExternal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TuningExecExternal.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_ServoTuneExternal;
            resources.ApplyResources(this.dTopToolbar_TuningExecExternal, "dTopToolbar_TuningExecExternal");
            this.dTopToolbar_TuningExecExternal.Name = "dTopToolbar_TuningExecExternal";
            // 
            // dTopToolbar_AdvancedTuning
            // 
            this.dTopToolbar_AdvancedTuning.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_AdvancedTuning.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_AdvancedTuning;
            resources.ApplyResources(this.dTopToolbar_AdvancedTuning, "dTopToolbar_AdvancedTuning");
            this.dTopToolbar_AdvancedTuning.Name = "dTopToolbar_AdvancedTuning";
            // 
            // dTopToolbar_AfterTuneAssist
            // 
            this.dTopToolbar_AfterTuneAssist.Name = "dTopToolbar_AfterTuneAssist";
            resources.ApplyResources(this.dTopToolbar_AfterTuneAssist, "dTopToolbar_AfterTuneAssist");
            // 
            // dTopToolbar_TuningAutoNotch
            // 
            this.dTopToolbar_TuningAutoNotch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TuningAutoNotch.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_TugingNotchFilter;
            resources.ApplyResources(this.dTopToolbar_TuningAutoNotch, "dTopToolbar_TuningAutoNotch");
            this.dTopToolbar_TuningAutoNotch.Name = "dTopToolbar_TuningAutoNotch";
            // 
            // dTopToolbar_TuningAutoFrequency
            // 
            this.dTopToolbar_TuningAutoFrequency.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TuningAutoFrequency.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_TugingDampingFreq;
            resources.ApplyResources(this.dTopToolbar_TuningAutoFrequency, "dTopToolbar_TuningAutoFrequency");
            this.dTopToolbar_TuningAutoFrequency.Name = "dTopToolbar_TuningAutoFrequency";
            // 
            // dTopToolbar_TuningSaveResult
            // 
            this.dTopToolbar_TuningSaveResult.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TuningSaveResult.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_TugingResultSave;
            resources.ApplyResources(this.dTopToolbar_TuningSaveResult, "dTopToolbar_TuningSaveResult");
            this.dTopToolbar_TuningSaveResult.Name = "dTopToolbar_TuningSaveResult";
            // 
            // dTopToolbar_TuningSaveAdaptNotch
            // 
            this.dTopToolbar_TuningSaveAdaptNotch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_TuningSaveAdaptNotch.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_TugingAdaptNotchSave;
            resources.ApplyResources(this.dTopToolbar_TuningSaveAdaptNotch, "dTopToolbar_TuningSaveAdaptNotch");
            this.dTopToolbar_TuningSaveAdaptNotch.Name = "dTopToolbar_TuningSaveAdaptNotch";
            // 
            // dTopToolbar_AfterTuning
            // 
            this.dTopToolbar_AfterTuning.Name = "dTopToolbar_AfterTuning";
            resources.ApplyResources(this.dTopToolbar_AfterTuning, "dTopToolbar_AfterTuning");
            // 
            // dTopToolbar_AdjustCommonOffset
            // 
            this.dTopToolbar_AdjustCommonOffset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_AdjustCommonOffset.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_AdjustCommonOffset;
            resources.ApplyResources(this.dTopToolbar_AdjustCommonOffset, "dTopToolbar_AdjustCommonOffset");
            this.dTopToolbar_AdjustCommonOffset.Name = "dTopToolbar_AdjustCommonOffset";
            // 
            // dTopToolbar_AdjustTCompOffset
            // 
            this.dTopToolbar_AdjustTCompOffset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_AdjustTCompOffset.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_AdjustTCompOffset;
            resources.ApplyResources(this.dTopToolbar_AdjustTCompOffset, "dTopToolbar_AdjustTCompOffset");
            this.dTopToolbar_AdjustTCompOffset.Name = "dTopToolbar_AdjustTCompOffset";
            // 
            // dTopToolbar_AdjustCommonOffsetAuto
            // 
            this.dTopToolbar_AdjustCommonOffsetAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_AdjustCommonOffsetAuto.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_AdjustCommonOffsetAuto;
            resources.ApplyResources(this.dTopToolbar_AdjustCommonOffsetAuto, "dTopToolbar_AdjustCommonOffsetAuto");
            this.dTopToolbar_AdjustCommonOffsetAuto.Name = "dTopToolbar_AdjustCommonOffsetAuto";
            // 
            // dTopToolbar_AdjustTCompOffsetAuto
            // 
            this.dTopToolbar_AdjustTCompOffsetAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_AdjustTCompOffsetAuto.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_AdjustTCompOffsetAuto;
            resources.ApplyResources(this.dTopToolbar_AdjustTCompOffsetAuto, "dTopToolbar_AdjustTCompOffsetAuto");
            this.dTopToolbar_AdjustTCompOffsetAuto.Name = "dTopToolbar_AdjustTCompOffsetAuto";
            // 
            // dTopToolbar_AdjustCommonOffsetManual
            // 
            this.dTopToolbar_AdjustCommonOffsetManual.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_AdjustCommonOffsetManual.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_AdjustCommonOffsetManual;
            resources.ApplyResources(this.dTopToolbar_AdjustCommonOffsetManual, "dTopToolbar_AdjustCommonOffsetManual");
            this.dTopToolbar_AdjustCommonOffsetManual.Name = "dTopToolbar_AdjustCommonOffsetManual";
            // 
            // dTopToolbar_AdjustTCompOffsetManual
            // 
            this.dTopToolbar_AdjustTCompOffsetManual.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_AdjustTCompOffsetManual.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_AdjustTCompOffsetManual;
            resources.ApplyResources(this.dTopToolbar_AdjustTCompOffsetManual, "dTopToolbar_AdjustTCompOffsetManual");
            this.dTopToolbar_AdjustTCompOffsetManual.Name = "dTopToolbar_AdjustTCompOffsetManual";
            // 
            // dTopToolbar_AfterAdjust
            // 
            this.dTopToolbar_AfterAdjust.Name = "dTopToolbar_AfterAdjust";
            resources.ApplyResources(this.dTopToolbar_AfterAdjust, "dTopToolbar_AfterAdjust");
            // 
            // dTopToolbar_ToolDataUploader
            // 
            this.dTopToolbar_ToolDataUploader.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_ToolDataUploader.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_DataUpload;
            resources.ApplyResources(this.dTopToolbar_ToolDataUploader, "dTopToolbar_ToolDataUploader");
            this.dTopToolbar_ToolDataUploader.Name = "dTopToolbar_ToolDataUploader";
            // 
            // dTopToolbar_AfterTools
            // 
            this.dTopToolbar_AfterTools.Name = "dTopToolbar_AfterTools";
            resources.ApplyResources(this.dTopToolbar_AfterTools, "dTopToolbar_AfterTools");
            // 
            // dTopToolbar_DirectMemory
            // 
            this.dTopToolbar_DirectMemory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_DirectMemory.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_DirectMemory;
            resources.ApplyResources(this.dTopToolbar_DirectMemory, "dTopToolbar_DirectMemory");
            this.dTopToolbar_DirectMemory.Name = "dTopToolbar_DirectMemory";
            // 
            // dTopToolbar_AfterDirectMem
            // 
            this.dTopToolbar_AfterDirectMem.Name = "dTopToolbar_AfterDirectMem";
            resources.ApplyResources(this.dTopToolbar_AfterDirectMem, "dTopToolbar_AfterDirectMem");
            // 
            // dTopToolbar_PointDataSet
            // 
            this.dTopToolbar_PointDataSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_PointDataSet.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_PointData;
            resources.ApplyResources(this.dTopToolbar_PointDataSet, "dTopToolbar_PointDataSet");
            this.dTopToolbar_PointDataSet.Name = "dTopToolbar_PointDataSet";
            // 
            // dTopToolbar_PointDataTransferToFile
            // 
            this.dTopToolbar_PointDataTransferToFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_PointDataTransferToFile.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_PointDataTransferToFile;
            resources.ApplyResources(this.dTopToolbar_PointDataTransferToFile, "dTopToolbar_PointDataTransferToFile");
            this.dTopToolbar_PointDataTransferToFile.Name = "dTopToolbar_PointDataTransferToFile";
            // 
            // dTopToolbar_PointDataTransferToAmp
            // 
            this.dTopToolbar_PointDataTransferToAmp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_PointDataTransferToAmp.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_PointDataTransferToAmp;
            resources.ApplyResources(this.dTopToolbar_PointDataTransferToAmp, "dTopToolbar_PointDataTransferToAmp");
            this.dTopToolbar_PointDataTransferToAmp.Name = "dTopToolbar_PointDataTransferToAmp";
            // 
            // dTopToolbar_AfterPointData
            // 
            this.dTopToolbar_AfterPointData.Name = "dTopToolbar_AfterPointData";
            resources.ApplyResources(this.dTopToolbar_AfterPointData, "dTopToolbar_AfterPointData");
            // 
            // dTopToolbar_HelpManual
            // 
            this.dTopToolbar_HelpManual.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_HelpManual.Image = global::CalvaVik.SetupSystem.SS01000.Properties.Resources.ToolIcon_HelpManual;
            resources.ApplyResources(this.dTopToolbar_HelpManual, "dTopToolbar_HelpManual");
            this.dTopToolbar_HelpManual.Name = "dTopToolbar_HelpManual";
            // 
            // dTopMenu
            // 
            this.dTopMenu.AllowMerge = false;
            this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_Project,
            this.dTopMenu_Communication,
            this.dTopMenu_Function,
            this.dTopMenu_DataFile,
            this.dTopMenu_Option,
            this.dTopMenu_Window,
            this.dTopMenu_Tool,
            this.dTopMenu_Help});
            this.dTopMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.dTopMenu, "dTopMenu");
            this.dTopMenu.Name = "dTopMenu";
            // 
            // dTopMenu_Project
            // 
            this.dTopMenu_Project.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_ProjectNew,
            this.dTopMenu_ProjectOpen,
            this.dTopMenu_ProjectSeparator1,
            this.dTopMenu_ProjectSave,
            this.dTopMenu_ProjectSaveAs,
            this.dTopMenu_ProjectSeparator2,
            this.dTopMenu_ProjectAmpInfo,
            this.dTopMenu_ProjectSeparator3,
            this.dTopMenu_ProjectExit});
            this.dTopMenu_Project.Name = "dTopMenu_Project";
            this.dTopMenu_Project.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_Project, "dTopMenu_Project");
            // 
            // dTopMenu_ProjectNew
            // 
            this.dTopMenu_ProjectNew.Name = "dTopMenu_ProjectNew";
            resources.ApplyResources(this.dTopMenu_ProjectNew, "dTopMenu_ProjectNew");
            // 
            // dTopMenu_ProjectOpen
            // 
            this.dTopMenu_ProjectOpen.Name = "dTopMenu_ProjectOpen";
            resources.ApplyResources(this.dTopMenu_ProjectOpen, "dTopMenu_ProjectOpen");
            // 
            // dTopMenu_ProjectSeparator1
            // 
            this.dTopMenu_ProjectSeparator1.Name = "dTopMenu_ProjectSeparator1";
            resources.ApplyResources(this.dTopMenu_ProjectSeparator1, "dTopMenu_ProjectSeparator1");
            // 
            // dTopMenu_ProjectSave
            // 
            this.dTopMenu_ProjectSave.Name = "dTopMenu_ProjectSave";
            resources.ApplyResources(this.dTopMenu_ProjectSave, "dTopMenu_ProjectSave");
            // 
            // dTopMenu_ProjectSaveAs
            // 
            this.dTopMenu_ProjectSaveAs.Name = "dTopMenu_ProjectSaveAs";
            resources.ApplyResources(this.dTopMenu_ProjectSaveAs, "dTopMenu_ProjectSaveAs");
            // 
            // dTopMenu_ProjectSeparator2
            // 
            this.dTopMenu_ProjectSeparator2.Name = "dTopMenu_ProjectSeparator2";
            resources.ApplyResources(this.dTopMenu_ProjectSeparator2, "dTopMenu_ProjectSeparator2");
            // 
            // dTopMenu_ProjectAmpInfo
            // 
            this.dTopMenu_ProjectAmpInfo.Name = "dTopMenu_ProjectAmpInfo";
            resources.ApplyResources(this.dTopMenu_ProjectAmpInfo, "dTopMenu_ProjectAmpInfo");
            // 
            // dTopMenu_ProjectSeparator3
            // 
            this.dTopMenu_ProjectSeparator3.Name = "dTopMenu_ProjectSeparator3";
            resources.ApplyResources(this.dTopMenu_ProjectSeparator3, "dTopMenu_ProjectSeparator3");
            // 
            // dTopMenu_ProjectExit
            // 
            this.dTopMenu_ProjectExit.Name = "dTopMenu_ProjectExit";
            resources.ApplyResources(this.dTopMenu_ProjectExit, "dTopMenu_ProjectExit");
            // 
            // dTopMenu_Communication
            // 
            this.dTopMenu_Communication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_CommConnect,
            this.dTopMenu_CommDisconnect,
            this.dTopMenu_CommSeparator,
            this.dTopMenu_CommSetting});
            this.dTopMenu_Communication.Name = "dTopMenu_Communication";
            this.dTopMenu_Communication.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_Communication, "dTopMenu_Communication");
            // 
            // dTopMenu_CommConnect
            // 
            this.dTopMenu_CommConnect.Name = "dTopMenu_CommConnect";
            resources.ApplyResources(this.dTopMenu_CommConnect, "dTopMenu_CommConnect");
            // 
            // dTopMenu_CommDisconnect
            // 
            this.dTopMenu_CommDisconnect.Name = "dTopMenu_CommDisconnect";
            resources.ApplyResources(this.dTopMenu_CommDisconnect, "dTopMenu_CommDisconnect");
            // 
            // dTopMenu_CommSeparator
            // 
            this.dTopMenu_CommSeparator.Name = "dTopMenu_CommSeparator";
            resources.ApplyResources(this.dTopMenu_CommSeparator, "dTopMenu_CommSeparator");
            // 
            // dTopMenu_CommSetting
            // 
            this.dTopMenu_CommSetting.Name = "dTopMenu_CommSetting";
            resources.ApplyResources(this.dTopMenu_CommSetting, "dTopMenu_CommSetting");
            // 
            // dTopMenu_Function
            // 
            this.dTopMenu_Function.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_FuncParameter,
            this.dTopMenu_FuncMonitorGroup,
            this.dTopMenu_FuncDiagnose,
            this.dTopMenu_FuncTrial,
            this.dTopMenu_FuncTuning,
            this.dTopMenu_FuncAdjust,
            this.dTopMenu_FuncMeasurement,
            this.dTopMenu_FuncDirectMemory,
            this.dTopMenu_FuncPointData});
            this.dTopMenu_Function.Name = "dTopMenu_Function";
            resources.ApplyResources(this.dTopMenu_Function, "dTopMenu_Function");
            // 
            // dTopMenu_FuncParameter
            // 
            this.dTopMenu_FuncParameter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_FuncParamEditPermission,
            this.dTopMenu_FuncParamSeparator1,
            this.dTopMenu_FuncParamSetting,
            this.dTopMenu_FuncParamTranserToFile,
            this.dTopMenu_FuncParamTranserToAmp,
            this.dTopMenu_FuncParamCompare,
            this.dTopMenu_FuncParamConversion,
            this.dTopMenu_FuncParamSeparator2,
            this.dTopMenu_FuncParamBackup,
            this.dTopMenu_FuncParamRecover,
            this.dTopMenu_FuncParamSeparator3,
            this.dTopMenu_FuncParamInit});
            this.dTopMenu_FuncParameter.Name = "dTopMenu_FuncParameter";
            this.dTopMenu_FuncParameter.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_FuncParameter, "dTopMenu_FuncParameter");
            // 
            // dTopMenu_FuncParamEditPermission
            // 
            this.dTopMenu_FuncParamEditPermission.Name = "dTopMenu_FuncParamEditPermission";
            resources.ApplyResources(this.dTopMenu_FuncParamEditPermission, "dTopMenu_FuncParamEditPermission");
            // 
            // dTopMenu_FuncParamSeparator1
            // 
            this.dTopMenu_FuncParamSeparator1.Name = "dTopMenu_FuncParamSeparator1";
            resources.ApplyResources(this.dTopMenu_FuncParamSeparator1, "dTopMenu_FuncParamSeparator1");
            // 
            // dTopMenu_FuncParamSetting
            // 
            this.dTopMenu_FuncParamSetting.Name = "dTopMenu_FuncParamSetting";
            resources.ApplyResources(this.dTopMenu_FuncParamSetting, "dTopMenu_FuncParamSetting");
            // 
            // dTopMenu_FuncParamTranserToFile
            // 
            this.dTopMenu_FuncParamTranserToFile.Name = "dTopMenu_FuncParamTranserToFile";
            resources.ApplyResources(this.dTopMenu_FuncParamTranserToFile, "dTopMenu_FuncParamTranserToFile");
            // 
            // dTopMenu_FuncParamTranserToAmp
            // 
            this.dTopMenu_FuncParamTranserToAmp.Name = "dTopMenu_FuncParamTranserToAmp";
            resources.ApplyResources(this.dTopMenu_FuncParamTranserToAmp, "dTopMenu_FuncParamTranserToAmp");
            // 
            // dTopMenu_FuncParamCompare
            // 
            this.dTopMenu_FuncParamCompare.Name = "dTopMenu_FuncParamCompare";
            resources.ApplyResources(this.dTopMenu_FuncParamCompare, "dTopMenu_FuncParamCompare");
            // 
            // dTopMenu_FuncParamConversion
            // 
            this.dTopMenu_FuncParamConversion.Name = "dTopMenu_FuncParamConversion";
            resources.ApplyResources(this.dTopMenu_FuncParamConversion, "dTopMenu_FuncParamConversion");
            // 
            // dTopMenu_FuncParamSeparator2
            // 
            this.dTopMenu_FuncParamSeparator2.Name = "dTopMenu_FuncParamSeparator2";
            resources.ApplyResources(this.dTopMenu_FuncParamSeparator2, "dTopMenu_FuncParamSeparator2");
            // 
            // dTopMenu_FuncParamBackup
            // 
            this.dTopMenu_FuncParamBackup.Name = "dTopMenu_FuncParamBackup";
            resources.ApplyResources(this.dTopMenu_FuncParamBackup, "dTopMenu_FuncParamBackup");
            // 
            // dTopMenu_FuncParamRecover
            // 
            this.dTopMenu_FuncParamRecover.Name = "dTopMenu_FuncParamRecover";
            resources.ApplyResources(this.dTopMenu_FuncParamRecover, "dTopMenu_FuncParamRecover");
            // 
            // dTopMenu_FuncParamSeparator3
            // 
            this.dTopMenu_FuncParamSeparator3.Name = "dTopMenu_FuncParamSeparator3";
            resources.ApplyResources(this.dTopMenu_FuncParamSeparator3, "dTopMenu_FuncParamSeparator3");
            // 
            // dTopMenu_FuncParamInit
            // 
            this.dTopMenu_FuncParamInit.Name = "dTopMenu_FuncParamInit";
            resources.ApplyResources(this.dTopMenu_FuncParamInit, "dTopMenu_FuncParamInit");
            // 
            // dTopMenu_FuncMonitorGroup
            // 
            this.dTopMenu_FuncMonitorGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_FuncMonitor,
            this.dTopMenu_FuncMonitorIO,
            this.dTopMenu_FuncStatusHistory});
            this.dTopMenu_FuncMonitorGroup.Name = "dTopMenu_FuncMonitorGroup";
            this.dTopMenu_FuncMonitorGroup.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_FuncMonitorGroup, "dTopMenu_FuncMonitorGroup");
            // 
            // dTopMenu_FuncMonitor
            // 
            this.dTopMenu_FuncMonitor.Name = "dTopMenu_FuncMonitor";
            resources.ApplyResources(this.dTopMenu_FuncMonitor, "dTopMenu_FuncMonitor");
            // 
            // dTopMenu_FuncMonitorIO
            // 
            this.dTopMenu_FuncMonitorIO.Name = "dTopMenu_FuncMonitorIO";
            resources.ApplyResources(this.dTopMenu_FuncMonitorIO, "dTopMenu_FuncMonitorIO");
            // 
            // dTopMenu_FuncStatusHistory
            // 
            this.dTopMenu_FuncStatusHistory.Name = "dTopMenu_FuncStatusHistory";
            resources.ApplyResources(this.dTopMenu_FuncStatusHistory, "dTopMenu_FuncStatusHistory");
            // 
            // dTopMenu_FuncDiagnose
            // 
            this.dTopMenu_FuncDiagnose.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_FuncDiagAlarmHistory,
            this.dTopMenu_FuncDiagAlarmClear,
            this.dTopMenu_FuncDiagSeparator,
            this.dTopMenu_FuncDiagWarning,
            this.dTopMenu_FuncDiagLifespan});
            this.dTopMenu_FuncDiagnose.Name = "dTopMenu_FuncDiagnose";
            this.dTopMenu_FuncDiagnose.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_FuncDiagnose, "dTopMenu_FuncDiagnose");
            // 
            // dTopMenu_FuncDiagAlarmHistory
            // 
            this.dTopMenu_FuncDiagAlarmHistory.Name = "dTopMenu_FuncDiagAlarmHistory";
            resources.ApplyResources(this.dTopMenu_FuncDiagAlarmHistory, "dTopMenu_FuncDiagAlarmHistory");
            // 
            // dTopMenu_FuncDiagAlarmClear
            // 
            this.dTopMenu_FuncDiagAlarmClear.Name = "dTopMenu_FuncDiagAlarmClear";
            resources.ApplyResources(this.dTopMenu_FuncDiagAlarmClear, "dTopMenu_FuncDiagAlarmClear");
            // 
            // dTopMenu_FuncDiagSeparator
            // 
            this.dTopMenu_FuncDiagSeparator.Name = "dTopMenu_FuncDiagSeparator";
            resources.ApplyResources(this.dTopMenu_FuncDiagSeparator, "dTopMenu_FuncDiagSeparator");
            // 
            // dTopMenu_FuncDiagWarning
            // 
            this.dTopMenu_FuncDiagWarning.Name = "dTopMenu_FuncDiagWarning";
            resources.ApplyResources(this.dTopMenu_FuncDiagWarning, "dTopMenu_FuncDiagWarning");
            // 
            // dTopMenu_FuncDiagLifespan
            // 
            this.dTopMenu_FuncDiagLifespan.Name = "dTopMenu_FuncDiagLifespan";
            resources.ApplyResources(this.dTopMenu_FuncDiagLifespan, "dTopMenu_FuncDiagLifespan");
            // 
            // dTopMenu_FuncTrial
            // 
            this.dTopMenu_FuncTrial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_FuncTrialJogVelocity,
            this.dTopMenu_FuncTrialJogPositioning,
            this.dTopMenu_FuncTrialOriginSearch,
            this.dTopMenu_FuncTrialMagneticPole,
            this.dTopMenu_FuncTrialEncoderClear,
            this.dTopMenu_FuncTrialBrakeControl,
            this.dTopMenu_FuncTrialEncoderBaudrateSetting});
            this.dTopMenu_FuncTrial.Name = "dTopMenu_FuncTrial";
            this.dTopMenu_FuncTrial.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_FuncTrial, "dTopMenu_FuncTrial");
            // 
            // dTopMenu_FuncTrialJogVelocity
            // 
            this.dTopMenu_FuncTrialJogVelocity.Name = "dTopMenu_FuncTrialJogVelocity";
            resources.ApplyResources(this.dTopMenu_FuncTrialJogVelocity, "dTopMenu_FuncTrialJogVelocity");
            // 
            // dTopMenu_FuncTrialJogPositioning
            // 
            this.dTopMenu_FuncTrialJogPositioning.Name = "dTopMenu_FuncTrialJogPositioning";
            resources.ApplyResources(this.dTopMenu_FuncTrialJogPositioning, "dTopMenu_FuncTrialJogPositioning");
            // 
            // dTopMenu_FuncTrialOriginSearch
            // 
            this.dTopMenu_FuncTrialOriginSearch.Name = "dTopMenu_FuncTrialOriginSearch";
            resources.ApplyResources(this.dTopMenu_FuncTrialOriginSearch, "dTopMenu_FuncTrialOriginSearch");
            // 
            // dTopMenu_FuncTrialMagneticPole
            // 
            this.dTopMenu_FuncTrialMagneticPole.Name = "dTopMenu_FuncTrialMagneticPole";
            resources.ApplyResources(this.dTopMenu_FuncTrialMagneticPole, "dTopMenu_FuncTrialMagneticPole");
            // 
            // dTopMenu_FuncTrialEncoderClear
            // 
            this.dTopMenu_FuncTrialEncoderClear.Name = "dTopMenu_FuncTrialEncoderClear";
            resources.ApplyResources(this.dTopMenu_FuncTrialEncoderClear, "dTopMenu_FuncTrialEncoderClear");
            // 
            // dTopMenu_FuncTrialBrakeControl
            // 
            this.dTopMenu_FuncTrialBrakeControl.Name = "dTopMenu_FuncTrialBrakeControl";
            resources.ApplyResources(this.dTopMenu_FuncTrialBrakeControl, "dTopMenu_FuncTrialBrakeControl");
            // 
            // dTopMenu_FuncTrialEncoderBaudrateSetting
            // 
            this.dTopMenu_FuncTrialEncoderBaudrateSetting.Name = "dTopMenu_FuncTrialEncoderBaudrateSetting";
            resources.ApplyResources(this.dTopMenu_FuncTrialEncoderBaudrateSetting, "dTopMenu_FuncTrialEncoderBaudrateSetting");
            // 
            // dTopMenu_FuncTuning
            // 
            this.dTopMenu_FuncTuning.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_FuncTuningCondition,
            this.dTopMenu_FuncTuningCondView,
            this.dTopMenu_FuncTuningExecuteInternal,
            this.dTopMenu_FuncTuningExecuteExternal,
            this.dTopMenu_FuncTuningSeparator1,
            this.dTopMenu_AdvancedTuning,
            this.dTopMenu_FuncTuningSeparator2,
            this.dTopMenu_FuncTuningAutoNotch,
            this.dTopMenu_FuncTuningAutoFrequency,
            this.dTopMenu_FuncTuningSaveResult,
            this.dTopMenu_FuncTuningSaveAdaptNotch});
            this.dTopMenu_FuncTuning.Name = "dTopMenu_FuncTuning";
            this.dTopMenu_FuncTuning.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_FuncTuning, "dTopMenu_FuncTuning");
            // 
            // dTopMenu_FuncTuningCondition
            // 
            this.dTopMenu_FuncTuningCondition.Name = "dTopMenu_FuncTuningCondition";
            resources.ApplyResources(this.dTopMenu_FuncTuningCondition, "dTopMenu_FuncTuningCondition");
            // 
            // dTopMenu_FuncTuningCondView
            // 
            this.dTopMenu_FuncTuningCondView.Name = "dTopMenu_FuncTuningCondView";
            resources.ApplyResources(this.dTopMenu_FuncTuningCondView, "dTopMenu_FuncTuningCondView");
            // 
            // dTopMenu_FuncTuningExecuteInternal
            // 
            this.dTopMenu_FuncTuningExecuteInternal.Name = "dTopMenu_FuncTuningExecuteInternal";
            resources.ApplyResources(this.dTopMenu_FuncTuningExecuteInternal, "dTopMenu_FuncTuningExecuteInternal");
            // 
            // dTopMenu_FuncTuningExecuteExternal
            // 
            this.dTopMenu_FuncTuningExecuteExternal.Name = "dTopMenu_FuncTuningExecuteExternal";
            resources.ApplyResources(this.dTopMenu_FuncTuningExecuteExternal, "dTopMenu_FuncTuningExecuteExternal");
            // 
            // dTopMenu_FuncTuningSeparator1
            // 
            this.dTopMenu_FuncTuningSeparator1.Name = "dTopMenu_FuncTuningSeparator1";
            resources.ApplyResources(this.dTopMenu_FuncTuningSeparator1, "dTopMenu_FuncTuningSeparator1");
            // 
            // dTopMenu_AdvancedTuning
            // 
            this.dTopMenu_AdvancedTuning.Name = "dTopMenu_AdvancedTuning";
            resources.ApplyResources(this.dTopMenu_AdvancedTuning, "dTopMenu_AdvancedTuning");
            // 
            // dTopMenu_FuncTuningSeparator2
            // 
            this.dTopMenu_FuncTuningSeparator2.Name = "dTopMenu_FuncTuningSeparator2";
            resources.ApplyResources(this.dTopMenu_FuncTuningSeparator2, "dTopMenu_FuncTuningSeparator2");
            // 
            // dTopMenu_FuncTuningAutoNotch
            // 
            this.dTopMenu_FuncTuningAutoNotch.Name = "dTopMenu_FuncTuningAutoNotch";
            resources.ApplyResources(this.dTopMenu_FuncTuningAutoNotch, "dTopMenu_FuncTuningAutoNotch");
            // 
            // dTopMenu_FuncTuningAutoFrequency
            // 
            this.dTopMenu_FuncTuningAutoFrequency.Name = "dTopMenu_FuncTuningAutoFrequency";
            resources.ApplyResources(this.dTopMenu_FuncTuningAutoFrequency, "dTopMenu_FuncTuningAutoFrequency");
            // 
            // dTopMenu_FuncTuningSaveResult
            // 
            this.dTopMenu_FuncTuningSaveResult.Name = "dTopMenu_FuncTuningSaveResult";
            resources.ApplyResources(this.dTopMenu_FuncTuningSaveResult, "dTopMenu_FuncTuningSaveResult");
            // 
            // dTopMenu_FuncTuningSaveAdaptNotch
            // 
            this.dTopMenu_FuncTuningSaveAdaptNotch.Name = "dTopMenu_FuncTuningSaveAdaptNotch";
            resources.ApplyResources(this.dTopMenu_FuncTuningSaveAdaptNotch, "dTopMenu_FuncTuningSaveAdaptNotch");
            // 
            // dTopMenu_FuncAdjust
            // 
            this.dTopMenu_FuncAdjust.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_FuncAdjustCommonOffset,
            this.dTopMenu_FuncAdjustTCompOffset,
            this.dTopMenu_FuncAdjustSeparator,
            this.dTopMenu_FuncAdjustCommonOffsetAuto,
            this.dTopMenu_FuncAdjustTCompOffsetAuto,
            this.dTopMenu_FuncAdjustCommonOffsetManual,
            this.dTopMenu_FuncAdjustTCompOffsetManual});
            this.dTopMenu_FuncAdjust.Name = "dTopMenu_FuncAdjust";
            this.dTopMenu_FuncAdjust.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_FuncAdjust, "dTopMenu_FuncAdjust");
            // 
            // dTopMenu_FuncAdjustCommonOffset
            // 
            this.dTopMenu_FuncAdjustCommonOffset.Name = "dTopMenu_FuncAdjustCommonOffset";
            resources.ApplyResources(this.dTopMenu_FuncAdjustCommonOffset, "dTopMenu_FuncAdjustCommonOffset");
            // 
            // dTopMenu_FuncAdjustTCompOffset
            // 
            this.dTopMenu_FuncAdjustTCompOffset.Name = "dTopMenu_FuncAdjustTCompOffset";
            resources.ApplyResources(this.dTopMenu_FuncAdjustTCompOffset, "dTopMenu_FuncAdjustTCompOffset");
            // 
            // dTopMenu_FuncAdjustSeparator
            // 
            this.dTopMenu_FuncAdjustSeparator.Name = "dTopMenu_FuncAdjustSeparator";
            resources.ApplyResources(this.dTopMenu_FuncAdjustSeparator, "dTopMenu_FuncAdjustSeparator");
            // 
            // dTopMenu_FuncAdjustCommonOffsetAuto
            // 
            this.dTopMenu_FuncAdjustCommonOffsetAuto.Name = "dTopMenu_FuncAdjustCommonOffsetAuto";
            resources.ApplyResources(this.dTopMenu_FuncAdjustCommonOffsetAuto, "dTopMenu_FuncAdjustCommonOffsetAuto");
            // 
            // dTopMenu_FuncAdjustTCompOffsetAuto
            // 
            this.dTopMenu_FuncAdjustTCompOffsetAuto.Name = "dTopMenu_FuncAdjustTCompOffsetAuto";
            resources.ApplyResources(this.dTopMenu_FuncAdjustTCompOffsetAuto, "dTopMenu_FuncAdjustTCompOffsetAuto");
            // 
            // dTopMenu_FuncAdjustCommonOffsetManual
            // 
            this.dTopMenu_FuncAdjustCommonOffsetManual.Name = "dTopMenu_FuncAdjustCommonOffsetManual";
            resources.ApplyResources(this.dTopMenu_FuncAdjustCommonOffsetManual, "dTopMenu_FuncAdjustCommonOffsetManual");
            // 
            // dTopMenu_FuncAdjustTCompOffsetManual
            // 
            this.dTopMenu_FuncAdjustTCompOffsetManual.Name = "dTopMenu_FuncAdjustTCompOffsetManual";
            resources.ApplyResources(this.dTopMenu_FuncAdjustTCompOffsetManual, "dTopMenu_FuncAdjustTCompOffsetManual");
            // 
            // dTopMenu_FuncMeasurement
            // 
            this.dTopMenu_FuncMeasurement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_FuncMeasOperationTrace,
            this.dTopMenu_FuncMeasOperationScroll,
            this.dTopMenu_FuncMeasSystemAnalysis,
            this.dTopMenu_FuncMeasDriveRecorder});
            this.dTopMenu_FuncMeasurement.Name = "dTopMenu_FuncMeasurement";
            this.dTopMenu_FuncMeasurement.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_FuncMeasurement, "dTopMenu_FuncMeasurement");
            // 
            // dTopMenu_FuncMeasOperationTrace
            // 
            this.dTopMenu_FuncMeasOperationTrace.Name = "dTopMenu_FuncMeasOperationTrace";
            resources.ApplyResources(this.dTopMenu_FuncMeasOperationTrace, "dTopMenu_FuncMeasOperationTrace");
            // 
            // dTopMenu_FuncMeasOperationScroll
            // 
            this.dTopMenu_FuncMeasOperationScroll.Name = "dTopMenu_FuncMeasOperationScroll";
            resources.ApplyResources(this.dTopMenu_FuncMeasOperationScroll, "dTopMenu_FuncMeasOperationScroll");
            // 
            // dTopMenu_FuncMeasSystemAnalysis
            // 
            this.dTopMenu_FuncMeasSystemAnalysis.Name = "dTopMenu_FuncMeasSystemAnalysis";
            resources.ApplyResources(this.dTopMenu_FuncMeasSystemAnalysis, "dTopMenu_FuncMeasSystemAnalysis");
            // 
            // dTopMenu_FuncMeasDriveRecorder
            // 
            this.dTopMenu_FuncMeasDriveRecorder.Name = "dTopMenu_FuncMeasDriveRecorder";
            resources.ApplyResources(this.dTopMenu_FuncMeasDriveRecorder, "dTopMenu_FuncMeasDriveRecorder");
            // 
            // dTopMenu_FuncDirectMemory
            // 
            this.dTopMenu_FuncDirectMemory.Name = "dTopMenu_FuncDirectMemory";
            this.dTopMenu_FuncDirectMemory.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_FuncDirectMemory, "dTopMenu_FuncDirectMemory");
            // 
            // dTopMenu_FuncPointData
            // 
            this.dTopMenu_FuncPointData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_FuncPointDataSet,
            this.dTopMenu_FuncPointDataSeparator,
            this.dTopMenu_FuncPointDataTransferToFile,
            this.dTopMenu_FuncPointDataTransferToAmp});
            this.dTopMenu_FuncPointData.Name = "dTopMenu_FuncPointData";
            this.dTopMenu_FuncPointData.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_FuncPointData, "dTopMenu_FuncPointData");
            // 
            // dTopMenu_FuncPointDataSet
            // 
            this.dTopMenu_FuncPointDataSet.Name = "dTopMenu_FuncPointDataSet";
            resources.ApplyResources(this.dTopMenu_FuncPointDataSet, "dTopMenu_FuncPointDataSet");
            // 
            // dTopMenu_FuncPointDataSeparator
            // 
            this.dTopMenu_FuncPointDataSeparator.Name = "dTopMenu_FuncPointDataSeparator";
            resources.ApplyResources(this.dTopMenu_FuncPointDataSeparator, "dTopMenu_FuncPointDataSeparator");
            // 
            // dTopMenu_FuncPointDataTransferToFile
            // 
            this.dTopMenu_FuncPointDataTransferToFile.Name = "dTopMenu_FuncPointDataTransferToFile";
            resources.ApplyResources(this.dTopMenu_FuncPointDataTransferToFile, "dTopMenu_FuncPointDataTransferToFile");
            // 
            // dTopMenu_FuncPointDataTransferToAmp
            // 
            this.dTopMenu_FuncPointDataTransferToAmp.Name = "dTopMenu_FuncPointDataTransferToAmp";
            resources.ApplyResources(this.dTopMenu_FuncPointDataTransferToAmp, "dTopMenu_FuncPointDataTransferToAmp");
            // 
            // dTopMenu_DataFile
            // 
            this.dTopMenu_DataFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_DataFileParameter,
            this.dTopMenu_DataFileFuncParam,
            this.dTopMenu_DataFileAlarm,
            this.dTopMenu_DataFileOperationTrace,
            this.dTopMenu_DataFileOperationScroll,
            this.dTopMenu_DataFileSystemAnalysis,
            this.dTopMenu_DataFileDriveRecorder,
            this.dTopMenu_DataFileDFT,
            this.dTopMenu_DataFileParamCompResult,
            this.dTopMenu_DataFileMonitor,
            this.dTopMenu_DataPointData});
            this.dTopMenu_DataFile.Name = "dTopMenu_DataFile";
            this.dTopMenu_DataFile.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_DataFile, "dTopMenu_DataFile");
            // 
            // dTopMenu_DataFileParameter
            // 
            this.dTopMenu_DataFileParameter.Name = "dTopMenu_DataFileParameter";
            resources.ApplyResources(this.dTopMenu_DataFileParameter, "dTopMenu_DataFileParameter");
            // 
            // dTopMenu_DataFileFuncParam
            // 
            this.dTopMenu_DataFileFuncParam.Name = "dTopMenu_DataFileFuncParam";
            resources.ApplyResources(this.dTopMenu_DataFileFuncParam, "dTopMenu_DataFileFuncParam");
            // 
            // dTopMenu_DataFileAlarm
            // 
            this.dTopMenu_DataFileAlarm.Name = "dTopMenu_DataFileAlarm";
            resources.ApplyResources(this.dTopMenu_DataFileAlarm, "dTopMenu_DataFileAlarm");
            // 
            // dTopMenu_DataFileOperationTrace
            // 
            this.dTopMenu_DataFileOperationTrace.Name = "dTopMenu_DataFileOperationTrace";
            resources.ApplyResources(this.dTopMenu_DataFileOperationTrace, "dTopMenu_DataFileOperationTrace");
            // 
            // dTopMenu_DataFileOperationScroll
            // 
            this.dTopMenu_DataFileOperationScroll.Name = "dTopMenu_DataFileOperationScroll";
            resources.ApplyResources(this.dTopMenu_DataFileOperationScroll, "dTopMenu_DataFileOperationScroll");
            // 
            // dTopMenu_DataFileSystemAnalysis
            // 
            this.dTopMenu_DataFileSystemAnalysis.Name = "dTopMenu_DataFileSystemAnalysis";
            resources.ApplyResources(this.dTopMenu_DataFileSystemAnalysis, "dTopMenu_DataFileSystemAnalysis");
            // 
            // dTopMenu_DataFileDriveRecorder
            // 
            this.dTopMenu_DataFileDriveRecorder.Name = "dTopMenu_DataFileDriveRecorder";
            resources.ApplyResources(this.dTopMenu_DataFileDriveRecorder, "dTopMenu_DataFileDriveRecorder");
            // 
            // dTopMenu_DataFileDFT
            // 
            this.dTopMenu_DataFileDFT.Name = "dTopMenu_DataFileDFT";
            resources.ApplyResources(this.dTopMenu_DataFileDFT, "dTopMenu_DataFileDFT");
            // 
            // dTopMenu_DataFileParamCompResult
            // 
            this.dTopMenu_DataFileParamCompResult.Name = "dTopMenu_DataFileParamCompResult";
            resources.ApplyResources(this.dTopMenu_DataFileParamCompResult, "dTopMenu_DataFileParamCompResult");
            // 
            // dTopMenu_DataFileMonitor
            // 
            this.dTopMenu_DataFileMonitor.Name = "dTopMenu_DataFileMonitor";
            resources.ApplyResources(this.dTopMenu_DataFileMonitor, "dTopMenu_DataFileMonitor");
            // 
            // dTopMenu_DataPointData
            // 
            this.dTopMenu_DataPointData.Name = "dTopMenu_DataPointData";
            resources.ApplyResources(this.dTopMenu_DataPointData, "dTopMenu_DataPointData");
            // 
            // dTopMenu_Option
            // 
            this.dTopMenu_Option.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_OptionSettings});
            this.dTopMenu_Option.Name = "dTopMenu_Option";
            resources.ApplyResources(this.dTopMenu_Option, "dTopMenu_Option");
            // 
            // dTopMenu_OptionSettings
            // 
            this.dTopMenu_OptionSettings.Name = "dTopMenu_OptionSettings";
            resources.ApplyResources(this.dTopMenu_OptionSettings, "dTopMenu_OptionSettings");
            // 
            // dTopMenu_Window
            // 
            this.dTopMenu_Window.Name = "dTopMenu_Window";
            this.dTopMenu_Window.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_Window, "dTopMenu_Window");
            // 
            // dTopMenu_Tool
            // 
            this.dTopMenu_Tool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_ToolDataUploader});
            this.dTopMenu_Tool.Name = "dTopMenu_Tool";
            resources.ApplyResources(this.dTopMenu_Tool, "dTopMenu_Tool");
            // 
            // dTopMenu_ToolDataUploader
            // 
            this.dTopMenu_ToolDataUploader.Name = "dTopMenu_ToolDataUploader";
            resources.ApplyResources(this.dTopMenu_ToolDataUploader, "dTopMenu_ToolDataUploader");
            // 
            // dTopMenu_Help
            // 
            this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_HelpManual,
            this.dTopMenu_HelpVersion});
            this.dTopMenu_Help.Name = "dTopMenu_Help";
            this.dTopMenu_Help.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
            // 
            // dTopMenu_HelpManual
            // 
            this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
            resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
            // 
            // dTopMenu_HelpVersion
            // 
            this.dTopMenu_HelpVersion.Name = "dTopMenu_HelpVersion";
            resources.ApplyResources(this.dTopMenu_HelpVersion, "dTopMenu_HelpVersion");
            // 
            // dAxisContextMenu
            // 
            this.dAxisContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dAxisContextMenu_Connect,
            this.dAxisContextMenu_Disconnect,
            this.dAxisContextMenu_Separator,
            this.dAxisContextMenu_Property});
            this.dAxisContextMenu.Name = "dAxisContextMenu";
            resources.ApplyResources(this.dAxisContextMenu, "dAxisContextMenu");
            // 
            // dAxisContextMenu_Connect
            // 
            this.dAxisContextMenu_Connect.Name = "dAxisContextMenu_Connect";
            resources.ApplyResources(this.dAxisContextMenu_Connect, "dAxisContextMenu_Connect");
            // 
            // dAxisContextMenu_Disconnect
            // 
            this.dAxisContextMenu_Disconnect.Name = "dAxisContextMenu_Disconnect";
            resources.ApplyResources(this.dAxisContextMenu_Disconnect, "dAxisContextMenu_Disconnect");
            // 
            // dAxisContextMenu_Separator
            // 
            this.dAxisContextMenu_Separator.Name = "dAxisContextMenu_Separator";
            resources.ApplyResources(this.dAxisContextMenu_Separator, "dAxisContextMenu_Separator");
            // 
            // dAxisContextMenu_Property
            // 
            this.dAxisContextMenu_Property.Name = "dAxisContextMenu_Property";
            resources.ApplyResources(this.dAxisContextMenu_Property, "dAxisContextMenu_Property");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dMenuPanelSplitter);
            this.Controls.Add(this.dTopToolbar);
            this.Controls.Add(this.dTopMenu);
            this.MainMenuStrip = this.dTopMenu;
            this.Name = "FrmMain";
            this.dPanelAxisSplitter.Panel1.ResumeLayout(false);
            this.dPanelAxisSplitter.ResumeLayout(false);
            this.dMenuPanelSplitter.Panel1.ResumeLayout(false);
            this.dMenuPanelSplitter.Panel2.ResumeLayout(false);
            this.dMenuPanelSplitter.ResumeLayout(false);
            this.dTopToolbar.ResumeLayout(false);
            this.dTopToolbar.PerformLayout();
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.dAxisContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
