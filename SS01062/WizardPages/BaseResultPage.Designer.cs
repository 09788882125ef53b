namespace CalvaVik.SetupSystem.SS01062.WizardPages
{
	partial class BaseResultPage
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseResultPage));
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlResult = new System.Windows.Forms.Panel();
			this.grpAdjustRes = new System.Windows.Forms.GroupBox();
			this.grpMeasVal = new System.Windows.Forms.GroupBox();
			this.grpGraph = new System.Windows.Forms.GroupBox();
			this.ctrlGraphTrace = new CalvaVik.SetupSystem.SS01062.WizardPages.Parts.CtrlGraphTrace();
			this.grpAnalogChs = new System.Windows.Forms.GroupBox();
			this.ctrlTraceAnalogChs = new CalvaVik.SetupSystem.SS01062.WizardPages.Parts.CtrlTraceAnalogChs();
			this.pnlOperation = new System.Windows.Forms.Panel();
			this.btnOperation1 = new System.Windows.Forms.Button();
			this.btnOperation2 = new System.Windows.Forms.Button();
			this.btnOperation3 = new System.Windows.Forms.Button();
			this.btnOperation4 = new System.Windows.Forms.Button();
			this.pnlHelpButtons = new System.Windows.Forms.Panel();
			this.dButtonsHelp = new System.Windows.Forms.PictureBox();
			this.dHelpTooltipButtons = new System.Windows.Forms.ToolTip(this.components);
			this.pnlResult.SuspendLayout();
			this.grpGraph.SuspendLayout();
			this.grpAnalogChs.SuspendLayout();
			this.pnlOperation.SuspendLayout();
			this.pnlHelpButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dButtonsHelp)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.Name = "lblTitle";
			this.pnlResult.Controls.Add(this.grpAdjustRes);
			this.pnlResult.Controls.Add(this.grpMeasVal);
			resources.ApplyResources(this.pnlResult, "pnlResult");
			this.pnlResult.Name = "pnlResult";
			resources.ApplyResources(this.grpAdjustRes, "grpAdjustRes");
			this.grpAdjustRes.Name = "grpAdjustRes";
			this.grpAdjustRes.TabStop = false;
			resources.ApplyResources(this.grpMeasVal, "grpMeasVal");
			this.grpMeasVal.Name = "grpMeasVal";
			this.grpMeasVal.TabStop = false;
			this.grpGraph.Controls.Add(this.ctrlGraphTrace);
			resources.ApplyResources(this.grpGraph, "grpGraph");
			this.grpGraph.Name = "grpGraph";
			this.grpGraph.TabStop = false;
			resources.ApplyResources(this.ctrlGraphTrace, "ctrlGraphTrace");
			this.ctrlGraphTrace.Name = "ctrlGraphTrace";
			this.grpAnalogChs.Controls.Add(this.ctrlTraceAnalogChs);
			resources.ApplyResources(this.grpAnalogChs, "grpAnalogChs");
			this.grpAnalogChs.Name = "grpAnalogChs";
			this.grpAnalogChs.TabStop = false;
			resources.ApplyResources(this.ctrlTraceAnalogChs, "ctrlTraceAnalogChs");
			this.ctrlTraceAnalogChs.Name = "ctrlTraceAnalogChs";
			this.pnlOperation.Controls.Add(this.btnOperation1);
			this.pnlOperation.Controls.Add(this.btnOperation2);
			this.pnlOperation.Controls.Add(this.btnOperation3);
			this.pnlOperation.Controls.Add(this.btnOperation4);
			resources.ApplyResources(this.pnlOperation, "pnlOperation");
			this.pnlOperation.Name = "pnlOperation";
			resources.ApplyResources(this.btnOperation1, "btnOperation1");
			this.btnOperation1.Name = "btnOperation1";
			resources.ApplyResources(this.btnOperation2, "btnOperation2");
			this.btnOperation2.Name = "btnOperation2";
			resources.ApplyResources(this.btnOperation3, "btnOperation3");
			this.btnOperation3.Name = "btnOperation3";
			resources.ApplyResources(this.btnOperation4, "btnOperation4");
			this.btnOperation4.Name = "btnOperation4";
			this.pnlHelpButtons.Controls.Add(this.dButtonsHelp);
			resources.ApplyResources(this.pnlHelpButtons, "pnlHelpButtons");
			this.pnlHelpButtons.Name = "pnlHelpButtons";
			resources.ApplyResources(this.dButtonsHelp, "dButtonsHelp");
			this.dButtonsHelp.Name = "dButtonsHelp";
			this.dButtonsHelp.TabStop = false;
			this.dHelpTooltipButtons.SetToolTip(this.dButtonsHelp, CalvaVik.SetupSystem.SS01062.Properties.Resources.Help_ResultButtons);
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpGraph);
			this.Controls.Add(this.grpAnalogChs);
			this.Controls.Add(this.pnlResult);
			this.Controls.Add(this.pnlHelpButtons);
			this.Controls.Add(this.pnlOperation);
			this.Controls.Add(this.lblTitle);
			this.Name = "BaseResultPage";
			this.pnlResult.ResumeLayout(false);
			this.grpGraph.ResumeLayout(false);
			this.grpAnalogChs.ResumeLayout(false);
			this.pnlOperation.ResumeLayout(false);
			this.pnlHelpButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dButtonsHelp)).EndInit();
			this.ResumeLayout(false);
		}

		protected System.Windows.Forms.Label lblTitle;
		protected System.Windows.Forms.Panel pnlResult;
		protected System.Windows.Forms.GroupBox grpAdjustRes;
		protected System.Windows.Forms.GroupBox grpMeasVal;
		protected System.Windows.Forms.GroupBox grpGraph;
		protected CalvaVik.SetupSystem.SS01062.WizardPages.Parts.CtrlGraphTrace ctrlGraphTrace;
		protected System.Windows.Forms.GroupBox grpAnalogChs;
		protected CalvaVik.SetupSystem.SS01062.WizardPages.Parts.CtrlTraceAnalogChs ctrlTraceAnalogChs;
		protected System.Windows.Forms.Panel pnlOperation;
		protected System.Windows.Forms.Button btnOperation1;
		protected System.Windows.Forms.Button btnOperation2;
		protected System.Windows.Forms.Button btnOperation3;
		protected System.Windows.Forms.Button btnOperation4;
		protected System.Windows.Forms.Panel pnlHelpButtons;
		protected System.Windows.Forms.PictureBox dButtonsHelp;
		protected System.Windows.Forms.ToolTip dHelpTooltipButtons;
	}
}
