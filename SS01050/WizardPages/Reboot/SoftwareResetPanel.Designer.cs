namespace CalvaVik.SetupSystem.SS01050.WizardPages.Reboot
{
	partial class SoftwareResetPanel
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftwareResetPanel));
			this.dWatingImage = new System.Windows.Forms.PictureBox();
			this.dTimeoutMessage = new System.Windows.Forms.Label();
			this.dTopCaption = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dWatingImage)).BeginInit();
			this.SuspendLayout();
			// 
			// dWatingImage
			// 
			this.dWatingImage.Image = global::CalvaVik.SetupSystem.SS01050.Properties.Resources.Anim_RebootWaiting;
			resources.ApplyResources(this.dWatingImage, "dWatingImage");
			this.dWatingImage.Name = "dWatingImage";
			this.dWatingImage.TabStop = false;
			// 
			// dTimeoutMessage
			// 
			resources.ApplyResources(this.dTimeoutMessage, "dTimeoutMessage");
			this.dTimeoutMessage.ForeColor = System.Drawing.Color.Red;
			this.dTimeoutMessage.Name = "dTimeoutMessage";
			// 
			// dTopCaption
			// 
			resources.ApplyResources(this.dTopCaption, "dTopCaption");
			this.dTopCaption.AutoEllipsis = true;
			this.dTopCaption.Name = "dTopCaption";
			// 
			// SoftwareResetPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.dWatingImage);
			this.Controls.Add(this.dTimeoutMessage);
			this.Controls.Add(this.dTopCaption);
			this.Name = "SoftwareResetPanel";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.dWatingImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.PictureBox dWatingImage;
		private System.Windows.Forms.Label dTimeoutMessage;
		private System.Windows.Forms.Label dTopCaption;
	}
}
