namespace CalvaVik.SetupSystem.SS01002
{
    partial class PanelBase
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelBase));
            this.dLabelTitle = new System.Windows.Forms.Label();
            this.dCategoryIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dCategoryIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // dLabelTitle
            // 
            this.dLabelTitle.AutoEllipsis = true;
            resources.ApplyResources(this.dLabelTitle, "dLabelTitle");
            this.dLabelTitle.Name = "dLabelTitle";
            // 
            // dCategoryIcon
            // 
            resources.ApplyResources(this.dCategoryIcon, "dCategoryIcon");
            this.dCategoryIcon.Name = "dCategoryIcon";
            this.dCategoryIcon.TabStop = false;
            // 
            // PanelBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dLabelTitle);
            this.Controls.Add(this.dCategoryIcon);
            this.Name = "PanelBase";
            ((System.ComponentModel.ISupportInitialize)(this.dCategoryIcon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label dLabelTitle;
        private System.Windows.Forms.PictureBox dCategoryIcon;
    }
}
