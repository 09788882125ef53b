namespace CalvaVik.SetupSystem.SS10000
{
    partial class HistoryMonitor
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryMonitor));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlDispData1 = new System.Windows.Forms.Panel();
            this.layoutDispData1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDispData1 = new System.Windows.Forms.Label();
            this.txtDispData1 = new System.Windows.Forms.TextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pnlDispData2 = new System.Windows.Forms.Panel();
            this.layoutDispData2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDispData2 = new System.Windows.Forms.Label();
            this.txtDispData2 = new System.Windows.Forms.TextBox();
            this.pnlDispData3 = new System.Windows.Forms.Panel();
            this.layoutDispData3 = new System.Windows.Forms.TableLayoutPanel();
            this.txtDispData3_HEX = new System.Windows.Forms.TextBox();
            this.txtDispData3_DEC = new System.Windows.Forms.TextBox();
            this.lblDispData3_HEX = new System.Windows.Forms.Label();
            this.lblDispData3 = new System.Windows.Forms.Label();
            this.lblDispData3_DEC = new System.Windows.Forms.Label();
            this.grpHistoryMonitor = new System.Windows.Forms.GroupBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlDispData1.SuspendLayout();
            this.layoutDispData1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnlDispData2.SuspendLayout();
            this.layoutDispData2.SuspendLayout();
            this.pnlDispData3.SuspendLayout();
            this.layoutDispData3.SuspendLayout();
            this.grpHistoryMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlDispData1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // pnlDispData1
            // 
            this.pnlDispData1.Controls.Add(this.layoutDispData1);
            resources.ApplyResources(this.pnlDispData1, "pnlDispData1");
            this.pnlDispData1.Name = "pnlDispData1";
            // 
            // layoutDispData1
            // 
            resources.ApplyResources(this.layoutDispData1, "layoutDispData1");
            this.layoutDispData1.Controls.Add(this.lblDispData1, 0, 0);
            this.layoutDispData1.Controls.Add(this.txtDispData1, 0, 1);
            this.layoutDispData1.Name = "layoutDispData1";
            // 
            // lblDispData1
            // 
            resources.ApplyResources(this.lblDispData1, "lblDispData1");
            this.lblDispData1.Name = "lblDispData1";
            // 
            // txtDispData1
            // 
            resources.ApplyResources(this.txtDispData1, "txtDispData1");
            this.txtDispData1.Name = "txtDispData1";
            this.txtDispData1.ReadOnly = true;
            this.txtDispData1.TabStop = false;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pnlDispData2);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.pnlDispData3);
            // 
            // pnlDispData2
            // 
            this.pnlDispData2.Controls.Add(this.layoutDispData2);
            resources.ApplyResources(this.pnlDispData2, "pnlDispData2");
            this.pnlDispData2.Name = "pnlDispData2";
            // 
            // layoutDispData2
            // 
            resources.ApplyResources(this.layoutDispData2, "layoutDispData2");
            this.layoutDispData2.Controls.Add(this.lblDispData2, 0, 0);
            this.layoutDispData2.Controls.Add(this.txtDispData2, 0, 1);
            this.layoutDispData2.Name = "layoutDispData2";
            // 
            // lblDispData2
            // 
            resources.ApplyResources(this.lblDispData2, "lblDispData2");
            this.lblDispData2.Name = "lblDispData2";
            // 
            // txtDispData2
            // 
            resources.ApplyResources(this.txtDispData2, "txtDispData2");
            this.txtDispData2.Name = "txtDispData2";
            this.txtDispData2.ReadOnly = true;
            this.txtDispData2.TabStop = false;
            // 
            // pnlDispData3
            // 
            this.pnlDispData3.Controls.Add(this.layoutDispData3);
            resources.ApplyResources(this.pnlDispData3, "pnlDispData3");
            this.pnlDispData3.Name = "pnlDispData3";
            // 
            // layoutDispData3
            // 
            resources.ApplyResources(this.layoutDispData3, "layoutDispData3");
            this.layoutDispData3.Controls.Add(this.txtDispData3_HEX, 1, 2);
            this.layoutDispData3.Controls.Add(this.txtDispData3_DEC, 0, 2);
            this.layoutDispData3.Controls.Add(this.lblDispData3_HEX, 1, 1);
            this.layoutDispData3.Controls.Add(this.lblDispData3, 0, 0);
            this.layoutDispData3.Controls.Add(this.lblDispData3_DEC, 0, 1);
            this.layoutDispData3.Name = "layoutDispData3";
            // 
            // txtDispData3_HEX
            // 
            resources.ApplyResources(this.txtDispData3_HEX, "txtDispData3_HEX");
            this.txtDispData3_HEX.Name = "txtDispData3_HEX";
            this.txtDispData3_HEX.ReadOnly = true;
            this.txtDispData3_HEX.TabStop = false;
            // 
            // txtDispData3_DEC
            // 
            resources.ApplyResources(this.txtDispData3_DEC, "txtDispData3_DEC");
            this.txtDispData3_DEC.Name = "txtDispData3_DEC";
            this.txtDispData3_DEC.ReadOnly = true;
            this.txtDispData3_DEC.TabStop = false;
            // 
            // lblDispData3_HEX
            // 
            resources.ApplyResources(this.lblDispData3_HEX, "lblDispData3_HEX");
            this.lblDispData3_HEX.Name = "lblDispData3_HEX";
            // 
            // lblDispData3
            // 
            resources.ApplyResources(this.lblDispData3, "lblDispData3");
            this.layoutDispData3.SetColumnSpan(this.lblDispData3, 2);
            this.lblDispData3.Name = "lblDispData3";
            // 
            // lblDispData3_DEC
            // 
            resources.ApplyResources(this.lblDispData3_DEC, "lblDispData3_DEC");
            this.lblDispData3_DEC.Name = "lblDispData3_DEC";
            // 
            // grpHistoryMonitor
            // 
            resources.ApplyResources(this.grpHistoryMonitor, "grpHistoryMonitor");
            this.grpHistoryMonitor.Controls.Add(this.splitContainer1);
            this.grpHistoryMonitor.Name = "grpHistoryMonitor";
            this.grpHistoryMonitor.TabStop = false;
            // 
            // HistoryMonitor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grpHistoryMonitor);
            this.Name = "HistoryMonitor";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnlDispData1.ResumeLayout(false);
            this.layoutDispData1.ResumeLayout(false);
            this.layoutDispData1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.pnlDispData2.ResumeLayout(false);
            this.layoutDispData2.ResumeLayout(false);
            this.layoutDispData2.PerformLayout();
            this.pnlDispData3.ResumeLayout(false);
            this.layoutDispData3.ResumeLayout(false);
            this.layoutDispData3.PerformLayout();
            this.grpHistoryMonitor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpHistoryMonitor;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel pnlDispData1;
        private System.Windows.Forms.Panel pnlDispData2;
        private System.Windows.Forms.Panel pnlDispData3;
        private System.Windows.Forms.TableLayoutPanel layoutDispData1;
        private System.Windows.Forms.Label lblDispData1;
        private System.Windows.Forms.TextBox txtDispData1;
        private System.Windows.Forms.TableLayoutPanel layoutDispData2;
        private System.Windows.Forms.Label lblDispData2;
        private System.Windows.Forms.TextBox txtDispData2;
        private System.Windows.Forms.TableLayoutPanel layoutDispData3;
        private System.Windows.Forms.Label lblDispData3;
        private System.Windows.Forms.Label lblDispData3_DEC;
        private System.Windows.Forms.Label lblDispData3_HEX;
        private System.Windows.Forms.TextBox txtDispData3_HEX;
        private System.Windows.Forms.TextBox txtDispData3_DEC;
    }
}
