namespace CalvaVik.SetupSystem.SS10000
{
	partial class FrmTeaching
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTeaching));
			this.numOnePointData = new System.Windows.Forms.NumericUpDown();
			this.pnlTool = new System.Windows.Forms.Panel();
			this.btnExecute = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.pnlSetPointDataNo = new System.Windows.Forms.Panel();
			this.pnlMonitorAmpStatus = new System.Windows.Forms.Panel();
			this.grpMonitorAmpStatus = new CalvaVik.SetupSystem.SS00100.Control.ParameterEditGroup();
			this.numPointDataStart = new System.Windows.Forms.NumericUpDown();
			this.numPointDataEnd = new System.Windows.Forms.NumericUpDown();
			this.lblBetween = new System.Windows.Forms.Label();
			this.rbOneSelect = new System.Windows.Forms.RadioButton();
			this.rbMultiSelect = new System.Windows.Forms.RadioButton();
			this.lblOneSelectTitle = new System.Windows.Forms.Label();
			this.lblMultiSelectTitle = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numOnePointData)).BeginInit();
			this.pnlTool.SuspendLayout();
			this.pnlSetPointDataNo.SuspendLayout();
			this.pnlMonitorAmpStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPointDataStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPointDataEnd)).BeginInit();
			this.SuspendLayout();
			// 
			// numOnePointData
			// 
			resources.ApplyResources(this.numOnePointData, "numOnePointData");
			this.numOnePointData.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numOnePointData.Name = "numOnePointData";
			// 
			// pnlTool
			// 
			this.pnlTool.Controls.Add(this.btnClose);
			this.pnlTool.Controls.Add(this.btnExecute);
			resources.ApplyResources(this.pnlTool, "pnlTool");
			this.pnlTool.Name = "pnlTool";
			// 
			// btnExecute
			// 
			resources.ApplyResources(this.btnExecute, "btnExecute");
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.UseVisualStyleBackColor = true;
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// pnlSetPointDataNo
			// 
			this.pnlSetPointDataNo.Controls.Add(this.lblMultiSelectTitle);
			this.pnlSetPointDataNo.Controls.Add(this.lblOneSelectTitle);
			this.pnlSetPointDataNo.Controls.Add(this.rbMultiSelect);
			this.pnlSetPointDataNo.Controls.Add(this.rbOneSelect);
			this.pnlSetPointDataNo.Controls.Add(this.lblBetween);
			this.pnlSetPointDataNo.Controls.Add(this.numPointDataEnd);
			this.pnlSetPointDataNo.Controls.Add(this.numPointDataStart);
			this.pnlSetPointDataNo.Controls.Add(this.numOnePointData);
			resources.ApplyResources(this.pnlSetPointDataNo, "pnlSetPointDataNo");
			this.pnlSetPointDataNo.Name = "pnlSetPointDataNo";
			// 
			// pnlMonitorAmpStatus
			// 
			this.pnlMonitorAmpStatus.Controls.Add(this.grpMonitorAmpStatus);
			resources.ApplyResources(this.pnlMonitorAmpStatus, "pnlMonitorAmpStatus");
			this.pnlMonitorAmpStatus.Name = "pnlMonitorAmpStatus";
			// 
			// grpMonitorAmpStatus
			// 
			resources.ApplyResources(this.grpMonitorAmpStatus, "grpMonitorAmpStatus");
			this.grpMonitorAmpStatus.InfoEnabled = false;
			this.grpMonitorAmpStatus.MiniSizeChangeable = false;
			this.grpMonitorAmpStatus.Name = "grpMonitorAmpStatus";
			// 
			// numPointDataStart
			// 
			resources.ApplyResources(this.numPointDataStart, "numPointDataStart");
			this.numPointDataStart.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numPointDataStart.Name = "numPointDataStart";
			// 
			// numPointDataEnd
			// 
			resources.ApplyResources(this.numPointDataEnd, "numPointDataEnd");
			this.numPointDataEnd.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numPointDataEnd.Name = "numPointDataEnd";
			// 
			// lblBetween
			// 
			resources.ApplyResources(this.lblBetween, "lblBetween");
			this.lblBetween.Name = "lblBetween";
			// 
			// rbOneSelect
			// 
			resources.ApplyResources(this.rbOneSelect, "rbOneSelect");
			this.rbOneSelect.Checked = true;
			this.rbOneSelect.Name = "rbOneSelect";
			this.rbOneSelect.TabStop = true;
			this.rbOneSelect.UseVisualStyleBackColor = true;
			// 
			// rbMultiSelect
			// 
			resources.ApplyResources(this.rbMultiSelect, "rbMultiSelect");
			this.rbMultiSelect.Name = "rbMultiSelect";
			this.rbMultiSelect.TabStop = true;
			this.rbMultiSelect.UseVisualStyleBackColor = true;
			// 
			// lblOneSelectTitle
			// 
			resources.ApplyResources(this.lblOneSelectTitle, "lblOneSelectTitle");
			this.lblOneSelectTitle.Name = "lblOneSelectTitle";
			// 
			// lblMultiSelectTitle
			// 
			resources.ApplyResources(this.lblMultiSelectTitle, "lblMultiSelectTitle");
			this.lblMultiSelectTitle.Name = "lblMultiSelectTitle";
			// 
			// FrmTeaching
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlMonitorAmpStatus);
			this.Controls.Add(this.pnlSetPointDataNo);
			this.Controls.Add(this.pnlTool);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmTeaching";
			((System.ComponentModel.ISupportInitialize)(this.numOnePointData)).EndInit();
			this.pnlTool.ResumeLayout(false);
			this.pnlSetPointDataNo.ResumeLayout(false);
			this.pnlSetPointDataNo.PerformLayout();
			this.pnlMonitorAmpStatus.ResumeLayout(false);
			this.pnlMonitorAmpStatus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPointDataStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPointDataEnd)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.NumericUpDown numOnePointData;
		private System.Windows.Forms.Panel pnlTool;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnExecute;
		private System.Windows.Forms.Panel pnlSetPointDataNo;
		private System.Windows.Forms.Panel pnlMonitorAmpStatus;
		private CalvaVik.SetupSystem.SS00100.Control.ParameterEditGroup grpMonitorAmpStatus;
		private System.Windows.Forms.NumericUpDown numPointDataEnd;
		private System.Windows.Forms.NumericUpDown numPointDataStart;
		private System.Windows.Forms.Label lblBetween;
		private System.Windows.Forms.RadioButton rbMultiSelect;
		private System.Windows.Forms.RadioButton rbOneSelect;
		private System.Windows.Forms.Label lblOneSelectTitle;
		private System.Windows.Forms.Label lblMultiSelectTitle;
	}
}
