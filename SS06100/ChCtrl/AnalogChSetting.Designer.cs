namespace CalvaVik.SetupSystem.SS06100.ChCtrl {
    partial class AnalogChSetting {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalogChSetting));
            this.dColorButton = new System.Windows.Forms.Button();
            this.dChLabel = new System.Windows.Forms.Label();
            this.dChSettingPanel = new System.Windows.Forms.Panel();
            this.dChSettingModeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dColorButton
            // 
            this.dColorButton.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.dColorButton, "dColorButton");
            this.dColorButton.Name = "dColorButton";
            this.dColorButton.UseVisualStyleBackColor = false;
            // 
            // dChLabel
            // 
            resources.ApplyResources(this.dChLabel, "dChLabel");
            this.dChLabel.Name = "dChLabel";
            // 
            // dChSettingPanel
            // 
            resources.ApplyResources(this.dChSettingPanel, "dChSettingPanel");
            this.dChSettingPanel.Name = "dChSettingPanel";
            // 
            // dChSettingModeButton
            // 
            resources.ApplyResources(this.dChSettingModeButton, "dChSettingModeButton");
            this.dChSettingModeButton.Name = "dChSettingModeButton";
            this.dChSettingModeButton.UseVisualStyleBackColor = true;
            // 
            // AnalogChSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dChSettingPanel);
            this.Controls.Add(this.dChSettingModeButton);
            this.Controls.Add(this.dChLabel);
            this.Controls.Add(this.dColorButton);
            this.Name = "AnalogChSetting";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button dColorButton;
        private System.Windows.Forms.Label dChLabel;
        private System.Windows.Forms.Panel dChSettingPanel;
        private System.Windows.Forms.Button dChSettingModeButton;

    }
}
