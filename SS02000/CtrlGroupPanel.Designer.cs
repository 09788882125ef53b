namespace CalvaVik.SetupSystem.SS02000
{
	partial class CtrlGroupPanel
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlGroupPanel));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvParameter = new System.Windows.Forms.DataGridView();
			this.colRebootString = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCheckProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colParameterLevelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNowValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colInputValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLimitLower = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLimitUpper = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStandardValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colVisible = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSetupVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvParameter
			// 
			this.dgvParameter.AccessibleDescription = null;
			this.dgvParameter.AccessibleName = null;
			this.dgvParameter.AllowUserToAddRows = false;
			this.dgvParameter.AllowUserToDeleteRows = false;
			this.dgvParameter.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dgvParameter, "dgvParameter");
			this.dgvParameter.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvParameter.BackgroundImage = null;
			this.dgvParameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colRebootString,
			this.colCheckProperty,
			this.colAddress,
			this.colGroupName,
			this.colID,
			this.colSymbol,
			this.colName,
			this.colParameterLevelName,
			this.colNowValue,
			this.colUnit,
			this.colInputValue,
			this.colLimitLower,
			this.colLimitUpper,
			this.colStandardValue,
			this.colVisible,
			this.colTimeStamp,
			this.colSetupVersion});
			this.dgvParameter.Font = null;
			this.dgvParameter.MultiSelect = false;
			this.dgvParameter.Name = "dgvParameter";
			this.dgvParameter.ReadOnly = true;
			this.dgvParameter.RowHeadersVisible = false;
			this.dgvParameter.RowTemplate.Height = 21;
			this.dgvParameter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvParameter.ShowCellToolTips = false;
			this.dgvParameter.StandardTab = true;
			this.dgvParameter.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvParameter_RowPrePaint);
			// 
			// colRebootString
			// 
			this.colRebootString.DataPropertyName = "RebootString";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colRebootString.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.colRebootString, "colRebootString");
			this.colRebootString.Name = "colRebootString";
			this.colRebootString.ReadOnly = true;
			// 
			// colCheckProperty
			// 
			this.colCheckProperty.DataPropertyName = "CheckPropertyDisplay";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colCheckProperty.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.colCheckProperty, "colCheckProperty");
			this.colCheckProperty.Name = "colCheckProperty";
			this.colCheckProperty.ReadOnly = true;
			// 
			// colAddress
			// 
			this.colAddress.DataPropertyName = "Address";
			dataGridViewCellStyle3.Format = "X6";
			this.colAddress.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.colAddress, "colAddress");
			this.colAddress.Name = "colAddress";
			this.colAddress.ReadOnly = true;
			// 
			// colGroupName
			// 
			this.colGroupName.DataPropertyName = "GroupName";
			resources.ApplyResources(this.colGroupName, "colGroupName");
			this.colGroupName.Name = "colGroupName";
			this.colGroupName.ReadOnly = true;
			// 
			// colID
			// 
			this.colID.DataPropertyName = "ID";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.Format = "X2";
			this.colID.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.colID, "colID");
			this.colID.Name = "colID";
			this.colID.ReadOnly = true;
			// 
			// colSymbol
			// 
			this.colSymbol.DataPropertyName = "Symbol";
			resources.ApplyResources(this.colSymbol, "colSymbol");
			this.colSymbol.Name = "colSymbol";
			this.colSymbol.ReadOnly = true;
			// 
			// colName
			// 
			this.colName.DataPropertyName = "Name";
			resources.ApplyResources(this.colName, "colName");
			this.colName.Name = "colName";
			this.colName.ReadOnly = true;
			// 
			// colParameterLevelName
			// 
			this.colParameterLevelName.DataPropertyName = "ParameterLevelName";
			resources.ApplyResources(this.colParameterLevelName, "colParameterLevelName");
			this.colParameterLevelName.Name = "colParameterLevelName";
			this.colParameterLevelName.ReadOnly = true;
			// 
			// colNowValue
			// 
			this.colNowValue.DataPropertyName = "NowValueDisplayString";
			resources.ApplyResources(this.colNowValue, "colNowValue");
			this.colNowValue.Name = "colNowValue";
			this.colNowValue.ReadOnly = true;
			// 
			// colUnit
			// 
			this.colUnit.DataPropertyName = "Unit";
			resources.ApplyResources(this.colUnit, "colUnit");
			this.colUnit.Name = "colUnit";
			this.colUnit.ReadOnly = true;
			// 
			// colInputValue
			// 
			this.colInputValue.DataPropertyName = "InputValueDisplayString";
			resources.ApplyResources(this.colInputValue, "colInputValue");
			this.colInputValue.Name = "colInputValue";
			this.colInputValue.ReadOnly = true;
			// 
			// colLimitLower
			// 
			this.colLimitLower.DataPropertyName = "LimitLowerDisplayString";
			resources.ApplyResources(this.colLimitLower, "colLimitLower");
			this.colLimitLower.Name = "colLimitLower";
			this.colLimitLower.ReadOnly = true;
			// 
			// colLimitUpper
			// 
			this.colLimitUpper.DataPropertyName = "LimitUpperDisplayString";
			resources.ApplyResources(this.colLimitUpper, "colLimitUpper");
			this.colLimitUpper.Name = "colLimitUpper";
			this.colLimitUpper.ReadOnly = true;
			// 
			// colStandardValue
			// 
			this.colStandardValue.DataPropertyName = "StandardValueDisplayString";
			resources.ApplyResources(this.colStandardValue, "colStandardValue");
			this.colStandardValue.Name = "colStandardValue";
			this.colStandardValue.ReadOnly = true;
			// 
			// colVisible
			// 
			this.colVisible.DataPropertyName = "Visible";
			resources.ApplyResources(this.colVisible, "colVisible");
			this.colVisible.Name = "colVisible";
			this.colVisible.ReadOnly = true;
			// 
			// colTimeStamp
			// 
			this.colTimeStamp.DataPropertyName = "TimeStampDisplayString";
			resources.ApplyResources(this.colTimeStamp, "colTimeStamp");
			this.colTimeStamp.Name = "colTimeStamp";
			this.colTimeStamp.ReadOnly = true;
			// 
			// colSetupVersion
			// 
			this.colSetupVersion.DataPropertyName = "SetupVersion";
			resources.ApplyResources(this.colSetupVersion, "colSetupVersion");
			this.colSetupVersion.Name = "colSetupVersion";
			this.colSetupVersion.ReadOnly = true;
			// 
			// CtrlGroupPanel
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.dgvParameter);
			this.Font = null;
			this.Name = "CtrlGroupPanel";
			((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		protected System.Windows.Forms.DataGridViewTextBoxColumn colRebootString;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colCheckProperty;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colGroupName;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colID;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colSymbol;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colName;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colParameterLevelName;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colNowValue;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colInputValue;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colLimitLower;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colLimitUpper;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colStandardValue;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colVisible;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colTimeStamp;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colSetupVersion;
		protected System.Windows.Forms.DataGridView dgvParameter;
	}
}
