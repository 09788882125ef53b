namespace CalvaVik.SetupSystem.SS06300.UIParts
{
    partial class CtrlInfoMeasureMode
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナーサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlInfoMeasureMode));
            this.lblMeasureModeExplain = new System.Windows.Forms.Label();
            this.btnMeasureMode = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lblMeasureModeExplain
            // 
            resources.ApplyResources(this.lblMeasureModeExplain, "lblMeasureModeExplain");
            this.lblMeasureModeExplain.Name = "lblMeasureModeExplain";
            // 
            // btnMeasureMode
            // 
            resources.ApplyResources(this.btnMeasureMode, "btnMeasureMode");
            this.btnMeasureMode.Name = "btnMeasureMode";
            this.btnMeasureMode.TabStop = true;
            this.btnMeasureMode.UseVisualStyleBackColor = true;
            // 
            // CtrlInfoMeasureMode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnMeasureMode);
            this.Controls.Add(this.lblMeasureModeExplain);
            this.Name = "CtrlInfoMeasureMode";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMeasureModeExplain;
        public System.Windows.Forms.RadioButton btnMeasureMode;
    }
}
