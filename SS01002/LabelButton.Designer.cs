namespace CalvaVik.SetupSystem.SS01002
{
    partial class LabelButton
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelButton));
            this.dButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dButton
            // 
            resources.ApplyResources(this.dButton, "dButton");
            this.dButton.Name = "dButton";
            // 
            // LabelButton
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dButton);
            this.Name = "LabelButton";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button dButton;
    }
}
