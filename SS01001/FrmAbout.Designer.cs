namespace CalvaVik.SetupSystem.SS01001
{
	partial class FrmAbout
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

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
			this.dProductName = new System.Windows.Forms.Label();
			this.dApplicationVersion = new System.Windows.Forms.Label();
			this.dDatabaseVersion = new System.Windows.Forms.Label();
			this.dMotorVersion = new System.Windows.Forms.Label();
			this.dOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// dProductName
			// 
			resources.ApplyResources(this.dProductName, "dProductName");
			this.dProductName.Name = "dProductName";
			// 
			// dApplicationVersion
			// 
			resources.ApplyResources(this.dApplicationVersion, "dApplicationVersion");
			this.dApplicationVersion.Name = "dApplicationVersion";
			// 
			// dDatabaseVersion
			// 
			resources.ApplyResources(this.dDatabaseVersion, "dDatabaseVersion");
			this.dDatabaseVersion.Name = "dDatabaseVersion";
			// 
			// dMotorVersion
			// 
			resources.ApplyResources(this.dMotorVersion, "dMotorVersion");
			this.dMotorVersion.Name = "dMotorVersion";
			// 
			// dOK
			// 
			resources.ApplyResources(this.dOK, "dOK");
			this.dOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.dOK.Name = "dOK";
			this.dOK.UseVisualStyleBackColor = true;
			// 
			// FrmAbout
			// 
			this.AcceptButton = this.dOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.dOK;
			this.Controls.Add(this.dOK);
			this.Controls.Add(this.dMotorVersion);
			this.Controls.Add(this.dDatabaseVersion);
			this.Controls.Add(this.dApplicationVersion);
			this.Controls.Add(this.dProductName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label dProductName;
		private System.Windows.Forms.Label dApplicationVersion;
		private System.Windows.Forms.Label dDatabaseVersion;
		private System.Windows.Forms.Label dMotorVersion;
		private System.Windows.Forms.Button dOK;
	}
}
