namespace CalvaVik.SetupSystem.SS01062
{
	partial class FrmSS01062
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.MenuStrip mnuTop;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpManual;
		private System.Windows.Forms.Panel pnlOperation;
		private System.Windows.Forms.Button btnRun;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel pnlMainArea;
		private CalvaVik.SetupSystem.SS01062.WizardPages.ConditionSettingPage pageConditionSetting;
		private CalvaVik.SetupSystem.SS01062.WizardPages.RebootPage pageReboot;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS01062));
			this.mnuTop = new System.Windows.Forms.MenuStrip();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpManual = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlOperation = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnRun = new System.Windows.Forms.Button();
			this.pnlMainArea = new System.Windows.Forms.Panel();
			this.pageConditionSetting = new CalvaVik.SetupSystem.SS01062.WizardPages.ConditionSettingPage();
			this.pageReboot = new CalvaVik.SetupSystem.SS01062.WizardPages.RebootPage();
			this.mnuTop.SuspendLayout();
			this.pnlOperation.SuspendLayout();
			this.pnlMainArea.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuTop
			// 
			resources.ApplyResources(this.mnuTop, "mnuTop");
			this.mnuTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuHelp});
			this.mnuTop.Name = "mnuTop";
			// 
			// mnuHelp
			// 
			resources.ApplyResources(this.mnuHelp, "mnuHelp");
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuHelpManual});
			this.mnuHelp.Name = "mnuHelp";
			// 
			// mnuHelpManual
			// 
			resources.ApplyResources(this.mnuHelpManual, "mnuHelpManual");
			this.mnuHelpManual.Name = "mnuHelpManual";
			// 
			// pnlOperation
			// 
			resources.ApplyResources(this.pnlOperation, "pnlOperation");
			this.pnlOperation.Controls.Add(this.btnCancel);
			this.pnlOperation.Controls.Add(this.btnRun);
			this.pnlOperation.Name = "pnlOperation";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnRun
			// 
			resources.ApplyResources(this.btnRun, "btnRun");
			this.btnRun.Name = "btnRun";
			this.btnRun.UseVisualStyleBackColor = true;
			// 
			// pnlMainArea
			// 
			resources.ApplyResources(this.pnlMainArea, "pnlMainArea");
			this.pnlMainArea.Controls.Add(this.pageConditionSetting);
			this.pnlMainArea.Controls.Add(this.pageReboot);
			this.pnlMainArea.Name = "pnlMainArea";
			// 
			// pageConditionSetting
			// 
			resources.ApplyResources(this.pageConditionSetting, "pageConditionSetting");
			this.pageConditionSetting.MinimumSize = new System.Drawing.Size(634, 0);
			this.pageConditionSetting.Name = "pageConditionSetting";
			// 
			// pageReboot
			// 
			resources.ApplyResources(this.pageReboot, "pageReboot");
			this.pageReboot.MinimumSize = new System.Drawing.Size(634, 0);
			this.pageReboot.Name = "pageReboot";
			// 
			// FrmSS01062
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlMainArea);
			this.Controls.Add(this.pnlOperation);
			this.Controls.Add(this.mnuTop);
			this.MainMenuStrip = this.mnuTop;
			this.Name = "FrmSS01062";
			this.mnuTop.ResumeLayout(false);
			this.mnuTop.PerformLayout();
			this.pnlOperation.ResumeLayout(false);
			this.pnlMainArea.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
