namespace CalvaVik.SetupSystem.SS07000.WizardPages
{
    partial class PageSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSettings));
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.dataUploadItems = new CalvaVik.SetupSystem.SS07000.UIParts.DataUploadItems();
            this.grpSettings.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSettings
            // 
            this.grpSettings.AccessibleDescription = null;
            this.grpSettings.AccessibleName = null;
            resources.ApplyResources(this.grpSettings, "grpSettings");
            this.grpSettings.BackgroundImage = null;
            this.grpSettings.Controls.Add(this.pnlSettings);
            this.grpSettings.Font = null;
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.TabStop = false;
            // 
            // pnlSettings
            // 
            this.pnlSettings.AccessibleDescription = null;
            this.pnlSettings.AccessibleName = null;
            resources.ApplyResources(this.pnlSettings, "pnlSettings");
            this.pnlSettings.BackgroundImage = null;
            this.pnlSettings.Controls.Add(this.dataUploadItems);
            this.pnlSettings.Font = null;
            this.pnlSettings.Name = "pnlSettings";
            // 
            // dataUploadItems
            // 
            this.dataUploadItems.AccessibleDescription = null;
            this.dataUploadItems.AccessibleName = null;
            resources.ApplyResources(this.dataUploadItems, "dataUploadItems");
            this.dataUploadItems.BackgroundImage = null;
            this.dataUploadItems.Font = null;
            this.dataUploadItems.Name = "dataUploadItems";
            // 
            // PageSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.grpSettings);
            this.Font = null;
            this.Name = "PageSettings";
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.pnlSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpSettings;
        private CalvaVik.SetupSystem.SS07000.UIParts.DataUploadItems dataUploadItems;
        private System.Windows.Forms.Panel pnlSettings;
    }
}
