namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    partial class TabCompareFile
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabCompareFile));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dGraphOverlap = new System.Windows.Forms.CheckBox();
            this.dForegroundLabel = new System.Windows.Forms.Label();
            this.dForegroundSelector = new System.Windows.Forms.ComboBox();
            this.dAddButton = new System.Windows.Forms.Button();
            this.dDeleteButton = new System.Windows.Forms.Button();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenu_Show = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Hide = new System.Windows.Forms.ToolStripMenuItem();
            this.dMeasureInfoContextMenu_Separator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenu_AddFile = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_DelFile = new System.Windows.Forms.ToolStripMenuItem();
            this.dMeasureDataList = new CalvaVik.SetupSystem.SS00020.ExcelLikeDataGridView();
            this.dMeasureDataList_VisibleColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dMeasureDataList_NoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMeasureDataList_FileColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMeasureDataList_PathColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMeasureDataList_DateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMeasureDataList_CtrlNumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMeasureDataList_CommentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dMeasureDataList)).BeginInit();
            this.SuspendLayout();
            // 
            // dGraphOverlap
            // 
            this.dGraphOverlap.AccessibleDescription = null;
            this.dGraphOverlap.AccessibleName = null;
            resources.ApplyResources(this.dGraphOverlap, "dGraphOverlap");
            this.dGraphOverlap.BackgroundImage = null;
            this.dGraphOverlap.Font = null;
            this.dGraphOverlap.Name = "dGraphOverlap";
            this.dGraphOverlap.UseVisualStyleBackColor = true;
            // 
            // dForegroundLabel
            // 
            this.dForegroundLabel.AccessibleDescription = null;
            this.dForegroundLabel.AccessibleName = null;
            resources.ApplyResources(this.dForegroundLabel, "dForegroundLabel");
            this.dForegroundLabel.Font = null;
            this.dForegroundLabel.Name = "dForegroundLabel";
            // 
            // dForegroundSelector
            // 
            this.dForegroundSelector.AccessibleDescription = null;
            this.dForegroundSelector.AccessibleName = null;
            resources.ApplyResources(this.dForegroundSelector, "dForegroundSelector");
            this.dForegroundSelector.BackgroundImage = null;
            this.dForegroundSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dForegroundSelector.DropDownWidth = 79;
            this.dForegroundSelector.Font = null;
            this.dForegroundSelector.FormattingEnabled = true;
            this.dForegroundSelector.Items.AddRange(new object[] {
            resources.GetString("dForegroundSelector.Items"),
            resources.GetString("dForegroundSelector.Items1"),
            resources.GetString("dForegroundSelector.Items2"),
            resources.GetString("dForegroundSelector.Items3"),
            resources.GetString("dForegroundSelector.Items4"),
            resources.GetString("dForegroundSelector.Items5"),
            resources.GetString("dForegroundSelector.Items6"),
            resources.GetString("dForegroundSelector.Items7"),
            resources.GetString("dForegroundSelector.Items8"),
            resources.GetString("dForegroundSelector.Items9"),
            resources.GetString("dForegroundSelector.Items10"),
            resources.GetString("dForegroundSelector.Items11"),
            resources.GetString("dForegroundSelector.Items12"),
            resources.GetString("dForegroundSelector.Items13"),
            resources.GetString("dForegroundSelector.Items14"),
            resources.GetString("dForegroundSelector.Items15"),
            resources.GetString("dForegroundSelector.Items16")});
            this.dForegroundSelector.Name = "dForegroundSelector";
            // 
            // dAddButton
            // 
            this.dAddButton.AccessibleDescription = null;
            this.dAddButton.AccessibleName = null;
            resources.ApplyResources(this.dAddButton, "dAddButton");
            this.dAddButton.BackgroundImage = null;
            this.dAddButton.Font = null;
            this.dAddButton.Name = "dAddButton";
            this.dAddButton.UseVisualStyleBackColor = true;
            // 
            // dDeleteButton
            // 
            this.dDeleteButton.AccessibleDescription = null;
            this.dDeleteButton.AccessibleName = null;
            resources.ApplyResources(this.dDeleteButton, "dDeleteButton");
            this.dDeleteButton.BackgroundImage = null;
            this.dDeleteButton.Font = null;
            this.dDeleteButton.Name = "dDeleteButton";
            this.dDeleteButton.UseVisualStyleBackColor = true;
            // 
            // contextMenu
            // 
            this.contextMenu.AccessibleDescription = null;
            this.contextMenu.AccessibleName = null;
            resources.ApplyResources(this.contextMenu, "contextMenu");
            this.contextMenu.BackgroundImage = null;
            this.contextMenu.Font = null;
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenu_Show,
            this.contextMenu_Hide,
            this.dMeasureInfoContextMenu_Separator,
            this.contextMenu_AddFile,
            this.contextMenu_DelFile});
            this.contextMenu.Name = "contextMenu";
            // 
            // contextMenu_Show
            // 
            this.contextMenu_Show.AccessibleDescription = null;
            this.contextMenu_Show.AccessibleName = null;
            resources.ApplyResources(this.contextMenu_Show, "contextMenu_Show");
            this.contextMenu_Show.BackgroundImage = null;
            this.contextMenu_Show.Name = "contextMenu_Show";
            this.contextMenu_Show.ShortcutKeyDisplayString = null;
            // 
            // contextMenu_Hide
            // 
            this.contextMenu_Hide.AccessibleDescription = null;
            this.contextMenu_Hide.AccessibleName = null;
            resources.ApplyResources(this.contextMenu_Hide, "contextMenu_Hide");
            this.contextMenu_Hide.BackgroundImage = null;
            this.contextMenu_Hide.Name = "contextMenu_Hide";
            this.contextMenu_Hide.ShortcutKeyDisplayString = null;
            // 
            // dMeasureInfoContextMenu_Separator
            // 
            this.dMeasureInfoContextMenu_Separator.AccessibleDescription = null;
            this.dMeasureInfoContextMenu_Separator.AccessibleName = null;
            resources.ApplyResources(this.dMeasureInfoContextMenu_Separator, "dMeasureInfoContextMenu_Separator");
            this.dMeasureInfoContextMenu_Separator.Name = "dMeasureInfoContextMenu_Separator";
            // 
            // contextMenu_AddFile
            // 
            this.contextMenu_AddFile.AccessibleDescription = null;
            this.contextMenu_AddFile.AccessibleName = null;
            resources.ApplyResources(this.contextMenu_AddFile, "contextMenu_AddFile");
            this.contextMenu_AddFile.BackgroundImage = null;
            this.contextMenu_AddFile.Name = "contextMenu_AddFile";
            this.contextMenu_AddFile.ShortcutKeyDisplayString = null;
            // 
            // contextMenu_DelFile
            // 
            this.contextMenu_DelFile.AccessibleDescription = null;
            this.contextMenu_DelFile.AccessibleName = null;
            resources.ApplyResources(this.contextMenu_DelFile, "contextMenu_DelFile");
            this.contextMenu_DelFile.BackgroundImage = null;
            this.contextMenu_DelFile.Name = "contextMenu_DelFile";
            this.contextMenu_DelFile.ShortcutKeyDisplayString = null;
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
            this.dMeasureDataList_FileColumn,
            this.dMeasureDataList_PathColumn,
            this.dMeasureDataList_DateColumn,
            this.dMeasureDataList_CtrlNumColumn,
            this.dMeasureDataList_CommentColumn});
            this.dMeasureDataList.ContextMenuStrip = this.contextMenu;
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
            // dMeasureDataList_FileColumn
            // 
            resources.ApplyResources(this.dMeasureDataList_FileColumn, "dMeasureDataList_FileColumn");
            this.dMeasureDataList_FileColumn.Name = "dMeasureDataList_FileColumn";
            this.dMeasureDataList_FileColumn.ReadOnly = true;
            this.dMeasureDataList_FileColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dMeasureDataList_PathColumn
            // 
            resources.ApplyResources(this.dMeasureDataList_PathColumn, "dMeasureDataList_PathColumn");
            this.dMeasureDataList_PathColumn.Name = "dMeasureDataList_PathColumn";
            this.dMeasureDataList_PathColumn.ReadOnly = true;
            this.dMeasureDataList_PathColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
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
            // dMeasureDataList_CtrlNumColumn
            // 
            resources.ApplyResources(this.dMeasureDataList_CtrlNumColumn, "dMeasureDataList_CtrlNumColumn");
            this.dMeasureDataList_CtrlNumColumn.Name = "dMeasureDataList_CtrlNumColumn";
            this.dMeasureDataList_CtrlNumColumn.ReadOnly = true;
            this.dMeasureDataList_CtrlNumColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dMeasureDataList_CommentColumn
            // 
            resources.ApplyResources(this.dMeasureDataList_CommentColumn, "dMeasureDataList_CommentColumn");
            this.dMeasureDataList_CommentColumn.Name = "dMeasureDataList_CommentColumn";
            this.dMeasureDataList_CommentColumn.ReadOnly = true;
            this.dMeasureDataList_CommentColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // TabCompareFile
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dDeleteButton);
            this.Controls.Add(this.dAddButton);
            this.Controls.Add(this.dMeasureDataList);
            this.Controls.Add(this.dForegroundSelector);
            this.Controls.Add(this.dForegroundLabel);
            this.Controls.Add(this.dGraphOverlap);
            this.Font = null;
            this.Name = "TabCompareFile";
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dMeasureDataList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox dGraphOverlap;
        private System.Windows.Forms.Label dForegroundLabel;
        private System.Windows.Forms.ComboBox dForegroundSelector;
        private CalvaVik.SetupSystem.SS00020.ExcelLikeDataGridView dMeasureDataList;
        private System.Windows.Forms.Button dAddButton;
        private System.Windows.Forms.Button dDeleteButton;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextMenu_Show;
        private System.Windows.Forms.ToolStripMenuItem contextMenu_Hide;
        private System.Windows.Forms.ToolStripSeparator dMeasureInfoContextMenu_Separator;
        private System.Windows.Forms.ToolStripMenuItem contextMenu_AddFile;
        private System.Windows.Forms.ToolStripMenuItem contextMenu_DelFile;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dMeasureDataList_VisibleColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dMeasureDataList_NoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dMeasureDataList_FileColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dMeasureDataList_PathColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dMeasureDataList_DateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dMeasureDataList_CtrlNumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dMeasureDataList_CommentColumn;
    }
}
