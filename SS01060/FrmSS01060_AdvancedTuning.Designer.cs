namespace CalvaVik.SetupSystem.SS01060
{
    partial class FrmSS01060_AdvancedTuning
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS01060_AdvancedTuning));
            this.lblExplain = new System.Windows.Forms.Label();
            this.pnlStart = new System.Windows.Forms.Panel();
            this.pnlBtn = new System.Windows.Forms.TableLayoutPanel();
            this.btnResume = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.pnlBase.SuspendLayout();
            this.pnlStart.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // lblExplain
            // 
            resources.ApplyResources(this.lblExplain, "lblExplain");
            this.lblExplain.Name = "lblExplain";
            // 
            // pnlStart
            // 
            this.pnlStart.Controls.Add(this.pnlBtn);
            this.pnlStart.Controls.Add(this.lblExplain);
            resources.ApplyResources(this.pnlStart, "pnlStart");
            this.pnlStart.Name = "pnlStart";
            // 
            // pnlBtn
            // 
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            this.pnlBtn.Controls.Add(this.btnResume, 0, 0);
            this.pnlBtn.Controls.Add(this.btnStart, 0, 1);
            this.pnlBtn.Name = "pnlBtn";
            // 
            // btnResume
            // 
            resources.ApplyResources(this.btnResume, "btnResume");
            this.btnResume.Name = "btnResume";
            this.btnResume.UseVisualStyleBackColor = true;
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            // 
            // FrmSS01060_AdvancedTuning
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlStart);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSS01060_AdvancedTuning";
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.pnlStart, 0);
            this.pnlBase.ResumeLayout(false);
            this.pnlStart.ResumeLayout(false);
            this.pnlBtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblExplain;
        private System.Windows.Forms.Panel pnlStart;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnResume;
        private System.Windows.Forms.TableLayoutPanel pnlBtn;
    }
}
