namespace CalvaVik.SetupSystem.SS01062.WizardPages
{
    partial class ResultPageError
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultPageError));
            this.dgvMeasureVal = new System.Windows.Forms.DataGridView();
            this.dgvMeasureVal_Parameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvMeasureVal_WhenError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvMeasureVal_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtErrorMessage = new System.Windows.Forms.TextBox();
            this.grpAdjustRes.SuspendLayout();
            this.grpMeasVal.SuspendLayout();
            this.pnlResult.SuspendLayout();
            this.pnlOperation.SuspendLayout();
            this.pnlHelpButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dButtonsHelp)).BeginInit();
            this.grpGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMeasureVal)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAdjustRes
            // 
            this.grpAdjustRes.AccessibleDescription = null;
            this.grpAdjustRes.AccessibleName = null;
            resources.ApplyResources(this.grpAdjustRes, "grpAdjustRes");
            this.grpAdjustRes.BackgroundImage = null;
            this.grpAdjustRes.Controls.Add(this.txtErrorMessage);
            this.grpAdjustRes.Font = null;
            this.dHelpTooltipButtons.SetToolTip(this.grpAdjustRes, resources.GetString("grpAdjustRes.ToolTip"));
            // 
            // grpMeasVal
            // 
            this.grpMeasVal.AccessibleDescription = null;
            this.grpMeasVal.AccessibleName = null;
            resources.ApplyResources(this.grpMeasVal, "grpMeasVal");
            this.grpMeasVal.BackgroundImage = null;
            this.grpMeasVal.Controls.Add(this.dgvMeasureVal);
            this.grpMeasVal.Font = null;
            this.dHelpTooltipButtons.SetToolTip(this.grpMeasVal, resources.GetString("grpMeasVal.ToolTip"));
            // 
            // grpAnalogChs
            // 
            this.grpAnalogChs.AccessibleDescription = null;
            this.grpAnalogChs.AccessibleName = null;
            resources.ApplyResources(this.grpAnalogChs, "grpAnalogChs");
            this.grpAnalogChs.BackgroundImage = null;
            this.grpAnalogChs.Font = null;
            this.dHelpTooltipButtons.SetToolTip(this.grpAnalogChs, resources.GetString("grpAnalogChs.ToolTip"));
            // 
            // ctrlGraphTrace
            // 
            this.ctrlGraphTrace.AccessibleDescription = null;
            this.ctrlGraphTrace.AccessibleName = null;
            resources.ApplyResources(this.ctrlGraphTrace, "ctrlGraphTrace");
            this.ctrlGraphTrace.BackgroundImage = null;
            this.ctrlGraphTrace.Font = null;
            this.dHelpTooltipButtons.SetToolTip(this.ctrlGraphTrace, resources.GetString("ctrlGraphTrace.ToolTip"));
            // 
            // pnlResult
            // 
            this.pnlResult.AccessibleDescription = null;
            this.pnlResult.AccessibleName = null;
            resources.ApplyResources(this.pnlResult, "pnlResult");
            this.pnlResult.BackgroundImage = null;
            this.pnlResult.Font = null;
            this.dHelpTooltipButtons.SetToolTip(this.pnlResult, resources.GetString("pnlResult.ToolTip"));
            // 
            // pnlOperation
            // 
            this.pnlOperation.AccessibleDescription = null;
            this.pnlOperation.AccessibleName = null;
            resources.ApplyResources(this.pnlOperation, "pnlOperation");
            this.pnlOperation.BackgroundImage = null;
            this.pnlOperation.Font = null;
            this.dHelpTooltipButtons.SetToolTip(this.pnlOperation, resources.GetString("pnlOperation.ToolTip"));
            // 
            // pnlHelpButtons
            // 
            this.pnlHelpButtons.AccessibleDescription = null;
            this.pnlHelpButtons.AccessibleName = null;
            resources.ApplyResources(this.pnlHelpButtons, "pnlHelpButtons");
            this.pnlHelpButtons.BackgroundImage = null;
            this.pnlHelpButtons.Font = null;
            this.dHelpTooltipButtons.SetToolTip(this.pnlHelpButtons, resources.GetString("pnlHelpButtons.ToolTip"));
            // 
            // dButtonsHelp
            // 
            this.dButtonsHelp.AccessibleDescription = null;
            this.dButtonsHelp.AccessibleName = null;
            resources.ApplyResources(this.dButtonsHelp, "dButtonsHelp");
            this.dButtonsHelp.BackgroundImage = null;
            this.dButtonsHelp.Font = null;
            this.dButtonsHelp.ImageLocation = null;
            this.dHelpTooltipButtons.SetToolTip(this.dButtonsHelp, resources.GetString("dButtonsHelp.ToolTip"));
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = null;
            this.lblTitle.AccessibleName = null;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.dHelpTooltipButtons.SetToolTip(this.lblTitle, resources.GetString("lblTitle.ToolTip"));
            // 
            // grpGraph
            // 
            this.grpGraph.AccessibleDescription = null;
            this.grpGraph.AccessibleName = null;
            resources.ApplyResources(this.grpGraph, "grpGraph");
            this.grpGraph.BackgroundImage = null;
            this.grpGraph.Font = null;
            this.dHelpTooltipButtons.SetToolTip(this.grpGraph, resources.GetString("grpGraph.ToolTip"));
            // 
            // dgvMeasureVal
            // 
            this.dgvMeasureVal.AccessibleDescription = null;
            this.dgvMeasureVal.AccessibleName = null;
            this.dgvMeasureVal.AllowUserToAddRows = false;
            this.dgvMeasureVal.AllowUserToDeleteRows = false;
            this.dgvMeasureVal.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvMeasureVal, "dgvMeasureVal");
            this.dgvMeasureVal.BackgroundImage = null;
            this.dgvMeasureVal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMeasureVal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvMeasureVal_Parameter,
            this.dgvMeasureVal_WhenError,
            this.dgvMeasureVal_Unit});
            this.dgvMeasureVal.Font = null;
            this.dgvMeasureVal.Name = "dgvMeasureVal";
            this.dgvMeasureVal.ReadOnly = true;
            this.dgvMeasureVal.RowHeadersVisible = false;
            this.dgvMeasureVal.RowTemplate.Height = 21;
            this.dHelpTooltipButtons.SetToolTip(this.dgvMeasureVal, resources.GetString("dgvMeasureVal.ToolTip"));
            // 
            // dgvMeasureVal_Parameter
            // 
            resources.ApplyResources(this.dgvMeasureVal_Parameter, "dgvMeasureVal_Parameter");
            this.dgvMeasureVal_Parameter.Name = "dgvMeasureVal_Parameter";
            this.dgvMeasureVal_Parameter.ReadOnly = true;
            this.dgvMeasureVal_Parameter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvMeasureVal_WhenError
            // 
            resources.ApplyResources(this.dgvMeasureVal_WhenError, "dgvMeasureVal_WhenError");
            this.dgvMeasureVal_WhenError.Name = "dgvMeasureVal_WhenError";
            this.dgvMeasureVal_WhenError.ReadOnly = true;
            this.dgvMeasureVal_WhenError.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvMeasureVal_Unit
            // 
            resources.ApplyResources(this.dgvMeasureVal_Unit, "dgvMeasureVal_Unit");
            this.dgvMeasureVal_Unit.Name = "dgvMeasureVal_Unit";
            this.dgvMeasureVal_Unit.ReadOnly = true;
            this.dgvMeasureVal_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // txtErrorMessage
            // 
            this.txtErrorMessage.AccessibleDescription = null;
            this.txtErrorMessage.AccessibleName = null;
            resources.ApplyResources(this.txtErrorMessage, "txtErrorMessage");
            this.txtErrorMessage.BackgroundImage = null;
            this.txtErrorMessage.Name = "txtErrorMessage";
            this.txtErrorMessage.ReadOnly = true;
            this.txtErrorMessage.TabStop = false;
            this.dHelpTooltipButtons.SetToolTip(this.txtErrorMessage, resources.GetString("txtErrorMessage.ToolTip"));
            // 
            // ResultPageError
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "ResultPageError";
            this.dHelpTooltipButtons.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.grpAdjustRes.ResumeLayout(false);
            this.grpAdjustRes.PerformLayout();
            this.grpMeasVal.ResumeLayout(false);
            this.pnlResult.ResumeLayout(false);
            this.pnlResult.PerformLayout();
            this.pnlOperation.ResumeLayout(false);
            this.pnlHelpButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dButtonsHelp)).EndInit();
            this.grpGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMeasureVal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvMeasureVal;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvMeasureVal_Parameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvMeasureVal_WhenError;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvMeasureVal_Unit;
        private System.Windows.Forms.TextBox txtErrorMessage;
    }
}
