namespace CalvaVik.SetupSystem.SS00140 {
	partial class FrmSS00140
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
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS00140));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnTransfer = new System.Windows.Forms.Button();
			this.dsErrorList = new System.Data.DataSet();
			this.tblErrorList = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dsRemovedList = new System.Data.DataSet();
			this.tblRemovedList = new System.Data.DataTable();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.pnlBase.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsErrorList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tblErrorList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsRemovedList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tblRemovedList)).BeginInit();
			this.SuspendLayout();
			// 
			// ampMotorTypeFlame
			// 
			this.ampMotorTypeFlame.AccessibleDescription = null;
			this.ampMotorTypeFlame.AccessibleName = null;
			resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
			this.ampMotorTypeFlame.BackgroundImage = null;
			this.ampMotorTypeFlame.Font = null;
			// 
			// pnlBase
			// 
			this.pnlBase.AccessibleDescription = null;
			this.pnlBase.AccessibleName = null;
			resources.ApplyResources(this.pnlBase, "pnlBase");
			this.pnlBase.BackgroundImage = null;
			this.pnlBase.Controls.Add(this.panel1);
			this.pnlBase.Font = null;
			this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
			this.pnlBase.Controls.SetChildIndex(this.panel1, 0);
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnTransfer);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnTransfer
			// 
			this.btnTransfer.AccessibleDescription = null;
			this.btnTransfer.AccessibleName = null;
			resources.ApplyResources(this.btnTransfer, "btnTransfer");
			this.btnTransfer.BackgroundImage = null;
			this.btnTransfer.Font = null;
			this.btnTransfer.Name = "btnTransfer";
			this.btnTransfer.UseVisualStyleBackColor = true;
			this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
			// 
			// dsErrorList
			// 
			this.dsErrorList.DataSetName = "NewDataSet";
			this.dsErrorList.Tables.AddRange(new System.Data.DataTable[] {
            this.tblErrorList});
			// 
			// tblErrorList
			// 
			this.tblErrorList.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7});
			this.tblErrorList.TableName = "T_ErrorList";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "Address";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "ParameterName";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "Message";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "Group";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "ID";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "SourceValue";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "DestinationValue";
			// 
			// dsRemovedList
			// 
			this.dsRemovedList.DataSetName = "NewDataSet";
			this.dsRemovedList.Tables.AddRange(new System.Data.DataTable[] {
            this.tblRemovedList});
			// 
			// tblRemovedList
			// 
			this.tblRemovedList.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14});
			this.tblRemovedList.TableName = "T_ErrorList";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "Address";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "ParameterName";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "Message";
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "Group";
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "ID";
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "SourceValue";
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "DestinationValue";
			// 
			// FrmSS00140
			// 
			this.AcceptButton = this.btnTransfer;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.Name = "FrmSS00140";
			this.pnlBase.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsErrorList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblErrorList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsRemovedList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblRemovedList)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnTransfer;
		private System.Data.DataSet dsErrorList;
		private System.Data.DataTable tblErrorList;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataSet dsRemovedList;
		private System.Data.DataTable tblRemovedList;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn14;
	}
}
