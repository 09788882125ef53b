namespace CalvaVik.SetupSystem.SS06300.Running
{
    partial class FrmExtensions
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Axis != null)
                {
                    Axis.ConnectStateChanged -= Axis_ConnectStateChanged;
                }
                if (ComSysAnaContoroller != null)
                {
                    ComSysAnaContoroller.ResponseReceivedEvent -= ComSysAna_ResponseReceived;
                    ComSysAnaContoroller.RequestErrorEvent -= ComSysAna_RequestError;
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExtensions));
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.stateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlMonitor = new System.Windows.Forms.Panel();
            this.pnlGraph = new System.Windows.Forms.Panel();
            this.pnlOperation = new System.Windows.Forms.Panel();
            this.layoutAction = new System.Windows.Forms.TableLayoutPanel();
            this.btnAction = new System.Windows.Forms.Button();
            this.pnlMeasTime = new System.Windows.Forms.Panel();
            this.pnlMeasTimeProgress = new System.Windows.Forms.Panel();
            this.lblMeasTime = new System.Windows.Forms.Label();
            this.picProgress = new System.Windows.Forms.PictureBox();
            this.pnlMeasStatus = new System.Windows.Forms.Panel();
            this.lblMeasStatus = new System.Windows.Forms.Label();
            this.layoutMeasTime = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlGraph = new CalvaVik.SetupSystem.SS06300.Running.CtrlExtGraph();
            this.ctrlMonitor = new CalvaVik.SetupSystem.SS06300.Running.CtrlExtMonitor();
            this.pnlBase.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.pnlMonitor.SuspendLayout();
            this.pnlGraph.SuspendLayout();
            this.pnlOperation.SuspendLayout();
            this.layoutAction.SuspendLayout();
            this.pnlMeasTime.SuspendLayout();
            this.pnlMeasTimeProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.pnlMeasStatus.SuspendLayout();
            this.layoutMeasTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.Controls.Add(this.pnlGraph);
            this.pnlBase.Controls.Add(this.pnlOperation);
            this.pnlBase.Controls.Add(this.pnlMeasTime);
            this.pnlBase.Controls.Add(this.pnlMonitor);
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlMonitor, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlMeasTime, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlOperation, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlGraph, 0);
            // 
            // statusbar
            // 
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stateLabel});
            resources.ApplyResources(this.statusbar, "statusbar");
            this.statusbar.Name = "statusbar";
            this.statusbar.SizingGrip = false;
            // 
            // stateLabel
            // 
            this.stateLabel.Name = "stateLabel";
            resources.ApplyResources(this.stateLabel, "stateLabel");
            // 
            // pnlMonitor
            // 
            resources.ApplyResources(this.pnlMonitor, "pnlMonitor");
            this.pnlMonitor.Controls.Add(this.ctrlMonitor);
            this.pnlMonitor.Name = "pnlMonitor";
            // 
            // pnlGraph
            // 
            this.pnlGraph.Controls.Add(this.ctrlGraph);
            resources.ApplyResources(this.pnlGraph, "pnlGraph");
            this.pnlGraph.Name = "pnlGraph";
            // 
            // pnlOperation
            // 
            this.pnlOperation.Controls.Add(this.layoutAction);
            resources.ApplyResources(this.pnlOperation, "pnlOperation");
            this.pnlOperation.Name = "pnlOperation";
            // 
            // layoutAction
            // 
            resources.ApplyResources(this.layoutAction, "layoutAction");
            this.layoutAction.Controls.Add(this.btnAction, 1, 0);
            this.layoutAction.Name = "layoutAction";
            // 
            // btnAction
            // 
            this.btnAction.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnAction, "btnAction");
            this.btnAction.Name = "btnAction";
            this.btnAction.UseVisualStyleBackColor = true;
            // 
            // pnlMeasTime
            // 
            this.pnlMeasTime.Controls.Add(this.layoutMeasTime);
            resources.ApplyResources(this.pnlMeasTime, "pnlMeasTime");
            this.pnlMeasTime.Name = "pnlMeasTime";
            // 
            // pnlMeasTimeProgress
            // 
            this.pnlMeasTimeProgress.Controls.Add(this.lblMeasTime);
            this.pnlMeasTimeProgress.Controls.Add(this.picProgress);
            resources.ApplyResources(this.pnlMeasTimeProgress, "pnlMeasTimeProgress");
            this.pnlMeasTimeProgress.Name = "pnlMeasTimeProgress";
            // 
            // lblMeasTime
            // 
            resources.ApplyResources(this.lblMeasTime, "lblMeasTime");
            this.lblMeasTime.Name = "lblMeasTime";
            // 
            // picProgress
            // 
            resources.ApplyResources(this.picProgress, "picProgress");
            this.picProgress.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ProcessingAnimation;
            this.picProgress.Name = "picProgress";
            this.picProgress.TabStop = false;
            // 
            // pnlMeasStatus
            // 
            this.pnlMeasStatus.Controls.Add(this.lblMeasStatus);
            resources.ApplyResources(this.pnlMeasStatus, "pnlMeasStatus");
            this.pnlMeasStatus.Name = "pnlMeasStatus";
            // 
            // lblMeasStatus
            // 
            resources.ApplyResources(this.lblMeasStatus, "lblMeasStatus");
            this.lblMeasStatus.Name = "lblMeasStatus";
            // 
            // layoutMeasTime
            // 
            resources.ApplyResources(this.layoutMeasTime, "layoutMeasTime");
            this.layoutMeasTime.Controls.Add(this.pnlMeasTimeProgress, 0, 0);
            this.layoutMeasTime.Controls.Add(this.pnlMeasStatus, 0, 0);
            this.layoutMeasTime.Name = "layoutMeasTime";
            // 
            // ctrlGraph
            // 
            resources.ApplyResources(this.ctrlGraph, "ctrlGraph");
            this.ctrlGraph.MinimumSize = new System.Drawing.Size(568, 261);
            this.ctrlGraph.Name = "ctrlGraph";
            // 
            // ctrlMonitor
            // 
            resources.ApplyResources(this.ctrlMonitor, "ctrlMonitor");
            this.ctrlMonitor.MaximumSize = new System.Drawing.Size(0, 175);
            this.ctrlMonitor.Name = "ctrlMonitor";
            // 
            // FrmExtensions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusbar);
            this.Name = "FrmExtensions";
            this.Controls.SetChildIndex(this.statusbar, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.pnlMonitor.ResumeLayout(false);
            this.pnlGraph.ResumeLayout(false);
            this.pnlOperation.ResumeLayout(false);
            this.layoutAction.ResumeLayout(false);
            this.pnlMeasTime.ResumeLayout(false);
            this.pnlMeasTimeProgress.ResumeLayout(false);
            this.pnlMeasTimeProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.pnlMeasStatus.ResumeLayout(false);
            this.pnlMeasStatus.PerformLayout();
            this.layoutMeasTime.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripStatusLabel stateLabel;
        private System.Windows.Forms.Panel pnlGraph;
        private System.Windows.Forms.Panel pnlMonitor;
        private System.Windows.Forms.Panel pnlOperation;
        private System.Windows.Forms.Button btnAction;
        private System.Windows.Forms.Panel pnlMeasTime;
        private System.Windows.Forms.Label lblMeasStatus;
        private System.Windows.Forms.Label lblMeasTime;
        private System.Windows.Forms.PictureBox picProgress;
        private System.Windows.Forms.Panel pnlMeasTimeProgress;
        private System.Windows.Forms.Panel pnlMeasStatus;
        private CtrlExtGraph ctrlGraph;
        private CtrlExtMonitor ctrlMonitor;
        private System.Windows.Forms.TableLayoutPanel layoutAction;
        private System.Windows.Forms.TableLayoutPanel layoutMeasTime;
    }
}
