namespace CalvaVik.SetupSystem.SS10000
{
	partial class FrmConfirmTransmission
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
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfirmTransmission));
			this.pnlMessage = new System.Windows.Forms.Panel();
			this.lblAlertMessage = new System.Windows.Forms.Label();
			this.pbAlertIcon = new System.Windows.Forms.PictureBox();
			this.pnlTool = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.dsCompareResult = new System.Data.DataSet();
			this.tblDiffList = new System.Data.DataTable();
			this.ItemName = new System.Data.DataColumn();
			this.AmpValue = new System.Data.DataColumn();
			this.FileValue = new System.Data.DataColumn();
			this.IsDiff = new System.Data.DataColumn();
			this.dgvCompareResult = new System.Windows.Forms.DataGridView();
			this.pnlCompareResult = new System.Windows.Forms.Panel();
			this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAmpVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFileVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colIsDiff = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pnlMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbAlertIcon)).BeginInit();
			this.pnlTool.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsCompareResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tblDiffList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvCompareResult)).BeginInit();
			this.pnlCompareResult.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMessage
			// 
			this.pnlMessage.Controls.Add(this.lblAlertMessage);
			this.pnlMessage.Controls.Add(this.pbAlertIcon);
			resources.ApplyResources(this.pnlMessage, "pnlMessage");
			this.pnlMessage.Name = "pnlMessage";
			// 
			// lblAlertMessage
			// 
			resources.ApplyResources(this.lblAlertMessage, "lblAlertMessage");
			this.lblAlertMessage.Name = "lblAlertMessage";
			// 
			// pbAlertIcon
			// 
			resources.ApplyResources(this.pbAlertIcon, "pbAlertIcon");
			this.pbAlertIcon.Name = "pbAlertIcon";
			this.pbAlertIcon.TabStop = false;
			// 
			// pnlTool
			// 
			this.pnlTool.Controls.Add(this.btnCancel);
			this.pnlTool.Controls.Add(this.btnOK);
			resources.ApplyResources(this.pnlTool, "pnlTool");
			this.pnlTool.Name = "pnlTool";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// dsCompareResult
			// 
			this.dsCompareResult.DataSetName = "NewDataSet";
			this.dsCompareResult.Tables.AddRange(new System.Data.DataTable[] {
			this.tblDiffList});
			// 
			// tblDiffList
			// 
			this.tblDiffList.Columns.AddRange(new System.Data.DataColumn[] {
			this.ItemName,
			this.AmpValue,
			this.FileValue,
			this.IsDiff});
			this.tblDiffList.TableName = "TBL_DiffList";
			// 
			// ItemName
			// 
			this.ItemName.ColumnName = "ItemName";
			// 
			// AmpValue
			// 
			this.AmpValue.ColumnName = "AmpValue";
			// 
			// FileValue
			// 
			this.FileValue.ColumnName = "FileValue";
			// 
			// IsDiff
			// 
			this.IsDiff.AllowDBNull = false;
			this.IsDiff.ColumnName = "IsDiff";
			this.IsDiff.DataType = typeof(bool);
			// 
			// dgvCompareResult
			// 
			this.dgvCompareResult.AllowUserToAddRows = false;
			this.dgvCompareResult.AllowUserToDeleteRows = false;
			this.dgvCompareResult.CausesValidation = false;
			this.dgvCompareResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvCompareResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colItem,
			this.colAmpVal,
			this.colFileVal,
			this.colIsDiff});
			resources.ApplyResources(this.dgvCompareResult, "dgvCompareResult");
			this.dgvCompareResult.Name = "dgvCompareResult";
			this.dgvCompareResult.ReadOnly = true;
			this.dgvCompareResult.RowHeadersVisible = false;
			this.dgvCompareResult.RowTemplate.Height = 21;
			// 
			// pnlCompareResult
			// 
			this.pnlCompareResult.Controls.Add(this.dgvCompareResult);
			resources.ApplyResources(this.pnlCompareResult, "pnlCompareResult");
			this.pnlCompareResult.Name = "pnlCompareResult";
			// 
			// colItem
			// 
			this.colItem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colItem.DataPropertyName = "ItemName";
			this.colItem.Frozen = true;
			resources.ApplyResources(this.colItem, "colItem");
			this.colItem.Name = "colItem";
			this.colItem.ReadOnly = true;
			this.colItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colAmpVal
			// 
			this.colAmpVal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colAmpVal.DataPropertyName = "AmpValue";
			this.colAmpVal.Frozen = true;
			resources.ApplyResources(this.colAmpVal, "colAmpVal");
			this.colAmpVal.Name = "colAmpVal";
			this.colAmpVal.ReadOnly = true;
			this.colAmpVal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colFileVal
			// 
			this.colFileVal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colFileVal.DataPropertyName = "FileValue";
			this.colFileVal.Frozen = true;
			resources.ApplyResources(this.colFileVal, "colFileVal");
			this.colFileVal.Name = "colFileVal";
			this.colFileVal.ReadOnly = true;
			this.colFileVal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colIsDiff
			// 
			this.colIsDiff.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colIsDiff.DataPropertyName = "IsDiff";
			this.colIsDiff.Frozen = true;
			resources.ApplyResources(this.colIsDiff, "colIsDiff");
			this.colIsDiff.Name = "colIsDiff";
			this.colIsDiff.ReadOnly = true;
			this.colIsDiff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// FrmConfirmTransmission
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlCompareResult);
			this.Controls.Add(this.pnlTool);
			this.Controls.Add(this.pnlMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmConfirmTransmission";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.pnlMessage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbAlertIcon)).EndInit();
			this.pnlTool.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsCompareResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblDiffList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvCompareResult)).EndInit();
			this.pnlCompareResult.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel pnlMessage;
		private System.Windows.Forms.PictureBox pbAlertIcon;
		private System.Windows.Forms.Label lblAlertMessage;
		private System.Windows.Forms.Panel pnlTool;
		private System.Data.DataSet dsCompareResult;
		private System.Data.DataTable tblDiffList;
		private System.Windows.Forms.DataGridView dgvCompareResult;
		private System.Windows.Forms.Panel pnlCompareResult;
		private System.Data.DataColumn ItemName;
		private System.Data.DataColumn AmpValue;
		private System.Data.DataColumn FileValue;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Data.DataColumn IsDiff;
		private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAmpVal;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFileVal;
		private System.Windows.Forms.DataGridViewTextBoxColumn colIsDiff;
	}
}
