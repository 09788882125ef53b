namespace CalvaVik.SetupSystem.SS01060.Reboot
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftwareResetPanel));
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dTimeoutMessage = new System.Windows.Forms.Label();
            this.dWatingImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dWatingImage)).BeginInit();
            this.SuspendLayout();
            // 
            // dTopCaption
            // 
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.Name = "dTopCaption";
            // 
            // dTimeoutMessage
            // 
            resources.ApplyResources(this.dTimeoutMessage, "dTimeoutMessage");
            this.dTimeoutMessage.ForeColor = System.Drawing.Color.Red;
            this.dTimeoutMessage.Name = "dTimeoutMessage";
            // 
            // dWatingImage
            // 
            resources.ApplyResources(this.dWatingImage, "dWatingImage");
            this.dWatingImage.Image = CalvaVik.SetupSystem.SS01061.Properties.Resources.Anim_RebootWaiting;
            this.dWatingImage.Name = "dWatingImage";
            this.dWatingImage.TabStop = false;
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

        private System.Windows.Forms.Label dTopCaption;
        private System.Windows.Forms.Label dTimeoutMessage;
        private System.Windows.Forms.PictureBox dWatingImage;
    }
}
