namespace CalvaVik.SetupSystem.SS01062
{
    partial class FrmSS01062_Base
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS01062_Base));
            this.SuspendLayout();
            // 
            // FrmSS01062_Base
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.Icon = null;
            this.Name = "FrmSS01062_Base";
            this.ResumeLayout(false);
        }
    }
}
