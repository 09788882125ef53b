namespace CalvaVik.SetupSystem.SS03050.UIParts {
    partial class ForcedOutputSelector {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForcedOutputSelector));
            this.rbON = new System.Windows.Forms.RadioButton();
            this.rbOFF = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // rbON
            // 
            resources.ApplyResources(this.rbON, "rbON");
            this.rbON.Name = "rbON";
            this.rbON.UseVisualStyleBackColor = true;
            // 
            // rbOFF
            // 
            resources.ApplyResources(this.rbOFF, "rbOFF");
            this.rbOFF.Checked = true;
            this.rbOFF.Name = "rbOFF";
            this.rbOFF.TabStop = true;
            this.rbOFF.UseVisualStyleBackColor = true;
            // 
            // ForcedOutputSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbOFF);
            this.Controls.Add(this.rbON);
            this.Name = "ForcedOutputSelector";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rbON;
        private System.Windows.Forms.RadioButton rbOFF;
    }
}
