namespace CalvaVik.SetupSystem.SS06400.Controls.ChSettings
{
    partial class AnalogChSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalogChSetting));
            this.dColorButton = new System.Windows.Forms.Button();
            this.dChLabel = new System.Windows.Forms.Label();
            this.dChSettingPanel = new System.Windows.Forms.Panel();
            this.dChSettingModeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dColorButton
            // 
            this.dColorButton.AccessibleDescription = null;
            this.dColorButton.AccessibleName = null;
            resources.ApplyResources(this.dColorButton, "dColorButton");
            this.dColorButton.BackColor = System.Drawing.Color.Red;
            this.dColorButton.BackgroundImage = null;
            this.dColorButton.Font = null;
            this.dColorButton.Name = "dColorButton";
            this.dColorButton.UseVisualStyleBackColor = false;
            // 
            // dChLabel
            // 
            this.dChLabel.AccessibleDescription = null;
            this.dChLabel.AccessibleName = null;
            resources.ApplyResources(this.dChLabel, "dChLabel");
            this.dChLabel.Font = null;
            this.dChLabel.Name = "dChLabel";
            // 
            // dChSettingPanel
            // 
            this.dChSettingPanel.AccessibleDescription = null;
            this.dChSettingPanel.AccessibleName = null;
            resources.ApplyResources(this.dChSettingPanel, "dChSettingPanel");
            this.dChSettingPanel.BackgroundImage = null;
            this.dChSettingPanel.Font = null;
            this.dChSettingPanel.Name = "dChSettingPanel";
            // 
            // dChSettingModeButton
            // 
            this.dChSettingModeButton.AccessibleDescription = null;
            this.dChSettingModeButton.AccessibleName = null;
            resources.ApplyResources(this.dChSettingModeButton, "dChSettingModeButton");
            this.dChSettingModeButton.BackgroundImage = null;
            this.dChSettingModeButton.Font = null;
            this.dChSettingModeButton.Name = "dChSettingModeButton";
            this.dChSettingModeButton.UseVisualStyleBackColor = true;
            // 
            // AnalogChSetting
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dChSettingPanel);
            this.Controls.Add(this.dChSettingModeButton);
            this.Controls.Add(this.dChLabel);
            this.Controls.Add(this.dColorButton);
            this.Font = null;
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
