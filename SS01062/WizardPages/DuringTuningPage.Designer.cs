namespace CalvaVik.SetupSystem.SS01062.WizardPages
{
	partial class DuringTuningPage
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DuringTuningPage));
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblCount = new System.Windows.Forms.Label();
			this.ctrlProgressTable = new CalvaVik.SetupSystem.SS01062.WizardPages.Parts.CtrlProgressTable();
			this.ctrlMonitor = new CalvaVik.SetupSystem.SS06300.Running.CtrlExtMonitor();
			this.grpGraph = new System.Windows.Forms.GroupBox();
			this.ctrlGraphTrace = new CalvaVik.SetupSystem.SS01062.WizardPages.Parts.CtrlGraphTrace();
			this.grpAnalogChs = new System.Windows.Forms.GroupBox();
			this.ctrlTraceAnalogChs = new CalvaVik.SetupSystem.SS01062.WizardPages.Parts.CtrlTraceAnalogChs();
			this.grpGraph.SuspendLayout();
			this.grpAnalogChs.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.lblStatus, "lblStatus");
			this.lblStatus.Name = "lblStatus";
			resources.ApplyResources(this.lblCount, "lblCount");
			this.lblCount.Name = "lblCount";
			resources.ApplyResources(this.ctrlProgressTable, "ctrlProgressTable");
			this.ctrlProgressTable.Name = "ctrlProgressTable";
			resources.ApplyResources(this.ctrlMonitor, "ctrlMonitor");
			this.ctrlMonitor.Name = "ctrlMonitor";
			this.grpGraph.Controls.Add(this.ctrlGraphTrace);
			resources.ApplyResources(this.grpGraph, "grpGraph");
			this.grpGraph.Name = "grpGraph";
			resources.ApplyResources(this.ctrlGraphTrace, "ctrlGraphTrace");
			this.ctrlGraphTrace.Name = "ctrlGraphTrace";
			this.grpAnalogChs.Controls.Add(this.ctrlTraceAnalogChs);
			resources.ApplyResources(this.grpAnalogChs, "grpAnalogChs");
			this.grpAnalogChs.Name = "grpAnalogChs";
			resources.ApplyResources(this.ctrlTraceAnalogChs, "ctrlTraceAnalogChs");
			this.ctrlTraceAnalogChs.Name = "ctrlTraceAnalogChs";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpGraph);
			this.Controls.Add(this.grpAnalogChs);
			this.Controls.Add(this.ctrlMonitor);
			this.Controls.Add(this.ctrlProgressTable);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.lblStatus);
			this.Name = "DuringTuningPage";
			this.grpGraph.ResumeLayout(false);
			this.grpAnalogChs.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblCount;
		private CalvaVik.SetupSystem.SS01062.WizardPages.Parts.CtrlProgressTable ctrlProgressTable;
		private CalvaVik.SetupSystem.SS06300.Running.CtrlExtMonitor ctrlMonitor;
		private System.Windows.Forms.GroupBox grpGraph;
		private CalvaVik.SetupSystem.SS01062.WizardPages.Parts.CtrlGraphTrace ctrlGraphTrace;
		private System.Windows.Forms.GroupBox grpAnalogChs;
		private CalvaVik.SetupSystem.SS01062.WizardPages.Parts.CtrlTraceAnalogChs ctrlTraceAnalogChs;
	}
}
