namespace CalvaVik.SetupSystem.SS06300.Ctrl
{
    public partial class CtrlParameterDisp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlParameterDisp));
            this.lblParameterName = new System.Windows.Forms.Label();
            this.txtSetValue = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblParameterName
            // 
            resources.ApplyResources(this.lblParameterName, "lblParameterName");
            this.lblParameterName.Name = "lblParameterName";
            // 
            // txtSetValue
            // 
            resources.ApplyResources(this.txtSetValue, "txtSetValue");
            this.txtSetValue.Name = "txtSetValue";
            this.txtSetValue.ReadOnly = true;
            this.txtSetValue.TabStop = false;
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // lblSymbol
            // 
            resources.ApplyResources(this.lblSymbol, "lblSymbol");
            this.lblSymbol.Name = "lblSymbol";
            // 
            // CtrlParameterDisp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.txtSetValue);
            this.Controls.Add(this.lblParameterName);
            this.Name = "CtrlParameterDisp";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
