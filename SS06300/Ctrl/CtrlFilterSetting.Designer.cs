namespace CalvaVik.SetupSystem.SS06300.Ctrl
{
    partial class CtrlFilterSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlFilterSetting));
            this.dCaptionLabel = new System.Windows.Forms.Label();
            this.dCurrentValue = new System.Windows.Forms.TextBox();
            this.dWriteButton = new System.Windows.Forms.Button();
            this.dUnitLabel = new System.Windows.Forms.Label();
            this.dRangeLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dCaptionLabel
            // 
            this.dCaptionLabel.AccessibleDescription = null;
            this.dCaptionLabel.AccessibleName = null;
            resources.ApplyResources(this.dCaptionLabel, "dCaptionLabel");
            this.dCaptionLabel.AutoEllipsis = true;
            this.dCaptionLabel.Font = null;
            this.dCaptionLabel.Name = "dCaptionLabel";
            // 
            // dCurrentValue
            // 
            this.dCurrentValue.AccessibleDescription = null;
            this.dCurrentValue.AccessibleName = null;
            resources.ApplyResources(this.dCurrentValue, "dCurrentValue");
            this.dCurrentValue.BackgroundImage = null;
            this.dCurrentValue.Font = null;
            this.dCurrentValue.Name = "dCurrentValue";
            this.dCurrentValue.ReadOnly = true;
            // 
            // dWriteButton
            // 
            this.dWriteButton.AccessibleDescription = null;
            this.dWriteButton.AccessibleName = null;
            resources.ApplyResources(this.dWriteButton, "dWriteButton");
            this.dWriteButton.BackgroundImage = null;
            this.dWriteButton.Font = null;
            this.dWriteButton.Image = CalvaVik.SetupSystem.SS06300.Properties.Resources.Button_WriteToFilter;
            this.dWriteButton.Name = "dWriteButton";
            this.dWriteButton.UseVisualStyleBackColor = true;
            // 
            // dUnitLabel
            // 
            this.dUnitLabel.AccessibleDescription = null;
            this.dUnitLabel.AccessibleName = null;
            resources.ApplyResources(this.dUnitLabel, "dUnitLabel");
            this.dUnitLabel.Font = null;
            this.dUnitLabel.Name = "dUnitLabel";
            // 
            // dRangeLabel
            // 
            this.dRangeLabel.AccessibleDescription = null;
            this.dRangeLabel.AccessibleName = null;
            resources.ApplyResources(this.dRangeLabel, "dRangeLabel");
            this.dRangeLabel.AutoEllipsis = true;
            this.dRangeLabel.Font = null;
            this.dRangeLabel.Name = "dRangeLabel";
            // 
            // CtrlFilterSetting
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dRangeLabel);
            this.Controls.Add(this.dUnitLabel);
            this.Controls.Add(this.dWriteButton);
            this.Controls.Add(this.dCurrentValue);
            this.Controls.Add(this.dCaptionLabel);
            this.Font = null;
            this.Name = "CtrlFilterSetting";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label dCaptionLabel;
        private System.Windows.Forms.TextBox dCurrentValue;
        private System.Windows.Forms.Button dWriteButton;
        private System.Windows.Forms.Label dUnitLabel;
        private System.Windows.Forms.Label dRangeLabel;
    }
}
