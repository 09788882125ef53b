namespace CalvaVik.SetupSystem.SS06400
{
	partial class FrmDriveRecordList
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDriveRecordList));
			System.Windows.Forms.ToolStripSeparator dTopMenu_FileSeparator1;
			System.Windows.Forms.ToolStripSeparator dTopMenu_FileSeparator2;
			System.Windows.Forms.ToolStripSeparator dTopMenu_DrvRcordSeparator;
			System.Windows.Forms.DataGridViewCellStyle dDriveRecords_NoColumn_cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dDriveRecords_TimeColumn_cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.ToolStripSeparator dTopToolbar_Separator1;
			System.Windows.Forms.ToolStripSeparator dTopToolbar_Separator2;
			System.Windows.Forms.DataGridViewCellStyle dDriveRecords_CommentColumn_cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
			this.dTopMenu_File = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileSave = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileDataFile = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileAddProject = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileClose = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_DrvRcord = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_DrvRcordSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_DrvRcordRead = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_DrvRcordClear = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopToolbar = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
			this.dTopToolbar_FileOpen = new System.Windows.Forms.ToolStripButton();
			this.dTopToolbar_FileSave = new System.Windows.Forms.ToolStripButton();
			this.dTopToolbar_FileAddProject = new System.Windows.Forms.ToolStripButton();
			this.dTopToolbar_DrvRecordSetting = new System.Windows.Forms.ToolStripButton();
			this.dTopToolbar_DrvRecordRead = new System.Windows.Forms.ToolStripButton();
			this.dTopToolbar_DrvRecordClear = new System.Windows.Forms.ToolStripButton();
			this.dDriveRecordsList = new CalvaVik.SetupSystem.SS00020.ExcelLikeDataGridView();
			this.dDriveRecordContentsPanel = new System.Windows.Forms.Panel();
			this.dDriveRecords_NoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDriveRecords_TimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDriveRecords_TriggerDataColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDriveRecords_TriggerEdgeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDriveRecords_TriggerLevelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDriveRecords_AlarmCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDriveRecords_AlarmSubCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDriveRecords_CommentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDriveRecords_ShowWaveformColumn = new System.Windows.Forms.DataGridViewButtonColumn();
			dTopMenu_FileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			dTopMenu_FileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			dTopMenu_DrvRcordSeparator = new System.Windows.Forms.ToolStripSeparator();
			dTopToolbar_Separator1 = new System.Windows.Forms.ToolStripSeparator();
			dTopToolbar_Separator2 = new System.Windows.Forms.ToolStripSeparator();
			this.pnlBase.SuspendLayout();
			this.dTopMenu.SuspendLayout();
			this.dTopToolbar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dDriveRecordsList)).BeginInit();
			this.dDriveRecordContentsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ampMotorTypeFlame
			// 
			resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
			// 
			// pnlBase
			// 
			this.pnlBase.Controls.Add(this.dDriveRecordContentsPanel);
			resources.ApplyResources(this.pnlBase, "pnlBase");
			this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
			this.pnlBase.Controls.SetChildIndex(this.dDriveRecordContentsPanel, 0);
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
			// dTopMenu_DrvRcordSeparator
			// 
			dTopMenu_DrvRcordSeparator.Name = "dTopMenu_DrvRcordSeparator";
			resources.ApplyResources(dTopMenu_DrvRcordSeparator, "dTopMenu_DrvRcordSeparator");
			// 
			// dTopToolbar_Separator1
			// 
			dTopToolbar_Separator1.Name = "dTopToolbar_Separator1";
			resources.ApplyResources(dTopToolbar_Separator1, "dTopToolbar_Separator1");
			// 
			// dTopToolbar_Separator2
			// 
			dTopToolbar_Separator2.Name = "dTopToolbar_Separator2";
			resources.ApplyResources(dTopToolbar_Separator2, "dTopToolbar_Separator2");
			// 
			// dTopMenu
			// 
			this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_File,
            this.dTopMenu_DrvRcord,
            this.dTopMenu_Help});
			resources.ApplyResources(this.dTopMenu, "dTopMenu");
			this.dTopMenu.Name = "dTopMenu";
			// 
			// dTopMenu_File
			// 
			this.dTopMenu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_FileOpen,
            this.dTopMenu_FileSave,
            this.dTopMenu_FileSaveAs,
            dTopMenu_FileSeparator1,
            this.dTopMenu_FileDataFile,
            this.dTopMenu_FileAddProject,
            dTopMenu_FileSeparator2,
            this.dTopMenu_FileClose});
			this.dTopMenu_File.Name = "dTopMenu_File";
			resources.ApplyResources(this.dTopMenu_File, "dTopMenu_File");
			// 
			// dTopMenu_FileOpen
			// 
			this.dTopMenu_FileOpen.Name = "dTopMenu_FileOpen";
			resources.ApplyResources(this.dTopMenu_FileOpen, "dTopMenu_FileOpen");
			// 
			// dTopMenu_FileSave
			// 
			this.dTopMenu_FileSave.Name = "dTopMenu_FileSave";
			resources.ApplyResources(this.dTopMenu_FileSave, "dTopMenu_FileSave");
			// 
			// dTopMenu_FileSaveAs
			// 
			this.dTopMenu_FileSaveAs.Name = "dTopMenu_FileSaveAs";
			resources.ApplyResources(this.dTopMenu_FileSaveAs, "dTopMenu_FileSaveAs");
			// 
			// dTopMenu_FileDataFile
			// 
			this.dTopMenu_FileDataFile.Name = "dTopMenu_FileDataFile";
			resources.ApplyResources(this.dTopMenu_FileDataFile, "dTopMenu_FileDataFile");
			// 
			// dTopMenu_FileAddProject
			// 
			this.dTopMenu_FileAddProject.Name = "dTopMenu_FileAddProject";
			resources.ApplyResources(this.dTopMenu_FileAddProject, "dTopMenu_FileAddProject");
			// 
			// dTopMenu_FileClose
			// 
			this.dTopMenu_FileClose.Name = "dTopMenu_FileClose";
			resources.ApplyResources(this.dTopMenu_FileClose, "dTopMenu_FileClose");
			// 
			// dTopMenu_DrvRcord
			// 
			this.dTopMenu_DrvRcord.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_DrvRcordSetting,
            dTopMenu_DrvRcordSeparator,
            this.dTopMenu_DrvRcordRead,
            this.dTopMenu_DrvRcordClear});
			this.dTopMenu_DrvRcord.Name = "dTopMenu_DrvRcord";
			resources.ApplyResources(this.dTopMenu_DrvRcord, "dTopMenu_DrvRcord");
			// 
			// dTopMenu_DrvRcordSetting
			// 
			this.dTopMenu_DrvRcordSetting.Name = "dTopMenu_DrvRcordSetting";
			resources.ApplyResources(this.dTopMenu_DrvRcordSetting, "dTopMenu_DrvRcordSetting");
			// 
			// dTopMenu_DrvRcordRead
			// 
			this.dTopMenu_DrvRcordRead.Name = "dTopMenu_DrvRcordRead";
			resources.ApplyResources(this.dTopMenu_DrvRcordRead, "dTopMenu_DrvRcordRead");
			// 
			// dTopMenu_DrvRcordClear
			// 
			this.dTopMenu_DrvRcordClear.Name = "dTopMenu_DrvRcordClear";
			resources.ApplyResources(this.dTopMenu_DrvRcordClear, "dTopMenu_DrvRcordClear");
			// 
			// dTopMenu_Help
			// 
			this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_HelpManual});
			this.dTopMenu_Help.Name = "dTopMenu_Help";
			resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
			// 
			// dTopMenu_HelpManual
			// 
			this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.ToolIcon_HelpManual;
			this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
			resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
			// 
			// dTopToolbar
			// 
			this.dTopToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopToolbar_FileOpen,
            this.dTopToolbar_FileSave,
            this.dTopToolbar_FileAddProject,
            dTopToolbar_Separator1,
            this.dTopToolbar_DrvRecordSetting,
            dTopToolbar_Separator2,
            this.dTopToolbar_DrvRecordRead,
            this.dTopToolbar_DrvRecordClear});
			resources.ApplyResources(this.dTopToolbar, "dTopToolbar");
			this.dTopToolbar.Name = "dTopToolbar";
			// 
			// dTopToolbar_FileOpen
			// 
			this.dTopToolbar_FileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.dTopToolbar_FileOpen.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.ToolIcon_FileOpen;
			resources.ApplyResources(this.dTopToolbar_FileOpen, "dTopToolbar_FileOpen");
			this.dTopToolbar_FileOpen.Name = "dTopToolbar_FileOpen";
			// 
			// dTopToolbar_FileSave
			// 
			this.dTopToolbar_FileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.dTopToolbar_FileSave.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.ToolIcon_FileSave;
			resources.ApplyResources(this.dTopToolbar_FileSave, "dTopToolbar_FileSave");
			this.dTopToolbar_FileSave.Name = "dTopToolbar_FileSave";
			// 
			// dTopToolbar_FileAddProject
			// 
			this.dTopToolbar_FileAddProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.dTopToolbar_FileAddProject.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.ToolIcon_FileProjectAdd;
			resources.ApplyResources(this.dTopToolbar_FileAddProject, "dTopToolbar_FileAddProject");
			this.dTopToolbar_FileAddProject.Name = "dTopToolbar_FileAddProject";
			// 
			// dTopToolbar_DrvRecordSetting
			// 
			this.dTopToolbar_DrvRecordSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.dTopToolbar_DrvRecordSetting.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.ToolIcon_TraceSettings;
			resources.ApplyResources(this.dTopToolbar_DrvRecordSetting, "dTopToolbar_DrvRecordSetting");
			this.dTopToolbar_DrvRecordSetting.Name = "dTopToolbar_DrvRecordSetting";
			// 
			// dTopToolbar_DrvRecordRead
			// 
			this.dTopToolbar_DrvRecordRead.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.ToolIcon_ReadRecords;
			resources.ApplyResources(this.dTopToolbar_DrvRecordRead, "dTopToolbar_DrvRecordRead");
			this.dTopToolbar_DrvRecordRead.Name = "dTopToolbar_DrvRecordRead";
			// 
			// dTopToolbar_DrvRecordClear
			// 
			this.dTopToolbar_DrvRecordClear.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.ToolIcon_ClearRecords;
			resources.ApplyResources(this.dTopToolbar_DrvRecordClear, "dTopToolbar_DrvRecordClear");
			this.dTopToolbar_DrvRecordClear.Name = "dTopToolbar_DrvRecordClear";
			// 
			// dDriveRecordsList
			// 
			this.dDriveRecordsList.AllowUserToAddRows = false;
			this.dDriveRecordsList.AllowUserToDeleteRows = false;
			this.dDriveRecordsList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dDriveRecordsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dDriveRecordsList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dDriveRecords_NoColumn,
            this.dDriveRecords_TimeColumn,
            this.dDriveRecords_TriggerDataColumn,
            this.dDriveRecords_TriggerEdgeColumn,
            this.dDriveRecords_TriggerLevelColumn,
            this.dDriveRecords_AlarmCodeColumn,
            this.dDriveRecords_AlarmSubCodeColumn,
            this.dDriveRecords_CommentColumn,
            this.dDriveRecords_ShowWaveformColumn});
			resources.ApplyResources(this.dDriveRecordsList, "dDriveRecordsList");
			this.dDriveRecordsList.MultiSelect = false;
			this.dDriveRecordsList.Name = "dDriveRecordsList";
			this.dDriveRecordsList.RowHeadersVisible = false;
			this.dDriveRecordsList.RowTemplate.Height = 21;
			this.dDriveRecordsList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// dDriveRecordContentsPanel
			// 
			this.dDriveRecordContentsPanel.Controls.Add(this.dDriveRecordsList);
			resources.ApplyResources(this.dDriveRecordContentsPanel, "dDriveRecordContentsPanel");
			this.dDriveRecordContentsPanel.Name = "dDriveRecordContentsPanel";
			// 
			// dDriveRecords_NoColumn
			// 
			dDriveRecords_NoColumn_cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dDriveRecords_NoColumn.DefaultCellStyle = dDriveRecords_NoColumn_cellStyle;
			resources.ApplyResources(this.dDriveRecords_NoColumn, "dDriveRecords_NoColumn");
			this.dDriveRecords_NoColumn.Name = "dDriveRecords_NoColumn";
			this.dDriveRecords_NoColumn.ReadOnly = true;
			// 
			// dDriveRecords_TimeColumn
			// 
			dDriveRecords_TimeColumn_cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dDriveRecords_TimeColumn.DefaultCellStyle = dDriveRecords_TimeColumn_cellStyle;
			resources.ApplyResources(this.dDriveRecords_TimeColumn, "dDriveRecords_TimeColumn");
			this.dDriveRecords_TimeColumn.Name = "dDriveRecords_TimeColumn";
			this.dDriveRecords_TimeColumn.ReadOnly = true;
			// 
			// dDriveRecords_TriggerDataColumn
			// 
			resources.ApplyResources(this.dDriveRecords_TriggerDataColumn, "dDriveRecords_TriggerDataColumn");
			this.dDriveRecords_TriggerDataColumn.Name = "dDriveRecords_TriggerDataColumn";
			this.dDriveRecords_TriggerDataColumn.ReadOnly = true;
			// 
			// dDriveRecords_TriggerEdgeColumn
			// 
			resources.ApplyResources(this.dDriveRecords_TriggerEdgeColumn, "dDriveRecords_TriggerEdgeColumn");
			this.dDriveRecords_TriggerEdgeColumn.Name = "dDriveRecords_TriggerEdgeColumn";
			this.dDriveRecords_TriggerEdgeColumn.ReadOnly = true;
			// 
			// dDriveRecords_TriggerLevelColumn
			// 
			resources.ApplyResources(this.dDriveRecords_TriggerLevelColumn, "dDriveRecords_TriggerLevelColumn");
			this.dDriveRecords_TriggerLevelColumn.Name = "dDriveRecords_TriggerLevelColumn";
			this.dDriveRecords_TriggerLevelColumn.ReadOnly = true;
			// 
			// dDriveRecords_AlarmCodeColumn
			// 
			resources.ApplyResources(this.dDriveRecords_AlarmCodeColumn, "dDriveRecords_AlarmCodeColumn");
			this.dDriveRecords_AlarmCodeColumn.Name = "dDriveRecords_AlarmCodeColumn";
			this.dDriveRecords_AlarmCodeColumn.ReadOnly = true;
			// 
			// dDriveRecords_AlarmSubCodeColumn
			// 
			resources.ApplyResources(this.dDriveRecords_AlarmSubCodeColumn, "dDriveRecords_AlarmSubCodeColumn");
			this.dDriveRecords_AlarmSubCodeColumn.Name = "dDriveRecords_AlarmSubCodeColumn";
			this.dDriveRecords_AlarmSubCodeColumn.ReadOnly = true;
			// 
			// dDriveRecords_CommentColumn
			// 
			dDriveRecords_CommentColumn_cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dDriveRecords_CommentColumn.DefaultCellStyle = dDriveRecords_CommentColumn_cellStyle;
			resources.ApplyResources(this.dDriveRecords_CommentColumn, "dDriveRecords_CommentColumn");
			this.dDriveRecords_CommentColumn.Name = "dDriveRecords_CommentColumn";
			// 
			// dDriveRecords_ShowWaveformColumn
			// 
			resources.ApplyResources(this.dDriveRecords_ShowWaveformColumn, "dDriveRecords_ShowWaveformColumn");
			this.dDriveRecords_ShowWaveformColumn.Name = "dDriveRecords_ShowWaveformColumn";
			this.dDriveRecords_ShowWaveformColumn.ReadOnly = true;
			this.dDriveRecords_ShowWaveformColumn.Text = "波形表示";
			this.dDriveRecords_ShowWaveformColumn.UseColumnTextForButtonValue = true;
			// 
			// FrmDriveRecordList
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dTopToolbar);
			this.Controls.Add(this.dTopMenu);
			this.MainMenuStrip = this.dTopMenu;
			this.Name = "FrmDriveRecordList";
			this.Controls.SetChildIndex(this.dTopMenu, 0);
			this.Controls.SetChildIndex(this.dTopToolbar, 0);
			this.Controls.SetChildIndex(this.pnlBase, 0);
			this.pnlBase.ResumeLayout(false);
			this.dTopMenu.ResumeLayout(false);
			this.dTopMenu.PerformLayout();
			this.dTopToolbar.ResumeLayout(false);
			this.dTopToolbar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dDriveRecordsList)).EndInit();
			this.dDriveRecordContentsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;
		private SetupSystem.SS00100.Control.SetupAppToolStrip dTopToolbar;
		private System.Windows.Forms.Panel dDriveRecordContentsPanel;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_File;
		private System.Windows.Forms.ToolStripButton dTopToolbar_FileOpen;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileOpen;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileSave;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileSaveAs;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileDataFile;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileAddProject;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileClose;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_DrvRcord;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_DrvRcordSetting;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_DrvRcordRead;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_DrvRcordClear;
		private System.Windows.Forms.ToolStripButton dTopToolbar_FileSave;
		private System.Windows.Forms.ToolStripButton dTopToolbar_FileAddProject;
		private System.Windows.Forms.ToolStripButton dTopToolbar_DrvRecordSetting;
		private System.Windows.Forms.ToolStripButton dTopToolbar_DrvRecordRead;
		private System.Windows.Forms.ToolStripButton dTopToolbar_DrvRecordClear;
		private SetupSystem.SS00020.ExcelLikeDataGridView dDriveRecordsList;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;
		private System.Windows.Forms.DataGridViewTextBoxColumn dDriveRecords_NoColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dDriveRecords_TimeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dDriveRecords_TriggerDataColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dDriveRecords_TriggerEdgeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dDriveRecords_TriggerLevelColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dDriveRecords_AlarmCodeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dDriveRecords_AlarmSubCodeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dDriveRecords_CommentColumn;
		private System.Windows.Forms.DataGridViewButtonColumn dDriveRecords_ShowWaveformColumn;
	}
}
