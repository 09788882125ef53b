namespace CalvaVik.SetupSystem.SS01060.Reboot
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardwareResetPanel));
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dExplain1 = new System.Windows.Forms.Label();
            this.dExplain2 = new System.Windows.Forms.Label();
            this.dExplain3 = new System.Windows.Forms.Label();
            this.dTryContinue = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dTopCaption
            // 
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.AutoEllipsis = true;
            this.dTopCaption.Name = "dTopCaption";
            // 
            // dExplain1
            // 
            this.dExplain1.AutoEllipsis = true;
            resources.ApplyResources(this.dExplain1, "dExplain1");
            this.dExplain1.Name = "dExplain1";
            // 
            // dExplain2
            // 
            this.dExplain2.AutoEllipsis = true;
            this.dExplain2.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.dExplain2, "dExplain2");
            this.dExplain2.Name = "dExplain2";
            // 
            // dExplain3
            // 
            this.dExplain3.AutoEllipsis = true;
            resources.ApplyResources(this.dExplain3, "dExplain3");
            this.dExplain3.Name = "dExplain3";
            // 
            // dTryContinue
            // 
            resources.ApplyResources(this.dTryContinue, "dTryContinue");
            this.dTryContinue.Name = "dTryContinue";
            this.dTryContinue.UseVisualStyleBackColor = true;
            // 
            // HardwareResetPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dTryContinue);
            this.Controls.Add(this.dExplain3);
            this.Controls.Add(this.dExplain2);
            this.Controls.Add(this.dExplain1);
            this.Controls.Add(this.dTopCaption);
            this.Name = "HardwareResetPanel";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label dTopCaption;
        private System.Windows.Forms.Label dExplain1;
        private System.Windows.Forms.Label dExplain2;
        private System.Windows.Forms.Label dExplain3;
        private System.Windows.Forms.Button dTryContinue;
    }
}
