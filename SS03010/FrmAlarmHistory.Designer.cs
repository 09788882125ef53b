namespace CalvaVik.SetupSystem.SS03010
{
	partial class FrmAlarmHistory
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なスタブ メソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlarmHistory));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
			this.dTopMenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenuItem_File_Open = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenuItem_File_Separator1 = new System.Windows.Forms.ToolStripSeparator();
			this.dTopMenuItem_File_DataFile = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenuItem_File_ProjectToAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenuItem_File_Separator2 = new System.Windows.Forms.ToolStripSeparator();
			this.dTopMenuItem_File_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenuItem_File_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenuItem_File_Separator3 = new System.Windows.Forms.ToolStripSeparator();
			this.dTopMenuItem_File_Close = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenuItem_Amp = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenuItem_Amp_AlarmReset = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenuItem_Amp_AlarmHistoryClear = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenuItem_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
			this.dToolbar = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
			this.dToolbarItem_FileOpen = new System.Windows.Forms.ToolStripButton();
			this.dToolbarItem_Separator1 = new System.Windows.Forms.ToolStripSeparator();
			this.dToolbarItem_PrintPreview = new System.Windows.Forms.ToolStripButton();
			this.dToolbarItem_Print = new System.Windows.Forms.ToolStripButton();
			this.dToolbarItem_Separator2 = new System.Windows.Forms.ToolStripSeparator();
			this.dToolbarItem_AlarmReset = new System.Windows.Forms.ToolStripButton();
			this.dToolbarItem_AlarmHistoryClear = new System.Windows.Forms.ToolStripButton();
			this.dAlarmHistoryGroup = new System.Windows.Forms.GroupBox();
			this.dAlarmHistoryList = new System.Windows.Forms.DataGridView();
			this.dAlarmHistory_AlarmCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dAlarmHistory_AlarmSubCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dAlarmHistory_AlarmNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dAlarmHistory_AlarmStatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dAlarmHistory_OccurTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dAlarmHistory_DiagnosisButtonColumn = new System.Windows.Forms.DataGridViewButtonColumn();
			this.dCurrentAlarmGroup = new System.Windows.Forms.GroupBox();
			this.dElapsedTimePanel = new System.Windows.Forms.Panel();
			this.dElapsedTime = new System.Windows.Forms.Label();
			this.dElapsedTimeCaption = new System.Windows.Forms.Label();
			this.dCurrentAlarmList = new System.Windows.Forms.DataGridView();
			this.dCurrentAlarm_AlarmCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dCurrentAlarm_AlarmSubCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dCurrentAlarm_AlarmNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dCurrentAlarm_AlarmStatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dCurrentAlarm_OccurTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dCurrentAlarm_DiagnosisButtonColumn = new System.Windows.Forms.DataGridViewButtonColumn();
			this.dParamListGroup = new System.Windows.Forms.GroupBox();
			this.dParamList = new System.Windows.Forms.DataGridView();
			this.dParamList_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dParamList_SymbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dParamList_NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dParamList_NowValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dParamList_UnitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dAlarmHistSplitter = new System.Windows.Forms.Splitter();
			this.pnlBase.SuspendLayout();
			this.dTopMenu.SuspendLayout();
			this.dToolbar.SuspendLayout();
			this.dAlarmHistoryGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dAlarmHistoryList)).BeginInit();
			this.dCurrentAlarmGroup.SuspendLayout();
			this.dElapsedTimePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dCurrentAlarmList)).BeginInit();
			this.dParamListGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dParamList)).BeginInit();
			this.SuspendLayout();
			// 
			// ampMotorTypeFlame
			// 
			resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
			// 
			// pnlBase
			// 
			this.pnlBase.Controls.Add(this.dAlarmHistoryGroup);
			this.pnlBase.Controls.Add(this.dAlarmHistSplitter);
			this.pnlBase.Controls.Add(this.dParamListGroup);
			this.pnlBase.Controls.Add(this.dCurrentAlarmGroup);
			resources.ApplyResources(this.pnlBase, "pnlBase");
			this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
			this.pnlBase.Controls.SetChildIndex(this.dCurrentAlarmGroup, 0);
			this.pnlBase.Controls.SetChildIndex(this.dParamListGroup, 0);
			this.pnlBase.Controls.SetChildIndex(this.dAlarmHistSplitter, 0);
			this.pnlBase.Controls.SetChildIndex(this.dAlarmHistoryGroup, 0);
			// 
			// dTopMenu
			// 
			this.dTopMenu.AllowMerge = false;
			this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItem_File,
            this.dTopMenuItem_Amp,
            this.dTopMenuItem_Help});
			resources.ApplyResources(this.dTopMenu, "dTopMenu");
			this.dTopMenu.Name = "dTopMenu";
			// 
			// dTopMenuItem_File
			// 
			this.dTopMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItem_File_Open,
            this.dTopMenuItem_File_Separator1,
            this.dTopMenuItem_File_DataFile,
            this.dTopMenuItem_File_ProjectToAdd,
            this.dTopMenuItem_File_Separator2,
            this.dTopMenuItem_File_PrintPreview,
            this.dTopMenuItem_File_Print,
            this.dTopMenuItem_File_Separator3,
            this.dTopMenuItem_File_Close});
			this.dTopMenuItem_File.Name = "dTopMenuItem_File";
			resources.ApplyResources(this.dTopMenuItem_File, "dTopMenuItem_File");
			// 
			// dTopMenuItem_File_Open
			// 
			this.dTopMenuItem_File_Open.Name = "dTopMenuItem_File_Open";
			resources.ApplyResources(this.dTopMenuItem_File_Open, "dTopMenuItem_File_Open");
			// 
			// dTopMenuItem_File_Separator1
			// 
			this.dTopMenuItem_File_Separator1.Name = "dTopMenuItem_File_Separator1";
			resources.ApplyResources(this.dTopMenuItem_File_Separator1, "dTopMenuItem_File_Separator1");
			// 
			// dTopMenuItem_File_DataFile
			// 
			this.dTopMenuItem_File_DataFile.Name = "dTopMenuItem_File_DataFile";
			resources.ApplyResources(this.dTopMenuItem_File_DataFile, "dTopMenuItem_File_DataFile");
			// 
			// dTopMenuItem_File_ProjectToAdd
			// 
			this.dTopMenuItem_File_ProjectToAdd.Name = "dTopMenuItem_File_ProjectToAdd";
			resources.ApplyResources(this.dTopMenuItem_File_ProjectToAdd, "dTopMenuItem_File_ProjectToAdd");
			// 
			// dTopMenuItem_File_Separator2
			// 
			this.dTopMenuItem_File_Separator2.Name = "dTopMenuItem_File_Separator2";
			resources.ApplyResources(this.dTopMenuItem_File_Separator2, "dTopMenuItem_File_Separator2");
			// 
			// dTopMenuItem_File_PrintPreview
			// 
			this.dTopMenuItem_File_PrintPreview.Name = "dTopMenuItem_File_PrintPreview";
			resources.ApplyResources(this.dTopMenuItem_File_PrintPreview, "dTopMenuItem_File_PrintPreview");
			// 
			// dTopMenuItem_File_Print
			// 
			this.dTopMenuItem_File_Print.Name = "dTopMenuItem_File_Print";
			resources.ApplyResources(this.dTopMenuItem_File_Print, "dTopMenuItem_File_Print");
			// 
			// dTopMenuItem_File_Separator3
			// 
			this.dTopMenuItem_File_Separator3.Name = "dTopMenuItem_File_Separator3";
			resources.ApplyResources(this.dTopMenuItem_File_Separator3, "dTopMenuItem_File_Separator3");
			// 
			// dTopMenuItem_File_Close
			// 
			this.dTopMenuItem_File_Close.Name = "dTopMenuItem_File_Close";
			resources.ApplyResources(this.dTopMenuItem_File_Close, "dTopMenuItem_File_Close");
			// 
			// dTopMenuItem_Amp
			// 
			this.dTopMenuItem_Amp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItem_Amp_AlarmReset,
            this.dTopMenuItem_Amp_AlarmHistoryClear});
			this.dTopMenuItem_Amp.Name = "dTopMenuItem_Amp";
			resources.ApplyResources(this.dTopMenuItem_Amp, "dTopMenuItem_Amp");
			// 
			// dTopMenuItem_Amp_AlarmReset
			// 
			this.dTopMenuItem_Amp_AlarmReset.Name = "dTopMenuItem_Amp_AlarmReset";
			resources.ApplyResources(this.dTopMenuItem_Amp_AlarmReset, "dTopMenuItem_Amp_AlarmReset");
			// 
			// dTopMenuItem_Amp_AlarmHistoryClear
			// 
			this.dTopMenuItem_Amp_AlarmHistoryClear.Name = "dTopMenuItem_Amp_AlarmHistoryClear";
			resources.ApplyResources(this.dTopMenuItem_Amp_AlarmHistoryClear, "dTopMenuItem_Amp_AlarmHistoryClear");
			// 
			// dTopMenuItem_Help
			// 
			this.dTopMenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItem_HelpManual});
			this.dTopMenuItem_Help.Name = "dTopMenuItem_Help";
			resources.ApplyResources(this.dTopMenuItem_Help, "dTopMenuItem_Help");
			// 
			// dTopMenuItem_HelpManual
			// 
			this.dTopMenuItem_HelpManual.Image = global::CalvaVik.SetupSystem.SS03010.Properties.Resources.ToolIcon_HelpManual;
			this.dTopMenuItem_HelpManual.Name = "dTopMenuItem_HelpManual";
			resources.ApplyResources(this.dTopMenuItem_HelpManual, "dTopMenuItem_HelpManual");
			// 
			// dToolbar
			// 
			this.dToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dToolbarItem_FileOpen,
            this.dToolbarItem_Separator1,
            this.dToolbarItem_PrintPreview,
            this.dToolbarItem_Print,
            this.dToolbarItem_Separator2,
            this.dToolbarItem_AlarmReset,
            this.dToolbarItem_AlarmHistoryClear});
			resources.ApplyResources(this.dToolbar, "dToolbar");
			this.dToolbar.Name = "dToolbar";
			// 
			// dToolbarItem_FileOpen
			// 
			this.dToolbarItem_FileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.dToolbarItem_FileOpen.Image = global::CalvaVik.SetupSystem.SS03010.Properties.Resources.ToolIcon_FileOpen;
			resources.ApplyResources(this.dToolbarItem_FileOpen, "dToolbarItem_FileOpen");
			this.dToolbarItem_FileOpen.Name = "dToolbarItem_FileOpen";
			// 
			// dToolbarItem_Separator1
			// 
			this.dToolbarItem_Separator1.Name = "dToolbarItem_Separator1";
			resources.ApplyResources(this.dToolbarItem_Separator1, "dToolbarItem_Separator1");
			// 
			// dToolbarItem_PrintPreview
			// 
			this.dToolbarItem_PrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.dToolbarItem_PrintPreview.Image = global::CalvaVik.SetupSystem.SS03010.Properties.Resources.ToolIcon_PrintPreview;
			resources.ApplyResources(this.dToolbarItem_PrintPreview, "dToolbarItem_PrintPreview");
			this.dToolbarItem_PrintPreview.Name = "dToolbarItem_PrintPreview";
			// 
			// dToolbarItem_Print
			// 
			this.dToolbarItem_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.dToolbarItem_Print.Image = global::CalvaVik.SetupSystem.SS03010.Properties.Resources.ToolIcon_Print;
			resources.ApplyResources(this.dToolbarItem_Print, "dToolbarItem_Print");
			this.dToolbarItem_Print.Name = "dToolbarItem_Print";
			// 
			// dToolbarItem_Separator2
			// 
			this.dToolbarItem_Separator2.Name = "dToolbarItem_Separator2";
			resources.ApplyResources(this.dToolbarItem_Separator2, "dToolbarItem_Separator2");
			// 
			// dToolbarItem_AlarmReset
			// 
			this.dToolbarItem_AlarmReset.Image = global::CalvaVik.SetupSystem.SS03010.Properties.Resources.ToolIcon_AlarmClear;
			resources.ApplyResources(this.dToolbarItem_AlarmReset, "dToolbarItem_AlarmReset");
			this.dToolbarItem_AlarmReset.Name = "dToolbarItem_AlarmReset";
			// 
			// dToolbarItem_AlarmHistoryClear
			// 
			this.dToolbarItem_AlarmHistoryClear.Image = global::CalvaVik.SetupSystem.SS03010.Properties.Resources.ToolIcon_AlarmHistoryClear;
			resources.ApplyResources(this.dToolbarItem_AlarmHistoryClear, "dToolbarItem_AlarmHistoryClear");
			this.dToolbarItem_AlarmHistoryClear.Name = "dToolbarItem_AlarmHistoryClear";
			// 
			// dAlarmHistoryGroup
			// 
			this.dAlarmHistoryGroup.Controls.Add(this.dAlarmHistoryList);
			resources.ApplyResources(this.dAlarmHistoryGroup, "dAlarmHistoryGroup");
			this.dAlarmHistoryGroup.Name = "dAlarmHistoryGroup";
			this.dAlarmHistoryGroup.TabStop = false;
			// 
			// dAlarmHistoryList
			// 
			this.dAlarmHistoryList.AllowUserToAddRows = false;
			this.dAlarmHistoryList.AllowUserToDeleteRows = false;
			this.dAlarmHistoryList.AllowUserToResizeRows = false;
			this.dAlarmHistoryList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dAlarmHistoryList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dAlarmHistoryList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dAlarmHistoryList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dAlarmHistory_AlarmCodeColumn,
            this.dAlarmHistory_AlarmSubCodeColumn,
            this.dAlarmHistory_AlarmNameColumn,
            this.dAlarmHistory_AlarmStatusColumn,
            this.dAlarmHistory_OccurTimeColumn,
            this.dAlarmHistory_DiagnosisButtonColumn});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dAlarmHistoryList.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.dAlarmHistoryList, "dAlarmHistoryList");
			this.dAlarmHistoryList.MultiSelect = false;
			this.dAlarmHistoryList.Name = "dAlarmHistoryList";
			this.dAlarmHistoryList.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dAlarmHistoryList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dAlarmHistoryList.RowTemplate.Height = 21;
			this.dAlarmHistoryList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dAlarmHistoryList.ShowCellErrors = false;
			this.dAlarmHistoryList.ShowEditingIcon = false;
			this.dAlarmHistoryList.ShowRowErrors = false;
			// 
			// dAlarmHistory_AlarmCodeColumn
			// 
			this.dAlarmHistory_AlarmCodeColumn.FillWeight = 80F;
			resources.ApplyResources(this.dAlarmHistory_AlarmCodeColumn, "dAlarmHistory_AlarmCodeColumn");
			this.dAlarmHistory_AlarmCodeColumn.Name = "dAlarmHistory_AlarmCodeColumn";
			this.dAlarmHistory_AlarmCodeColumn.ReadOnly = true;
			this.dAlarmHistory_AlarmCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dAlarmHistory_AlarmSubCodeColumn
			// 
			this.dAlarmHistory_AlarmSubCodeColumn.FillWeight = 80F;
			resources.ApplyResources(this.dAlarmHistory_AlarmSubCodeColumn, "dAlarmHistory_AlarmSubCodeColumn");
			this.dAlarmHistory_AlarmSubCodeColumn.Name = "dAlarmHistory_AlarmSubCodeColumn";
			this.dAlarmHistory_AlarmSubCodeColumn.ReadOnly = true;
			this.dAlarmHistory_AlarmSubCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dAlarmHistory_AlarmNameColumn
			// 
			this.dAlarmHistory_AlarmNameColumn.FillWeight = 80F;
			resources.ApplyResources(this.dAlarmHistory_AlarmNameColumn, "dAlarmHistory_AlarmNameColumn");
			this.dAlarmHistory_AlarmNameColumn.Name = "dAlarmHistory_AlarmNameColumn";
			this.dAlarmHistory_AlarmNameColumn.ReadOnly = true;
			this.dAlarmHistory_AlarmNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dAlarmHistory_AlarmStatusColumn
			// 
			this.dAlarmHistory_AlarmStatusColumn.DataPropertyName = "col";
			this.dAlarmHistory_AlarmStatusColumn.FillWeight = 80F;
			resources.ApplyResources(this.dAlarmHistory_AlarmStatusColumn, "dAlarmHistory_AlarmStatusColumn");
			this.dAlarmHistory_AlarmStatusColumn.Name = "dAlarmHistory_AlarmStatusColumn";
			this.dAlarmHistory_AlarmStatusColumn.ReadOnly = true;
			this.dAlarmHistory_AlarmStatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dAlarmHistory_OccurTimeColumn
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dAlarmHistory_OccurTimeColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.dAlarmHistory_OccurTimeColumn.FillWeight = 80F;
			resources.ApplyResources(this.dAlarmHistory_OccurTimeColumn, "dAlarmHistory_OccurTimeColumn");
			this.dAlarmHistory_OccurTimeColumn.Name = "dAlarmHistory_OccurTimeColumn";
			this.dAlarmHistory_OccurTimeColumn.ReadOnly = true;
			this.dAlarmHistory_OccurTimeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dAlarmHistory_DiagnosisButtonColumn
			// 
			this.dAlarmHistory_DiagnosisButtonColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(this.dAlarmHistory_DiagnosisButtonColumn, "dAlarmHistory_DiagnosisButtonColumn");
			this.dAlarmHistory_DiagnosisButtonColumn.Name = "dAlarmHistory_DiagnosisButtonColumn";
			this.dAlarmHistory_DiagnosisButtonColumn.ReadOnly = true;
			this.dAlarmHistory_DiagnosisButtonColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// dCurrentAlarmGroup
			// 
			this.dCurrentAlarmGroup.Controls.Add(this.dElapsedTimePanel);
			this.dCurrentAlarmGroup.Controls.Add(this.dCurrentAlarmList);
			resources.ApplyResources(this.dCurrentAlarmGroup, "dCurrentAlarmGroup");
			this.dCurrentAlarmGroup.Name = "dCurrentAlarmGroup";
			this.dCurrentAlarmGroup.TabStop = false;
			// 
			// dElapsedTimePanel
			// 
			this.dElapsedTimePanel.Controls.Add(this.dElapsedTime);
			this.dElapsedTimePanel.Controls.Add(this.dElapsedTimeCaption);
			resources.ApplyResources(this.dElapsedTimePanel, "dElapsedTimePanel");
			this.dElapsedTimePanel.Name = "dElapsedTimePanel";
			// 
			// dElapsedTime
			// 
			this.dElapsedTime.BackColor = System.Drawing.Color.White;
			this.dElapsedTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.dElapsedTime, "dElapsedTime");
			this.dElapsedTime.Name = "dElapsedTime";
			// 
			// dElapsedTimeCaption
			// 
			this.dElapsedTimeCaption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.dElapsedTimeCaption, "dElapsedTimeCaption");
			this.dElapsedTimeCaption.Name = "dElapsedTimeCaption";
			// 
			// dCurrentAlarmList
			// 
			this.dCurrentAlarmList.AllowUserToAddRows = false;
			this.dCurrentAlarmList.AllowUserToDeleteRows = false;
			this.dCurrentAlarmList.AllowUserToResizeRows = false;
			this.dCurrentAlarmList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dCurrentAlarmList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.dCurrentAlarmList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dCurrentAlarmList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dCurrentAlarm_AlarmCodeColumn,
            this.dCurrentAlarm_AlarmSubCodeColumn,
            this.dCurrentAlarm_AlarmNameColumn,
            this.dCurrentAlarm_AlarmStatusColumn,
            this.dCurrentAlarm_OccurTimeColumn,
            this.dCurrentAlarm_DiagnosisButtonColumn});
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dCurrentAlarmList.DefaultCellStyle = dataGridViewCellStyle6;
			resources.ApplyResources(this.dCurrentAlarmList, "dCurrentAlarmList");
			this.dCurrentAlarmList.MultiSelect = false;
			this.dCurrentAlarmList.Name = "dCurrentAlarmList";
			this.dCurrentAlarmList.ReadOnly = true;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dCurrentAlarmList.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.dCurrentAlarmList.RowTemplate.Height = 21;
			this.dCurrentAlarmList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dCurrentAlarmList.ShowCellErrors = false;
			this.dCurrentAlarmList.ShowEditingIcon = false;
			this.dCurrentAlarmList.ShowRowErrors = false;
			// 
			// dCurrentAlarm_AlarmCodeColumn
			// 
			this.dCurrentAlarm_AlarmCodeColumn.FillWeight = 80F;
			resources.ApplyResources(this.dCurrentAlarm_AlarmCodeColumn, "dCurrentAlarm_AlarmCodeColumn");
			this.dCurrentAlarm_AlarmCodeColumn.Name = "dCurrentAlarm_AlarmCodeColumn";
			this.dCurrentAlarm_AlarmCodeColumn.ReadOnly = true;
			this.dCurrentAlarm_AlarmCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dCurrentAlarm_AlarmSubCodeColumn
			// 
			this.dCurrentAlarm_AlarmSubCodeColumn.FillWeight = 80F;
			resources.ApplyResources(this.dCurrentAlarm_AlarmSubCodeColumn, "dCurrentAlarm_AlarmSubCodeColumn");
			this.dCurrentAlarm_AlarmSubCodeColumn.Name = "dCurrentAlarm_AlarmSubCodeColumn";
			this.dCurrentAlarm_AlarmSubCodeColumn.ReadOnly = true;
			this.dCurrentAlarm_AlarmSubCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dCurrentAlarm_AlarmNameColumn
			// 
			this.dCurrentAlarm_AlarmNameColumn.FillWeight = 80F;
			resources.ApplyResources(this.dCurrentAlarm_AlarmNameColumn, "dCurrentAlarm_AlarmNameColumn");
			this.dCurrentAlarm_AlarmNameColumn.Name = "dCurrentAlarm_AlarmNameColumn";
			this.dCurrentAlarm_AlarmNameColumn.ReadOnly = true;
			this.dCurrentAlarm_AlarmNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dCurrentAlarm_AlarmStatusColumn
			// 
			this.dCurrentAlarm_AlarmStatusColumn.FillWeight = 80F;
			resources.ApplyResources(this.dCurrentAlarm_AlarmStatusColumn, "dCurrentAlarm_AlarmStatusColumn");
			this.dCurrentAlarm_AlarmStatusColumn.Name = "dCurrentAlarm_AlarmStatusColumn";
			this.dCurrentAlarm_AlarmStatusColumn.ReadOnly = true;
			this.dCurrentAlarm_AlarmStatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dCurrentAlarm_OccurTimeColumn
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dCurrentAlarm_OccurTimeColumn.DefaultCellStyle = dataGridViewCellStyle8;
			this.dCurrentAlarm_OccurTimeColumn.FillWeight = 80F;
			resources.ApplyResources(this.dCurrentAlarm_OccurTimeColumn, "dCurrentAlarm_OccurTimeColumn");
			this.dCurrentAlarm_OccurTimeColumn.Name = "dCurrentAlarm_OccurTimeColumn";
			this.dCurrentAlarm_OccurTimeColumn.ReadOnly = true;
			this.dCurrentAlarm_OccurTimeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dCurrentAlarm_DiagnosisButtonColumn
			// 
			this.dCurrentAlarm_DiagnosisButtonColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(this.dCurrentAlarm_DiagnosisButtonColumn, "dCurrentAlarm_DiagnosisButtonColumn");
			this.dCurrentAlarm_DiagnosisButtonColumn.Name = "dCurrentAlarm_DiagnosisButtonColumn";
			this.dCurrentAlarm_DiagnosisButtonColumn.ReadOnly = true;
			this.dCurrentAlarm_DiagnosisButtonColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// dParamListGroup
			// 
			this.dParamListGroup.Controls.Add(this.dParamList);
			resources.ApplyResources(this.dParamListGroup, "dParamListGroup");
			this.dParamListGroup.Name = "dParamListGroup";
			this.dParamListGroup.TabStop = false;
			// 
			// dParamList
			// 
			this.dParamList.AllowUserToAddRows = false;
			this.dParamList.AllowUserToDeleteRows = false;
			this.dParamList.AllowUserToResizeRows = false;
			this.dParamList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dParamList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.dParamList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dParamList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dParamList_IDColumn,
            this.dParamList_SymbolColumn,
            this.dParamList_NameColumn,
            this.dParamList_NowValueColumn,
            this.dParamList_UnitColumn});
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dParamList.DefaultCellStyle = dataGridViewCellStyle10;
			resources.ApplyResources(this.dParamList, "dParamList");
			this.dParamList.MultiSelect = false;
			this.dParamList.Name = "dParamList";
			this.dParamList.ReadOnly = true;
			this.dParamList.RowHeadersVisible = false;
			this.dParamList.RowTemplate.Height = 21;
			this.dParamList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dParamList.ShowCellErrors = false;
			this.dParamList.ShowEditingIcon = false;
			this.dParamList.ShowRowErrors = false;
			// 
			// dParamList_IDColumn
			// 
			this.dParamList_IDColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.dParamList_IDColumn.DataPropertyName = "ID";
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.Format = "X2";
			this.dParamList_IDColumn.DefaultCellStyle = dataGridViewCellStyle11;
			resources.ApplyResources(this.dParamList_IDColumn, "dParamList_IDColumn");
			this.dParamList_IDColumn.Name = "dParamList_IDColumn";
			this.dParamList_IDColumn.ReadOnly = true;
			// 
			// dParamList_SymbolColumn
			// 
			this.dParamList_SymbolColumn.DataPropertyName = "Symbol";
			this.dParamList_SymbolColumn.FillWeight = 59.59032F;
			resources.ApplyResources(this.dParamList_SymbolColumn, "dParamList_SymbolColumn");
			this.dParamList_SymbolColumn.Name = "dParamList_SymbolColumn";
			this.dParamList_SymbolColumn.ReadOnly = true;
			// 
			// dParamList_NameColumn
			// 
			this.dParamList_NameColumn.DataPropertyName = "Name";
			this.dParamList_NameColumn.FillWeight = 195.4341F;
			resources.ApplyResources(this.dParamList_NameColumn, "dParamList_NameColumn");
			this.dParamList_NameColumn.Name = "dParamList_NameColumn";
			this.dParamList_NameColumn.ReadOnly = true;
			// 
			// dParamList_NowValueColumn
			// 
			this.dParamList_NowValueColumn.DataPropertyName = "NowValueDisplayString";
			this.dParamList_NowValueColumn.FillWeight = 91.19398F;
			resources.ApplyResources(this.dParamList_NowValueColumn, "dParamList_NowValueColumn");
			this.dParamList_NowValueColumn.Name = "dParamList_NowValueColumn";
			this.dParamList_NowValueColumn.ReadOnly = true;
			// 
			// dParamList_UnitColumn
			// 
			this.dParamList_UnitColumn.DataPropertyName = "Unit";
			this.dParamList_UnitColumn.FillWeight = 53.78165F;
			resources.ApplyResources(this.dParamList_UnitColumn, "dParamList_UnitColumn");
			this.dParamList_UnitColumn.Name = "dParamList_UnitColumn";
			this.dParamList_UnitColumn.ReadOnly = true;
			// 
			// dAlarmHistSplitter
			// 
			resources.ApplyResources(this.dAlarmHistSplitter, "dAlarmHistSplitter");
			this.dAlarmHistSplitter.Name = "dAlarmHistSplitter";
			this.dAlarmHistSplitter.TabStop = false;
			// 
			// FrmAlarmHistory
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dToolbar);
			this.Controls.Add(this.dTopMenu);
			this.MainMenuStrip = this.dTopMenu;
			this.Name = "FrmAlarmHistory";
			this.Controls.SetChildIndex(this.dTopMenu, 0);
			this.Controls.SetChildIndex(this.dToolbar, 0);
			this.Controls.SetChildIndex(this.pnlBase, 0);
			this.pnlBase.ResumeLayout(false);
			this.dTopMenu.ResumeLayout(false);
			this.dTopMenu.PerformLayout();
			this.dToolbar.ResumeLayout(false);
			this.dToolbar.PerformLayout();
			this.dAlarmHistoryGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dAlarmHistoryList)).EndInit();
			this.dCurrentAlarmGroup.ResumeLayout(false);
			this.dElapsedTimePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dCurrentAlarmList)).EndInit();
			this.dParamListGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dParamList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;
		private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_File;
		private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_File_Open;
		private System.Windows.Forms.ToolStripSeparator dTopMenuItem_File_Separator1;
		private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_File_DataFile;
		private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_File_ProjectToAdd;
		private System.Windows.Forms.ToolStripSeparator dTopMenuItem_File_Separator2;
		private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_File_PrintPreview;
		private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_File_Print;
		private System.Windows.Forms.ToolStripSeparator dTopMenuItem_File_Separator3;
		private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_File_Close;
		private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_Amp;
		private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_Amp_AlarmReset;
		private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_Amp_AlarmHistoryClear;
		private CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dToolbar;
		private System.Windows.Forms.ToolStripButton dToolbarItem_FileOpen;
		private System.Windows.Forms.ToolStripSeparator dToolbarItem_Separator1;
		private System.Windows.Forms.ToolStripButton dToolbarItem_Print;
		private System.Windows.Forms.ToolStripButton dToolbarItem_PrintPreview;
		private System.Windows.Forms.GroupBox dAlarmHistoryGroup;
		private System.Windows.Forms.DataGridView dAlarmHistoryList;
		private System.Windows.Forms.GroupBox dCurrentAlarmGroup;
		private System.Windows.Forms.Label dElapsedTime;
		private System.Windows.Forms.Label dElapsedTimeCaption;
		private System.Windows.Forms.DataGridView dCurrentAlarmList;
		private System.Windows.Forms.GroupBox dParamListGroup;
		private System.Windows.Forms.Panel dElapsedTimePanel;
		private System.Windows.Forms.DataGridView dParamList;
		private System.Windows.Forms.ToolStripSeparator dToolbarItem_Separator2;
		private System.Windows.Forms.ToolStripButton dToolbarItem_AlarmReset;
		private System.Windows.Forms.ToolStripButton dToolbarItem_AlarmHistoryClear;
		private System.Windows.Forms.Splitter dAlarmHistSplitter;
		private System.Windows.Forms.DataGridViewTextBoxColumn dParamList_IDColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dParamList_SymbolColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dParamList_NameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dParamList_NowValueColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dParamList_UnitColumn;
		private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_Help;
		private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_HelpManual;
		private System.Windows.Forms.DataGridViewTextBoxColumn dAlarmHistory_AlarmCodeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dAlarmHistory_AlarmSubCodeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dAlarmHistory_AlarmNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dAlarmHistory_AlarmStatusColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dAlarmHistory_OccurTimeColumn;
		private System.Windows.Forms.DataGridViewButtonColumn dAlarmHistory_DiagnosisButtonColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dCurrentAlarm_AlarmCodeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dCurrentAlarm_AlarmSubCodeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dCurrentAlarm_AlarmNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dCurrentAlarm_AlarmStatusColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dCurrentAlarm_OccurTimeColumn;
		private System.Windows.Forms.DataGridViewButtonColumn dCurrentAlarm_DiagnosisButtonColumn;
	}
}
