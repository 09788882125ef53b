using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.WinForms;

namespace CalvaVik.SetupSystem.SS01002
{
    partial class MonitorPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorPanel));
            this.dLbMonitor = new LabelButton();
            this.dLbMonitorIO = new LabelButton();
            this.dLblMonitorGoupLine1 = new System.Windows.Forms.Label();
            this.dLbStatusHistory = new LabelButton();
            this.pnlMonitorPanel = new System.Windows.Forms.Panel();
            this.pnlMonitorPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dLabelSelectedAxis
            // 
            this.dLabelSelectedAxis.AccessibleDescription = null;
            this.dLabelSelectedAxis.AccessibleName = null;
            resources.ApplyResources(this.dLabelSelectedAxis, "dLabelSelectedAxis");
            this.dLabelSelectedAxis.Font = null;
            // 
            // dLabelModelName
            // 
            this.dLabelModelName.AccessibleDescription = null;
            this.dLabelModelName.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelName, "dLabelModelName");
            this.dLabelModelName.Font = null;
            // 
            // dLabelAxisNo
            // 
            this.dLabelAxisNo.AccessibleDescription = null;
            this.dLabelAxisNo.AccessibleName = null;
            resources.ApplyResources(this.dLabelAxisNo, "dLabelAxisNo");
            this.dLabelAxisNo.Font = null;
            // 
            // dLabelAmpModel
            // 
            this.dLabelAmpModel.AccessibleDescription = null;
            this.dLabelAmpModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelAmpModel, "dLabelAmpModel");
            this.dLabelAmpModel.Font = null;
            // 
            // dLabelModelBorder
            // 
            this.dLabelModelBorder.AccessibleDescription = null;
            this.dLabelModelBorder.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelBorder, "dLabelModelBorder");
            this.dLabelModelBorder.Font = null;
            // 
            // dLabelMotorModel
            // 
            this.dLabelMotorModel.AccessibleDescription = null;
            this.dLabelMotorModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelMotorModel, "dLabelMotorModel");
            this.dLabelMotorModel.Font = null;
            // 
            // dLbMonitor
            // 
            this.dLbMonitor.AccessibleDescription = null;
            this.dLbMonitor.AccessibleName = null;
            resources.ApplyResources(this.dLbMonitor, "dLbMonitor");
            this.dLbMonitor.BackgroundImage = null;
            this.dLbMonitor.Font = null;
            this.dLbMonitor.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_MonitorList;
            this.dLbMonitor.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbMonitor.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbMonitor.Name = "dLbMonitor";
            // 
            // dLbMonitorIO
            // 
            this.dLbMonitorIO.AccessibleDescription = null;
            this.dLbMonitorIO.AccessibleName = null;
            resources.ApplyResources(this.dLbMonitorIO, "dLbMonitorIO");
            this.dLbMonitorIO.BackgroundImage = null;
            this.dLbMonitorIO.Font = null;
            this.dLbMonitorIO.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_MonitorIO;
            this.dLbMonitorIO.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbMonitorIO.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbMonitorIO.Name = "dLbMonitorIO";
            // 
            // dLblMonitorGoupLine1
            // 
            this.dLblMonitorGoupLine1.AccessibleDescription = null;
            this.dLblMonitorGoupLine1.AccessibleName = null;
            resources.ApplyResources(this.dLblMonitorGoupLine1, "dLblMonitorGoupLine1");
            this.dLblMonitorGoupLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dLblMonitorGoupLine1.Font = null;
            this.dLblMonitorGoupLine1.Name = "dLblMonitorGoupLine1";
            // 
            // dLbStatusHistory
            // 
            this.dLbStatusHistory.AccessibleDescription = null;
            this.dLbStatusHistory.AccessibleName = null;
            resources.ApplyResources(this.dLbStatusHistory, "dLbStatusHistory");
            this.dLbStatusHistory.BackgroundImage = null;
            this.dLbStatusHistory.Font = null;
            this.dLbStatusHistory.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_StatusHistory;
            this.dLbStatusHistory.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbStatusHistory.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbStatusHistory.Name = "dLbStatusHistory";
            // 
            // pnlMonitorPanel
            // 
            this.pnlMonitorPanel.AccessibleDescription = null;
            this.pnlMonitorPanel.AccessibleName = null;
            resources.ApplyResources(this.pnlMonitorPanel, "pnlMonitorPanel");
            this.pnlMonitorPanel.BackgroundImage = null;
            this.pnlMonitorPanel.Controls.Add(this.dLbStatusHistory);
            this.pnlMonitorPanel.Controls.Add(this.dLblMonitorGoupLine1);
            this.pnlMonitorPanel.Controls.Add(this.dLbMonitorIO);
            this.pnlMonitorPanel.Controls.Add(this.dLbMonitor);
            this.pnlMonitorPanel.Font = null;
            this.pnlMonitorPanel.Name = "pnlMonitorPanel";
            // 
            // MonitorPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlMonitorPanel);
            this.Font = null;
            this.Name = "MonitorPanel";
            this.TitleIconImage = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.PanelIcon_Monitor;
            this.Controls.SetChildIndex(this.pnlMonitorPanel, 0);
            this.pnlMonitorPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private LabelButton dLbMonitor;
        private LabelButton dLbMonitorIO;
        private System.Windows.Forms.Label dLblMonitorGoupLine1;
        private LabelButton dLbStatusHistory;
        private System.Windows.Forms.Panel pnlMonitorPanel;
    }
}
