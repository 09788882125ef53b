namespace CalvaVik.SetupSystem.SS06400
{
    partial class FrmDriveRecordWaveform
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDriveRecordWaveform));
            this.dInformationTabHost = new System.Windows.Forms.TabControl();
            this.dInformationConditionTabPage = new System.Windows.Forms.TabPage();
            this.dConditionSettings = new CalvaVik.SetupSystem.SS06400.Controls.SettingsPanel.ExpandableRecordSettings();
            this.dInformationChDispTabPage = new System.Windows.Forms.TabPage();
            this.dChInfoDigitalGroup = new System.Windows.Forms.GroupBox();
            this.dChInfoAnalogGroup = new System.Windows.Forms.GroupBox();
            this.dGraph = new CalvaVik.SetupSystem.SS06000.Graph.GraphTrace();
            this.dGraphControlsUpperSeparator = new System.Windows.Forms.Label();
            this.dGraphControlsPanel = new System.Windows.Forms.Panel();
            this.dAlarmCode = new System.Windows.Forms.Panel();
            this.dTxtAlarmSubCode = new System.Windows.Forms.TextBox();
            this.dLblAlarmSubCode = new System.Windows.Forms.Label();
            this.dTxtAlarmCode = new System.Windows.Forms.TextBox();
            this.dLblAlarmCode = new System.Windows.Forms.Label();
            this.dGraphZeroOrder = new System.Windows.Forms.CheckBox();
            this.dGraphCursor = new System.Windows.Forms.CheckBox();
            this.dGraphOpenFFT = new System.Windows.Forms.Button();
            this.dGraphTimeRangeUnitLabel = new System.Windows.Forms.Label();
            this.dGraphTimeRangeSelector = new CalvaVik.SetupSystem.SS00020.ExtTextAlignDropDownList();
            this.dGraphTimeRangeLabel = new System.Windows.Forms.Label();
            this.dGraphScaleSelector = new System.Windows.Forms.ComboBox();
            this.dGraphScaleLabel = new System.Windows.Forms.Label();
            this.dGraphControlsLowerSeparator = new System.Windows.Forms.Label();
            this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.dTopMenu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FileCsvExport = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FilePrintPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FilePrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FileCopyClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_FileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_Jump = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_JumpTriggerPos = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_Tools = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_ToolsCursor = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_ToolsFFT = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopToolbar = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dTopToolbar_PrintPreview = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_Print = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_CopyClipboard = new System.Windows.Forms.ToolStripButton();
            this.dTopToolbar_InfoPane = new System.Windows.Forms.ToolStripButton();
            this.dControlsHint = new System.Windows.Forms.ToolTip(this.components);
            this.dGraphAreaPanel = new System.Windows.Forms.Panel();
            this.dInformationAreaSepalator = new System.Windows.Forms.Splitter();
            System.Windows.Forms.ToolStripSeparator dTopMenu_FileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            System.Windows.Forms.ToolStripSeparator dTopMenu_FileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            System.Windows.Forms.ToolStripSeparator dTopToolbar_Separator = new System.Windows.Forms.ToolStripSeparator();
            this.pnlBase.SuspendLayout();
            this.dInformationTabHost.SuspendLayout();
            this.dInformationConditionTabPage.SuspendLayout();
            this.dInformationChDispTabPage.SuspendLayout();
            this.dGraphControlsPanel.SuspendLayout();
            this.dAlarmCode.SuspendLayout();
            this.dTopMenu.SuspendLayout();
            this.dTopToolbar.SuspendLayout();
            this.dGraphAreaPanel.SuspendLayout();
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
            // dTopMenu_FileSeparator1
            // 
            dTopMenu_FileSeparator1.Name = "dTopMenu_FileSeparator1";
            resources.ApplyResources(dTopMenu_FileSeparator1, "dTopMenu_FileSeparator1");
            // 
            // dTopMenu_FileSeparator2
            // 
            dTopMenu_FileSeparator2.Name = "dTopMenu_FileSeparator2";
            resources.ApplyResources(dTopMenu_FileSeparator2, "dTopMenu_FileSeparator2");
            // 
            // dTopToolbar_Separator
            // 
            dTopToolbar_Separator.Name = "dTopToolbar_Separator";
            resources.ApplyResources(dTopToolbar_Separator, "dTopToolbar_Separator");
            // 
            // dInformationTabHost
            // 
            this.dInformationTabHost.Controls.Add(this.dInformationConditionTabPage);
            this.dInformationTabHost.Controls.Add(this.dInformationChDispTabPage);
            resources.ApplyResources(this.dInformationTabHost, "dInformationTabHost");
            this.dInformationTabHost.Name = "dInformationTabHost";
            this.dInformationTabHost.SelectedIndex = 0;
            // 
            // dInformationConditionTabPage
            // 
            this.dInformationConditionTabPage.Controls.Add(this.dConditionSettings);
            resources.ApplyResources(this.dInformationConditionTabPage, "dInformationConditionTabPage");
            this.dInformationConditionTabPage.Name = "dInformationConditionTabPage";
            this.dInformationConditionTabPage.UseVisualStyleBackColor = true;
            // 
            // dConditionSettings
            // 
            resources.ApplyResources(this.dConditionSettings, "dConditionSettings");
            this.dConditionSettings.EnableEdit = false;
            this.dConditionSettings.Name = "dConditionSettings";
            this.dConditionSettings.ShowEditControls = false;
            // 
            // dInformationChDispTabPage
            // 
            resources.ApplyResources(this.dInformationChDispTabPage, "dInformationChDispTabPage");
            this.dInformationChDispTabPage.Controls.Add(this.dChInfoDigitalGroup);
            this.dInformationChDispTabPage.Controls.Add(this.dChInfoAnalogGroup);
            this.dInformationChDispTabPage.Name = "dInformationChDispTabPage";
            this.dInformationChDispTabPage.UseVisualStyleBackColor = true;
            // 
            // dChInfoDigitalGroup
            // 
            resources.ApplyResources(this.dChInfoDigitalGroup, "dChInfoDigitalGroup");
            this.dChInfoDigitalGroup.MinimumSize = new System.Drawing.Size(0, 40);
            this.dChInfoDigitalGroup.Name = "dChInfoDigitalGroup";
            this.dChInfoDigitalGroup.TabStop = false;
            // 
            // dChInfoAnalogGroup
            // 
            resources.ApplyResources(this.dChInfoAnalogGroup, "dChInfoAnalogGroup");
            this.dChInfoAnalogGroup.MinimumSize = new System.Drawing.Size(0, 40);
            this.dChInfoAnalogGroup.Name = "dChInfoAnalogGroup";
            this.dChInfoAnalogGroup.TabStop = false;
            // 
            // dGraph
            // 
            this.dGraph.BackColor = System.Drawing.SystemColors.Control;
            this.dGraph.Display0thOrder = false;
            resources.ApplyResources(this.dGraph, "dGraph");
            this.dGraph.FrontCH = ((byte)(0));
            this.dGraph.FrontHistory = ((byte)(0));
            this.dGraph.GraphPropertyLeftWidth = 80;
            this.dGraph.HistoryMaximum = ((byte)(1));
            this.dGraph.LocationX = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dGraph.LocationY = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dGraph.Name = "dGraph";
            this.dGraph.ScaleChannel = ((byte)(0));
            this.dGraph.ScrollT1 = null;
            this.dGraph.ScrollT2 = null;
            this.dGraph.ScrollV1 = null;
            this.dGraph.ScrollV2 = null;
            this.dGraph.T1Color = System.Drawing.Color.LightGreen;
            this.dGraph.T1Point = ((ushort)(0));
            this.dGraph.T1Visible = false;
            this.dGraph.T2Color = System.Drawing.Color.LightYellow;
            this.dGraph.T2Point = ((ushort)(0));
            this.dGraph.T2Visible = false;
            this.dGraph.TimeRangeMs = 1D;
            this.dGraph.TrackingHScroll = false;
            this.dGraph.V1Color = System.Drawing.Color.LightGreen;
            this.dGraph.V1Location = new decimal(new int[] {
            0,
            0,
            0,
            -2147483648});
            this.dGraph.V1Visible = false;
            this.dGraph.V2Color = System.Drawing.Color.LightYellow;
            this.dGraph.V2Location = new decimal(new int[] {
            0,
            0,
            0,
            -2147483648});
            this.dGraph.V2Visible = false;
            // 
            // dGraphControlsUpperSeparator
            // 
            this.dGraphControlsUpperSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dGraphControlsUpperSeparator, "dGraphControlsUpperSeparator");
            this.dGraphControlsUpperSeparator.Name = "dGraphControlsUpperSeparator";
            // 
            // dGraphControlsPanel
            // 
            this.dGraphControlsPanel.Controls.Add(this.dAlarmCode);
            this.dGraphControlsPanel.Controls.Add(this.dGraphZeroOrder);
            this.dGraphControlsPanel.Controls.Add(this.dGraphCursor);
            this.dGraphControlsPanel.Controls.Add(this.dGraphOpenFFT);
            this.dGraphControlsPanel.Controls.Add(this.dGraphTimeRangeUnitLabel);
            this.dGraphControlsPanel.Controls.Add(this.dGraphTimeRangeSelector);
            this.dGraphControlsPanel.Controls.Add(this.dGraphTimeRangeLabel);
            this.dGraphControlsPanel.Controls.Add(this.dGraphScaleSelector);
            this.dGraphControlsPanel.Controls.Add(this.dGraphScaleLabel);
            resources.ApplyResources(this.dGraphControlsPanel, "dGraphControlsPanel");
            this.dGraphControlsPanel.Name = "dGraphControlsPanel";
            // 
            // dAlarmCode
            // 
            this.dAlarmCode.Controls.Add(this.dTxtAlarmSubCode);
            this.dAlarmCode.Controls.Add(this.dLblAlarmSubCode);
            this.dAlarmCode.Controls.Add(this.dTxtAlarmCode);
            this.dAlarmCode.Controls.Add(this.dLblAlarmCode);
            resources.ApplyResources(this.dAlarmCode, "dAlarmCode");
            this.dAlarmCode.Name = "dAlarmCode";
            // 
            // dTxtAlarmSubCode
            // 
            resources.ApplyResources(this.dTxtAlarmSubCode, "dTxtAlarmSubCode");
            this.dTxtAlarmSubCode.Name = "dTxtAlarmSubCode";
            this.dTxtAlarmSubCode.ReadOnly = true;
            // 
            // dLblAlarmSubCode
            // 
            resources.ApplyResources(this.dLblAlarmSubCode, "dLblAlarmSubCode");
            this.dLblAlarmSubCode.Name = "dLblAlarmSubCode";
            // 
            // dTxtAlarmCode
            // 
            resources.ApplyResources(this.dTxtAlarmCode, "dTxtAlarmCode");
            this.dTxtAlarmCode.Name = "dTxtAlarmCode";
            this.dTxtAlarmCode.ReadOnly = true;
            // 
            // dLblAlarmCode
            // 
            resources.ApplyResources(this.dLblAlarmCode, "dLblAlarmCode");
            this.dLblAlarmCode.Name = "dLblAlarmCode";
            // 
            // dGraphZeroOrder
            // 
            resources.ApplyResources(this.dGraphZeroOrder, "dGraphZeroOrder");
            this.dGraphZeroOrder.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.Button_ZeroOrder;
            this.dGraphZeroOrder.Name = "dGraphZeroOrder";
            this.dControlsHint.SetToolTip(this.dGraphZeroOrder, resources.GetString("dGraphZeroOrder.ToolTip"));
            this.dGraphZeroOrder.UseVisualStyleBackColor = true;
            // 
            // dGraphCursor
            // 
            resources.ApplyResources(this.dGraphCursor, "dGraphCursor");
            this.dGraphCursor.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.Button_Cursor;
            this.dGraphCursor.Name = "dGraphCursor";
            this.dControlsHint.SetToolTip(this.dGraphCursor, resources.GetString("dGraphCursor.ToolTip"));
            this.dGraphCursor.UseVisualStyleBackColor = true;
            // 
            // dGraphOpenFFT
            // 
            this.dGraphOpenFFT.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.Button_FFT;
            resources.ApplyResources(this.dGraphOpenFFT, "dGraphOpenFFT");
            this.dGraphOpenFFT.Name = "dGraphOpenFFT";
            this.dControlsHint.SetToolTip(this.dGraphOpenFFT, resources.GetString("dGraphOpenFFT.ToolTip"));
            this.dGraphOpenFFT.UseVisualStyleBackColor = true;
            // 
            // dGraphTimeRangeUnitLabel
            // 
            resources.ApplyResources(this.dGraphTimeRangeUnitLabel, "dGraphTimeRangeUnitLabel");
            this.dGraphTimeRangeUnitLabel.Name = "dGraphTimeRangeUnitLabel";
            // 
            // dGraphTimeRangeSelector
            // 
            this.dGraphTimeRangeSelector.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.dGraphTimeRangeSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dGraphTimeRangeSelector.FormattingEnabled = true;
            this.dGraphTimeRangeSelector.IsError = false;
            resources.ApplyResources(this.dGraphTimeRangeSelector, "dGraphTimeRangeSelector");
            this.dGraphTimeRangeSelector.Name = "dGraphTimeRangeSelector";
            this.dGraphTimeRangeSelector.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dGraphTimeRangeLabel
            // 
            resources.ApplyResources(this.dGraphTimeRangeLabel, "dGraphTimeRangeLabel");
            this.dGraphTimeRangeLabel.Name = "dGraphTimeRangeLabel";
            // 
            // dGraphScaleSelector
            // 
            this.dGraphScaleSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dGraphScaleSelector.FormattingEnabled = true;
            resources.ApplyResources(this.dGraphScaleSelector, "dGraphScaleSelector");
            this.dGraphScaleSelector.Name = "dGraphScaleSelector";
            // 
            // dGraphScaleLabel
            // 
            resources.ApplyResources(this.dGraphScaleLabel, "dGraphScaleLabel");
            this.dGraphScaleLabel.Name = "dGraphScaleLabel";
            // 
            // dGraphControlsLowerSeparator
            // 
            this.dGraphControlsLowerSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dGraphControlsLowerSeparator, "dGraphControlsLowerSeparator");
            this.dGraphControlsLowerSeparator.Name = "dGraphControlsLowerSeparator";
            // 
            // dTopMenu
            // 
            this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_File,
            this.dTopMenu_Jump,
            this.dTopMenu_Tools});
            resources.ApplyResources(this.dTopMenu, "dTopMenu");
            this.dTopMenu.Name = "dTopMenu";
            // 
            // dTopMenu_File
            // 
            this.dTopMenu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_FileCsvExport,
            dTopMenu_FileSeparator1,
            this.dTopMenu_FilePrintPageSetup,
            this.dTopMenu_FilePrintPreview,
            this.dTopMenu_FilePrint,
            this.dTopMenu_FileCopyClipboard,
            dTopMenu_FileSeparator2,
            this.dTopMenu_FileClose});
            this.dTopMenu_File.Name = "dTopMenu_File";
            resources.ApplyResources(this.dTopMenu_File, "dTopMenu_File");
            // 
            // dTopMenu_FileCsvExport
            // 
            this.dTopMenu_FileCsvExport.Name = "dTopMenu_FileCsvExport";
            resources.ApplyResources(this.dTopMenu_FileCsvExport, "dTopMenu_FileCsvExport");
            // 
            // dTopMenu_FilePrintPageSetup
            // 
            this.dTopMenu_FilePrintPageSetup.Name = "dTopMenu_FilePrintPageSetup";
            resources.ApplyResources(this.dTopMenu_FilePrintPageSetup, "dTopMenu_FilePrintPageSetup");
            // 
            // dTopMenu_FilePrintPreview
            // 
            this.dTopMenu_FilePrintPreview.Name = "dTopMenu_FilePrintPreview";
            resources.ApplyResources(this.dTopMenu_FilePrintPreview, "dTopMenu_FilePrintPreview");
            // 
            // dTopMenu_FilePrint
            // 
            this.dTopMenu_FilePrint.Name = "dTopMenu_FilePrint";
            resources.ApplyResources(this.dTopMenu_FilePrint, "dTopMenu_FilePrint");
            // 
            // dTopMenu_FileCopyClipboard
            // 
            this.dTopMenu_FileCopyClipboard.Name = "dTopMenu_FileCopyClipboard";
            resources.ApplyResources(this.dTopMenu_FileCopyClipboard, "dTopMenu_FileCopyClipboard");
            // 
            // dTopMenu_FileClose
            // 
            this.dTopMenu_FileClose.Name = "dTopMenu_FileClose";
            resources.ApplyResources(this.dTopMenu_FileClose, "dTopMenu_FileClose");
            // 
            // dTopMenu_Jump
            // 
            this.dTopMenu_Jump.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_JumpTriggerPos});
            this.dTopMenu_Jump.Name = "dTopMenu_Jump";
            resources.ApplyResources(this.dTopMenu_Jump, "dTopMenu_Jump");
            // 
            // dTopMenu_JumpTriggerPos
            // 
            this.dTopMenu_JumpTriggerPos.Name = "dTopMenu_JumpTriggerPos";
            resources.ApplyResources(this.dTopMenu_JumpTriggerPos, "dTopMenu_JumpTriggerPos");
            // 
            // dTopMenu_Tools
            // 
            this.dTopMenu_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_ToolsCursor,
            this.dTopMenu_ToolsFFT});
            this.dTopMenu_Tools.Name = "dTopMenu_Tools";
            resources.ApplyResources(this.dTopMenu_Tools, "dTopMenu_Tools");
            // 
            // dTopMenu_ToolsCursor
            // 
            this.dTopMenu_ToolsCursor.Name = "dTopMenu_ToolsCursor";
            resources.ApplyResources(this.dTopMenu_ToolsCursor, "dTopMenu_ToolsCursor");
            // 
            // dTopMenu_ToolsFFT
            // 
            this.dTopMenu_ToolsFFT.Name = "dTopMenu_ToolsFFT";
            resources.ApplyResources(this.dTopMenu_ToolsFFT, "dTopMenu_ToolsFFT");
            // 
            // dTopToolbar
            // 
            this.dTopToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopToolbar_PrintPreview,
            this.dTopToolbar_Print,
            this.dTopToolbar_CopyClipboard,
            dTopToolbar_Separator,
            this.dTopToolbar_InfoPane});
            resources.ApplyResources(this.dTopToolbar, "dTopToolbar");
            this.dTopToolbar.Name = "dTopToolbar";
            // 
            // dTopToolbar_PrintPreview
            // 
            this.dTopToolbar_PrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_PrintPreview.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.ToolIcon_FilePrintPreview;
            resources.ApplyResources(this.dTopToolbar_PrintPreview, "dTopToolbar_PrintPreview");
            this.dTopToolbar_PrintPreview.Name = "dTopToolbar_PrintPreview";
            // 
            // dTopToolbar_Print
            // 
            this.dTopToolbar_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_Print.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.ToolIcon_FilePrint;
            resources.ApplyResources(this.dTopToolbar_Print, "dTopToolbar_Print");
            this.dTopToolbar_Print.Name = "dTopToolbar_Print";
            // 
            // dTopToolbar_CopyClipboard
            // 
            this.dTopToolbar_CopyClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_CopyClipboard.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.ToolIcon_FileClipboard;
            resources.ApplyResources(this.dTopToolbar_CopyClipboard, "dTopToolbar_CopyClipboard");
            this.dTopToolbar_CopyClipboard.Name = "dTopToolbar_CopyClipboard";
            // 
            // dTopToolbar_InfoPane
            // 
            this.dTopToolbar_InfoPane.CheckOnClick = true;
            this.dTopToolbar_InfoPane.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dTopToolbar_InfoPane.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.ToolIcon_InfoPane;
            resources.ApplyResources(this.dTopToolbar_InfoPane, "dTopToolbar_InfoPane");
            this.dTopToolbar_InfoPane.Name = "dTopToolbar_InfoPane";
            // 
            // dGraphAreaPanel
            // 
            this.dGraphAreaPanel.Controls.Add(this.dGraph);
            this.dGraphAreaPanel.Controls.Add(this.dGraphControlsLowerSeparator);
            this.dGraphAreaPanel.Controls.Add(this.dGraphControlsPanel);
            this.dGraphAreaPanel.Controls.Add(this.dGraphControlsUpperSeparator);
            resources.ApplyResources(this.dGraphAreaPanel, "dGraphAreaPanel");
            this.dGraphAreaPanel.Name = "dGraphAreaPanel";
            // 
            // dInformationAreaSepalator
            // 
            resources.ApplyResources(this.dInformationAreaSepalator, "dInformationAreaSepalator");
            this.dInformationAreaSepalator.Name = "dInformationAreaSepalator";
            this.dInformationAreaSepalator.TabStop = false;
            // 
            // FrmDriveRecordWaveform
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dGraphAreaPanel);
            this.Controls.Add(this.dInformationAreaSepalator);
            this.Controls.Add(this.dInformationTabHost);
            this.Controls.Add(this.dTopToolbar);
            this.Controls.Add(this.dTopMenu);
            this.MainMenuStrip = this.dTopMenu;
            this.Name = "FrmDriveRecordWaveform";
            this.Controls.SetChildIndex(this.dTopMenu, 0);
            this.Controls.SetChildIndex(this.dTopToolbar, 0);
            this.Controls.SetChildIndex(this.dInformationTabHost, 0);
            this.Controls.SetChildIndex(this.dInformationAreaSepalator, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.dGraphAreaPanel, 0);
            this.pnlBase.ResumeLayout(false);
            this.dInformationTabHost.ResumeLayout(false);
            this.dInformationConditionTabPage.ResumeLayout(false);
            this.dInformationChDispTabPage.ResumeLayout(false);
            this.dInformationChDispTabPage.PerformLayout();
            this.dGraphControlsPanel.ResumeLayout(false);
            this.dGraphControlsPanel.PerformLayout();
            this.dAlarmCode.ResumeLayout(false);
            this.dAlarmCode.PerformLayout();
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.dTopToolbar.ResumeLayout(false);
            this.dTopToolbar.PerformLayout();
            this.dGraphAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dTopToolbar;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_File;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileCsvExport;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FilePrintPageSetup;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FilePrintPreview;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FilePrint;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileCopyClipboard;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileClose;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_Jump;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_JumpTriggerPos;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_Tools;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_ToolsCursor;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_ToolsFFT;
        private System.Windows.Forms.TabControl dInformationTabHost;
        private System.Windows.Forms.TabPage dInformationConditionTabPage;
        private System.Windows.Forms.TabPage dInformationChDispTabPage;
        private System.Windows.Forms.Label dGraphControlsUpperSeparator;
        private System.Windows.Forms.Panel dGraphControlsPanel;
        private System.Windows.Forms.Label dGraphControlsLowerSeparator;
        private System.Windows.Forms.Label dGraphTimeRangeUnitLabel;
        private CalvaVik.SetupSystem.SS00020.ExtTextAlignDropDownList dGraphTimeRangeSelector;
        private System.Windows.Forms.Label dGraphTimeRangeLabel;
        private System.Windows.Forms.ComboBox dGraphScaleSelector;
        private System.Windows.Forms.Label dGraphScaleLabel;
        private System.Windows.Forms.CheckBox dGraphCursor;
        private System.Windows.Forms.Button dGraphOpenFFT;
        private System.Windows.Forms.ToolStripButton dTopToolbar_PrintPreview;
        private System.Windows.Forms.ToolStripButton dTopToolbar_Print;
        private System.Windows.Forms.ToolStripButton dTopToolbar_CopyClipboard;
        private CalvaVik.SetupSystem.SS06400.Controls.SettingsPanel.ExpandableRecordSettings dConditionSettings;
        private System.Windows.Forms.ToolStripButton dTopToolbar_InfoPane;
        private CalvaVik.SetupSystem.SS06000.Graph.GraphTrace dGraph;
        private System.Windows.Forms.GroupBox dChInfoAnalogGroup;
        private System.Windows.Forms.GroupBox dChInfoDigitalGroup;
        private System.Windows.Forms.ToolTip dControlsHint;
        private System.Windows.Forms.Panel dGraphAreaPanel;
        private System.Windows.Forms.Splitter dInformationAreaSepalator;
        private System.Windows.Forms.CheckBox dGraphZeroOrder;
        private System.Windows.Forms.TextBox dTxtAlarmCode;
        private System.Windows.Forms.Label dLblAlarmCode;
        private System.Windows.Forms.Panel dAlarmCode;
        private System.Windows.Forms.TextBox dTxtAlarmSubCode;
        private System.Windows.Forms.Label dLblAlarmSubCode;
    }
}
