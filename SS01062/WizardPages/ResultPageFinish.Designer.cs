namespace CalvaVik.SetupSystem.SS01062.WizardPages
{
	partial class ResultPageFinish
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultPageFinish));
			this.dgvMeasureVal = new System.Windows.Forms.DataGridView();
			this.dgvMeasureVal_Parameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvMeasureVal_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvMeasureVal_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvAdjustRes = new System.Windows.Forms.DataGridView();
			this.dgvAdjustRes_Parameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvAdjustRes_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvAdjustRes_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvMeasureVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvAdjustRes)).BeginInit();
			this.SuspendLayout();
			this.grpMeasVal.Controls.Add(this.dgvMeasureVal);
			this.grpAdjustRes.Controls.Add(this.dgvAdjustRes);
			foreach (System.Windows.Forms.DataGridView dgv in new[] { this.dgvMeasureVal, this.dgvAdjustRes })
			{
				dgv.AllowUserToAddRows = false;
				dgv.AllowUserToDeleteRows = false;
				dgv.AllowUserToResizeRows = false;
				dgv.ReadOnly = true;
				dgv.RowHeadersVisible = false;
				dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			}
			this.dgvMeasureVal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dgvMeasureVal_Parameter, this.dgvMeasureVal_Value, this.dgvMeasureVal_Unit});
			this.dgvAdjustRes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dgvAdjustRes_Parameter, this.dgvAdjustRes_Value, this.dgvAdjustRes_Unit});
			resources.ApplyResources(this.dgvMeasureVal, "dgvMeasureVal");
			this.dgvMeasureVal.Name = "dgvMeasureVal";
			resources.ApplyResources(this.dgvMeasureVal_Parameter, "dgvMeasureVal_Parameter");
			this.dgvMeasureVal_Parameter.DataPropertyName = "Name";
			resources.ApplyResources(this.dgvMeasureVal_Value, "dgvMeasureVal_Value");
			this.dgvMeasureVal_Value.DataPropertyName = "Valstring";
			resources.ApplyResources(this.dgvMeasureVal_Unit, "dgvMeasureVal_Unit");
			this.dgvMeasureVal_Unit.DataPropertyName = "Unit";
			resources.ApplyResources(this.dgvAdjustRes, "dgvAdjustRes");
			this.dgvAdjustRes.Name = "dgvAdjustRes";
			resources.ApplyResources(this.dgvAdjustRes_Parameter, "dgvAdjustRes_Parameter");
			this.dgvAdjustRes_Parameter.DataPropertyName = "Name";
			resources.ApplyResources(this.dgvAdjustRes_Value, "dgvAdjustRes_Value");
			this.dgvAdjustRes_Value.DataPropertyName = "Valstring";
			resources.ApplyResources(this.dgvAdjustRes_Unit, "dgvAdjustRes_Unit");
			this.dgvAdjustRes_Unit.DataPropertyName = "Unit";
			resources.ApplyResources(this, "$this");
			this.Name = "ResultPageFinish";
			((System.ComponentModel.ISupportInitialize)(this.dgvMeasureVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvAdjustRes)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView dgvMeasureVal;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvMeasureVal_Parameter;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvMeasureVal_Value;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvMeasureVal_Unit;
		private System.Windows.Forms.DataGridView dgvAdjustRes;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvAdjustRes_Parameter;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvAdjustRes_Value;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvAdjustRes_Unit;
	}
}
