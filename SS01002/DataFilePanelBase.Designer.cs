namespace CalvaVik.SetupSystem.SS01002
{
    partial class DataFilePanelBase
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.DataGridView dManagedFileList;
        private System.Windows.Forms.DataGridViewTextBoxColumn dManagedFile_AxisColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dManagedFile_NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dManagedFile_DateColumn;
        private System.Windows.Forms.ContextMenuStrip dManagedFilesContextMenu;
        private System.Windows.Forms.ToolStripMenuItem dManagedFilesMenuItem_Open;
        private System.Windows.Forms.ToolStripSeparator dManagedFilesMenuItem_Separator1;
        private System.Windows.Forms.ToolStripMenuItem dManagedFilesMenuItem_Rename;
        private System.Windows.Forms.ToolStripMenuItem dManagedFilesMenuItem_SaveAs;
        private System.Windows.Forms.ToolStripSeparator dManagedFilesMenuItem_Separator2;
        private System.Windows.Forms.ToolStripMenuItem dManagedFilesMenuItem_Remove;
        protected System.Windows.Forms.Label dProjectFilesCaption;
        protected System.Windows.Forms.Panel dManagedFilesAreaPanel;
        protected System.Windows.Forms.Panel dUnmanagedFilesAreaPanel;
        protected System.Windows.Forms.Label dDependFilesCaption;
        private LabelButton dUnmngOpenChoosedButton;
        private LabelButton dMngAdditionButton;
        private LabelButton dMngOpenSelectedButton;
        private LabelButton dMngRemoveButton;
        private System.Windows.Forms.Label dCategoryCaption;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataFilePanelBase));
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle axisColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dManagedFileList = new System.Windows.Forms.DataGridView();
            this.dManagedFile_AxisColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dManagedFile_NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dManagedFile_DateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dManagedFilesContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dManagedFilesMenuItem_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.dManagedFilesMenuItem_Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dManagedFilesMenuItem_Rename = new System.Windows.Forms.ToolStripMenuItem();
            this.dManagedFilesMenuItem_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.dManagedFilesMenuItem_Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dManagedFilesMenuItem_Remove = new System.Windows.Forms.ToolStripMenuItem();
            this.dProjectFilesCaption = new System.Windows.Forms.Label();
            this.dManagedFilesAreaPanel = new System.Windows.Forms.Panel();
            this.dMngRemoveButton = new LabelButton();
            this.dMngAdditionButton = new LabelButton();
            this.dMngOpenSelectedButton = new LabelButton();
            this.dUnmanagedFilesAreaPanel = new System.Windows.Forms.Panel();
            this.dUnmngOpenChoosedButton = new LabelButton();
            this.dDependFilesCaption = new System.Windows.Forms.Label();
            this.dCategoryCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dManagedFileList)).BeginInit();
            this.dManagedFilesContextMenu.SuspendLayout();
            this.dManagedFilesAreaPanel.SuspendLayout();
            this.dUnmanagedFilesAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dLabelSelectedAxis
            // 
            this.dLabelSelectedAxis.AccessibleDescription = null;
            this.dLabelSelectedAxis.AccessibleName = null;
            resources.ApplyResources(this.dLabelSelectedAxis, "dLabelSelectedAxis");
            this.dLabelSelectedAxis.Font = null;
            // 
            // dLabelModelName
            // 
            this.dLabelModelName.AccessibleDescription = null;
            this.dLabelModelName.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelName, "dLabelModelName");
            this.dLabelModelName.Font = null;
            // 
            // dLabelAxisNo
            // 
            this.dLabelAxisNo.AccessibleDescription = null;
            this.dLabelAxisNo.AccessibleName = null;
            resources.ApplyResources(this.dLabelAxisNo, "dLabelAxisNo");
            this.dLabelAxisNo.Font = null;
            // 
            // dLabelAmpModel
            // 
            this.dLabelAmpModel.AccessibleDescription = null;
            this.dLabelAmpModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelAmpModel, "dLabelAmpModel");
            this.dLabelAmpModel.Font = null;
            // 
            // dLabelModelBorder
            // 
            this.dLabelModelBorder.AccessibleDescription = null;
            this.dLabelModelBorder.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelBorder, "dLabelModelBorder");
            this.dLabelModelBorder.Font = null;
            // 
            // dLabelMotorModel
            // 
            this.dLabelMotorModel.AccessibleDescription = null;
            this.dLabelMotorModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelMotorModel, "dLabelMotorModel");
            this.dLabelMotorModel.Font = null;
            // 
            // dManagedFileList
            // 
            this.dManagedFileList.AccessibleDescription = null;
            this.dManagedFileList.AccessibleName = null;
            this.dManagedFileList.AllowUserToAddRows = false;
            this.dManagedFileList.AllowUserToDeleteRows = false;
            this.dManagedFileList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dManagedFileList, "dManagedFileList");
            this.dManagedFileList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dManagedFileList.BackgroundImage = null;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dManagedFileList.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dManagedFileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dManagedFileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dManagedFile_AxisColumn,
                this.dManagedFile_NameColumn,
                this.dManagedFile_DateColumn});
            this.dManagedFileList.Font = null;
            this.dManagedFileList.MultiSelect = false;
            this.dManagedFileList.Name = "dManagedFileList";
            rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dManagedFileList.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dManagedFileList.RowHeadersVisible = false;
            this.dManagedFileList.RowTemplate.Height = 21;
            this.dManagedFileList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dManagedFileList.StandardTab = true;
            // 
            // dManagedFile_AxisColumn
            // 
            axisColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dManagedFile_AxisColumn.DefaultCellStyle = axisColumnStyle;
            resources.ApplyResources(this.dManagedFile_AxisColumn, "dManagedFile_AxisColumn");
            this.dManagedFile_AxisColumn.Name = "dManagedFile_AxisColumn";
            this.dManagedFile_AxisColumn.ReadOnly = true;
            // 
            // dManagedFile_NameColumn
            // 
            this.dManagedFile_NameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dManagedFile_NameColumn, "dManagedFile_NameColumn");
            this.dManagedFile_NameColumn.Name = "dManagedFile_NameColumn";
            // 
            // dManagedFile_DateColumn
            // 
            resources.ApplyResources(this.dManagedFile_DateColumn, "dManagedFile_DateColumn");
            this.dManagedFile_DateColumn.Name = "dManagedFile_DateColumn";
            this.dManagedFile_DateColumn.ReadOnly = true;
            // 
            // dManagedFilesContextMenu
            // 
            this.dManagedFilesContextMenu.AccessibleDescription = null;
            this.dManagedFilesContextMenu.AccessibleName = null;
            resources.ApplyResources(this.dManagedFilesContextMenu, "dManagedFilesContextMenu");
            this.dManagedFilesContextMenu.BackgroundImage = null;
            this.dManagedFilesContextMenu.Font = null;
            this.dManagedFilesContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.dManagedFilesMenuItem_Open,
                this.dManagedFilesMenuItem_Separator1,
                this.dManagedFilesMenuItem_Rename,
                this.dManagedFilesMenuItem_SaveAs,
                this.dManagedFilesMenuItem_Separator2,
                this.dManagedFilesMenuItem_Remove});
            this.dManagedFilesContextMenu.Name = "contextMenuStrip1";
            // 
            // dManagedFilesMenuItem_Open
            // 
            this.dManagedFilesMenuItem_Open.AccessibleDescription = null;
            this.dManagedFilesMenuItem_Open.AccessibleName = null;
            resources.ApplyResources(this.dManagedFilesMenuItem_Open, "dManagedFilesMenuItem_Open");
            this.dManagedFilesMenuItem_Open.BackgroundImage = null;
            this.dManagedFilesMenuItem_Open.Name = "dManagedFilesMenuItem_Open";
            this.dManagedFilesMenuItem_Open.ShortcutKeyDisplayString = null;
            // 
            // dManagedFilesMenuItem_Separator1
            // 
            this.dManagedFilesMenuItem_Separator1.AccessibleDescription = null;
            this.dManagedFilesMenuItem_Separator1.AccessibleName = null;
            resources.ApplyResources(this.dManagedFilesMenuItem_Separator1, "dManagedFilesMenuItem_Separator1");
            this.dManagedFilesMenuItem_Separator1.Name = "dManagedFilesMenuItem_Separator1";
            // 
            // dManagedFilesMenuItem_Rename
            // 
            this.dManagedFilesMenuItem_Rename.AccessibleDescription = null;
            this.dManagedFilesMenuItem_Rename.AccessibleName = null;
            resources.ApplyResources(this.dManagedFilesMenuItem_Rename, "dManagedFilesMenuItem_Rename");
            this.dManagedFilesMenuItem_Rename.BackgroundImage = null;
            this.dManagedFilesMenuItem_Rename.Name = "dManagedFilesMenuItem_Rename";
            this.dManagedFilesMenuItem_Rename.ShortcutKeyDisplayString = null;
            // 
            // dManagedFilesMenuItem_SaveAs
            // 
            this.dManagedFilesMenuItem_SaveAs.AccessibleDescription = null;
            this.dManagedFilesMenuItem_SaveAs.AccessibleName = null;
            resources.ApplyResources(this.dManagedFilesMenuItem_SaveAs, "dManagedFilesMenuItem_SaveAs");
            this.dManagedFilesMenuItem_SaveAs.BackgroundImage = null;
            this.dManagedFilesMenuItem_SaveAs.Name = "dManagedFilesMenuItem_SaveAs";
            this.dManagedFilesMenuItem_SaveAs.ShortcutKeyDisplayString = null;
            // 
            // dManagedFilesMenuItem_Separator2
            // 
            this.dManagedFilesMenuItem_Separator2.AccessibleDescription = null;
            this.dManagedFilesMenuItem_Separator2.AccessibleName = null;
            resources.ApplyResources(this.dManagedFilesMenuItem_Separator2, "dManagedFilesMenuItem_Separator2");
            this.dManagedFilesMenuItem_Separator2.Name = "dManagedFilesMenuItem_Separator2";
            // 
            // dManagedFilesMenuItem_Remove
            // 
            this.dManagedFilesMenuItem_Remove.AccessibleDescription = null;
            this.dManagedFilesMenuItem_Remove.AccessibleName = null;
            resources.ApplyResources(this.dManagedFilesMenuItem_Remove, "dManagedFilesMenuItem_Remove");
            this.dManagedFilesMenuItem_Remove.BackgroundImage = null;
            this.dManagedFilesMenuItem_Remove.Name = "dManagedFilesMenuItem_Remove";
            this.dManagedFilesMenuItem_Remove.ShortcutKeyDisplayString = null;
            // 
            // dProjectFilesCaption
            // 
            this.dProjectFilesCaption.AccessibleDescription = null;
            this.dProjectFilesCaption.AccessibleName = null;
            resources.ApplyResources(this.dProjectFilesCaption, "dProjectFilesCaption");
            this.dProjectFilesCaption.Font = null;
            this.dProjectFilesCaption.Name = "dProjectFilesCaption";
            // 
            // dManagedFilesAreaPanel
            // 
            this.dManagedFilesAreaPanel.AccessibleDescription = null;
            this.dManagedFilesAreaPanel.AccessibleName = null;
            resources.ApplyResources(this.dManagedFilesAreaPanel, "dManagedFilesAreaPanel");
            this.dManagedFilesAreaPanel.BackgroundImage = null;
            this.dManagedFilesAreaPanel.Controls.Add(this.dMngRemoveButton);
            this.dManagedFilesAreaPanel.Controls.Add(this.dMngAdditionButton);
            this.dManagedFilesAreaPanel.Controls.Add(this.dMngOpenSelectedButton);
            this.dManagedFilesAreaPanel.Controls.Add(this.dManagedFileList);
            this.dManagedFilesAreaPanel.Font = null;
            this.dManagedFilesAreaPanel.Name = "dManagedFilesAreaPanel";
            // 
            // dMngRemoveButton
            // 
            this.dMngRemoveButton.AccessibleDescription = null;
            this.dMngRemoveButton.AccessibleName = null;
            resources.ApplyResources(this.dMngRemoveButton, "dMngRemoveButton");
            this.dMngRemoveButton.BackgroundImage = null;
            this.dMngRemoveButton.Font = null;
            this.dMngRemoveButton.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_DataFile_Delete;
            this.dMngRemoveButton.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dMngRemoveButton.MinimumSize = new System.Drawing.Size(40, 40);
            this.dMngRemoveButton.Name = "dMngRemoveButton";
            // 
            // dMngAdditionButton
            // 
            this.dMngAdditionButton.AccessibleDescription = null;
            this.dMngAdditionButton.AccessibleName = null;
            resources.ApplyResources(this.dMngAdditionButton, "dMngAdditionButton");
            this.dMngAdditionButton.BackgroundImage = null;
            this.dMngAdditionButton.Font = null;
            this.dMngAdditionButton.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_DataFile_AddProject;
            this.dMngAdditionButton.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dMngAdditionButton.MinimumSize = new System.Drawing.Size(40, 40);
            this.dMngAdditionButton.Name = "dMngAdditionButton";
            // 
            // dMngOpenSelectedButton
            // 
            this.dMngOpenSelectedButton.AccessibleDescription = null;
            this.dMngOpenSelectedButton.AccessibleName = null;
            resources.ApplyResources(this.dMngOpenSelectedButton, "dMngOpenSelectedButton");
            this.dMngOpenSelectedButton.BackgroundImage = null;
            this.dMngOpenSelectedButton.Font = null;
            this.dMngOpenSelectedButton.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_DataFile_Open;
            this.dMngOpenSelectedButton.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dMngOpenSelectedButton.MinimumSize = new System.Drawing.Size(40, 40);
            this.dMngOpenSelectedButton.Name = "dMngOpenSelectedButton";
            // 
            // dUnmanagedFilesAreaPanel
            // 
            this.dUnmanagedFilesAreaPanel.AccessibleDescription = null;
            this.dUnmanagedFilesAreaPanel.AccessibleName = null;
            resources.ApplyResources(this.dUnmanagedFilesAreaPanel, "dUnmanagedFilesAreaPanel");
            this.dUnmanagedFilesAreaPanel.BackgroundImage = null;
            this.dUnmanagedFilesAreaPanel.Controls.Add(this.dUnmngOpenChoosedButton);
            this.dUnmanagedFilesAreaPanel.Font = null;
            this.dUnmanagedFilesAreaPanel.Name = "dUnmanagedFilesAreaPanel";
            // 
            // dUnmngOpenChoosedButton
            // 
            this.dUnmngOpenChoosedButton.AccessibleDescription = null;
            this.dUnmngOpenChoosedButton.AccessibleName = null;
            resources.ApplyResources(this.dUnmngOpenChoosedButton, "dUnmngOpenChoosedButton");
            this.dUnmngOpenChoosedButton.BackgroundImage = null;
            this.dUnmngOpenChoosedButton.Font = null;
            this.dUnmngOpenChoosedButton.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_DataFile_OpenAny;
            this.dUnmngOpenChoosedButton.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dUnmngOpenChoosedButton.MinimumSize = new System.Drawing.Size(40, 40);
            this.dUnmngOpenChoosedButton.Name = "dUnmngOpenChoosedButton";
            // 
            // dDependFilesCaption
            // 
            this.dDependFilesCaption.AccessibleDescription = null;
            this.dDependFilesCaption.AccessibleName = null;
            resources.ApplyResources(this.dDependFilesCaption, "dDependFilesCaption");
            this.dDependFilesCaption.Font = null;
            this.dDependFilesCaption.Name = "dDependFilesCaption";
            // 
            // dCategoryCaption
            // 
            this.dCategoryCaption.AccessibleDescription = null;
            this.dCategoryCaption.AccessibleName = null;
            resources.ApplyResources(this.dCategoryCaption, "dCategoryCaption");
            this.dCategoryCaption.Name = "dCategoryCaption";
            // 
            // DataFilePanelBase
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dManagedFilesAreaPanel);
            this.Controls.Add(this.dProjectFilesCaption);
            this.Controls.Add(this.dUnmanagedFilesAreaPanel);
            this.Controls.Add(this.dDependFilesCaption);
            this.Controls.Add(this.dCategoryCaption);
            this.Font = null;
            this.Name = "DataFilePanelBase";
            this.TitleIconImage = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.PanelIcon_DataFile;
            this.Controls.SetChildIndex(this.dCategoryCaption, 0);
            this.Controls.SetChildIndex(this.dDependFilesCaption, 0);
            this.Controls.SetChildIndex(this.dUnmanagedFilesAreaPanel, 0);
            this.Controls.SetChildIndex(this.dProjectFilesCaption, 0);
            this.Controls.SetChildIndex(this.dManagedFilesAreaPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dManagedFileList)).EndInit();
            this.dManagedFilesContextMenu.ResumeLayout(false);
            this.dManagedFilesAreaPanel.ResumeLayout(false);
            this.dUnmanagedFilesAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
