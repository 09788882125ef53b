namespace CalvaVik.SetupSystem.SS06400.Controls.SettingsParts
{
    partial class RecordMethodSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordMethodSettings));
            this.dTraceModeLabel = new System.Windows.Forms.Label();
            this.dSamplingPeriodLabel = new System.Windows.Forms.Label();
            this.dSamplingTimeUnitLabel = new System.Windows.Forms.Label();
            this.dSamplingTimeMultiplySymbol = new System.Windows.Forms.Label();
            this.dSamplingBaseTime = new System.Windows.Forms.Label();
            this.dSamplingTime = new System.Windows.Forms.Label();
            this.dSamplingTimeEqualSymbol = new System.Windows.Forms.Label();
            this.dTraceableTimeLabel = new System.Windows.Forms.Label();
            this.dTraceableTime = new System.Windows.Forms.Label();
            this.dTraceableTimeUnit = new System.Windows.Forms.Label();
            this.dSamplingDivision = new CalvaVik.SetupSystem.SS00020.ExtUnknownNumberBox();
            this.dTraceModeSelect = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.dSamplingDivision)).BeginInit();
            this.SuspendLayout();
            // 
            // dTraceModeLabel
            // 
            this.dTraceModeLabel.AccessibleDescription = null;
            this.dTraceModeLabel.AccessibleName = null;
            resources.ApplyResources(this.dTraceModeLabel, "dTraceModeLabel");
            this.dTraceModeLabel.Font = null;
            this.dTraceModeLabel.Name = "dTraceModeLabel";
            // 
            // dSamplingPeriodLabel
            // 
            this.dSamplingPeriodLabel.AccessibleDescription = null;
            this.dSamplingPeriodLabel.AccessibleName = null;
            resources.ApplyResources(this.dSamplingPeriodLabel, "dSamplingPeriodLabel");
            this.dSamplingPeriodLabel.Font = null;
            this.dSamplingPeriodLabel.Name = "dSamplingPeriodLabel";
            // 
            // dSamplingTimeUnitLabel
            // 
            this.dSamplingTimeUnitLabel.AccessibleDescription = null;
            this.dSamplingTimeUnitLabel.AccessibleName = null;
            resources.ApplyResources(this.dSamplingTimeUnitLabel, "dSamplingTimeUnitLabel");
            this.dSamplingTimeUnitLabel.Font = null;
            this.dSamplingTimeUnitLabel.Name = "dSamplingTimeUnitLabel";
            // 
            // dSamplingTimeMultiplySymbol
            // 
            this.dSamplingTimeMultiplySymbol.AccessibleDescription = null;
            this.dSamplingTimeMultiplySymbol.AccessibleName = null;
            resources.ApplyResources(this.dSamplingTimeMultiplySymbol, "dSamplingTimeMultiplySymbol");
            this.dSamplingTimeMultiplySymbol.Font = null;
            this.dSamplingTimeMultiplySymbol.Name = "dSamplingTimeMultiplySymbol";
            // 
            // dSamplingBaseTime
            // 
            this.dSamplingBaseTime.AccessibleDescription = null;
            this.dSamplingBaseTime.AccessibleName = null;
            resources.ApplyResources(this.dSamplingBaseTime, "dSamplingBaseTime");
            this.dSamplingBaseTime.Font = null;
            this.dSamplingBaseTime.Name = "dSamplingBaseTime";
            // 
            // dSamplingTime
            // 
            this.dSamplingTime.AccessibleDescription = null;
            this.dSamplingTime.AccessibleName = null;
            resources.ApplyResources(this.dSamplingTime, "dSamplingTime");
            this.dSamplingTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dSamplingTime.Font = null;
            this.dSamplingTime.Name = "dSamplingTime";
            // 
            // dSamplingTimeEqualSymbol
            // 
            this.dSamplingTimeEqualSymbol.AccessibleDescription = null;
            this.dSamplingTimeEqualSymbol.AccessibleName = null;
            resources.ApplyResources(this.dSamplingTimeEqualSymbol, "dSamplingTimeEqualSymbol");
            this.dSamplingTimeEqualSymbol.Font = null;
            this.dSamplingTimeEqualSymbol.Name = "dSamplingTimeEqualSymbol";
            // 
            // dTraceableTimeLabel
            // 
            this.dTraceableTimeLabel.AccessibleDescription = null;
            this.dTraceableTimeLabel.AccessibleName = null;
            resources.ApplyResources(this.dTraceableTimeLabel, "dTraceableTimeLabel");
            this.dTraceableTimeLabel.Font = null;
            this.dTraceableTimeLabel.Name = "dTraceableTimeLabel";
            // 
            // dTraceableTime
            // 
            this.dTraceableTime.AccessibleDescription = null;
            this.dTraceableTime.AccessibleName = null;
            resources.ApplyResources(this.dTraceableTime, "dTraceableTime");
            this.dTraceableTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dTraceableTime.Font = null;
            this.dTraceableTime.Name = "dTraceableTime";
            // 
            // dTraceableTimeUnit
            // 
            this.dTraceableTimeUnit.AccessibleDescription = null;
            this.dTraceableTimeUnit.AccessibleName = null;
            resources.ApplyResources(this.dTraceableTimeUnit, "dTraceableTimeUnit");
            this.dTraceableTimeUnit.Font = null;
            this.dTraceableTimeUnit.Name = "dTraceableTimeUnit";
            // 
            // dSamplingDivision
            // 
            this.dSamplingDivision.AccessibleDescription = null;
            this.dSamplingDivision.AccessibleName = null;
            this.dSamplingDivision.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dSamplingDivision, "dSamplingDivision");
            this.dSamplingDivision.Font = null;
            this.dSamplingDivision.IsError = false;
            this.dSamplingDivision.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.dSamplingDivision.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dSamplingDivision.Name = "dSamplingDivision";
            this.dSamplingDivision.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // dTraceModeSelect
            // 
            this.dTraceModeSelect.AccessibleDescription = null;
            this.dTraceModeSelect.AccessibleName = null;
            resources.ApplyResources(this.dTraceModeSelect, "dTraceModeSelect");
            this.dTraceModeSelect.BackgroundImage = null;
            this.dTraceModeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dTraceModeSelect.Font = null;
            this.dTraceModeSelect.FormattingEnabled = true;
            this.dTraceModeSelect.IsError = false;
            this.dTraceModeSelect.Name = "dTraceModeSelect";
            // 
            // RecordMethodSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dTraceableTime);
            this.Controls.Add(this.dTraceableTimeUnit);
            this.Controls.Add(this.dSamplingTime);
            this.Controls.Add(this.dSamplingDivision);
            this.Controls.Add(this.dSamplingBaseTime);
            this.Controls.Add(this.dSamplingTimeUnitLabel);
            this.Controls.Add(this.dSamplingTimeEqualSymbol);
            this.Controls.Add(this.dSamplingTimeMultiplySymbol);
            this.Controls.Add(this.dTraceModeSelect);
            this.Controls.Add(this.dTraceableTimeLabel);
            this.Controls.Add(this.dSamplingPeriodLabel);
            this.Controls.Add(this.dTraceModeLabel);
            this.Font = null;
            this.Name = "RecordMethodSettings";
            ((System.ComponentModel.ISupportInitialize)(this.dSamplingDivision)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label dTraceModeLabel;
        private System.Windows.Forms.Label dSamplingPeriodLabel;
        private CalvaVik.SetupSystem.SS00020.ExtUnknownNumberBox dSamplingDivision;
        private System.Windows.Forms.Label dSamplingTimeUnitLabel;
        private System.Windows.Forms.Label dSamplingTimeMultiplySymbol;
        private System.Windows.Forms.Label dSamplingBaseTime;
        private System.Windows.Forms.Label dSamplingTime;
        private System.Windows.Forms.Label dSamplingTimeEqualSymbol;
        private System.Windows.Forms.Label dTraceableTimeLabel;
        private System.Windows.Forms.Label dTraceableTime;
        private System.Windows.Forms.Label dTraceableTimeUnit;
        private CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList dTraceModeSelect;
    }
}
