namespace CalvaVik.SetupSystem.SS03050.UIParts {
    partial class MonitorIOItemShort {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorIOItemShort));
            this.lblMonitorIOItemTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMonitorIOItemTitle
            // 
            resources.ApplyResources(this.lblMonitorIOItemTitle, "lblMonitorIOItemTitle");
            this.lblMonitorIOItemTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblMonitorIOItemTitle.Image = global::CalvaVik.SetupSystem.SS03050.Properties.Resources.backgroundImageMonitorIOItemShort;
            this.lblMonitorIOItemTitle.Name = "lblMonitorIOItemTitle";
            // 
            // MonitorIOItemShort
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblMonitorIOItemTitle);
            this.Name = "MonitorIOItemShort";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lblMonitorIOItemTitle;
    }
}
