namespace CalvaVik.SetupSystem.SS06300.PrintManager
{
    partial class CtrlPrintLoopParam50Items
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPrintLoopParam50Items));
            this.layoutLoopParam = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlParameterDispSmall1 = new CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDispSmall();
            this.layoutLoopParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutLoopParam
            // 
            resources.ApplyResources(this.layoutLoopParam, "layoutLoopParam");
            this.layoutLoopParam.Controls.Add(this.ctrlParameterDispSmall1, 0, 0);
            this.layoutLoopParam.Name = "layoutLoopParam";
            // 
            // ctrlParameterDispSmall1
            // 
            resources.ApplyResources(this.ctrlParameterDispSmall1, "ctrlParameterDispSmall1");
            this.ctrlParameterDispSmall1.MinimumSize = new System.Drawing.Size(0, 21);
            this.ctrlParameterDispSmall1.Name = "ctrlParameterDispSmall1";
            this.ctrlParameterDispSmall1.Value = null;
            // 
            // CtrlPrintLoopParam50Items
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutLoopParam);
            this.Name = "CtrlPrintLoopParam50Items";
            this.layoutLoopParam.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel layoutLoopParam;
        private CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDispSmall ctrlParameterDispSmall1;
    }
}
