namespace CalvaVik.SetupSystem.SS01061.WizardPages
{
    partial class ExtensionsSysAnaPage
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label dTopCaption;
        private System.Windows.Forms.PictureBox dWatingImage;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtensionsSysAnaPage));
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dWatingImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dWatingImage)).BeginInit();
            this.SuspendLayout();
            //
            // dTopCaption
            //
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.Name = "dTopCaption";
            //
            // dWatingImage
            //
            resources.ApplyResources(this.dWatingImage, "dWatingImage");
            this.dWatingImage.Image = global::CalvaVik.SetupSystem.SS01061.Properties.Resources.Anim_RebootWaiting;
            this.dWatingImage.Name = "dWatingImage";
            this.dWatingImage.TabStop = false;
            //
            // ExtensionsSysAnaPage
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dWatingImage);
            this.Controls.Add(this.dTopCaption);
            this.Name = "ExtensionsSysAnaPage";
            ((System.ComponentModel.ISupportInitialize)(this.dWatingImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
