namespace CalvaVik.SetupSystem.SS01050.WizardPages.Reboot
{
	partial class HardwareResetPanel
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

		#region コンポーネント デザイナで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardwareResetPanel));
			this.dExplain2 = new System.Windows.Forms.Label();
			this.dTopCaption = new System.Windows.Forms.Label();
			this.dTryContinue = new System.Windows.Forms.Button();
			this.dExplain3 = new System.Windows.Forms.Label();
			this.dExplain1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// dExplain2
			// 
			this.dExplain2.AccessibleDescription = null;
			this.dExplain2.AccessibleName = null;
			resources.ApplyResources(this.dExplain2, "dExplain2");
			this.dExplain2.AutoEllipsis = true;
			this.dExplain2.Font = null;
			this.dExplain2.ForeColor = System.Drawing.Color.Red;
			this.dExplain2.Name = "dExplain2";
			// 
			// dTopCaption
			// 
			this.dTopCaption.AccessibleDescription = null;
			this.dTopCaption.AccessibleName = null;
			resources.ApplyResources(this.dTopCaption, "dTopCaption");
			this.dTopCaption.AutoEllipsis = true;
			this.dTopCaption.Name = "dTopCaption";
			// 
			// dTryContinue
			// 
			this.dTryContinue.AccessibleDescription = null;
			this.dTryContinue.AccessibleName = null;
			resources.ApplyResources(this.dTryContinue, "dTryContinue");
			this.dTryContinue.BackgroundImage = null;
			this.dTryContinue.Font = null;
			this.dTryContinue.Name = "dTryContinue";
			this.dTryContinue.UseVisualStyleBackColor = true;
			// 
			// dExplain3
			// 
			this.dExplain3.AccessibleDescription = null;
			this.dExplain3.AccessibleName = null;
			resources.ApplyResources(this.dExplain3, "dExplain3");
			this.dExplain3.AutoEllipsis = true;
			this.dExplain3.Font = null;
			this.dExplain3.Name = "dExplain3";
			// 
			// dExplain1
			// 
			this.dExplain1.AccessibleDescription = null;
			this.dExplain1.AccessibleName = null;
			resources.ApplyResources(this.dExplain1, "dExplain1");
			this.dExplain1.AutoEllipsis = true;
			this.dExplain1.Font = null;
			this.dExplain1.Name = "dExplain1";
			// 
			// HardwareResetPanel
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.dTryContinue);
			this.Controls.Add(this.dExplain3);
			this.Controls.Add(this.dExplain2);
			this.Controls.Add(this.dExplain1);
			this.Controls.Add(this.dTopCaption);
			this.Font = null;
			this.Name = "HardwareResetPanel";
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label dExplain2;
		private System.Windows.Forms.Label dTopCaption;
		private System.Windows.Forms.Button dTryContinue;
		private System.Windows.Forms.Label dExplain3;
		private System.Windows.Forms.Label dExplain1;
	}
}
