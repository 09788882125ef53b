namespace CalvaVik.SetupSystem.SS06300.UIParts
{
    partial class CtrlParameterDispSmall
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlParameterDispSmall));
            this.lblParameterName = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.pnlParamName = new System.Windows.Forms.Panel();
            this.pnlUnit = new System.Windows.Forms.Panel();
            this.layoutCtrlParameterDispSmall = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlParamName.SuspendLayout();
            this.pnlUnit.SuspendLayout();
            this.layoutCtrlParameterDispSmall.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblParameterName
            // 
            this.lblParameterName.AutoEllipsis = true;
            resources.ApplyResources(this.lblParameterName, "lblParameterName");
            this.lblParameterName.Name = "lblParameterName";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoEllipsis = true;
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.Name = "txtValue";
            this.txtValue.ReadOnly = true;
            this.txtValue.TabStop = false;
            // 
            // pnlParamName
            // 
            this.pnlParamName.Controls.Add(this.lblParameterName);
            resources.ApplyResources(this.pnlParamName, "pnlParamName");
            this.pnlParamName.Name = "pnlParamName";
            // 
            // pnlUnit
            // 
            resources.ApplyResources(this.pnlUnit, "pnlUnit");
            this.pnlUnit.Controls.Add(this.lblUnit);
            this.pnlUnit.Name = "pnlUnit";
            // 
            // layoutCtrlParameterDispSmall
            // 
            resources.ApplyResources(this.layoutCtrlParameterDispSmall, "layoutCtrlParameterDispSmall");
            this.layoutCtrlParameterDispSmall.Controls.Add(this.pnlParamName, 1, 0);
            this.layoutCtrlParameterDispSmall.Controls.Add(this.tableLayoutPanel1, 2, 0);
            this.layoutCtrlParameterDispSmall.Controls.Add(this.pnlUnit, 3, 0);
            this.layoutCtrlParameterDispSmall.Name = "layoutCtrlParameterDispSmall";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.txtValue, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // CtrlParameterDispSmall
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutCtrlParameterDispSmall);
            this.Name = "CtrlParameterDispSmall";
            this.pnlParamName.ResumeLayout(false);
            this.pnlUnit.ResumeLayout(false);
            this.layoutCtrlParameterDispSmall.ResumeLayout(false);
            this.layoutCtrlParameterDispSmall.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Label lblParameterName;
        public System.Windows.Forms.Label lblUnit;
        public System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Panel pnlParamName;
        private System.Windows.Forms.Panel pnlUnit;
        private System.Windows.Forms.TableLayoutPanel layoutCtrlParameterDispSmall;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
