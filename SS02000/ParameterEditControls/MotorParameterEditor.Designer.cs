namespace CalvaVik.SetupSystem.SS02000.ParameterEditControls
{
    partial class MotorParameterEditor
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotorParameterEditor));
            this.dMotorCombinationGroup = new System.Windows.Forms.GroupBox();
            this.dAutoSettingButton = new System.Windows.Forms.Button();
            this.dMotorSelectButton = new System.Windows.Forms.Button();
            this.dInputMotorParamValue = new CalvaVik.SetupSystem.SS02000.LabelMotorInfo();
            this.dCurrentMoterParamValue = new CalvaVik.SetupSystem.SS02000.LabelMotorInfo();
            this.dInputMotorParamLabel = new System.Windows.Forms.Label();
            this.dCurrentMoterParamLabel = new System.Windows.Forms.Label();
            this.dMotorCombinationGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // dMotorCombinationGroup
            // 
            this.dMotorCombinationGroup.Controls.Add(this.dAutoSettingButton);
            this.dMotorCombinationGroup.Controls.Add(this.dMotorSelectButton);
            this.dMotorCombinationGroup.Controls.Add(this.dInputMotorParamValue);
            this.dMotorCombinationGroup.Controls.Add(this.dCurrentMoterParamValue);
            this.dMotorCombinationGroup.Controls.Add(this.dInputMotorParamLabel);
            this.dMotorCombinationGroup.Controls.Add(this.dCurrentMoterParamLabel);
            resources.ApplyResources(this.dMotorCombinationGroup, "dMotorCombinationGroup");
            this.dMotorCombinationGroup.Name = "dMotorCombinationGroup";
            this.dMotorCombinationGroup.TabStop = false;
            // 
            // dAutoSettingButton
            // 
            resources.ApplyResources(this.dAutoSettingButton, "dAutoSettingButton");
            this.dAutoSettingButton.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.dAutoSettingButton.Name = "dAutoSettingButton";
            this.dAutoSettingButton.UseVisualStyleBackColor = false;
            // 
            // dMotorSelectButton
            // 
            resources.ApplyResources(this.dMotorSelectButton, "dMotorSelectButton");
            this.dMotorSelectButton.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.dMotorSelectButton.Name = "dMotorSelectButton";
            this.dMotorSelectButton.UseVisualStyleBackColor = false;
            // 
            // dInputMotorParamValue
            // 
            this.dInputMotorParamValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dInputMotorParamValue, "dInputMotorParamValue");
            this.dInputMotorParamValue.Name = "dInputMotorParamValue";
            // 
            // dCurrentMoterParamValue
            // 
            this.dCurrentMoterParamValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dCurrentMoterParamValue, "dCurrentMoterParamValue");
            this.dCurrentMoterParamValue.Name = "dCurrentMoterParamValue";
            // 
            // dInputMotorParamLabel
            // 
            resources.ApplyResources(this.dInputMotorParamLabel, "dInputMotorParamLabel");
            this.dInputMotorParamLabel.Name = "dInputMotorParamLabel";
            // 
            // dCurrentMoterParamLabel
            // 
            resources.ApplyResources(this.dCurrentMoterParamLabel, "dCurrentMoterParamLabel");
            this.dCurrentMoterParamLabel.Name = "dCurrentMoterParamLabel";
            // 
            // MotorParameterEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dMotorCombinationGroup);
            this.Name = "MotorParameterEditor";
            this.dMotorCombinationGroup.ResumeLayout(false);
            this.dMotorCombinationGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox dMotorCombinationGroup;
        private LabelMotorInfo dInputMotorParamValue;
        private System.Windows.Forms.Button dAutoSettingButton;
        private System.Windows.Forms.Button dMotorSelectButton;
        private LabelMotorInfo dCurrentMoterParamValue;
        private System.Windows.Forms.Label dInputMotorParamLabel;
        private System.Windows.Forms.Label dCurrentMoterParamLabel;
    }
}
