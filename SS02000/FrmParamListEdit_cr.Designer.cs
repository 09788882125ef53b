namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>パラメータ編集画面</summary>
    public partial class FrmParamListEdit : CalvaVik.SetupSystem.SS00100.FrmSS00101, CalvaVik.SetupSystem.SS02000.IParameterEditHost, CalvaVik.SetupSystem.SS00100.Interfaces.IFunctionSituationListener
	{
		#region InitializeComponent()
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParamListEdit));
            this.dParameterEditArea = new System.Windows.Forms.SplitContainer();
            this.dParameterAriaBottomLine = new System.Windows.Forms.Label();
            this.dParameterEditPanel = new System.Windows.Forms.Panel();
            this.dParameterCaptionPanel = new System.Windows.Forms.Panel();
            this.dParameterCaptionLabel = new System.Windows.Forms.Label();
            this.dAssistanceTabHost = new System.Windows.Forms.TabControl();
            this.dLogTab = new System.Windows.Forms.TabPage();
            this.dLog = new System.Windows.Forms.RichTextBox();
            this.dAssistanceAriaUpperLine = new System.Windows.Forms.Label();
            this.dAssistanceAriaBottom = new System.Windows.Forms.Panel();
            this.dLogClearButton = new System.Windows.Forms.Button();
            this.dMenuSS02000 = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.dMenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_FileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_FileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_FileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_Separator_UnderSaveAs = new System.Windows.Forms.ToolStripSeparator();
            this.dMenuItem_ExportCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_Separator_UnderExportCsv = new System.Windows.Forms.ToolStripSeparator();
            this.dMenuItem_DataFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_AddToProject = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_Separator_UnderDataFile = new System.Windows.Forms.ToolStripSeparator();
            this.dMenuItem_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_Separator_UnderPrint = new System.Windows.Forms.ToolStripSeparator();
            this.dMenuItem_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_Amp = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_AmpParamRead = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_AmpParamWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_Utility = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_ParamTransferAtoF = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_ParamTransferFtoA = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_ParamCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_PasswordSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_AmpInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dMenuItem_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.dToolbarSS02000 = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dToolbarItem_FileOpen = new System.Windows.Forms.ToolStripButton();
            this.dToolbarItem_FileSave = new System.Windows.Forms.ToolStripButton();
            this.dToolbarItem_Separator_AfterSave = new System.Windows.Forms.ToolStripSeparator();
            this.dToolbarItem_PrintPreview = new System.Windows.Forms.ToolStripButton();
            this.dToolbarItem_Print = new System.Windows.Forms.ToolStripButton();
            this.dToolbarItem_Separator_AfterPrint = new System.Windows.Forms.ToolStripSeparator();
            this.dToolbarItem_AmpParamRead = new System.Windows.Forms.ToolStripButton();
            this.dToolbarItem_AmpParamWrite = new System.Windows.Forms.ToolStripButton();
            this.dToolbarItem_Separator_AfterWrite = new System.Windows.Forms.ToolStripSeparator();
            this.dToolbarItem_TransferToFile = new System.Windows.Forms.ToolStripButton();
            this.dToolbarItem_TransferToAmp = new System.Windows.Forms.ToolStripButton();
            this.dToolbarItem_Separator_AfterTransfer = new System.Windows.Forms.ToolStripSeparator();
            this.dToolbarItem_ParameterCompare = new System.Windows.Forms.ToolStripButton();
            this.dToolbarItem_InfoPane = new System.Windows.Forms.ToolStripButton();
            this.dMenuSplitter = new System.Windows.Forms.Splitter();
            this.dModelInfoUppterLine = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
            this.dCheckSum = new System.Windows.Forms.Label();
            this.dChkSumTitle = new System.Windows.Forms.Label();
            this.dParameterEditMenu = new CalvaVik.SetupSystem.SS02000.GroupMenuTreeView();
            this.pnlBase.SuspendLayout();
            this.dParameterEditArea.Panel1.SuspendLayout();
            this.dParameterEditArea.Panel2.SuspendLayout();
            this.dParameterEditArea.SuspendLayout();
            this.dParameterCaptionPanel.SuspendLayout();
            this.dAssistanceTabHost.SuspendLayout();
            this.dLogTab.SuspendLayout();
            this.dAssistanceAriaBottom.SuspendLayout();
            this.dMenuSS02000.SuspendLayout();
            this.dToolbarSS02000.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dModelInfoUppterLine)).BeginInit();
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
            this.pnlBase.Controls.Add(this.dChkSumTitle);
            this.pnlBase.Controls.Add(this.dCheckSum);
            this.pnlBase.Font = null;
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.dCheckSum, 0);
            this.pnlBase.Controls.SetChildIndex(this.dChkSumTitle, 0);
            // 
            // dParameterEditArea
            // 
            this.dParameterEditArea.AccessibleDescription = null;
            this.dParameterEditArea.AccessibleName = null;
            resources.ApplyResources(this.dParameterEditArea, "dParameterEditArea");
            this.dParameterEditArea.BackgroundImage = null;
            this.dParameterEditArea.Font = null;
            this.dParameterEditArea.Name = "dParameterEditArea";
            // 
            // dParameterEditArea.Panel1
            // 
            this.dParameterEditArea.Panel1.AccessibleDescription = null;
            this.dParameterEditArea.Panel1.AccessibleName = null;
            resources.ApplyResources(this.dParameterEditArea.Panel1, "dParameterEditArea.Panel1");
            this.dParameterEditArea.Panel1.BackgroundImage = null;
            this.dParameterEditArea.Panel1.Controls.Add(this.dParameterAriaBottomLine);
            this.dParameterEditArea.Panel1.Controls.Add(this.dParameterEditPanel);
            this.dParameterEditArea.Panel1.Controls.Add(this.dParameterCaptionPanel);
            this.dParameterEditArea.Panel1.Font = null;
            // 
            // dParameterEditArea.Panel2
            // 
            this.dParameterEditArea.Panel2.AccessibleDescription = null;
            this.dParameterEditArea.Panel2.AccessibleName = null;
            resources.ApplyResources(this.dParameterEditArea.Panel2, "dParameterEditArea.Panel2");
            this.dParameterEditArea.Panel2.BackgroundImage = null;
            this.dParameterEditArea.Panel2.Controls.Add(this.dAssistanceTabHost);
            this.dParameterEditArea.Panel2.Controls.Add(this.dAssistanceAriaUpperLine);
            this.dParameterEditArea.Panel2.Controls.Add(this.dAssistanceAriaBottom);
            this.dParameterEditArea.Panel2.Font = null;
            // 
            // dParameterAriaBottomLine
            // 
            this.dParameterAriaBottomLine.AccessibleDescription = null;
            this.dParameterAriaBottomLine.AccessibleName = null;
            resources.ApplyResources(this.dParameterAriaBottomLine, "dParameterAriaBottomLine");
            this.dParameterAriaBottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dParameterAriaBottomLine.Font = null;
            this.dParameterAriaBottomLine.Name = "dParameterAriaBottomLine";
            // 
            // dParameterEditPanel
            // 
            this.dParameterEditPanel.AccessibleDescription = null;
            this.dParameterEditPanel.AccessibleName = null;
            resources.ApplyResources(this.dParameterEditPanel, "dParameterEditPanel");
            this.dParameterEditPanel.BackgroundImage = null;
            this.dParameterEditPanel.Font = null;
            this.dParameterEditPanel.Name = "dParameterEditPanel";
            // 
            // dParameterCaptionPanel
            // 
            this.dParameterCaptionPanel.AccessibleDescription = null;
            this.dParameterCaptionPanel.AccessibleName = null;
            resources.ApplyResources(this.dParameterCaptionPanel, "dParameterCaptionPanel");
            this.dParameterCaptionPanel.BackColor = System.Drawing.Color.SteelBlue;
            this.dParameterCaptionPanel.BackgroundImage = null;
            this.dParameterCaptionPanel.Controls.Add(this.dParameterCaptionLabel);
            this.dParameterCaptionPanel.Font = null;
            this.dParameterCaptionPanel.Name = "dParameterCaptionPanel";
            // 
            // dParameterCaptionLabel
            // 
            this.dParameterCaptionLabel.AccessibleDescription = null;
            this.dParameterCaptionLabel.AccessibleName = null;
            resources.ApplyResources(this.dParameterCaptionLabel, "dParameterCaptionLabel");
            this.dParameterCaptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.dParameterCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.dParameterCaptionLabel.Name = "dParameterCaptionLabel";
            // 
            // dAssistanceTabHost
            // 
            this.dAssistanceTabHost.AccessibleDescription = null;
            this.dAssistanceTabHost.AccessibleName = null;
            resources.ApplyResources(this.dAssistanceTabHost, "dAssistanceTabHost");
            this.dAssistanceTabHost.BackgroundImage = null;
            this.dAssistanceTabHost.Controls.Add(this.dLogTab);
            this.dAssistanceTabHost.Font = null;
            this.dAssistanceTabHost.Name = "dAssistanceTabHost";
            this.dAssistanceTabHost.SelectedIndex = 0;
            // 
            // dLogTab
            // 
            this.dLogTab.AccessibleDescription = null;
            this.dLogTab.AccessibleName = null;
            resources.ApplyResources(this.dLogTab, "dLogTab");
            this.dLogTab.BackgroundImage = null;
            this.dLogTab.Controls.Add(this.dLog);
            this.dLogTab.Font = null;
            this.dLogTab.Name = "dLogTab";
            this.dLogTab.UseVisualStyleBackColor = true;
            // 
            // dLog
            // 
            this.dLog.AccessibleDescription = null;
            this.dLog.AccessibleName = null;
            resources.ApplyResources(this.dLog, "dLog");
            this.dLog.BackColor = System.Drawing.SystemColors.Window;
            this.dLog.BackgroundImage = null;
            this.dLog.Font = null;
            this.dLog.Name = "dLog";
            this.dLog.ReadOnly = true;
            // 
            // dAssistanceAriaUpperLine
            // 
            this.dAssistanceAriaUpperLine.AccessibleDescription = null;
            this.dAssistanceAriaUpperLine.AccessibleName = null;
            resources.ApplyResources(this.dAssistanceAriaUpperLine, "dAssistanceAriaUpperLine");
            this.dAssistanceAriaUpperLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dAssistanceAriaUpperLine.Font = null;
            this.dAssistanceAriaUpperLine.Name = "dAssistanceAriaUpperLine";
            // 
            // dAssistanceAriaBottom
            // 
            this.dAssistanceAriaBottom.AccessibleDescription = null;
            this.dAssistanceAriaBottom.AccessibleName = null;
            resources.ApplyResources(this.dAssistanceAriaBottom, "dAssistanceAriaBottom");
            this.dAssistanceAriaBottom.BackgroundImage = null;
            this.dAssistanceAriaBottom.Controls.Add(this.dLogClearButton);
            this.dAssistanceAriaBottom.Font = null;
            this.dAssistanceAriaBottom.Name = "dAssistanceAriaBottom";
            // 
            // dLogClearButton
            // 
            this.dLogClearButton.AccessibleDescription = null;
            this.dLogClearButton.AccessibleName = null;
            resources.ApplyResources(this.dLogClearButton, "dLogClearButton");
            this.dLogClearButton.BackgroundImage = null;
            this.dLogClearButton.Font = null;
            this.dLogClearButton.Name = "dLogClearButton";
            this.dLogClearButton.UseVisualStyleBackColor = true;
            // 
            // dMenuSS02000
            // 
            this.dMenuSS02000.AccessibleDescription = null;
            this.dMenuSS02000.AccessibleName = null;
            this.dMenuSS02000.AllowMerge = false;
            resources.ApplyResources(this.dMenuSS02000, "dMenuSS02000");
            this.dMenuSS02000.BackgroundImage = null;
            this.dMenuSS02000.Font = null;
            this.dMenuSS02000.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dMenuItem_File,
            this.dMenuItem_Amp,
            this.dMenuItem_Utility,
            this.dMenuItem_PasswordSetting,
            this.dMenuItem_AmpInformation,
            this.dMenuItem_Help});
            this.dMenuSS02000.Name = "dMenuSS02000";
            // 
            // dMenuItem_File
            // 
            this.dMenuItem_File.AccessibleDescription = null;
            this.dMenuItem_File.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_File, "dMenuItem_File");
            this.dMenuItem_File.BackgroundImage = null;
            this.dMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dMenuItem_FileOpen,
            this.dMenuItem_FileSave,
            this.dMenuItem_FileSaveAs,
            this.dMenuItem_Separator_UnderSaveAs,
            this.dMenuItem_ExportCsv,
            this.dMenuItem_Separator_UnderExportCsv,
            this.dMenuItem_DataFiles,
            this.dMenuItem_AddToProject,
            this.dMenuItem_Separator_UnderDataFile,
            this.dMenuItem_PrintPreview,
            this.dMenuItem_Print,
            this.dMenuItem_Separator_UnderPrint,
            this.dMenuItem_Close});
            this.dMenuItem_File.Name = "dMenuItem_File";
            this.dMenuItem_File.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_FileOpen
            // 
            this.dMenuItem_FileOpen.AccessibleDescription = null;
            this.dMenuItem_FileOpen.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_FileOpen, "dMenuItem_FileOpen");
            this.dMenuItem_FileOpen.BackgroundImage = null;
            this.dMenuItem_FileOpen.Name = "dMenuItem_FileOpen";
            this.dMenuItem_FileOpen.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_FileSave
            // 
            this.dMenuItem_FileSave.AccessibleDescription = null;
            this.dMenuItem_FileSave.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_FileSave, "dMenuItem_FileSave");
            this.dMenuItem_FileSave.BackgroundImage = null;
            this.dMenuItem_FileSave.Name = "dMenuItem_FileSave";
            this.dMenuItem_FileSave.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_FileSaveAs
            // 
            this.dMenuItem_FileSaveAs.AccessibleDescription = null;
            this.dMenuItem_FileSaveAs.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_FileSaveAs, "dMenuItem_FileSaveAs");
            this.dMenuItem_FileSaveAs.BackgroundImage = null;
            this.dMenuItem_FileSaveAs.Name = "dMenuItem_FileSaveAs";
            this.dMenuItem_FileSaveAs.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_Separator_UnderSaveAs
            // 
            this.dMenuItem_Separator_UnderSaveAs.AccessibleDescription = null;
            this.dMenuItem_Separator_UnderSaveAs.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_Separator_UnderSaveAs, "dMenuItem_Separator_UnderSaveAs");
            this.dMenuItem_Separator_UnderSaveAs.Name = "dMenuItem_Separator_UnderSaveAs";
            // 
            // dMenuItem_ExportCsv
            // 
            this.dMenuItem_ExportCsv.AccessibleDescription = null;
            this.dMenuItem_ExportCsv.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_ExportCsv, "dMenuItem_ExportCsv");
            this.dMenuItem_ExportCsv.BackgroundImage = null;
            this.dMenuItem_ExportCsv.Name = "dMenuItem_ExportCsv";
            this.dMenuItem_ExportCsv.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_Separator_UnderExportCsv
            // 
            this.dMenuItem_Separator_UnderExportCsv.AccessibleDescription = null;
            this.dMenuItem_Separator_UnderExportCsv.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_Separator_UnderExportCsv, "dMenuItem_Separator_UnderExportCsv");
            this.dMenuItem_Separator_UnderExportCsv.Name = "dMenuItem_Separator_UnderExportCsv";
            // 
            // dMenuItem_DataFiles
            // 
            this.dMenuItem_DataFiles.AccessibleDescription = null;
            this.dMenuItem_DataFiles.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_DataFiles, "dMenuItem_DataFiles");
            this.dMenuItem_DataFiles.BackgroundImage = null;
            this.dMenuItem_DataFiles.Name = "dMenuItem_DataFiles";
            this.dMenuItem_DataFiles.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_AddToProject
            // 
            this.dMenuItem_AddToProject.AccessibleDescription = null;
            this.dMenuItem_AddToProject.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_AddToProject, "dMenuItem_AddToProject");
            this.dMenuItem_AddToProject.BackgroundImage = null;
            this.dMenuItem_AddToProject.Name = "dMenuItem_AddToProject";
            this.dMenuItem_AddToProject.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_Separator_UnderDataFile
            // 
            this.dMenuItem_Separator_UnderDataFile.AccessibleDescription = null;
            this.dMenuItem_Separator_UnderDataFile.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_Separator_UnderDataFile, "dMenuItem_Separator_UnderDataFile");
            this.dMenuItem_Separator_UnderDataFile.Name = "dMenuItem_Separator_UnderDataFile";
            // 
            // dMenuItem_PrintPreview
            // 
            this.dMenuItem_PrintPreview.AccessibleDescription = null;
            this.dMenuItem_PrintPreview.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_PrintPreview, "dMenuItem_PrintPreview");
            this.dMenuItem_PrintPreview.BackgroundImage = null;
            this.dMenuItem_PrintPreview.Name = "dMenuItem_PrintPreview";
            this.dMenuItem_PrintPreview.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_Print
            // 
            this.dMenuItem_Print.AccessibleDescription = null;
            this.dMenuItem_Print.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_Print, "dMenuItem_Print");
            this.dMenuItem_Print.BackgroundImage = null;
            this.dMenuItem_Print.Name = "dMenuItem_Print";
            this.dMenuItem_Print.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_Separator_UnderPrint
            // 
            this.dMenuItem_Separator_UnderPrint.AccessibleDescription = null;
            this.dMenuItem_Separator_UnderPrint.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_Separator_UnderPrint, "dMenuItem_Separator_UnderPrint");
            this.dMenuItem_Separator_UnderPrint.Name = "dMenuItem_Separator_UnderPrint";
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
            this.dMenuItem_AmpParamRead,
            this.dMenuItem_AmpParamWrite});
            this.dMenuItem_Amp.Name = "dMenuItem_Amp";
            this.dMenuItem_Amp.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_AmpParamRead
            // 
            this.dMenuItem_AmpParamRead.AccessibleDescription = null;
            this.dMenuItem_AmpParamRead.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_AmpParamRead, "dMenuItem_AmpParamRead");
            this.dMenuItem_AmpParamRead.BackgroundImage = null;
            this.dMenuItem_AmpParamRead.Name = "dMenuItem_AmpParamRead";
            this.dMenuItem_AmpParamRead.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_AmpParamWrite
            // 
            this.dMenuItem_AmpParamWrite.AccessibleDescription = null;
            this.dMenuItem_AmpParamWrite.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_AmpParamWrite, "dMenuItem_AmpParamWrite");
            this.dMenuItem_AmpParamWrite.BackgroundImage = null;
            this.dMenuItem_AmpParamWrite.Name = "dMenuItem_AmpParamWrite";
            this.dMenuItem_AmpParamWrite.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_Utility
            // 
            this.dMenuItem_Utility.AccessibleDescription = null;
            this.dMenuItem_Utility.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_Utility, "dMenuItem_Utility");
            this.dMenuItem_Utility.BackgroundImage = null;
            this.dMenuItem_Utility.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dMenuItem_ParamTransferAtoF,
            this.dMenuItem_ParamTransferFtoA,
            this.dMenuItem_ParamCompare});
            this.dMenuItem_Utility.Name = "dMenuItem_Utility";
            this.dMenuItem_Utility.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_ParamTransferAtoF
            // 
            this.dMenuItem_ParamTransferAtoF.AccessibleDescription = null;
            this.dMenuItem_ParamTransferAtoF.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_ParamTransferAtoF, "dMenuItem_ParamTransferAtoF");
            this.dMenuItem_ParamTransferAtoF.BackgroundImage = null;
            this.dMenuItem_ParamTransferAtoF.Name = "dMenuItem_ParamTransferAtoF";
            this.dMenuItem_ParamTransferAtoF.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_ParamTransferFtoA
            // 
            this.dMenuItem_ParamTransferFtoA.AccessibleDescription = null;
            this.dMenuItem_ParamTransferFtoA.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_ParamTransferFtoA, "dMenuItem_ParamTransferFtoA");
            this.dMenuItem_ParamTransferFtoA.BackgroundImage = null;
            this.dMenuItem_ParamTransferFtoA.Name = "dMenuItem_ParamTransferFtoA";
            this.dMenuItem_ParamTransferFtoA.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_ParamCompare
            // 
            this.dMenuItem_ParamCompare.AccessibleDescription = null;
            this.dMenuItem_ParamCompare.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_ParamCompare, "dMenuItem_ParamCompare");
            this.dMenuItem_ParamCompare.BackgroundImage = null;
            this.dMenuItem_ParamCompare.Name = "dMenuItem_ParamCompare";
            this.dMenuItem_ParamCompare.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_PasswordSetting
            // 
            this.dMenuItem_PasswordSetting.AccessibleDescription = null;
            this.dMenuItem_PasswordSetting.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_PasswordSetting, "dMenuItem_PasswordSetting");
            this.dMenuItem_PasswordSetting.BackgroundImage = null;
            this.dMenuItem_PasswordSetting.Name = "dMenuItem_PasswordSetting";
            this.dMenuItem_PasswordSetting.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_AmpInformation
            // 
            this.dMenuItem_AmpInformation.AccessibleDescription = null;
            this.dMenuItem_AmpInformation.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_AmpInformation, "dMenuItem_AmpInformation");
            this.dMenuItem_AmpInformation.BackgroundImage = null;
            this.dMenuItem_AmpInformation.Name = "dMenuItem_AmpInformation";
            this.dMenuItem_AmpInformation.ShortcutKeyDisplayString = null;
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
            this.dMenuItem_Help.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            this.dMenuItem_Help.ShortcutKeyDisplayString = null;
            // 
            // dMenuItem_HelpManual
            // 
            this.dMenuItem_HelpManual.AccessibleDescription = null;
            this.dMenuItem_HelpManual.AccessibleName = null;
            resources.ApplyResources(this.dMenuItem_HelpManual, "dMenuItem_HelpManual");
            this.dMenuItem_HelpManual.BackgroundImage = null;
            this.dMenuItem_HelpManual.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_HelpManual;
            this.dMenuItem_HelpManual.Name = "dMenuItem_HelpManual";
            this.dMenuItem_HelpManual.ShortcutKeyDisplayString = null;
            // 
            // dToolbarSS02000
            // 
            this.dToolbarSS02000.AccessibleDescription = null;
            this.dToolbarSS02000.AccessibleName = null;
            resources.ApplyResources(this.dToolbarSS02000, "dToolbarSS02000");
            this.dToolbarSS02000.BackgroundImage = null;
            this.dToolbarSS02000.Font = null;
            this.dToolbarSS02000.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dToolbarItem_FileOpen,
            this.dToolbarItem_FileSave,
            this.dToolbarItem_Separator_AfterSave,
            this.dToolbarItem_PrintPreview,
            this.dToolbarItem_Print,
            this.dToolbarItem_Separator_AfterPrint,
            this.dToolbarItem_AmpParamRead,
            this.dToolbarItem_AmpParamWrite,
            this.dToolbarItem_Separator_AfterWrite,
            this.dToolbarItem_TransferToFile,
            this.dToolbarItem_TransferToAmp,
            this.dToolbarItem_Separator_AfterTransfer,
            this.dToolbarItem_ParameterCompare,
            this.dToolbarItem_InfoPane});
            this.dToolbarSS02000.Name = "dToolbarSS02000";
            // 
            // dToolbarItem_FileOpen
            // 
            this.dToolbarItem_FileOpen.AccessibleDescription = null;
            this.dToolbarItem_FileOpen.AccessibleName = null;
            resources.ApplyResources(this.dToolbarItem_FileOpen, "dToolbarItem_FileOpen");
            this.dToolbarItem_FileOpen.BackgroundImage = null;
            this.dToolbarItem_FileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarItem_FileOpen.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_FileOpen;
            this.dToolbarItem_FileOpen.Name = "dToolbarItem_FileOpen";
            // 
            // dToolbarItem_FileSave
            // 
            this.dToolbarItem_FileSave.AccessibleDescription = null;
            this.dToolbarItem_FileSave.AccessibleName = null;
            resources.ApplyResources(this.dToolbarItem_FileSave, "dToolbarItem_FileSave");
            this.dToolbarItem_FileSave.BackgroundImage = null;
            this.dToolbarItem_FileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarItem_FileSave.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_FileSave;
            this.dToolbarItem_FileSave.Name = "dToolbarItem_FileSave";
            // 
            // dToolbarItem_Separator_AfterSave
            // 
            this.dToolbarItem_Separator_AfterSave.AccessibleDescription = null;
            this.dToolbarItem_Separator_AfterSave.AccessibleName = null;
            resources.ApplyResources(this.dToolbarItem_Separator_AfterSave, "dToolbarItem_Separator_AfterSave");
            this.dToolbarItem_Separator_AfterSave.Name = "dToolbarItem_Separator_AfterSave";
            // 
            // dToolbarItem_PrintPreview
            // 
            this.dToolbarItem_PrintPreview.AccessibleDescription = null;
            this.dToolbarItem_PrintPreview.AccessibleName = null;
            resources.ApplyResources(this.dToolbarItem_PrintPreview, "dToolbarItem_PrintPreview");
            this.dToolbarItem_PrintPreview.BackgroundImage = null;
            this.dToolbarItem_PrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarItem_PrintPreview.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_PrintPreview;
            this.dToolbarItem_PrintPreview.Name = "dToolbarItem_PrintPreview";
            // 
            // dToolbarItem_Print
            // 
            this.dToolbarItem_Print.AccessibleDescription = null;
            this.dToolbarItem_Print.AccessibleName = null;
            resources.ApplyResources(this.dToolbarItem_Print, "dToolbarItem_Print");
            this.dToolbarItem_Print.BackgroundImage = null;
            this.dToolbarItem_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarItem_Print.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_Print;
            this.dToolbarItem_Print.Name = "dToolbarItem_Print";
            // 
            // dToolbarItem_Separator_AfterPrint
            // 
            this.dToolbarItem_Separator_AfterPrint.AccessibleDescription = null;
            this.dToolbarItem_Separator_AfterPrint.AccessibleName = null;
            resources.ApplyResources(this.dToolbarItem_Separator_AfterPrint, "dToolbarItem_Separator_AfterPrint");
            this.dToolbarItem_Separator_AfterPrint.Name = "dToolbarItem_Separator_AfterPrint";
            // 
            // dToolbarItem_AmpParamRead
            // 
            this.dToolbarItem_AmpParamRead.AccessibleDescription = null;
            this.dToolbarItem_AmpParamRead.AccessibleName = null;
            resources.ApplyResources(this.dToolbarItem_AmpParamRead, "dToolbarItem_AmpParamRead");
            this.dToolbarItem_AmpParamRead.BackgroundImage = null;
            this.dToolbarItem_AmpParamRead.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_ParameterRead;
            this.dToolbarItem_AmpParamRead.Name = "dToolbarItem_AmpParamRead";
            // 
            // dToolbarItem_AmpParamWrite
            // 
            this.dToolbarItem_AmpParamWrite.AccessibleDescription = null;
            this.dToolbarItem_AmpParamWrite.AccessibleName = null;
            resources.ApplyResources(this.dToolbarItem_AmpParamWrite, "dToolbarItem_AmpParamWrite");
            this.dToolbarItem_AmpParamWrite.BackgroundImage = null;
            this.dToolbarItem_AmpParamWrite.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_ParameterWrite;
            this.dToolbarItem_AmpParamWrite.Name = "dToolbarItem_AmpParamWrite";
            // 
            // dToolbarItem_Separator_AfterWrite
            // 
            this.dToolbarItem_Separator_AfterWrite.AccessibleDescription = null;
            this.dToolbarItem_Separator_AfterWrite.AccessibleName = null;
            resources.ApplyResources(this.dToolbarItem_Separator_AfterWrite, "dToolbarItem_Separator_AfterWrite");
            this.dToolbarItem_Separator_AfterWrite.Name = "dToolbarItem_Separator_AfterWrite";
            // 
            // dToolbarItem_TransferToFile
            // 
            this.dToolbarItem_TransferToFile.AccessibleDescription = null;
            this.dToolbarItem_TransferToFile.AccessibleName = null;
            resources.ApplyResources(this.dToolbarItem_TransferToFile, "dToolbarItem_TransferToFile");
            this.dToolbarItem_TransferToFile.BackgroundImage = null;
            this.dToolbarItem_TransferToFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarItem_TransferToFile.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_ParamTransferAtoF;
            this.dToolbarItem_TransferToFile.Name = "dToolbarItem_TransferToFile";
            // 
            // dToolbarItem_TransferToAmp
            // 
            this.dToolbarItem_TransferToAmp.AccessibleDescription = null;
            this.dToolbarItem_TransferToAmp.AccessibleName = null;
            resources.ApplyResources(this.dToolbarItem_TransferToAmp, "dToolbarItem_TransferToAmp");
            this.dToolbarItem_TransferToAmp.BackgroundImage = null;
            this.dToolbarItem_TransferToAmp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarItem_TransferToAmp.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_ParamTransferFtoA;
            this.dToolbarItem_TransferToAmp.Name = "dToolbarItem_TransferToAmp";
            // 
            // dToolbarItem_Separator_AfterTransfer
            // 
            this.dToolbarItem_Separator_AfterTransfer.AccessibleDescription = null;
            this.dToolbarItem_Separator_AfterTransfer.AccessibleName = null;
            resources.ApplyResources(this.dToolbarItem_Separator_AfterTransfer, "dToolbarItem_Separator_AfterTransfer");
            this.dToolbarItem_Separator_AfterTransfer.Name = "dToolbarItem_Separator_AfterTransfer";
            // 
            // dToolbarItem_ParameterCompare
            // 
            this.dToolbarItem_ParameterCompare.AccessibleDescription = null;
            this.dToolbarItem_ParameterCompare.AccessibleName = null;
            resources.ApplyResources(this.dToolbarItem_ParameterCompare, "dToolbarItem_ParameterCompare");
            this.dToolbarItem_ParameterCompare.BackgroundImage = null;
            this.dToolbarItem_ParameterCompare.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_ParameterCompare;
            this.dToolbarItem_ParameterCompare.Name = "dToolbarItem_ParameterCompare";
            // 
            // dToolbarItem_InfoPane
            // 
            this.dToolbarItem_InfoPane.AccessibleDescription = null;
            this.dToolbarItem_InfoPane.AccessibleName = null;
            this.dToolbarItem_InfoPane.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.dToolbarItem_InfoPane, "dToolbarItem_InfoPane");
            this.dToolbarItem_InfoPane.BackgroundImage = null;
            this.dToolbarItem_InfoPane.CheckOnClick = true;
            this.dToolbarItem_InfoPane.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarItem_InfoPane.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_InfoPane;
            this.dToolbarItem_InfoPane.Name = "dToolbarItem_InfoPane";
            // 
            // dMenuSplitter
            // 
            this.dMenuSplitter.AccessibleDescription = null;
            this.dMenuSplitter.AccessibleName = null;
            resources.ApplyResources(this.dMenuSplitter, "dMenuSplitter");
            this.dMenuSplitter.BackgroundImage = null;
            this.dMenuSplitter.Font = null;
            this.dMenuSplitter.Name = "dMenuSplitter";
            this.dMenuSplitter.TabStop = false;
            // 
            // dModelInfoUppterLine
            // 
            this.dModelInfoUppterLine.AccessibleDescription = null;
            this.dModelInfoUppterLine.AccessibleName = null;
            resources.ApplyResources(this.dModelInfoUppterLine, "dModelInfoUppterLine");
            this.dModelInfoUppterLine.BackgroundImage = null;
            this.dModelInfoUppterLine.Font = null;
            this.dModelInfoUppterLine.LineColor = System.Drawing.SystemColors.ControlLight;
            this.dModelInfoUppterLine.Name = "dModelInfoUppterLine";
            // 
            // dCheckSum
            // 
            this.dCheckSum.AccessibleDescription = null;
            this.dCheckSum.AccessibleName = null;
            resources.ApplyResources(this.dCheckSum, "dCheckSum");
            this.dCheckSum.AutoEllipsis = true;
            this.dCheckSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dCheckSum.Font = null;
            this.dCheckSum.Name = "dCheckSum";
            this.dCheckSum.UseMnemonic = false;
            // 
            // dChkSumTitle
            // 
            this.dChkSumTitle.AccessibleDescription = null;
            this.dChkSumTitle.AccessibleName = null;
            resources.ApplyResources(this.dChkSumTitle, "dChkSumTitle");
            this.dChkSumTitle.AutoEllipsis = true;
            this.dChkSumTitle.Font = null;
            this.dChkSumTitle.Name = "dChkSumTitle";
            // 
            // dParameterEditMenu
            // 
            this.dParameterEditMenu.AccessibleDescription = null;
            this.dParameterEditMenu.AccessibleName = null;
            resources.ApplyResources(this.dParameterEditMenu, "dParameterEditMenu");
            this.dParameterEditMenu.BackColor = System.Drawing.SystemColors.Window;
            this.dParameterEditMenu.BackgroundImage = null;
            this.dParameterEditMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dParameterEditMenu.Font = null;
            this.dParameterEditMenu.HideSelection = false;
            this.dParameterEditMenu.Name = "dParameterEditMenu";
            this.dParameterEditMenu.SelectedColor = System.Drawing.Color.PowderBlue;
            this.dParameterEditMenu.SelectedForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // FrmParamListEdit
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dParameterEditArea);
            this.Controls.Add(this.dModelInfoUppterLine);
            this.Controls.Add(this.dMenuSplitter);
            this.Controls.Add(this.dParameterEditMenu);
            this.Controls.Add(this.dToolbarSS02000);
            this.Controls.Add(this.dMenuSS02000);
            this.Font = null;
            this.Icon = null;
            this.Name = "FrmParamListEdit";
            this.ResizeEnd += new System.EventHandler(this.FrmParamListEdit_ResizeEnd);
            this.Controls.SetChildIndex(this.dMenuSS02000, 0);
            this.Controls.SetChildIndex(this.dToolbarSS02000, 0);
            this.Controls.SetChildIndex(this.dParameterEditMenu, 0);
            this.Controls.SetChildIndex(this.dMenuSplitter, 0);
            this.Controls.SetChildIndex(this.dModelInfoUppterLine, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.dParameterEditArea, 0);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.dParameterEditArea.Panel1.ResumeLayout(false);
            this.dParameterEditArea.Panel2.ResumeLayout(false);
            this.dParameterEditArea.ResumeLayout(false);
            this.dParameterCaptionPanel.ResumeLayout(false);
            this.dAssistanceTabHost.ResumeLayout(false);
            this.dLogTab.ResumeLayout(false);
            this.dAssistanceAriaBottom.ResumeLayout(false);
            this.dMenuSS02000.ResumeLayout(false);
            this.dMenuSS02000.PerformLayout();
            this.dToolbarSS02000.ResumeLayout(false);
            this.dToolbarSS02000.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dModelInfoUppterLine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
