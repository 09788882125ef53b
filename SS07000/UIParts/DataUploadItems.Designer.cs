namespace CalvaVik.SetupSystem.SS07000.UIParts
{
    partial class DataUploadItems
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataUploadItems));
            this.grpTargetData = new System.Windows.Forms.GroupBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.grpTargetData.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTargetData
            // 
            this.grpTargetData.AccessibleDescription = null;
            this.grpTargetData.AccessibleName = null;
            resources.ApplyResources(this.grpTargetData, "grpTargetData");
            this.grpTargetData.BackgroundImage = null;
            this.grpTargetData.Controls.Add(this.lblNoData);
            this.grpTargetData.Font = null;
            this.grpTargetData.MinimumSize = new System.Drawing.Size(0, 47);
            this.grpTargetData.Name = "grpTargetData";
            this.grpTargetData.TabStop = false;
            // 
            // lblNoData
            // 
            this.lblNoData.AccessibleDescription = null;
            this.lblNoData.AccessibleName = null;
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.Font = null;
            this.lblNoData.Name = "lblNoData";
            // 
            // DataUploadItems
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.grpTargetData);
            this.Font = null;
            this.Name = "DataUploadItems";
            this.grpTargetData.ResumeLayout(false);
            this.grpTargetData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpTargetData;
        private System.Windows.Forms.Label lblNoData;

    }
}
