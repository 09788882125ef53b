namespace CalvaVik.SetupSystem.SS06300.PrintManager
{
    partial class CtrlPrintGainFreqMargin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPrintGainFreqMargin));
            this.pnlClose = new System.Windows.Forms.Panel();
            this.ctrlClose = new CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlMeasureMarginUnitClose();
            this.pnlOpen = new System.Windows.Forms.Panel();
            this.ctrlOpen0 = new CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlMeasureMarginUnitOpen();
            this.ctrlOpen1 = new CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlMeasureMarginUnitOpen();
            this.ctrlOpen2 = new CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlMeasureMarginUnitOpen();
            this.pnlClose.SuspendLayout();
            this.pnlOpen.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClose
            // 
            this.pnlClose.AccessibleDescription = null;
            this.pnlClose.AccessibleName = null;
            resources.ApplyResources(this.pnlClose, "pnlClose");
            this.pnlClose.BackgroundImage = null;
            this.pnlClose.Controls.Add(this.ctrlClose);
            this.pnlClose.Font = null;
            this.pnlClose.MaximumSize = new System.Drawing.Size(350, 85);
            this.pnlClose.MinimumSize = new System.Drawing.Size(350, 85);
            this.pnlClose.Name = "pnlClose";
            // 
            // ctrlClose
            // 
            this.ctrlClose.AccessibleDescription = null;
            this.ctrlClose.AccessibleName = null;
            resources.ApplyResources(this.ctrlClose, "ctrlClose");
            this.ctrlClose.BackColor = System.Drawing.Color.Transparent;
            this.ctrlClose.BackgroundImage = null;
            this.ctrlClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlClose.Font = null;
            this.ctrlClose.Name = "ctrlClose";
            this.ctrlClose.ValueText = "";
            // 
            // pnlOpen
            // 
            this.pnlOpen.AccessibleDescription = null;
            this.pnlOpen.AccessibleName = null;
            resources.ApplyResources(this.pnlOpen, "pnlOpen");
            this.pnlOpen.BackgroundImage = null;
            this.pnlOpen.Controls.Add(this.ctrlOpen0);
            this.pnlOpen.Controls.Add(this.ctrlOpen1);
            this.pnlOpen.Controls.Add(this.ctrlOpen2);
            this.pnlOpen.Font = null;
            this.pnlOpen.MaximumSize = new System.Drawing.Size(350, 158);
            this.pnlOpen.MinimumSize = new System.Drawing.Size(350, 158);
            this.pnlOpen.Name = "pnlOpen";
            // 
            // ctrlOpen0
            // 
            this.ctrlOpen0.AccessibleDescription = null;
            this.ctrlOpen0.AccessibleName = null;
            resources.ApplyResources(this.ctrlOpen0, "ctrlOpen0");
            this.ctrlOpen0.BackColor = System.Drawing.Color.Transparent;
            this.ctrlOpen0.BackgroundImage = null;
            this.ctrlOpen0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOpen0.Font = null;
            this.ctrlOpen0.GainText = "";
            this.ctrlOpen0.Name = "ctrlOpen0";
            this.ctrlOpen0.PhaseText = "";
            // 
            // ctrlOpen1
            // 
            this.ctrlOpen1.AccessibleDescription = null;
            this.ctrlOpen1.AccessibleName = null;
            resources.ApplyResources(this.ctrlOpen1, "ctrlOpen1");
            this.ctrlOpen1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlOpen1.BackgroundImage = null;
            this.ctrlOpen1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOpen1.Font = null;
            this.ctrlOpen1.GainText = "";
            this.ctrlOpen1.Name = "ctrlOpen1";
            this.ctrlOpen1.PhaseText = "";
            // 
            // ctrlOpen2
            // 
            this.ctrlOpen2.AccessibleDescription = null;
            this.ctrlOpen2.AccessibleName = null;
            resources.ApplyResources(this.ctrlOpen2, "ctrlOpen2");
            this.ctrlOpen2.BackColor = System.Drawing.Color.Transparent;
            this.ctrlOpen2.BackgroundImage = null;
            this.ctrlOpen2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOpen2.Font = null;
            this.ctrlOpen2.GainText = "";
            this.ctrlOpen2.Name = "ctrlOpen2";
            this.ctrlOpen2.PhaseText = "";
            // 
            // CtrlPrintGainFreqMargin
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlClose);
            this.Controls.Add(this.pnlOpen);
            this.Font = null;
            this.MaximumSize = new System.Drawing.Size(350, 158);
            this.MinimumSize = new System.Drawing.Size(350, 85);
            this.Name = "CtrlPrintGainFreqMargin";
            this.pnlClose.ResumeLayout(false);
            this.pnlOpen.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlClose;
        private CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlMeasureMarginUnitClose ctrlClose;
        private CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlMeasureMarginUnitOpen ctrlOpen2;
        private CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlMeasureMarginUnitOpen ctrlOpen1;
        private CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlMeasureMarginUnitOpen ctrlOpen0;
        private System.Windows.Forms.Panel pnlOpen;
    }
}
