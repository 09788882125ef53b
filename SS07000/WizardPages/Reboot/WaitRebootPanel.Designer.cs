namespace CalvaVik.SetupSystem.SS07000.WizardPages.Reboot
{
    partial class WaitRebootPanel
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitRebootPanel));
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dTimeoutMessage = new System.Windows.Forms.Label();
            this.dWatingImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dWatingImage)).BeginInit();
            this.SuspendLayout();
            // 
            // dTopCaption
            // 
            this.dTopCaption.AccessibleDescription = null;
            this.dTopCaption.AccessibleName = null;
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.Name = "dTopCaption";
            // 
            // dTimeoutMessage
            // 
            this.dTimeoutMessage.AccessibleDescription = null;
            this.dTimeoutMessage.AccessibleName = null;
            resources.ApplyResources(this.dTimeoutMessage, "dTimeoutMessage");
            this.dTimeoutMessage.ForeColor = System.Drawing.Color.Red;
            this.dTimeoutMessage.Name = "dTimeoutMessage";
            // 
            // dWatingImage
            // 
            this.dWatingImage.AccessibleDescription = null;
            this.dWatingImage.AccessibleName = null;
            resources.ApplyResources(this.dWatingImage, "dWatingImage");
            this.dWatingImage.BackgroundImage = null;
            this.dWatingImage.Font = null;
            this.dWatingImage.Image = CalvaVik.SetupSystem.SS07000.Properties.Resources.Anim_RebootWaiting;
            this.dWatingImage.ImageLocation = null;
            this.dWatingImage.Name = "dWatingImage";
            this.dWatingImage.TabStop = false;
            // 
            // WaitRebootPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dWatingImage);
            this.Controls.Add(this.dTimeoutMessage);
            this.Controls.Add(this.dTopCaption);
            this.Font = null;
            this.Name = "WaitRebootPanel";
            ((System.ComponentModel.ISupportInitialize)(this.dWatingImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label dTopCaption;
        private System.Windows.Forms.Label dTimeoutMessage;
        private System.Windows.Forms.PictureBox dWatingImage;
    }
}
