namespace CalvaVik.SetupSystem.SS00100.Dialog
{
    partial class ParamListForm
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamListForm));
            System.Windows.Forms.DataGridViewCellStyle addressCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle groupIdCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dCaption = new System.Windows.Forms.Label();
            this.dParamGrid = new System.Windows.Forms.DataGridView();
            this.dParamGrid_AddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dParamGrid_GroupColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dParamGrid_GroupIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dParamGrid_ParamNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dParamGrid_CurrentValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dParamGrid_UnitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dContentPanel = new System.Windows.Forms.Panel();
            this.dAccept = new System.Windows.Forms.Button();
            this.dHeaderPanel = new System.Windows.Forms.Panel();
            this.dFooterPanel = new System.Windows.Forms.Panel();
            this.dModelPanel = new System.Windows.Forms.Panel();
            this.dAmpMotorModel = new CalvaVik.SetupSystem.SS00020.CtrlAmpMotorTypeName();
            ((System.ComponentModel.ISupportInitialize)(this.dParamGrid)).BeginInit();
            this.dContentPanel.SuspendLayout();
            this.dHeaderPanel.SuspendLayout();
            this.dFooterPanel.SuspendLayout();
            this.dModelPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dCaption
            // 
            this.dCaption.AccessibleDescription = null;
            this.dCaption.AccessibleName = null;
            resources.ApplyResources(this.dCaption, "dCaption");
            this.dCaption.AutoEllipsis = true;
            this.dCaption.Font = null;
            this.dCaption.Name = "dCaption";
            // 
            // dParamGrid
            // 
            this.dParamGrid.AccessibleDescription = null;
            this.dParamGrid.AccessibleName = null;
            this.dParamGrid.AllowUserToAddRows = false;
            this.dParamGrid.AllowUserToDeleteRows = false;
            this.dParamGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dParamGrid, "dParamGrid");
            this.dParamGrid.BackgroundImage = null;
            this.dParamGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dParamGrid_AddressColumn,
            this.dParamGrid_GroupColumn,
            this.dParamGrid_GroupIdColumn,
            this.dParamGrid_ParamNameColumn,
            this.dParamGrid_CurrentValueColumn,
            this.dParamGrid_UnitColumn});
            this.dParamGrid.Font = null;
            this.dParamGrid.Name = "dParamGrid";
            this.dParamGrid.RowHeadersVisible = false;
            this.dParamGrid.RowTemplate.Height = 21;
            // 
            // dParamGrid_AddressColumn
            // 
            addressCellStyle.Format = "X6";
            this.dParamGrid_AddressColumn.DefaultCellStyle = addressCellStyle;
            resources.ApplyResources(this.dParamGrid_AddressColumn, "dParamGrid_AddressColumn");
            this.dParamGrid_AddressColumn.Name = "dParamGrid_AddressColumn";
            this.dParamGrid_AddressColumn.ReadOnly = true;
            // 
            // dParamGrid_GroupColumn
            // 
            resources.ApplyResources(this.dParamGrid_GroupColumn, "dParamGrid_GroupColumn");
            this.dParamGrid_GroupColumn.Name = "dParamGrid_GroupColumn";
            this.dParamGrid_GroupColumn.ReadOnly = true;
            // 
            // dParamGrid_GroupIdColumn
            // 
            groupIdCellStyle.Format = "X2";
            this.dParamGrid_GroupIdColumn.DefaultCellStyle = groupIdCellStyle;
            resources.ApplyResources(this.dParamGrid_GroupIdColumn, "dParamGrid_GroupIdColumn");
            this.dParamGrid_GroupIdColumn.Name = "dParamGrid_GroupIdColumn";
            this.dParamGrid_GroupIdColumn.ReadOnly = true;
            // 
            // dParamGrid_ParamNameColumn
            // 
            this.dParamGrid_ParamNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dParamGrid_ParamNameColumn, "dParamGrid_ParamNameColumn");
            this.dParamGrid_ParamNameColumn.Name = "dParamGrid_ParamNameColumn";
            this.dParamGrid_ParamNameColumn.ReadOnly = true;
            // 
            // dParamGrid_CurrentValueColumn
            // 
            resources.ApplyResources(this.dParamGrid_CurrentValueColumn, "dParamGrid_CurrentValueColumn");
            this.dParamGrid_CurrentValueColumn.Name = "dParamGrid_CurrentValueColumn";
            this.dParamGrid_CurrentValueColumn.ReadOnly = true;
            // 
            // dParamGrid_UnitColumn
            // 
            resources.ApplyResources(this.dParamGrid_UnitColumn, "dParamGrid_UnitColumn");
            this.dParamGrid_UnitColumn.Name = "dParamGrid_UnitColumn";
            this.dParamGrid_UnitColumn.ReadOnly = true;
            // 
            // dContentPanel
            // 
            this.dContentPanel.AccessibleDescription = null;
            this.dContentPanel.AccessibleName = null;
            resources.ApplyResources(this.dContentPanel, "dContentPanel");
            this.dContentPanel.BackgroundImage = null;
            this.dContentPanel.Controls.Add(this.dParamGrid);
            this.dContentPanel.Font = null;
            this.dContentPanel.Name = "dContentPanel";
            // 
            // dAccept
            // 
            this.dAccept.AccessibleDescription = null;
            this.dAccept.AccessibleName = null;
            resources.ApplyResources(this.dAccept, "dAccept");
            this.dAccept.BackgroundImage = null;
            this.dAccept.Font = null;
            this.dAccept.Name = "dAccept";
            this.dAccept.UseVisualStyleBackColor = true;
            // 
            // dHeaderPanel
            // 
            this.dHeaderPanel.AccessibleDescription = null;
            this.dHeaderPanel.AccessibleName = null;
            resources.ApplyResources(this.dHeaderPanel, "dHeaderPanel");
            this.dHeaderPanel.BackgroundImage = null;
            this.dHeaderPanel.Controls.Add(this.dCaption);
            this.dHeaderPanel.Font = null;
            this.dHeaderPanel.Name = "dHeaderPanel";
            // 
            // dFooterPanel
            // 
            this.dFooterPanel.AccessibleDescription = null;
            this.dFooterPanel.AccessibleName = null;
            resources.ApplyResources(this.dFooterPanel, "dFooterPanel");
            this.dFooterPanel.BackgroundImage = null;
            this.dFooterPanel.Controls.Add(this.dAccept);
            this.dFooterPanel.Font = null;
            this.dFooterPanel.Name = "dFooterPanel";
            // 
            // dModelPanel
            // 
            this.dModelPanel.AccessibleDescription = null;
            this.dModelPanel.AccessibleName = null;
            resources.ApplyResources(this.dModelPanel, "dModelPanel");
            this.dModelPanel.BackgroundImage = null;
            this.dModelPanel.Controls.Add(this.dAmpMotorModel);
            this.dModelPanel.Font = null;
            this.dModelPanel.Name = "dModelPanel";
            // 
            // dAmpMotorModel
            // 
            this.dAmpMotorModel.AccessibleDescription = null;
            this.dAmpMotorModel.AccessibleName = null;
            this.dAmpMotorModel.AmpTypeName = "";
            resources.ApplyResources(this.dAmpMotorModel, "dAmpMotorModel");
            this.dAmpMotorModel.BackgroundImage = null;
            this.dAmpMotorModel.Font = null;
            this.dAmpMotorModel.MotorTypeName = "";
            this.dAmpMotorModel.Name = "dAmpMotorModel";
            // 
            // ParamListForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dContentPanel);
            this.Controls.Add(this.dFooterPanel);
            this.Controls.Add(this.dHeaderPanel);
            this.Controls.Add(this.dModelPanel);
            this.Font = null;
            this.Icon = null;
            this.Name = "ParamListForm";
            ((System.ComponentModel.ISupportInitialize)(this.dParamGrid)).EndInit();
            this.dContentPanel.ResumeLayout(false);
            this.dHeaderPanel.ResumeLayout(false);
            this.dFooterPanel.ResumeLayout(false);
            this.dModelPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label dCaption;
        private System.Windows.Forms.DataGridView dParamGrid;
        private System.Windows.Forms.Panel dContentPanel;
        private System.Windows.Forms.Button dAccept;
        private System.Windows.Forms.Panel dHeaderPanel;
        private System.Windows.Forms.Panel dFooterPanel;
        private System.Windows.Forms.Panel dModelPanel;
        private CalvaVik.SetupSystem.SS00020.CtrlAmpMotorTypeName dAmpMotorModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dParamGrid_AddressColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dParamGrid_GroupColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dParamGrid_GroupIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dParamGrid_ParamNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dParamGrid_CurrentValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dParamGrid_UnitColumn;
    }
}
