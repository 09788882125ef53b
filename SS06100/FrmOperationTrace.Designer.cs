namespace CalvaVik.SetupSystem.SS06100
{
   public partial class FrmOperationTrace : CalvaVik.SetupSystem.SS00100.FrmSS00101
   {
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOperationTrace));
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
         this.dInformationTabHost = new System.Windows.Forms.TabControl();
         this.dTraceSettingTab = new System.Windows.Forms.TabPage();
         this.dTraceSettings = new CalvaVik.SetupSystem.SS06100.SettingCtrl.TraceSettings();
         this.dSettingChInfoTab = new System.Windows.Forms.TabPage();
         this.dInfoDigitalChGroup = new System.Windows.Forms.GroupBox();
         this.dInfoAnalogChGroup = new System.Windows.Forms.GroupBox();
         this.dSettingMeasureInfoTab = new System.Windows.Forms.TabPage();
         this.dMeasureHistoryDelete = new System.Windows.Forms.Button();
         this.dMeasureDataList = new CalvaVik.SetupSystem.SS00020.ExcelLikeDataGridView();
         this.dMeasureDataList_VisibleColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
         this.dMeasureDataList_NoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.dMeasureDataList_DateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.dMeasureDataList_CommentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.dMeasureInfoContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.dMeasureInfoContextMenu_ShowData = new System.Windows.Forms.ToolStripMenuItem();
         this.dMeasureInfoContextMenu_HideData = new System.Windows.Forms.ToolStripMenuItem();
         this.dMeasureInfoContextMenu_InputComment = new System.Windows.Forms.ToolStripMenuItem();
         this.dMeasureInfoContextMenu_Separator = new System.Windows.Forms.ToolStripSeparator();
         this.dMeasureInfoContextMenu_DeleteData = new System.Windows.Forms.ToolStripMenuItem();
         this.dMeasureGraphFrontSelector = new System.Windows.Forms.ComboBox();
         this.dMeasureGraphFrontLabel = new System.Windows.Forms.Label();
         this.dMeasureGraphOverlap = new System.Windows.Forms.CheckBox();
         this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
         this.dTopMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemFile_Open = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemFile_Save = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemFile_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemFile_StripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.dTopMenuItemFile_DataFile = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemFile_AddProject = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemFile_Separator2 = new System.Windows.Forms.ToolStripSeparator();
         this.dTopMenuItemFile_PageSetup = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemFile_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemFile_Print = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemFile_ToClipboard = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemFile_Separator3 = new System.Windows.Forms.ToolStripSeparator();
         this.dTopMenuItemFile_Close = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemTrace = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemTrace_Start = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemTrace_Stop = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemTrace_Separator = new System.Windows.Forms.ToolStripSeparator();
         this.dTopMenuItemTrace_Clear = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemTrace_ConditionSetting = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemJump = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemJump_ToTriggerPos = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
         this.dTopMenuItemHelpManual = new System.Windows.Forms.ToolStripMenuItem();
         this.dToolbar = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
         this.dToolbarFile_Open = new System.Windows.Forms.ToolStripButton();
         this.dToolbarFile_Save = new System.Windows.Forms.ToolStripButton();
         this.dToolbarFile_AddProject = new System.Windows.Forms.ToolStripButton();
         this.dToolbarFile_PrintPreview = new System.Windows.Forms.ToolStripButton();
         this.dToolbarFile_Print = new System.Windows.Forms.ToolStripButton();
         this.dToolbarFile_Copy = new System.Windows.Forms.ToolStripButton();
         this.dToolbar_Separator1 = new System.Windows.Forms.ToolStripSeparator();
         this.dToolbarTrace_Start = new System.Windows.Forms.ToolStripButton();
         this.dToolbarTrace_Stop = new System.Windows.Forms.ToolStripButton();
         this.dToolbarTrace_Clear = new System.Windows.Forms.ToolStripButton();
         this.dToolbar_Separator2 = new System.Windows.Forms.ToolStripSeparator();
         this.dToolbarTrace_DisplayInfoPane = new System.Windows.Forms.ToolStripButton();
         this.dInformationAreaSepalator = new System.Windows.Forms.Splitter();
         this.dGraphControlsSeparatorUpper = new System.Windows.Forms.Label();
         this.dStatusbar = new System.Windows.Forms.StatusStrip();
         this.dStatusText = new System.Windows.Forms.ToolStripStatusLabel();
         this.dStatusProgress = new System.Windows.Forms.ToolStripProgressBar();
         this.dGraphScaleLabel = new System.Windows.Forms.Label();
         this.dGraphScaleSelector = new System.Windows.Forms.ComboBox();
         this.dGraphTimeRangeSelector = new CalvaVik.SetupSystem.SS00020.ExtTextAlignDropDownList();
         this.dGraphTimeRangeLabel = new System.Windows.Forms.Label();
         this.dGraphTimeRangeUnitLabel = new System.Windows.Forms.Label();
         this.dGraphJumpToTriggerButton = new System.Windows.Forms.Button();
         this.dGraphControlPanel = new System.Windows.Forms.Panel();
         this.dGraphControlsSeparatorLower = new System.Windows.Forms.Label();
         this.dGraphCursorButton = new System.Windows.Forms.CheckBox();
         this.dGraphOverlapButton = new System.Windows.Forms.CheckBox();
         this.dGraphTraceExecuteButton = new System.Windows.Forms.Button();
         this.dGraphJumpToTrigger = new System.Windows.Forms.Button();
         this.dGraphOpenFFT = new System.Windows.Forms.Button();
         this.dGraphCursor = new System.Windows.Forms.CheckBox();
         this.dGraphOverlap = new System.Windows.Forms.CheckBox();
         this.dGraphZeroOrder = new System.Windows.Forms.CheckBox();
         this.dGraphTraceExecute = new System.Windows.Forms.Button();
         this.dGraph = new CalvaVik.SetupSystem.SS06000.Graph.GraphTrace();
         this.dControlsHint = new System.Windows.Forms.ToolTip(this.components);
         this.dTraceStatusPanel = new System.Windows.Forms.Panel();
         this.dTraceStatusProgress = new System.Windows.Forms.ProgressBar();
         this.dTraceStatusLabel = new System.Windows.Forms.Label();
         this.dTraceStatusCaption = new System.Windows.Forms.Label();
         this.pnlBase.SuspendLayout();
         this.dInformationTabHost.SuspendLayout();
         this.dTraceSettingTab.SuspendLayout();
         this.dSettingChInfoTab.SuspendLayout();
         this.dSettingMeasureInfoTab.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dMeasureDataList)).BeginInit();
         this.dMeasureInfoContextMenu.SuspendLayout();
         this.dTopMenu.SuspendLayout();
         this.dToolbar.SuspendLayout();
         this.dStatusbar.SuspendLayout();
         this.dGraphControlPanel.SuspendLayout();
         this.dTraceStatusPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // ampMotorTypeFlame
         // 
         this.ampMotorTypeFlame.AccessibleDescription = null;
         this.ampMotorTypeFlame.AccessibleName = null;
         resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
         this.ampMotorTypeFlame.BackgroundImage = null;
         this.ampMotorTypeFlame.Font = null;
         this.dControlsHint.SetToolTip(this.ampMotorTypeFlame, resources.GetString("ampMotorTypeFlame.ToolTip"));
         // 
         // pnlBase
         // 
         this.pnlBase.AccessibleDescription = null;
         this.pnlBase.AccessibleName = null;
         resources.ApplyResources(this.pnlBase, "pnlBase");
         this.pnlBase.BackgroundImage = null;
         this.pnlBase.Font = null;
         this.dControlsHint.SetToolTip(this.pnlBase, resources.GetString("pnlBase.ToolTip"));
         // 
         // dInformationTabHost
         // 
         this.dInformationTabHost.AccessibleDescription = null;
         this.dInformationTabHost.AccessibleName = null;
         resources.ApplyResources(this.dInformationTabHost, "dInformationTabHost");
         this.dInformationTabHost.BackgroundImage = null;
         this.dInformationTabHost.Controls.Add(this.dTraceSettingTab);
         this.dInformationTabHost.Controls.Add(this.dSettingChInfoTab);
         this.dInformationTabHost.Controls.Add(this.dSettingMeasureInfoTab);
         this.dInformationTabHost.Font = null;
         this.dInformationTabHost.Name = "dInformationTabHost";
         this.dInformationTabHost.SelectedIndex = 0;
         this.dControlsHint.SetToolTip(this.dInformationTabHost, resources.GetString("dInformationTabHost.ToolTip"));
         // 
         // dTraceSettingTab
         // 
         this.dTraceSettingTab.AccessibleDescription = null;
         this.dTraceSettingTab.AccessibleName = null;
         resources.ApplyResources(this.dTraceSettingTab, "dTraceSettingTab");
         this.dTraceSettingTab.BackgroundImage = null;
         this.dTraceSettingTab.Controls.Add(this.dTraceSettings);
         this.dTraceSettingTab.Font = null;
         this.dTraceSettingTab.Name = "dTraceSettingTab";
         this.dControlsHint.SetToolTip(this.dTraceSettingTab, resources.GetString("dTraceSettingTab.ToolTip"));
         this.dTraceSettingTab.UseVisualStyleBackColor = true;
         // 
         // dTraceSettings
         // 
         this.dTraceSettings.AccessibleDescription = null;
         this.dTraceSettings.AccessibleName = null;
         resources.ApplyResources(this.dTraceSettings, "dTraceSettings");
         this.dTraceSettings.BackgroundImage = null;
         this.dTraceSettings.EditMode = false;
         this.dTraceSettings.Font = null;
         this.dTraceSettings.Name = "dTraceSettings";
         this.dControlsHint.SetToolTip(this.dTraceSettings, resources.GetString("dTraceSettings.ToolTip"));
         // 
         // dSettingChInfoTab
         // 
         this.dSettingChInfoTab.AccessibleDescription = null;
         this.dSettingChInfoTab.AccessibleName = null;
         resources.ApplyResources(this.dSettingChInfoTab, "dSettingChInfoTab");
         this.dSettingChInfoTab.BackgroundImage = null;
         this.dSettingChInfoTab.Controls.Add(this.dInfoDigitalChGroup);
         this.dSettingChInfoTab.Controls.Add(this.dInfoAnalogChGroup);
         this.dSettingChInfoTab.Font = null;
         this.dSettingChInfoTab.Name = "dSettingChInfoTab";
         this.dControlsHint.SetToolTip(this.dSettingChInfoTab, resources.GetString("dSettingChInfoTab.ToolTip"));
         this.dSettingChInfoTab.UseVisualStyleBackColor = true;
         // 
         // dInfoDigitalChGroup
         // 
         this.dInfoDigitalChGroup.AccessibleDescription = null;
         this.dInfoDigitalChGroup.AccessibleName = null;
         resources.ApplyResources(this.dInfoDigitalChGroup, "dInfoDigitalChGroup");
         this.dInfoDigitalChGroup.BackgroundImage = null;
         this.dInfoDigitalChGroup.Font = null;
         this.dInfoDigitalChGroup.MinimumSize = new System.Drawing.Size(0, 50);
         this.dInfoDigitalChGroup.Name = "dInfoDigitalChGroup";
         this.dInfoDigitalChGroup.TabStop = false;
         this.dControlsHint.SetToolTip(this.dInfoDigitalChGroup, resources.GetString("dInfoDigitalChGroup.ToolTip"));
         // 
         // dInfoAnalogChGroup
         // 
         this.dInfoAnalogChGroup.AccessibleDescription = null;
         this.dInfoAnalogChGroup.AccessibleName = null;
         resources.ApplyResources(this.dInfoAnalogChGroup, "dInfoAnalogChGroup");
         this.dInfoAnalogChGroup.BackgroundImage = null;
         this.dInfoAnalogChGroup.Font = null;
         this.dInfoAnalogChGroup.MinimumSize = new System.Drawing.Size(0, 50);
         this.dInfoAnalogChGroup.Name = "dInfoAnalogChGroup";
         this.dInfoAnalogChGroup.TabStop = false;
         this.dControlsHint.SetToolTip(this.dInfoAnalogChGroup, resources.GetString("dInfoAnalogChGroup.ToolTip"));
         // 
         // dSettingMeasureInfoTab
         // 
         this.dSettingMeasureInfoTab.AccessibleDescription = null;
         this.dSettingMeasureInfoTab.AccessibleName = null;
         resources.ApplyResources(this.dSettingMeasureInfoTab, "dSettingMeasureInfoTab");
         this.dSettingMeasureInfoTab.BackgroundImage = null;
         this.dSettingMeasureInfoTab.Controls.Add(this.dMeasureHistoryDelete);
         this.dSettingMeasureInfoTab.Controls.Add(this.dMeasureDataList);
         this.dSettingMeasureInfoTab.Controls.Add(this.dMeasureGraphFrontSelector);
         this.dSettingMeasureInfoTab.Controls.Add(this.dMeasureGraphFrontLabel);
         this.dSettingMeasureInfoTab.Controls.Add(this.dMeasureGraphOverlap);
         this.dSettingMeasureInfoTab.Font = null;
         this.dSettingMeasureInfoTab.Name = "dSettingMeasureInfoTab";
         this.dControlsHint.SetToolTip(this.dSettingMeasureInfoTab, resources.GetString("dSettingMeasureInfoTab.ToolTip"));
         this.dSettingMeasureInfoTab.UseVisualStyleBackColor = true;
         // 
         // dMeasureHistoryDelete
         // 
         this.dMeasureHistoryDelete.AccessibleDescription = null;
         this.dMeasureHistoryDelete.AccessibleName = null;
         resources.ApplyResources(this.dMeasureHistoryDelete, "dMeasureHistoryDelete");
         this.dMeasureHistoryDelete.BackgroundImage = null;
         this.dMeasureHistoryDelete.Font = null;
         this.dMeasureHistoryDelete.Name = "dMeasureHistoryDelete";
         this.dControlsHint.SetToolTip(this.dMeasureHistoryDelete, resources.GetString("dMeasureHistoryDelete.ToolTip"));
         this.dMeasureHistoryDelete.UseVisualStyleBackColor = true;
         // 
         // dMeasureDataList
         // 
         this.dMeasureDataList.AccessibleDescription = null;
         this.dMeasureDataList.AccessibleName = null;
         this.dMeasureDataList.AllowUserToAddRows = false;
         this.dMeasureDataList.AllowUserToDeleteRows = false;
         resources.ApplyResources(this.dMeasureDataList, "dMeasureDataList");
         this.dMeasureDataList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
         this.dMeasureDataList.BackgroundImage = null;
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.dMeasureDataList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
         this.dMeasureDataList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dMeasureDataList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dMeasureDataList_VisibleColumn,
            this.dMeasureDataList_NoColumn,
            this.dMeasureDataList_DateColumn,
            this.dMeasureDataList_CommentColumn});
         this.dMeasureDataList.ContextMenuStrip = this.dMeasureInfoContextMenu;
         this.dMeasureDataList.Font = null;
         this.dMeasureDataList.MultiSelect = false;
         this.dMeasureDataList.Name = "dMeasureDataList";
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.dMeasureDataList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
         this.dMeasureDataList.RowHeadersVisible = false;
         this.dMeasureDataList.RowTemplate.Height = 21;
         this.dMeasureDataList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.dControlsHint.SetToolTip(this.dMeasureDataList, resources.GetString("dMeasureDataList.ToolTip"));
         // 
         // dMeasureDataList_VisibleColumn
         // 
         this.dMeasureDataList_VisibleColumn.Frozen = true;
         resources.ApplyResources(this.dMeasureDataList_VisibleColumn, "dMeasureDataList_VisibleColumn");
         this.dMeasureDataList_VisibleColumn.Name = "dMeasureDataList_VisibleColumn";
         this.dMeasureDataList_VisibleColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
         this.dMeasureDataList_VisibleColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
         // 
         // dMeasureDataList_NoColumn
         // 
         dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         this.dMeasureDataList_NoColumn.DefaultCellStyle = dataGridViewCellStyle3;
         resources.ApplyResources(this.dMeasureDataList_NoColumn, "dMeasureDataList_NoColumn");
         this.dMeasureDataList_NoColumn.Name = "dMeasureDataList_NoColumn";
         this.dMeasureDataList_NoColumn.ReadOnly = true;
         this.dMeasureDataList_NoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
         // 
         // dMeasureDataList_DateColumn
         // 
         dataGridViewCellStyle4.Format = "G";
         this.dMeasureDataList_DateColumn.DefaultCellStyle = dataGridViewCellStyle4;
         resources.ApplyResources(this.dMeasureDataList_DateColumn, "dMeasureDataList_DateColumn");
         this.dMeasureDataList_DateColumn.Name = "dMeasureDataList_DateColumn";
         this.dMeasureDataList_DateColumn.ReadOnly = true;
         this.dMeasureDataList_DateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
         // 
         // dMeasureDataList_CommentColumn
         // 
         dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.dMeasureDataList_CommentColumn.DefaultCellStyle = dataGridViewCellStyle5;
         resources.ApplyResources(this.dMeasureDataList_CommentColumn, "dMeasureDataList_CommentColumn");
         this.dMeasureDataList_CommentColumn.Name = "dMeasureDataList_CommentColumn";
         this.dMeasureDataList_CommentColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
         // 
         // dMeasureInfoContextMenu
         // 
         this.dMeasureInfoContextMenu.AccessibleDescription = null;
         this.dMeasureInfoContextMenu.AccessibleName = null;
         resources.ApplyResources(this.dMeasureInfoContextMenu, "dMeasureInfoContextMenu");
         this.dMeasureInfoContextMenu.BackgroundImage = null;
         this.dMeasureInfoContextMenu.Font = null;
         this.dMeasureInfoContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dMeasureInfoContextMenu_ShowData,
            this.dMeasureInfoContextMenu_HideData,
            this.dMeasureInfoContextMenu_InputComment,
            this.dMeasureInfoContextMenu_Separator,
            this.dMeasureInfoContextMenu_DeleteData});
         this.dMeasureInfoContextMenu.Name = "contextMenuStrip1";
         this.dControlsHint.SetToolTip(this.dMeasureInfoContextMenu, resources.GetString("dMeasureInfoContextMenu.ToolTip"));
         // 
         // dMeasureInfoContextMenu_ShowData
         // 
         this.dMeasureInfoContextMenu_ShowData.AccessibleDescription = null;
         this.dMeasureInfoContextMenu_ShowData.AccessibleName = null;
         resources.ApplyResources(this.dMeasureInfoContextMenu_ShowData, "dMeasureInfoContextMenu_ShowData");
         this.dMeasureInfoContextMenu_ShowData.BackgroundImage = null;
         this.dMeasureInfoContextMenu_ShowData.Name = "dMeasureInfoContextMenu_ShowData";
         this.dMeasureInfoContextMenu_ShowData.ShortcutKeyDisplayString = null;
         // 
         // dMeasureInfoContextMenu_HideData
         // 
         this.dMeasureInfoContextMenu_HideData.AccessibleDescription = null;
         this.dMeasureInfoContextMenu_HideData.AccessibleName = null;
         resources.ApplyResources(this.dMeasureInfoContextMenu_HideData, "dMeasureInfoContextMenu_HideData");
         this.dMeasureInfoContextMenu_HideData.BackgroundImage = null;
         this.dMeasureInfoContextMenu_HideData.Name = "dMeasureInfoContextMenu_HideData";
         this.dMeasureInfoContextMenu_HideData.ShortcutKeyDisplayString = null;
         // 
         // dMeasureInfoContextMenu_InputComment
         // 
         this.dMeasureInfoContextMenu_InputComment.AccessibleDescription = null;
         this.dMeasureInfoContextMenu_InputComment.AccessibleName = null;
         resources.ApplyResources(this.dMeasureInfoContextMenu_InputComment, "dMeasureInfoContextMenu_InputComment");
         this.dMeasureInfoContextMenu_InputComment.BackgroundImage = null;
         this.dMeasureInfoContextMenu_InputComment.Name = "dMeasureInfoContextMenu_InputComment";
         this.dMeasureInfoContextMenu_InputComment.ShortcutKeyDisplayString = null;
         // 
         // dMeasureInfoContextMenu_Separator
         // 
         this.dMeasureInfoContextMenu_Separator.AccessibleDescription = null;
         this.dMeasureInfoContextMenu_Separator.AccessibleName = null;
         resources.ApplyResources(this.dMeasureInfoContextMenu_Separator, "dMeasureInfoContextMenu_Separator");
         this.dMeasureInfoContextMenu_Separator.Name = "dMeasureInfoContextMenu_Separator";
         // 
         // dMeasureInfoContextMenu_DeleteData
         // 
         this.dMeasureInfoContextMenu_DeleteData.AccessibleDescription = null;
         this.dMeasureInfoContextMenu_DeleteData.AccessibleName = null;
         resources.ApplyResources(this.dMeasureInfoContextMenu_DeleteData, "dMeasureInfoContextMenu_DeleteData");
         this.dMeasureInfoContextMenu_DeleteData.BackgroundImage = null;
         this.dMeasureInfoContextMenu_DeleteData.Name = "dMeasureInfoContextMenu_DeleteData";
         this.dMeasureInfoContextMenu_DeleteData.ShortcutKeyDisplayString = null;
         // 
         // dMeasureGraphFrontSelector
         // 
         this.dMeasureGraphFrontSelector.AccessibleDescription = null;
         this.dMeasureGraphFrontSelector.AccessibleName = null;
         resources.ApplyResources(this.dMeasureGraphFrontSelector, "dMeasureGraphFrontSelector");
         this.dMeasureGraphFrontSelector.BackgroundImage = null;
         this.dMeasureGraphFrontSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.dMeasureGraphFrontSelector.Font = null;
         this.dMeasureGraphFrontSelector.FormattingEnabled = true;
         this.dMeasureGraphFrontSelector.Name = "dMeasureGraphFrontSelector";
         this.dControlsHint.SetToolTip(this.dMeasureGraphFrontSelector, resources.GetString("dMeasureGraphFrontSelector.ToolTip"));
         // 
         // dMeasureGraphFrontLabel
         // 
         this.dMeasureGraphFrontLabel.AccessibleDescription = null;
         this.dMeasureGraphFrontLabel.AccessibleName = null;
         resources.ApplyResources(this.dMeasureGraphFrontLabel, "dMeasureGraphFrontLabel");
         this.dMeasureGraphFrontLabel.Font = null;
         this.dMeasureGraphFrontLabel.Name = "dMeasureGraphFrontLabel";
         this.dControlsHint.SetToolTip(this.dMeasureGraphFrontLabel, resources.GetString("dMeasureGraphFrontLabel.ToolTip"));
         // 
         // dMeasureGraphOverlap
         // 
         this.dMeasureGraphOverlap.AccessibleDescription = null;
         this.dMeasureGraphOverlap.AccessibleName = null;
         resources.ApplyResources(this.dMeasureGraphOverlap, "dMeasureGraphOverlap");
         this.dMeasureGraphOverlap.BackgroundImage = null;
         this.dMeasureGraphOverlap.Font = null;
         this.dMeasureGraphOverlap.Name = "dMeasureGraphOverlap";
         this.dControlsHint.SetToolTip(this.dMeasureGraphOverlap, resources.GetString("dMeasureGraphOverlap.ToolTip"));
         this.dMeasureGraphOverlap.UseVisualStyleBackColor = true;
         // 
         // dTopMenu
         // 
         this.dTopMenu.AccessibleDescription = null;
         this.dTopMenu.AccessibleName = null;
         resources.ApplyResources(this.dTopMenu, "dTopMenu");
         this.dTopMenu.BackgroundImage = null;
         this.dTopMenu.Font = null;
         this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItemFile,
            this.dTopMenuItemTrace,
            this.dTopMenuItemJump,
            this.dTopMenuItemHelp});
         this.dTopMenu.Name = "dTopMenu";
         this.dControlsHint.SetToolTip(this.dTopMenu, resources.GetString("dTopMenu.ToolTip"));
         // 
         // dTopMenuItemFile
         // 
         this.dTopMenuItemFile.AccessibleDescription = null;
         this.dTopMenuItemFile.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile, "dTopMenuItemFile");
         this.dTopMenuItemFile.BackgroundImage = null;
         this.dTopMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItemFile_Open,
            this.dTopMenuItemFile_Save,
            this.dTopMenuItemFile_SaveAs,
            this.dTopMenuItemFile_StripSeparator1,
            this.dTopMenuItemFile_DataFile,
            this.dTopMenuItemFile_AddProject,
            this.dTopMenuItemFile_Separator2,
            this.dTopMenuItemFile_PageSetup,
            this.dTopMenuItemFile_PrintPreview,
            this.dTopMenuItemFile_Print,
            this.dTopMenuItemFile_ToClipboard,
            this.dTopMenuItemFile_Separator3,
            this.dTopMenuItemFile_Close});
         this.dTopMenuItemFile.Name = "dTopMenuItemFile";
         this.dTopMenuItemFile.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemFile_Open
         // 
         this.dTopMenuItemFile_Open.AccessibleDescription = null;
         this.dTopMenuItemFile_Open.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile_Open, "dTopMenuItemFile_Open");
         this.dTopMenuItemFile_Open.BackgroundImage = null;
         this.dTopMenuItemFile_Open.Name = "dTopMenuItemFile_Open";
         this.dTopMenuItemFile_Open.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemFile_Save
         // 
         this.dTopMenuItemFile_Save.AccessibleDescription = null;
         this.dTopMenuItemFile_Save.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile_Save, "dTopMenuItemFile_Save");
         this.dTopMenuItemFile_Save.BackgroundImage = null;
         this.dTopMenuItemFile_Save.Name = "dTopMenuItemFile_Save";
         this.dTopMenuItemFile_Save.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemFile_SaveAs
         // 
         this.dTopMenuItemFile_SaveAs.AccessibleDescription = null;
         this.dTopMenuItemFile_SaveAs.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile_SaveAs, "dTopMenuItemFile_SaveAs");
         this.dTopMenuItemFile_SaveAs.BackgroundImage = null;
         this.dTopMenuItemFile_SaveAs.Name = "dTopMenuItemFile_SaveAs";
         this.dTopMenuItemFile_SaveAs.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemFile_StripSeparator1
         // 
         this.dTopMenuItemFile_StripSeparator1.AccessibleDescription = null;
         this.dTopMenuItemFile_StripSeparator1.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile_StripSeparator1, "dTopMenuItemFile_StripSeparator1");
         this.dTopMenuItemFile_StripSeparator1.Name = "dTopMenuItemFile_StripSeparator1";
         // 
         // dTopMenuItemFile_DataFile
         // 
         this.dTopMenuItemFile_DataFile.AccessibleDescription = null;
         this.dTopMenuItemFile_DataFile.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile_DataFile, "dTopMenuItemFile_DataFile");
         this.dTopMenuItemFile_DataFile.BackgroundImage = null;
         this.dTopMenuItemFile_DataFile.Name = "dTopMenuItemFile_DataFile";
         this.dTopMenuItemFile_DataFile.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemFile_AddProject
         // 
         this.dTopMenuItemFile_AddProject.AccessibleDescription = null;
         this.dTopMenuItemFile_AddProject.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile_AddProject, "dTopMenuItemFile_AddProject");
         this.dTopMenuItemFile_AddProject.BackgroundImage = null;
         this.dTopMenuItemFile_AddProject.Name = "dTopMenuItemFile_AddProject";
         this.dTopMenuItemFile_AddProject.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemFile_Separator2
         // 
         this.dTopMenuItemFile_Separator2.AccessibleDescription = null;
         this.dTopMenuItemFile_Separator2.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile_Separator2, "dTopMenuItemFile_Separator2");
         this.dTopMenuItemFile_Separator2.Name = "dTopMenuItemFile_Separator2";
         // 
         // dTopMenuItemFile_PageSetup
         // 
         this.dTopMenuItemFile_PageSetup.AccessibleDescription = null;
         this.dTopMenuItemFile_PageSetup.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile_PageSetup, "dTopMenuItemFile_PageSetup");
         this.dTopMenuItemFile_PageSetup.BackgroundImage = null;
         this.dTopMenuItemFile_PageSetup.Name = "dTopMenuItemFile_PageSetup";
         this.dTopMenuItemFile_PageSetup.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemFile_PrintPreview
         // 
         this.dTopMenuItemFile_PrintPreview.AccessibleDescription = null;
         this.dTopMenuItemFile_PrintPreview.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile_PrintPreview, "dTopMenuItemFile_PrintPreview");
         this.dTopMenuItemFile_PrintPreview.BackgroundImage = null;
         this.dTopMenuItemFile_PrintPreview.Name = "dTopMenuItemFile_PrintPreview";
         this.dTopMenuItemFile_PrintPreview.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemFile_Print
         // 
         this.dTopMenuItemFile_Print.AccessibleDescription = null;
         this.dTopMenuItemFile_Print.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile_Print, "dTopMenuItemFile_Print");
         this.dTopMenuItemFile_Print.BackgroundImage = null;
         this.dTopMenuItemFile_Print.Name = "dTopMenuItemFile_Print";
         this.dTopMenuItemFile_Print.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemFile_ToClipboard
         // 
         this.dTopMenuItemFile_ToClipboard.AccessibleDescription = null;
         this.dTopMenuItemFile_ToClipboard.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile_ToClipboard, "dTopMenuItemFile_ToClipboard");
         this.dTopMenuItemFile_ToClipboard.BackgroundImage = null;
         this.dTopMenuItemFile_ToClipboard.Name = "dTopMenuItemFile_ToClipboard";
         this.dTopMenuItemFile_ToClipboard.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemFile_Separator3
         // 
         this.dTopMenuItemFile_Separator3.AccessibleDescription = null;
         this.dTopMenuItemFile_Separator3.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile_Separator3, "dTopMenuItemFile_Separator3");
         this.dTopMenuItemFile_Separator3.Name = "dTopMenuItemFile_Separator3";
         // 
         // dTopMenuItemFile_Close
         // 
         this.dTopMenuItemFile_Close.AccessibleDescription = null;
         this.dTopMenuItemFile_Close.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemFile_Close, "dTopMenuItemFile_Close");
         this.dTopMenuItemFile_Close.BackgroundImage = null;
         this.dTopMenuItemFile_Close.Name = "dTopMenuItemFile_Close";
         this.dTopMenuItemFile_Close.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemTrace
         // 
         this.dTopMenuItemTrace.AccessibleDescription = null;
         this.dTopMenuItemTrace.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemTrace, "dTopMenuItemTrace");
         this.dTopMenuItemTrace.BackgroundImage = null;
         this.dTopMenuItemTrace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItemTrace_Start,
            this.dTopMenuItemTrace_Stop,
            this.dTopMenuItemTrace_Separator,
            this.dTopMenuItemTrace_Clear,
            this.dTopMenuItemTrace_ConditionSetting});
         this.dTopMenuItemTrace.Name = "dTopMenuItemTrace";
         this.dTopMenuItemTrace.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemTrace_Start
         // 
         this.dTopMenuItemTrace_Start.AccessibleDescription = null;
         this.dTopMenuItemTrace_Start.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemTrace_Start, "dTopMenuItemTrace_Start");
         this.dTopMenuItemTrace_Start.BackgroundImage = null;
         this.dTopMenuItemTrace_Start.Name = "dTopMenuItemTrace_Start";
         this.dTopMenuItemTrace_Start.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemTrace_Stop
         // 
         this.dTopMenuItemTrace_Stop.AccessibleDescription = null;
         this.dTopMenuItemTrace_Stop.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemTrace_Stop, "dTopMenuItemTrace_Stop");
         this.dTopMenuItemTrace_Stop.BackgroundImage = null;
         this.dTopMenuItemTrace_Stop.Name = "dTopMenuItemTrace_Stop";
         this.dTopMenuItemTrace_Stop.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemTrace_Separator
         // 
         this.dTopMenuItemTrace_Separator.AccessibleDescription = null;
         this.dTopMenuItemTrace_Separator.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemTrace_Separator, "dTopMenuItemTrace_Separator");
         this.dTopMenuItemTrace_Separator.Name = "dTopMenuItemTrace_Separator";
         // 
         // dTopMenuItemTrace_Clear
         // 
         this.dTopMenuItemTrace_Clear.AccessibleDescription = null;
         this.dTopMenuItemTrace_Clear.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemTrace_Clear, "dTopMenuItemTrace_Clear");
         this.dTopMenuItemTrace_Clear.BackgroundImage = null;
         this.dTopMenuItemTrace_Clear.Name = "dTopMenuItemTrace_Clear";
         this.dTopMenuItemTrace_Clear.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemTrace_ConditionSetting
         // 
         this.dTopMenuItemTrace_ConditionSetting.AccessibleDescription = null;
         this.dTopMenuItemTrace_ConditionSetting.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemTrace_ConditionSetting, "dTopMenuItemTrace_ConditionSetting");
         this.dTopMenuItemTrace_ConditionSetting.BackgroundImage = null;
         this.dTopMenuItemTrace_ConditionSetting.Name = "dTopMenuItemTrace_ConditionSetting";
         this.dTopMenuItemTrace_ConditionSetting.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemJump
         // 
         this.dTopMenuItemJump.AccessibleDescription = null;
         this.dTopMenuItemJump.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemJump, "dTopMenuItemJump");
         this.dTopMenuItemJump.BackgroundImage = null;
         this.dTopMenuItemJump.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItemJump_ToTriggerPos});
         this.dTopMenuItemJump.Name = "dTopMenuItemJump";
         this.dTopMenuItemJump.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemJump_ToTriggerPos
         // 
         this.dTopMenuItemJump_ToTriggerPos.AccessibleDescription = null;
         this.dTopMenuItemJump_ToTriggerPos.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemJump_ToTriggerPos, "dTopMenuItemJump_ToTriggerPos");
         this.dTopMenuItemJump_ToTriggerPos.BackgroundImage = null;
         this.dTopMenuItemJump_ToTriggerPos.Name = "dTopMenuItemJump_ToTriggerPos";
         this.dTopMenuItemJump_ToTriggerPos.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemHelp
         // 
         this.dTopMenuItemHelp.AccessibleDescription = null;
         this.dTopMenuItemHelp.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemHelp, "dTopMenuItemHelp");
         this.dTopMenuItemHelp.BackgroundImage = null;
         this.dTopMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItemHelpManual});
         this.dTopMenuItemHelp.Name = "dTopMenuItemHelp";
         this.dTopMenuItemHelp.ShortcutKeyDisplayString = null;
         // 
         // dTopMenuItemHelpManual
         // 
         this.dTopMenuItemHelpManual.AccessibleDescription = null;
         this.dTopMenuItemHelpManual.AccessibleName = null;
         resources.ApplyResources(this.dTopMenuItemHelpManual, "dTopMenuItemHelpManual");
         this.dTopMenuItemHelpManual.BackgroundImage = null;
         this.dTopMenuItemHelpManual.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_HelpManual;
         this.dTopMenuItemHelpManual.Name = "dTopMenuItemHelpManual";
         this.dTopMenuItemHelpManual.ShortcutKeyDisplayString = null;
         // 
         // dToolbar
         // 
         this.dToolbar.AccessibleDescription = null;
         this.dToolbar.AccessibleName = null;
         resources.ApplyResources(this.dToolbar, "dToolbar");
         this.dToolbar.BackgroundImage = null;
         this.dToolbar.Font = null;
         this.dToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dToolbarFile_Open,
            this.dToolbarFile_Save,
            this.dToolbarFile_AddProject,
            this.dToolbarFile_PrintPreview,
            this.dToolbarFile_Print,
            this.dToolbarFile_Copy,
            this.dToolbar_Separator1,
            this.dToolbarTrace_Start,
            this.dToolbarTrace_Stop,
            this.dToolbarTrace_Clear,
            this.dToolbar_Separator2,
            this.dToolbarTrace_DisplayInfoPane});
         this.dToolbar.Name = "dToolbar";
         this.dControlsHint.SetToolTip(this.dToolbar, resources.GetString("dToolbar.ToolTip"));
         // 
         // dToolbarFile_Open
         // 
         this.dToolbarFile_Open.AccessibleDescription = null;
         this.dToolbarFile_Open.AccessibleName = null;
         resources.ApplyResources(this.dToolbarFile_Open, "dToolbarFile_Open");
         this.dToolbarFile_Open.BackgroundImage = null;
         this.dToolbarFile_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.dToolbarFile_Open.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_FileOpen;
         this.dToolbarFile_Open.Name = "dToolbarFile_Open";
         // 
         // dToolbarFile_Save
         // 
         this.dToolbarFile_Save.AccessibleDescription = null;
         this.dToolbarFile_Save.AccessibleName = null;
         resources.ApplyResources(this.dToolbarFile_Save, "dToolbarFile_Save");
         this.dToolbarFile_Save.BackgroundImage = null;
         this.dToolbarFile_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.dToolbarFile_Save.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_FileSave;
         this.dToolbarFile_Save.Name = "dToolbarFile_Save";
         // 
         // dToolbarFile_AddProject
         // 
         this.dToolbarFile_AddProject.AccessibleDescription = null;
         this.dToolbarFile_AddProject.AccessibleName = null;
         resources.ApplyResources(this.dToolbarFile_AddProject, "dToolbarFile_AddProject");
         this.dToolbarFile_AddProject.BackgroundImage = null;
         this.dToolbarFile_AddProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.dToolbarFile_AddProject.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_FileProjectAdd;
         this.dToolbarFile_AddProject.Name = "dToolbarFile_AddProject";
         // 
         // dToolbarFile_PrintPreview
         // 
         this.dToolbarFile_PrintPreview.AccessibleDescription = null;
         this.dToolbarFile_PrintPreview.AccessibleName = null;
         resources.ApplyResources(this.dToolbarFile_PrintPreview, "dToolbarFile_PrintPreview");
         this.dToolbarFile_PrintPreview.BackgroundImage = null;
         this.dToolbarFile_PrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.dToolbarFile_PrintPreview.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_FilePrintPreview;
         this.dToolbarFile_PrintPreview.Name = "dToolbarFile_PrintPreview";
         // 
         // dToolbarFile_Print
         // 
         this.dToolbarFile_Print.AccessibleDescription = null;
         this.dToolbarFile_Print.AccessibleName = null;
         resources.ApplyResources(this.dToolbarFile_Print, "dToolbarFile_Print");
         this.dToolbarFile_Print.BackgroundImage = null;
         this.dToolbarFile_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.dToolbarFile_Print.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_FilePrint;
         this.dToolbarFile_Print.Name = "dToolbarFile_Print";
         // 
         // dToolbarFile_Copy
         // 
         this.dToolbarFile_Copy.AccessibleDescription = null;
         this.dToolbarFile_Copy.AccessibleName = null;
         resources.ApplyResources(this.dToolbarFile_Copy, "dToolbarFile_Copy");
         this.dToolbarFile_Copy.BackgroundImage = null;
         this.dToolbarFile_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.dToolbarFile_Copy.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_FileCopy;
         this.dToolbarFile_Copy.Name = "dToolbarFile_Copy";
         // 
         // dToolbar_Separator1
         // 
         this.dToolbar_Separator1.AccessibleDescription = null;
         this.dToolbar_Separator1.AccessibleName = null;
         resources.ApplyResources(this.dToolbar_Separator1, "dToolbar_Separator1");
         this.dToolbar_Separator1.Name = "dToolbar_Separator1";
         // 
         // dToolbarTrace_Start
         // 
         this.dToolbarTrace_Start.AccessibleDescription = null;
         this.dToolbarTrace_Start.AccessibleName = null;
         resources.ApplyResources(this.dToolbarTrace_Start, "dToolbarTrace_Start");
         this.dToolbarTrace_Start.BackgroundImage = null;
         this.dToolbarTrace_Start.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_TraceStart;
         this.dToolbarTrace_Start.Name = "dToolbarTrace_Start";
         // 
         // dToolbarTrace_Stop
         // 
         this.dToolbarTrace_Stop.AccessibleDescription = null;
         this.dToolbarTrace_Stop.AccessibleName = null;
         resources.ApplyResources(this.dToolbarTrace_Stop, "dToolbarTrace_Stop");
         this.dToolbarTrace_Stop.BackgroundImage = null;
         this.dToolbarTrace_Stop.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_TraceStop;
         this.dToolbarTrace_Stop.Name = "dToolbarTrace_Stop";
         // 
         // dToolbarTrace_Clear
         // 
         this.dToolbarTrace_Clear.AccessibleDescription = null;
         this.dToolbarTrace_Clear.AccessibleName = null;
         resources.ApplyResources(this.dToolbarTrace_Clear, "dToolbarTrace_Clear");
         this.dToolbarTrace_Clear.BackgroundImage = null;
         this.dToolbarTrace_Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.dToolbarTrace_Clear.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_TraceClear;
         this.dToolbarTrace_Clear.Name = "dToolbarTrace_Clear";
         // 
         // dToolbar_Separator2
         // 
         this.dToolbar_Separator2.AccessibleDescription = null;
         this.dToolbar_Separator2.AccessibleName = null;
         resources.ApplyResources(this.dToolbar_Separator2, "dToolbar_Separator2");
         this.dToolbar_Separator2.Name = "dToolbar_Separator2";
         // 
         // dToolbarTrace_DisplayInfoPane
         // 
         this.dToolbarTrace_DisplayInfoPane.AccessibleDescription = null;
         this.dToolbarTrace_DisplayInfoPane.AccessibleName = null;
         resources.ApplyResources(this.dToolbarTrace_DisplayInfoPane, "dToolbarTrace_DisplayInfoPane");
         this.dToolbarTrace_DisplayInfoPane.BackgroundImage = null;
         this.dToolbarTrace_DisplayInfoPane.CheckOnClick = true;
         this.dToolbarTrace_DisplayInfoPane.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.dToolbarTrace_DisplayInfoPane.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_InfoPane;
         this.dToolbarTrace_DisplayInfoPane.Name = "dToolbarTrace_DisplayInfoPane";
         // 
         // dInformationAreaSepalator
         // 
         this.dInformationAreaSepalator.AccessibleDescription = null;
         this.dInformationAreaSepalator.AccessibleName = null;
         resources.ApplyResources(this.dInformationAreaSepalator, "dInformationAreaSepalator");
         this.dInformationAreaSepalator.BackgroundImage = null;
         this.dInformationAreaSepalator.Font = null;
         this.dInformationAreaSepalator.Name = "dInformationAreaSepalator";
         this.dInformationAreaSepalator.TabStop = false;
         this.dControlsHint.SetToolTip(this.dInformationAreaSepalator, resources.GetString("dInformationAreaSepalator.ToolTip"));
         // 
         // dGraphControlsSeparatorUpper
         // 
         this.dGraphControlsSeparatorUpper.AccessibleDescription = null;
         this.dGraphControlsSeparatorUpper.AccessibleName = null;
         resources.ApplyResources(this.dGraphControlsSeparatorUpper, "dGraphControlsSeparatorUpper");
         this.dGraphControlsSeparatorUpper.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.dGraphControlsSeparatorUpper.Font = null;
         this.dGraphControlsSeparatorUpper.Name = "dGraphControlsSeparatorUpper";
         this.dControlsHint.SetToolTip(this.dGraphControlsSeparatorUpper, resources.GetString("dGraphControlsSeparatorUpper.ToolTip"));
         // 
         // dStatusbar
         // 
         this.dStatusbar.AccessibleDescription = null;
         this.dStatusbar.AccessibleName = null;
         resources.ApplyResources(this.dStatusbar, "dStatusbar");
         this.dStatusbar.BackgroundImage = null;
         this.dStatusbar.Font = null;
         this.dStatusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dStatusText,
            this.dStatusProgress});
         this.dStatusbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
         this.dStatusbar.Name = "dStatusbar";
         this.dControlsHint.SetToolTip(this.dStatusbar, resources.GetString("dStatusbar.ToolTip"));
         // 
         // dStatusText
         // 
         this.dStatusText.AccessibleDescription = null;
         this.dStatusText.AccessibleName = null;
         resources.ApplyResources(this.dStatusText, "dStatusText");
         this.dStatusText.BackgroundImage = null;
         this.dStatusText.Name = "dStatusText";
         // 
         // dStatusProgress
         // 
         this.dStatusProgress.AccessibleDescription = null;
         this.dStatusProgress.AccessibleName = null;
         this.dStatusProgress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
         resources.ApplyResources(this.dStatusProgress, "dStatusProgress");
         this.dStatusProgress.Name = "dStatusProgress";
         this.dStatusProgress.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
         this.dStatusProgress.Step = 1;
         this.dStatusProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
         this.dStatusProgress.Value = 50;
         // 
         // dGraphScaleLabel
         // 
         this.dGraphScaleLabel.AccessibleDescription = null;
         this.dGraphScaleLabel.AccessibleName = null;
         resources.ApplyResources(this.dGraphScaleLabel, "dGraphScaleLabel");
         this.dGraphScaleLabel.Font = null;
         this.dGraphScaleLabel.Name = "dGraphScaleLabel";
         this.dControlsHint.SetToolTip(this.dGraphScaleLabel, resources.GetString("dGraphScaleLabel.ToolTip"));
         // 
         // dGraphScaleSelector
         // 
         this.dGraphScaleSelector.AccessibleDescription = null;
         this.dGraphScaleSelector.AccessibleName = null;
         resources.ApplyResources(this.dGraphScaleSelector, "dGraphScaleSelector");
         this.dGraphScaleSelector.BackgroundImage = null;
         this.dGraphScaleSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.dGraphScaleSelector.Font = null;
         this.dGraphScaleSelector.FormattingEnabled = true;
         this.dGraphScaleSelector.Name = "dGraphScaleSelector";
         this.dControlsHint.SetToolTip(this.dGraphScaleSelector, resources.GetString("dGraphScaleSelector.ToolTip"));
         // 
         // dGraphTimeRangeSelector
         // 
         this.dGraphTimeRangeSelector.AccessibleDescription = null;
         this.dGraphTimeRangeSelector.AccessibleName = null;
         resources.ApplyResources(this.dGraphTimeRangeSelector, "dGraphTimeRangeSelector");
         this.dGraphTimeRangeSelector.BackgroundImage = null;
         this.dGraphTimeRangeSelector.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.dGraphTimeRangeSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.dGraphTimeRangeSelector.Font = null;
         this.dGraphTimeRangeSelector.FormattingEnabled = true;
         this.dGraphTimeRangeSelector.IsError = false;
         this.dGraphTimeRangeSelector.Name = "dGraphTimeRangeSelector";
         this.dGraphTimeRangeSelector.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.dControlsHint.SetToolTip(this.dGraphTimeRangeSelector, resources.GetString("dGraphTimeRangeSelector.ToolTip"));
         // 
         // dGraphTimeRangeLabel
         // 
         this.dGraphTimeRangeLabel.AccessibleDescription = null;
         this.dGraphTimeRangeLabel.AccessibleName = null;
         resources.ApplyResources(this.dGraphTimeRangeLabel, "dGraphTimeRangeLabel");
         this.dGraphTimeRangeLabel.Font = null;
         this.dGraphTimeRangeLabel.Name = "dGraphTimeRangeLabel";
         this.dControlsHint.SetToolTip(this.dGraphTimeRangeLabel, resources.GetString("dGraphTimeRangeLabel.ToolTip"));
         // 
         // dGraphTimeRangeUnitLabel
         // 
         this.dGraphTimeRangeUnitLabel.AccessibleDescription = null;
         this.dGraphTimeRangeUnitLabel.AccessibleName = null;
         resources.ApplyResources(this.dGraphTimeRangeUnitLabel, "dGraphTimeRangeUnitLabel");
         this.dGraphTimeRangeUnitLabel.Font = null;
         this.dGraphTimeRangeUnitLabel.Name = "dGraphTimeRangeUnitLabel";
         this.dControlsHint.SetToolTip(this.dGraphTimeRangeUnitLabel, resources.GetString("dGraphTimeRangeUnitLabel.ToolTip"));
         // 
         // dGraphJumpToTriggerButton
         // 
         this.dGraphJumpToTriggerButton.AccessibleDescription = null;
         this.dGraphJumpToTriggerButton.AccessibleName = null;
         resources.ApplyResources(this.dGraphJumpToTriggerButton, "dGraphJumpToTriggerButton");
         this.dGraphJumpToTriggerButton.BackgroundImage = null;
         this.dGraphJumpToTriggerButton.Font = null;
         this.dGraphJumpToTriggerButton.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_ToTrigger;
         this.dGraphJumpToTriggerButton.Name = "dGraphJumpToTriggerButton";
         this.dControlsHint.SetToolTip(this.dGraphJumpToTriggerButton, resources.GetString("dGraphJumpToTriggerButton.ToolTip"));
         this.dGraphJumpToTriggerButton.UseVisualStyleBackColor = true;
         // 
         // dGraphControlPanel
         // 
         this.dGraphControlPanel.AccessibleDescription = null;
         this.dGraphControlPanel.AccessibleName = null;
         resources.ApplyResources(this.dGraphControlPanel, "dGraphControlPanel");
         this.dGraphControlPanel.BackgroundImage = null;
         this.dGraphControlPanel.Controls.Add(this.dGraphControlsSeparatorLower);
         this.dGraphControlPanel.Controls.Add(this.dGraphJumpToTriggerButton);
         this.dGraphControlPanel.Controls.Add(this.dGraphCursorButton);
         this.dGraphControlPanel.Controls.Add(this.dGraphOverlapButton);
         this.dGraphControlPanel.Controls.Add(this.dGraphTraceExecuteButton);
         this.dGraphControlPanel.Controls.Add(this.dGraphJumpToTrigger);
         this.dGraphControlPanel.Controls.Add(this.dGraphOpenFFT);
         this.dGraphControlPanel.Controls.Add(this.dGraphCursor);
         this.dGraphControlPanel.Controls.Add(this.dGraphOverlap);
         this.dGraphControlPanel.Controls.Add(this.dGraphZeroOrder);
         this.dGraphControlPanel.Controls.Add(this.dGraphTraceExecute);
         this.dGraphControlPanel.Controls.Add(this.dGraphTimeRangeUnitLabel);
         this.dGraphControlPanel.Controls.Add(this.dGraphTimeRangeSelector);
         this.dGraphControlPanel.Controls.Add(this.dGraphTimeRangeLabel);
         this.dGraphControlPanel.Controls.Add(this.dGraphScaleSelector);
         this.dGraphControlPanel.Controls.Add(this.dGraphScaleLabel);
         this.dGraphControlPanel.Controls.Add(this.dGraphControlsSeparatorUpper);
         this.dGraphControlPanel.Font = null;
         this.dGraphControlPanel.Name = "dGraphControlPanel";
         this.dControlsHint.SetToolTip(this.dGraphControlPanel, resources.GetString("dGraphControlPanel.ToolTip"));
         // 
         // dGraphControlsSeparatorLower
         // 
         this.dGraphControlsSeparatorLower.AccessibleDescription = null;
         this.dGraphControlsSeparatorLower.AccessibleName = null;
         resources.ApplyResources(this.dGraphControlsSeparatorLower, "dGraphControlsSeparatorLower");
         this.dGraphControlsSeparatorLower.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.dGraphControlsSeparatorLower.Font = null;
         this.dGraphControlsSeparatorLower.Name = "dGraphControlsSeparatorLower";
         this.dControlsHint.SetToolTip(this.dGraphControlsSeparatorLower, resources.GetString("dGraphControlsSeparatorLower.ToolTip"));
         // 
         // dGraphCursorButton
         // 
         this.dGraphCursorButton.AccessibleDescription = null;
         this.dGraphCursorButton.AccessibleName = null;
         resources.ApplyResources(this.dGraphCursorButton, "dGraphCursorButton");
         this.dGraphCursorButton.BackgroundImage = null;
         this.dGraphCursorButton.Font = null;
         this.dGraphCursorButton.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_Cursor;
         this.dGraphCursorButton.Name = "dGraphCursorButton";
         this.dControlsHint.SetToolTip(this.dGraphCursorButton, resources.GetString("dGraphCursorButton.ToolTip"));
         this.dGraphCursorButton.UseVisualStyleBackColor = true;
         // 
         // dGraphOverlapButton
         // 
         this.dGraphOverlapButton.AccessibleDescription = null;
         this.dGraphOverlapButton.AccessibleName = null;
         resources.ApplyResources(this.dGraphOverlapButton, "dGraphOverlapButton");
         this.dGraphOverlapButton.BackgroundImage = null;
         this.dGraphOverlapButton.Font = null;
         this.dGraphOverlapButton.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_Overlap;
         this.dGraphOverlapButton.Name = "dGraphOverlapButton";
         this.dControlsHint.SetToolTip(this.dGraphOverlapButton, resources.GetString("dGraphOverlapButton.ToolTip"));
         this.dGraphOverlapButton.UseVisualStyleBackColor = true;
         // 
         // dGraphTraceExecuteButton
         // 
         this.dGraphTraceExecuteButton.AccessibleDescription = null;
         this.dGraphTraceExecuteButton.AccessibleName = null;
         resources.ApplyResources(this.dGraphTraceExecuteButton, "dGraphTraceExecuteButton");
         this.dGraphTraceExecuteButton.BackgroundImage = null;
         this.dGraphTraceExecuteButton.Font = null;
         this.dGraphTraceExecuteButton.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.ToolIcon_TraceStart;
         this.dGraphTraceExecuteButton.Name = "dGraphTraceExecuteButton";
         this.dControlsHint.SetToolTip(this.dGraphTraceExecuteButton, resources.GetString("dGraphTraceExecuteButton.ToolTip"));
         this.dGraphTraceExecuteButton.UseVisualStyleBackColor = true;
         // 
         // dGraphJumpToTrigger
         // 
         this.dGraphJumpToTrigger.AccessibleDescription = null;
         this.dGraphJumpToTrigger.AccessibleName = null;
         resources.ApplyResources(this.dGraphJumpToTrigger, "dGraphJumpToTrigger");
         this.dGraphJumpToTrigger.BackgroundImage = null;
         this.dGraphJumpToTrigger.Font = null;
         this.dGraphJumpToTrigger.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.Button_JumpToTrigger;
         this.dGraphJumpToTrigger.Name = "dGraphJumpToTrigger";
         this.dControlsHint.SetToolTip(this.dGraphJumpToTrigger, resources.GetString("dGraphJumpToTrigger.ToolTip"));
         this.dGraphJumpToTrigger.UseVisualStyleBackColor = true;
         // 
         // dGraphOpenFFT
         // 
         this.dGraphOpenFFT.AccessibleDescription = null;
         this.dGraphOpenFFT.AccessibleName = null;
         resources.ApplyResources(this.dGraphOpenFFT, "dGraphOpenFFT");
         this.dGraphOpenFFT.BackgroundImage = null;
         this.dGraphOpenFFT.Font = null;
         this.dGraphOpenFFT.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.Button_FFT;
         this.dGraphOpenFFT.Name = "dGraphOpenFFT";
         this.dControlsHint.SetToolTip(this.dGraphOpenFFT, resources.GetString("dGraphOpenFFT.ToolTip"));
         this.dGraphOpenFFT.UseVisualStyleBackColor = true;
         // 
         // dGraphCursor
         // 
         this.dGraphCursor.AccessibleDescription = null;
         this.dGraphCursor.AccessibleName = null;
         resources.ApplyResources(this.dGraphCursor, "dGraphCursor");
         this.dGraphCursor.BackgroundImage = null;
         this.dGraphCursor.Font = null;
         this.dGraphCursor.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.Button_Cursor;
         this.dGraphCursor.Name = "dGraphCursor";
         this.dControlsHint.SetToolTip(this.dGraphCursor, resources.GetString("dGraphCursor.ToolTip"));
         this.dGraphCursor.UseVisualStyleBackColor = true;
         // 
         // dGraphOverlap
         // 
         this.dGraphOverlap.AccessibleDescription = null;
         this.dGraphOverlap.AccessibleName = null;
         resources.ApplyResources(this.dGraphOverlap, "dGraphOverlap");
         this.dGraphOverlap.BackgroundImage = null;
         this.dGraphOverlap.Font = null;
         this.dGraphOverlap.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.Button_Overlap;
         this.dGraphOverlap.Name = "dGraphOverlap";
         this.dControlsHint.SetToolTip(this.dGraphOverlap, resources.GetString("dGraphOverlap.ToolTip"));
         this.dGraphOverlap.UseVisualStyleBackColor = true;
         // 
         // dGraphZeroOrder
         // 
         this.dGraphZeroOrder.AccessibleDescription = null;
         this.dGraphZeroOrder.AccessibleName = null;
         resources.ApplyResources(this.dGraphZeroOrder, "dGraphZeroOrder");
         this.dGraphZeroOrder.BackgroundImage = null;
         this.dGraphZeroOrder.Font = null;
         this.dGraphZeroOrder.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.Button_ZeroOrder;
         this.dGraphZeroOrder.Name = "dGraphZeroOrder";
         this.dControlsHint.SetToolTip(this.dGraphZeroOrder, resources.GetString("dGraphZeroOrder.ToolTip"));
         this.dGraphZeroOrder.UseVisualStyleBackColor = true;
         // 
         // dGraphTraceExecute
         // 
         this.dGraphTraceExecute.AccessibleDescription = null;
         this.dGraphTraceExecute.AccessibleName = null;
         resources.ApplyResources(this.dGraphTraceExecute, "dGraphTraceExecute");
         this.dGraphTraceExecute.BackgroundImage = null;
         this.dGraphTraceExecute.Font = null;
         this.dGraphTraceExecute.Image = global::CalvaVik.SetupSystem.SS06100.Properties.Resources.Button_TraceStart;
         this.dGraphTraceExecute.Name = "dGraphTraceExecute";
         this.dControlsHint.SetToolTip(this.dGraphTraceExecute, resources.GetString("dGraphTraceExecute.ToolTip"));
         this.dGraphTraceExecute.UseVisualStyleBackColor = true;
         // 
         // dGraph
         // 
         this.dGraph.AccessibleDescription = null;
         this.dGraph.AccessibleName = null;
         resources.ApplyResources(this.dGraph, "dGraph");
         this.dGraph.BackColor = System.Drawing.SystemColors.Control;
         this.dGraph.BackgroundImage = null;
         this.dGraph.Display0thOrder = false;
         this.dGraph.Font = null;
         this.dGraph.FrontCH = ((byte)(0));
         this.dGraph.FrontHistory = ((byte)(0));
         this.dGraph.GraphPropertyLeftWidth = propertyLeftWidth;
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
         this.dGraph.TimeRangeMs = 1;
         this.dControlsHint.SetToolTip(this.dGraph, resources.GetString("dGraph.ToolTip"));
         this.dGraph.TrackingHScroll = false;
         this.dGraph.V1Color = System.Drawing.Color.LightGreen;
         this.dGraph.V1Location = new decimal(new int[] {
            55,
            0,
            0,
            -2147483648});
         this.dGraph.V1Visible = false;
         this.dGraph.V2Color = System.Drawing.Color.LightYellow;
         this.dGraph.V2Location = new decimal(new int[] {
            55,
            0,
            0,
            -2147483648});
         this.dGraph.V2Visible = false;
         // 
         // dTraceStatusPanel
         // 
         this.dTraceStatusPanel.AccessibleDescription = null;
         this.dTraceStatusPanel.AccessibleName = null;
         resources.ApplyResources(this.dTraceStatusPanel, "dTraceStatusPanel");
         this.dTraceStatusPanel.BackgroundImage = null;
         this.dTraceStatusPanel.Controls.Add(this.dTraceStatusProgress);
         this.dTraceStatusPanel.Controls.Add(this.dTraceStatusLabel);
         this.dTraceStatusPanel.Controls.Add(this.dTraceStatusCaption);
         this.dTraceStatusPanel.Font = null;
         this.dTraceStatusPanel.Name = "dTraceStatusPanel";
         this.dControlsHint.SetToolTip(this.dTraceStatusPanel, resources.GetString("dTraceStatusPanel.ToolTip"));
         // 
         // dTraceStatusProgress
         // 
         this.dTraceStatusProgress.AccessibleDescription = null;
         this.dTraceStatusProgress.AccessibleName = null;
         resources.ApplyResources(this.dTraceStatusProgress, "dTraceStatusProgress");
         this.dTraceStatusProgress.BackgroundImage = null;
         this.dTraceStatusProgress.Font = null;
         this.dTraceStatusProgress.Name = "dTraceStatusProgress";
         this.dControlsHint.SetToolTip(this.dTraceStatusProgress, resources.GetString("dTraceStatusProgress.ToolTip"));
         // 
         // dTraceStatusLabel
         // 
         this.dTraceStatusLabel.AccessibleDescription = null;
         this.dTraceStatusLabel.AccessibleName = null;
         resources.ApplyResources(this.dTraceStatusLabel, "dTraceStatusLabel");
         this.dTraceStatusLabel.Font = null;
         this.dTraceStatusLabel.Name = "dTraceStatusLabel";
         this.dControlsHint.SetToolTip(this.dTraceStatusLabel, resources.GetString("dTraceStatusLabel.ToolTip"));
         // 
         // dTraceStatusCaption
         // 
         this.dTraceStatusCaption.AccessibleDescription = null;
         this.dTraceStatusCaption.AccessibleName = null;
         resources.ApplyResources(this.dTraceStatusCaption, "dTraceStatusCaption");
         this.dTraceStatusCaption.Font = null;
         this.dTraceStatusCaption.Name = "dTraceStatusCaption";
         this.dControlsHint.SetToolTip(this.dTraceStatusCaption, resources.GetString("dTraceStatusCaption.ToolTip"));
         // 
         // FrmOperationTrace
         // 
         this.AccessibleDescription = null;
         this.AccessibleName = null;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackgroundImage = null;
         this.Controls.Add(this.dGraph);
         this.Controls.Add(this.dGraphControlPanel);
         this.Controls.Add(this.dTraceStatusPanel);
         this.Controls.Add(this.dInformationAreaSepalator);
         this.Controls.Add(this.dInformationTabHost);
         this.Controls.Add(this.dStatusbar);
         this.Controls.Add(this.dToolbar);
         this.Controls.Add(this.dTopMenu);
         this.Font = null;
         this.Icon = null;
         this.MainMenuStrip = this.dTopMenu;
         this.Name = "FrmOperationTrace";
         this.dControlsHint.SetToolTip(this, resources.GetString("$this.ToolTip"));
         this.Controls.SetChildIndex(this.dTopMenu, 0);
         this.Controls.SetChildIndex(this.dToolbar, 0);
         this.Controls.SetChildIndex(this.dStatusbar, 0);
         this.Controls.SetChildIndex(this.dInformationTabHost, 0);
         this.Controls.SetChildIndex(this.dInformationAreaSepalator, 0);
         this.Controls.SetChildIndex(this.pnlBase, 0);
         this.Controls.SetChildIndex(this.dTraceStatusPanel, 0);
         this.Controls.SetChildIndex(this.dGraphControlPanel, 0);
         this.Controls.SetChildIndex(this.dGraph, 0);
         this.pnlBase.ResumeLayout(false);
         this.dInformationTabHost.ResumeLayout(false);
         this.dTraceSettingTab.ResumeLayout(false);
         this.dSettingChInfoTab.ResumeLayout(false);
         this.dSettingChInfoTab.PerformLayout();
         this.dSettingMeasureInfoTab.ResumeLayout(false);
         this.dSettingMeasureInfoTab.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dMeasureDataList)).EndInit();
         this.dMeasureInfoContextMenu.ResumeLayout(false);
         this.dTopMenu.ResumeLayout(false);
         this.dTopMenu.PerformLayout();
         this.dToolbar.ResumeLayout(false);
         this.dToolbar.PerformLayout();
         this.dStatusbar.ResumeLayout(false);
         this.dStatusbar.PerformLayout();
         this.dGraphControlPanel.ResumeLayout(false);
         this.dGraphControlPanel.PerformLayout();
         this.dTraceStatusPanel.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
