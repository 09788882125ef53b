using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.WinForms;

namespace CalvaVik.SetupSystem.SS01002
{
    partial class DiagnosePanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosePanel));
            this.dLabelLine = new System.Windows.Forms.Label();
            this.dLbHistory = new LabelButton();
            this.dLbReset = new LabelButton();
            this.dLbWarning = new LabelButton();
            this.dLbLifeExpectancy = new LabelButton();
            this.SuspendLayout();
            // 
            // dLabelLine
            // 
            resources.ApplyResources(this.dLabelLine, "dLabelLine");
            this.dLabelLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dLabelLine.Name = "dLabelLine";
            // 
            // dLbHistory
            // 
            this.dLbHistory.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_DiagAlarmHistory;
            resources.ApplyResources(this.dLbHistory, "dLbHistory");
            this.dLbHistory.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbHistory.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbHistory.Name = "dLbHistory";
            // 
            // dLbReset
            // 
            this.dLbReset.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_DiagAlarmReset;
            resources.ApplyResources(this.dLbReset, "dLbReset");
            this.dLbReset.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbReset.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbReset.Name = "dLbReset";
            // 
            // dLbWarning
            // 
            this.dLbWarning.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_DiagWarning;
            resources.ApplyResources(this.dLbWarning, "dLbWarning");
            this.dLbWarning.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbWarning.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbWarning.Name = "dLbWarning";
            // 
            // dLbLifeExpectancy
            // 
            this.dLbLifeExpectancy.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_DiagLifeEstimation;
            resources.ApplyResources(this.dLbLifeExpectancy, "dLbLifeExpectancy");
            this.dLbLifeExpectancy.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbLifeExpectancy.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbLifeExpectancy.Name = "dLbLifeExpectancy";
            // 
            // DiagnosePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dLbLifeExpectancy);
            this.Controls.Add(this.dLbWarning);
            this.Controls.Add(this.dLbReset);
            this.Controls.Add(this.dLbHistory);
            this.Controls.Add(this.dLabelLine);
            this.Name = "DiagnosePanel";
            this.TitleIconImage = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.PanelIcon_Diagnose;
            this.Controls.SetChildIndex(this.dLabelLine, 0);
            this.Controls.SetChildIndex(this.dLbHistory, 0);
            this.Controls.SetChildIndex(this.dLbReset, 0);
            this.Controls.SetChildIndex(this.dLbWarning, 0);
            this.Controls.SetChildIndex(this.dLbLifeExpectancy, 0);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label dLabelLine;
        private LabelButton dLbHistory;
        private LabelButton dLbReset;
        private LabelButton dLbWarning;
        private LabelButton dLbLifeExpectancy;
    }
}
