namespace CalvaVik.SetupSystem.SS06300.LoopMonitor
{
    partial class CtrlView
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlView));
            this.ctrlExt = new CtrlViewExt();
            this.ctrlNml = new CtrlViewNml();
            this.SuspendLayout();
            // 
            // ctrlExt
            // 
            this.ctrlExt.AccessibleDescription = null;
            this.ctrlExt.AccessibleName = null;
            resources.ApplyResources(this.ctrlExt, "ctrlExt");
            this.ctrlExt.BackgroundImage = null;
            this.ctrlExt.Font = null;
            this.ctrlExt.MinimumSize = new System.Drawing.Size(400, 40);
            this.ctrlExt.Name = "ctrlExt";
            // 
            // ctrlNml
            // 
            this.ctrlNml.AccessibleDescription = null;
            this.ctrlNml.AccessibleName = null;
            resources.ApplyResources(this.ctrlNml, "ctrlNml");
            this.ctrlNml.BackgroundImage = null;
            this.ctrlNml.Font = null;
            this.ctrlNml.Name = "ctrlNml";
            // 
            // CtrlView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ctrlExt);
            this.Controls.Add(this.ctrlNml);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(400, 40);
            this.Name = "CtrlView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CtrlViewExt ctrlExt;
        private CtrlViewNml ctrlNml;
    }
}
