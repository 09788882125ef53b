namespace CalvaVik.SetupSystem.SS06300.PrintManager
{
    partial class CtrlPrintLoopParam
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPrintLoopParam));
            this.pnlNormal = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlNormal
            // 
            resources.ApplyResources(this.pnlNormal, "pnlNormal");
            this.pnlNormal.MinimumSize = new System.Drawing.Size(300, 0);
            this.pnlNormal.Name = "pnlNormal";
            // 
            // CtrlPrintLoopParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlNormal);
            this.Name = "CtrlPrintLoopParam";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlNormal;
    }
}
