namespace CalvaVik.SetupSystem.SS01021
{
    partial class FrmSS01021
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS01021));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbOperationLevel = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpAuthority = new System.Windows.Forms.GroupBox();
            this.rdoAuthorityC = new System.Windows.Forms.RadioButton();
            this.rdoAuthorityB = new System.Windows.Forms.RadioButton();
            this.rdoAuthorityA = new System.Windows.Forms.RadioButton();
            this.grpAuthority.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbOperationLevel
            // 
            this.cmbOperationLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperationLevel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOperationLevel, "cmbOperationLevel");
            this.cmbOperationLevel.Name = "cmbOperationLevel";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpAuthority
            // 
            this.grpAuthority.Controls.Add(this.rdoAuthorityC);
            this.grpAuthority.Controls.Add(this.rdoAuthorityB);
            this.grpAuthority.Controls.Add(this.rdoAuthorityA);
            resources.ApplyResources(this.grpAuthority, "grpAuthority");
            this.grpAuthority.Name = "grpAuthority";
            this.grpAuthority.TabStop = false;
            // 
            // rdoAuthorityC
            // 
            resources.ApplyResources(this.rdoAuthorityC, "rdoAuthorityC");
            this.rdoAuthorityC.Name = "rdoAuthorityC";
            this.rdoAuthorityC.UseVisualStyleBackColor = true;
            this.rdoAuthorityC.CheckedChanged += new System.EventHandler(this.rdoAuthority_CheckedChanged);
            // 
            // rdoAuthorityB
            // 
            resources.ApplyResources(this.rdoAuthorityB, "rdoAuthorityB");
            this.rdoAuthorityB.Name = "rdoAuthorityB";
            this.rdoAuthorityB.UseVisualStyleBackColor = true;
            this.rdoAuthorityB.CheckedChanged += new System.EventHandler(this.rdoAuthority_CheckedChanged);
            // 
            // rdoAuthorityA
            // 
            resources.ApplyResources(this.rdoAuthorityA, "rdoAuthorityA");
            this.rdoAuthorityA.Name = "rdoAuthorityA";
            this.rdoAuthorityA.UseVisualStyleBackColor = true;
            this.rdoAuthorityA.CheckedChanged += new System.EventHandler(this.rdoAuthority_CheckedChanged);
            // 
            // FrmSS01021
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.grpAuthority);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbOperationLevel);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSS01021";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmSS01021_Load);
            this.grpAuthority.ResumeLayout(false);
            this.grpAuthority.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbOperationLevel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grpAuthority;
        private System.Windows.Forms.RadioButton rdoAuthorityC;
        private System.Windows.Forms.RadioButton rdoAuthorityB;
        private System.Windows.Forms.RadioButton rdoAuthorityA;
    }
}
