namespace CalvaVik.SetupSystem.SS01062.WizardPages.Reboot
{
    partial class SoftwareResetPanel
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
            this.dWatingImage.AccessibleDescription = null;
            this.dWatingImage.AccessibleName = null;
            resources.ApplyResources(this.dWatingImage, "dWatingImage");
            this.dWatingImage.BackgroundImage = null;
            this.dWatingImage.Font = null;
            this.dWatingImage.Image = global::CalvaVik.SetupSystem.SS01062.Properties.Resources.Anim_RebootWaiting;
            this.dWatingImage.ImageLocation = null;
            this.dWatingImage.Name = "dWatingImage";
            this.dWatingImage.TabStop = false;
            // 
            // dTimeoutMessage
            // 
            this.dTimeoutMessage.AccessibleDescription = null;
            this.dTimeoutMessage.AccessibleName = null;
            resources.ApplyResources(this.dTimeoutMessage, "dTimeoutMessage");
            this.dTimeoutMessage.ForeColor = System.Drawing.Color.Red;
            this.dTimeoutMessage.Name = "dTimeoutMessage";
            // 
            // dTopCaption
            // 
            this.dTopCaption.AccessibleDescription = null;
            this.dTopCaption.AccessibleName = null;
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.AutoEllipsis = true;
            this.dTopCaption.Name = "dTopCaption";
            // 
            // SoftwareResetPanel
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
            this.Name = "SoftwareResetPanel";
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
