namespace CalvaVik.SetupSystem.SS00020 {
    partial class CtrlAmpMotorTypeName {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAmpMotorTypeName));
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblAmpTypeName = new System.Windows.Forms.Label();
            this.lblMotorTypeName = new System.Windows.Forms.Label();
            this.dAutoSizeAdjustmentPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dAutoSizeAdjustmentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = null;
            this.lblTitle.AccessibleName = null;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Font = null;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblAmpTypeName
            // 
            this.lblAmpTypeName.AccessibleDescription = null;
            this.lblAmpTypeName.AccessibleName = null;
            resources.ApplyResources(this.lblAmpTypeName, "lblAmpTypeName");
            this.lblAmpTypeName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAmpTypeName.Font = null;
            this.lblAmpTypeName.Name = "lblAmpTypeName";
            this.lblAmpTypeName.UseMnemonic = false;
            // 
            // lblMotorTypeName
            // 
            this.lblMotorTypeName.AccessibleDescription = null;
            this.lblMotorTypeName.AccessibleName = null;
            resources.ApplyResources(this.lblMotorTypeName, "lblMotorTypeName");
            this.lblMotorTypeName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMotorTypeName.Font = null;
            this.lblMotorTypeName.Name = "lblMotorTypeName";
            this.lblMotorTypeName.UseMnemonic = false;
            // 
            // dAutoSizeAdjustmentPanel
            // 
            this.dAutoSizeAdjustmentPanel.AccessibleDescription = null;
            this.dAutoSizeAdjustmentPanel.AccessibleName = null;
            resources.ApplyResources(this.dAutoSizeAdjustmentPanel, "dAutoSizeAdjustmentPanel");
            this.dAutoSizeAdjustmentPanel.BackgroundImage = null;
            this.dAutoSizeAdjustmentPanel.Controls.Add(this.lblTitle, 0, 0);
            this.dAutoSizeAdjustmentPanel.Font = null;
            this.dAutoSizeAdjustmentPanel.Name = "dAutoSizeAdjustmentPanel";
            // 
            // CtrlAmpMotorTypeName
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblMotorTypeName);
            this.Controls.Add(this.lblAmpTypeName);
            this.Controls.Add(this.dAutoSizeAdjustmentPanel);
            this.Font = null;
            this.Name = "CtrlAmpMotorTypeName";
            this.dAutoSizeAdjustmentPanel.ResumeLayout(false);
            this.dAutoSizeAdjustmentPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblAmpTypeName;
        private System.Windows.Forms.Label lblMotorTypeName;
        private System.Windows.Forms.TableLayoutPanel dAutoSizeAdjustmentPanel;



    }
}
