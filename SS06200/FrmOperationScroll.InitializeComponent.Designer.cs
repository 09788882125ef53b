namespace CalvaVik.SetupSystem.SS06200
{
    public partial class FrmOperationScroll : CalvaVik.SetupSystem.SS00100.FrmSS00101
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOperationScroll));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dInformationTabHost = new System.Windows.Forms.TabControl();
            this.dScrollConditionTab = new System.Windows.Forms.TabPage();
            this.dScrollConditions = new CalvaVik.SetupSystem.SS06200.SettingCtrl.ScrollSettings();
            this.dChInfoTab = new System.Windows.Forms.TabPage();
            this.dInfoDigitalChGroup = new System.Windows.Forms.GroupBox();
            this.dInfoAnalogChGroup = new System.Windows.Forms.GroupBox();
            this.dAxisInfoTab = new System.Windows.Forms.TabPage();
            this.dAxisInfoGrid = new System.Windows.Forms.DataGridView();
            this.dAxisInfoGrid_AxisColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAxisInfoGrid_AxisNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAxisInfoGrid_ModelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMeasureInfoTab = new System.Windows.Forms.TabPage();
            this.dMeasureDataList = new System.Windows.Forms.DataGridView();
            this.dMeasureDataList_VisibleColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dMeasureDataList_NoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMeasureDataList_DateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMeasureDataList_CommentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMeasureInfoContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dMeasureInfoContextMenu_InputComment = new System.Windows.Forms.ToolStripMenuItem();
            this.dToolbar = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dToolbarFile_Open = new System.Windows.Forms.ToolStripButton();
            this.dToolbarFile_Save = new System.Windows.Forms.ToolStripButton();
            this.dToolbarFile_AddProject = new System.Windows.Forms.ToolStripButton();
            this.dToolbarFile_PrintPreview = new System.Windows.Forms.ToolStripButton();
            this.dToolbarFile_Print = new System.Windows.Forms.ToolStripButton();
            this.dToolbarFile_Copy = new System.Windows.Forms.ToolStripButton();
            this.dToolbarScroll_Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dToolbarScroll_Start = new System.Windows.Forms.ToolStripButton();
            this.dToolbarScroll_Stop = new System.Windows.Forms.ToolStripButton();
            this.dToolbarScroll_Clear = new System.Windows.Forms.ToolStripButton();
            this.dToolbar_Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dToolbarDisplayInfoPane = new System.Windows.Forms.ToolStripButton();
            this.dInformationAreaSepalator = new System.Windows.Forms.Splitter();
            this.dGraph = new CalvaVik.SetupSystem.SS06000.Graph.GraphTrace();
            this.dStatusbar = new System.Windows.Forms.StatusStrip();
            this.dStatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.dStatusProgress = new System.Windows.Forms.ToolStripProgressBar();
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
            this.dTopMenuItemScroll = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItemScroll_Start = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItemScroll_Stop = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItemScroll_Separator = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenuItemScroll_Clear = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItemScroll_Setting = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItemHelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.dControlsHint = new System.Windows.Forms.ToolTip(this.components);
            this.dGraphScrollExecute = new System.Windows.Forms.Button();
            this.dGraphCursor = new System.Windows.Forms.CheckBox();
            this.dGraphControlsSeparatorUpper = new System.Windows.Forms.Label();
            this.dGraphControlsSeparatorLower = new System.Windows.Forms.Label();
            this.dGraphScaleLabel = new System.Windows.Forms.Label();
            this.dGraphScaleSelector = new System.Windows.Forms.ComboBox();
            this.dGraphTimeRangeLabel = new System.Windows.Forms.Label();
            this.dGraphTimeRangeSelector = new CalvaVik.SetupSystem.SS00020.ExtTextAlignDropDownList();
            this.dGraphTimeRangeUnitLabel = new System.Windows.Forms.Label();
            this.dGraphControlPanel = new System.Windows.Forms.Panel();
            this.pnlBase.SuspendLayout();
            this.dInformationTabHost.SuspendLayout();
            this.dScrollConditionTab.SuspendLayout();
            this.dChInfoTab.SuspendLayout();
            this.dAxisInfoTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAxisInfoGrid)).BeginInit();
            this.dMeasureInfoTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dMeasureDataList)).BeginInit();
            this.dMeasureInfoContextMenu.SuspendLayout();
            this.dToolbar.SuspendLayout();
            this.dStatusbar.SuspendLayout();
            this.dTopMenu.SuspendLayout();
            this.dGraphControlPanel.SuspendLayout();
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
            this.pnlBase.Controls.Add(this.dGraphControlPanel);
            this.pnlBase.Font = null;
            this.dControlsHint.SetToolTip(this.pnlBase, resources.GetString("pnlBase.ToolTip"));
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.dGraphControlPanel, 0);
            // 
            // dInformationTabHost
            // 
            this.dInformationTabHost.AccessibleDescription = null;
            this.dInformationTabHost.AccessibleName = null;
            resources.ApplyResources(this.dInformationTabHost, "dInformationTabHost");
            this.dInformationTabHost.BackgroundImage = null;
            this.dInformationTabHost.Controls.Add(this.dScrollConditionTab);
            this.dInformationTabHost.Controls.Add(this.dChInfoTab);
            this.dInformationTabHost.Controls.Add(this.dAxisInfoTab);
            this.dInformationTabHost.Controls.Add(this.dMeasureInfoTab);
            this.dInformationTabHost.Font = null;
            this.dInformationTabHost.Name = "dInformationTabHost";
            this.dInformationTabHost.SelectedIndex = 0;
            this.dControlsHint.SetToolTip(this.dInformationTabHost, resources.GetString("dInformationTabHost.ToolTip"));
            // 
            // dScrollConditionTab
            // 
            this.dScrollConditionTab.AccessibleDescription = null;
            this.dScrollConditionTab.AccessibleName = null;
            resources.ApplyResources(this.dScrollConditionTab, "dScrollConditionTab");
            this.dScrollConditionTab.BackgroundImage = null;
            this.dScrollConditionTab.Controls.Add(this.dScrollConditions);
            this.dScrollConditionTab.Font = null;
            this.dScrollConditionTab.Name = "dScrollConditionTab";
            this.dControlsHint.SetToolTip(this.dScrollConditionTab, resources.GetString("dScrollConditionTab.ToolTip"));
            this.dScrollConditionTab.UseVisualStyleBackColor = true;
            // 
            // dScrollConditions
            // 
            this.dScrollConditions.AccessibleDescription = null;
            this.dScrollConditions.AccessibleName = null;
            resources.ApplyResources(this.dScrollConditions, "dScrollConditions");
            this.dScrollConditions.BackgroundImage = null;
            this.dScrollConditions.EditMode = false;
            this.dScrollConditions.Font = null;
            this.dScrollConditions.Name = "dScrollConditions";
            this.dControlsHint.SetToolTip(this.dScrollConditions, resources.GetString("dScrollConditions.ToolTip"));
            // 
            // dChInfoTab
            // 
            this.dChInfoTab.AccessibleDescription = null;
            this.dChInfoTab.AccessibleName = null;
            resources.ApplyResources(this.dChInfoTab, "dChInfoTab");
            this.dChInfoTab.BackgroundImage = null;
            this.dChInfoTab.Controls.Add(this.dInfoDigitalChGroup);
            this.dChInfoTab.Controls.Add(this.dInfoAnalogChGroup);
            this.dChInfoTab.Font = null;
            this.dChInfoTab.Name = "dChInfoTab";
            this.dControlsHint.SetToolTip(this.dChInfoTab, resources.GetString("dChInfoTab.ToolTip"));
            this.dChInfoTab.UseVisualStyleBackColor = true;
            // 
            // dInfoDigitalChGroup
            // 
            this.dInfoDigitalChGroup.AccessibleDescription = null;
            this.dInfoDigitalChGroup.AccessibleName = null;
            resources.ApplyResources(this.dInfoDigitalChGroup, "dInfoDigitalChGroup");
            this.dInfoDigitalChGroup.BackgroundImage = null;
            this.dInfoDigitalChGroup.Font = null;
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
            this.dInfoAnalogChGroup.Name = "dInfoAnalogChGroup";
            this.dInfoAnalogChGroup.TabStop = false;
            this.dControlsHint.SetToolTip(this.dInfoAnalogChGroup, resources.GetString("dInfoAnalogChGroup.ToolTip"));
            // 
            // dAxisInfoTab
            // 
            this.dAxisInfoTab.AccessibleDescription = null;
            this.dAxisInfoTab.AccessibleName = null;
            resources.ApplyResources(this.dAxisInfoTab, "dAxisInfoTab");
            this.dAxisInfoTab.BackgroundImage = null;
            this.dAxisInfoTab.Controls.Add(this.dAxisInfoGrid);
            this.dAxisInfoTab.Font = null;
            this.dAxisInfoTab.Name = "dAxisInfoTab";
            this.dControlsHint.SetToolTip(this.dAxisInfoTab, resources.GetString("dAxisInfoTab.ToolTip"));
            this.dAxisInfoTab.UseVisualStyleBackColor = true;
            // 
            // dAxisInfoGrid
            // 
            this.dAxisInfoGrid.AccessibleDescription = null;
            this.dAxisInfoGrid.AccessibleName = null;
            this.dAxisInfoGrid.AllowUserToAddRows = false;
            this.dAxisInfoGrid.AllowUserToDeleteRows = false;
            this.dAxisInfoGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dAxisInfoGrid, "dAxisInfoGrid");
            this.dAxisInfoGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dAxisInfoGrid.BackgroundImage = null;
            this.dAxisInfoGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dAxisInfoGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dAxisInfoGrid_AxisColumn,
            this.dAxisInfoGrid_AxisNameColumn,
            this.dAxisInfoGrid_ModelColumn});
            this.dAxisInfoGrid.Font = null;
            this.dAxisInfoGrid.Name = "dAxisInfoGrid";
            this.dAxisInfoGrid.RowHeadersVisible = false;
            this.dAxisInfoGrid.RowTemplate.Height = 21;
            this.dAxisInfoGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dControlsHint.SetToolTip(this.dAxisInfoGrid, resources.GetString("dAxisInfoGrid.ToolTip"));
            // 
            // dAxisInfoGrid_AxisColumn
            // 
            resources.ApplyResources(this.dAxisInfoGrid_AxisColumn, "dAxisInfoGrid_AxisColumn");
            this.dAxisInfoGrid_AxisColumn.Name = "dAxisInfoGrid_AxisColumn";
            this.dAxisInfoGrid_AxisColumn.ReadOnly = true;
            this.dAxisInfoGrid_AxisColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dAxisInfoGrid_AxisNameColumn
            // 
            resources.ApplyResources(this.dAxisInfoGrid_AxisNameColumn, "dAxisInfoGrid_AxisNameColumn");
            this.dAxisInfoGrid_AxisNameColumn.Name = "dAxisInfoGrid_AxisNameColumn";
            this.dAxisInfoGrid_AxisNameColumn.ReadOnly = true;
            this.dAxisInfoGrid_AxisNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dAxisInfoGrid_ModelColumn
            // 
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dAxisInfoGrid_ModelColumn.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dAxisInfoGrid_ModelColumn, "dAxisInfoGrid_ModelColumn");
            this.dAxisInfoGrid_ModelColumn.Name = "dAxisInfoGrid_ModelColumn";
            this.dAxisInfoGrid_ModelColumn.ReadOnly = true;
            // 
            // dMeasureInfoTab
            // 
            this.dMeasureInfoTab.AccessibleDescription = null;
            this.dMeasureInfoTab.AccessibleName = null;
            resources.ApplyResources(this.dMeasureInfoTab, "dMeasureInfoTab");
            this.dMeasureInfoTab.BackgroundImage = null;
            this.dMeasureInfoTab.Controls.Add(this.dMeasureDataList);
            this.dMeasureInfoTab.Font = null;
            this.dMeasureInfoTab.Name = "dMeasureInfoTab";
            this.dControlsHint.SetToolTip(this.dMeasureInfoTab, resources.GetString("dMeasureInfoTab.ToolTip"));
            this.dMeasureInfoTab.UseVisualStyleBackColor = true;
            // 
            // dMeasureDataList
            // 
            this.dMeasureDataList.AccessibleDescription = null;
            this.dMeasureDataList.AccessibleName = null;
            this.dMeasureDataList.AllowUserToAddRows = false;
            this.dMeasureDataList.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dMeasureDataList, "dMeasureDataList");
            this.dMeasureDataList.BackgroundImage = null;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dMeasureDataList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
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
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dMeasureDataList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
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
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dMeasureDataList_NoColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dMeasureDataList_NoColumn, "dMeasureDataList_NoColumn");
            this.dMeasureDataList_NoColumn.Name = "dMeasureDataList_NoColumn";
            this.dMeasureDataList_NoColumn.ReadOnly = true;
            this.dMeasureDataList_NoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dMeasureDataList_DateColumn
            // 
            dataGridViewCellStyle5.Format = "G";
            this.dMeasureDataList_DateColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dMeasureDataList_DateColumn, "dMeasureDataList_DateColumn");
            this.dMeasureDataList_DateColumn.Name = "dMeasureDataList_DateColumn";
            this.dMeasureDataList_DateColumn.ReadOnly = true;
            this.dMeasureDataList_DateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dMeasureDataList_CommentColumn
            // 
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dMeasureDataList_CommentColumn.DefaultCellStyle = dataGridViewCellStyle6;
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
            this.dMeasureInfoContextMenu_InputComment});
            this.dMeasureInfoContextMenu.Name = "contextMenuStrip1";
            this.dControlsHint.SetToolTip(this.dMeasureInfoContextMenu, resources.GetString("dMeasureInfoContextMenu.ToolTip"));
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
            this.dToolbarScroll_Separator1,
            this.dToolbarScroll_Start,
            this.dToolbarScroll_Stop,
            this.dToolbarScroll_Clear,
            this.dToolbar_Separator2,
            this.dToolbarDisplayInfoPane});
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
            this.dToolbarFile_Open.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.ToolIcon_FileOpen;
            this.dToolbarFile_Open.Name = "dToolbarFile_Open";
            // 
            // dToolbarFile_Save
            // 
            this.dToolbarFile_Save.AccessibleDescription = null;
            this.dToolbarFile_Save.AccessibleName = null;
            resources.ApplyResources(this.dToolbarFile_Save, "dToolbarFile_Save");
            this.dToolbarFile_Save.BackgroundImage = null;
            this.dToolbarFile_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarFile_Save.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.ToolIcon_FileSave;
            this.dToolbarFile_Save.Name = "dToolbarFile_Save";
            // 
            // dToolbarFile_AddProject
            // 
            this.dToolbarFile_AddProject.AccessibleDescription = null;
            this.dToolbarFile_AddProject.AccessibleName = null;
            resources.ApplyResources(this.dToolbarFile_AddProject, "dToolbarFile_AddProject");
            this.dToolbarFile_AddProject.BackgroundImage = null;
            this.dToolbarFile_AddProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarFile_AddProject.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.ToolIcon_FileProjectAdd;
            this.dToolbarFile_AddProject.Name = "dToolbarFile_AddProject";
            // 
            // dToolbarFile_PrintPreview
            // 
            this.dToolbarFile_PrintPreview.AccessibleDescription = null;
            this.dToolbarFile_PrintPreview.AccessibleName = null;
            resources.ApplyResources(this.dToolbarFile_PrintPreview, "dToolbarFile_PrintPreview");
            this.dToolbarFile_PrintPreview.BackgroundImage = null;
            this.dToolbarFile_PrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarFile_PrintPreview.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.ToolIcon_FilePrintPreview;
            this.dToolbarFile_PrintPreview.Name = "dToolbarFile_PrintPreview";
            // 
            // dToolbarFile_Print
            // 
            this.dToolbarFile_Print.AccessibleDescription = null;
            this.dToolbarFile_Print.AccessibleName = null;
            resources.ApplyResources(this.dToolbarFile_Print, "dToolbarFile_Print");
            this.dToolbarFile_Print.BackgroundImage = null;
            this.dToolbarFile_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarFile_Print.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.ToolIcon_FilePrint;
            this.dToolbarFile_Print.Name = "dToolbarFile_Print";
            // 
            // dToolbarFile_Copy
            // 
            this.dToolbarFile_Copy.AccessibleDescription = null;
            this.dToolbarFile_Copy.AccessibleName = null;
            resources.ApplyResources(this.dToolbarFile_Copy, "dToolbarFile_Copy");
            this.dToolbarFile_Copy.BackgroundImage = null;
            this.dToolbarFile_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarFile_Copy.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.ToolIcon_FileCopy;
            this.dToolbarFile_Copy.Name = "dToolbarFile_Copy";
            // 
            // dToolbarScroll_Separator1
            // 
            this.dToolbarScroll_Separator1.AccessibleDescription = null;
            this.dToolbarScroll_Separator1.AccessibleName = null;
            resources.ApplyResources(this.dToolbarScroll_Separator1, "dToolbarScroll_Separator1");
            this.dToolbarScroll_Separator1.Name = "dToolbarScroll_Separator1";
            // 
            // dToolbarScroll_Start
            // 
            this.dToolbarScroll_Start.AccessibleDescription = null;
            this.dToolbarScroll_Start.AccessibleName = null;
            resources.ApplyResources(this.dToolbarScroll_Start, "dToolbarScroll_Start");
            this.dToolbarScroll_Start.BackgroundImage = null;
            this.dToolbarScroll_Start.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.ToolIcon_ScrollStart;
            this.dToolbarScroll_Start.Name = "dToolbarScroll_Start";
            // 
            // dToolbarScroll_Stop
            // 
            this.dToolbarScroll_Stop.AccessibleDescription = null;
            this.dToolbarScroll_Stop.AccessibleName = null;
            resources.ApplyResources(this.dToolbarScroll_Stop, "dToolbarScroll_Stop");
            this.dToolbarScroll_Stop.BackgroundImage = null;
            this.dToolbarScroll_Stop.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.ToolIcon_ScrollStop;
            this.dToolbarScroll_Stop.Name = "dToolbarScroll_Stop";
            // 
            // dToolbarScroll_Clear
            // 
            this.dToolbarScroll_Clear.AccessibleDescription = null;
            this.dToolbarScroll_Clear.AccessibleName = null;
            resources.ApplyResources(this.dToolbarScroll_Clear, "dToolbarScroll_Clear");
            this.dToolbarScroll_Clear.BackgroundImage = null;
            this.dToolbarScroll_Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarScroll_Clear.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.ToolIcon_ScrollClear;
            this.dToolbarScroll_Clear.Name = "dToolbarScroll_Clear";
            // 
            // dToolbar_Separator2
            // 
            this.dToolbar_Separator2.AccessibleDescription = null;
            this.dToolbar_Separator2.AccessibleName = null;
            resources.ApplyResources(this.dToolbar_Separator2, "dToolbar_Separator2");
            this.dToolbar_Separator2.Name = "dToolbar_Separator2";
            // 
            // dToolbarDisplayInfoPane
            // 
            this.dToolbarDisplayInfoPane.AccessibleDescription = null;
            this.dToolbarDisplayInfoPane.AccessibleName = null;
            resources.ApplyResources(this.dToolbarDisplayInfoPane, "dToolbarDisplayInfoPane");
            this.dToolbarDisplayInfoPane.BackgroundImage = null;
            this.dToolbarDisplayInfoPane.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbarDisplayInfoPane.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.ToolIcon_InfoPane;
            this.dToolbarDisplayInfoPane.Name = "dToolbarDisplayInfoPane";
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
            // dGraph
            // 
            this.dGraph.AccessibleDescription = null;
            this.dGraph.AccessibleName = null;
            resources.ApplyResources(this.dGraph, "dGraph");
            this.dGraph.BackColor = System.Drawing.SystemColors.Control;
            this.dGraph.BackgroundImage = null;
            this.dGraph.Font = null;
            this.dGraph.FrontCH = ((byte)(0));
            this.dGraph.FrontHistory = ((byte)(0));
            this.dGraph.GraphPropertyLeftWidth = 88;
            this.dGraph.HistoryMaximum = ((byte)(1));
            this.dGraph.LocationX = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dGraph.LocationY = new decimal(new int[] {
            34,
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
            62,
            0,
            0,
            0});
            this.dGraph.V1Visible = false;
            this.dGraph.V2Color = System.Drawing.Color.LightYellow;
            this.dGraph.V2Location = new decimal(new int[] {
            62,
            0,
            0,
            0});
            this.dGraph.V2Visible = false;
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
            // dTopMenu
            // 
            this.dTopMenu.AccessibleDescription = null;
            this.dTopMenu.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu, "dTopMenu");
            this.dTopMenu.BackgroundImage = null;
            this.dTopMenu.Font = null;
            this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItemFile,
            this.dTopMenuItemScroll,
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
            // dTopMenuItemScroll
            // 
            this.dTopMenuItemScroll.AccessibleDescription = null;
            this.dTopMenuItemScroll.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItemScroll, "dTopMenuItemScroll");
            this.dTopMenuItemScroll.BackgroundImage = null;
            this.dTopMenuItemScroll.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItemScroll_Start,
            this.dTopMenuItemScroll_Stop,
            this.dTopMenuItemScroll_Separator,
            this.dTopMenuItemScroll_Clear,
            this.dTopMenuItemScroll_Setting});
            this.dTopMenuItemScroll.Name = "dTopMenuItemScroll";
            this.dTopMenuItemScroll.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItemScroll_Start
            // 
            this.dTopMenuItemScroll_Start.AccessibleDescription = null;
            this.dTopMenuItemScroll_Start.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItemScroll_Start, "dTopMenuItemScroll_Start");
            this.dTopMenuItemScroll_Start.BackgroundImage = null;
            this.dTopMenuItemScroll_Start.Name = "dTopMenuItemScroll_Start";
            this.dTopMenuItemScroll_Start.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItemScroll_Stop
            // 
            this.dTopMenuItemScroll_Stop.AccessibleDescription = null;
            this.dTopMenuItemScroll_Stop.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItemScroll_Stop, "dTopMenuItemScroll_Stop");
            this.dTopMenuItemScroll_Stop.BackgroundImage = null;
            this.dTopMenuItemScroll_Stop.Name = "dTopMenuItemScroll_Stop";
            this.dTopMenuItemScroll_Stop.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItemScroll_Separator
            // 
            this.dTopMenuItemScroll_Separator.AccessibleDescription = null;
            this.dTopMenuItemScroll_Separator.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItemScroll_Separator, "dTopMenuItemScroll_Separator");
            this.dTopMenuItemScroll_Separator.Name = "dTopMenuItemScroll_Separator";
            // 
            // dTopMenuItemScroll_Clear
            // 
            this.dTopMenuItemScroll_Clear.AccessibleDescription = null;
            this.dTopMenuItemScroll_Clear.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItemScroll_Clear, "dTopMenuItemScroll_Clear");
            this.dTopMenuItemScroll_Clear.BackgroundImage = null;
            this.dTopMenuItemScroll_Clear.Name = "dTopMenuItemScroll_Clear";
            this.dTopMenuItemScroll_Clear.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItemScroll_Setting
            // 
            this.dTopMenuItemScroll_Setting.AccessibleDescription = null;
            this.dTopMenuItemScroll_Setting.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItemScroll_Setting, "dTopMenuItemScroll_Setting");
            this.dTopMenuItemScroll_Setting.BackgroundImage = null;
            this.dTopMenuItemScroll_Setting.Name = "dTopMenuItemScroll_Setting";
            this.dTopMenuItemScroll_Setting.ShortcutKeyDisplayString = null;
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
            this.dTopMenuItemHelpManual.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.ToolIcon_HelpManual;
            this.dTopMenuItemHelpManual.Name = "dTopMenuItemHelpManual";
            this.dTopMenuItemHelpManual.ShortcutKeyDisplayString = null;
            // 
            // dGraphScrollExecute
            // 
            this.dGraphScrollExecute.AccessibleDescription = null;
            this.dGraphScrollExecute.AccessibleName = null;
            resources.ApplyResources(this.dGraphScrollExecute, "dGraphScrollExecute");
            this.dGraphScrollExecute.BackgroundImage = null;
            this.dGraphScrollExecute.Font = null;
            this.dGraphScrollExecute.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.Button_ScrollStart;
            this.dGraphScrollExecute.Name = "dGraphScrollExecute";
            this.dControlsHint.SetToolTip(this.dGraphScrollExecute, resources.GetString("dGraphScrollExecute.ToolTip"));
            this.dGraphScrollExecute.UseVisualStyleBackColor = true;
            // 
            // dGraphCursor
            // 
            this.dGraphCursor.AccessibleDescription = null;
            this.dGraphCursor.AccessibleName = null;
            resources.ApplyResources(this.dGraphCursor, "dGraphCursor");
            this.dGraphCursor.BackgroundImage = null;
            this.dGraphCursor.Font = null;
            this.dGraphCursor.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.Button_Cursor;
            this.dGraphCursor.Name = "dGraphCursor";
            this.dControlsHint.SetToolTip(this.dGraphCursor, resources.GetString("dGraphCursor.ToolTip"));
            this.dGraphCursor.UseVisualStyleBackColor = true;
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
            // dGraphTimeRangeLabel
            // 
            this.dGraphTimeRangeLabel.AccessibleDescription = null;
            this.dGraphTimeRangeLabel.AccessibleName = null;
            resources.ApplyResources(this.dGraphTimeRangeLabel, "dGraphTimeRangeLabel");
            this.dGraphTimeRangeLabel.Font = null;
            this.dGraphTimeRangeLabel.Name = "dGraphTimeRangeLabel";
            this.dControlsHint.SetToolTip(this.dGraphTimeRangeLabel, resources.GetString("dGraphTimeRangeLabel.ToolTip"));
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
            // dGraphTimeRangeUnitLabel
            // 
            this.dGraphTimeRangeUnitLabel.AccessibleDescription = null;
            this.dGraphTimeRangeUnitLabel.AccessibleName = null;
            resources.ApplyResources(this.dGraphTimeRangeUnitLabel, "dGraphTimeRangeUnitLabel");
            this.dGraphTimeRangeUnitLabel.Font = null;
            this.dGraphTimeRangeUnitLabel.Name = "dGraphTimeRangeUnitLabel";
            this.dControlsHint.SetToolTip(this.dGraphTimeRangeUnitLabel, resources.GetString("dGraphTimeRangeUnitLabel.ToolTip"));
            // 
            // dGraphControlPanel
            // 
            this.dGraphControlPanel.AccessibleDescription = null;
            this.dGraphControlPanel.AccessibleName = null;
            resources.ApplyResources(this.dGraphControlPanel, "dGraphControlPanel");
            this.dGraphControlPanel.BackgroundImage = null;
            this.dGraphControlPanel.Controls.Add(this.dGraphControlsSeparatorLower);
            this.dGraphControlPanel.Controls.Add(this.dGraphCursor);
            this.dGraphControlPanel.Controls.Add(this.dGraphScrollExecute);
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
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dGraph);
            this.Controls.Add(this.dInformationAreaSepalator);
            this.Controls.Add(this.dInformationTabHost);
            this.Controls.Add(this.dStatusbar);
            this.Controls.Add(this.dToolbar);
            this.Controls.Add(this.dTopMenu);
            this.Font = null;
            this.Icon = null;
            this.MainMenuStrip = this.dTopMenu;
            this.Name = "FrmOperationScroll";
            this.dControlsHint.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Controls.SetChildIndex(this.dTopMenu, 0);
            this.Controls.SetChildIndex(this.dToolbar, 0);
            this.Controls.SetChildIndex(this.dStatusbar, 0);
            this.Controls.SetChildIndex(this.dInformationTabHost, 0);
            this.Controls.SetChildIndex(this.dInformationAreaSepalator, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.dGraph, 0);
            this.pnlBase.ResumeLayout(false);
            this.dInformationTabHost.ResumeLayout(false);
            this.dScrollConditionTab.ResumeLayout(false);
            this.dChInfoTab.ResumeLayout(false);
            this.dAxisInfoTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dAxisInfoGrid)).EndInit();
            this.dMeasureInfoTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dMeasureDataList)).EndInit();
            this.dMeasureInfoContextMenu.ResumeLayout(false);
            this.dToolbar.ResumeLayout(false);
            this.dToolbar.PerformLayout();
            this.dStatusbar.ResumeLayout(false);
            this.dStatusbar.PerformLayout();
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.dGraphControlPanel.ResumeLayout(false);
            this.dGraphControlPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
